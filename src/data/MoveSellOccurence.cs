/*
 * Records one event of a travelling sale: its kind, text ID, place, the time it happened and a
 * snapshot of stamina, charm, word of mouth and money. Static helpers sort kinds into groups
 * (purchases 26–29, calling out 30/31, treasure grades 36/39/40, detours 41–45, exhibitions 69–71)
 * for log icons and log text. They also map place and event indices to strings, giving an empty
 * string when an index is out of range. The event time is kept in seconds and turned into local
 * calendar parts on each read.
 */
using main ;

namespace data
{
	// 移動販売(行商)で起きた出来事1件: 種類、場所、時刻、その時の体力・魅力・口コミ・所持金
	// 種類: 26～29 お客さんの購入(好みの度合い順) 30,31 呼び込み 32 お客さんの来店 35 帰還 36,39,40 お客さんのお宝(ｸﾞﾚｰﾄﾞ1～3) 37 体力切れで帰還 41～45 寄り道 69～71 個展 90 あきらめ
	public class MoveSellOccurence {
		/// <summary>
		/// PLACE_NAME and PLACE_CAPTION are both indexed by placeID_, and each lookup checks its
		/// own array's bounds.
		/// </summary>
		private static readonly string[] PLACE_NAME = { "公園" , "ｽｰﾊﾟｰ" , "小学校" , "ｼｮｯﾋﾟﾝｸﾞﾓｰﾙ" , "ｹﾞｰﾑｾﾝﾀｰ" , "ｵﾌｨｽ街" , "大学" , "ｲﾍﾞﾝﾄ会場" , "住宅街" , "豪華客船" , "宇宙ｽﾃｰｼｮﾝ" } ;
		private static readonly string[] PLACE_CAPTION = {
			"のんびりした人たちが集まる公園" , "主婦や家族連れで賑わうｽｰﾊﾟｰ" , "元気な子供たちが集まる小学校" , "流行に敏感な人が集まるﾓｰﾙ" ,
			"若者が集まるｹﾞｰﾑｾﾝﾀｰ" , "忙しい会社員が行き交うｵﾌｨｽ街" , "学生で賑わう大学" , "色々な人が集まるｲﾍﾞﾝﾄ会場" ,
			"ご近所さんが暮らす住宅街" , "お金持ちが乗っている豪華客船" , "宇宙の果ての謎のｽﾃｰｼｮﾝ" } ;
		/// <summary>
		/// The length of EVENT_NAME, 12, is the modulus in CheckRewardTresureEvent, so adding or
		/// removing an entry changes which event each customer gives.
		/// </summary>
		private static readonly string[] EVENT_NAME = {
			"宝箱を発見" , "古い地図を発見" , "光る石を発見" , "落とし物を届けたお礼" , "福引で当選" , "木の上の宝箱" , "道ばたの宝物" , "謎の小包" ,
			"ﾌﾘｰﾏｰｹｯﾄで掘り出し物" , "骨董品をもらう" , "秘密の隠し場所" , "流れ星の落とし物" } ;
		// 場所ごとの口コミﾚﾍﾞﾙ(1～5)に必要な口コミ
		public static int[] KUTIKOMI_LV_NEED_1 = { 0 , 30 , 80 , 150 , 300 };
		public static int[] KUTIKOMI_LV_NEED_2 = { 0 , 40 , 100 , 200 , 400 };
		public static int[] KUTIKOMI_LV_NEED_3 = { 0 , 50 , 120 , 250 , 500 };
		public static int[] KUTIKOMI_LV_NEED_4 = { 0 , 60 , 150 , 300 , 600 };
		public static int[] KUTIKOMI_LV_NEED_5 = { 0 , 70 , 180 , 350 , 700 };
		public static int[] KUTIKOMI_LV_NEED_6 = { 0 , 80 , 200 , 400 , 800 };
		public static int[] KUTIKOMI_LV_NEED_7 = { 0 , 90 , 230 , 450 , 900 };
		public static int[] KUTIKOMI_LV_NEED_8 = { 0 , 100 , 260 , 500 , 1000 };
		public static int[] KUTIKOMI_LV_NEED_9 = { 0 , 120 , 300 , 600 , 1200 };
		public static int[] KUTIKOMI_LV_NEED_10 = { 0 , 150 , 400 , 800 , 1500 };
		public static int[] KUTIKOMI_LV_NEED_11 = { 0 , 200 , 500 , 1000 , 2000 };

