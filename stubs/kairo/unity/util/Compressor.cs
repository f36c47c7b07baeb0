namespace kairo.unity.util
{
	public class Compressor {
		public static byte[] Compress(byte[] p0) { throw new System.NotImplementedException(); }
		public static byte[] Expand(byte[] p0) { throw new System.NotImplementedException(); }
	}
}
