// Replacement for the framework's kairo.unity.util.ClockTime: the trusted clock; here the local clock in ms.
namespace kairo.unity.util
{
	public class ClockTime {
		public static long GetTime() { return java.lang.JSystem.CurrentTimeMillis(); }
	}
}
