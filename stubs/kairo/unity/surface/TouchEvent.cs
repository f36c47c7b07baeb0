namespace kairo.unity.surface
{
	public class TouchEvent {
		public kairo.unity.surface.TouchComponent component;
		public float dx;
		public float dy;
		public int type;
		public int x;
		public int y;
	}
}
