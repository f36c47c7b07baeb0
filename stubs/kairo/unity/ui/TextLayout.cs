// Replacement for the framework's kairo.unity.ui.TextLayout: text wrapped to a box, with <br> line breaks
// and <co=RRGGBB>..</co> colour tags, typed out a few characters a frame; drawing records through Graphics.
using System.Collections.Generic;
using System.Text;

namespace kairo.unity.ui
{
	public class TextLayout {
		private float w_, h_;
		private int speed_ = 3000, color_, lineSpace_;
		private string text_ = "";
		private int len_, shown_, acc_;

		public TextLayout() { }

		// a coloured run of text inside one line
		internal class Run { public string text_; public int color_; }

		// splits text into lines of runs no wider than width (width <= 0: no wrapping)
		internal static List<List<Run>> Layout(Font f, string text, float width, int color) {
			List<List<Run>> lines = new List<List<Run>>();
			List<Run> line = new List<Run>();
			StringBuilder run = new StringBuilder();
			int lineW = 0, cur = color;
			text = text ?? "";
			for (int i = 0; i < text.Length; i++) {
				char c = text[i];
				int end = TagEnd(text, i);
				if (end > i) {
					string tag = text.Substring(i + 1, end - i - 1).ToLowerInvariant();
					{
						EndRun(line, run, cur);
						if (tag.StartsWith("br")) {
							lines.Add(line);
							line = new List<Run>();
							lineW = 0;
						} else if (tag == "/co") {
							cur = color;
						} else {
							cur = ParseColor(tag.Substring(3), color);
						}
						i = end;
						continue;
					}
				}
				if (c == '\n') {
					EndRun(line, run, cur);
					lines.Add(line);
					line = new List<Run>();
					lineW = 0;
					continue;
				}
				if (c == '\r') continue;
				int cw = f.CharWidth(c);
				if (width > 0 && lineW + cw > width && lineW > 0) {
					EndRun(line, run, cur);
					lines.Add(line);
					line = new List<Run>();
					lineW = 0;
				}
				run.Append(c);
				lineW += cw;
			}
			EndRun(line, run, cur);
			lines.Add(line);
			return lines;
		}

		// ends the run: what it holds goes to the line in colour cur
		private static void EndRun(List<Run> line, StringBuilder run, int cur) {
			if (run.Length > 0) {
				line.Add(new Run { text_ = run.ToString(), color_ = cur });
				run.Clear();
			}
		}

		// the index of the '>' closing a <br>, <co=..> or </co> tag at i, else -1
		private static int TagEnd(string text, int i) {
			if (text[i] != '<') return -1;
			int end = text.IndexOf('>', i);
			if (end < 0) return -1;
			string tag = text.Substring(i + 1, end - i - 1).ToLowerInvariant();
			return tag == "br" || tag == "br/" || tag == "/co" || tag.StartsWith("co=") ? end : -1;
		}

		private static int ParseColor(string hex, int def) {
			try { return System.Convert.ToInt32(hex.Trim(), 16) & 0xFFFFFF; } catch { return def; }
		}

		// text without tags
		internal static string Plain(string text) {
			StringBuilder sb = new StringBuilder();
			foreach (List<Run> line in Layout(new Font(), text, 0, 0)) {
				if (sb.Length > 0) sb.Append('\n');
				foreach (Run r in line) sb.Append(r.text_);
			}
			return sb.ToString();
		}

		// draws text in the box (x, y, w, h) placed by the anchor (see Graphics); w or h 0 = a point.
		// skip drops the first skip pixels of lines, and cut keeps only the lines that fit in h
		internal static void Render(Font f, Graphics g, string text, float x, float y, float w, float h, int color, int lineSpace, int anchor, int skip, bool cut) {
			if (g == null || string.IsNullOrEmpty(text)) return;
			List<List<Run>> lines = Layout(f, text, w, color);
			int lineH = f.GetSize() + lineSpace, total = lines.Count * lineH - lineSpace - skip;
			float top = y;
			if ((anchor & Graphics.VCENTER) != 0) top = h > 0 ? y + (h - total) / 2 : y - total / 2;
			else if ((anchor & Graphics.BOTTOM) != 0) top = h > 0 ? y + h - total : y - total;
			for (int i = 0; i < lines.Count; i++) {
				int ly = i * lineH - skip;
				if (ly < 0 || (cut && h > 0 && ly + f.GetSize() > h)) continue;
				int lw = 0;
				foreach (Run r in lines[i]) lw += f.StringWidth(r.text_);
				float lx = x;
				if ((anchor & Graphics.HCENTER) != 0) lx = w > 0 ? x + (w - lw) / 2 : x - lw / 2;
				else if ((anchor & Graphics.RIGHT) != 0) lx = w > 0 ? x + w - lw : x - lw;
				foreach (Run r in lines[i]) {
					g.Text(f, r.text_, lx, top + ly, 0, r.color_);
					lx += f.StringWidth(r.text_);
				}
			}
		}

		// p7: line space, p8/p9: anchor in the box
		public static void Draw(Font f, Graphics g, string text, float x, float y, float w, float h, int color, int lineSpace, int anchor) { Render(f ?? g.GetFont(), g, text, x, y, w, h, color, lineSpace, anchor, 0, false); }
		public static void Draw(Font f, Graphics g, string text, int x, int y, int w, int h, int color, int anchor) { Render(f ?? g.GetFont(), g, text, x, y, w, h, color, 2, anchor, 0, false); }
		public static void Draw(Graphics g, string text, float x, float y, float w, float h, int color, int lineSpace, int anchor) { Render(g.GetFont(), g, text, x, y, w, h, color, lineSpace, anchor, 0, false); }
		// the part typed so far, in the box set by SetSize
		public void Draw(Graphics g, int x, int y) { Draw(g, x, y, 0); }
		// skip: pixels of lines scrolled past (pages of a long text)
		public void Draw(Graphics g, int x, int y, int skip) { Render(g.GetFont(), g, GetText(), x, y, w_, h_, color_, lineSpace_, 0, skip, true); }

		// shows the whole text at once
		public void Flush() { shown_ = len_; }
		// types on: speed is characters a minute at 30 frames a second
		public void Frame() {
			if (shown_ >= len_) return;
			acc_ += speed_;
			shown_ = System.Math.Min(len_, shown_ + acc_ / 1800);
			acc_ %= 1800;
		}
		// the text typed so far (tags kept whole)
		public string GetText() {
			if (shown_ >= len_) return text_;
			int n = 0, i = 0;
			for (; i < text_.Length && n < shown_; i++) {
				int end = TagEnd(text_, i);
				if (end > i) { i = end; continue; }
				if (text_[i] != '\n' && text_[i] != '\r') n++;
			}
			return text_.Substring(0, i);
		}
		public bool IsEnd() { return shown_ >= len_; }
		public void SetColor(int c) { color_ = c; }
		public void SetLineSpace(int s) { lineSpace_ = s; }
		public void SetSize(float w, float h) { w_ = w; h_ = h; }
		public void SetSpeed(int s) { speed_ = s; }
		public void SetText(string t) {
			text_ = t ?? "";
			len_ = Plain(text_).Replace("\n", "").Length;
			shown_ = 0; acc_ = 0;
		}
		// the text is not checked against the box size here
		public void SetTextCheckSize(int n) { }
	}
}
