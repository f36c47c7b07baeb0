namespace system.form
{
	public class ConnectForm {
		public static void DrawConnect(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
	}
}
