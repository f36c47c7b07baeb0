namespace kairo.common.cfg
{
	public class Config {
		public static int APPLI_TYPE;
		public static bool DEBUG;
		public static int PID;
		public static bool PRINT;
		public static bool TRIAL_VERSION;
		public static string URL_SITE;
	}
}
