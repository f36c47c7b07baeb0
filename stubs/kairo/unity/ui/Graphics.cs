namespace kairo.unity.ui
{
	public class Graphics {
		public void BeginGLRender(bool p0) { throw new System.NotImplementedException(); }
		public void ClearClip() { throw new System.NotImplementedException(); }
		public void ClipRect(int p0, int p1, int p2, int p3, bool p4) { throw new System.NotImplementedException(); }
		public void DrawImage(kairo.unity.ui.Image p0, float p1, float p2) { throw new System.NotImplementedException(); }
		public void DrawImage(kairo.unity.ui.Image p0, int p1, int p2, int p3, int p4, int p5, int p6) { throw new System.NotImplementedException(); }
		public void DrawLine(float p0, float p1, float p2, float p3, float p4) { throw new System.NotImplementedException(); }
		public void DrawRect(float p0, float p1, float p2, float p3) { throw new System.NotImplementedException(); }
		public void DrawRect2(float p0, float p1, float p2, float p3) { throw new System.NotImplementedException(); }
		public void DrawScaledImage(kairo.unity.ui.Image p0, float p1, float p2, float p3, float p4, int p5, int p6, int p7, int p8) { throw new System.NotImplementedException(); }
		public void DrawString(string text, float x, float y) { throw new System.NotImplementedException(); }
		public void DrawString(long value, float x, float y) { throw new System.NotImplementedException(); }
		public void DrawString(string text, float x, float y, int anchor) { throw new System.NotImplementedException(); }
		public void DrawString(kairo.unity.ui.Font font, string text, float x, float y, int anchor) { throw new System.NotImplementedException(); }
		public void DrawString(kairo.unity.ui.Font font, string text, float x, float y) { throw new System.NotImplementedException(); }
		public void DrawString(long value, float x, float y, int anchor) { throw new System.NotImplementedException(); }
		public void DrawString(kairo.unity.ui.Font font, long value, float x, float y, int anchor) { throw new System.NotImplementedException(); }
		public void DrawString2(kairo.unity.ui.Font font, string text, float x, float y, int anchor) { throw new System.NotImplementedException(); }
		public void DrawString2(string text, float x, float y, int anchor) { throw new System.NotImplementedException(); }
		public void DrawString2(string text, float x, float y) { throw new System.NotImplementedException(); }
		public void DrawText(string p0, float p1, float p2, float p3, int p4) { throw new System.NotImplementedException(); }
		public void EndGLRender(bool p0) { throw new System.NotImplementedException(); }
		public void FillRect(float p0, float p1, float p2, float p3) { throw new System.NotImplementedException(); }
		public int GetColor() { throw new System.NotImplementedException(); }
		public static int GetColorOfRGB(int p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public kairo.unity.ui.Font GetFont(kairo.unity.ui.Font p0) { throw new System.NotImplementedException(); }
		public kairo.unity.ui.Font GetFont() { throw new System.NotImplementedException(); }
		public int GetOriginX() { throw new System.NotImplementedException(); }
		public int GetOriginY() { throw new System.NotImplementedException(); }
		public static int HCENTER;
		public static int LEFT;
		public static int RIGHT;
		public void SetClip(float p0, float p1, float p2, float p3) { throw new System.NotImplementedException(); }
		public void SetColor(int p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public void SetColor(int p0) { throw new System.NotImplementedException(); }
		public void SetFont(kairo.unity.ui.Font p0) { throw new System.NotImplementedException(); }
		public void SetOrigin(float p0, float p1) { throw new System.NotImplementedException(); }
		public void SetRenderMode(int p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public void SetRenderMode() { throw new System.NotImplementedException(); }
		public void SetSharpnessEnable(bool p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); }
		public void SetSharpnessEnable(bool p0) { throw new System.NotImplementedException(); }
	}
}
