/*
 * A combo balloon that waits 20 frames per id_ before showing, slides into its slot and, through
 * Update, disappears maxDrawFrame_ frames after its delay ends.
 */
using main ;

namespace data
{
	// コンボ成立時に出す吹き出し(コンボ名とアイコン)
	public class ComboPopup {
		public ComboPopup(string p0, int p1, int p2) {
			text_ = p0 ;
			id_ = p1 ;
			iconId_ = p2 ;
			exist_ = true ;
			maxDrawFrame_ = 60 ;
		}
		private string text_ ;
		private int iconId_ ;
		// 表示位置は番号順に下へずらし、maxDrawFrame_を過ぎたら消す
		public void Draw(kairo.unity.ui.Graphics p0, int p1) {
			if ( !exist_ || frame_ < id_ * 20 ) return ;
			// Slides down 6 pixels over its first visible frames; id 1 comes to rest at y = 78 +
			// p1.
			int y = 60 + id_ * 18 + p1 - ( frame_ - id_ * 20 < 6 ? 6 - ( frame_ - id_ * 20 ) : 0 ) ;
			AppData.resCom_.DrawSeb( p0 , 8 , y , 115 , iconId_ ) ;
			p0.SetColor( AppData.COLOR_TEXT_BLACK ) ;
			p0.DrawString( text_ , 26 , y + 2 ) ;
		}
		public bool exist_;
		public int frame_;
		public int id_;
		public int maxDrawFrame_;
		public void Update() {
			frame_++ ;
			if ( frame_ > maxDrawFrame_ + id_ * 20 ) exist_ = false ;
		}
	}
}