		// 種類、文章ID、場所、p3: 今起きた出来事(発生時刻を今にする)
		public MoveSellOccurence(int p0, int p1, int p2, bool p3) {
			kind_ = p0 ;
			textId_ = p1 ;
			placeID_ = p2 ;
			stageLv_ = 1 ;
			// Without p3, or when there is no AppData instance, releaseTime_ stays 0.
			if ( p3 && AppData.GetInstance() != null ) releaseTime_ = AppData.GetInstance().GetAppliTime() ;
		}
		public int boostItemDrop_;
		public int boostTitleCustomer_;
		public int buySweetId_;
		public int buySweetsAmount_;
		// 寄り道(木の分岐)の出来事
		public static bool CheckIdTreeWarikomi(int p0) { return p0 >= 41 && p0 <= 45 ; }
		/// <summary>
		/// Maps the treasure kinds 36, 39 and 40 to grades 0, 1 and 2, and every other kind to -1;
		/// the reward checks, the icon and the text use -1 to mean not a treasure.
		/// </summary>
		private static int Grade(int kind) { return kind == 36 ? 0 : kind == 39 ? 1 : kind == 40 ? 2 : -1 ; }
		// お客さんがｸﾞﾚｰﾄﾞ毎にくれるﾒﾀﾞﾙの枚数(0はﾒﾀﾞﾙでない)
		public static int CheckRewardMedalEvent(int p0, int p1) {
			int g = Grade( p0 ) ;
			// A remainder of 2 gives medals and 1 gives a treasure, so no customer ID gives both,
			// and a remainder of 0 gives neither. For kind 39 (g=1) and p1=4, (4+1)%3=2, which
			// gives 5+4+5=14 medals.
			if ( g < 0 || p1 <= 0 || ( p1 + g ) % 3 != 2 ) return 0 ;
			return 5 + p1 % 10 + g * 5 ;
		}
		// お客さんがｸﾞﾚｰﾄﾞ毎に起こすお宝ｲﾍﾞﾝﾄ(-1はなし)
		public static int CheckRewardTresureEvent(int p0, int p1) {
			int g = Grade( p0 ) ;
			if ( g < 0 || p1 <= 0 || ( p1 + g ) % 3 != 1 ) return -1 ;
			// For kind 36 (g=0) and p1=7, (7+0)%3=1 passes the check, and the event is
			// (21+0)%12=9.
			return ( p1 * 3 + g ) % EVENT_NAME.Length ;
		}
		public static bool CheckYobikomiEvent(int p0) { return p0 == 30 || p0 == 31 ; }
		public int comeCustomerId_;
		public static string GetEventName(int p0) { return p0 >= 0 && p0 < EVENT_NAME.Length ? EVENT_NAME[ p0 ] : string.Empty ; }
		// ログのｱｲｺﾝ番号
		public static int GetLogIconIdFromKind(int p0) {
			if ( p0 >= 26 && p0 <= 29 ) return 1 ;
			if ( CheckYobikomiEvent( p0 ) ) return 2 ;
			// Customer arrival (32) and the three treasure kinds share icon 3.
			if ( p0 == 32 || Grade( p0 ) >= 0 ) return 3 ;
			if ( p0 == 35 || p0 == 37 ) return 4 ;
			if ( CheckIdTreeWarikomi( p0 ) ) return 5 ;
			if ( p0 >= 69 && p0 <= 71 ) return 6 ;
			return 0 ;
		}
		public static string GetPlaceCaption(int p0) { return p0 >= 0 && p0 < PLACE_CAPTION.Length ? PLACE_CAPTION[ p0 ] : string.Empty ; }
		public static string GetPlaceName(int p0) { return p0 >= 0 && p0 < PLACE_NAME.Length ? PLACE_NAME[ p0 ] : string.Empty ; }
		// ログの文章(p1: この行商のログ、最初の出来事の場所を使う)
		public string GetTextFromTextId(int p0, java.util.Vector p1) {
			// The place comes from the log's first entry, falling back to this event's own place
			// when the log is null or empty.
			int place = p1 != null && p1.Size() > 0 ? ( ( MoveSellOccurence )p1.ElementAt( 0 ) ).placeID_ : placeID_ ;
			string cus = comeCustomerId_ > 0 ? MoveSalesCustomer.GetName( comeCustomerId_ ) : "お客" ;
			// Running out of stamina wins over the text ID. After that, text IDs 37 and 83 win
			// over every kind-based line, and unknown kinds fall through to the "selling" line.
			if ( kind_ == 37 ) return TalkString.TALK_LIST[ 283 ] ;	// 体力切れ(GameForm.UpdateMoveSales)
			if ( p0 == 37 ) return "行商をあきらめて帰宅しました" ;
			if ( p0 == 83 ) return "ﾌﾟﾚﾐｱﾁｹｯﾄで今すぐ帰還しました" ;
			if ( kind_ == 35 ) return GetPlaceName( place ) + "から帰還しました" ;
			if ( kind_ >= 26 && kind_ <= 29 ) return cus + "さんがお菓子を" + buySweetsAmount_ + "個買いました" ;
			if ( CheckYobikomiEvent( kind_ ) ) return "元気に呼び込みをしました!!" ;
			if ( kind_ == 32 ) return cus + "さんが来ました" ;
			if ( Grade( kind_ ) >= 0 ) return cus + "さんからお宝をもらいました" ;
			if ( CheckIdTreeWarikomi( kind_ ) ) return "寄り道をしました" ;
			if ( kind_ >= 69 && kind_ <= 71 ) return "個展を開きました" ;
			return GetPlaceName( place ) + "で販売中…" ;
		}
		public int haveTresureLimit_;
		public int kind_;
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
		// 発生時刻(GetAppliTimeと同じ秒単位)
		public int releaseTime_;
		/// <summary>
		/// Multiplying by 1000L does the seconds-to-milliseconds step in long, so the int seconds
		/// cannot overflow. Each of the four properties below converts the time again.
		/// </summary>
		private System.DateTime ReleaseDate() { return System.DateTimeOffset.FromUnixTimeMilliseconds( releaseTime_ * 1000L ).ToLocalTime().DateTime ; }
		public int releaseTimeDay_ { get { return ReleaseDate().Day ; } }
		public int releaseTimeHour_ { get { return ReleaseDate().Hour ; } }
		public int releaseTimeMinute_ { get { return ReleaseDate().Minute ; } }
		public int releaseTimeMonth_ { get { return ReleaseDate().Month ; } }
		public int sellTime_;
		public int stageLv_;
		public int textId_;
	}
}
