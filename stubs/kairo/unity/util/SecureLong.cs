// Replacement for the framework's kairo.unity.util.SecureLong: holds a long value (the real one hides it in memory).
namespace kairo.unity.util
{
	public class SecureLong
	{
		private long value_;
		public SecureLong(long v) { value_ = v; }
		public long Get() { return value_; }
		public static explicit operator SecureLong(long v) { return new SecureLong(v); }
		public static implicit operator long(SecureLong s) { return s.value_; }
		public override string ToString() { return value_.ToString(); }
	}
}
