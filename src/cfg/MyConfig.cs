namespace cfg
{
	// Build settings: the offer wall is on (its stand-in offers nothing); the pages are local placeholders, no outside host is called.
	public class MyConfig {
		public static bool TAPJOY_ENABLE = true;
		public static string URL_FAQ_LATE_MARKET_ITEM = "about:faq#late_market_item";
		public static string URL_RIYOU_KIYAKU = "about:riyou_kiyaku";
	}
}
