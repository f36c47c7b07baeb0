namespace kairo.unity.ui
{
	public class Seb {
		public void Draw(kairo.unity.ui.Graphics p0, float p1, float p2, kairo.unity.ui.Image[] p3, int p4) { throw new System.NotImplementedException(); }
		public void Draw(kairo.unity.ui.Graphics p0, int p1, int p2, kairo.unity.ui.Image[] p3) { throw new System.NotImplementedException(); }
		public void DrawFrame(kairo.unity.ui.Graphics p0, int p1, int p2, kairo.unity.ui.Image[] p3, int p4, int p5) { throw new System.NotImplementedException(); }
		public void DrawFrame(kairo.unity.ui.Graphics p0, int p1, int p2, kairo.unity.ui.Image[] p3, int p4) { throw new System.NotImplementedException(); }
		public void Frame() { throw new System.NotImplementedException(); }
		public int GetMaxFrame() { throw new System.NotImplementedException(); }
		public int[] GetSprite(int p0, int p1) { throw new System.NotImplementedException(); }
	}
}
