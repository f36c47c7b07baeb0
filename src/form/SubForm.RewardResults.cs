/*
 * Draws the result panels for a moving-sales run: the sales summary screen, plus paged prize lists
 * for gacha, contest and treasure rewards. Every method takes a Graphics and reads shared form
 * state such as frame_, page_, pageMaxNow_ and the success and treasure flags, along with static
 * GameForm getters. The frame_ counter drives staged reveals and count-up animation. Each method
 * changes the font size on the object returned by g.GetFont and sets it again before returning.
 * The list methods share one two-column, ten-slot grid and register touch regions through
 * GameView.AddTouch.
 */
using kairo.unity.graph;
using kairo.unity.ui;
using kairo.unity.surface;
using main;
using data;
using surface;
using UnityEngine;
using java.lang;

namespace form
{
    public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		//営業結果
		public void DrawMoveSalesResult(Graphics g)
		{ 
			// The window and box come first so everything after layers on top of them. The box is
			// 16 px taller (215 vs 199) when a treasure has been opened, leaving room for the
			// treasure event bottom drawn near the end.
			apdat_.DrawWindow(g, 220, 180, 10, "営業結果");
			if (resultOpenTresure_) {
				apdat_.DrawBox (g, 18, 78, 220, 215); //経験値表示窓
			} else {
				apdat_.DrawBox (g, 18, 78, 220, 199); //経験値表示窓
			}
			int hosei = 1;
			int sellAmount1 = GameForm.GetMoveSellOkashi1Amount ();
			int sellAmount2 = GameForm.GetMoveSellOkashi2Amount ();
			int sellAmount3 = GameForm.GetMoveSellOkashi3Amount ();
			Sweets s1 = GameForm.moveSaleSweets_1;
			Sweets s2 = GameForm.moveSaleSweets_2;
			Sweets w3 = GameForm.moveSaleSweets_3;


			// Graph.Easing takes frame_ - 30 as its time input, so each displayed sold count is
			// tied to the frame counter, offset by 30. The final counts come from the three
			// GameForm getters above.
			int drawSellAmount1 = Graph.Easing (0, sellAmount1, 20, frame_ - 30, 10);
			int drawSellAmount2 = Graph.Easing (0, sellAmount2, 20, frame_ - 30, 10);
			int drawSellAmount3 = Graph.Easing (0, sellAmount3, 20, frame_ - 30, 10);
			string aq1 = AppData.CommaSeparate (s1.sellPrice_);
			string aq2 = AppData.CommaSeparate (s2.sellPrice_);
			string aq3 = AppData.CommaSeparate (w3.sellPrice_);
			//足し算
			int sellTotal = 0;
			// The total uses the eased counts, not the final ones, so it counts up in step with
			// the rows. For example, eased counts 3, 2 and 0 at prices 100, 250 and 80 give 300 +
			// 500 + 0 = 800.
			sellTotal += drawSellAmount1 * s1.sellPrice_;
			sellTotal += drawSellAmount2 * s2.sellPrice_;
			sellTotal += drawSellAmount3 * w3.sellPrice_;
			// On failure the total is halved with integer division, and AppData.RoundNum of the
			// halved value is added. So 800 becomes 400 plus RoundNum(400), and the label shows
			// "(50%)".
			if (!successMoveSale) {
				sellTotal /= 2;
				sellTotal += AppData.RoundNum (sellTotal);
			}

			// set is the current frame, used below as clip height. Each row grows downward one
			// pixel per frame from its text line. At frame 10, every row shows 10 px.
			int set = frame_;

			int h1x1 = 0;
			int h1y1 = 0;

			int h1x2 = 0;
			int h1y2 = 0;

			int h1x3 = 0;
			int h1y3 = 0;

			h1x1 = 41;
			h1y1 = 84;

			h1x2 = 41;
			h1y2 = 101;

			h1x3 = 41;
			h1y3 = 118;

			// The size is changed on the font object itself. That is why backFontSize is kept and
			// written back at the end of the method. Only non-Japanese text is shrunk to 10.
			Font backupFont = g.GetFont (null);
			int backFontSize = backupFont.GetSize ();
			if (!Jp ()) {
				backupFont.SetSize (10, true);
				g.SetFont (backupFont);
			}

			// The block runs for both outcomes. Failure shows only in the halved total and its
			// label.
			if (successMoveSale ||  !successMoveSale) {
				
				if (frame_ >= 0 ) {
					// Row backgrounds sit at y 82, 99 and 116, 17 px apart like the row text at
					// 84, 101 and 118.
					AppData.resEffect_.DrawSeb (g, 22, 97 - 15, 59);
				}
				if (frame_ >= 0 ) {
					AppData.resEffect_.DrawSeb (g, 22, 114 - 15, 59);
				}
				if (frame_ >= 0 ) {
					AppData.resEffect_.DrawSeb (g, 22, 131 - 15, 59);
				}
				//ロゴと名前
				set = frame_;
				// Each row is clipped twice. The name is clipped to width 125 so it stays left of
				// the price column. The second clip, at width 240, shows the icon, price, "×" and
				// eased count, drawn at x 175 and 215 with the extra argument 4.
				g.ClipRect (0, h1y1 - 1, 125, set, true);
				g.SetColor (AppData.COLOR_TEXT_BLACK);
				g.DrawString (s1.name_, h1x1, h1y1);
				g.ClearClip ();
				g.ClipRect (0, h1y1 - 1, 240, set, true);
				g.SetColor (AppData.COLOR_TEXT_BLACK);

				s1.DrawMiniIcon (g, 22, 79);
				g.DrawString (aq1 + apdat_.GetCurrncy (), 175, 84, 4);
				g.DrawString ("×", 176, 84);
				g.DrawString (LT("", drawSellAmount1), 215, 84, 4);
				
				//ロゴと名前
				g.ClearClip ();
				g.ClipRect (0, h1y2 - 1, 125, set, true);
				g.SetColor (AppData.COLOR_TEXT_BLACK);
				g.DrawString (s2.name_, h1x2, h1y2);
				g.ClearClip ();
				g.ClipRect (0, h1y2 - 1, 240, set, true);
				g.SetColor (AppData.COLOR_TEXT_BLACK);
				s2.DrawMiniIcon (g, 22, 96);
				g.DrawString (aq2 + apdat_.GetCurrncy (), 175, 101, 4);
				g.DrawString ("×", 176, 101);
				g.DrawString (LT("", drawSellAmount2), 215, 101, 4);
				
				g.ClearClip ();
				g.ClipRect (0, h1y3 - 1, 125, set, true);
				g.SetColor (AppData.COLOR_TEXT_BLACK);
				g.DrawString (w3.name_, h1x3, h1y3);
				g.ClearClip ();
				g.ClipRect (0, h1y3 - 1, 240, set, true);
				g.SetColor (AppData.COLOR_TEXT_BLACK);
				w3.DrawMiniIcon (g, 22, 113);
				g.DrawString (aq3 + apdat_.GetCurrncy (), 175, 118, 4);
				g.DrawString ("×", 176, 118);
				g.DrawString (LT("", drawSellAmount3), 215, 118, 4);

				// The total row is clipped at y 131 with height set * 1.3, so it reveals faster
				// than the item rows. Frame 20 gives 26 px.
				g.ClearClip ();
				//売上合計
				g.ClipRect (0, 131, 240, (int)(set * 1.3), true);



				AppData.resEffect_.DrawSeb (g, 21, 132, 50);
				string aq4 = AppData.CommaSeparate (sellTotal);
				// The failure label is localized through LT, gets "(50%)" appended, and starts 10
				// px further left (31 vs 41) to fit the longer text.
				if (!successMoveSale) {
					g.DrawString (MyFormBase.LT ("売上合計") + "(50%)", 31, 135);
				} else {
					g.DrawString ("売上合計", 41, 135);
				}
				g.DrawString (aq4 + apdat_.GetCurrncy (), 215, 135 , 4);
				g.ClearClip ();

			}
			int rare1Amount = GameForm.GetRare1Amount ();
			int rare2Amount = GameForm.GetRare2Amount ();
			int rare3Amount = GameForm.GetRare3Amount ();

			// On failure, every later threshold moves 32 frames earlier. The boxes at 60/75/90
			// become 28/43/58, the experience panel moves from 104 to 72, and the OK button from
			// 130 to 98 (plus countRollFrame_).
			int hosei3 = 0;
			if (!successMoveSale) {
				hosei3 = -32;
			}
			// jouge and hosei set the row below the chests. Icons land at y 168 + 1 - 18 = 151 and
			// numbers at 177 + 1 - 18 = 160.
			int jouge = -18;
			if (frame_ >= 60 + hosei3 ) {
				
				int sel = frame_ - (60 + hosei3);
				// The three chests appear 15 frames apart at x 25, 89 and 153. Each shows its icon
				// variant (8, 10, 11) and its count from GetRare1..3Amount.
				AppData.resEffect_.DrawSeb (g, 25, 150, 58);//宝箱
				
				AppData.resEffect_.DrawSeb (g, 27, 168 + hosei + jouge,  32, 8);//救急箱
				if (sel < 10) {
					AppData.GetInstance ().DrawNumImage (g, 93, rare1Amount, 75, 177 + hosei + jouge, 2);
				} else {
					AppData.GetInstance ().DrawNumImage (g, 93, rare1Amount, 75, 177 + hosei + jouge, 2);
				}
			}
			if (frame_ >= 75 + hosei3 ) {
				
				int sel = frame_ - (75 + hosei3);
				AppData.resEffect_.DrawSeb (g, 88 + 1, 150, 58);//宝箱
				AppData.resEffect_.DrawSeb (g, 90 + 1, 168 + hosei + jouge,  32, 10);//救急箱
				if (sel < 10) {
					AppData.GetInstance ().DrawNumImage (g, 93, rare2Amount, 139, 177 + hosei + jouge, 2);
				} else {
					AppData.GetInstance ().DrawNumImage (g, 93, rare2Amount, 139, 177 + hosei + jouge, 2);
				}
			}
			if (frame_ >= 90 + hosei3 ) {
				
				int sel = frame_ - (90 + hosei3);
				AppData.resEffect_.DrawSeb (g, 152 + 1, 150, 58);//宝箱
				AppData.resEffect_.DrawSeb (g, 154 + 1, 168 + hosei + jouge,  32, 11);//救急箱
				if (sel < 10) {
					AppData.GetInstance ().DrawNumImage (g, 93, rare3Amount, 203, 177 + hosei + jouge, 2);
				} else {
					AppData.GetInstance ().DrawNumImage (g, 93, rare3Amount, 203, 177 + hosei + jouge, 2);
				}
			}
			bool ultLv = false;
			// The level is shown as GetMoveSaleLv() + 1, so ultLv is set when that displayed level
			// is 99.
			if (GameForm.GetMoveSaleLv () + 1 == 99) {
				ultLv = true;
			}
			// The experience panel is skipped once a treasure is opened, because the same area
			// then shows the treasure event bottom.
			if (frame_ >= 104 + hosei3 && !resultOpenTresure_ ) {
				//売上経験値
				AppData.resEffect_.DrawSeb (g, 22, 180 , 60);
				int beginPoint = GameForm.GetMoveSaleExp();
				int beginLv = GameForm.GetMoveSaleLv();
				AppData.GetInstance().DrawNumImage(g, 58, nowGetExp_, 123, 183, 4); 
				int gyakuzure = 30;
				AppData.resCom_.DrawSeb (g, 100 - gyakuzure, 183, 58, 11); //NEXT
				// The gauge is 40 px wide at full. Its fill is 40 * percent / 100 with integer
				// division, so 65% gives 26 px. When the fill is 0, nothing is drawn.
				int next = GameForm.GetNextSaleLevelPercent (beginPoint);
				
				int ms = 40;
				int now = ms * next / 100;
				int graphX = 172;
				int graphY = 172 + 14;
				
				if (now > 0) {
					
					g.SetClip (graphX , graphY , now , 6 );
					AppData.resEffect_.DrawSeb (g, graphX - 1, graphY - 2, TYPE_SHOP_RANKING);//ゲージ
					g.ClearClip ();
				}
				//満タンだったら最初から表示
				if (ultLv) {
					// At ultLv the gauge is drawn full width, whatever the percent, with the MAX
					// label over it.
					g.SetClip (graphX , graphY , 40 , 6 );
					AppData.resEffect_.DrawSeb (g, graphX - 1, graphY - 2, TYPE_SHOP_RANKING);//ゲージ
					g.ClearClip ();
					AppData.resCom_.DrawSeb (g, graphX + 6, graphY - 4, 368); //MAX
				}
				//レベル表示
				AppData.GetInstance().DrawNumImage(g, 93, beginLv + 1, 159, 182, 2); 
				//レベルアップ
				if (resultDrawLevelUp > 0) {
					// ku counts up as resultDrawLevelUp falls from 40. The variant passed to the
					// level-up sprite is 1 for ku 0–2, 2 for 3–5, 1 for 6–8 and 0 otherwise. For
					// example, resultDrawLevelUp 36 gives ku 4 and variant 2.
					int ku = 40 - resultDrawLevelUp;
					int back = 0;
					if (ku >= 0 && ku <= 2) {
						back = 1;
					}
					if (ku >= 3 && ku <= 5) {
						back = 2;
					}
					if (ku >= 6 && ku <= 8) {
						back = 1;
					}
					if (resultNowLevelUpSum >= 2) {
						AppData.resCom_.DrawSeb (g, 126, 173, 59, back); //レベルアップ
					} else {
						AppData.resCom_.DrawSeb (g, 126, 173, 59, back); //レベルアップ
					}
				 }

			}

			g.SetColor (AppData.COLOR_TEXT_BLACK);
			// The place name comes from thisPlaceId_ and is drawn at x 120 with the extra argument
			// 2, the same as the "了解" button text.
			string placeName = data.MoveSellOccurence.GetPlaceName(thisPlaceId_);
			g.DrawString (placeName, 120, 63, 2);

			if (!resultOpenTresure_) {
				// The OK button waits for the count roll (countRollFrame_) to finish as well as
				// the frame threshold. With osso 40, the touch area is 25×30 at (75 - 12 + 40, 209
				// - 15) = (103, 194).
				if (frame_ >= 130 + countRollFrame_ + hosei3) {
					int osso = 400 / 10;
					g.SetColor (AppData.COLOR_SELECT_FILL);
					g.FillRect (51 + osso, 202, 59, 15);
					AppData.resCom_.seb[6].Draw (g, 120 + osso, 210, AppData.resCom_.img);
					g.SetColor (AppData.COLOR_TEXT_BLACK);
					g.DrawString ("了解", 75 + 45, 204, 2);
					int mstX = 25;
					int mstY = 30;
					GameView.AddTouch (g, 2, 75 - mstX / 2 + osso , 209 - mstY / 2, mstX , mstY, 131072, TouchOption.Create (4));
				}
			} else {
				// With a treasure opened, the OK button is not drawn here. The treasure event
				// bottom and its speech bubble fill the lower area instead.
				AppData.resCom_.DrawSeb (g, 21, 181, 298);
				GameForm.DrawTresureEventBottom (g);
				DrawTresureFukidashi (g);
			}

			// The failure overlay is drawn after the panel so it sits on top of it.
			if (!successMoveSale) {
				DrawMoveSalesFailed (g);
			}

			int plusY1 = -10;
			// The burst medal's vertical position is derived from the game height minus fixed
			// margins and TIME_CHECK_MY.
			int wide = (view_.GetGameHeight() - 24 - 53 - TIME_CHECK_MY) / 2 + 24 + 17 - 5 + 15 + plusY1;
			GameForm.DrawBurstMedal (g, wide);

			// The saved size is restored last, after all text drawing, so later drawing sees the
			// original font.
			backupFont.SetSize (backFontSize, true);
			g.SetFont (backupFont);

		} 
		//ガチャの結果
		public void DrawGetDendouTresureResult(Graphics g)
		{
			int interval = 15;

			if (pageMaxNow_ == 0) {
				// The page counter appears only when more than one page exists. For page_ 0 and
				// pageMaxNow_ 2, the tab-separated arguments fill <0> and <1> as 1 and 3.
				apdat_.DrawWindow(g, 232, 220, 10, "獲得賞品詳細");
			} else {
				apdat_.DrawWindow(g, 232, 220, 10, LT ("獲得賞品詳細 <0>/<1>", (page_ + 1) + "\t" + (pageMaxNow_ + 1)));
			}
			apdat_.DrawBox (g, 8, 59, 230, 217); //多く
			int hosei = 1;
			Font backupFont = g.GetFont (null);
			backupFont.SetSize (10, true);//日本語編重いから
			if (!Jp ()) {
				backupFont.SetSize (8, true);
			}
			g.SetFont (backupFont);
			//背景
			AppData.resEffect_.DrawSeb (g, 49, 41, 53);//背景

			AppData.resEffect_.DrawSeb (g, 49, 41, 52);//背景
			AppData.resEffect_.DrawSeb (g, 98, 41, 52, 1);//背景
			AppData.resEffect_.DrawSeb (g, 148, 41, 52, 2);//背景
			//アイテム表示
			int now = page_*10;
			int fence = 0;
			int iy = 0;
			int ix = 0;
			int ioTime = 30;
			int ioWidth = 109;
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			for (int i = now; i < now + 10; i++) { 
				
				int ino = 24 - 6;
				int item = nowGetDendouItem[i];
				int boxKind = nowGetDendouBoxKind[i];
				if (item == -1) {
					continue;
				}
				// fence fills the grid row by row with two columns, 109 px apart and 30 px per
				// row. fence 3 gives row 1, column 1, with the frame at x 148, y 80 + 30 - 15 =
				// 95.
				iy = fence / 2;
				ix = fence % 2;
				int ysa = 23;
				int ko = -2;
				int magaru = -4;
				int xim = 58 + ix * ioWidth - 30 + ysa - 10;
				int yim = 80 + iy * ioTime + 3 + 3 - interval - 7 + ko + 9;//つめ
				AppData.resCom_.DrawSeb (g, 39 + ix * ioWidth, 80 + ioTime * iy - interval, 299, 0);//フレーム

				//テキスト
				g.SetColor (AppData.COLOR_TEXT_BLACK);
				int xixi = 75 + ix * ioWidth - 18;
				int yiyi = 86 + iy * ioTime + 2 - 6 - interval;

				AppData.resEffect_.DrawSeb (g, xim , yim , 52);//宝箱
				string event_ = data.MoveItem.GetName (item);
				// Ids of 200 and above are named through Dendou.GetFeatureName. They alternate
				// between two orange shades every 10 frames and are given rarity 6.
				if (item >= 200) {
					//短いから表示
					event_ = data.Dendou.GetFeatureName(item);
				}
				g.SetColor (AppData.COLOR_TEXT_BLACK);
				if (item >= 200) {
					if ((frame_ / 10) % 2 == 0) {
						g.SetColor (219, 105, 0);
					} else {
						g.SetColor (227, 146, 0);
					}
				}
				// Japanese text is drawn as one line. Other languages go through TextLayout inside
				// a 50×25 box.
				if (Jp ()) {
					g.DrawString (event_, 58 + ix * ioWidth, 86 + iy * ioTime + 2 - interval + 2);
				} else {
					TextLayout.Draw (g, event_, 58 + ix * ioWidth, 86 + iy * ioTime + 2 - interval + 2, 50, 25 , g.GetColor (), 0, 0);
				}
				//★が上になっててほしい
				int rare = data.MoveItem.GetRare(item); //レアもアイテムから取る必要がある
				if (item >= 200) {
					rare = 6;
				}
				DrawRareGauge(g, rare, xixi, yiyi);
				// The box icon comes from boxKind: 0, 1, 2 and 3 map to 8, 10, 11 and 2, and any
				// other value keeps 18.
				int boxPicIndex = 18;
				if (boxKind == 0) {
					boxPicIndex = 8;
				} else if (boxKind == 1) {
					boxPicIndex = 10;
				} else if (boxKind == 2) {
					boxPicIndex = 11;
				} else if (boxKind == 3) {
					boxPicIndex = 2; 
				}
				AppData.resEffect_.DrawSeb (g, 22 + ix * ioWidth - 10 , 80 + ioTime * iy - interval, 32, boxPicIndex);//中身
				fence++;
			}

			backupFont.SetSize (0, true);//日本語編重いから
			g.SetFont (backupFont);
			int plusY = 19;
			g.SetColor (AppData.COLOR_SELECT_FILL);
			g.FillRect (100, 202 + plusY, 40, 15);
			AppData.resCom_.seb[6].Draw (g, 120 + 26, 210 + plusY , AppData.resCom_.img); //maru1
			g.SetColor (AppData.COLOR_TEXT_BLACK);
			g.DrawString ("了解", 75 + 45, 204 + plusY , 2);
			int osso = 30;
			int mstX = 25;
			// The OK touch area is 60×25 at (90, 216). The page arrows are registered only when
			// pageMaxNow_ > 0, and they bob outward by frame_ % 20 / 5, which is 0 to 3 px.
			GameView.AddTouch (g, 2, 120 - osso , 209 - mstX / 2 + plusY, osso * 2, mstX );
			
			//トレジャー変更
			if (pageMaxNow_ > 0) {
				//左ボタン
				GameView.AddTouch (g, 1 , 120 - ARROR_WIDTH - 6 - (frame_) % 20 / 5 , 28,
					AppData.resCom_.seb [16], 3, 16);
				//右ボタン
				GameView.AddTouch (g, 1 , 120 + ARROR_WIDTH + 3 + (frame_) % 20 / 5 , 28,
					AppData.resCom_.seb [16], 2, 18);
			}
		}
		//大会の結果
		public void DrawGetConcourTresureResult(Graphics g)
		{
			// This uses the same grid, font and button layout as the gacha list but reads
			// nowGetConcourItem. The title here is built by plain concatenation, with no LT.
			int interval = 15;

			if (pageMaxNow_ == 0) {
				apdat_.DrawWindow(g, 232, 220, 10, "獲得賞品詳細");
			} else {
				apdat_.DrawWindow(g, 232, 220, 10, "獲得賞品詳細 " + (page_ + 1) + "/" + (pageMaxNow_ + 1)  );
			}
			apdat_.DrawBox (g, 8, 59, 230, 217); //多く
			int hosei = 1;
			Font backupFont = g.GetFont (null);
			backupFont.SetSize (10, true);//日本語編重いから
			if (!Jp ()) {
				backupFont.SetSize (8, true);
			}
			g.SetFont (backupFont);
			//背景
			AppData.resEffect_.DrawSeb (g, 49, 41, 53);//背景

			AppData.resEffect_.DrawSeb (g, 49, 41, 52);//背景
			AppData.resEffect_.DrawSeb (g, 98, 41, 52, 1);//背景
			AppData.resEffect_.DrawSeb (g, 148, 41, 52, 2);//背景
			//アイテム表示
			int now = page_*10;
			int fence = 0;
			int iy = 0;
			int ix = 0;
			int ioTime = 30;
			int ioWidth = 109;
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			for (int i = now; i < now + 10; i++) { 
				
				int ino = 24 - 6;
				int item = nowGetConcourItem[i];
				if (item == -1) {
					continue;
				}
				iy = fence / 2;
				ix = fence % 2;
				int ysa = 23;
				int ko = -2;
				int magaru = -4;
				int xim = 58 + ix * ioWidth - 30 + ysa - 10;
				int yim = 80 + iy * ioTime + 3 + 3 - interval - 7 + ko + 9;//つめ
				AppData.resCom_.DrawSeb (g, 39 + ix * ioWidth, 80 + ioTime * iy - interval, 299, 0);//フレーム

				//テキスト
				g.SetColor (AppData.COLOR_TEXT_BLACK);
				int xixi = 75 + ix * ioWidth - 18;
				int yiyi = 86 + iy * ioTime + 2 - 6 - interval;

				AppData.resEffect_.DrawSeb (g, xim , yim , 52);//宝箱
				string event_ = data.MoveItem.GetName (item);

				if (Jp ()) {
					g.DrawString (event_, 58 + ix * ioWidth, 86 + iy * ioTime + 2 - interval + 2);
				} else {
					TextLayout.Draw (g, event_, 58 + ix * ioWidth, 86 + iy * ioTime + 2 - interval + 2, 50, 25 , g.GetColor (), 0, 0);
				}
				//★が上になっててほしい
				int rare = data.MoveItem.GetRare(item);
				DrawRareGauge(g, rare, xixi, yiyi);
				int boxPicIndex = 18;
				// Here the box icon comes from the item's rarity instead of a box kind. Rarity 1–2
				// gives 8, 3–4 gives 10, 5 gives 11, and anything else gives 18.
				if (rare == 1 || rare == 2) {
					boxPicIndex = 8;
				} else if (rare == 3 || rare == 4) {
					boxPicIndex = 10;
				} else if (rare == 5) {
					boxPicIndex = 11;
				}
				AppData.resEffect_.DrawSeb (g, 22 + ix * ioWidth - 10 , 80 + ioTime * iy - interval, 32, boxPicIndex);//中身
				fence++;
			}

			backupFont.SetSize (0, true);//日本語編重いから
			g.SetFont (backupFont);
			int plusY = 19;
			g.SetColor (AppData.COLOR_SELECT_FILL);
			g.FillRect (100, 202 + plusY, 40, 15);
			AppData.resCom_.seb[6].Draw (g, 120 + 26, 210 + plusY , AppData.resCom_.img); //maru1
			g.SetColor (AppData.COLOR_TEXT_BLACK);
			g.DrawString ("了解", 75 + 45, 204 + plusY , 2);
			int osso = 30;
			int mstX = 25;
			GameView.AddTouch (g, 2, 120 - osso , 209 - mstX / 2 + plusY, osso * 2, mstX );

			//トレジャー変更
			if (pageMaxNow_ > 0) {
				//左ボタン
				GameView.AddTouch (g, 1 , 120 - ARROR_WIDTH - 6 - (frame_) % 20 / 5 , 28,
					AppData.resCom_.seb [16], 3, 16);
				//右ボタン
				GameView.AddTouch (g, 1 , 120 + ARROR_WIDTH + 3 + (frame_) % 20 / 5 , 28,
					AppData.resCom_.seb [16], 2, 18);
			}
		}
		/// <summary>
		/// Lists the treasure rewards from GameForm.SeekRewardAt in the shared grid. Slot page_*10
		/// + 1 starts the page, so reward index 0 is never shown. Each slot shows one reward, in
		/// priority order: contest event, then medal (only when above 0), then gacha item. These
		/// use chest variants 1, 2 and 0. A slot with kind -1 is skipped; a valid kind with no
		/// reward still takes a cell showing only its frame and kind icon. Drawing a contest reward
		/// also sets gyousyouGetEvent_ to true, and nothing here clears it.
		/// </summary>
		public void DrawMoveSalesTresureResult(Graphics g)
		{
			int interval = 15;

			if (pageMaxNow_ == 0) {
				apdat_.DrawWindow(g, 232, 220, 10, LT ("獲得宝箱詳細"));
			} else {
				apdat_.DrawWindow(g, 232, 220, 10, LT ("獲得宝箱詳細")+ " " + (page_ + 1) + "/" + (pageMaxNow_ + 1)  );
			}
			apdat_.DrawBox (g, 8, 59, 230, 217); //多く
			int hosei = 1;
			Font backupFont = g.GetFont (null);
			backupFont.SetSize (10, true);//日本語編重いから
			if (!Jp ()) {
				backupFont.SetSize (8, true);
			}
			g.SetFont (backupFont);
			//背景
			AppData.resEffect_.DrawSeb (g, 49, 41, 53);//背景

			AppData.resEffect_.DrawSeb (g, 49, 41, 52);//背景
			AppData.resEffect_.DrawSeb (g, 98, 41, 52, 1);//背景
			AppData.resEffect_.DrawSeb (g, 148, 41, 52, 2);//背景
			//アイテム表示
			int now = page_*10 + 1;
			int fence = 0;
			int iy = 0;
			int ix = 0;
			int ioTime = 30;
			int ioWidth = 109;
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			for (int i = now; i < now + 10; i++) { 
				
				//トレジャー
				int kind = GameForm.SeekRewardAt(i).kind_;
				if (kind == -1) {
					continue;
				}
				iy = fence / 2;
				ix = fence % 2;
				int ysa = 23;
				int ko = -2;
				int magaru = -4;
				int xim = 58 + ix * ioWidth - 30 + ysa - 10;
				int yim = 80 + iy * ioTime + 3 + 3 - interval - 7 + ko + 9;//つめ
				AppData.resCom_.DrawSeb (g, 39 + ix * ioWidth, 80 + ioTime * iy - interval, 299, 0);//フレーム
				//宝箱
				g.SetColor (AppData.COLOR_TEXT_BLACK);
				int boxIconId = data.MoveSellOccurence.GetLogIconIdFromKind (kind);
				AppData.resEffect_.DrawSeb (g, 22 + ix * ioWidth - 10 , 80 + ioTime * iy - interval, 32, boxIconId);//封筒

				//テキスト
				int xixi = 75 + ix * ioWidth - 18;
				int yiyi = 86 + iy * ioTime + 2 - 6 - interval;
				//大会
				int reConcourItem = GameForm.SeekRewardAt(i).rewardEvent_;
				int reMedalItem = GameForm.SeekRewardAt(i).rewardMedal_;
				int reDendouGachaItem = GameForm.SeekRewardAt(i).rewardItem_;
				if (reConcourItem != -1) {
					AppData.resEffect_.DrawSeb (g, xim , yim , 52, 1);
					string eventName = data.MoveSellOccurence.GetEventName(reConcourItem);
					if (Jp ()) {
						g.DrawString (eventName, 58 + ix * ioWidth, 86 + iy * ioTime + 2 - interval + 2);
					} else {
						// Outside Japanese, reward text wraps within 60 px instead of the 50 px
						// used by the other lists.
						TextLayout.Draw (g, eventName, 58 + ix * ioWidth, 86 + iy * ioTime + 2 - interval, 60, 25 , g.GetColor (), 0, 0);
					}
					int rare = data.MoveItem.GetEventRewardRare(reConcourItem);
					DrawRareGauge(g, rare, xixi, yiyi);
					gyousyouGetEvent_ = true;
                    
				} else if (reMedalItem > 0) {
					AppData.resEffect_.DrawSeb (g, xim , yim , 52, 2);
					if (Jp ()) {
						g.DrawString (LT("", reMedalItem), 58 + ix * ioWidth, 86 + iy * ioTime + 2 - interval);
					} else {
						
						TextLayout.Draw (g, LT("", reMedalItem), 58 + ix * ioWidth, 86 + iy * ioTime + 2 - interval, 60, 25 , g.GetColor (), 0, 0);
					}

					// Medal rarity is looked up with an offset of 2, so medal 3 queries
					// GetMedalRewardRare(5).
					int rare = data.MoveItem.GetMedalRewardRare(reMedalItem + 2);
					DrawRareGauge(g, rare, xixi, yiyi);
				} else if (reDendouGachaItem != -1) {
					AppData.resEffect_.DrawSeb (g, xim , yim , 52, 0);
					string event_ = data.MoveItem.GetName (reDendouGachaItem);
					if (Jp ()) {
						g.DrawString (event_, 58 + ix * ioWidth, 86 + iy * ioTime + 2 - interval + 2);
					} else {
						TextLayout.Draw (g, event_, 58 + ix * ioWidth, 86 + iy * ioTime + 2 - interval, 60, 25 , g.GetColor (), 0, 0);
					}
					//★が上になっててほしい
					int rare = data.MoveItem.GetRare(reDendouGachaItem);
					DrawRareGauge(g, rare, xixi, yiyi);
				}

				fence++;
			}

			backupFont.SetSize (0, true);//日本語編重いから
			g.SetFont (backupFont);
			int plusY = 19;
			g.SetColor (AppData.COLOR_SELECT_FILL);
			g.FillRect (100, 202 + plusY, 40, 15);
			AppData.resCom_.seb[6].Draw (g, 120 + 26, 210 + plusY , AppData.resCom_.img); //maru1
			g.SetColor (AppData.COLOR_TEXT_BLACK);
			g.DrawString ("了解", 75 + 45, 204 + plusY , 2);
			int osso = 30;
			int mstX = 25;
			GameView.AddTouch (g, 2, 120 - osso , 209 - mstX / 2 + plusY, osso * 2, mstX );

			//トレジャー変更
			if (pageMaxNow_ > 0) {
				//左ボタン
				GameView.AddTouch (g, 1 , 120 - ARROR_WIDTH - 6 - (frame_) % 20 / 5 , 28,
					AppData.resCom_.seb [16], 3, 16);
				//右ボタン
				GameView.AddTouch (g, 1 , 120 + ARROR_WIDTH + 3 + (frame_) % 20 / 5 , 28,
					AppData.resCom_.seb [16], 2, 18);
			}
		}
	}
}
