// Replacement for the framework's kairo.unity.util.Language: the device language (Japanese unless SWEETS_LANG says otherwise).
namespace kairo.unity.util
{
	public class Language {
		public static string code_ = System.Environment.GetEnvironmentVariable("SWEETS_LANG") ?? "ja-JP";

		public static string GetLanguageCode() { return code_; }
		public static bool Japanese() { return code_.StartsWith("ja"); }

		// No translation table is held: the Japanese text is the text shown.
		public static string TranslateText(string p0, bool p1) { return p0; }
	}
}
