// Replacement for the framework's kairo.unity.form.FormManagerBase: what the application's form manager
// offers (kairo.unity.ui.FormManager is the one here).
namespace kairo.unity.form
{
	public abstract class FormManagerBase {
		public abstract FormBase GetForm(int i);
		public abstract FormBase GetTopForm();
		public abstract void Push(FormBase form);
	}
}
