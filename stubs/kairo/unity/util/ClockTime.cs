namespace kairo.unity.util
{
	public class ClockTime {
		public static long GetTime() { throw new System.NotImplementedException(); }
	}
}
