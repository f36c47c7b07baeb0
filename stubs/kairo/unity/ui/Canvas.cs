namespace kairo.unity.ui
{
	public class Canvas {
		public bool CheckKeyPulse(int p0) { throw new System.NotImplementedException(); }
		public bool CheckKeyRepeat(int p0) { throw new System.NotImplementedException(); }
		public bool CheckKeyState(int p0) { throw new System.NotImplementedException(); }
		public void ClearKeyBuffer() { throw new System.NotImplementedException(); }
		public void DecideKeyState() { throw new System.NotImplementedException(); }
		public int GetHeight() { throw new System.NotImplementedException(); }
		public static kairo.unity.ui.Canvas GetInstance() { throw new System.NotImplementedException(); }
		public int GetWidth() { throw new System.NotImplementedException(); }
		public void KeyClick(int p0) { throw new System.NotImplementedException(); }
		public static bool OpenBrowser(string p0) { throw new System.NotImplementedException(); }
	}
}
