using System.Collections.Generic;
using kairo.unity.form;
using kairo.unity.surface;
using kairo.unity.ui;

namespace surface
{
	// The game's view: its size, and the touch areas the forms register while drawing. GameMain
	// hands touches in (TouchDown/TouchUp); an area passes what it carries to the
	// top form: kind 1/5 a key (value = key bit), 2 the decide key (a value id is set first),
	// 4 a soft label (no value: decide; 16-20: the debug pad's keys), 17/37 only OnTouchEvent,
	// any other kind a value id (high 16 bits = field): the first tap sets it, a tap on the
	// value already set decides (with ExtendValues(0x10000 | bit) it sets it and presses that key).
	// Every touch also goes to OnTouchEvent. TouchOption margins widen an area.
	public class GameView {
		public const int KEY_LEFT = 1 << 16;
		public const int KEY_UP = 1 << 17;
		public const int KEY_RIGHT = 1 << 18;
		public const int KEY_DOWN = 1 << 19;
		public const int KEY_ENT = 1 << 20;
		public const int GAME_WIDTH = 240;
		// event types handed to OnTouchEvent
		public const int EV_DOWN = 0, EV_CLICK = 1, EV_UP = 10;

		private class Area {
			public int kind_, x_, y_, w_, h_, value_, layer_;
			public bool hasValue_, full_;
			public FormBase owner_;
			public TouchOption opt_;
			public bool Hit(int x, int y) {
				if (full_) return true;
				TouchOption o = opt_ ?? new TouchOption();
				return x >= x_ - o.marginLeft_ && x < x_ + w_ + o.marginRight_ && y >= y_ - o.marginTop_ && y < y_ + h_ + o.marginBottom_;
			}
		}

		private static GameView instance_;
		private static List<Area> areas_ = new List<Area>();
		private static int layer_;
		private static FormBase drawing_;
		private Area held_;
		private Graphics winG_;
		private int winX_, winY_;

		public static GameView GetInstance() {
			if (instance_ == null) instance_ = new GameView();
			return instance_;
		}

		public int GetGameWidth() { return GAME_WIDTH; }
		public int GetGameHeight() { return Canvas.GetInstance().GetHeight(); }
		// the view is drawn 1:1
		public int GetScaleRatio() { return 1; }

		// a form starts drawing: the areas it adds are its own (MyFormBase.Draw calls this)
		public static void BeginForm(FormBase form) { drawing_ = form; layer_++; }

		// forgets every area (the frame loop calls this before drawing; a form may call it to drop all touches)
		public void ClearTouchComponent() {
			areas_.Clear();
			drawing_ = null;
			layer_++;
		}

		// true while the touch held now began on an area of this kind
		public bool CheckFirstTouch(int kind) { return held_ != null && held_.kind_ == kind; }

		// keeps the origin so that drawing inside the window can move it freely
		public void BeginWindow(Graphics g) {
			winG_ = g;
			winX_ = g.GetOriginX();
			winY_ = g.GetOriginY();
		}

		public void EndWindow() {
			if (winG_ == null) return;
			winG_.SetOrigin(winX_, winY_);
			winG_.ClearClip();
			winG_ = null;
		}

		private static void Add(Graphics g, int kind, float x, float y, float w, float h, int value, bool hasValue, bool full, TouchOption opt) {
			Area a = new Area();
			a.kind_ = kind;
			a.x_ = (int)x + (g == null ? 0 : g.GetOriginX());
			a.y_ = (int)y + (g == null ? 0 : g.GetOriginY());
			a.w_ = (int)w;
			a.h_ = (int)h;
			a.value_ = value;
			a.hasValue_ = hasValue;
			a.full_ = full;
			a.opt_ = opt;
			a.owner_ = drawing_;
			a.layer_ = layer_;
			areas_.Add(a);
		}

		// the size of a sprite frame (GetSprite: [4] width, [5] height), 20x20 when unknown
		private static int[] SebSize(Seb seb, int frame) {
			int[] s = seb == null ? null : seb.GetSprite(frame, 0);
			if (s == null || s.Length < 6 || s[4] <= 0 || s[5] <= 0) return new int[] { 20, 20 };
			return new int[] { s[4], s[5] };
		}

		public static void AddTouch(Graphics g, int kind, int x, int y, int w, int h) { Add(g, kind, x, y, w, h, 0, false, false, null); }
		public static void AddTouch(Graphics g, int kind, int x, int y, int w, int h, int value) { Add(g, kind, x, y, w, h, value, true, false, null); }
		public static void AddTouch(Graphics g, int kind, int x, int y, int w, int h, int value, TouchOption opt) { Add(g, kind, x, y, w, h, value, true, false, opt); }

