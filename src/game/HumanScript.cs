/*
 * Holds one scripted step for a person: a SCRIPT_TYPE code and three int arguments, stored
 * unchanged in public fields by the constructor.
 */
namespace game
{
	// 人物の行動スクリプト1つ分(種類と引数)
	public class HumanScript {
		public HumanScript(int type, int a, int b, int c) {
			type_ = type ;
			a_ = a ;
			b_ = b ;
			c_ = c ;
		}
		public int type_ ;
		public int a_ ;
		public int b_ ;
		public int c_ ;
		// 0:終了(引数があれば状態と向き) 1:(x,y)へ速さ(1/100ﾄﾞｯﾄ)で移動 29:待つ(ﾌﾚｰﾑ) 30:好きな素材を言う(SEを1回)
		public enum SCRIPT_TYPE { SCRIPT_END = 0 , SCRIPT_MOVE_TO = 1 , SCRIPT_WAIT = 29 , SCRIPT_PLAY_SE_ONCE = 30 }
	}
}
