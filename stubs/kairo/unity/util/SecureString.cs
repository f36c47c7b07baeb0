// Replacement for the framework's kairo.unity.util.SecureString: holds a string value (the real one hides it in memory).
namespace kairo.unity.util
{
	public class SecureString
	{
		private string value_;
		public SecureString(string v) { value_ = v; }
		public string Get() { return value_; }
		public static explicit operator SecureString(string v) { return new SecureString(v); }
		public static implicit operator string(SecureString s) { return (object)s == null ? null : s.value_; }
		public static string ToString(SecureString s) { return (object)s == null ? null : s.value_; }
		// Two holders are equal when they hold the same text (Receipt.Equals compares with ==).
		public static bool operator ==(SecureString a, SecureString b) { return (object)a == null ? (object)b == null : (object)b != null && a.value_ == b.value_; }
		public static bool operator !=(SecureString a, SecureString b) { return !(a == b); }
		public override bool Equals(object o) { return o is SecureString s && s.value_ == value_; }
		public override int GetHashCode() { return value_ == null ? 0 : value_.GetHashCode(); }
	}
}
