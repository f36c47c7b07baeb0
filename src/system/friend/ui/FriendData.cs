namespace system.friend.ui
{
	public class FriendData {
		public java.util.Vector friendList_;
		public kairo.unity.form.FormBase GetCurrentForm() { throw new System.NotImplementedException(); }
		public string GetFriendID() { throw new System.NotImplementedException(); }
		public static system.friend.ui.FriendData GetInstance() { throw new System.NotImplementedException(); }
	}
}
