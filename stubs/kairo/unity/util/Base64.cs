namespace kairo.unity.util
{
	public class Base64 {
		public static byte[] Decode(string p0) { throw new System.NotImplementedException(); }
		public static string Encode(byte[] p0) { throw new System.NotImplementedException(); }
	}
}
