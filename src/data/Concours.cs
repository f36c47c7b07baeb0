/*
 * Models a contest: its appearance, taste and flavour thresholds, the scoring of the player's
 * sweets, the rivals' sweets and scores, and the prizes. The constructor derives the thresholds
 * from ID and level, and the static scoring helpers rebuild a Concours from those same two numbers
 * on each call rather than sharing state. The prize methods choose between material, money, the
 * next contest, a new customer, a treasure box or medals. GetRewStringAndExe both applies the
 * extra prize through GameForm or AppData and returns its message.
 */
using main ;
using form ;

namespace data
{
	// コンクール: 名前、参加費、審査員、ライバル、採点、賞品
	public class Concours {
		private static readonly string[] NAME = {
			"商店街ｽｲｰﾂ祭り" , "新人ﾊﾟﾃｨｼｴ杯" , "香りのｺﾝｸｰﾙ" , "味覚のｺﾝｸｰﾙ" , "見た目のｺﾝｸｰﾙ" , "創作の味ｺﾝｸｰﾙ" ,
			"創作の見た目ｺﾝｸｰﾙ" , "創作の香りｺﾝｸｰﾙ" , "和菓子ｺﾝｸｰﾙ" , "洋菓子ｺﾝｸｰﾙ" , "駄菓子ｺﾝｸｰﾙ" , "ﾌﾙｰﾂｽｲｰﾂ杯" ,
			"ﾁｮｺﾚｰﾄ杯" , "ひんやりｽｲｰﾂ杯" , "ﾍﾙｼｰｽｲｰﾂ杯" , "ﾃﾞｺﾚｰｼｮﾝ杯" , "全国ﾊﾟﾃｨｼｴ選手権" , "いちごｼｮｰﾄｹｰｷｶﾞﾁﾝｺ" ,
			"世界ｽｲｰﾂ博" , "宇宙ｽｲｰﾂ杯" , "伝説のﾊﾟﾃｨｼｴ杯" , "ｸﾞﾗﾝﾄﾞｼｪﾌ杯" , "金銀銅ﾒﾀﾞﾙｶﾞﾁﾝｺ" , "ｽｲｰﾂｽﾀｲﾙｶﾞﾁﾝｺ" } ;
		// 優勝で手に入る素材(-1は賞金)
		private static readonly int[] REWARD_MATERIAL = { 10 , -1 , 38 , -1 , 57 , -1 , 27 , -1 , 23 , -1 , 14 , 58 , -1 , 79 , -1 , 66 , -1 , 59 , 96 , -1 , 67 , -1 , 93 , -1 } ;
		// 優勝で来るようになるお客さん(その他は宝箱)
		private static readonly int[] REWARD_CUSTOMER = { 43 , 54 , 67 , 68 , 69 , 70 , 71 , 72 , 73 } ;
		// ライバルのお菓子の土台
		private static readonly int[] RIVAL_BASE = { 34 , 30 , 6 , 1 , 21 , 41 , 43 , 44 } ;
		private const int MATOME_SIZE = 63 ;

