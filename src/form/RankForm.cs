using kairo.unity.ui;
using main;

namespace form
{
	// The net ranking: MatchForm's ranking type (list from the server stand-in; back pops).
	public class RankForm : system.form.MatchForm {
		public RankForm() : base(system.form.MatchForm.TYPE_RANKING) { }

		// MatchForm draws only the frame of type 1; the two groups of rankList_ (top rows, rows around
		// this shop) are listed here: rank, name, shop name and v0 (the year the shop is in).
		public override void Draw(Graphics g) {
			base.Draw(g);
			if (untilActiveHide_ || !apdat_.IsTopForm(this)) return;
			int ox = System.Math.Max(0, (view_.GetGameWidth() - 240) / 2), oy = System.Math.Max(0, (view_.GetGameHeight() - 240) / 2) + 13;
			g.SetOrigin(ox, oy);
			apdat_.DrawWindow(g, 234, 250, -10, LT("Netﾗﾝｷﾝｸﾞ"));
			int y = 30;
			for (int i = 0; i < rankList_.Length; i++) {
				foreach (UserRecord u in rankList_[i]) {
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					g.DrawString(u.rank_ + "位 " + u.name_ + " " + u.innName_, 14, y);
					g.DrawString(LT("<0>年目", u.visitor_ + 1), 226, y, Graphics.RIGHT);
					y += 14;
				}
				y += 6;
			}
			g.SetOrigin(0, 0);
		}
	}
}
