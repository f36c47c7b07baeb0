using global::form;
using kairo.unity.ui;

namespace system.form
{
	// The install bonus list (apps to install for bonus tickets): nothing is offered in this
	// program, so it says so; back (or decide) closes it.
	public class InstallForm : MyFormBase {
		public const int FORMID_INSTALL = 906;

		public InstallForm(int p0) : base(FORMID_INSTALL) { }

		public override bool Init() {
			base.Init();
			SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[3]);
			return true;
		}

		public override bool Update() {
			if (apdat_.IsPushSoftLabel(3, surface.GameView.KEY_ENT)) return Pop();
			return true;
		}

		public override void Draw(Graphics g) {
			base.Draw(g);
			int[] r = DrawWindow(g, 210, 120, LT("ｲﾝｽﾄｰﾙﾎﾞｰﾅｽ"), 8, 20, 8, WNDFLAG_BOX);
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			g.DrawString(LT("現在ご紹介できるｱﾌﾟﾘはありません"), 120, (r[4] + r[6]) / 2 - 6, Graphics.HCENTER);
			surface.GameView.AddTouch(2);
		}
	}
}
