namespace system.friend.ui
{
	// One registered friend: the friend id the server knows the shop by.
	public class Friend {
		public kairo.unity.util.SecureString friendId_;

		public Friend(string id) { friendId_ = new kairo.unity.util.SecureString(id); }
	}
}
