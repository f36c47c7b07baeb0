// Replacement for the framework's kairo.unity.ui.ResourceManager: a named sprite sheet of placeholder
// images and sprites (no files are read); DrawSeb records the sheet name and sprite number.
namespace kairo.unity.ui
{
	public class ResourceManager {
		public const int DEFAULT_COUNT = 1024;
		private string name_;
		public Image[] img;
		public Seb[] seb;

		public ResourceManager(string name, int count) { name_ = name ?? "res"; Make(count); }
		// the framework's loader form (sources, sizes...): only a name given first is kept; Load fills it
		public ResourceManager(object p0, object p1, object p2, object p3, object p4, object p5, object p6) : this(p0 as string ?? "res", DEFAULT_COUNT) { }

		private void Make(int count) {
			img = new Image[count];
			seb = new Seb[count];
			for (int i = 0; i < count; i++) {
				img[i] = new Image(name_ + "/" + i);
				seb[i] = new Seb(name_, i);
			}
		}

		// sprite no at (x, y) in the given frame
		public void DrawSeb(Graphics g, float x, float y, int no, int frame) {
			if (no >= 0 && no < seb.Length) seb[no].Draw(g, x, y, img, frame);
			else if (g != null) g.DrawSprite(name_, no, frame, x, y, Image.PLACEHOLDER_SIZE, Image.PLACEHOLDER_SIZE);
		}
		public void DrawSeb(Graphics g, float x, float y, int no) { DrawSeb(g, x, y, no, -1); }
		// the packed art is not in the project: the placeholders stay; kind picks nothing else here
		public void Load(byte[] data, int kind) { if (img == null || img.Length == 0) Make(DEFAULT_COUNT); }
	}
}
