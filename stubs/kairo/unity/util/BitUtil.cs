// Replacement for the framework's kairo.unity.util.BitUtil: bit mask tests.
namespace kairo.unity.util
{
	public class BitUtil {
		// True when any bit of mask p1 is set in p0.
		public static bool Check(int p0, int p1) { return (p0 & p1) != 0; }
	}
}
