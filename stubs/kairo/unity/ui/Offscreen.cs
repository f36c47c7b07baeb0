namespace kairo.unity.ui
{
	public class Offscreen {
		public static kairo.unity.ui.Offscreen CreateOffscreen(object p0, object p1, object p2, int p3, int p4) { throw new System.NotImplementedException(); }
		public void Dispose() { throw new System.NotImplementedException(); }
	}
}
