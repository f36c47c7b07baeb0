/*
 * Builds a character's parts, name and base abilities from its ID alone, and draws it by stacking
 * sprites from AppData's body and head resources. The constructor derives every field
 * arithmetically, so two Characters made from the same ID are identical, and negative IDs get the
 * parts and stats of ID 0. GetName tries the fixed-ID table first, then the clerk table, then
 * falls back to MoveSalesCustomer names. The static helpers map an ID to a favourite sweets kind
 * and a creation skill by taking a modulo over their tables.
 */
using main ;
using kairo.unity.ui ;

namespace data
{
	// キャラクター(店員、お客さん、審査員、ライバル): 見た目のパーツ、名前、能力の基本値
	public class Character {
		/// <summary>
		/// The number of variants per body piece; all part arithmetic below is modulo this value,
		/// and female heads are offset by it.
		/// </summary>
		public const int PARTS_AMOUNT = 23 ;
		// 店員の名前(ID 1～16)、0は店長サポート役
		private static readonly string[] CLERK_NAMES = {
			"菓子谷ちよ子" , "佐藤ﾐｷ" , "鈴木ﾀﾛｳ" , "高橋ﾕｶﾘ" , "田中ｹﾝﾀ" , "伊藤ｻｸﾗ" , "渡辺ｼｮｳ" , "山本ﾅﾅ" , "中村ﾘｮｳ" ,
			"小林ﾏｲ" , "加藤ﾕｳﾄ" , "吉田ｱｵｲ" , "山田ﾊﾙｷ" , "松本ﾐｵ" , "井上ｿｳﾀ" , "木村ﾋﾅ" , "林ｶｲﾄ" ,
			"ﾗｲﾊﾞﾙ職人" , "ﾗｲﾊﾞﾙ店長" , "ｼｪﾌ" , "ﾏﾀﾞﾑ" } ;
		// ID毎に決まっている名前
		private static readonly int[] FIXED_ID = { 22 , 28 , 39 , 209 , 213 , 218 } ;
		/// <summary>
		/// Parallel to FIXED_ID: entry i of one pairs with entry i of the other, so both arrays
		/// must keep the same length and order.
		/// </summary>
		private static readonly string[] FIXED_NAME = { "ﾜｲﾙ" , "健一" , "ﾀｹｼﾙ" , "ﾐﾁｶ" , "新人ﾊﾟﾃｨｼｴ" , "ﾗﾝｷﾝｸﾞ審査員" } ;
		// 好きなお菓子の種類(棚の表示種別)の代表素材
		private static readonly int[] KIND_MATERIAL = { 29 , 34 , 6 , 30 , 5 , 1 , 2 , 21 , 35 , 39 , 40 , 41 , 42 , 43 , 44 , 45 , 46 , 47 , 48 , 49 , 50 , 51 , 52 , 53 , 54 , 0 } ;
		/// <summary>
		/// GetSkillKind takes its modulo over this table's length, so adding a caption changes
		/// which skill every ID gets.
		/// </summary>
		private static readonly string[] SKILL_CAPTION = { "お菓子の見た目をｱｯﾌﾟ" , "お菓子の味をｱｯﾌﾟ" , "お菓子の香りをｱｯﾌﾟ" , "見た目･味･香りを少しｱｯﾌﾟ" } ;

		public Character(int p0) {
			id_ = p0 ;
			// Only the derived parts and stats use the clamped value; id_ keeps the original,
			// possibly negative, ID.
			int n = p0 < 0 ? 0 : p0 ;
			male_ = ( n / PARTS_AMOUNT ) % 2 == 0 ;
			// Gender alternates every 23 IDs, and female heads use the second block of 23 images.
			// ID 25: 25 / 23 = 1 is odd, so female, and the head is 25 % 23 + 23 = 25.
			head_ = n % PARTS_AMOUNT + ( male_ ? 0 : PARTS_AMOUNT ) ;
			// Different multipliers keep the clothes from changing in step with the head. For ID
			// 25, upper = 76 % 23 = 7 and lower = 127 % 23 = 12.
			upper_ = ( n * 3 + 1 ) % PARTS_AMOUNT ;
			lower_ = ( n * 5 + 2 ) % PARTS_AMOUNT ;
			name_ = GetName( n ) ;
			// This parses as 10 + ((n * 7) % 20), so each ability falls in 10..29. For ID 25 it is
			// 10 + 175 % 20 = 25.
			makingSpeed_ = 10 + n * 7 % 20 ;
			speed_ = 10 + n * 11 % 20 ;
			charge_ = 10 + n * 13 % 20 ;
		}
		public static string GetName(int id) {
			// A fixed ID takes precedence over both tables below.
			for ( int i = 0 ; i < FIXED_ID.Length ; i++ ) if ( FIXED_ID[ i ] == id ) return FIXED_NAME[ i ] ;
			if ( id >= 0 && id < CLERK_NAMES.Length ) return CLERK_NAMES[ id ] ;
			// IDs past the clerk table cycle through customer names 1..96: ID 21 gives 1, ID 116
			// gives 96, and ID 117 gives 1 again.
			return MoveSalesCustomer.GetName( ( id - CLERK_NAMES.Length ) % 96 + 1 ) ;
		}
		public bool male_ ;
		public int head_ ;
		public int upper_ ;
		public int lower_ ;
		public int makingSpeed_ ;
		public int speed_ ;
		public int charge_ ;

