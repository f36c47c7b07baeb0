namespace system
{
	// Text lookup: the game's texts are written inline in Japanese, so the key is the text itself;
	// <0>, <1>, ... are replaced by the arguments in order; a string argument, or a string array's items, carry them tab-separated.
	public class KairoText {
		public static string LT(string p0) { return p0 ?? ""; }

		public static string LT(string p0, string p1) { return LT(p0, p1 == null ? null : (object[])p1.Split('\t')); }

		public static string LT(string p0, string[] p1) { return LT(p0, p1 == null ? null : string.Join("\t", p1)); }

		public static string LT(string p0, object[] p1) {
			// an empty key (the text's key was lost, e.g. Dendou.GetFeatureName) shows its argument
			string text = string.IsNullOrEmpty(p0) && p1 != null && p1.Length > 0 ? "<0>" : LT(p0);
			if (p1 == null) return text;
			for (int i = 0; i < p1.Length; i++) {
				text = text.Replace("<" + i + ">", p1[i] == null ? "" : p1[i].ToString());
			}
			return text;
		}
	}
}
