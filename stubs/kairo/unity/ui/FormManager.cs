// Replacement for the framework's kairo.unity.ui.FormManager: the form stack (0 = bottom). Push/Pop/Remove
// call the forms' Init, Suspend, Resume and Finish; the host's frame runs Update() then DrawAllForms().
using System.Collections.Generic;
using kairo.unity.form;

namespace kairo.unity.ui
{
	public class FormManager : FormManagerBase {
		private static FormManager instance_;
		private List<FormBase> forms_ = new List<FormBase>();
		private Graphics g_;
		private bool drawing_;

		public FormManager() { instance_ = this; }
		public static FormManager GetInstance() { return instance_ ?? new FormManager(); }

		// the screen the forms draw into
		public Graphics GetGraphics() { return g_ ??= new Graphics(); }

		// adds form on top: the old top is suspended, then the new one is started
		public override void Push(FormBase form) {
			if (form == null) return;
			FormBase top = GetTopForm();
			if (top != null) top.Suspend();
			forms_.Add(form);
			form.alive_ = true;
			form.popped_ = false;
			form.Init();
		}
		// takes the top form off and resumes the one below
		public bool Pop() {
			FormBase top = GetTopForm();
			if (top == null) return false;
			Remove(top);
			return true;
		}
		// takes form off wherever it is; the form below resumes if it was the top
		public void Remove(FormBase form) {
			int i = forms_.IndexOf(form);
			if (i < 0) return;
			bool wasTop = i == forms_.Count - 1;
			forms_.RemoveAt(i);
			form.alive_ = false;
			form.Finish();
			if (wasTop && GetTopForm() != null) GetTopForm().Resume();
		}
		// finishes every form (top first) and leaves none
		public bool RemoveAllForms() {
			while (forms_.Count > 0) {
				FormBase top = forms_[forms_.Count - 1];
				forms_.RemoveAt(forms_.Count - 1);
				top.alive_ = false;
				top.Finish();
			}
			return true;
		}
		// removes all forms and makes form the only one
		public bool ChangeCurrentForm(FormBase form, bool p1) {
			RemoveAllForms();
			Push(form);
			return true;
		}
		public override FormBase GetForm(int i) { return i >= 0 && i < forms_.Count ? forms_[i] : null; }
		public int GetFormIndex(FormBase form) { return forms_.IndexOf(form); }
		public int GetFormsNum() { return forms_.Count; }
		public override FormBase GetTopForm() { return forms_.Count > 0 ? forms_[forms_.Count - 1] : null; }
		// no screen capture here
		public bool IsCapturing() { return false; }

		// runs the top form's frame, then takes off the forms popped meanwhile (FormBase.Pop) and
		// resumes the new top; false when no form is left
		public bool Update() {
			FormBase top = GetTopForm();
			if (top == null) return false;
			top.Update();
			top = GetTopForm();
			for (int i = forms_.Count - 1; i >= 0; i--) {
				FormBase f = forms_[i];
				if (!f.popped_) continue;
				forms_.RemoveAt(i);
				f.alive_ = false;
				f.Finish();
			}
			if (GetTopForm() != top && GetTopForm() != null) GetTopForm().Resume();
			return true;
		}
		// draws the screen afresh: every form bottom to top into the held Graphics
		public void DrawAllForms() {
			if (drawing_) return;
			Graphics g = GetGraphics();
			drawing_ = true;
			try {
				g.BeginFrame();
				foreach (FormBase f in forms_.ToArray()) {
					g.SetOrigin(0, 0);
					g.ClearClip();
					f.Draw(g);
				}
			} finally { drawing_ = false; }
		}
	}
}
