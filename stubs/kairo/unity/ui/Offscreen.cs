// Replacement for the framework's kairo.unity.ui.Offscreen: an off-screen Graphics target that keeps the
// render callbacks it was made with; its records stay apart from the screen's.
namespace kairo.unity.ui
{
	public class Offscreen : Graphics {
		public object render_, staticRender_, layout_;
		public int mode_, scale_;

		public static Offscreen CreateOffscreen(object render, object staticRender, object layout, int mode, int scale) {
			return new Offscreen { render_ = render, staticRender_ = staticRender, layout_ = layout, mode_ = mode, scale_ = scale };
		}
		public void Dispose() { records_.Clear(); render_ = staticRender_ = layout_ = null; }
	}
}
