// Replacement for the framework's kairo.unity.surface.TouchEvent: one touch handed to a form
// (type, position, drag distance and the touched area).
namespace kairo.unity.surface
{
	public class TouchEvent {
		public TouchComponent component;
		public float dx;
		public float dy;
		public int type;
		public int x;
		public int y;
	}
}
