namespace data
{
	public class Effect {
		public Effect(int p0, int p1, int p2, int p3) { }
		public Effect(int p0, int p1, int p2, int p3, int p4) { }
		public Effect(int p0, int p1, int p2, int p3, int p4, bool p5, int p6) { }
		public int addThisParam_;
		public void Draw(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public void DrawDendouMedal(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public int frame_;
		public int id_;
		public int size_;
		public void Update() { throw new System.NotImplementedException(); }
		public void UpdateDendouMedal() { throw new System.NotImplementedException(); }
		public int y_;
		public enum ADD_THIS_PARAM { POWER }
	}
}
