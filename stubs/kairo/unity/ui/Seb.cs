// Replacement for the framework's sprite-sheet entry behind ResourceManager.seb[]: the art is not in the
// project, so drawing records the sheet name, sprite number and frame at the position.
namespace kairo.unity.ui
{
	public class Seb {
		private string sheet_;
		private int no_, frames_, cur_;

		public Seb(string sheet, int no, int frames) {
			sheet_ = sheet;
			no_ = no;
			frames_ = System.Math.Max(1, frames);
		}
		public Seb(string sheet, int no) : this(sheet, no, 1) { }

		// frame < 0: the frame that Frame() has reached
		public void Draw(Graphics g, float x, float y, Image[] img, int frame) { Put(g, x, y, img, frame); }
		public void Draw(Graphics g, int x, int y, Image[] img) { Put(g, x, y, img, -1); }
		public void DrawFrame(Graphics g, int x, int y, Image[] img, int frame, int p5) { Put(g, x, y, img, frame); }
		public void DrawFrame(Graphics g, int x, int y, Image[] img, int frame) { Put(g, x, y, img, frame); }
		// advances the animation one frame
		public void Frame() { cur_ = (cur_ + 1) % frames_; }
		public int GetMaxFrame() { return frames_; }
		// {flags, image index, source x, source y, width, height} of a part of a frame
		public int[] GetSprite(int frame, int part) {
			return new int[] { 0, no_, 0, 0, Image.PLACEHOLDER_SIZE, Image.PLACEHOLDER_SIZE };
		}

		private void Put(Graphics g, float x, float y, Image[] img, int frame) {
			if (g == null) return;
			int f = frame < 0 ? cur_ : frame;
			Image im = img != null && no_ < img.Length ? img[no_] : null;
			g.DrawSprite(sheet_, no_, f, x, y, im != null ? im.GetWidth() : Image.PLACEHOLDER_SIZE, im != null ? im.GetHeight() : Image.PLACEHOLDER_SIZE);
		}
	}
}
