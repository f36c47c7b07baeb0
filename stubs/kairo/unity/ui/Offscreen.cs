// Replacement for the framework's kairo.unity.ui.Offscreen: an off-screen Graphics target; the render callbacks
// it is made with are not kept (nothing here renders them), and its records stay apart from the screen's.
namespace kairo.unity.ui
{
	public class Offscreen : Graphics {
		public static Offscreen CreateOffscreen(object render, object staticRender, object layout, int mode, int scale) {
			return new Offscreen();
		}
		public void Dispose() { records_.Clear(); }
	}
}
