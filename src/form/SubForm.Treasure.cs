/*
 * Handles SubForm's treasure-result countdown, a timed speech bubble, and the remaining-experience
 * display for a production entry. CheckMakeTresureResultWindow counts down
 * GameForm.prepareMakeTresureResult_ once per call and builds the result window when it reaches
 * zero. The bubble is driven by the static tresureFukidashi_ and tresureFukidashiFrame_ fields:
 * Set/Init write them, Update counts the frame down, and Draw shows the bubble only while frames
 * remain. DrawProductionNeedExp reads GameForm's per-id experience arrays, type_ and frame_ to
 * draw numbers and three gauges.
 */
using kairo.unity.ui;
using kairo.unity.form;
using UnityEngine;
using main;

using Graphics = kairo.unity.ui.Graphics;

/// <summary>
/// 特定条件のみで使用する画面
/// </summary>
namespace form {
	public partial class SubForm : MyFormBase, java.lang.JRunnable {

		/// <summary>
		/// 小窓に移動販売で獲得した買っと具材やアイテムの取得結果ウインドウを作成
		/// </summary>
		/// <returns></returns>
		public bool CheckMakeTresureResultWindow() {
			//結果ウインドウ表示までの時間待ち判定
			if ( GameForm.prepareMakeTresureResult_ > 0 ) {
				//判定を進める
				GameForm.prepareMakeTresureResult_--;
				// This branch runs only on the call where the counter reaches exactly zero; later
				// calls skip it because the counter is no longer positive. Medal conversion
				// happens before the forms are pushed.
				if ( GameForm.prepareMakeTresureResult_ == 0 ) {
					GameForm.showTresureEventNow_ = false;

					// ここでぎょうしょうポイント->メダルに変換処理
					CheckGyousyouGetPointToMedalFirst();

					// The talk form is pushed before the result form, and the method's result then
					// comes from base.Pop.
					base.Push( MakeTalkForm( "今回の移動販売で獲得したｱｲﾃﾑは次の通りです。" ) );
					base.Push( MakeMoveSalesTresureResultForm() );
					return base.Pop();
				}
			}
			// Returns true while the countdown is still running, or when no countdown is pending
			// (counter zero or below).
			return true;
		}

		/// <summary>
		/// フキダシ位置とIDをリセット
		/// </summary>
		public static void InitTresureFukidashi() {
			// A frame count of 0 makes DrawTresureFukidashi skip drawing, so this reset hides the
			// bubble.
			tresureFukidashi_      = -1;
			tresureFukidashiFrame_ = 0;
		}
		
		/// <summary>
		/// フキダシ位置とIDをセット
		/// </summary>
		/// <param name="id">フキダシID</param>
		/// <param name="frame">表示フレーム</param>
		public static void SetTresureFukidashi(int id,int frame) {
			// Only the id and duration are set here; the drawn position comes from
			// tresureFukidashiX_ and tresureFukidashiY_. For example, a frame of 3 keeps the
			// bubble drawable until three UpdateTresureFukidashi calls bring it to 0.
			tresureFukidashi_      = id;
			tresureFukidashiFrame_ = frame;
		}
		
		/// <summary>
		/// 宝探し_フキダシの描画
		/// </summary>
		/// <param name="g">描画セット</param>
		public void DrawTresureFukidashi(Graphics g) {
			if ( tresureFukidashiFrame_ <= 0 ) {
				return;
				}
			MyFormBase.apdat_.DrawFukidashi(g, tresureFukidashiX_, tresureFukidashiY_, tresureFukidashi_);
			}
		
		/// <summary>
		/// 宝探し_フキダシの演出のフレーム経過
		/// </summary>
		public void UpdateTresureFukidashi() {
			// The count stops at 0 and never goes negative.
			if ( tresureFukidashiFrame_ > 0 ) {
				tresureFukidashiFrame_--;
				}
			}

