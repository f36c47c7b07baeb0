namespace kairo.unity.surface
{
	public class TouchComponent {
		public int id;
		public int value;
	}
}
