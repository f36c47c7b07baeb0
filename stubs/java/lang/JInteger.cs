namespace java.lang
{
	public class JInteger {
		public static int ParseInt(string p0) { throw new System.NotImplementedException(); }
	}
}
