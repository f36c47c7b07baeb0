/*
 * Short-lived effects built by three constructors: a stat popup that rises and, once finished,
 * adds a bonus to the current Sweets; a combo marker; and a bouncing medal or treasure box. Update
 * and Draw drive the first two kinds, and UpdateDendouMedal with DrawDendouMedal drives the third.
 */
using main ;

namespace data
{
	// 効果の演出(素材の数値アップ、コンボ、殿堂のメダル/宝箱)
	public class Effect {
		// 素材の数値アップ: 種類(0:見た目 1:味 10:香り)、大きさ(1～3)、位置
		public Effect(int p0, int p1, int p2, int p3) {
			id_ = p0 ;
			size_ = p1 ;
			x_ = p2 ;
			y_ = p3 ;
			// Larger popups rise faster: size 3 starts at -5 pixels per frame.
			vy_ = -2 - p1 ;
			addThisParam_ = ( int )ADD_THIS_PARAM.POWER ;
		}
		// コンボ: 種類、コンボ番号、演出(1:通常 2:チャンス)、位置
		public Effect(int p0, int p1, int p2, int p3, int p4) {
			id_ = p0 ;
			combo_ = p1 ;
			size_ = p2 ;
			x_ = p3 ;
			y_ = p4 ;
			vy_ = -1 ;
		}
		// 殿堂のメダル/宝箱: 種類、大きさ、位置、落下の下限、着地済み、横の速さ
		public Effect(int p0, int p1, int p2, int p3, int p4, bool p5, int p6) {
			id_ = p0 ;
			size_ = p1 ;
			x_ = p2 ;
			y_ = p3 ;
			limitY_ = p4 ;
			landed_ = p5 ;
			vx_ = p6 ;
			vy_ = -6 ;
		}
		public int addThisParam_;
		private int combo_ ;
		private int x_ ;
		private int vx_ ;
		private int vy_ ;
		private int limitY_ ;
		private bool landed_ ;
		public void Draw(kairo.unity.ui.Graphics p0) {
			if ( frame_ > 60 ) return ;
			if ( id_ == 2 ) AppData.resEffect_.DrawSeb( p0 , x_ , y_ , 10 + size_ , combo_ ) ;
			else AppData.resEffect_.DrawSeb( p0 , x_ , y_ , ( id_ == 10 ? 2 : id_ ) * 3 + size_ - 1 , frame_ / 3 % 4 ) ;
		}
		public void DrawDendouMedal(kairo.unity.ui.Graphics p0) {
			AppData.resEffect_.DrawSeb( p0 , x_ , y_ , 20 + id_ , ( id_ == 3 ? size_ - 1 : 0 ) * 4 + frame_ / 2 % 4 ) ;
		}
		public int frame_;
		public int id_;
		public int size_;
		// 上に昇って消える(60フレームで終了): 素材の数値アップはその時に作っているお菓子へ加算(大きさ1～3: 1、10、20)
		public void Update() {
			frame_++ ;
			if ( frame_ <= 60 ) {
				y_ += vy_ ;
				// The upward speed eases by 1 every 8 frames until it reaches 0.
				if ( vy_ < 0 && frame_ % 8 == 0 ) vy_++ ;
			} else if ( addThisParam_ == ( int )ADD_THIS_PARAM.POWER ) {
				// The bonus is added once after frame 60; clearing the flag keeps it from being
				// added again.
				int v = size_ == 3 ? 20 : size_ == 2 ? 10 : 1 ;
				if ( id_ == 0 ) Sweets.GetInstance().PlusAppearanceMag( v ) ;
				if ( id_ == 1 ) Sweets.GetInstance().PlusTasteMag( v ) ;
				if ( id_ == 10 ) Sweets.GetInstance().PlusFlavorMag( v ) ;
				addThisParam_ = ( int )ADD_THIS_PARAM.NONE ;
			}
		}
		// 跳ね上がってから落下、左右の壁で跳ね返る
		public void UpdateDendouMedal() {
			frame_++ ;
			x_ += vx_ ;
			// x is kept in 0..124, and the horizontal speed reverses at either edge.
			if ( x_ < 0 || x_ > 124 ) { vx_ = -vx_ ; x_ = x_ < 0 ? 0 : 124 ; }
			// landed_ is set once the effect falls within 20 pixels of limitY_; the fall itself
			// keeps speeding up after that.
			if ( !landed_ && vy_ > 0 && y_ >= limitY_ - 20 ) landed_ = true ;
			vy_ += 1 ;
			y_ += vy_ ;
		}
		public int y_;
		public enum ADD_THIS_PARAM { NONE , POWER }
	}
}
