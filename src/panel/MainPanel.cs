using System;

namespace panel
{
	// Name entry: in this program the text comes from the host. Show waits for it; the host hands
	// the entered text in with Enter (null = cancelled), and the callback receives it, cut to the
	// length limit. A text handed in before Show is kept for the next Show.
	public class MainPanel {
		private static MainPanel showing_;
		private static string pending_;
		private static bool hasPending_;
		private int maxLength_;
		private Action<string> done_;

		public MainPanel(string p0, string p1, int p2) {
			maxLength_ = p2;
		}

		public MainPanel(string p0, string p1) : this(p0, p1, 0) { }

		public void Show(kairo.unity.ui.Canvas p0, Action<string> p1) {
			done_ = p1;
			showing_ = this;
			if (hasPending_) Enter(pending_);
		}

		// host: the text entered (null cancels)
		public static void Enter(string text) {
			MainPanel p = showing_;
			if (p == null) {
				pending_ = text;
				hasPending_ = true;
				return;
			}
			showing_ = null;
			hasPending_ = false;
			pending_ = null;
			if (text != null) {
				text = text.Trim();
				if (text.Length == 0) text = null;
				else if (p.maxLength_ > 0 && text.Length > p.maxLength_) text = text.Substring(0, p.maxLength_);
			}
			if (p.done_ != null) p.done_(text);
		}
	}
}