		public Concours(int p0, int p1) {
			id_ = p0 ;
			lv_ = p1 ;
			// ID 4 at level 2: need = 160 and mul = 4, so each base threshold is 160 * 4 / 3 =
			// 213, and ID 4's appearance gets + 80 = 293.
			int need = 40 + p0 * 30 ;
			// The level is clamped to 1..3, so the multiplier is 3..5 thirds of need.
			int mul = 2 + ( p1 < 1 ? 1 : p1 > 3 ? 3 : p1 ) ;
			needAppearance_ = need * mul / 3 + ( p0 == 4 || p0 == 6 ? need / 2 : 0 ) ;
			needTaste_ = need * mul / 3 + ( p0 == 3 || p0 == 5 ? need / 2 : 0 ) ;
			needFlavor_ = need * mul / 3 + ( p0 == 2 || p0 == 7 ? need / 2 : 0 ) ;
			caption_ = "見た目" + needAppearance_ + "・味" + needTaste_ + "・香り" + needFlavor_ + "が目安です" ;
		}
		public string caption_;
		private static Concours C(int id, int lv) { return new Concours( id , lv ) ; }
		/// <summary>
		/// A negative score counts as 0, a non-positive threshold gives full marks, and the result
		/// is capped at 100. For example, 150 against 213 gives 70.
		/// </summary>
		private static int Rate(int v, int need) { return need <= 0 ? 100 : System.Math.Min( 100 , System.Math.Max( 0 , v ) * 100 / need ) ; }
		// 完成度: 目安に対して見た目(A)・味(B)・香り(C)がどれだけ届いているか(0～100)
		public static int CulcConcourComplete_A(int p0, int p1, data.Sweets p2) { return Rate( p2.appearance_ , C( p0 , p1 ).needAppearance_ ) ; }
		public static int CulcConcourComplete_B(int p0, int p1, data.Sweets p2) { return Rate( p2.taste_ , C( p0 , p1 ).needTaste_ ) ; }
		public static int CulcConcourComplete_C(int p0, int p1, data.Sweets p2) { return Rate( p2.flavor_ , C( p0 , p1 ).needFlavor_ ) ; }
		// 独創性: コンボの数、テーマに合う種類、色の数(0～100)
		public static int CulcConcourOriginal_A(int p0, int p1, data.Sweets p2) { return System.Math.Min( 100 , 20 + p2.GetHaveComboAmount() * 15 ) ; }
		public static int CulcConcourOriginal_B(int p0, int p1, data.Sweets p2) {
			// Only IDs 8..13 and 17 check a theme; every other ID counts as on-theme. The result
			// is 60 or 20, plus 5 per sweetness point.
			bool theme = p0 == 8 ? p2.okashi_ == Sweets.OKASHI_WAGASHI : p0 == 9 ? p2.okashi_ == Sweets.OKASHI_YOUGASHI : p0 == 10 ? p2.okashi_ == Sweets.OKASHI_DAGASHI
				: p0 == 11 ? p2.fruit_ > 0 : p0 == 12 ? p2.chocolate_ > 0 : p0 == 13 ? p2.temperature_ < 0 : p0 == 17 ? p2.okashiKind_ == Shelf.SWEETS_SHELF_SHORT : true ;
			return System.Math.Min( 100 , ( theme ? 60 : 20 ) + System.Math.Max( 0 , p2.sweet_ ) * 5 ) ;
		}
		/// <summary>
		/// A base of 20 plus 12 per colour, so seven colours would give 104, capped at 100.
		/// </summary>
		public static int CulcConcourOriginal_C(int p0, int p1, data.Sweets p2) { return System.Math.Min( 100 , 20 + p2.GetColorAmount() * 12 ) ; }
		// 賞品の表示
		public void DrawRewardInfo(kairo.unity.ui.Graphics p0) {
			int[] w = WinReward() ;
			p0.SetColor( AppData.COLOR_TEXT_BLACK ) ;
			// A first element of 1 means a material prize; any other value is shown as money.
			string s = w[ 0 ] == 1 ? "優勝賞品: " + Material.GetName( w[ 1 ] ) : "優勝賞金: " + AppData.CommaSeparate( w[ 1 ] ) ;
			p0.DrawString( s , 120 , 180 , 2 ) ;
		}
		// 審査員3人のキャラID
		public static int[] GetConcoursHuman(int p0) { return new int[] { 21 + p0 % 8 , 29 + p0 * 3 % 8 , 37 + p0 * 5 % 8 } ; }
		// 参加費
		public static int GetExpense(int p0, int p1) { return ( p0 + 1 ) * 500 * ( p1 < 1 ? 1 : p1 ) ; }
		public static string GetName(int p0) { return p0 >= 0 && p0 < NAME.Length ? NAME[ p0 ] : string.Empty ; }
		// 宝箱の中身(移動販売アイテムID、空きは-1)
		public int[] GetRewardItemMatome() {
			int[] r = new int[ MATOME_SIZE ] ;
			for ( int i = 0 ; i < r.Length ; i++ ) r[ i ] = -1 ;
			// Level L fills the first 2 + L slots and leaves the rest at -1. ID 1 at level 2 gives
			// 33, 44, 55, 66.
			int n = 2 + lv_ ;
			for ( int i = 0 ; i < n ; i++ ) r[ i ] = ( id_ * 7 + lv_ * 13 + i * 11 ) % MoveItem.ITEM_AMOUNT ;
			return r ;
		}
		// 追加の賞品を渡し、その知らせを返す
		public string GetRewStringAndExe() {
			int[] v = GetVariousReward() ;
			// Kinds 0 and 4 both reach the medal branch below.
			if ( v[ 0 ] == 3 ) {
				GameForm.SetNewCustomer( v[ 1 ] ) ;
				return "ｺﾝｸｰﾙの評判を聞いて、新しいお客さんが来るようになりました!!" ;
			}
			if ( v[ 0 ] == 2 ) {
				GameForm.AddAvailConcour( v[ 1 ] ) ;
				return "新しいｺﾝｸｰﾙ「" + GetName( v[ 1 ] ) + "」に応募できるようになりました!!" ;
			}
			// Level 3 of ID 5 gives 35 medals.
			int medal = 10 * lv_ + id_ ;
			if ( AppData.GetInstance() != null ) AppData.GetInstance().AddMedal( medal ) ;
			return "副賞として満足ﾒﾀﾞﾙ" + medal + "枚をもらいました!!" ;
		}
		// ライバル(1か2)のお菓子
		public static data.Sweets GetRivalSweets(int p0, int p1, int p2) {
			Sweets s = new Sweets() ;
			s.haveMaterial_.AddElement( new Material( 3 ) ) ;
			// The rival number shifts which base is chosen, and the name below repeats the same
			// index.
			s.haveMaterial_.AddElement( new Material( RIVAL_BASE[ ( p0 + p2 ) % RIVAL_BASE.Length ] ) ) ;
			Concours c = C( p0 , p1 ) ;
			// The first rival reaches 85% of each threshold and the second 95%, so a threshold of
			// 293 becomes 249 or 278.
			int r = p2 == 1 ? 85 : 95 ;
			s.appearance_ = c.needAppearance_ * r / 100 ;
			s.taste_ = c.needTaste_ * r / 100 ;
			s.flavor_ = c.needFlavor_ * r / 100 ;
			s.name_ = GetName( p0 ) + "用" + Material.GetName( RIVAL_BASE[ ( p0 + p2 ) % RIVAL_BASE.Length ] ) ;
			return s ;
		}
		// {種類, 値}: 2 次のｺﾝｸｰﾙ 3 新しいお客さん 4 宝箱 0 ﾒﾀﾞﾙ
		public int[] GetVariousReward() {
			// Level 1 unlocks the next contest except for the last ID, which falls through to
			// medals. Level 3 adds a customer only on every third ID: ID 6 uses index 2, customer
			// 67.
			if ( lv_ == 1 && id_ + 1 < NAME.Length ) return new int[] { 2 , id_ + 1 } ;
			if ( lv_ == 2 ) return new int[] { 4 , 0 } ;
			if ( lv_ == 3 && id_ % 3 == 0 ) return new int[] { 3 , REWARD_CUSTOMER[ id_ / 3 % REWARD_CUSTOMER.Length ] } ;
			return new int[] { 0 , 0 } ;
		}
		public int id_;
		public int lv_;
		public int needAppearance_;
		public int needFlavor_;
		public int needTaste_;
		// ライバル(1か2)の点数 {独創A,B,C, 完成A,B,C}
		public static int[] SetRivalPoint(int p0, int p1, int p2) {
			// For ID 4 at level 2, the second rival has base 30 + 24 + 4 + 8 = 66. Each of the six
			// scores then adds its own AppData.Random(15) and is capped at 100.
			int b = 30 + p1 * 12 + p0 + ( p2 == 2 ? 8 : 0 ) ;
			int[] r = new int[ 6 ] ;
			for ( int i = 0 ; i < 6 ; i++ ) r[ i ] = System.Math.Min( 100 , b + AppData.Random( 15 ) ) ;
			return r ;
		}
		// {1, 素材ID} か {3, 賞金}
		public int[] WinReward() {
			// Only level 1 with a material entry gives a material; otherwise the prize is four
			// times the entry fee. ID 1 at level 2: 2000 * 4 = 8000.
			int m = id_ >= 0 && id_ < REWARD_MATERIAL.Length ? REWARD_MATERIAL[ id_ ] : -1 ;
			if ( m >= 0 && lv_ == 1 ) return new int[] { 1 , m } ;
			return new int[] { 3 , GetExpense( id_ , lv_ ) * 4 } ;
		}
	}
}