		// an area the size of the sprite drawn at x,y (the arrows)
		public static void AddTouch(Graphics g, int kind, int x, int y, Seb seb, int frame, int value) {
			int[] s = SebSize(seb, frame);
			Add(g, kind, x, y, s[0], s[1], value, true, false, null);
		}

		public static void AddScaledTouch(float scale, Graphics g, int kind, int x, int y, Seb seb, int frame, int value, TouchOption opt) {
			int[] s = SebSize(seb, frame);
			Add(g, kind, x * scale, y * scale, s[0] * scale, s[1] * scale, value, true, false, opt);
		}

		// the whole view
		public static void AddTouch(int kind) { Add(null, kind, 0, 0, 0, 0, 0, false, true, null); }
		public static void AddTouch(int kind, TouchOption opt) { Add(null, kind, 0, 0, 0, 0, 0, false, true, opt); }
		public static void AddTouch(int kind, int value, TouchOption opt) { Add(null, kind, 0, 0, 0, 0, value, true, true, opt); }

		// the area under x,y among those the top form drew (the last drawn form when it drew none):
		// the last added first, whole-view areas after all others
		private Area Find(int x, int y) {
			FormBase top = TopForm();
			int layer = -1;
			foreach (Area a in areas_) if (a.owner_ == top && top != null) layer = a.layer_;
			if (layer < 0) foreach (Area a in areas_) layer = System.Math.Max(layer, a.layer_);
			for (int pass = 0; pass < 2; pass++) {
				for (int i = areas_.Count - 1; i >= 0; i--) {
					Area a = areas_[i];
					if (a.layer_ == layer && a.full_ == (pass == 1) && a.Hit(x, y)) return a;
				}
			}
			return null;
		}

		private static FormBase TopForm() {
			FormManager fm = form.MyFormBase.formMan_;
			return fm.GetFormsNum() == 0 ? null : fm.GetTopForm();
		}

		private static void KeyClick(int key) { form.MyFormBase.canvas_.KeyClick(key); }

		private void Event(Area a, int type, int x, int y) {
			FormBase top = TopForm();
			if (top == null || a == null) return;
			TouchEvent e = new TouchEvent();
			e.component = new TouchComponent();
			e.component.id = a.kind_;
			e.component.value = a.value_;
			e.type = type;
			e.x = x;
			e.y = y;
			top.OnTouchEvent(e);
		}

		public void TouchDown(int x, int y) {
			held_ = Find(x, y);
			Event(held_, EV_DOWN, x, y);
		}

		public void TouchUp(int x, int y) {
			Area a = held_;
			held_ = null;
			if (a == null) return;
			bool tap = a.Hit(x, y);
			if (tap) Event(a, EV_CLICK, x, y);
			Event(a, EV_UP, x, y);
			if (tap) Deliver(a);
		}

		// what a tapped area carries
		private void Deliver(Area a) {
			FormBase top = TopForm();
			switch (a.kind_) {
			case 17:
			case 37:
				return;
			case 1:
			case 5:
			case 32:
				KeyClick(a.hasValue_ ? 1 << a.value_ : KEY_ENT);
				return;
			case 2:
				if (a.hasValue_ && top != null) top.SetTouchValue(a.value_, a.value_ & 0xFFFF);
				KeyClick(KEY_ENT);
				return;
			case 4:
				if (!a.hasValue_) KeyClick(KEY_ENT);
				else if (a.value_ >= 16 && a.value_ <= 20) KeyClick(1 << a.value_);
				else main.AppData.PushSoftLabel(a.value_);
				return;
			}
			if (!a.hasValue_) {
				KeyClick(KEY_ENT);
				return;
			}
			if (top == null) return;
			int v = a.value_ & 0xFFFF;
			int ext = a.opt_ == null ? 0 : a.opt_.extendValues_;
			if ((ext & 0x10000) != 0) {
				// ExtendValues(0x10000 | bit): the value, then the key (the arrows beside a row)
				top.SetTouchValue(a.value_, v);
				KeyClick(1 << (ext & 0xFFFF));
				return;
			}
			if (top.GetTouchValue(a.value_, 0) == v) KeyClick(KEY_ENT);
			else top.SetTouchValue(a.value_, v);
		}
	}
}
