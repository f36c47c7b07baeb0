/*
 * Models one person (clerk, customer, judge or rival) and runs the hall-of-fame (dendou) judging.
 * Each frame, Update counts down the face and speech-bubble timers and then RunScript runs only
 * the first queued script step, removing it when it finishes. For judging, LikeLevel, LikePoint
 * and MakesCombo rebuild the current stack from Sweets.GetInstance().haveMaterial_ into the shared
 * scratch Sweets saiten_ and test whether each liked combo forms. Fired like slots then raise the
 * static gauge in MakingForm through the burst effects, and UpdateDendouLimited shows queued like
 * bubbles one at a time.
 */
using System.Collections.Generic ;
using main ;
using data ;
using kairo.unity.ui ;

namespace game
{
	// 人物(店員、お客さん、審査員、ライバル): 能力、役割、行動スクリプト、描画
	public class Human {
		/// <summary>
		/// Direction starts facing down and money_lv_ starts at 1, which SetCharacter then uses for
		/// lvUpCost_; InitAllLikeFrame marks all four like slots as not started.
		/// </summary>
		public Human() {
			effectBurst_ = new java.util.Vector() ;
			fukidashi_ = -1 ;
			dendouFukidashiMaterialId_ = -1 ;
			direction_ = ( int )DIRECTION.DIRECTION_DOWN ;
			money_lv_ = 1 ;
			hp_ = 100 ;
			InitAllLikeFrame() ;
		}
		/// <summary>
		/// Only element 0 runs; each step is removed once done, so steps run strictly in the order
		/// they were added.
		/// </summary>
		private readonly List<HumanScript> script_ = new List<HumanScript>() ;
		/// <summary>
		/// Index 2 is either a talk id ((material id + 1) * 4 + level) or, when negative, -1 -
		/// combo; index 3 counts frames to wait before the bubble appears.
		/// </summary>
		private readonly List<int[]> likeQueue_ = new List<int[]>() ;	// {枠, 表示ﾌﾚｰﾑ, 話ID, 待ち}
		/// <summary>
		/// Each entry's frame counts up in DrawHanabi and the entry is dropped at 18.
		/// </summary>
		private readonly List<int[]> hanabi_ = new List<int[]>() ;	// {x, y, ﾌﾚｰﾑ}
		private int specialHanabi_ ;
		private int upHanabi_ ;
		private int fukidashiFrame_ ;
		private int dendouLikeLevel_ ;
		private int eatLimit_ ;
		private bool goHome_ ;
		private int skillPower_ ;
		private static readonly string[] LIKE_COMMENT = { "う～ん…" , "まあまあね" , "好きです!!" , "大好き!!" } ;
		private static readonly string[] SKILL_PARAM = { "見た目" , "味" , "香り" , "全部" } ;

