// Replacement for java.lang.System: clock and array copy.
namespace java.lang
{
	public class JSystem {
		public static void Arraycopy(System.Array p0, int p1, System.Array p2, int p3, int p4) {
			System.Array.Copy(p0, p1, p2, p3, p4);
		}

		// Milliseconds since 1970-01-01 UTC.
		public static long CurrentTimeMillis() {
			return System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		}
	}
}
