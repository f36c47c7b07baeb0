// Replacement for java.lang.Integer: decimal parsing (throws FormatException like NumberFormatException).
namespace java.lang
{
	public class JInteger {
		public static int ParseInt(string p0) {
			return int.Parse(p0.Trim(), System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
