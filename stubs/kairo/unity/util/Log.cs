// Replacement for the framework's kairo.unity.util.Log: debug lines to stderr when Config.DEBUG or Config.PRINT is on.
namespace kairo.unity.util
{
	public class Log {
		private static bool On() { return kairo.common.cfg.Config.DEBUG || kairo.common.cfg.Config.PRINT; }

		public static void Info(string p0, System.Exception p1) {
			if (On()) {
				System.Console.Error.WriteLine(p1 == null ? p0 : p0 + ": " + p1);
			}
		}

		public static void Info(string p0) { Info(p0, null); }

		public static void Info(System.Exception p0) {
			if (On()) {
				System.Console.Error.WriteLine(p0);
			}
		}
	}
}
