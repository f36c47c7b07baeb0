namespace kairo.unity.ui
{
	public class FormManager {
		public bool ChangeCurrentForm(kairo.unity.form.FormBase form, bool p1) { throw new System.NotImplementedException(); }
		public void DrawAllForms() { throw new System.NotImplementedException(); }
		public kairo.unity.form.FormBase GetForm(int p0) { throw new System.NotImplementedException(); }
		public int GetFormIndex(kairo.unity.form.FormBase form) { throw new System.NotImplementedException(); }
		public int GetFormsNum() { throw new System.NotImplementedException(); }
		public static kairo.unity.ui.FormManager GetInstance() { throw new System.NotImplementedException(); }
		public kairo.unity.form.FormBase GetTopForm() { throw new System.NotImplementedException(); }
		public bool IsCapturing() { throw new System.NotImplementedException(); }
		public bool Pop() { throw new System.NotImplementedException(); }
		public void Remove(kairo.unity.form.FormBase form) { throw new System.NotImplementedException(); }
		public bool RemoveAllForms() { throw new System.NotImplementedException(); }
	}
}
