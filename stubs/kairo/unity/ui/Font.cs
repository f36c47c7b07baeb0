namespace kairo.unity.ui
{
	public class Font {
		public int GetSize() { throw new System.NotImplementedException(); }
		public void SetSize(int p0, bool p1) { throw new System.NotImplementedException(); }
		public void SetSize(int p0) { throw new System.NotImplementedException(); }
		public int StringWidth(string p0) { throw new System.NotImplementedException(); }
	}
}
