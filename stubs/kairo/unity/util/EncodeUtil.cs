namespace kairo.unity.util
{
	public class EncodeUtil {
		public static long ByteAryToLong(byte[] p0, bool p1) { throw new System.NotImplementedException(); }
		public static byte[] LongToByteAry(long p0, bool p1) { throw new System.NotImplementedException(); }
	}
}
