namespace cfg
{
	// Build settings: no offer wall; the pages are local placeholders, no outside host is called.
	public class MyConfig {
		public static bool TAPJOY_ENABLE = false;
		public static string URL_FAQ_LATE_MARKET_ITEM = "about:faq#late_market_item";
		public static string URL_RIYOU_KIYAKU = "about:riyou_kiyaku";
	}
}
