namespace panel
{
	public class MainPanel {
		public MainPanel(string p0, string p1, int p2) { }
		public MainPanel(string p0, string p1) { }
		public void Show(kairo.unity.ui.Canvas p0, System.Action<string> p1) { throw new System.NotImplementedException(); }
	}
}
