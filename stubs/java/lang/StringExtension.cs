namespace java.lang
{
	public static class StringExtension {
		public static string SubstringJ(this string s, int begin, int end) { throw new System.NotImplementedException(); }
	}
}
