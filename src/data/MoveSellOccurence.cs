namespace data
{
	public class MoveSellOccurence {
		public MoveSellOccurence(int p0, int p1, int p2, bool p3) { }
		public int boostItemDrop_;
		public int boostTitleCustomer_;
		public int buySweetId_;
		public int buySweetsAmount_;
		public static bool CheckIdTreeWarikomi(int p0) { throw new System.NotImplementedException(); }
		public static int CheckRewardMedalEvent(int p0, int p1) { throw new System.NotImplementedException(); }
		public static int CheckRewardTresureEvent(int p0, int p1) { throw new System.NotImplementedException(); }
		public static bool CheckYobikomiEvent(int p0) { throw new System.NotImplementedException(); }
		public int comeCustomerId_;
		public static string GetEventName(int p0) { throw new System.NotImplementedException(); }
		public static int GetLogIconIdFromKind(int p0) { throw new System.NotImplementedException(); }
		public static string GetPlaceCaption(int p0) { throw new System.NotImplementedException(); }
		public static string GetPlaceName(int p0) { throw new System.NotImplementedException(); }
		public string GetTextFromTextId(int p0, java.util.Vector p1) { throw new System.NotImplementedException(); }
		public int haveTresureLimit_;
		public int kind_;
		public static int[] KUTIKOMI_LV_NEED_1;
		public static int[] KUTIKOMI_LV_NEED_10;
		public static int[] KUTIKOMI_LV_NEED_11;
		public static int[] KUTIKOMI_LV_NEED_2;
		public static int[] KUTIKOMI_LV_NEED_3;
		public static int[] KUTIKOMI_LV_NEED_4;
		public static int[] KUTIKOMI_LV_NEED_5;
		public static int[] KUTIKOMI_LV_NEED_6;
		public static int[] KUTIKOMI_LV_NEED_7;
		public static int[] KUTIKOMI_LV_NEED_8;
		public static int[] KUTIKOMI_LV_NEED_9;
		public int likeSweetsPoint_;
		public int nowCharm_;
		public int nowHaveAmount_;
		public int nowKutikomi_;
		public int nowMoney_;
		public int nowStamina_;
		public int okashiMainMaterial_1;
		public int okashiMainMaterial_2;
		public int okashiMainMaterial_3;
		public int okashiSellPrice_1;
		public int okashiSellPrice_2;
		public int okashiSellPrice_3;
		public int placeID_;
		public int releaseTime_;
		public object releaseTimeDay_;
		public int releaseTimeHour_;
		public int releaseTimeMinute_;
		public object releaseTimeMonth_;
		public int sellTime_;
		public int stageLv_;
		public int textId_;
	}
}
