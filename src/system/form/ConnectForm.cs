using kairo.unity.ui;

namespace system.form
{
	// The "connecting" overlay drawn over a form while its network thread runs.
	public class ConnectForm {
		private static int frame_;

		// a dark band across the middle of the view with "通信中" and 0-3 dots, one more every 4 draws
		public static void DrawConnect(Graphics g) {
			frame_++;
			int w = surface.GameView.GetInstance().GetGameWidth();
			int y = surface.GameView.GetInstance().GetGameHeight() / 2;
			g.SetColor(0, 0, 0);
			g.FillRect(0, y - 15, w, 30);
			g.SetColor(255, 255, 255);
			string dots = new string('.', frame_ / 4 % 4);
			g.DrawString(global::form.MyFormBase.LT("通信中") + dots, w / 2, y - 6, Graphics.HCENTER);
		}
	}
}
