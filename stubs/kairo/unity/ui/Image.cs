namespace kairo.unity.ui
{
	public class Image {
		public int GetHeight() { throw new System.NotImplementedException(); }
		public string GetName() { throw new System.NotImplementedException(); }
		public int GetWidth() { throw new System.NotImplementedException(); }
		public enum Format { IR5G5B5A8 }
	}
}
