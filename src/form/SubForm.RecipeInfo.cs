/*
 * Draws two panels for a partial SubForm class: the info window for one sweets recipe and the
 * power-up window for a production area. DrawOkashiInfo copies its source sweets into
 * tempDetSweets first, either the shared Sweets instance while a recipe is being created or
 * infoSweets_ otherwise. It then draws one of three pages chosen by scrollValue_. After that,
 * type_ picks the bottom action button and whether the left and right arrows appear, and the
 * method registers touch areas with GameView as it draws. DrawProductionGetExpWindow reads the
 * production arrays in GameForm for the area nowProExpId_ and animates level-up effects from
 * frame_ and the level-up counters.
 */
using UnityEngine;
using kairo.unity.ui;
using java.util;
using data;
using surface;
using main;

namespace form{
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{

		/// <summary>
		/// Renders the sweets info panel for the current frame and registers its touch areas as it
		/// draws. Touch id 2 is the main action button, id 1 the two arrows and id 37 the close
		/// button.
		/// </summary>
		public void  DrawOkashiInfo(kairo.unity.ui.Graphics g)
		{
			// The move-order selector is drawn before the window so that the window is painted
			// over it.
			if(type_ == TYPE_OKASHI_MOVESALE_INFO_SET)
			{
				DrawMoveOrderSelect(g, false);
			}
			
			// When Sweets.infoNow_ is false, the panel shows the sweets being created. This flag
			// also hides the trend gauge, price, customer count and per-type bottom buttons, and
			// adds the finish button on every page.
			bool nowCreate = !Sweets.infoNow_;
			
			// Everything below reads only tempDetSweets, so this copy must happen before any
			// drawing. Each page then shows the same data.
			if(nowCreate)
			{
				Sweets.GetInstance().CopySweets(tempDetSweets);
			}
			else
			{
				infoSweets_.CopySweets(tempDetSweets);
			}


			//情報
			if(scrollValue_ == 0)
			{
				// The title is chosen by type_ in a fixed order, and the first match wins. For
				// example, a creating sweets with type 47 still gets the recipe-list title,
				// because type 47 is tested first. In the creating case the counter reads
				// scrollValue_+1 over 3, so page 0 shows 1/3. Type 36 shows the shelf number out
				// of 7.
				if(type_ == 47){
					//アイテム使用商品ﾚｼﾋﾟ一覧
					MyFormBase.apdat_.DrawWindow(g, 220, 180, (10), MyFormBase.LT("<0>情報 <1>/<2>", "商品ﾚｼﾋﾟ\t"+ ( nowAllRecipeSelectId+1)+"\t"+GameForm.GetHaveRecipeAmount()));
				}else if(type_ == 36){
					//棚に配置の商品情報
					MyFormBase.apdat_.DrawWindow(g, 220, 180, (10), MyFormBase.LT("棚の商品情報 <0>/<1>", (GameForm.selectShelf_ + 1) +"\t"+7));
				}else if(nowCreate || type_==42){
					//創作中画面 & 商品ﾚｼﾋﾟ一覧画面
					MyFormBase.apdat_.DrawWindow(g, 220, 180, (10), MyFormBase.LT("<0>情報 <1>/<2>", "商品ﾚｼﾋﾟ\t" + (scrollValue_+1) + "\t" + 3));
				}else if(type_ == 70){
					//商品ﾚｼﾋﾟ一覧
					MyFormBase.apdat_.DrawWindow(g, 220, 180, (10), MyFormBase.LT("<0>情報", "商品ﾚｼﾋﾟ"));
				}else if(type_ == TYPE_OKASHI_OSUSUME_INFO){
					//おすすめお菓子情報
					MyFormBase.apdat_.DrawWindow(g, 220, 180, (10), "現在のオススメお菓子");
				}else{
					//その他
					MyFormBase.apdat_.DrawWindow(g, 220, 180, (10), MyFormBase.LT("<0>情報 <1>/<2>", "商品ﾚｼﾋﾟ\t" + (nowSelectRecipeNo_+1) + "\t" + GameForm.GetHaveRecipeAmount()));
				}

				MyFormBase.apdat_.DrawBox(g, 18, 78, 220, 199);

				kairo.unity.ui.Font font = g.GetFont(null);
				int oldFontSize = font.GetSize();
				
				// For non-Japanese text the font is set to size 10. The old size is saved first so
				// it can be put back at the end of the page.
				if(!MyFormBase.Jp()){
					font.SetSize((10), true);
					g.SetFont(font);
				}
				
				//棚の未開放の表示
				if(type_ == 36 && !((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).available_){
					// A locked shelf returns here right after the unavailable message. Nothing
					// below is drawn or registered: no bottom button, no arrows, no scroll bar and
					// no close-button touch area.
					NotAvailDraw(g);
					return;
				}
				
				// These two dashed lines mark the top and bottom of the right-hand column, at y 86
				// and 191.
				AppData.GetInstance().DrawHasen(g, 122, 86, 93, 1);
				AppData.GetInstance().DrawHasen(g, 122, 191, 93, 1);
				
				//----------------------------------------------------------
				//レシピ販売情報
				
				MakingForm.CulcResult();
				// x and y shift the sweets preview block by 4 and 15 pixels. Its background
				// rectangle, clip rectangle and sprite all add them, so changing one value moves
				// the whole block together.
				int x = 4;
				int y = 15;
				g.SetColor(231, 172, 121);//精度の背景色
				g.DrawRect((float)(18 + x) , (float)(68 + y), (float)95.0, (float)111.0);
				int oldTranslateY = g.GetOriginY();
				// The clip keeps the sweets picture inside the preview area. ClearClip must follow
				// before any other drawing.
				g.SetClip(20+x, (float)70 + y - 10, (float)92.0, (float)118.0);
				AppData.resCom_.DrawSeb(g, 20 + x, (float)70 + y, 72, 1);
				// The current origin Y from GetOriginY is added to the draw y here and is also
				// passed to DrawParamData.
				tempDetSweets.DrawWithoutEffect(g, 5 + x, 7 + y -16+oldTranslateY);
				g.ClearClip();
				
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				
				if(nowCreate)
				{
					//創作中の場合
					g.DrawString("創作中のお菓子", (float)40, (float)63, 1);
				}
				else
				{
				
					// Japanese names are clipped to a 113 by 14 box. Other languages go through
					// TextLayout with a width of 140, starting 8 pixels further left.
					if(Jp())
					{
						g.SetClip(40, (float)63, (float)113, (float)14);
						g.DrawText(tempDetSweets.name_, (float)40, (float)63, (float)113, 1);	//原材料の下の名前(手製その他)の場所（そのままの位置に配置したい部分）
						g.ClearClip();
					}else{
						TextLayout.Draw(g, tempDetSweets.name_, 32, 63, 140, 10, g.GetColor(), 2, 33);	//原材料の下の名前(手製その他)の場所（そのままの位置に配置したい部分）
					}
				}
				
				// The material icon is a frame-0 background from sprite 4 with the material sprite
				// on top, both at the same point. Non-Japanese layouts move the pair 7 pixels
				// left.
				int inputX = 20;
				int inputY = 62;
				if(Jp()){
					AppData.resBox_.DrawSeb(g, (inputX+5), (float)(inputY+3), 4, 0);
					AppData.resBox_.DrawSeb(g, (inputX+5), (float)(inputY+3), 0, Sweets.GetShelfMaterialDrawID(tempDetSweets.GetMainMaterialID()));	//原材料
				}else{
					AppData.resBox_.DrawSeb(g, (inputX+5-7), (float)(inputY+3), 4, 0);
					AppData.resBox_.DrawSeb(g, (inputX+5-7), (float)(inputY+3), 0, Sweets.GetShelfMaterialDrawID(tempDetSweets.GetMainMaterialID()));	//原材料
				}
				
				// The trend label and gauge sit further right in non-Japanese layouts, at 174 and
				// 198 instead of 160 and 190.
				if(!nowCreate)
				{
					g.SetColor(AppData.COLOR_TEXT_BLUE);
					if(Jp()){
						g.DrawString("流行", (float)160.0, (float)63.0);
						GameForm.DrawTrendGauge2(g, 190, 62, tempDetSweets.GetTrendBoost());
					}else{
						g.DrawString("流行", (float)174.0, (float)63.0);
						GameForm.DrawTrendGauge2(g, 198, 62, tempDetSweets.GetTrendBoost());
					}
				}
				
				DrawParamData(g, tempDetSweets, 0, oldTranslateY);
				
				
				if(!nowCreate)
				{
					// The price tag shows the sum of the base and bonus sell prices. For example,
					// a price of 300 with a bonus of 50 shows 350.
					AppData.GetInstance().DrawNehudaNumImage(g, TYPE_SELECT_TIME, (long)(tempDetSweets.sellPrice_+tempDetSweets.bonusSellPrice_), 62, 174, 2);
				}
				
				DrawOrder(g, tempDetSweets, 26, 87);
				
				int bonusOffsetX = 0;
				int bonusOffsetY = -1;
				// (frame_/10)%2 is 0 for frames 0 to 9, 20 to 29 and so on, so the bonus figure
				// blinks in 10-frame steps. It is drawn 45 right and 13 down from the price tag,
				// and only when the bonus is above zero.
				if((frame_/10)%2 == 0)
				{
					//明るく光る
					bonusOffsetX = 45;
					bonusOffsetY = 13;
					if( tempDetSweets.bonusSellPrice_ > 0 )
					{
						AppData.GetInstance().DrawNumImage(g, 297, (long)tempDetSweets.bonusSellPrice_, 62+bonusOffsetX, 174+bonusOffsetY, 4);
					}
				}
				
				if(nowCreate)
				{
					//では作る
					g.SetColor(AppData.COLOR_SELECT_FILL);
					g.FillRect(70, (float)201.0, (float)100.0, (float)16.0);
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					g.DrawString("これで完成する", 120, 203.0f, 2);
					AppData.resCom_.seb[6].Draw(g, (float)175.0, 210, AppData.resCom_.img, -1);
					
					// This finish button is repeated on all three pages, so creation can be
					// confirmed from any of them.
					int halfWidth = 120;
					int height = 30;
					// With x = 120 - halfWidth and width halfWidth*2, the touch area is
					// centred on x 120; height 30 centred on y 209 gives y 194 to 224.
					surface.GameView.AddTouch(g, 2, 120-halfWidth, 209-height/2, halfWidth*2, height);
				}

				int peopleImgY = 0;
				AppData.resCom_.DrawSeb(g, 127, 168+peopleImgY, 127);	//お客さんの人数
				if(!nowCreate){
					// The six population fields are summed, and MakingForm.CheckSamplingPopGrade
					// turns the total into the sprite frame for the customer-count icon. While
					// creating, "--" is drawn instead.
					int totalPop = 0;
					totalPop += tempDetSweets.popChild_man_;
					totalPop += tempDetSweets.popChild_woman_;
					totalPop += tempDetSweets.popYoung_man_;
					totalPop += tempDetSweets.popYoung_woman_;
					totalPop += tempDetSweets.popElder_man_;
					totalPop += tempDetSweets.popElder_woman_;
					AppData.resCom_.DrawSeb(g, 198, (171+peopleImgY), 100, MakingForm.CheckSamplingPopGrade(totalPop));	//人数の数量
				}else{
					g.SetColor(0, 0, 0);
					g.DrawString("--", 198, (171+peopleImgY));	//人数の数量
				}
				
				
				
				// This restores the size saved at the top of the page. The bottom section then
				// reads and resizes the font again on its own.
				font.SetSize(oldFontSize, true);
				g.SetFont(font);
			}
			//情報（詳細表示）
			else if(scrollValue_ == 1)
			{
				// The detail page repeats the title, box, font and locked-shelf steps of page 0.
				// Changes to that shared part must be made in all three pages.
				if(type_ == 47){
					//アイテム使用商品ﾚｼﾋﾟ一覧
					MyFormBase.apdat_.DrawWindow(g, 220, 180, (10), MyFormBase.LT("<0>情報 <1>/<2>", "商品ﾚｼﾋﾟ\t"+ ( nowAllRecipeSelectId+1)+"\t"+GameForm.GetHaveRecipeAmount()));
				}else if(type_ == 36){
					//棚に配置の商品情報
					MyFormBase.apdat_.DrawWindow(g, 220, 180, (10), MyFormBase.LT("棚の商品情報 <0>/<1>", (GameForm.selectShelf_ + 1) +"\t"+7));
				}else if(nowCreate || type_==42){
					//創作中画面 & 商品ﾚｼﾋﾟ一覧画面
					MyFormBase.apdat_.DrawWindow(g, 220, 180, (10), MyFormBase.LT("<0>情報 <1>/<2>", "商品ﾚｼﾋﾟ\t" + (scrollValue_+1) + "\t" + 3));
				}else if(type_ == 70){
					//商品ﾚｼﾋﾟ一覧
					MyFormBase.apdat_.DrawWindow(g, 220, 180, (10), MyFormBase.LT("<0>情報", "商品ﾚｼﾋﾟ"));
				}else if(type_ == TYPE_OKASHI_OSUSUME_INFO){
					//おすすめお菓子情報
					MyFormBase.apdat_.DrawWindow(g, 220, 180, (10), "現在のオススメお菓子");
				}else{
					//その他
					MyFormBase.apdat_.DrawWindow(g, 220, 180, (10), MyFormBase.LT("<0>情報 <1>/<2>", "商品ﾚｼﾋﾟ\t" + (nowSelectRecipeNo_+1) + "\t" + GameForm.GetHaveRecipeAmount()));
				}

				MyFormBase.apdat_.DrawBox(g, 18, 78, 220, 199);

				kairo.unity.ui.Font font = g.GetFont(null);
				int oldFontSize = font.GetSize();
				
				if(!MyFormBase.Jp()){
					font.SetSize((10), true);
					g.SetFont(font);
				}
				
				//棚の未開放の表示
				if(type_ == 36 && !((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).available_){
					NotAvailDraw(g);
					return;
				}
				
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				
				if(nowCreate)
				{
					//創作中の場合
					g.DrawString("創作中のお菓子", (float)40, (float)63, 1);
				}
				else
				{
				
					if(Jp())
					{
						g.SetClip(40, (float)63, (float)113, (float)14);
						g.DrawString(tempDetSweets.name_, (float)40, (float)63, 1);	//原材料の下の名前(手製その他)の場所（そのままの位置に配置したい部分）
						g.ClearClip();
					}else{
						TextLayout.Draw(g, tempDetSweets.name_, 32, 63, 140, 10, g.GetColor(), 2, 33);	//原材料の下の名前(手製その他)の場所（そのままの位置に配置したい部分）
					}
				}

				// Six dashed row lines, 21 pixels apart from y 86 to 191, split the detail area
				// into five rows.
				AppData.GetInstance().DrawHasen(g, 25, 86, 190, 1);
				AppData.GetInstance().DrawHasen(g, 25, 107, 190, 1);
				AppData.GetInstance().DrawHasen(g, 25, 128, 190, 1);
				AppData.GetInstance().DrawHasen(g, 25, 149, 190, 1);
				AppData.GetInstance().DrawHasen(g, 25, 170, 190, 1);
				AppData.GetInstance().DrawHasen(g, 25, 191, 190, 1);

				int inputX = 20;
				int inputY = 62;
				if(Jp()){
					AppData.resBox_.DrawSeb(g, (inputX+5), (float)(inputY+3), 4, 0);
					AppData.resBox_.DrawSeb(g, (inputX+5), (float)(inputY+3), 0, Sweets.GetShelfMaterialDrawID(tempDetSweets.GetMainMaterialID()));	//原材料
				}else{
					AppData.resBox_.DrawSeb(g, (inputX+5-7), (float)(inputY+3), 4, 0);
					AppData.resBox_.DrawSeb(g, (inputX+5-7), (float)(inputY+3), 0, Sweets.GetShelfMaterialDrawID(tempDetSweets.GetMainMaterialID()));	//原材料
				}
				
				// The detail text uses size 8 for non-Japanese layouts. It is restored right after
				// the two detail calls, so the label drawn after them uses the earlier size again.
				kairo.unity.ui.Font detailFont = g.GetFont(null);
				int detailFontSize = detailFont.GetSize();
				if(!MyFormBase.Jp()){
					detailFont.SetSize((8), true);
					g.SetFont(detailFont);
				}
				
				DrawOkashiPop(g, tempDetSweets);
				
				DrawOkashiMoreDetail(g, tempDetSweets);
				
				detailFont.SetSize(detailFontSize, true);
				g.SetFont(detailFont);
				
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString("詳細情報", 220, 63, 4);
				
				if(nowCreate)
				{
					//では作る
					g.SetColor(AppData.COLOR_SELECT_FILL);
					g.FillRect(70, (float)201.0, (float)100.0, (float)16.0);
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					g.DrawString("これで完成する", 120, 203.0f, 2);
					AppData.resCom_.seb[6].Draw(g, (float)175.0, 210, AppData.resCom_.img, -1);
					
					int halfWidth = 120;
					int height = 30;
					surface.GameView.AddTouch(g, 2, 120-halfWidth, 209-height/2, halfWidth*2, height);
				}
				
				font.SetSize(oldFontSize, true);
				g.SetFont(font);
			}else if(scrollValue_ >= 2)
			{
				// Pages from index 2 upward all draw the same trend-boost window. Any scrollValue_
				// of 2 or more lands here.
				if(type_ ==  47)
				{
					MyFormBase.apdat_.DrawWindow(g, 220, 180, (10), MyFormBase.LT("<0>情報 <1>/<2>", "商品ﾚｼﾋﾟ\t"+ ( nowAllRecipeSelectId+1)+"\t"+GameForm.GetHaveRecipeAmount()));
				}
				else if(type_ == 36)
				{
					//棚に配置の商品情報
					MyFormBase.apdat_.DrawWindow(g, 220, 180, (10), MyFormBase.LT("棚の商品情報 <0>/<1>", (GameForm.selectShelf_ + 1) +"\t"+7));
				}
				else if(nowCreate || type_==42)
				{
					//創作中画面 & 商品ﾚｼﾋﾟ一覧画面
					MyFormBase.apdat_.DrawWindow(g, 220, 180, (10), MyFormBase.LT("<0>情報 <1>/<2>", "商品ﾚｼﾋﾟ\t" + (scrollValue_+1) + "\t" + 3));
				}else if(type_ == 70){
					//商品ﾚｼﾋﾟ一覧
					MyFormBase.apdat_.DrawWindow(g, 220, 180, (10), MyFormBase.LT("<0>情報", "商品ﾚｼﾋﾟ"));
				}else if(type_ == TYPE_OKASHI_OSUSUME_INFO){
					//おすすめお菓子情報
					MyFormBase.apdat_.DrawWindow(g, 220, 180, (10), "現在のオススメお菓子");
				}
				else
				{
					MyFormBase.apdat_.DrawWindow(g, 220, 180, (10), MyFormBase.LT("<0>情報 <1>/<2>", "商品ﾚｼﾋﾟ\t" + (nowSelectRecipeNo_+1) + "\t" + GameForm.GetHaveRecipeAmount()));
				}

				MyFormBase.apdat_.DrawBox(g, 18, 78, 220, 199);

				kairo.unity.ui.Font font = g.GetFont(null);
				int oldFontSize = font.GetSize();
				
				if(!MyFormBase.Jp()){
					font.SetSize((10), true);
					g.SetFont(font);
				}
				
				//棚の未開放の表示
				if(type_ == 36 && !((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).available_){
					NotAvailDraw(g);
					return;
				}
				
				// DrawAllTrendBoostWindow fills the body of this page from tempDetSweets.
				DrawAllTrendBoostWindow(g, tempDetSweets);
				
				if(nowCreate)
				{
					//では作る
					g.SetColor(AppData.COLOR_SELECT_FILL);
					g.FillRect(70, (float)201.0, (float)100.0, (float)16.0);
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					g.DrawString("これで完成する", 120, 203.0f, 2);
					AppData.resCom_.seb[6].Draw(g, (float)175.0, 210, AppData.resCom_.img, -1);
					
					int halfWidth = 120;
					int height = 30;
					surface.GameView.AddTouch(g, 2, 120-halfWidth, 209-height/2, halfWidth*2, height);
				}

				font.SetSize(oldFontSize, true);
				g.SetFont(font);
			}
			
			// The bottom section sets its own font, so it does not depend on which page ran above.
			kairo.unity.ui.Font fontN = g.GetFont(null);
			int oldFontSizeN = fontN.GetSize();
			
			if(!MyFormBase.Jp()){
				fontN.SetSize((10), true);
				g.SetFont(fontN);
			}
			
			// The bottom button is skipped for sweets being created, because they already have the
			// finish button. It is also skipped for type 36, whose swap button and arrows are
			// drawn in a separate block further down.
			if(!nowCreate && type_ != 36)
			{
				// The branches are tested in order: type 42, 47, move-sale, 100, recommended, 111,
				// then page 0 for other types except 70, and finally the sales figures.
				if(type_ == 42){
					g.SetColor(AppData.COLOR_SELECT_FILL);
					g.FillRect(54, (float)201.0, (float)132.0, (float)15.0);
					g.SetColor(22,22,22);
					g.DrawString(LT("この<0>を陳列する", "商品ﾚｼﾋﾟ"), 120.0f, (float)203.0, 2);
						
					AppData.resCom_.seb[6].Draw(g, (float)191.0, (float)209.0, AppData.resCom_.img, -1);
					
					// Every per-type button registers touch id 2 at the same place. Which action
					// follows depends on type_, not on the id.
					int halfWidth = 160;
					int height = 30;
					// halfWidth 160 makes this touch area 320 wide, centred on x 120, which
					// is wider than the drawn button.
					surface.GameView.AddTouch(g, 2, 120-halfWidth, 209-height/2, halfWidth*2, height);
				}
				else if(type_ == 47)
				{
					
					//友人のお菓子（創作中の時は存在しないため考えない）
					if(tempDetSweets.CheckFriendSweets()){
						// For friend sweets in types 47 and 111, only a message is drawn and no
						// touch area is added. The action cannot be started for them.
						g.SetColor(22,22,22);
						g.DrawString(LT("ﾌﾚﾝﾄﾞの<0>は使用できません", "商品ﾚｼﾋﾟ"), 120.0f, (float)203.0, 2);
					}else{
						//ボタンの表示（下記追加）
						g.SetColor(AppData.COLOR_SELECT_FILL);
						g.FillRect(47, (float)201.0, (float)142.0, (float)15.0);
						g.SetColor(22,22,22);
						g.DrawString(LT("この<0>で挑戦する", "商品ﾚｼﾋﾟ"), 120.0f, (float)203.0, 2);
						
						AppData.resCom_.seb[6].Draw(g, (float)194.0, (float)209.0, AppData.resCom_.img, -1);
						
						int halfWidth = 160;
						int height = 30;
						surface.GameView.AddTouch(g, 2, 120-halfWidth, 209-height/2, halfWidth*2, height);
					}
				}
				else if(type_ == TYPE_OKASHI_MOVESALE_INFO_SET)
				{
					//ボタンの表示（下記追加）
					g.SetColor(AppData.COLOR_SELECT_FILL);
					g.FillRect(47, (float)201.0, (float)142.0, (float)15.0);
					g.SetColor(22,22,22);
					g.DrawString(LT("この<0>を販売する", "商品ﾚｼﾋﾟ"), 120.0f, (float)203.0, 2);
					
					AppData.resCom_.seb[6].Draw(g, (float)194.0, (float)209.0, AppData.resCom_.img, -1);
					
					int halfWidth = 160;
					int height = 30;
					surface.GameView.AddTouch(g, 2, 120-halfWidth, 209-height/2, halfWidth*2, height);
				}else if(type_ == 100){
					//ボタンの表示（下記追加）
					g.SetColor(AppData.COLOR_SELECT_FILL);
					g.FillRect(47, (float)201.0, (float)142.0, (float)15.0);
					g.SetColor(22,22,22);
					g.DrawString(LT("この<0>を強化する", "商品ﾚｼﾋﾟ"), 120.0f, (float)203.0, 2);
					
					AppData.resCom_.seb[6].Draw(g, (float)194.0, (float)209.0, AppData.resCom_.img, -1);
					
					int halfWidth = 160;
					int height = 30;
					surface.GameView.AddTouch(g, 2, 120-halfWidth, 209-height/2, halfWidth*2, height);
				}else if(type_ == TYPE_OKASHI_OSUSUME_INFO){
					//ボタンの表示（下記追加）
					g.SetColor(AppData.COLOR_SELECT_FILL);
					g.FillRect(47, (float)201.0, (float)142.0, (float)15.0);
					g.SetColor(22,22,22);
					g.DrawString("ｵｽｽﾒお菓子を変更する", 120.0f, (float)203.0, 2);
					
					AppData.resCom_.seb[6].Draw(g, (float)194.0, (float)209.0, AppData.resCom_.img, -1);
					
					int halfWidth = 160;
					int height = 30;
					surface.GameView.AddTouch(g, 2, 120-halfWidth, 209-height/2, halfWidth*2, height);
				}else if(type_ == 111){
					//友人のお菓子
					if(tempDetSweets.CheckFriendSweets()){
						g.SetColor(22,22,22);
						g.DrawString(LT("ﾌﾚﾝﾄﾞの<0>は設定できません", "商品ﾚｼﾋﾟ"), 120.0f, (float)203.0, 2);
					}else{
						//ボタンの表示（下記追加）
						g.SetColor(AppData.COLOR_SELECT_FILL);
						g.FillRect(60, (float)201.0, (float)120.0, (float)15.0);
						g.SetColor(22,22,22);
						g.DrawString("ｵｽｽﾒお菓子に設定", 120.0f, (float)203.0, 2);
						
						AppData.resCom_.seb[6].Draw(g, (float)184.0, (float)209.0, AppData.resCom_.img, -1);
						
						int halfWidth = 160;
						int height = 30;
						surface.GameView.AddTouch(g, 2, 120-halfWidth, 209-height/2, halfWidth*2, height);
					}
				}else if(scrollValue_ == 0 && type_ != 70)
				{
					// On page 0, friend sweets show the shop and friend name in blue markup. Own
					// sweets get a rename button instead.
					if(tempDetSweets.CheckFriendSweets()){
						g.SetColor(AppData.COLOR_TEXT_BLACK);
						g.DrawString2(LT("<0> の <1> 作", "<co=005AFF>" + tempDetSweets.GetFriendShopName() + "</co>\t<co=005AFF>"  + tempDetSweets.GetFriendName() + "</co>"), 120, 203.0f, 2);
					}else{
						g.SetColor(AppData.COLOR_SELECT_FILL);
						g.FillRect(77, (float)201.0, (float)82.0, (float)15.0);
						g.SetColor(AppData.COLOR_TEXT_BLACK);
						g.DrawString2("名前を変える", 120.0f, (float)203.0, 2);
						
						AppData.resCom_.seb[6].Draw(g, (float)164.0, (float)209.0, AppData.resCom_.img, -1);
						
						int halfWidth = 160;
						int height = 30;
						surface.GameView.AddTouch(g, 2, 120-halfWidth, 209-height/2, halfWidth*2, height);
					}
				}else{
					//対象の商品の売上と利益の表示
					//コンプ、ランキング、アイテム使用、おすすめ商品の表示の場合は利益・売上を見れなくする

					g.DrawString2("<co=1941FF>"+LT("売上")+"</co>", 33, 203.0f);
					// This else branch covers type 70 on every page and the other unmatched types
					// on pages 1 and 2. It shows the units sold and the total money from sales.
					g.DrawString2("<co=1941FF>"+LT("利益")+"</co>", 107, 203.0f);
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					g.DrawString(LT("<0>個", (long)tempDetSweets.totalSellAmount_), 96, 203.0f, 4);
					g.DrawString(AppData.CommaSeparate(tempDetSweets.totalSellMoney_)+apdat_.GetCurrncy(), 207, 203.0f, 4);
				}
				
				//左右の矢印（レシピ選択の時は出さない）
				if(type_ == 42 || type_ == 70 || type_ == TYPE_OKASHI_OSUSUME_INFO)
				{}else
				{
					// frame_%20/5 goes 0, 1, 2, 3 over each 20 frames, for example 0 at frame 4
					// and 3 at frame 19. The arrows therefore move up to 3 pixels outward and snap
					// back. Types 42, 70 and recommended get no arrows.
					surface.GameView.AddTouch(g, 1, 120-ARROR_WIDTH-6-frame_%20/5, 47, AppData.resCom_.seb[16], 3, 16);
					surface.GameView.AddTouch(g, 1, 120+ARROR_WIDTH+3+frame_%20/5, 47, AppData.resCom_.seb[16], 2, 18);
				}
				
				// The new-sweets icon blinks in 8-frame steps and shows only on page 0. Type 36
				// gets the same icon in the block below, since it never enters this section.
				if(tempDetSweets.CheckNewSweets() && scrollValue_==0)
				{
					//新作商品アイコン
					AppData.resCom_.DrawSeb(g, 29, 167, 193, ((frame_/8)%2));
				}
			}
			
			if(!nowCreate && type_ == 36 && tempDetSweets.CheckNewSweets() && scrollValue_==0)
			{
				//新作商品アイコン
				AppData.resCom_.DrawSeb(g, 29, 167, 193, ((frame_/8)%2));
			}
			
			// The friend icon is drawn 3 pixels up and to the left of the material icon, on every
			// page, and blinks in 10-frame steps.
			if(tempDetSweets.CheckFriendSweets())
			{
				//友人のお菓子アイコン
				int inputX = 20;
				int inputY = 62;
				AppData.resCom_.DrawSeb(g, (inputX+5-3), (inputY+3-3), 264, ((frame_/10)%2));
			}
			
			
			//レシピのページ目次表示
			int posX = 223;
			int posY = 79;
			int scrollBarHeight = 120;
			int scrollBarWidth = 4;
			
			// The scroll bar shows scrollPageNow_ out of 1+comboPageAmount_ pages, not
			// scrollValue_.
			MyFormBase.apdat_.DrawVerticalScroll2(g, posX, posY, scrollBarWidth, scrollBarHeight, scrollPageNow_, (1+comboPageAmount_), 1);
			
			// Shelf view only: the swap button's touch area spans x 0 to 240. The arrows are added
			// here because type 36 skips the bottom section above.
			if(type_ == 36){
				g.SetColor(AppData.COLOR_TEXT_BLACK);	//左右の矢印（ボタンとしてGameViewに登録されるので、文字を大きくすると指のアイコン用の座標にも掛かってしまうから先に書いて前面に描画されるようにする）
				
				g.SetColor(AppData.COLOR_SELECT_FILL);
				g.FillRect(65, (float)201.0, (float)110.0, (float)15.0);
				g.SetColor(22, 22, 22);
				g.DrawString(LT("<0>の入れ替え", "商品ﾚｼﾋﾟ"), 120.0f, (float)203.0, 2);
				
				AppData.resCom_.seb[6].Draw(g, (float)180.0, (float)209.0, AppData.resCom_.img, -1);
				
				int halfWidth = 120;
				int height = 30;
				surface.GameView.AddTouch(g, 2, 120-halfWidth, 209-height/2, halfWidth*2, height);
			
				//左右の矢印（レシピ選択の時は出さない）
				surface.GameView.AddTouch(g, 1, 120-ARROR_WIDTH-6-frame_%20/5, 47, AppData.resCom_.seb[16], 3, 16);
				surface.GameView.AddTouch(g, 1, 120+ARROR_WIDTH+3+frame_%20/5, 47, AppData.resCom_.seb[16], 2, 18);
			}
				
			fontN.SetSize(oldFontSizeN, true);
			g.SetFont(fontN);
			
			surface.GameView on = surface.GameView.GetInstance();
			kairo.unity.ui.Image closeImg = AppData.resCom_.img[(397)];
			// The close image is drawn at half its size and centred across the game width. For
			// example, a 120-pixel image in a 240-wide game gives iw 60 and ix 90.
			int iw = closeImg.GetWidth() / 2;
			int ih = closeImg.GetHeight() / 2;
			int ix = (on.GetGameWidth() - iw) / 2;
			int iy = 225;
			g.DrawScaledImage(closeImg, ((float)(ix)), ((float)(iy)), ((float)(iw)), ((float)(ih)), 0, 0, (closeImg.GetWidth()), (closeImg.GetHeight()));
			// The touch rectangle matches the drawn half-size image exactly.
			surface.GameView.AddTouch(g, 37, ix, iy, iw, ih);
		}
		
		/// <summary>
		/// Draws the power-up window for production area nowProExpId_. It shows the name, level,
		/// quality, contract price and needed experience, plus the level-up animations driven by
		/// frame_ and the level-up fields.
		/// </summary>
		public void  DrawProductionGetExpWindow(kairo.unity.ui.Graphics g)
		{
			MyFormBase.apdat_.DrawWindow(g, 220, 180, (10), "産地のﾊﾟﾜｰｱｯﾌﾟ");
			MyFormBase.apdat_.DrawBox(g, 18, 78, 220, 199);

			
			// id is used to index GameForm.productionLv_ throughout this method.
			int id = nowProExpId_;
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			int x = 79;
			int y = 62;
			g.DrawString(GameForm.GetProductionName(id), x, y, 2);
			
			int numImgX = 168;
			int numImgY = 65;
			AppData.resCom_.DrawSeb(g, numImgX, numImgY, 155);
			// Levels are stored from 0 and shown from 1, so stored level 0 displays as 1 and the
			// top stored level 9 displays as 10.
			AppData.GetInstance().DrawNumImage(g, 120, (GameForm.productionLv_[id]+1), 220, 63, 4);

			if(scrollValue_ == 0)
			{
				int descY = 98;
				AppData.resCom_.DrawSeb(g,100,descY,295); //説明文の外
				g.DrawString(GameForm.GetProductionCaption(id), 120, descY+85, 2);	//説明文
				
				apdat_.DrawHasen(g, 30, 178, 180, 1);

				

				g.SetColor(AppData.COLOR_TEXT_BLUE);
				int y2 = 84;
				// Stored level 9 is the top. Below it, areas with id under 10 that are still at
				// level 0 say "until next area", and all other cases say "until level up".
				if(GameForm.productionLv_[id] == 9)
				{
					g.DrawString("最高レベルです", 162, y2, 2);
				}
				else
				{
					if(GameForm.productionLv_[id] == 0 && id < 10){
						//次の産地開放まで
						g.DrawString("次の産地まであと", 162, y2, 2);
					}else{
						//ＸＸ産地ﾚﾍﾞﾙｱｯﾌﾟまで
						g.DrawString("ﾚﾍﾞﾙｱｯﾌﾟまであと", 162, y2, 2);
					}
				}
				
				g.SetColor(AppData.COLOR_TEXT_BLUE);
				g.DrawString("品質", 28, 142);
				int quality = GameForm.GetProductionQuality(id);
				AppData.GetInstance().DrawNumImage(g, 120, quality, 91, 143, 4);
				
				int contractPrice = GameForm.GetProductionContract(id);

				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString2("<co=0000FF>"+LT("月間契約金")+"</co>" + AppData.CommaSeparate((long) contractPrice)+apdat_.GetCurrncy(), 120, descY+66, 2);	//価格
				
				// Below the top level, the needed experience comes from DrawProductionNeedExp. At
				// the top level, three zeros are drawn 22 pixels apart in the same column.
				if(GameForm.productionLv_[id] < 9){
					DrawProductionNeedExp(g, id);
				}else{
					int numX = 183;
					int numY = 102;
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					AppData.GetInstance().DrawNumImage(g, 120, 0, numX, numY, 2);
					AppData.GetInstance().DrawNumImage(g, 120, 0, numX, numY+22, 2);
					AppData.GetInstance().DrawNumImage(g, 120, 0, numX, numY+44, 2);
				}
				
				int addId = 0;
				// Ids 0 to 10 map to background image id+14, so id 3 uses image 17. Any other id
				// keeps addId at 0.
				switch(id)
				{
				case 0:
					addId = 14;
					break;
				case 1:
					addId = 15;
					break;
				case 2:
					addId = 16;
					break;
				case 3:
					addId = 17;
					break;
				case 4:
					addId = 18;
					break;
				case 5:
					addId = 19;
					break;
				case 6:
					addId = 20;
					break;
				case 7:
					addId = 21;
					break;
				case 8:
					addId = 22;
					break;
				case 9:
					addId = 23;
					break;
				case 10:
					addId = 24;
					break;
				}

				g.DrawImage(AppData.resBack_.img[addId], 25, 88);	//横縞の背景画像
				// The fireworks are drawn before the blinking overlay, so the overlay sits on top
				// of them.
				DrawProductionLvUpSpecialHanabi(g);
				if( productionLvUpSpecialHanabi_ > 0 || productionLvUpDone_ )
				{
					if((frame_/10)%2 == 0)
					{
						// The overlay frame follows productionLvUpSpecialHanabi_ in pairs: 17 and
						// 16 give 0, 15 and 14 give 1, 13 and 12 give 2, 11 and 10 give 1. Any
						// other value, including productionLvUpDone_ with the counter at 0, gives
						// 0.
						int seb = 0;
						if(productionLvUpSpecialHanabi_ == 17 || productionLvUpSpecialHanabi_ == 16)
						{
							seb = 0;
						}
						else if(productionLvUpSpecialHanabi_ == 15 || productionLvUpSpecialHanabi_ == 14)
						{
							seb = 1;
						}
						else if(productionLvUpSpecialHanabi_ == 13 || productionLvUpSpecialHanabi_ == 12)
						{
							seb = 2;
						}
						else if(productionLvUpSpecialHanabi_ == 11 || productionLvUpSpecialHanabi_ == 10)
						{
							seb = 1;
						}
						
						AppData.resCom_.DrawSeb(g, 38, 101, 59, seb);
					}
				}
				
				if(productionLvUpDone_)
				{
					if((frame_/10)%2 == 0)
					{
						// The gain is the quality after the level-up minus the quality before it.
						// For example, 40 before and 45 after blinks 5 under the quality figure.
						int plus = nowQuality_ - beforeQuality_;
						AppData.GetInstance().DrawNumImage(g, 296, plus, 91, 153, 4);
					}
				}
			}
			
			// The icon appears only after frame 115, once santiSkillWait_ and all three rest
			// counters are 0. It then blinks in 18-frame steps.
			if(frame_ >= 115 && santiSkillWait_ == 0 && productUpExpRest_App == 0 && productUpExpRest_Tas == 0 && productUpExpRest_Fla == 0 && (frame_/18)%2 == 0)
			{
				AppData.resCom_.DrawSeb(g,216,207, 10);
			}
			
			if(main.AppData.WeeklyBonusNow(4))
			{
				// Adding (frame_/10)%2-2 moves the day info between y 201 and 202 every 10 frames.
				GameForm.DrawYoubiInfo2(g, 58, 203+(frame_/10)%2-2, 6);
			}
		}
	}
}
