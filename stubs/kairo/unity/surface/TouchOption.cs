// Replacement for the framework's kairo.unity.surface.TouchOption: how a touch area answers, as the
// callers build it (Create(type).Margin(...).ExtendValues(...)); GameView reads the margins and the extend
// value, and goes by the area's kind, so the type, flags and drag steps are not kept.
namespace kairo.unity.surface
{
	public class TouchOption {
		public int extendValues_;
		public int marginLeft_, marginRight_, marginTop_, marginBottom_;

		public static TouchOption Create(int type) { return new TouchOption(); }
		public static TouchOption Create() { return new TouchOption(); }
		// a drag area (GameView treats it as any other)
		public static TouchOption Drag(int dx, int dy) { return new TouchOption(); }
		public TouchOption ExtendValues(int v) { extendValues_ = v; return this; }
		public TouchOption Flag(int f) { return this; }
		// widens the area by left, right, top and bottom
		public TouchOption Margin(int left, int right, int top, int bottom) {
			marginLeft_ = left;
			marginRight_ = right;
			marginTop_ = top;
			marginBottom_ = bottom;
			return this;
		}
	}
}
