// Replacement for the framework's kairo.unity.ui.Graphics: a renderer that records what a frame draws
// (texts with position and colour, sprites by sheet and number, rectangles, lines) so the host can print it.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace kairo.unity.ui
{
	public class Graphics {
		// anchors: 1 left, 2 centre, 4 right; 16 top, 32 vertical centre, 64 bottom (0 = left top)
		public static int LEFT = 1;
		public static int HCENTER = 2;
		public static int RIGHT = 4;
		internal const int VCENTER = 32, BOTTOM = 64;

		// one drawn thing; kind_ is "text", "sprite", "image", "rect", "fill" or "line".
		// x_/y_ are the screen position of the top left (line: start, w_/h_ = end), name_ the sheet or image
		public class Record {
			public string kind_;
			public int x_, y_, w_, h_, color_, no_, frame_;
			public string text_, name_;
			public override string ToString() {
				switch (kind_) {
				case "text": return string.Format("{0,4},{1,4} #{2:X6} {3}", x_, y_, color_, text_);
				case "sprite": return string.Format("{0,4},{1,4} [{2} {3}:{4}]", x_, y_, name_, no_, frame_);
				case "image": return string.Format("{0,4},{1,4} [img {2} {3}x{4}]", x_, y_, name_, w_, h_);
				default: return string.Format("{0,4},{1,4} {2} {3}x{4} #{5:X6}", x_, y_, kind_, w_, h_, color_);
				}
			}
		}

		public List<Record> records_ = new List<Record>();
		private int color_;
		private Font font_ = new Font();
		private int ox_, oy_;
		private bool clip_;
		private int cx_, cy_, cw_, ch_;

		// starts a new frame: forgets the records, origin and clip
		public void BeginFrame() {
			records_.Clear();
			ox_ = oy_ = 0;
			clip_ = false;
		}

		// the drawn texts, one a line, top to bottom then left to right; all = sprites and shapes too.
		// A text drawn again within 1 px (outlines, shadows) is shown once.
		public string FormatTexts(bool all = false) {
			List<Record> list = records_.Where(r => all || r.kind_ == "text").ToList();
			List<Record> keep = new List<Record>();
			for (int i = 0; i < list.Count; i++) {
				Record r = list[i];
				bool again = r.kind_ == "text" && list.Skip(i + 1).Any(o => o.kind_ == "text" && o.text_ == r.text_
					&& System.Math.Abs(o.x_ - r.x_) <= 1 && System.Math.Abs(o.y_ - r.y_) <= 1);
				if (!again) keep.Add(r);
			}
			StringBuilder sb = new StringBuilder();
			foreach (Record r in keep.OrderBy(r => r.y_).ThenBy(r => r.x_)) sb.Append(r).Append('\n');
			return sb.ToString();
		}

		// adds a record unless it lies wholly outside the clip
		private void Add(string kind, float x, float y, float w, float h, string text, string name, int no, int frame) {
			int ax = (int)x + ox_, ay = (int)y + oy_, iw = (int)w, ih = (int)h;
			if (clip_ && kind != "line") {
				if (cw_ <= 0 || ch_ <= 0) return;
				if (ax + System.Math.Max(iw, 1) <= cx_ || ax >= cx_ + cw_ || ay + System.Math.Max(ih, 1) <= cy_ || ay >= cy_ + ch_) return;
			}
			if (kind == "line") { iw += ox_; ih += oy_; }
			records_.Add(new Record { kind_ = kind, x_ = ax, y_ = ay, w_ = iw, h_ = ih, color_ = color_, text_ = text, name_ = name, no_ = no, frame_ = frame });
		}

		// a sprite of a sheet (Seb/ResourceManager draw through this)
		public void DrawSprite(string sheet, int no, int frame, float x, float y, int w, int h) { Add("sprite", x, y, w, h, null, sheet, no, frame); }

		// one line of text with the anchor applied; colour tags are not read here
		internal void Text(Font f, string text, float x, float y, int anchor, int color) {
			if (string.IsNullOrEmpty(text)) return;
			int w = f.StringWidth(text), h = f.GetSize();
			if ((anchor & HCENTER) != 0) x -= w / 2; else if ((anchor & RIGHT) != 0) x -= w;
			if ((anchor & VCENTER) != 0) y -= h / 2; else if ((anchor & BOTTOM) != 0) y -= h;
			int old = color_;
			color_ = color;
			Add("text", x, y, w, h, text, null, 0, 0);
			color_ = old;
		}

		// no GL drawing here: what comes between is recorded as any other
		public void BeginGLRender(bool p0) { }
		public void EndGLRender(bool p0) { }
		public void ClearClip() { clip_ = false; }
		public void SetClip(float x, float y, float w, float h) {
			clip_ = true;
			cx_ = (int)x + ox_;
			cy_ = (int)y + oy_;
			cw_ = (int)w;
			ch_ = (int)h;
		}
		// narrows the clip to its overlap with this rectangle
		public void ClipRect(int x, int y, int w, int h, bool p4) {
			if (!clip_) { SetClip(x, y, w, h); return; }
			int x0 = System.Math.Max(cx_, x + ox_), y0 = System.Math.Max(cy_, y + oy_);
			int x1 = System.Math.Min(cx_ + cw_, x + ox_ + w), y1 = System.Math.Min(cy_ + ch_, y + oy_ + h);
			cx_ = x0;
			cy_ = y0;
			cw_ = System.Math.Max(0, x1 - x0);
			ch_ = System.Math.Max(0, y1 - y0);
		}
		public void DrawImage(Image img, float x, float y) {
			if (img != null) Add("image", x, y, img.GetWidth(), img.GetHeight(), null, img.GetName(), 0, 0);
		}
		// draws the part (sx, sy, w, h) of the image at (x, y)
		public void DrawImage(Image img, int x, int y, int sx, int sy, int w, int h) {
			if (img != null) Add("image", x, y, w, h, null, img.GetName(), 0, 0);
		}
		public void DrawScaledImage(Image img, float x, float y, float w, float h, int sx, int sy, int sw, int sh) {
			if (img != null) Add("image", x, y, w, h, null, img.GetName(), 0, 0);
		}
		public void DrawLine(float x0, float y0, float x1, float y1, float width) { Add("line", x0, y0, x1, y1, null, null, 0, 0); }
		public void DrawRect(float x, float y, float w, float h) { Add("rect", x, y, w, h, null, null, 0, 0); }
		public void DrawRect2(float x, float y, float w, float h) { Add("rect", x, y, w, h, null, null, 0, 0); }
		public void FillRect(float x, float y, float w, float h) { Add("fill", x, y, w, h, null, null, 0, 0); }

		public void DrawString(string text, float x, float y) { Text(font_, text, x, y, 0, color_); }
		public void DrawString(long value, float x, float y) { Text(font_, value.ToString(), x, y, 0, color_); }
		public void DrawString(string text, float x, float y, int anchor) { Text(font_, text, x, y, anchor, color_); }
		public void DrawString(Font font, string text, float x, float y, int anchor) { Text(font ?? font_, text, x, y, anchor, color_); }
		public void DrawString(Font font, string text, float x, float y) { Text(font ?? font_, text, x, y, 0, color_); }
		public void DrawString(long value, float x, float y, int anchor) { Text(font_, value.ToString(), x, y, anchor, color_); }
		public void DrawString(Font font, long value, float x, float y, int anchor) { Text(font ?? font_, value.ToString(), x, y, anchor, color_); }
		// DrawString2 reads <co=RRGGBB>..</co> colour tags and <br>
		public void DrawString2(Font font, string text, float x, float y, int anchor) {
			TextLayout.Render(font ?? font_, this, text, x, y, 0, 0, color_, 2, anchor, 0, false);
		}
		public void DrawString2(string text, float x, float y, int anchor) { DrawString2(font_, text, x, y, anchor); }
		public void DrawString2(string text, float x, float y) { DrawString2(font_, text, x, y, 0); }
		// one line of text placed by the anchor in the width w
		public void DrawText(string text, float x, float y, float w, int anchor) {
			TextLayout.Render(font_, this, text, x, y, w, 0, color_, 2, anchor, 0, false);
		}

		public int GetColor() { return color_; }
		public static int GetColorOfRGB(int r, int g, int b) { return ((r & 255) << 16) | ((g & 255) << 8) | (b & 255); }
		public void SetColor(int r, int g, int b) { color_ = GetColorOfRGB(r, g, b); }
		public void SetColor(int color) { color_ = color & 0xFFFFFF; }
		public Font GetFont(Font p0) { return font_; }
		public Font GetFont() { return font_; }
		public void SetFont(Font f) { if (f != null) font_ = f; }
		public int GetOriginX() { return ox_; }
		public int GetOriginY() { return oy_; }
		public void SetOrigin(float x, float y) { ox_ = (int)x; oy_ = (int)y; }
		// blending and sharpness change no pixels here: the records stay as drawn
		public void SetRenderMode(int mode, int src, int dst) { }
		public void SetRenderMode() { }
		public void SetSharpnessEnable(bool on, int p1, int p2, int p3) { }
		public void SetSharpnessEnable(bool on) { }
	}
}
