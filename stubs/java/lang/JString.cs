namespace java.lang
{
	public class JString {
		public static string New(byte[] p0) { throw new System.NotImplementedException(); }
		public static string ValueOf(int p0) { throw new System.NotImplementedException(); }
	}
}
