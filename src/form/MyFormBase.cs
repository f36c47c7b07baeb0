using System.Collections.Generic;
using kairo.unity.form;
using kairo.unity.surface;
using kairo.unity.ui;
using kairo.unity.util;

namespace form
{
	// Base of every game form: the shared shell (AppData, Canvas, FormManager, GameView set by the
	// start class), the form stack, soft labels, text/font helpers and the window frame.
	public class MyFormBase : FormBase {
		public MyFormBase(int p0) : base(p0) { }

		public static main.AppData apdat_;
		public static Canvas canvas_;
		public static FormManager formMan_;
		public static surface.GameView view_;

		public const string BUTTONSTR_HAI_IIE = SubForm.BUTTONSTR_HAI_IIE;
		public const int WNDFLAG_BOX = 4;
		public const int TYPE_TEST_WAIRO_SHOP = SubForm.TYPE_TEST_WAIRO_SHOP;

		// the dialog this form pushed; its result_ is read on the next frame
		public SubForm dialog_;
		// the soft labels this form shows (left, right and two more); null = none set
		private string[] softLabels_;
		// touch values kept for value kinds the form does not handle itself
		private Dictionary<int, int> touchValues_ = new Dictionary<int, int>();
		private static Dictionary<string, Font> fonts_ = new Dictionary<string, Font>();

		// true while the form is on the form stack
		public bool Active() { return IsAlive(); }

		// forms that are a main screen (not a pop-up window) answer true
		public virtual bool CheckMainWindow() { return true; }

		public bool Push(FormBase p0) {
			if (p0 == null) return false;
			formMan_.Push(p0);
			return true;
		}

		// takes this form off the stack
		public new bool Pop() {
			formMan_.Remove(this);
			return true;
		}

		public void SetSoftLabel(string p0, string p1, string p2, string p3) {
			softLabels_ = new string[] { p0, p1, p2, p3 };
			ShowSoftLabel();
		}

		public void SetSoftLabel(string p0, string p1) { SetSoftLabel(p0, p1, null, null); }

		// hands this form's labels to AppData, which shows them and tests presses against them
		private void ShowSoftLabel() {
			if (softLabels_ == null) return;
			for (int i = 0; i < main.AppData.nowSoftLabels_.Length && i < softLabels_.Length; i++) {
				main.AppData.nowSoftLabels_[i] = softLabels_[i];
			}
		}

		public static string LT(string p0) { return system.KairoText.LT(p0); }
		public static string LT(string p0, string p1) { return system.KairoText.LT(p0, p1); }
		public static string LT(string p0, long p1) { return system.KairoText.LT(p0, new object[] { p1 }); }

		public static bool Jp() { return Language.Japanese(); }

		// the font of a size key "size,percent,...": size empty = the default size, percent scales
		// it (",+10" = 110%, "9,-2" = 9 at 98%); further fields are spacing and are not kept.
		public static Font LF(string p0) {
			Font f;
			if (fonts_.TryGetValue(p0, out f)) return f;
			string[] s = p0.Split(',');
			int size = Font.DEFAULT_SIZE;
			int n;
			if (s.Length > 0 && int.TryParse(s[0], out n) && n > 0) size = n;
			if (s.Length > 1 && int.TryParse(s[1], out n)) size = (size * (100 + n) + 50) / 100;
			f = new Font();
			f.SetSize(size);
			fonts_[p0] = f;
			return f;
		}

		public static SubForm MakeEventForm(string p0, bool p1, int p2) { return SubForm.MakeEventForm(p0, p1, p2); }

		// a window of width x height centred in the 240 view, title on its bar. The result (one
		// array, reused): 0 top, 1 right, 2 bottom, 3 left; 4..7 the inner box inset by topSpace,
		// sideSpace and bottomSpace (4 top, 5 right, 6 bottom, 7 left). Flag 4 fills the inner box.
		public int[] DrawWindow(Graphics g, int width, int height, string title, int sideSpace, int topSpace, int bottomSpace, int flag) {
			return DrawWindow(g, width, height, title, sideSpace, topSpace, bottomSpace, width / 2, flag);
		}

		private int[] window_ = new int[8];

		internal virtual int[] DrawWindow(Graphics g, int width, int height, string title, int sideSpace, int topSpace, int bottomSpace, int barArwSpace, int flag) {
			apdat_.DrawWindow(g, width, height, 0, title);
			int[] r = window_;
			r[0] = 120 - height / 2 + 16;
			r[3] = 120 - width / 2;
			r[1] = r[3] + width;
			r[2] = r[0] + height - 16;
			r[7] = r[3] + sideSpace;
			r[5] = r[1] - sideSpace;
			r[4] = r[0] + topSpace;
			r[6] = r[2] - bottomSpace;
			if (BitUtil.Check(flag, WNDFLAG_BOX)) apdat_.DrawBox(g, r[7], r[4], r[5], r[6]);
			return r;
		}

		public override bool Init() {
			dialog_ = null;
			return true;
		}

		public override bool Update() { return true; }

		// the touch areas drawn from here on belong to this form
		public override void Draw(Graphics g) { surface.GameView.BeginForm(this); }

		public override void Suspend() { }

		// back on top: its soft labels are shown again
		public override bool Resume() {
			ShowSoftLabel();
			return true;
		}

		public override bool Finish() {
			dialog_ = null;
			return true;
		}

		// value kinds a form does not handle: kept by kind (high 16 bits), -1 when never set
		public override int GetTouchValue(int type, int index) {
			int v;
			return touchValues_.TryGetValue(type & unchecked((int)0xFFFF0000), out v) ? v : -1;
		}

		public override void SetTouchValue(int type, int value) { touchValues_[type & unchecked((int)0xFFFF0000)] = value; }

		public override bool OnTouchEvent(TouchEvent e) { return true; }
	}
}
