namespace kairo.unity.form
{
	public class FormManagerBase {
		public kairo.unity.form.FormBase GetForm(int p0) { throw new System.NotImplementedException(); }
		public kairo.unity.form.FormBase GetTopForm() { throw new System.NotImplementedException(); }
		public void Push(kairo.unity.form.FormBase p0) { throw new System.NotImplementedException(); }
	}
}
