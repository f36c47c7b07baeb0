namespace kairo.unity.util
{
	public class Encrypter {
		public static void Decode(byte[] p0, byte[] p1) { throw new System.NotImplementedException(); }
		public static void Encode(byte[] p0, byte[] p1) { throw new System.NotImplementedException(); }
	}
}
