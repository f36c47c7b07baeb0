/*
 * Part of Material. The ID constructor derives genre, image, colours, size, flags and base stats,
 * mostly by searching the name for keywords and indexing tables by genre. Update drives the
 * per-frame fall onto the making screen. On the frame the material lands, Update clears
 * MakingForm's placement wait, may ask the current Sweets to recheck combos, and resets
 * checkedComp_. While the static huttobiNow_ flag is set, Update moves the material instead of
 * letting it fall. LevelUp and CheckLvUseItem raise stats by the rates DecideGrowthRate sets.
 */
using main ;
using kairo.unity.ui ;

namespace data
{
	public partial class Material {
		/// <summary>
		/// The ID constructor chains here, so the effect list always exists.
		/// </summary>
		public Material() { effect_ = new java.util.Vector() ; }
		// 素材IDから素材を作る(レベル1)
		public Material(int p0) : this() {
			id_ = p0 ;
			lv_ = 1 ;
			available_ = true ;
			exist_ = true ;
			name_ = GetName( id_ ) ;
			imgId_ = GetImgId( id_ ) ;
			genre_ = GetGenre( id_ ) ;
			imgDepth_ = GetImgDepth( id_ ) ;
			int[] c = GetImgColor( id_ ) ;
			// The colour flags go in R, G, B, Y, P, K, W order, matching GetImgColor.
			SetImgColorRGBYPKW( c[ 0 ] , c[ 1 ] , c[ 2 ] , c[ 3 ] , c[ 4 ] , c[ 5 ] , c[ 6 ] ) ;
			// SetOkashiKind reads id_, so it has to run after id_ is set.
			SetOkashiKind() ;
			wayou_ = GetOkashiWayou( id_ ) ;
			size_ = GetSize( id_ ) ;
			type_ = GetTypeA( id_ ) ;
			fruit_ = GetFruit( id_ ) ;
			cream_ = GetOkashiCream( id_ ) ;
			chocolate_ = ( name_.Contains( "ﾁｮｺ" ) || name_.Contains( "ｼｮｺﾗ" ) || name_.Contains( "ｺｺｱ" ) ) ? 1 : 0 ;
			// h is a per-ID offset in 0..9. ID 13 gives 91 % 10 = 1, so a genre-1 decoration gets
			// appearance 12 + 1 = 13.
			int h = id_ * 7 % 10 ;
			// G4 maps any genre outside 1..4 to column 0, so these five-entry lookups stay in
			// range.
			appearance_ = new int[] { 0 , 12 , 6 , 10 , 8 }[ G4() ] + h ;
			taste_ = new int[] { 0 , 6 , 12 , 14 , 2 }[ G4() ] + ( id_ * 3 % 10 ) ;
			flavor_ = new int[] { 0 , 8 , 14 , 6 , 0 }[ G4() ] + ( id_ % 7 ) ;
			price_ = GetOkashiPrice( id_ ) ;
			// Only a zero from the price table falls back to a genre price plus 5 per h: genre 3
			// with h = 4 gives 140.
			if ( price_ == 0 ) price_ = new int[] { 0 , 40 , 30 , 120 , 20 }[ G4() ] + h * 5 ;
			// Integer division, so a price of 30 gives a food cost of 7.
			foodCost_ = price_ / 4 ;
			// Plates take their cost from the dish table, with 3 used when that returns 0. Others
			// cost 1, or 2 when large.
			cost_ = genre_ == 4 ? GetCostFromDishId( id_ ) : 1 + ( size_ >= 3 ? 1 : 0 ) ;
			if ( genre_ == 4 && cost_ == 0 ) cost_ = 3 ;
			// Plates get no sweetness; cream, syrup or honey names and any chocolate material get
			// 2, and everything else gets 1.
			sweet_ = genre_ == 4 ? 0 : ( name_.Contains( "ｸﾘｰﾑ" ) || name_.Contains( "ｼﾛｯﾌﾟ" ) || name_.Contains( "蜜" ) || chocolate_ > 0 ) ? 2 : 1 ;
			temperature_ = ( name_.Contains( "ｱｲｽ" ) || name_.Contains( "ｸﾞﾗﾆﾃ" ) || name_.Contains( "ｾﾞﾘｰ" ) ) ? -3 : genre_ == 3 ? 1 : 0 ;
			tex_ = genre_ == 2 ? -1 : ( name_.Contains( "ｸｯｷｰ" ) || name_.Contains( "ﾜｯﾌﾙ" ) || name_.Contains( "ﾀﾙﾄ" ) || name_.Contains( "ﾐﾙﾌｨｰﾕ" ) ) ? 3 : genre_ == 3 ? 1 : 0 ;
			sauce_ = genre_ == 2 ? ( id_ % 8 ) + 1 : 0 ;
			// Sauces have height 0, plates 10, doughs 10 + 10 * size and others 8 + 4 * size, so a
			// large decoration is 20. ImgH uses this when there is no image.
			height_ = genre_ == 2 ? 0 : genre_ == 4 ? 10 : genre_ == 3 ? 10 + size_ * 10 : 8 + size_ * 4 ;
			calory_ = GetOkashiCalory( id_ ) ;
			caloryLimit_ = GetOkashiCaloryLimit( id_ ) ;
			caption_ = CAPTION[ G4() ] ;
			// The prefix and suffix both start as the full name.
			namePrefix_ = name_ ;
			nameSuffix_ = name_ ;
			DecideGrowthRate( id_ ) ;
		}
		private static readonly string[] CAPTION = { "" , "お菓子を彩るﾃﾞｺﾚｰｼｮﾝ" , "上からかけるｿｰｽ" , "お菓子の土台になる生地" , "商品を置くお皿" } ;
		private int G4() { return genre_ >= 1 && genre_ <= 4 ? genre_ : 0 ; }
		private Image Img() {
			// An imgId_ out of range gives null, so the drawing methods draw nothing and ImgH
			// falls back to height_.
			if ( imgId_ < 0 || imgId_ >= AppData.resMaterial_.img.Length ) return null ;
			return AppData.resMaterial_.img[ imgId_ ] ;
		}
		private int ImgH() {
			Image i = Img() ;
			return i != null ? i.GetHeight() : height_ ;
		}
		// 影響範囲内に収める
		public void AdjustOffset() {
			// Larger y is lower, so this stops the material below the ground line; x is also held
			// at -50 or more.
			if ( y_ > groundNow_ ) {
				y_ = groundNow_ ;
				vy_ = 0 ;
			}
			if ( x_ < -50 ) x_ = -50 ;
		}
		public int appearance_;
		public int appearanceMag_;
		public bool available_;
		public int bonusIconDraw_;
		public int caloryLimit_;
		public string caption_;
		public bool checkedComp_;
		// アイテムで貯めた経験値でレベルを上げる
		public void CheckLvUseItem() {
			// One large exp total can give several levels. At level 1 with 75 exp: 30 is spent for
			// level 2, then 40 for level 3, leaving 5, which is below the 50 needed next.
			while ( lv_ < 999 && exp_ >= NextLvNeedExp() ) {
				exp_ -= NextLvNeedExp() ;
				LevelUp() ;
			}
		}
		public int chocolate_;
		public int cost_;
		public int cream_;
		// 描画位置(y_は画像の下端)
		public void CulcDrawPos() {
			drawX_ = ( int )x_ ;
			// y_ is the bottom edge, so an image 30 high at y 174 is drawn from 144.
			drawY_ = ( int )y_ - ImgH() ;
		}
		// 成長率(ジャンル毎)
		public void DecideGrowthRate(int p0) {
			// Each genre passes its own three rates; plates and unknown genres use 2, 0, 0.
			switch ( GetGenre( p0 ) ) {
				case 1 : InputGrowthRate( 3 , 1 , 2 ) ; break ;
				case 2 : InputGrowthRate( 1 , 2 , 3 ) ; break ;
				case 3 : InputGrowthRate( 2 , 3 , 1 ) ; break ;
				default : InputGrowthRate( 2 , 0 , 0 ) ; break ;
			}
		}
		public float defVx_;
		public float defVy_;
		public int dir_;
		public void Draw(kairo.unity.ui.Graphics p0) {
			if ( !exist_ ) return ;
			Image i = Img() ;
			if ( i == null ) return ;
			// While flash_ counts down, the image shifts one pixel right on two of every four
			// frames.
			int x = ( int )x_ + ( ( flash_ > 0 && flash_ % 4 < 2 ) ? 1 : 0 ) ;
			p0.DrawImage( i , x , drawY_ ) ;
			// State 2 adds a two-frame blinking mark above and to the right of the image.
			if ( state_ == 2 ) AppData.resEffect_.DrawSeb( p0 , x + 20 , drawY_ - 10 , 0 , frame_ / 4 % 2 ) ;
		}
		public void DrawEffect(kairo.unity.ui.Graphics p0) {
			for ( int i = 0 ; i < effect_.Size() ; i++ ) ( ( Effect )effect_.ElementAt( i ) ).Draw( p0 ) ;
		}
		// 大きい丸デコの前面
		public void DrawFront(kairo.unity.ui.Graphics p0) { Draw( p0 ) ; }
		// 指定位置を中心に描画
		public void DrawPointCenter(kairo.unity.ui.Graphics p0, int p1, int p2) {
			Image i = Img() ;
			if ( i == null ) return ;
			p0.DrawImage( i , p1 - i.GetWidth() / 2 , p2 - i.GetHeight() / 2 ) ;
		}
		public int drawX_;
		public int drawY_;
		public float E = 0.3f ;
		public bool emitEffect_;
		public bool exist_;
		public int exp_;
		// 重力で落下し、着地したら効果を出す
		public void FallWithoutEffect() {
			if ( y_ < groundNow_ ) {
				// G is added to the speed on every frame spent above the ground.
				vy_ += G ;
				y_ += vy_ ;
			}
			if ( y_ >= groundNow_ ) {
				y_ = groundNow_ ;
				vy_ = 0 ;
				// The flag is set on every frame the material rests on the ground, not only the
				// first; Update compares it with the value it had before the fall.
				emitEffect_ = true ;
			}
		}
		public int flash_;
		public int flavor_;
		public int flavorMag_;
		public int foodCost_;
		public float FRICTION = 0.8f ;
		public int fruit_;
		public float G = 1.0f ;
		public int genre_;
		// 画像の上端
		public int GetDrawHeight() { return ( int )y_ - ImgH() ; }
		// フルーツ量
		public int GetFruit(int p0) {
			string n = GetName( p0 ) ;
			// The first keyword match decides: fruit in a sauce name counts 1, other fruit names
			// count 2.
			foreach ( string f in FRUITS ) if ( n.Contains( f ) ) return n.Contains( "ｿｰｽ" ) ? 1 : 2 ;
			return 0 ;
		}
		private static readonly string[] FRUITS = { "ｲﾁｺﾞ" , "ﾒﾛﾝ" , "ﾊﾞﾅﾅ" , "ｷｳｲ" , "ﾌﾞﾄﾞｳ" , "ﾌﾞﾙｰﾍﾞﾘｰ" , "ｻｸﾗﾝﾎﾞ" , "ﾌﾙｰﾂ" , "ﾏﾛﾝ" , "ﾗｽﾞﾍﾞﾘｰ" , "ｸﾞﾚｰﾌﾟ" , "ﾄﾛﾋﾟｶﾙ" , "ｺﾞｰﾔ" } ;
		// 色 {R,G,B,Y,P,K,W}
		public int[] GetImgColor(int p0) {
			string n = GetName( p0 ) ;
			int[] c = new int[ 7 ] ;
			if ( n.Contains( "ｲﾁｺﾞ" ) || n.Contains( "ｻｸﾗﾝﾎﾞ" ) || n.Contains( "ﾗｽﾞﾍﾞﾘｰ" ) || n.Contains( "ﾋﾟﾝｸ" ) ) c[ 0 ] = 1 ;
			if ( n.Contains( "抹茶" ) || n.Contains( "ﾐﾝﾄ" ) || n.Contains( "ﾒﾛﾝ" ) || n.Contains( "ｷｳｲ" ) || n.Contains( "ｳｸﾞｲｽ" ) ) c[ 1 ] = 1 ;
			if ( n.Contains( "ﾌﾞﾙｰﾍﾞﾘｰ" ) || n.Contains( "ｿｰﾀﾞ" ) ) c[ 2 ] = 1 ;
			if ( n.Contains( "ﾊﾞﾅﾅ" ) || n.Contains( "ｶｽﾀｰﾄﾞ" ) || n.Contains( "ﾌﾟﾘﾝ" ) || n.Contains( "きな粉" ) || n.Contains( "ｶﾎﾞﾁｬ" ) || n.Contains( "金" ) ) c[ 3 ] = 1 ;
			if ( n.Contains( "紫" ) || n.Contains( "ﾌﾞﾄﾞｳ" ) || n.Contains( "ﾗﾍﾞﾝﾀﾞｰ" ) ) c[ 4 ] = 1 ;
			if ( n.Contains( "ﾁｮｺ" ) || n.Contains( "ｼｮｺﾗ" ) || n.Contains( "黒" ) || n.Contains( "ごま" ) || n.Contains( "あんこ" ) || n.Contains( "ｺｺｱ" ) || n.Contains( "ｺｰﾋｰ" ) ) c[ 5 ] = 1 ;
			if ( n.Contains( "ｸﾘｰﾑ" ) || n.Contains( "ﾎｲｯﾌﾟ" ) || n.Contains( "ﾊﾞﾆﾗ" ) || n.Contains( "皿" ) || n.Contains( "ﾚｱﾁｰｽﾞ" ) || n.Contains( "ﾊﾟﾝﾅｺｯﾀ" ) ) c[ 6 ] = 1 ;
			return c ;
		}
		// 重ね順 0:奥(皿) 1:通常 2:大きい丸デコ 3:ソース
		public int GetImgDepth(int p0) {
			switch ( GetGenre( p0 ) ) {
				case 4 : return 0 ;
				case 2 : return 3 ;
				// Five specific decoration IDs are layered as large round decorations.
				case 1 : return ( p0 == 64 || p0 == 73 || p0 == 66 || p0 == 67 || p0 == 27 ) ? 2 : 1 ;
				default : return 1 ;
			}
		}
		// 和洋度(マイナスが和菓子寄り、プラスが洋菓子寄り、0は駄菓子)
		public int GetOkashiWayou(int p0) {
			string n = GetName( p0 ) ;
			// Japanese-style keywords are checked first, so a name that also has a cheap-sweet
			// keyword still returns -40.
			foreach ( string w in WA ) if ( n.Contains( w ) ) return -40 ;
			if ( n.Contains( "こんぺいと" ) || n.Contains( "ﾄﾞｰﾅﾂ" ) || n.Contains( "あめ" ) || n.Contains( "ｶｲﾛ" ) ) return 0 ;
			return GetGenre( p0 ) == 4 ? 10 : 30 ;
		}
		private static readonly string[] WA = { "きな粉" , "抹茶" , "あんこ" , "黒蜜" , "和風" , "漆塗り" , "ﾖｳｶﾝ" , "ごま" , "ひなあられ" , "琥珀糖" , "栗" , "ﾜｲﾛ" } ;
		// 1:小 2:中 3:大
		public int GetSize(int p0) {
			int s = GetSizeFromDishId( p0 ) ;
			if ( s > 0 ) return s ;
			string n = GetName( p0 ) ;
			// A positive size from the dish table wins over these name keywords.
			if ( n.Contains( "大" ) || n.Contains( "ﾃﾞｶ" ) || n.Contains( "3段" ) || n.Contains( "ﾀﾜｰ" ) || n.Contains( "ﾋﾞｯｸﾞ" ) || n.Contains( "山盛り" ) ) return 3 ;
			if ( GetGenre( p0 ) == 3 ) return 2 ;
			return 1 ;
		}
		// 0:固体 1:液体(下の段にかかる)
		public int GetTypeA(int p0) { return GetGenre( p0 ) == 2 ? 1 : 0 ; }
		public float groundNow_ = 174f ;
		public bool havePara_;
		public int height_;
		public static bool huttobiNow_;
		public int id_;
		public int imgDepth_;
		public int imgId_;
		public int item_boost_calory;
		public int item_boost_price;
		public int item_boost_sweet;
		public int item_boost_temperature;
		public int item_boost_tex;
		public int item_use_amount;
		// 成長率に従って能力を上げる
		public void LevelUp() {
			if ( lv_ >= 999 ) return ;
			lv_++ ;
			appearance_ += appearanceGrowthRate_ ;
			taste_ += tasteGrowthRate_ ;
			flavor_ += flavorGrowthRate_ ;
			caloryLimit_ += 15 ;
		}
		public string name_;
		public string namePrefix_;
		public string nameSuffix_;
		// 次のレベルに必要な経験値
		public int NextLvNeedExp() { return 20 + lv_ * 10 ; }
		public int okashiKind_;
		// 素材一覧の元データ(強化されたもの)
		public data.Material OriginMaterial() {
			java.util.Vector all = form.GameForm.materialAll_ ;
			if ( id_ >= 0 && id_ < all.Size() ) return ( Material )all.ElementAt( id_ ) ;
			return this ;
		}
		public int price_;
		public int sauce_;
		// 和菓子/洋菓子/駄菓子の種別
		public void SetOkashiKind() {
			int w = GetOkashiWayou( id_ ) ;
			// A wayou of -40 means wagashi, 0 means dagashi, and 10 or 30 means yougashi.
			okashiKind_ = w < 0 ? Sweets.OKASHI_WAGASHI : w > 0 ? Sweets.OKASHI_YOUGASHI : Sweets.OKASHI_DAGASHI ;
		}
		public int size_;
		public int state_;
		public int stateBefore_;
		public int sweet_;
		public int taste_;
		public int tasteMag_;
		public int temperature_;
		public int tex_;
		public int type_;
		// 落下、位置補正、効果の更新: landing ends the making screen's placement wait (okashiSetWait_, set by SetOkashi)
		public void Update() {
			if ( huttobiNow_ ) {
				Move() ;
				CulcDrawPos() ;
				return ;
			}
			// Records the landed state before falling, so the following steps fire only on the
			// frame the material lands.
			bool landed = emitEffect_ ;
			FallWithoutEffect() ;
			if ( !landed && emitEffect_ ) form.MakingForm.okashiSetWait_ = false ;
			// 着地したら組み合わせ計算(culcComboAll_: MakingFormが素材を追加した)、コンボの吹き出しの判定(GetNowComboKind)にも残す
			if ( !landed && emitEffect_ && Sweets.culcComboAll_ ) Sweets.GetInstance().CheckDecolateComp( false , false , this ) ;
			if ( !landed && emitEffect_ ) checkedComp_ = false ;
			AdjustOffset() ;
			CulcDrawPos() ;
			if ( flash_ > 0 ) flash_-- ;
			ActEffect() ;
			// The modulo wraps the counter to 0 instead of letting it overflow into negatives.
			frame_ = ( frame_ + 1 ) % int.MaxValue ;
		}
		public float vx_;
		public float vy_;
		public int wayou_;
		public float x_;
		public float y_;
		public enum GENRE { NONE = -1 , DECO = 1 , SAUCE = 2 , SWEETS = 3 , SHELF = 4 }
		public enum SIZE { SMALL = 1 , MIDDLE = 2 , CAKE = 3 }
	}
}
