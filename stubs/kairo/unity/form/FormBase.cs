// Replacement for the framework's kairo.unity.form.FormBase: a screen on the form stack. FormManager
// calls Init when it is pushed, Update and Draw every frame, Suspend/Resume when a form is pushed
// over it or taken off it, Finish when it is removed; Pop removes it after the frame's update.
using kairo.unity.surface;
using kairo.unity.ui;

namespace kairo.unity.form
{
	public class FormBase
	{
		private int id_;
		internal bool alive_;
		internal bool popped_;

		public FormBase(int id) { id_ = id; }

		public int GetId() { return id_; }
		public bool IsAlive() { return alive_; }

		public virtual bool Init() { return true; }
		public virtual bool Update() { return true; }
		public virtual void Draw(Graphics g) { }
		public virtual void Suspend() { }
		public virtual bool Resume() { return true; }
		public virtual bool Finish() { return true; }
		public virtual int GetTouchValue(int type, int index) { return -1; }
		public virtual void SetTouchValue(int type, int value) { }
		public virtual bool OnTouchEvent(TouchEvent e) { return false; }

		// takes this form off the form stack once the running frame's update is over, so that a loop
		// over the stack by index still finds every form in its place
		public void Pop() { popped_ = true; }
	}
}
