namespace kairo.unity.ui
{
	public class TextLayout {
		public TextLayout() { }
		public static void Draw(kairo.unity.ui.Font p0, kairo.unity.ui.Graphics p1, string p2, float p3, float p4, float p5, float p6, int p7, int p8, int p9) { throw new System.NotImplementedException(); }
		public static void Draw(kairo.unity.ui.Font p0, kairo.unity.ui.Graphics p1, string p2, int p3, int p4, int p5, int p6, int p7, int p8) { throw new System.NotImplementedException(); }
		public static void Draw(kairo.unity.ui.Graphics p0, string p1, float p2, float p3, float p4, float p5, int p6, int p7, int p8) { throw new System.NotImplementedException(); }
		public void Draw(kairo.unity.ui.Graphics p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public void Draw(kairo.unity.ui.Graphics p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); }
		public void Flush() { throw new System.NotImplementedException(); }
		public void Frame() { throw new System.NotImplementedException(); }
		public string GetText() { throw new System.NotImplementedException(); }
		public bool IsEnd() { throw new System.NotImplementedException(); }
		public void SetColor(int p0) { throw new System.NotImplementedException(); }
		public void SetLineSpace(int p0) { throw new System.NotImplementedException(); }
		public void SetSize(float p0, float p1) { throw new System.NotImplementedException(); }
		public void SetSpeed(int p0) { throw new System.NotImplementedException(); }
		public void SetText(string p0) { throw new System.NotImplementedException(); }
		public void SetTextCheckSize(int p0) { throw new System.NotImplementedException(); }
	}
}
