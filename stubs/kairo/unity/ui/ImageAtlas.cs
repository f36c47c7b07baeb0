namespace kairo.unity.ui
{
	public class ImageAtlas {
		public object GetHint() { throw new System.NotImplementedException(); }
		public void SetHint(string p0) { throw new System.NotImplementedException(); }
	}
}
