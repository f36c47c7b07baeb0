namespace system.form
{
	public class InstallForm : kairo.unity.form.FormBase {
		public InstallForm(int p0) : base(0) { }
	}
}
