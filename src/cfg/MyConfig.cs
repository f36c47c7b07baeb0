namespace cfg
{
	public class MyConfig {
		public static bool TAPJOY_ENABLE;
		public static string URL_FAQ_LATE_MARKET_ITEM;
		public static string URL_RIYOU_KIYAKU;
	}
}
