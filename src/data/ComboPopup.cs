namespace data
{
	public class ComboPopup {
		public ComboPopup(string p0, int p1, int p2) { }
		public void Draw(kairo.unity.ui.Graphics p0, int p1) { throw new System.NotImplementedException(); }
		public bool exist_;
		public int frame_;
		public int id_;
		public int maxDrawFrame_;
		public void Update() { throw new System.NotImplementedException(); }
	}
}
