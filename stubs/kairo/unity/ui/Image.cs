// Replacement for the framework's kairo.unity.ui.Image: the art is not in the project, so an image is a
// blank placeholder with a name and a size.
namespace kairo.unity.ui
{
	public class Image {
		public const int PLACEHOLDER_SIZE = 16;
		private string name_;
		private int w_, h_;

		public Image(string name, int w, int h) {
			name_ = name ?? "";
			w_ = w;
			h_ = h;
		}
		public Image(string name) : this(name, PLACEHOLDER_SIZE, PLACEHOLDER_SIZE) { }

		public int GetHeight() { return h_; }
		public string GetName() { return name_; }
		public int GetWidth() { return w_; }
		public enum Format { IR5G5B5A8 }
	}
}
