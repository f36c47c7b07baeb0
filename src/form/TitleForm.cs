using kairo.unity.io;
using kairo.unity.ui;

namespace form
{
	// The title screen: the title art and a prompt; decide (or a touch) starts the game on the
	// shop screen. Reached again from the system menu ("return to title"), it reloads the save first.
	public class TitleForm : MyFormBase {
		public const int FORMID_TITLE = 1;
		public static ResourceManager resTitle_;
		private int frame_;
		private bool shown_;
		private bool reload_;

		public TitleForm() : base(FORMID_TITLE) { }

		public override bool Init() {
			base.Init();
			if (resTitle_ == null) {
				resTitle_ = new ResourceManager(null, null, null, null, null, null, null);
				resTitle_.Load(RecordStore.ReadRecord(1, 11), 3);
			}
			// the start class has loaded the save before the first title; later titles drop what was not saved
			reload_ = shown_;
			shown_ = true;
			frame_ = 0;
			SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[0], null, null);
			apdat_.PlayBgm((int)bgm.BGMStyle.BGM_TITLE);
			return true;
		}

		public override bool Update() {
			frame_++;
			if (!canvas_.CheckKeyPulse(surface.GameView.KEY_ENT)) return true;
			canvas_.ClearKeyBuffer();
			if (reload_) apdat_.LoadGame();
			// a new game has no shop name yet: the rename's panel (SubForm.ClerkShopUpdate.cs) asks for it before the shop opens
			if (apdat_.save_.strs[0].Length == 0) {
				new panel.MainPanel("名前", apdat_.save_.strs[0]).Show(canvas_,
					(string name) => {
						if (name == null) return;
						apdat_.save_.strs[0] = name;
					}
				);
			}
			return formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
		}

		public override void Draw(Graphics g) {
			base.Draw(g);
			int w = view_.GetGameWidth();
			int h = view_.GetGameHeight();
			g.SetColor(255, 255, 255);
			g.FillRect(0, 0, w, h);
			resTitle_.DrawSeb(g, 0, 0, 0);
			// the prompt blinks: shown 20 frames of every 30
			if (frame_ % 30 < 20) {
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString(LT(Jp() ? "タッチしてスタート" : "TOUCH TO START"), w / 2, h - 60, Graphics.HCENTER);
			}
			surface.GameView.AddTouch(2);
		}
	}
}
