namespace form
{
	public class MyFormBase : kairo.unity.form.FormBase {
		public MyFormBase(int p0) : base(p0) { }
		public bool Active() { throw new System.NotImplementedException(); }
		public static main.AppData apdat_;
		public static string BUTTONSTR_HAI_IIE;
		public static kairo.unity.ui.Canvas canvas_;
		public virtual bool CheckMainWindow() { throw new System.NotImplementedException(); }
		public form.SubForm dialog_;
		public override void Draw(kairo.unity.ui.Graphics g) { throw new System.NotImplementedException(); }
		public int[] DrawWindow(kairo.unity.ui.Graphics g, int width, int height, string title, int sideSpace, int topSpace, int bottomSpace, int flag) { throw new System.NotImplementedException(); }
		internal virtual int[] DrawWindow(kairo.unity.ui.Graphics g, int width, int height, string title, int sideSpace, int topSpace, int bottomSpace, int barArwSpace, int flag) { throw new System.NotImplementedException(); }
		public override bool Finish() { throw new System.NotImplementedException(); }
		public static kairo.unity.ui.FormManager formMan_;
		public override int GetTouchValue(int type, int index) { throw new System.NotImplementedException(); }
		public override bool Init() { throw new System.NotImplementedException(); }
		public static bool Jp() { throw new System.NotImplementedException(); }
		public static kairo.unity.ui.Font LF(string p0) { throw new System.NotImplementedException(); }
		public static string LT(string p0) { throw new System.NotImplementedException(); }
		public static string LT(string p0, string p1) { throw new System.NotImplementedException(); }
		public static string LT(string p0, long p1) { throw new System.NotImplementedException(); }
		public static form.SubForm MakeEventForm(string p0, bool p1, int p2) { throw new System.NotImplementedException(); }
		public override bool OnTouchEvent(kairo.unity.surface.TouchEvent e) { throw new System.NotImplementedException(); }
		public bool Pop() { throw new System.NotImplementedException(); }
		public bool Push(kairo.unity.form.FormBase p0) { throw new System.NotImplementedException(); }
		public override bool Resume() { throw new System.NotImplementedException(); }
		public void SetSoftLabel(string p0, string p1, string p2, string p3) { throw new System.NotImplementedException(); }
		public void SetSoftLabel(string p0, string p1) { throw new System.NotImplementedException(); }
		public override void SetTouchValue(int type, int value) { throw new System.NotImplementedException(); }
		public override void Suspend() { throw new System.NotImplementedException(); }
		public static int TYPE_TEST_WAIRO_SHOP;
		public override bool Update() { throw new System.NotImplementedException(); }
		public static surface.GameView view_;
		public static int WNDFLAG_BOX;
	}
}
