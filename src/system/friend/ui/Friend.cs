namespace system.friend.ui
{
	public class Friend {
		public kairo.unity.util.SecureString friendId_;
	}
}
