namespace system
{
	public class KairoText {
		public static string LT(string p0, string p1) { throw new System.NotImplementedException(); }
		public static string LT(string p0) { throw new System.NotImplementedException(); }
		public static string LT(string p0, string[] p1) { throw new System.NotImplementedException(); }
		public static string LT(string p0, object[] p1) { throw new System.NotImplementedException(); }
	}
}
