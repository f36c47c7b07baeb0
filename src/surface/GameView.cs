namespace surface
{
	public class GameView {
		public void BeginWindow(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public void EndWindow() { throw new System.NotImplementedException(); }
		public static void AddScaledTouch(float p0, kairo.unity.ui.Graphics p1, int p2, int p3, int p4, kairo.unity.ui.Seb p5, int p6, int p7, kairo.unity.surface.TouchOption p8) { throw new System.NotImplementedException(); }
		public static void AddTouch(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5, int p6) { throw new System.NotImplementedException(); }
		public static void AddTouch(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); }
		public static void AddTouch(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5, int p6, kairo.unity.surface.TouchOption p7) { throw new System.NotImplementedException(); }
		public static void AddTouch(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, kairo.unity.ui.Seb p4, int p5, int p6) { throw new System.NotImplementedException(); }
		public static void AddTouch(int p0) { throw new System.NotImplementedException(); }
		public static void AddTouch(int p0, int p1, kairo.unity.surface.TouchOption p2) { throw new System.NotImplementedException(); }
		public static void AddTouch(int p0, kairo.unity.surface.TouchOption p1) { throw new System.NotImplementedException(); }
		public bool CheckFirstTouch(int p0) { throw new System.NotImplementedException(); }
		public void ClearTouchComponent() { throw new System.NotImplementedException(); }
		public int GetGameHeight() { throw new System.NotImplementedException(); }
		public int GetGameWidth() { throw new System.NotImplementedException(); }
		public static surface.GameView GetInstance() { throw new System.NotImplementedException(); }
		public int GetScaleRatio() { throw new System.NotImplementedException(); }
		public static int KEY_DOWN;
		public static int KEY_ENT;
		public static int KEY_LEFT;
		public static int KEY_RIGHT;
		public static int KEY_UP;
	}
}
