// Replacement for the framework's kairo.unity.form.IApplication: the running application, whose form
// manager is FormManager.GetInstance() and whose screen is the Canvas (portrait).
using kairo.unity.ui;

namespace kairo.unity.form
{
	public interface IApplication {
		private static IApplication app_;
		public static IApplication GetCurrentApp() { return app_ ??= new App(); }
		FormManagerBase GetFormManager();
		int GetHeight();
		int GetOrientation();
		int GetWidth();

		private class App : IApplication {
			public FormManagerBase GetFormManager() { return FormManager.GetInstance(); }
			public int GetHeight() { return Canvas.GetInstance().GetHeight(); }
			public int GetOrientation() { return 0; }
			public int GetWidth() { return Canvas.GetInstance().GetWidth(); }
		}
	}
}
