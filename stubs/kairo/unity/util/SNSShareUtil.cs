// Stand-in for the framework's kairo.unity.util.SNSShareUtil: records each share (no SNS) and calls back at once.
namespace kairo.unity.util
{
	public class SNSShareUtil {
		public static System.Collections.Generic.List<string> shared_ = new System.Collections.Generic.List<string>();

		public static void ShareScreenshot(string p0, string p1, System.Action p2) {
			shared_.Add(p0);
			if (p2 != null) {
				p2();
			}
		}
	}
}
