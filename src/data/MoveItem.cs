/*
 * Trade items identified by ID: fixed-name items below COMP_START, and composite items whose name,
 * ingredients and stats are computed from the ID. The constructor sets the multipliers for tools
 * 0..14, then calls Update, which computes stamina, charm and word of mouth from the ID and the
 * held amount. A composite builds MoveItems for its first two ingredients and adds their stats.
 * The static helpers give captions, rarity, weight, use effects, and the composites for which
 * GameForm.haveEquipItemAll_ holds at least one ingredient.
 */
using form ;

namespace data
{
	// 移動販売(行商)のアイテム: 0～14 販売道具、15～19 お宝ｱｯﾌﾟ、20～58 お宝、59～62 食材の成長、63～70 店員の成長、71～ 合成
	public class MoveItem {
		/// <summary>
		/// NAME holds 71 entries for IDs 0..70; IDs from COMP_START up to 167, 97 in all, are
		/// composites.
		/// </summary>
		public const int ITEM_AMOUNT = 168 ;
		public const int COMP_START = 71 ;
		private static readonly string[] NAME = {
			"手押し車" , "のぼり旗" , "呼び込みﾍﾞﾙ" , "日よけﾊﾟﾗｿﾙ" , "保冷ﾎﾞｯｸｽ" , "ﾒｶﾞﾎﾝ" , "看板ﾎﾞｰﾄﾞ" , "ｴﾌﾟﾛﾝ" , "ｽﾆｰｶｰ" , "麦わら帽子" ,
			"試食ﾄﾚｲ" , "ﾗｯﾋﾟﾝｸﾞ紙" , "ﾘﾎﾞﾝ" , "ﾗﾝﾁﾎﾞｯｸｽ" , "ﾘﾔｶｰ" , "宝探しｺﾝﾊﾟｽ" , "虫めがね" , "宝の地図" , "金属探知機" , "幸運の招き猫" ,
			"ﾋﾞｰ玉" , "古いｺｲﾝ" , "貝がら" , "四つ葉ｸﾛｰﾊﾞｰ" , "ｶﾞﾗｽの靴" , "ﾌﾞﾘｷのﾛﾎﾞ" , "けん玉" , "万華鏡" , "ｵﾙｺﾞｰﾙ" , "懐中時計" ,
			"ｱﾝﾃｨｰｸ皿" , "銀のｽﾌﾟｰﾝ" , "金のﾌｫｰｸ" , "ﾃｨｰｶｯﾌﾟ" , "ﾚｼﾋﾟﾉｰﾄ" , "古い料理本" , "ﾃﾃﾞｨﾍﾞｱ" , "ﾏﾄﾘｮｰｼｶ" , "こけし" , "だるま" ,
			"風鈴" , "扇子" , "折り鶴" , "招きの鈴" , "星の砂" , "隕石のかけら" , "ﾙﾋﾞｰ" , "ｻﾌｧｲｱ" , "ｴﾒﾗﾙﾄﾞ" , "ﾀﾞｲﾔﾓﾝﾄﾞ" ,
			"真珠" , "琥珀" , "化石" , "王冠" , "ﾃｨｱﾗ" , "黄金のｽﾌﾟｰﾝ" , "伝説のﾐﾄﾝ" , "宇宙ﾒﾀﾞﾙ" , "幻のﾚｼﾋﾟ" ,
			"成長のﾊﾁﾐﾂ" , "甘味のｴｷｽ" , "食感の粉" , "ひんやり氷" ,
			"ﾊﾟﾃｨｼｴ教本" , "速読ﾒｶﾞﾈ" , "接客ﾏﾆｭｱﾙ" , "元気ﾄﾞﾘﾝｸ" , "職人の麺棒" , "韋駄天ｼｭｰｽﾞ" , "ｽﾏｲﾙﾊﾞｯｼﾞ" , "極意の巻物" } ;
		public MoveItem(int p0) {
			id_ = p0 ;
			name_ = GetName( p0 ) ;
			amount_ = 1 ;
			if ( p0 >= 0 && p0 < 15 ) {
				// 販売道具の倍率
				double m = 0.05 * ( 1 + p0 % 3 ) ;
				if ( p0 % 5 == 0 ) staminaUpMag_ = m ;
				if ( p0 % 5 == 1 ) charmUpMag_ = m ;
				if ( p0 % 5 == 2 ) kutikomiUpMag_ = m ;
				if ( p0 % 5 == 3 ) staminaReduceMag_ = m ;
				if ( p0 % 5 == 4 ) { charmReduceMag_ = m ; kutikomiReduceMag_ = m ; }
			}
			Update() ;
		}
		public int amount_;
		public int charm_;
		public double charmReduceMag_;
		public double charmUpMag_;
		// 0: 装備すると能力が付くもの 1: 使うもの(成長)
		public static int CheckCompItemKind(int p0) { return p0 >= 59 && p0 < COMP_START ? 1 : 0 ; }
		public void EquipTargetSlot(int p0) { SubForm.equipItemNow_[ p0 ] = id_ ; }
		public static string GetCaption(int p0) {
			if ( p0 >= 59 && p0 < 63 ) return "食材に使うと成長します" ;
			if ( p0 >= 63 && p0 < COMP_START ) return "店員に使うと能力が上がります" ;
			if ( p0 >= 15 && p0 < 20 ) return "お宝が見つかりやすくなります" ;
			MoveItem m = new MoveItem( p0 ) ;
			// Any other ID shows the signed stats of an amount-1 item built on the spot.
			return "体力" + Sign( m.stamina_ ) + " 魅力" + Sign( m.charm_ ) + " 口コミ" + Sign( m.kutikomi_ ) ;
		}
		private static string Sign(int v) { return v >= 0 ? "+" + v : v.ToString() ; }
		public static string GetCompName(int id) { return GetName( id ) ; }
		// 合成の材料 {ID,個数,ID,個数,ID,個数}(使わない所は-1,0)
		public static int[] GetComposition(int p0) {
			if ( p0 < COMP_START || p0 >= ITEM_AMOUNT ) return new int[] { -1 , 0 , -1 , 0 , -1 , 0 } ;
			// The first two ingredients come from 0..58, and b moves up by one if it equals a. ID
			// 71 gives 36 and 2. From ID 120 a third ingredient, ID - 49, lies in 71..118 and is
			// itself a composite.
			int a = p0 * 3 % 59 , b = ( p0 * 5 + 1 ) % 59 ;
			if ( b == a ) b = ( b + 1 ) % 59 ;
			return new int[] { a , 2 , b , 1 , p0 >= 120 ? ( p0 - 49 ) : -1 , p0 >= 120 ? 1 : 0 } ;
		}
		// 材料を1つでも持っている合成アイテムの一覧(-1で終わり)
		public static int[] GetCompositionEstimateList() {
			int[] r = new int[ ITEM_AMOUNT ] ;
			int n = 0 ;
			for ( int id = COMP_START ; id < ITEM_AMOUNT ; id++ ) {
				int[] c = GetComposition( id ) ;
				bool any = false ;
				// An item is listed if any one of its ingredients is held, not only when all are.
				for ( int i = 0 ; i < 6 ; i += 2 ) if ( c[ i ] >= 0 && GameForm.haveEquipItemAll_[ c[ i ] ] > 0 ) any = true ;
				if ( any ) r[ n++ ] = id ;
			}
			// The trailing -1 fill marks the end; GetCompositionEstimateListAmount counts up to
			// the first -1.
			for ( int i = n ; i < r.Length ; i++ ) r[ i ] = -1 ;
			return r ;
		}
		public static int GetCompositionEstimateListAmount() {
			int[] l = GetCompositionEstimateList() ;
			int n = 0 ;
			while ( n < l.Length && l[ n ] != -1 ) n++ ;
			return n ;
		}
		// イベントの種類に応じたお宝の珍しさ
		public static int GetEventRewardRare(int p0) { return 1 + ( p0 < 0 ? 0 : p0 ) % 5 ; }
		// メダル枚数に応じた珍しさ
		public static int GetMedalRewardRare(int p0) { return System.Math.Min( 5 , 1 + p0 / 10 ) ; }
		public static string GetName(int p0) {
			if ( p0 >= 0 && p0 < NAME.Length ) return NAME[ p0 ] ;
			// NAME already covers every ID below COMP_START. A composite takes its first
			// ingredient's name plus a set suffix, and DX from ID 120.
			if ( p0 >= COMP_START && p0 < ITEM_AMOUNT ) { int[] c = GetComposition( p0 ) ; return NAME[ c[ 0 ] ] + "ｾｯﾄ" + ( p0 >= 120 ? "DX" : "" ) ; }
			return string.Empty ;
		}
		// 珍しさ(1～5)
		public static int GetRare(int p0) {
			// IDs 45..58 have rarity 5, IDs 59 and up, composites included, have 3, and the rest
			// have 1 + ID % 4.
			if ( p0 >= 45 && p0 < 59 ) return 5 ;
			if ( p0 >= 59 ) return 3 ;
			return 1 + p0 % 4 ;
		}
		public static int GetRareComp(int p0) { return p0 >= 120 ? 5 : 4 ; }
		// 店員への効果 {製作,上限,速さ,上限,魅力,上限}
		public static int[] GetUseItemEffect_Clerk(int p0) {
			int[] r = new int[ 6 ] ;
			if ( p0 < 63 || p0 >= COMP_START ) return r ;
			// k picks the ability: 0 making, 1 speed, 2 charm, 3 all three. IDs 63..66 give +1 up
			// to 30, and 67..70 give +3 up to 60, so ID 70 raises all three by 3.
			int k = ( p0 - 63 ) % 4 ;
			int up = p0 >= 67 ? 3 : 1 , lim = p0 >= 67 ? 60 : 30 ;
			if ( k == 0 || k == 3 ) { r[ 0 ] = up ; r[ 1 ] = lim ; }
			if ( k == 1 || k == 3 ) { r[ 2 ] = up ; r[ 3 ] = lim ; }
			if ( k == 2 || k == 3 ) { r[ 4 ] = up ; r[ 5 ] = lim ; }
			return r ;
		}
		// 食材への効果 {甘さ,上限,食感,上限,温度,上限,値段,上限,ｶﾛﾘｰ,上限}(上限が0以下なら下げる)
		public static int[] GetUseItemEffect_Material(int p0, int p1) {
			int[] r = new int[ 10 ] ;
			// The cap grows by 1 per 20 of p1: p1 = 45 gives 5, so item 62 lowers the temperature
			// by 1 down to -5.
			int lvCap = 3 + p1 / 20 ;
			switch ( p0 ) {
				case 59 :
					r[ 6 ] = 5 ;
					r[ 7 ] = 50 + p1 ;
					break ;
				case 60 :
					r[ 0 ] = 1 ;
					r[ 1 ] = lvCap ;
					break ;
				case 61 :
					r[ 2 ] = 1 ;
					r[ 3 ] = lvCap ;
					r[ 8 ] = -5 ;
					r[ 9 ] = -50 ;
					break ;
				case 62 :
					r[ 4 ] = -1 ;
					r[ 5 ] = -lvCap ;
					break ;
			}
			return r ;
		}
		// 食材に使った時の経験値
		public static int GetUseItemExp_Material(int p0) { return p0 >= 59 && p0 < 63 ? 20 : CheckCompItemKind( p0 ) == 0 ? 5 + GetRare( p0 ) * 5 : 0 ; }
		// 重さ(荷物の容量を使う、マイナスは容量が増える)
		public static int GetWeight(int p0) {
			// Tools 0 and 14 have negative weight and so add capacity.
			if ( p0 == 0 || p0 == 14 ) return -3 ;
			if ( p0 >= COMP_START ) return 2 + p0 % 3 ;
			return 1 + p0 % 3 ;
		}
		public int id_;
		public int kutikomi_;
		public double kutikomiReduceMag_;
		public double kutikomiUpMag_;
		public string name_;
		public int stamina_;
		public double staminaReduceMag_;
		public double staminaUpMag_;
		// 所持数で能力が上がる(10個ごとに基本値の半分)
		public void Update() {
			int b = id_ < 0 ? 0 : id_ ;
			// The base stats come from the ID: stamina in -3..7, charm in -2..6 and word of mouth
			// in -1..5. ID 7 gives 2, 6 and -1.
			int s = ( b * 7 % 11 ) - 3 , c = ( b * 5 % 9 ) - 2 , k = ( b * 3 % 7 ) - 1 ;
			if ( b >= COMP_START ) {
				int[] m = GetComposition( b ) ;
				// The ingredients are built fresh with amount 1, and a third ingredient adds
				// nothing here.
				MoveItem x = new MoveItem( m[ 0 ] ) , y = new MoveItem( m[ 2 ] ) ;
				s = x.stamina_ + y.stamina_ ;
				c = x.charm_ + y.charm_ ;
				k = x.kutikomi_ + y.kutikomi_ ;
			}
			else if ( CheckCompItemKind( b ) != 0 ) { s = c = k = 0 ; }
			int am = amount_ < 1 ? 1 : amount_ ;
			// Each further 20 of amount adds the base value once: amount 21 with base stamina 2
			// gives 2 + 2 * 20 / 20 = 4.
			stamina_ = s + s * ( am - 1 ) / 20 ;
			charm_ = c + c * ( am - 1 ) / 20 ;
			kutikomi_ = k + k * ( am - 1 ) / 20 ;
		}
	}
}
