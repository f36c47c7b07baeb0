// Stand-in for the framework's kairo.unity.util.Http: the last server error (the local server stand-in sets it on failure).
namespace kairo.unity.util
{
	public class Http {
		private static int errorCode_;
		private static string errorText_;

		internal static void SetError(int code, string text) {
			errorCode_ = code;
			errorText_ = text;
		}

		public static int GetErrorCode() { return errorCode_; }
		public static string GetErrorText() { return errorText_ ?? "通信に失敗しました"; }

		// Returns the error text and clears the error.
		public static string PopErrorText() {
			string s = GetErrorText();
			SetError(0, null);
			return s;
		}
	}
}
