// Replacement for the framework's kairo.unity.surface.TouchComponent: the touch area a touch hit
// (its id and value as registered).
namespace kairo.unity.surface
{
	public class TouchComponent {
		public int id;
		public int value;
	}
}
