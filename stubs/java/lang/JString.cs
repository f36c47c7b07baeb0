// Replacement for java.lang.String's static helpers: bytes to text (UTF-8) and number to text.
namespace java.lang
{
	public class JString {
		public static string New(byte[] p0) {
			return System.Text.Encoding.UTF8.GetString(p0);
		}

		public static string ValueOf(int p0) {
			return p0.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
