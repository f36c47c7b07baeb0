/*
 * Serves two screens under one form id, picked by the type passed in. A notice shows the task's
 * text with the whole view as a decide area. Once IsPushSoftLabel(2, KEY_ENT) holds, it hands the
 * task to MyBilling.Provisioning and closes. Any other type lists MyBilling's items with their
 * prices as touch rows, and Update moves select_, buys the selected item on decide and reports the
 * outcome in a talk form.
 */
using global::form;
using kairo.unity.system.payment;
using kairo.unity.ui;
using system.billing;

namespace system.form
{
	// The ticket shop (types 2 and 5): the ticket items of MyBilling and the tickets held; decide
	// asks the store (the stand-in answers unpaid unless a test put a purchase in it). Type 4 shows
	// a purchase notice for an apply task and hands the task to MyBilling when it is closed.
	public class BillingForm : MyFormBase {
		public const int FORMID_BILLING = 905;
		public const int TYPE_NOTICE = 4;
		private int type_;
		private ApplyTask task_;
		private int select_;
		private java.util.Vector items_;

		public BillingForm(int p0) : base(FORMID_BILLING) { type_ = p0; }
		public BillingForm(int p0, ApplyTask p1) : base(FORMID_BILLING) { type_ = p0; task_ = p1; }

		public override bool Init() {
			base.Init();
			// The list is read only here, so it does not change while the form is open; a notice
			// gets an empty one.
			items_ = type_ == TYPE_NOTICE ? new java.util.Vector() : MyBilling.GetInstance().GetItemList(true);
			select_ = 0;
			if (type_ == TYPE_NOTICE) SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[2]);
			else SetSoftLabel(main.AppData.softLabels_[24], main.AppData.softLabels_[3]);
			return true;
		}

		private string ItemName(BillingItem item) { return LT("ﾌﾟﾚﾐｱﾁｹｯﾄ<0>枚", (long)item.GetProvisionValue()); }

		public override bool Update() {
			if (type_ == TYPE_NOTICE) {
				if (!apdat_.IsPushSoftLabel(2, surface.GameView.KEY_ENT)) return true;
				// Clearing task_ lets the task reach Provisioning at most once.
				if (task_ != null) MyBilling.GetInstance().Provisioning(task_);
				task_ = null;
				return Pop();
			}
			int n = items_.Size();
			if (n > 0) {
				// Adding n - 1 keeps the modulo non-negative: with 3 items, going up from row 0
				// gives (0 + 2) % 3 = 2, the last row.
				if (canvas_.CheckKeyRepeat(surface.GameView.KEY_UP)) select_ = (select_ + n - 1) % n;
				if (canvas_.CheckKeyRepeat(surface.GameView.KEY_DOWN)) select_ = (select_ + 1) % n;
			}
			if (n > 0 && apdat_.IsPushSoftLabel(24, surface.GameView.KEY_ENT)) {
				MyBilling b = MyBilling.GetInstance();
				b.Purchase((BillingItem)items_.ElementAt(select_));
				return Push(SubForm.MakeTalkForm(b.lastResult_ == 1 ? LT("ご購入ありがとうございました") : LT("購入できませんでした")));
			}
			if (apdat_.IsPushSoftLabel(3)) return Pop();
			return true;
		}

		public override void Draw(Graphics g) {
			base.Draw(g);
			if (type_ == TYPE_NOTICE) {
				int[] w = DrawWindow(g, 200, 100, LT("お知らせ"), 8, 20, 8, WNDFLAG_BOX);
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				// ?? binds tighter than ?: here, so a task's own talk text wins; otherwise the
				// ticket count from provisionValueI_ (0 when that is null) fills the message.
				string text = task_ == null ? "" : task_.talkText_ ?? LT("ﾌﾟﾚﾐｱﾁｹｯﾄを<0>枚受け取りました", task_.provisionValueI_ == null ? 0L : task_.provisionValueI_.Get());
				TextLayout.Draw(g, text, w[7] + 4, w[4] + 6, w[5] - w[7] - 8, w[6] - w[4] - 8, main.AppData.COLOR_TEXT_BLACK, 0, 0);
				surface.GameView.AddTouch(2);
				return;
			}
			int[] r = DrawWindow(g, 220, 220, LT("ﾁｹｯﾄｼｮｯﾌﾟ"), 8, 20, 8, WNDFLAG_BOX);
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			g.DrawString(LT("所持ﾌﾟﾚﾐｱﾁｹｯﾄ <0>枚", (long)apdat_.GetPlatinumMedal()), 120, r[4] + 4, Graphics.HCENTER);
			for (int i = 0; i < items_.Size(); i++) {
				BillingItem item = (BillingItem)items_.ElementAt(i);
				int y = r[4] + 24 + i * 18;
				if (i == select_) main.AppData.FillRect(g, r[7] + 2, y - 2, r[5] - r[7] - 4, 17, main.AppData.COLOR_SELECT_FILL);
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString(ItemName(item), r[7] + 8, y);
				g.DrawString(item.price_ == null || item.price_ == "0" ? "---" : item.price_, r[5] - 8, y, Graphics.RIGHT);
				// Kind 3 takes GameView's value path with field 0x20000 and the row index in the
				// low bits. The overrides below map that field to select_, so a first tap selects
				// a row and a tap on the already selected row decides.
				surface.GameView.AddTouch(g, 3, r[7], y - 2, r[5] - r[7], 17, 0x20000 | i);
			}
		}

		public override int GetTouchValue(int type, int index) { return (type & unchecked((int)0xFFFF0000)) == 0x20000 ? select_ : base.GetTouchValue(type, index); }

		public override void SetTouchValue(int type, int value) {
			if ((type & unchecked((int)0xFFFF0000)) == 0x20000) select_ = value;
			else base.SetTouchValue(type, value);
		}
	}
}
