// Replacement for the framework's kairo.unity.form.Dialog: a system message box; Show records the title
// and text in shown_ (and on stderr) since there is no native dialog here.
using System.Collections.Generic;

namespace kairo.unity.form
{
	public class Dialog {
		public static List<string> shown_ = new List<string>();
		private string title_, text_ = "";

		public Dialog(int type, string title) { title_ = title ?? ""; }
		public void SetText(string text) { text_ = text ?? ""; }
		public void Show() {
			string s = title_ + ": " + text_;
			shown_.Add(s);
			System.Console.Error.WriteLine("[dialog] " + s);
		}
	}
}
