// Replacement for the framework's kairo.unity.ui.ImageAtlasManager: the atlases by index (no textures).
using System.Collections.Generic;

namespace kairo.unity.ui
{
	public class ImageAtlasManager {
		private static ImageAtlasManager instance_;
		private List<ImageAtlas> atlases_ = new List<ImageAtlas>();

		public static ImageAtlasManager GetInstance() { return instance_ ??= new ImageAtlasManager(); }

		public void CreateImageAtlas(int index, int w, int h, Image.Format format) {
			while (atlases_.Count <= index) atlases_.Add(null);
			atlases_[index] = new ImageAtlas();
		}
		// null where no atlas was made
		public ImageAtlas GetAtlas(int index) { return index >= 0 && index < atlases_.Count ? atlases_[index] : null; }
		public int GetAtlasCount() { return atlases_.Count; }
	}
}
