// Replacement for the framework's kairo.unity.util.EncodeUtil: long <-> 8 bytes (p1 true: little-endian).
namespace kairo.unity.util
{
	public class EncodeUtil {
		public static long ByteAryToLong(byte[] p0, bool p1) {
			long v = 0;
			for (int i = 0; i < 8; i++) {
				v = (v << 8) | p0[p1 ? 7 - i : i];
			}
			return v;
		}

		public static byte[] LongToByteAry(long p0, bool p1) {
			byte[] b = new byte[8];
			for (int i = 0; i < 8; i++) {
				b[p1 ? i : 7 - i] = (byte)(p0 >> (i * 8));
			}
			return b;
		}
	}
}
