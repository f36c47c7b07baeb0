// Replacement for the framework's kairo.unity.ui.Font: a size and a plain width model (half the size for
// an ASCII or half-width character, the full size for any other).
namespace kairo.unity.ui
{
	public class Font {
		public const int DEFAULT_SIZE = 12;
		private int size_ = DEFAULT_SIZE;

		public int GetSize() { return size_; }
		// 0 (or less) goes back to the default size
		public void SetSize(int size, bool p1) { SetSize(size); }
		public void SetSize(int size) { size_ = size > 0 ? size : DEFAULT_SIZE; }
		public int CharWidth(char c) {
			bool half = c < 0x80 || (c >= 0xFF61 && c <= 0xFF9F);
			return half ? (size_ + 1) / 2 : size_;
		}
		// width of the text without its <br>/<co> tags
		public int StringWidth(string text) {
			if (string.IsNullOrEmpty(text)) return 0;
			int w = 0;
			foreach (char c in text.IndexOf('<') >= 0 ? TextLayout.Plain(text) : text) if (c != '\n') w += CharWidth(c);
			return w;
		}
	}
}
