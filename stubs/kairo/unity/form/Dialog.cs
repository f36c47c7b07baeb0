namespace kairo.unity.form
{
	public class Dialog {
		public Dialog(int p0, string p1) { }
		public void SetText(string p0) { throw new System.NotImplementedException(); }
		public void Show() { throw new System.NotImplementedException(); }
	}
}
