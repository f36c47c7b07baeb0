namespace kairo.unity.ui
{
	public class ImageAtlasManager {
		public void CreateImageAtlas(int p0, int p1, int p2, kairo.unity.ui.Image.Format p3) { throw new System.NotImplementedException(); }
		public kairo.unity.ui.ImageAtlas GetAtlas(int p0) { throw new System.NotImplementedException(); }
		public int GetAtlasCount() { throw new System.NotImplementedException(); }
		public static kairo.unity.ui.ImageAtlasManager GetInstance() { throw new System.NotImplementedException(); }
	}
}
