namespace kairo.unity.form
{
	public interface IApplication {
		public static kairo.unity.form.IApplication GetCurrentApp() { throw new System.NotImplementedException(); }
		kairo.unity.form.FormManagerBase GetFormManager();
		int GetHeight();
		int GetOrientation();
		int GetWidth();
	}
}
