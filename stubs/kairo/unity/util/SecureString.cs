// Replacement for the framework's kairo.unity.util.SecureString: holds a string value (the real one hides it in memory).
namespace kairo.unity.util
{
	public class SecureString
	{
		private string value_;
		public SecureString(string v) { value_ = v; }
		public string Get() { return value_; }
		public static explicit operator SecureString(string v) { return new SecureString(v); }
		public static implicit operator string(SecureString s) { return s.value_; }
		public static string ToString(SecureString s) { return s == null ? null : s.value_; }
	}
}
