namespace kairo.unity.util
{
	public class SNSShareUtil {
		public static void ShareScreenshot(string p0, string p1, System.Action p2) { throw new System.NotImplementedException(); }
	}
}
