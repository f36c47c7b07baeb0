namespace kairo.unity.surface
{
	public class TouchOption {
		public static kairo.unity.surface.TouchOption Create(int p0) { throw new System.NotImplementedException(); }
		public static kairo.unity.surface.TouchOption Create() { throw new System.NotImplementedException(); }
		public static kairo.unity.surface.TouchOption Drag(int p0, int p1) { throw new System.NotImplementedException(); }
		public kairo.unity.surface.TouchOption ExtendValues(int p0) { throw new System.NotImplementedException(); }
		public kairo.unity.surface.TouchOption Flag(int p0) { throw new System.NotImplementedException(); }
		public kairo.unity.surface.TouchOption Margin(int p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); }
	}
}
