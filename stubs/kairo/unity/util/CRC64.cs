namespace kairo.unity.util
{
	public class CRC64 {
		public static long GetValue(byte[] p0) { throw new System.NotImplementedException(); }
	}
}
