namespace kairo.unity.util
{
	public class StringEx {
		public static byte[] GetBytes(string p0) { throw new System.NotImplementedException(); }
	}
}
