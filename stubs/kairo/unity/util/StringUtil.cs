namespace kairo.unity.util
{
	public class StringUtil {
		public static string Escape(string p0) { throw new System.NotImplementedException(); }
		public static string Replace(string p0, string p1, string p2) { throw new System.NotImplementedException(); }
		public static string Replace(string p0, string p1) { throw new System.NotImplementedException(); }
		public static string[] Split(string p0, string p1) { throw new System.NotImplementedException(); }
	}
}
