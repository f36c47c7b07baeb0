// Replacement for Java's String.substring(begin, end) as an extension method.
namespace java.lang
{
	public static class StringExtension {
		public static string SubstringJ(this string s, int begin, int end) {
			return s.Substring(begin, end - begin);
		}
	}
}