		/// <summary>
		/// Entries are shown in order by UpdateDendouLimited, each only after the previous bubble
		/// has expired.
		/// </summary>
		public void AddNewLikeFrame(int p0, int p1, int p2, bool p3, int p4) { likeQueue_.Add( new int[] { p0 , p1 , p2 , p4 } ) ; }
		public void AddNewLikeFrame(int p0, int p1, int p2, bool p3) { AddNewLikeFrame( p0 , p1 , p2 , p3 , 0 ) ; }
		// スクリプト追加: 種類と引数(省略は-1)
		public void AddScript(int p0, int p1, int p2, int p3) { script_.Add( new HumanScript( p0 , p1 , p2 , p3 ) ) ; }
		public void AddScript(int p0, int p1) { AddScript( p0 , p1 , -1 , -1 ) ; }
		public void AddScript(int p0) { AddScript( p0 , -1 , -1 , -1 ) ; }
		public void AddScript(int p0, int p1, int p2) { AddScript( p0 , p1 , p2 , -1 ) ; }
		public int badPrepare_;
		public bool beated_;
		public int bodyLower_;
		public int bodyUpper_;
		// 役割の場所へ移動(1:ｷｯﾁﾝ 2:ﾎｰﾙ)
		public void ChangeMove() {
			ClearScript() ;
			// A third argument of 100 moves at exactly 1 pixel per frame (100 / 100 in RunScript);
			// any role other than 2 goes to the kitchen spot.
			if ( role_ == 2 ) AddScript( ( int )HumanScript.SCRIPT_TYPE.SCRIPT_MOVE_TO , 150 , 150 , 100 ) ;
			else AddScript( ( int )HumanScript.SCRIPT_TYPE.SCRIPT_MOVE_TO , 40 , 100 , 100 ) ;
		}
		public int charge_;
		public bool CheckBurstEffectExist() { return effectBurst_.Size() > 0 ; }
		// 殿堂審査員の好み: 素材を載せると成立する、好きなコンボの数(0:普通 1～3:好き)
		public int CheckDendouMaterialLike(data.Material p0) { return LikeLevel( p0 ) ; }
		// 今の審査員の好きなコンボ4つ(-1は無し)
		private static int[] NowLike() {
			switch ( form.MakingForm.dendouJudgeNowStage_ ) {
				case 2 : return form.MakingForm.dendouJudge2_like ;
				case 3 : return form.MakingForm.dendouJudge3_like ;
				case 4 : return form.MakingForm.dendouJudge4_like ;
				case 5 : return form.MakingForm.dendouJudge5_like ;
				default : return form.MakingForm.dendouJudge1_like ;
			}
		}
		private static int LikeLevel(data.Material m) {
			int[] like = NowLike() ;
			java.util.Vector have = Sweets.GetInstance().haveMaterial_ ;
			// If the last material in the stack has this id and has not yet emitted its effect, it
			// is treated as this just-chosen material.
			data.Material last = have.Size() > 0 ? ( data.Material )have.ElementAt( have.Size() - 1 ) : null ;
			// 選んだ直後は載ったばかり(未着地)の一番上がその素材
			bool placed = last != null && last.id_ == m.id_ && !last.emitEffect_ ;
			int lv = 0 ;
			// 選んでいる素材は、まだ入っていない好きなコンボを作るものだけ好き
			foreach ( int k in like ) if ( k >= 0 && MakesCombo( false , placed ? null : m , k , true ) && ( placed || !MakesCombo( false , null , k , false ) ) ) lv++ ;
			// Capped at 3 so the level fits in the remainder of the talk id built by
			// GetDendouTalkId.
			return System.Math.Min( lv , 3 ) ;
		}
		/// <summary>
		/// Scratch copy reused by every MakesCombo call; its material list is emptied at the start
		/// of each call.
		/// </summary>
		private static Sweets saiten_ ;
		// お菓子の写し(p0:着地した素材だけ、p1を上に載せる)でコンボp2が成立するか(p3:一番上の素材のコンボだけ)
		private static bool MakesCombo(bool p0, data.Material p1, int p2, bool p3) {
			if ( saiten_ == null ) saiten_ = new Sweets() ;
			Sweets t = saiten_ ;
			java.util.Vector have = Sweets.GetInstance().haveMaterial_ ;
			t.haveMaterial_.RemoveAllElements() ;
			// The loop runs one step past the end so the last pass adds p1, which is added even
			// when p0 filters out unlanded materials.
			for ( int i = 0 ; i <= have.Size() ; i++ ) {
				data.Material m = i < have.Size() ? ( data.Material )have.ElementAt( i ) : p1 ;
				if ( m == null || ( p0 && i < have.Size() && !m.emitEffect_ ) ) continue ;
				data.Material c = new data.Material() ;
				m.CopyMaterial( c ) ;
				// Copies start with zero magnifications, so any nonzero value checked below can
				// only have come from the combo check.
				c.appearanceMag_ = c.tasteMag_ = c.flavorMag_ = 0 ;
				t.haveMaterial_.AddElement( c ) ;
			}
			int n = t.haveMaterial_.Size() ;
			// Fewer than two materials never form a combo.
			if ( n < 2 ) return false ;
			// With p3, only the top material is tested as the target; otherwise the bottom one is
			// tried first and then any magnification set on any copy counts.
			if ( t.CheckTargetDecolateComp( true , false , ( data.Material )t.haveMaterial_.ElementAt( p3 ? n - 1 : 0 ) , p2 ) > 0 ) return true ;
			if ( p3 ) return false ;
			for ( int i = 0 ; i < n ; i++ ) {
				data.Material c = ( data.Material )t.haveMaterial_.ElementAt( i ) ;
				if ( c.appearanceMag_ + c.tasteMag_ + c.flavorMag_ > 0 ) return true ;
			}
			return false ;
		}
		// 好きでも成立させる決まりのないコンボ(ｺﾝﾎﾞ名が「未使用です」のものと連続ﾃﾞｺ)
		private static bool UnusedCombo(int c) { return c == 1 || c == 4 || c == 9 || c == 18 ; }
		// 好みの枠kの点: 好きなコンボが(p0:着地した素材で)成立していれば、成立しうる好みの数で396点を分けた点
		private static int LikePoint(int k, bool p0) {
			int[] like = NowLike() ;
			if ( like[ k ] < 0 || UnusedCombo( like[ k ] ) ) return 0 ;
			int n = 0 ;
			foreach ( int c in like ) if ( c >= 0 && !UnusedCombo( c ) ) n++ ;
			// The slot's own combo is usable here, so n is at least 1; e.g. like {3, 1, 7, -1}
			// gives n = 2, and slot 0 scores DENDOU_GAUGE_MAX / 2 if combo 3 forms while slot 1
			// scores 0.
			return MakesCombo( p0 , null , like[ k ] , false ) ? form.MakingForm.DENDOU_GAUGE_MAX / n : 0 ;
		}
		public bool CheckFriend() { return friendId_ > 0 ; }
		public bool CheckWaitAddNewLike() { return likeQueue_.Count > 0 ; }
		public bool clapDontSmile_;
		public void ClearScript() { script_.Clear() ; goHome_ = false ; }
		public int comeAmountCount_;
		public int comeAmountLimit_;
		public int contract_;
		// 自分を指定の人物にコピー
		public void CopyHuman(game.Human p0) {
			p0.id_ = id_ ;
			p0.name_ = name_ ;
			p0.male_ = male_ ;
			p0.head_ = head_ ;
			p0.bodyUpper_ = bodyUpper_ ;
			p0.bodyLower_ = bodyLower_ ;
			p0.hand_ = hand_ ;
			p0.type_ = type_ ;
			p0.flagClerk_ = flagClerk_ ;
			p0.role_ = role_ ;
			p0.makingSpeed_ = makingSpeed_ ;
			p0.speed_ = speed_ ;
			p0.charge_ = charge_ ;
			p0.money_lv_ = money_lv_ ;
			p0.salary_ = salary_ ;
			p0.contract_ = contract_ ;
			p0.lvUpCost_ = lvUpCost_ ;
			p0.notice_ = notice_ ;
			p0.item_boost_make = item_boost_make ;
			p0.item_boost_speed = item_boost_speed ;
			p0.item_boost_charge = item_boost_charge ;
			p0.x_ = x_ ;
			p0.y_ = y_ ;
			p0.direction_ = direction_ ;
			p0.state_ = state_ ;
			p0.exist_ = exist_ ;
			p0.defaultMoney_ = defaultMoney_ ;
			p0.satisfaction_ = satisfaction_ ;
			p0.friendId_ = friendId_ ;
			p0.likeSweets_ = likeSweets_ ;
			p0.hp_ = hp_ ;
			p0.greatSuccessAmount_ = greatSuccessAmount_ ;
		}
		// 好みの素材を言い終えた枠の数(0～4)
		public int CulcLikeFireAmount() {
			int n = 0 ;
			// An attack frame of 0 means fired and -1 means not started; slots are counted
			// regardless of their order.
			foreach ( int f in new int[] { like_1_attack_frame , like_2_attack_frame , like_3_attack_frame , like_4_attack_frame } ) if ( f == 0 ) n++ ;
			return n ;
		}
		public bool damaged_myshop_com;
		public bool damaged_org;
		public bool damaged_rival1_com;
		public bool damaged_rival2_com;
		public int defaultMoney_;
		public static int dendou_bonus_amount_;
		public void DendouDraw(kairo.unity.ui.Graphics p0) { Draw( p0 , ( int )x_ , ( int )y_ , frame_ ) ; }
		public int dendouFukidashiFrame_;
		public int dendouFukidashiMaterialId_;
		public int direction_;
		public void Draw(kairo.unity.ui.Graphics p0, int p1, int p2, int p3) { Draw( p0 , p1 , p2 , p3 , false , false ) ; }
		public void Draw(kairo.unity.ui.Graphics p0, int p1, int p2) { Draw( p0 , p1 , p2 , frame_ ) ; }
		// p4: 足踏みさせる p5: 店員でも私服
		public void Draw(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, bool p4, bool p5) {
			if ( !exist_ ) return ;
			bool walk = p4 || state_ == ( int )ANIM_MODE.ANIM_MODE_WALK ;
			// Walking alternates steps every 8 frames: frames 0 to 7 give 0, frames 8 to 15 give
			// 1.
			int step = walk ? p3 / 8 % 2 : 0 ;
			// Unless p5 is set, clerks use the last part index for both body halves instead of
			// their own clothes.
			int lower = flagClerk_ && !p5 ? Character.PARTS_AMOUNT - 1 : bodyLower_ ;
			int upper = flagClerk_ && !p5 ? Character.PARTS_AMOUNT - 1 : bodyUpper_ ;
			DrawParts( p0 , p1 , p2 , lower , upper , head_ , step ) ;
		}
		private void DrawParts(Graphics g, int x, int y, int lower, int upper, int head, int step) {
			int dir = direction_ & 3 ;
			// Frame index is direction * 4 + step, plus 2 while eating; e.g. facing down (2) at
			// step 1 gives 9, or 11 when eating.
			int body = dir * 4 + step + ( state_ == ( int )ANIM_MODE.ANIM_MODE_EAT ? 2 : 0 ) ;
			// A smile takes precedence over a bad face unless clapDontSmile_ is set; the upper
			// body and head are drawn raised by the step so the walk bobs.
			int face = dir * 4 + ( smilePrepare_ > 0 && !clapDontSmile_ ? 1 : badPrepare_ > 0 ? 2 : 0 ) ;
			Character.DrawPart( g , AppData.resBodyLower_ , 2 , lower , x , y , body ) ;
			Character.DrawPart( g , AppData.resBodyUpper_ , 4 , upper , x , y - step , body ) ;
			Character.DrawPart( g , AppData.resHead_ , 2 , head , x , y - step , face ) ;
		}
		// 好み枠の炎
		public void DrawDendouFire(kairo.unity.ui.Graphics p0, int p1) {
			// One fire per fired slot, 26 pixels apart, each offset by one image so they flicker
			// out of step.
			for ( int i = 0 ; i < p1 ; i++ ) AppData.resEffect_.DrawSeb( p0 , 10 + i * 26 , 60 , 30 , ( frame_ / 3 + i ) % 4 ) ;
		}
		// 殿堂審査員の吹き出し(素材と感想)
		public void DrawDendouFukidashiAll(kairo.unity.ui.Graphics p0) {
			if ( dendouFukidashiFrame_ <= 0 ) return ;
			int x = ( int )x_ - 30 , y = ( int )y_ - 80 ;
			AppData.GetInstance().DrawFukidashi( p0 , x , y , 72 ) ;
			if ( dendouFukidashiMaterialId_ >= 0 ) p0.DrawImage( AppData.resMaterial_.img[ data.Material.GetImgId( dendouFukidashiMaterialId_ ) ] , x + 2 , y + 2 ) ;
			p0.SetColor( AppData.COLOR_TEXT_BLACK ) ;
			// A combo announcement shows the recipe caption; otherwise the like level picks the
			// comment, masked to 0 to 3.
			p0.DrawString( likeCombo_ >= 0 ? form.SubForm.GetRecipeCaptionId( likeCombo_ ) + "が好き" : LIKE_COMMENT[ dendouLikeLevel_ & 3 ] , x + 26 , y + 6 ) ;
		}
		// 加点の花火(ボーナス分だけ上に昇る)
		public void DrawDendouUpHanabi(kairo.unity.ui.Graphics p0) {
			if ( dendou_bonus_amount_ <= 0 ) return ;
			upHanabi_++ ;
			// The counter advances only while drawing, and the height loops through 40 pixels.
			AppData.resEffect_.DrawSeb( p0 , ( int )x_ , ( int )y_ - 40 - upHanabi_ % 40 , 32 , upHanabi_ / 4 % 4 ) ;
		}
		// 弾けた好み(バースト)を動かして描画、終わったものは加点して消す
		public void DrawEffectBurstDendou(kairo.unity.ui.Graphics p0) {
			// Iterates backwards so removing a finished effect does not skip the next one.
			for ( int i = effectBurst_.Size() - 1 ; i >= 0 ; i-- ) {
				data.Effect e = ( data.Effect )effectBurst_.ElementAt( i ) ;
				e.UpdateDendouMedal() ;
				e.DrawDendouMedal( p0 ) ;
				if ( e.frame_ >= 40 ) {
					effectBurst_.RemoveElementAt( i ) ;
					sousouCount_++ ;
					dendou_bonus_amount_++ ;
					// the gauge rises to the points of the like slots fired so far
					int pt = 0 , k = 0 ;
					foreach ( int f in new int[] { like_1_attack_frame , like_2_attack_frame , like_3_attack_frame , like_4_attack_frame } ) {
						if ( f == 0 ) pt += LikePoint( k , true ) ;
						k++ ;
					}
					// Only the difference is added, so several bursts never count the same slot
					// twice; e.g. gauge 132 and fired slots worth 198 adds 66, while pt at or
					// below the gauge adds nothing.
					int add = pt - form.MakingForm.dendou_manzoku_gauge ;
					if ( add > 0 ) form.MakingForm.AddDendouManzokuGauge( add ) ;
				}
			}
		}
		public void DrawHanabi(kairo.unity.ui.Graphics p0) {
			for ( int i = hanabi_.Count - 1 ; i >= 0 ; i-- ) {
				int[] h = hanabi_[ i ] ;
				// Six images of 3 frames each.
				AppData.resEffect_.DrawSeb( p0 , h[ 0 ] , h[ 1 ] , 31 , h[ 2 ] / 3 % 6 ) ;
				if ( ++h[ 2 ] >= 18 ) hanabi_.RemoveAt( i ) ;
			}
		}
		public void DrawSpecialHanabi(kairo.unity.ui.Graphics p0) {
			if ( specialHanabi_ <= 0 ) return ;
			specialHanabi_-- ;
			// Counts down from 48, showing eight images of 3 frames each.
			AppData.resEffect_.DrawSeb( p0 , 60 , 100 , 33 , specialHanabi_ / 3 % 8 ) ;
		}
		// 得点の吹き出し(コンクール): p1 点数、p2 縦のずれ
		public void DrawTempFukidashi(kairo.unity.ui.Graphics p0, int p1, int p2) {
			int x = ( int )x_ - 20 , y = ( int )y_ - 62 + p2 ;
			AppData.GetInstance().DrawFukidashi( p0 , x , y , 40 ) ;
			AppData.GetInstance().DrawNumImage( p0 , ( int )Define.COM_SEB.NUM_MONEY , p1 , x + 20 , y + 8 , 2 ) ;
		}
		// 指定のパーツで待機姿(p9 ﾌﾚｰﾑ、p10 足踏みの間隔)
		public void DrawWait(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5, object p6, int p7, object p8, int p9, int p10) {
			// A p10 of 0 or less keeps the feet still.
			DrawParts( p0 , p1 , p2 , p3 , p4 , p5 , p10 > 0 ? p9 / p10 % 2 : 0 ) ;
		}
		public int eatReaction_;
		public java.util.Vector effectBurst_;
		// 審査員のオーラ: この版では誰にも付かないので消すものはない
		public void EraseAura() { }
		public bool exist_;
		public bool fireNowJumbo_;
		public bool fireNowRainbow_;
		public bool fireNowRed_;
		public bool fireNowYellow_;
		public bool firstComeInShop_;
		public bool flagClerk_;
		public int frame_;
		public int friendId_;
		public int fukidashi_;
		public int fukidashiWait_;
		// 殿堂の採点(396点満点): 好きなコンボが入っているほど高い、true は着地した素材だけ
		public int GetAllDendouSaitenPoint(bool p0) {
			int pt = 0 ;
			// Each slot's share is truncated, so the sum reaches DENDOU_GAUGE_MAX only when the
			// count of usable likes divides it.
			for ( int k = 0 ; k < 4 ; k++ ) pt += LikePoint( k , p0 ) ;
			return pt ;
		}
		// 話ID = (素材ID+1)*4 + 好みの度合い
		public int GetDendouTalkId(data.Material p0) { return ( p0.id_ + 1 ) * 4 + LikeLevel( p0 ) ; }
		/// <summary>
		/// E.g. level 12 gives 2; from level 20 on it stays at 4.
		/// </summary>
		public int GetGivePresentAmount() { return System.Math.Min( 4 , money_lv_ / 5 ) ; }
		/// <summary>
		/// E.g. level 25 gives 3.
		/// </summary>
		public int GetLevelMoneyBoost() { return 1 + money_lv_ / 10 ; }
		// レシピの中で一番好みに近いお菓子
		public data.Sweets GetMostLikeOkashiFromRecipe() {
			Sweets best = null ;
			int bestScore = int.MinValue ;
			java.util.Vector all = form.GameForm.allRecipe_ ;
			// Only the first GetHaveRecipeAmount entries of allRecipe_ are considered.
			for ( int i = 0 ; i < form.GameForm.GetHaveRecipeAmount() ; i++ ) {
				Sweets s = ( Sweets )all.ElementAt( i ) ;
				int sc = s.appearance_ + s.taste_ + s.flavor_ ;
				// Each step of sweetness or texture difference costs 20, and the same kind adds
				// 100; ties keep the earlier recipe.
				sc -= System.Math.Abs( s.sweet_ - likeSweets_.sweet_ ) * 20 + System.Math.Abs( s.tex_ - likeSweets_.tex_ ) * 20 - ( s.okashiKind_ == likeSweets_.okashiKind_ ? 100 : 0 ) ;
				if ( sc > bestScore ) { bestScore = sc ; best = s ; }
			}
			// no recipe: the liked sweet itself
			if ( best == null ) return likeSweets_ ;
			return best ;
		}
		public int greatSuccessAmount_;
		public int hand_;
		public int head_;
		public int hp_;
		public int id_;
		public void InitAllLikeFrame() {
			like_1_attack_frame = like_2_attack_frame = like_3_attack_frame = like_4_attack_frame = -1 ;
			like_1_frame = like_2_frame = like_3_frame = like_4_frame = -1 ;
			like_1_x = LIKE_SLOT_1_X ;
			like_1_y = LIKE_SLOT_1_Y ;
			like_2_x = LIKE_SLOT_2_X ;
			like_2_y = LIKE_SLOT_2_Y ;
			like_3_x = LIKE_SLOT_3_X ;
			like_3_y = LIKE_SLOT_3_Y ;
			like_4_x = LIKE_SLOT_4_X ;
			like_4_y = LIKE_SLOT_4_Y ;
			likeQueue_.Clear() ;
		}
		public void InitDendouUpHanabi() {
			// dendou_bonus_amount_ is static and is not reset here.
			upHanabi_ = 0 ;
			hanabi_.Clear() ;
			specialHanabi_ = 0 ;
			effectBurst_.RemoveAllElements() ;
		}
		// 出口へ歩いて帰る(着いたら消える)
		public void InitGoHome() {
			ClearScript() ;
			// The exit is at (120, 250); the speed is 100 + speed_, as in RunScript's default.
			AddScript( ( int )HumanScript.SCRIPT_TYPE.SCRIPT_MOVE_TO , 120 , 250 , 100 + speed_ ) ;
			// Must come after ClearScript, which clears goHome_; RunScript hides the person once
			// this walk ends.
			goHome_ = true ;
			state_ = ( int )ANIM_MODE.ANIM_MODE_WALK ;
		}
		public int item_boost_charge;
		public int item_boost_make;
		public int item_boost_speed;
		public bool judgeFlag_;
		// 店員のレベルアップ: 能力と月給が上がる
		public void LevelUp() {
			money_lv_++ ;
			// Each stat's gain comes from a base-3 digit of the id; e.g. id 14 adds 4 to making, 3
			// to speed and 3 to charge.
			makingSpeed_ += 2 + id_ % 3 ;
			speed_ += 2 + id_ / 3 % 3 ;
			charge_ += 2 + id_ / 9 % 3 ;
			salary_ = 1000 + ( makingSpeed_ + speed_ + charge_ ) * 20 ;
			// Cost is the new level times 5000.
			lvUpCost_ = money_lv_ * 5000L ;
		}
		public int like_1_attack_frame;
		public int like_1_frame;
		public int like_1_x;
		public int like_1_y;
		public int like_2_attack_frame;
		public int like_2_frame;
		public int like_2_x;
		public int like_2_y;
		public int like_3_attack_frame;
		public int like_3_frame;
		public int like_3_x;
		public int like_3_y;
		public int like_4_attack_frame;
		public int like_4_frame;
		public int like_4_x;
		public int like_4_y;
		// 好み枠の位置
		public static int LIKE_SLOT_1_X = 6;
		public static int LIKE_SLOT_1_Y = 44;
		public static int LIKE_SLOT_2_X = 34;
		public static int LIKE_SLOT_2_Y = 44;
		public static int LIKE_SLOT_3_X = 62;
		public static int LIKE_SLOT_3_Y = 44;
		public static int LIKE_SLOT_4_X = 90;
		public static int LIKE_SLOT_4_Y = 44;
		public data.Sweets likeSweets_;
		public long lvUpCost_;
		public int makingSpeed_;
		public bool male_;
		public int money_lv_;
		public string name_;
		public bool notBeHurry_;
		public string notice_;
		public int nowLookOkashiUpSatisfaction;
		public bool requestDoneA_;
		public bool requestDoneB_;
		public bool requestDoneC_;
		public bool requestDoneD_;
		public int requestLvC_;
		// 審査の前の状態に戻す
		public void Reset() {
			// Position, exist_ and the like slots are left as they are.
			ClearScript() ;
			state_ = 0 ;
			frame_ = 0 ;
			eatReaction_ = 0 ;
			smilePrepare_ = badPrepare_ = 0 ;
			SetFukidashi( -1 , -1 , -1 ) ;
			beated_ = damaged_org = damaged_myshop_com = damaged_rival1_com = damaged_rival2_com = false ;
			fireNowRed_ = fireNowYellow_ = fireNowRainbow_ = fireNowJumbo_ = false ;
		}
		public int role_;
		public long salary_;
		public int satisfaction_;
		// キャラクターの見た目と基本能力を受け取る
		public void SetCharacter(data.Character p0) {
			id_ = p0.id_ ;
			name_ = p0.name_ ;
			male_ = p0.male_ ;
			head_ = p0.GetHead( false ) ;
			bodyUpper_ = p0.GetBodyUpper( false ) ;
			bodyLower_ = p0.GetBodyLower( false ) ;
			makingSpeed_ = p0.makingSpeed_ ;
			speed_ = p0.speed_ ;
			charge_ = p0.charge_ ;
			salary_ = 1000 + ( makingSpeed_ + speed_ + charge_ ) * 20 ;
			// E.g. stats 10, 10, 10 give salary 1600 and contract 4800.
			contract_ = ( int )salary_ * 3 ;
			lvUpCost_ = money_lv_ * 5000L ;
			// E.g. id 3: 111 % 10 = 1, so 600.
			defaultMoney_ = 500 + id_ * 37 % 10 * 100 ;
			notice_ = Character.GetSkillCaption( id_ ) ;
			// Role 0 becomes 1, the kitchen in ChangeMove.
			if ( role_ == 0 ) role_ = 1 ;
			// 好みのお菓子(お客情報の好きなタイプ): 種類、甘さ、食感
			likeSweets_ = new data.Sweets() ;
			likeSweets_.okashiKind_ = Character.GetCharaLikeType( id_ ) ;
			likeSweets_.sweet_ = id_ * 5 % 7 ;
			// Both values fall in 0 to 6; e.g. id 3 gives sweetness 1 and texture 2.
			likeSweets_.tex_ = id_ * 3 % 7 ;
		}
		// 殿堂挑戦の制限時間
		public void SetDendouEatLimit() { eatLimit_ = 60 * 30 ; notBeHurry_ = false ; }
		// 吹き出し: 素材ID、表示ﾌﾚｰﾑ、好みの度合い(-1で消す)
		public void SetDendouFukidashi(int p0, int p1, int p2) {
			dendouFukidashiMaterialId_ = p0 ;
			dendouFukidashiFrame_ = p1 < 0 ? 0 : p1 ;
			dendouLikeLevel_ = p2 < 0 ? 0 : p2 ;
			// Clears the combo caption so it does not stay on a later bubble; UpdateDendouLimited
			// sets it again after calling this.
			likeCombo_ = -1 ;
		}
		private int likeCombo_ = -1 ;
		/// <summary>
		/// Keeps the current material and shows the bubble for 60 frames.
		/// </summary>
		public void SetDendouLikeComment(int p0) { SetDendouFukidashi( dendouFukidashiMaterialId_ , 60 , p0 ) ; }
		// 吹き出し: 種類、出るまでの待ち、表示ﾌﾚｰﾑ(-1で消す)
		public void SetFukidashi(int p0, int p1, int p2) {
			fukidashi_ = p0 ;
			fukidashiWait_ = p1 < 0 ? 0 : p1 ;
			// Not clamped: -1 frames never counts down in UpdateFukidashi, so the bubble stays
			// until replaced.
			fukidashiFrame_ = p2 ;
		}
		// 好みの枠が弾けた: 好きなコンボが入っていれば加点のバースト
		public void SetHanabi() {
			hanabi_.Add( new int[] { ( int )x_ - 20 + AppData.Random( 40 ) , ( int )y_ - 60 , 0 } ) ;
			// Uses the count of fired slots minus one as the slot index, so it expects to be
			// called right after a slot fires and relies on slots firing in order 1 to 4.
			if ( LikePoint( CulcLikeFireAmount() - 1 , true ) > 0 ) effectBurst_.AddElement( new data.Effect( 3 , 1 + AppData.Random( 2 ) , ( int )x_ , ( int )y_ - 60 , 260 , false , AppData.Random( 7 ) - 3 ) ) ;
		}
		public void SetSpecialHanabi() { specialHanabi_ = 48 ; }
		public int smilePrepare_;
		public static int sousouCount_;
		public int speed_;
		public int state_;
		public int type_;
		// 1ﾌﾚｰﾑ分: 表情、吹き出し、スクリプトを進める
		public void Update() {
			frame_++ ;
			if ( smilePrepare_ > 0 ) smilePrepare_-- ;
			if ( badPrepare_ > 0 ) badPrepare_-- ;
			if ( dendouFukidashiFrame_ > 0 ) dendouFukidashiFrame_-- ;
			// Timers are advanced before the script step, so a step that sets a bubble is first
			// counted on the next frame.
			UpdateFukidashi( true ) ;
			RunScript() ;
		}
		private void RunScript() {
			if ( script_.Count == 0 ) {
				// An empty queue hides the person only after a walk home; otherwise they stay
				// idle.
				if ( goHome_ ) {
					exist_ = false ;
					goHome_ = false ;
				}
				return ;
			}
			HumanScript s = script_[ 0 ] ;
			switch ( s.type_ ) {
				case ( int )HumanScript.SCRIPT_TYPE.SCRIPT_MOVE_TO :
					// The third argument is a percentage of one pixel per frame; e.g. 150 moves
					// 1.5 pixels, and 0 or less uses 100 + speed_.
					float sp = ( s.c_ > 0 ? s.c_ : 100 + speed_ ) / 100f ;
					float dx = s.a_ - x_ , dy = s.b_ - y_ ;
					float d = ( float )System.Math.Sqrt( dx * dx + dy * dy ) ;
					// Snapping within one step avoids overshooting and also avoids dividing by a
					// zero distance below.
					if ( d <= sp ) {
						x_ = s.a_ ;
						y_ = s.b_ ;
						script_.RemoveAt( 0 ) ;
						break ;
					}
					x_ += dx * sp / d ;
					y_ += dy * sp / d ;
					// Horizontal movement wins ties when choosing the facing.
					if ( System.Math.Abs( dx ) >= System.Math.Abs( dy ) ) direction_ = ( int )( dx < 0 ? DIRECTION.DIRECTION_LEFT : DIRECTION.DIRECTION_RIGHT ) ;
					else direction_ = ( int )( dy < 0 ? DIRECTION.DIRECTION_UP : DIRECTION.DIRECTION_DOWN ) ;
					break ;
				case ( int )HumanScript.SCRIPT_TYPE.SCRIPT_WAIT :
					// no length: the dendou judge tastes until its four like slots have fired, then waits for the verdict (state 19)
					if ( s.a_ < 0 ) {
						if ( CulcLikeFireAmount() == 4 && !CheckBurstEffectExist() ) {
							state_ = 19 ;
							script_.RemoveAt( 0 ) ;
						}
						break ;
					}
					// A count of 40 removes the step on its 40th frame.
					if ( --s.a_ <= 0 ) script_.RemoveAt( 0 ) ;
					break ;
				case ( int )HumanScript.SCRIPT_TYPE.SCRIPT_PLAY_SE_ONCE :
					AppData.GetInstance().PlaySe( ( int )Define.SE.KAMI ) ;
					// 好きなコンボを言う(話IDが負: -1-コンボ)
					if ( s.a_ >= 0 && !UnusedCombo( s.a_ ) ) AddNewLikeFrame( -1 , 40 , -1 - s.a_ , false ) ;
					// The step turns itself into a 40-frame wait, so the sound plays once and the
					// next step is delayed.
					s.type_ = ( int )HumanScript.SCRIPT_TYPE.SCRIPT_WAIT ;
					s.a_ = 40 ;
					break ;
				default :
					// Any other type sets state and direction from its arguments and ends the
					// whole script.
					if ( s.a_ >= 0 ) state_ = s.a_ ;
					if ( s.b_ >= 0 ) direction_ = s.b_ ;
					bool home = goHome_ ;
					script_.Clear() ;
					if ( home ) exist_ = false ;
					break ;
			}
		}
		// 殿堂: 好みの吹き出しを順に出し、制限時間を進める
		public void UpdateDendouLimited() {
			if ( likeQueue_.Count > 0 && dendouFukidashiFrame_ <= 0 ) {
				int[] q = likeQueue_[ 0 ] ;
				// The head entry waits out its delay before showing.
				if ( q[ 3 ] > 0 ) q[ 3 ]-- ;
				else if ( q[ 2 ] < 0 ) {
					likeQueue_.RemoveAt( 0 ) ;
					SetDendouFukidashi( -1 , q[ 1 ] , 2 ) ;
					// Set after SetDendouFukidashi, which resets likeCombo_; a combo bubble has no
					// material and shows level 2.
					likeCombo_ = -1 - q[ 2 ] ;
				}
				else {
					likeQueue_.RemoveAt( 0 ) ;
					SetDendouFukidashi( q[ 2 ] / 4 - 1 , q[ 1 ] , q[ 2 ] % 4 ) ;
					// Any liking above 0 also smiles for the bubble's duration.
					if ( q[ 2 ] % 4 > 0 ) smilePrepare_ = q[ 1 ] ;
				}
			}
			// eatLimit_ starts at 0, so this does nothing until SetDendouEatLimit; notBeHurry_
			// keeps the 60-frame bad face from repeating.
			if ( !notBeHurry_ && eatLimit_ > 0 && --eatLimit_ == 0 ) { notBeHurry_ = true ; badPrepare_ = 60 ; }
		}
		// 吹き出しの待ちと表示時間を進める(p0: 表示時間も進める)
		public void UpdateFukidashi(bool p0) {
			if ( fukidashi_ == -1 ) return ;
			if ( fukidashiWait_ > 0 ) { fukidashiWait_-- ; return ; }
			if ( p0 && fukidashiFrame_ > 0 && --fukidashiFrame_ == 0 ) fukidashi_ = -1 ;
		}
		// 店員の創作ｽｷﾙを素材に使う
		public void UseSkill(data.Material p0) {
			int kind = Character.GetSkillKind( id_ ) ;
			skillPower_ = 1 + ( makingSpeed_ + item_boost_make ) / 10 ;
			// Kind 3 raises all three stats by half the power, rounded up; e.g. making 25 with no
			// boost gives power 3, so 2 each.
			int p = kind == 3 ? ( skillPower_ + 1 ) / 2 : skillPower_ ;
			if ( kind == 0 || kind == 3 ) p0.appearanceMag_ += p ;
			if ( kind == 1 || kind == 3 ) p0.tasteMag_ += p ;
			if ( kind == 2 || kind == 3 ) p0.flavorMag_ += p ;
		}
		public string UseSkillString() {
			// The skill kind indexes SKILL_PARAM, whose four entries match kinds 0 to 3 in
			// UseSkill.
			return name_ + "のｽｷﾙ発動!!<br>お菓子の" + SKILL_PARAM[ Character.GetSkillKind( id_ ) ] + "が上がりました。" ;
		}
		public float x_;
		public float y_;
		public enum ANIM_MODE { ANIM_MODE_WALK = 1 , ANIM_MODE_EAT = 14 , ANIM_MODE_DENDOU_SAITEN = 16 }
		public enum DIRECTION { DIRECTION_UP = 0 , DIRECTION_LEFT = 1 , DIRECTION_DOWN = 2 , DIRECTION_RIGHT = 3 }
	}
}
