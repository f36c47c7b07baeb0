// Replacement for the framework's kairo.unity.surface.TouchOption: how a touch area answers, as the
// callers build it (Create(type).Margin(...).ExtendValues(...)); GameView reads the fields.
namespace kairo.unity.surface
{
	public class TouchOption {
		public int type_;       // the touch kinds the area answers (Create's argument; 0 = plain tap)
		public int flag_;
		public int extendValues_;
		public bool drag_;
		public int dragX_, dragY_;
		public int marginLeft_, marginRight_, marginTop_, marginBottom_;

		public static TouchOption Create(int type) { return new TouchOption { type_ = type }; }
		public static TouchOption Create() { return new TouchOption(); }
		// a drag area moving by (dx, dy) steps
		public static TouchOption Drag(int dx, int dy) { return new TouchOption { drag_ = true, dragX_ = dx, dragY_ = dy }; }
		public TouchOption ExtendValues(int v) { extendValues_ = v; return this; }
		public TouchOption Flag(int f) { flag_ |= f; return this; }
		// widens the area by left, right, top and bottom
		public TouchOption Margin(int left, int right, int top, int bottom) {
			marginLeft_ = left; marginRight_ = right; marginTop_ = top; marginBottom_ = bottom;
			return this;
		}
	}
}
