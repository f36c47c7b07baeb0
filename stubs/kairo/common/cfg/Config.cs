// Replacement for the framework's kairo.common.cfg.Config: build settings (the trial, non-debug build; Canvas.OpenBrowser opens none of the links).
namespace kairo.common.cfg
{
	public class Config {
		// 0: stand-alone app (the shop link leaves the game).
		public static int APPLI_TYPE = 0;
		public static bool DEBUG = System.Environment.GetEnvironmentVariable("SWEETS_DEBUG") == "1";
		// Game id on the score server (the share link's gid).
		public static int PID = 91;
		public static bool PRINT = false;
		// This is the trial build: the trial check stays in force (Netﾗﾝｷﾝｸﾞ shows its notice).
		public static bool TRIAL_VERSION = true;
		public static string URL_SITE = "http://gamesite.example/android/";
	}
}
