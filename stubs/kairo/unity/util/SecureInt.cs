// Replacement for the framework's kairo.unity.util.SecureInt: holds a int value (the real one hides it in memory).
namespace kairo.unity.util
{
	public class SecureInt
	{
		private int value_;
		public SecureInt(int v) { value_ = v; }
		public int Get() { return value_; }
		public static explicit operator SecureInt(int v) { return new SecureInt(v); }
		public static implicit operator int(SecureInt s) { return s.value_; }
	}
}
