namespace kairo.unity.ui
{
	public class ResourceManager {
		public ResourceManager(object p0, object p1, object p2, object p3, object p4, object p5, object p6) { }
		public void DrawSeb(kairo.unity.ui.Graphics p0, float p1, float p2, int p3, int p4) { throw new System.NotImplementedException(); }
		public void DrawSeb(kairo.unity.ui.Graphics p0, float p1, float p2, int p3) { throw new System.NotImplementedException(); }
		public kairo.unity.ui.Image[] img;
		public void Load(byte[] p0, int p1) { throw new System.NotImplementedException(); }
		public kairo.unity.ui.Seb[] seb;
	}
}
