// Replacement for the framework's kairo.unity.util.StringUtil: split, replace and JSON escape.
namespace kairo.unity.util
{
	public class StringUtil {
		// Escapes text for a JSON string value.
		public static string Escape(string p0) {
			if (p0 == null) {
				return "";
			}
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (char c in p0) {
				switch (c) {
				case '"': sb.Append("\\\""); break;
				case '\\': sb.Append("\\\\"); break;
				case '\n': sb.Append("\\n"); break;
				case '\r': sb.Append("\\r"); break;
				case '\t': sb.Append("\\t"); break;
				default:
					if (c < 0x20) {
						sb.Append("\\u").Append(((int)c).ToString("x4"));
					} else {
						sb.Append(c);
					}
					break;
				}
			}
			return sb.ToString();
		}

		public static string Replace(string p0, string p1, string p2) {
			return p0.Replace(p1, p2 ?? "");
		}

		// Puts arg in place of the "<0>" mark.
		public static string Replace(string p0, string p1) {
			return Replace(p0, "<0>", p1);
		}

		// Splits on every occurrence of the separator; empty pieces are kept, so the result has at least one element.
		public static string[] Split(string p0, string p1) {
			return (p0 ?? "").Split(new string[] { p1 }, System.StringSplitOptions.None);
		}
	}
}
