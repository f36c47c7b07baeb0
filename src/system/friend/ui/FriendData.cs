/*
 * Keeps the friend ids in memory and in record 5 of store 0, and runs the screen that edits them.
 * The one instance reads the record on its first GetInstance, and each successful add or remove
 * rewrites the whole record. GetCurrentForm builds a new FriendForm on that list: taps on rows
 * select, decide asks through a yes/no dialog before RemoveFriend, and soft label 36 opens a
 * MainPanel whose callback feeds AddFriend.
 */
using global::form;
using java.io;
using java.util;
using kairo.unity.form;
using kairo.unity.io;
using kairo.unity.ui;
using kairo.unity.util;

namespace system.friend.ui
{
	// The friend list (kept in a record of its own) and the friend screen: the player's own id,
	// the registered friends; a friend is added by entering an id (MainPanel) and removed with decide.
	public class FriendData {
		public const int RS_STORE = 0, RS_FRIEND = 5, FRIEND_MAX = 10;
		private static FriendData instance_;
		public Vector friendList_ = new Vector();

		public static FriendData GetInstance() {
			if (instance_ == null) {
				instance_ = new FriendData();
				instance_.Load();
			}
			return instance_;
		}

		// the player's own friend id, as the server knows it
		public string GetFriendID() { return system.KairoService.GetInstance().GetFriendId().ToString(); }

		public FormBase GetCurrentForm() { return new FriendForm(this); }

		private void Load() {
			byte[] b = RecordStore.ReadRecord(RS_STORE, RS_FRIEND);
			if (b == null || b.Length == 0) return;
			ByteArrayInputStream s = new ByteArrayInputStream(b);
			// The record holds a count, then that many id strings, which Save writes back in the
			// same order.
			int n = StreamUtil.ReadInt(s);
			for (int i = 0; i < n; i++) friendList_.AddElement(new Friend(StreamUtil.ReadString(s)));
			s.Close();
		}

		private void Save() {
			ByteArrayOutputStream os = new ByteArrayOutputStream();
			StreamUtil.WriteInt(os, friendList_.Size());
			for (int i = 0; i < friendList_.Size(); i++) StreamUtil.WriteString(os, ((Friend)friendList_.ElementAt(i)).friendId_.Get());
			RecordStore.WriteRecord(RS_STORE, RS_FRIEND, os.ToByteArray());
			os.Close();
		}

		// adds a friend id (digits, not the player's own, not twice, at most FRIEND_MAX)
		private bool AddFriend(string id) {
			int n;
			// Ids come from MainPanel trimmed and cut to 9 characters, so an accepted id is at
			// most 999999999 and fits an int. An id such as 'abc' or '0' is refused, and so is any
			// id while FRIEND_MAX (10) friends are held.
			if (id == null || !int.TryParse(id, out n) || n <= 0 || id == GetFriendID() || friendList_.Size() >= FRIEND_MAX) return false;
			for (int i = 0; i < friendList_.Size(); i++) if (((Friend)friendList_.ElementAt(i)).friendId_.Get() == id) return false;
			friendList_.AddElement(new Friend(id));
			Save();
			return true;
		}

		private void RemoveFriend(int i) {
			if (i < 0 || i >= friendList_.Size()) return;
			friendList_.RemoveElementAt(i);
			Save();
		}

		private class FriendForm : MyFormBase {
			private FriendData data_;
			private int select_;

			public FriendForm(FriendData data) : base(48) { data_ = data; }

			public override bool Init() {
				base.Init();
				SetSoftLabel(main.AppData.softLabels_[36], main.AppData.softLabels_[3]);
				return true;
			}

			public override bool Update() {
				int n = data_.friendList_.Size();
				if (n > 0) {
					if (canvas_.CheckKeyRepeat(surface.GameView.KEY_UP)) select_ = (select_ + n - 1) % n;
					if (canvas_.CheckKeyRepeat(surface.GameView.KEY_DOWN)) select_ = (select_ + 1) % n;
				}
				// The dialog's answer is read on the first Update after it closes, and result 0
				// removes the selected friend. select_ returns to 0 so that it cannot point past
				// the shortened list.
				if (dialog_ != null && !dialog_.IsAlive()) {
					if (dialog_.result_ == 0) data_.RemoveFriend(select_);
					dialog_ = null;
					select_ = 0;
				}
				if (n > 0 && canvas_.CheckKeyPulse(surface.GameView.KEY_ENT)) {
					dialog_ = SubForm.MakeDialog(LT("ID <0> をフレンドから外しますか？", ((Friend)data_.friendList_.ElementAt(select_)).friendId_.Get()), BUTTONSTR_HAI_IIE);
					return Push(dialog_);
				}
				if (apdat_.IsPushSoftLabel(36)) {
					// Show may run the callback at once if the host entered text before it, or
					// later when the host calls Enter. A null (cancelled or blank) adds nothing,
					// and a refused id gets a talk form.
					new panel.MainPanel(LT("フレンドID"), "", 9).Show(canvas_, (string id) => {
						if (id != null && !data_.AddFriend(id)) Push(SubForm.MakeTalkForm(LT("そのIDは登録できません")));
					});
				}
				if (apdat_.IsPushSoftLabel(3)) return Pop();
				return true;
			}

			public override void Draw(Graphics g) {
				base.Draw(g);
				int[] r = DrawWindow(g, 220, 200, LT("フレンド"), 8, 20, 8, WNDFLAG_BOX);
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString(LT("あなたのID <0>", data_.GetFriendID()), 120, r[4] + 4, Graphics.HCENTER);
				int n = data_.friendList_.Size();
				if (n == 0) g.DrawString(LT("フレンドはいません"), 120, r[4] + 30, Graphics.HCENTER);
				for (int i = 0; i < n; i++) {
					int y = r[4] + 24 + i * 14;
					if (i == select_) main.AppData.FillRect(g, r[7] + 2, y - 1, r[5] - r[7] - 4, 14, main.AppData.COLOR_SELECT_FILL);
					g.SetColor(main.AppData.COLOR_TEXT_BLACK);
					g.DrawString(((Friend)data_.friendList_.ElementAt(i)).friendId_.Get(), r[7] + 8, y);
					// A tap on the already selected row presses decide, which opens the removal
					// dialog.
					surface.GameView.AddTouch(g, 3, r[7], y - 1, r[5] - r[7], 14, 0x20000 | i);
				}
			}

			public override int GetTouchValue(int type, int index) { return (type & unchecked((int)0xFFFF0000)) == 0x20000 ? select_ : base.GetTouchValue(type, index); }

			public override void SetTouchValue(int type, int value) {
				if ((type & unchecked((int)0xFFFF0000)) == 0x20000) select_ = value;
				else base.SetTouchValue(type, value);
			}
		}
	}
}