		/// <summary>
		/// Draws three rows, one each for volume, taste and flavor, that are 22 pixels apart. Each
		/// row has a number and a two-pixel-high gauge, and the gauge fills as accumulated
		/// experience approaches the amount needed for nowId.
		/// </summary>
		public void DrawProductionNeedExp( Graphics g, int nowId ) {

			//Nの累積経験値を取得
			int tneed = GameForm.GetProductionNeedExp(nowId);
			// Remaining experience is clamped at zero. For example, tneed 500 with 620 accumulated
			// gives -120, which becomes 0.
			int vrest = tneed - GameForm.productionNeedExpVolume_[nowId];
			int trest = tneed - GameForm.productionNeedExpTaste_[nowId];
			int frest = tneed - GameForm.productionNeedExpFlavor_[nowId];
			if ( vrest < 0 ) { vrest = 0; }
			if ( trest < 0 ) { trest = 0; }
			if ( frest < 0 ) { frest = 0; }

			int dx = 183;
			int dy = 102;

			//上昇値の表示
			if ( type_ == TYPE_PRODUCTION_GET_EXP ) {
				// For frames 31–59, gained amounts are shown steadily. For frames 0–30 they blink:
				// frame_/10 % 2 == 1 holds for frames 10–19 and 30. From frame 60 on, the
				// remaining amounts are shown instead.
				if ( frame_ < 60 ) {
					if ( frame_ > 30 ) {
						if ( productUpExpRest_App > 0 ) {
AppData.GetInstance().DrawNumImage(g, 296, productUpExpRest_App, dx, dy   , 2);
}
						if ( productUpExpRest_Tas > 0 ) {
AppData.GetInstance().DrawNumImage(g, 296, productUpExpRest_Tas, dx, dy+22, 2);
}
						if ( productUpExpRest_Fla > 0 ) {
AppData.GetInstance().DrawNumImage(g, 296, productUpExpRest_Fla, dx, dy+44, 2);
}
						}
					else {
						//点滅表示
						if ( productUpExpRest_App > 0 && frame_/10 % 2 == 1) {
AppData.GetInstance().DrawNumImage(g, 296, productUpExpRest_App, dx, dy   , 2);
}
						if ( productUpExpRest_Tas > 0 && frame_/10 % 2 == 1) {
AppData.GetInstance().DrawNumImage(g, 296, productUpExpRest_Tas, dx, dy+22, 2);
}
						if ( productUpExpRest_Fla > 0 && frame_/10 % 2 == 1) {
AppData.GetInstance().DrawNumImage(g, 296, productUpExpRest_Fla, dx, dy+44, 2);
}
						}
					} //最大値表示終
				//残り値
				else {
					// Values of 10,000,000 or more switch to DrawNumImageTight.
					if ( vrest >= 10000000 ) {
AppData.GetInstance().DrawNumImageTight(g, 120, vrest, dx, dy   , 2);
}
					else {
AppData.GetInstance().DrawNumImage(     g, 120, vrest, dx, dy   , 2);
}

					if ( trest >= 10000000 ) {
AppData.GetInstance().DrawNumImageTight(g, 120, trest, dx, dy+22, 2);
}
					else {
AppData.GetInstance().DrawNumImage(     g, 120, trest, dx, dy+22, 2);
}

					if ( frest >= 10000000 ) {
AppData.GetInstance().DrawNumImageTight(g, 120, frest, dx, dy+44, 2);
}
					else {
AppData.GetInstance().DrawNumImage(     g, 120, frest, dx, dy+44, 2);
}

					} //必要exp表示終
				}
			else {
				// Screens of any other type always show the remaining amounts.
				if ( vrest >= 10000000 ) {
AppData.GetInstance().DrawNumImageTight(g, 120, vrest, dx, dy   , 2);
}
				else {
AppData.GetInstance().DrawNumImage(     g, 120, vrest, dx, dy   , 2);
}

				if ( trest >= 10000000 ) {
AppData.GetInstance().DrawNumImageTight(g, 120, trest, dx, dy+22, 2);
}
				else {
AppData.GetInstance().DrawNumImage(     g, 120, trest, dx, dy+22, 2);
}

				if ( frest >= 10000000 ) {
AppData.GetInstance().DrawNumImageTight(g, 120, frest, dx, dy+44, 2);
}
				else {
AppData.GetInstance().DrawNumImage(     g, 120, frest, dx, dy+44, 2);
}
				}

			int dbarX = 103;
			int dbarY = 114;
			int tasteBarY = dbarY + 22; //vの書くゲージは22下に描画する
			int flavorBarY = dbarY + 44; //tの書くゲージは44下に描画する

			int gwid = 108; //ゲージ最大値の長さ
			
			int ww = 0;
			int wt = 0;
			int wf = 0;
			int hp_per_volume = 0;
			int hp_per_taste  = 0;
			int hp_per_flavor = 0;

			// These are integer percentages capped at 100, so a gauge never exceeds gwid. For
			// example, 250 of 500 gives 50%, and 108*50/100 = 54 pixels.
			hp_per_volume = GameForm.productionNeedExpVolume_[nowId] * 100 / tneed;
			hp_per_taste  = GameForm.productionNeedExpTaste_[nowId]  * 100 / tneed;
			hp_per_flavor = GameForm.productionNeedExpFlavor_[nowId] * 100 / tneed;
			if ( hp_per_volume > 100 ) { hp_per_volume = 100; }
			if ( hp_per_taste  > 100 ) { hp_per_taste  = 100; }
			if ( hp_per_flavor > 100 ) { hp_per_flavor = 100; }

			ww            = gwid * hp_per_volume / 100;
			wt            = gwid * hp_per_taste  / 100;
			wf            = gwid * hp_per_flavor / 100;

			//完了
			if ( hp_per_volume == 100 ) {
				// A full gauge alternates between two orange palettes every 5 frames: frames 0–4
				// use the first, and frames 5–9 use the second.
				if ( frame_ / 5 % 2 == 0 ) {
g.SetColor( 255, 217, 99);
g.FillRect(dbarX, dbarY, ww, 1);
g.SetColor(255, 170, 35);
g.FillRect(dbarX, dbarY+1, ww, 1);
					} else {
g.SetColor(255, 247, 162);
g.FillRect(dbarX, dbarY, ww, 1);
g.SetColor(255, 217, 83);
g.FillRect(dbarX, dbarY+1, ww, 1);
					}
				} else {
// An incomplete gauge is drawn in a fixed two-tone green, one color per pixel row.
g.SetColor(152, 253, 113);
g.FillRect(dbarX, dbarY, ww, 1);
g.SetColor(123, 204, 34);
g.FillRect(dbarX, dbarY+1, ww, 1);
				}

			//完了
			if ( hp_per_taste == 100 ) {
				if ( frame_ / 5 % 2 == 0 ) {
g.SetColor( 255, 217, 99);
g.FillRect(dbarX, tasteBarY, wt, 1);
g.SetColor(255, 170, 35);
g.FillRect(dbarX, tasteBarY+1, wt, 1);
					} else {
g.SetColor(255, 247, 162);
g.FillRect(dbarX, tasteBarY, wt, 1);
g.SetColor(255, 217, 83);
g.FillRect(dbarX, tasteBarY+1, wt, 1);
					}
				} else {
g.SetColor(152, 253, 113);
g.FillRect(dbarX, tasteBarY, wt, 1);
g.SetColor(123, 204, 34);
g.FillRect(dbarX, tasteBarY+1, wt, 1);
				}

			//完了
			if ( hp_per_flavor == 100 ) {
				if ( frame_ / 5 % 2 == 0 ) {
g.SetColor( 255, 217, 99);
g.FillRect(dbarX, flavorBarY, wf, 1);
g.SetColor(255, 170, 35);
g.FillRect(dbarX, flavorBarY+1, wf, 1);
					} else {
g.SetColor(255, 247, 162);
g.FillRect(dbarX, flavorBarY, wf, 1);
g.SetColor(255, 217, 83);
g.FillRect(dbarX, flavorBarY+1, wf, 1);
					}
				} else {
g.SetColor(152, 253, 113);
g.FillRect(dbarX, flavorBarY, wf, 1);
g.SetColor(123, 204, 34);
g.FillRect(dbarX, flavorBarY+1, wf, 1);
				}
		}

	}
}