		// 立ち姿(足、体、顔の順に重ねる)
		public void Draw(kairo.unity.ui.Graphics p0, int p1, int p2) {
			// Later parts paint over earlier ones, so the head has to come last.
			DrawBodyLower( p0 , p1 , p2 ) ;
			DrawBodyUpper( p0 , p1 , p2 ) ;
			DrawHead( p0 , p1 , p2 ) ;
		}
		public void DrawBodyLower(kairo.unity.ui.Graphics p0, int p1, int p2) { DrawPart( p0 , AppData.resBodyLower_ , 2 , GetBodyLower( false ) , p1 , p2 , 0 ) ; }
		public void DrawBodyUpper(kairo.unity.ui.Graphics p0, int p1, int p2) { DrawPart( p0 , AppData.resBodyUpper_ , 4 , GetBodyUpper( false ) , p1 , p2 , 0 ) ; }
		// 店員一覧の顔
		public void DrawClerkHead(kairo.unity.ui.Graphics p0, int p1, int p2) { DrawPart( p0 , AppData.resHead_ , 2 , GetHead( true ) , p1 , p2 , 0 ) ; }
		// 顔: p3 向き、p4 表情(true:笑顔)、p5 アニメフレーム
		public void DrawHead(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, bool p4, int p5) {
			// The frame adds 1 when facing direction 1, 2 for a smile and 4 on odd animation
			// frames. Direction 1, smiling, frame 3 gives 1 + 2 + 4 = 7, and the short overloads'
			// direction 2 adds nothing.
			DrawPart( p0 , AppData.resHead_ , 2 , GetHead( false ) , p1 , p2 , ( p3 == 1 ? 1 : 0 ) + ( p4 ? 2 : 0 ) + p5 % 2 * 4 ) ;
		}
		public void DrawHead(kairo.unity.ui.Graphics p0, int p1, int p2, int p3) { DrawHead( p0 , p1 , p2 , p3 , false , 0 ) ; }
		public void DrawHead(kairo.unity.ui.Graphics p0, int p1, int p2) { DrawHead( p0 , p1 , p2 , 2 , false , 0 ) ; }
		// 待機中の足踏み(p3: 0/1)
		public void DrawWaitMove(kairo.unity.ui.Graphics p0, int p1, int p2, int p3) {
			DrawPart( p0 , AppData.resBodyLower_ , 2 , GetBodyLower( false ) , p1 , p2 , p3 ) ;
			// The legs take p3 as their frame while the torso and head move up p3 pixels, so frame
			// 1 lifts the upper half by one pixel.
			DrawPart( p0 , AppData.resBodyUpper_ , 4 , GetBodyUpper( false ) , p1 , p2 - p3 , 0 ) ;
			DrawPart( p0 , AppData.resHead_ , 2 , GetHead( false ) , p1 , p2 - p3 , 0 ) ;
		}
		// パーツ1枚(画像がなければ描かない)
		public static void DrawPart(Graphics g, ResourceManager res, int seb, int img, int x, int y, int frame) {
			// A missing resource, an out-of-range image or seb index, or no AppData instance turns
			// the call into a silent no-op.
			if ( res == null || res.seb == null || res.img == null || img < 0 || img >= res.img.Length || seb >= res.seb.Length || res.img[ img ] == null || AppData.GetInstance() == null ) return ;
			AppData.GetInstance().DrawSeb( g , x , y , res.seb[ seb ] , res.img[ img ] , frame ) ;
		}
		// p0: true で制服(店員として働く時)
		public int GetBodyLower(bool p0) { return p0 ? PARTS_AMOUNT - 1 : lower_ ; }
		public int GetBodyUpper(bool p0) { return p0 ? PARTS_AMOUNT - 1 : upper_ ; }
		/// <summary>
		/// ID 1 gives (7 + 3) % 26 = 10, and a negative ID gives 0.
		/// </summary>
		public static int GetCharaLikeType(int p0) { return ( p0 < 0 ? 0 : p0 * 7 + 3 ) % KIND_MATERIAL.Length ; }
		/// <summary>
		/// The flag is ignored, so the head does not change with the uniform.
		/// </summary>
		public int GetHead(bool p0) { return head_ ; }
		// 好きなお菓子の種類の名前
		public static string GetNameFromKind(int p0) {
			if ( p0 < 0 || p0 >= KIND_MATERIAL.Length ) return string.Empty ;
			// The kind maps to a representative material, and that material's name gets a suffix;
			// a kind out of range returns an empty string.
			return Material.GetName( KIND_MATERIAL[ p0 ] ) + "好き" ;
		}
		// 店員の創作ｽｷﾙ(ID毎に4種類)
		public static int GetSkillKind(int id) { return ( id < 0 ? 0 : id ) % SKILL_CAPTION.Length ; }
		/// <summary>
		/// Captions cycle with the ID through GetSkillKind, so ID 5 gets caption 1.
		/// </summary>
		public static string GetSkillCaption(int p0) { return SKILL_CAPTION[ GetSkillKind( p0 ) ] ; }
		public int id_;
		public string name_;
	}
}
