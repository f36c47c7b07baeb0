/*
 * Draws the screen for using an item on a material: a white backdrop, the equip list, a boxed
 * preview of the material with level gauge and stats, the amount picker, and a timed animation
 * that applies the item. DrawUseItem computes the stat deltas only while useItemEffectFrame_ is 0,
 * so they stay fixed once the animation starts. While that counter is above 0 it acts as a clock:
 * rising sprites award experience into itemUseRestUpExp_ as they pass a line, and staggered
 * windows apply each stat change to tempDetailMaterial. Flags on the partial class (itemExpUp_,
 * itemMowa_, the *Changed_ flags) are only set here, never cleared, so each event fires at most
 * once until they are cleared.
 */
using UnityEngine;

using java.lang;
using java.util;
using kairo.unity.ui;
using kairo.unity.surface;

using Graphics = kairo.unity.ui.Graphics;

namespace form
{
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		/// <summary>
		/// Clears the whole game area, not just the window, to white before the item-use window is
		/// drawn over it.
		/// </summary>
		public void DrawUseItemBack(kairo.unity.ui.Graphics g)
		{
			g.SetColor(255, 255, 255);
			g.FillRect(0, 0, view_.GetGameWidth(), view_.GetGameHeight());
		}

		private void DrawUseItem (kairo.unity.ui.Graphics g)
		{
			int screenOriginX = g.GetOriginX ();
			int screenOriginY = g.GetOriginY ();

			// Centers a window of height ITEM_USE_WINDOW_H vertically; on a screen shorter than
			// the window the offset is clamped to 0 so the top stays visible.
			int screenUpY = (view_.GetGameHeight () - ITEM_USE_WINDOW_H) / 2;
			if (screenUpY < 0) {
				screenUpY = 0;
			}
			// Everything below uses coordinates relative to this shifted origin; the saved origin
			// is put back at the end.
			g.SetOrigin (0, screenUpY);

			int BASE_ADD_Y = 4;

			DrawSelectEquipWindow (g, 48 + BASE_ADD_Y, true);

			int MAT_LEFT_ADJUST = 0;
			int MAT_UP_ADJUST = 18;

			// Three nested fills, each inset by one pixel, give the material box a two-pixel
			// frame.
			g.SetColor (230, 174, 23);
			g.FillRect (8, 2 + MAT_UP_ADJUST, 96, 87);
			g.SetColor (255, 251, 239);
			g.FillRect (8 + 1, 2 + 1 + MAT_UP_ADJUST, 96 - 2, 87 - 2);
			g.SetColor (230, 247, 255);
			g.FillRect (8 + 2, 2 + 2 + MAT_UP_ADJUST, 96 - 4, 87 - 4);

			tempDetailMaterial.DrawPointCenter (g, 55, 45 + MAT_UP_ADJUST);

			// Animation phase: useItemEffectFrame_ counts frames of the use animation, and t = 60
			// - frame is the shared time base for the sprite positions below.
			if(useItemEffectFrame_ > 0){
				int useMax = nowUseItemAmount_;
				// pu is the vertical spacing between item sprites, spread over 100 pixels; for
				// example 4 items give pu = 25, and 150 items give 0, raised to 1.
				int pu = 100 / useMax;
				if(pu <= 0) pu=1; 
				int t = 60-useItemEffectFrame_;
				// The sparkle on the material plays only before any stat has been applied;
				// mowamowaOn_ selects its frame, e.g. 10 gives 4 - 5 % 5 = 4, and 9 gives 4 - 4 =
				// 0.
				if(useItemEffectFrame_ > 0 && !useItemKeyWait_){
					if(!priceChanged_ && !sweetChanged_ && !texChanged_ && !caloryChanged_ && !tempChanged_){
						if(mowamowaOn_ > 0) main.AppData.resEffect_.DrawSeb(g,38, 47,99,4 - (mowamowaOn_/2)%5);
					}
				}
				int csY = 23;
				// Limits the rising item sprites to a band near the top of the window so they
				// vanish as they pass it.
				g.SetClip(0,csY,240,csY+16);

				for(int i=0;i<useMax;i++){
					int spriteX = 48 ;
					int spriteY = 0;
					// With 10 or fewer items the sprites are spaced pu apart; with more, spacing
					// is fixed at 10 and wraps every 10 items, and only the first 10 are drawn.
					if(pu >= 10){
						spriteY = 80 - i*pu - t*3 + 15 + 70;
					}else{
						spriteY = 80 - i%10*10 - t*3 + 15 + 70;
					}
					if(i <= 9)
						main.AppData.resEffect_.DrawSeb(g, spriteX, spriteY,52,0);
					int offset = 15 + 70;
					// scNum always uses i*pu, even when the sprites are wrapped, so it is the
					// trigger position rather than the drawn one. For 4 items (pu = 25) item 0 has
					// scNum = 165 - 3t, reaching 65 when t <= 33; item 1 reaches it when t <= 25.
					int scNum = 80 - i*pu - t*3 + offset;
					if(scNum >= 65){
						// The inner loop only acts on u == i, so it updates flag i once, and items
						// beyond the flag array's length award nothing.
						for(int u=0;u<itemExpUp_.Length;u++){
							if(u == i){
								if(!itemExpUp_[u]){
									itemExpUp_[u] = true;
									// Experience for one item: nowItemExp scaled by the amount
									// bonus (tiers 1 to 3), then by the weekly bonus, truncated to
									// int after each step.
									int bonus = GetNowBonus(nowUseItemAmount_);
									double magBonus = 1d;
									if(bonus == 1) magBonus = GAUGE_MAG_BONUS_MIDDLE;
									if(bonus == 2) magBonus = GAUGE_MAG_BONUS_HIGH;
									if(bonus == 3) magBonus = 2d;
									int res = (int)((double)nowItemExp * magBonus);
									if(main.AppData.WeeklyBonusNow(1)){
										res = (int)((double)res * GAUGE_MAG_BONUS_MIDDLE);
									}
									itemUseRestUpExp_ += res;
									// The total pending gain is split into a per-frame step of one
									// seventh, recomputed each time another item arrives.
									tempNowUpPerFrame_ = itemUseRestUpExp_ / 7;
									main.AppData.GetInstance().PlaySe(27);
								}
							}else{
							}
						}
					}
					// At the lower threshold 45 the item triggers the sparkle by resetting
					// mowamowaOn_ to 10, once per item via itemMowa_.
					if(scNum >= 45){
						for(int u=0;u<itemMowa_.Length;u++){
							if(u == i){
								if(!itemMowa_[u]){
									itemMowa_[u] = true;
									mowamowaOn_ = 10;
								}
							}else{

							}
						}
					}
				}
				g.ClearClip();
				
			}
			int baseX = 179 ;
			int recovordX = 224;

			g.SetColor (main.AppData.COLOR_TEXT_BLACK);

			g.DrawString ("Lv.", 17 + (MAT_LEFT_ADJUST), 4, Graphics.LEFT);
			g.DrawString (tempDetailMaterial.lv_, 50 + (MAT_LEFT_ADJUST), 4, Graphics.HCENTER);
			
			// Shows the experience still needed for the next level, right-aligned.
			g.DrawString (LT("<0>個",tempDetailMaterial.NextLvNeedExp() - tempDetailMaterial.exp_), 157 + (MAT_LEFT_ADJUST), 4, Graphics.RIGHT);
			int percent = 0;
			// Fills a 50-pixel gauge with the level progress; for example exp 30 of 120 needed
			// gives 25 percent and a 12-pixel line, and below 2 percent nothing is drawn.
			percent = tempDetailMaterial.exp_ * 100 / tempDetailMaterial.NextLvNeedExp();
			int gaugeW = 50;
			int drawPer = gaugeW * percent / (100);

			if(drawPer > 0){
				g.SetColor(132,255,0);
				g.DrawLine(65+MAT_LEFT_ADJUST,10+4,65+MAT_LEFT_ADJUST + drawPer,10+4,1);
			}

			

			bool nosel = false;
			// With no equip items there is no selection, so all stat, experience and delta drawing
			// is skipped.
			if((GameForm.haveEquipItemTemp_).Size() <= 0) nosel = true; 
						
			if(!nosel){
				data.MoveItem haveitem = ((data.MoveItem)(GameForm.haveEquipItemTemp_).ElementAt(equipSelect_));
				// nowItemEff holds pairs per stat: even index is the change per item, odd index is
				// the limit the material's accumulated boost may reach. Pairs 0-1 sweet, 2-3 tex,
				// 4-5 temperature, 6-7 price, 8-9 calory, matching nowMaterialEffected 0 to 4.
				nowItemEff = data.MoveItem.GetUseItemEffect_Material(haveitem.id_,tempDetailMaterial.lv_);
				nowItemExp = data.MoveItem.GetUseItemExp_Material(haveitem.id_);
				
				nowMaterialEffected[0] = tempDetailMaterial.item_boost_sweet;
				nowMaterialEffected[1] = tempDetailMaterial.item_boost_tex;
				nowMaterialEffected[2] = tempDetailMaterial.item_boost_temperature;
				nowMaterialEffected[3] = tempDetailMaterial.item_boost_price;
				nowMaterialEffected[4] = tempDetailMaterial.item_boost_calory;

				// Deltas are recomputed only before the animation, so the values applied during it
				// are the ones previewed.
				if(useItemEffectFrame_ == 0){
					nowEffSweet = 0;
					nowEffTex = 0;
					nowEffTemper = 0;
					nowEffPrice = 0;
					nowEffCalory = 0;

					// For a positive limit the boost rises toward it, e.g. step 2, 5 items, limit
					// 20, current 15: up 10 would give 25, so it is cut to 5. For a limit of 0 or
					// below the same is done downward, and a boost already at or past the limit
					// gets no change.
					if(nowItemEff[1] > 0){
						if(nowMaterialEffected[0] < nowItemEff[1]){
							int up = nowItemEff[0] * nowUseItemAmount_ ;
							if((nowMaterialEffected[0] + up) > (nowItemEff[1])){
								up = nowItemEff[1] - nowMaterialEffected[0];
							}
							nowEffSweet = up;
							
						}
					}else{
						//0が上限
						if(nowMaterialEffected[0] > nowItemEff[1]){
							int up = nowItemEff[0] * nowUseItemAmount_ ;
							if((nowMaterialEffected[0] + up) < (nowItemEff[1])){
								up = nowItemEff[1] - nowMaterialEffected[0];
							}
							nowEffSweet = up;
							
						}
					}
					if(nowItemEff[3] > 0){
						if(nowMaterialEffected[1] < nowItemEff[3]){
							int up = nowItemEff[2] * nowUseItemAmount_ ;
							if((nowMaterialEffected[1] + up) > (nowItemEff[3])){
								up = nowItemEff[3] - nowMaterialEffected[1];
							}
							nowEffTex = up;
							
						}
					}else{
						//0が上限
						if(nowMaterialEffected[1] > nowItemEff[3]){
							int up = nowItemEff[2] * nowUseItemAmount_ ;
							if((nowMaterialEffected[1] + up) < (nowItemEff[3])){
								up = nowItemEff[3] - nowMaterialEffected[1];
							}
							nowEffTex = up;
							
						}
					}
					if(nowItemEff[5] > 0){
						if(nowMaterialEffected[2] < nowItemEff[5]){
							int up = nowItemEff[4] * nowUseItemAmount_ ;
							if((nowMaterialEffected[2] + up) > (nowItemEff[5])){
								up = nowItemEff[5] - nowMaterialEffected[2];
							}
							nowEffTemper = up;
							
						}
					}else{
						//0が上限
						if(nowMaterialEffected[2] > nowItemEff[5]){
							int up = nowItemEff[4] * nowUseItemAmount_ ;
							if((nowMaterialEffected[2] + up) < (nowItemEff[5])){
								up = nowItemEff[5] - nowMaterialEffected[2];
							}
							nowEffTemper = up;
							
						}
					}
					if(nowItemEff[7] > 0){
						if(nowMaterialEffected[3] < nowItemEff[7]){
							int up = nowItemEff[6] * nowUseItemAmount_ ;
							if((nowMaterialEffected[3] + up) > (nowItemEff[7])){
								up = nowItemEff[7] - nowMaterialEffected[3];
							}
							nowEffPrice = up;
							
						}
					}else{
						//0が上限
						if(nowMaterialEffected[3] > nowItemEff[7]){
							int up = nowItemEff[6] * nowUseItemAmount_ ;
							if((nowMaterialEffected[3] + up) < (nowItemEff[7])){
								up = nowItemEff[7] - nowMaterialEffected[3];
							}
							nowEffPrice = up;
							
						}
					}

					if(nowItemEff[9] > 0){
						if(nowMaterialEffected[4] < nowItemEff[9]){
							int up = nowItemEff[8] * nowUseItemAmount_ ;
							if((nowMaterialEffected[4] + up) > (nowItemEff[9])){
								up = nowItemEff[9] - nowMaterialEffected[4];
							}
							nowEffCalory = up;
							
						}
					}else{
						//0が上限
						if(nowMaterialEffected[4] > nowItemEff[9]){
							int up = nowItemEff[8] * nowUseItemAmount_ ;
							if((nowMaterialEffected[4] + up) < (nowItemEff[9])){
								up = nowItemEff[9] - nowMaterialEffected[4];
							}
							// Calory additionally may not fall below 10, e.g. calory 12 with up -5
							// gives 7, so up becomes -2; a clamp that would raise it is dropped to
							// 0.
							if(tempDetailMaterial.calory_ + up < 10){
								up =  10 - tempDetailMaterial.calory_;
							}else{

							}
							nowEffCalory = up;
							if(nowEffCalory > 0) nowEffCalory = 0;

						}
					}
				}
				int expDigits = 0;
				int realExp = 0;
				// Preview experience truncates each item separately, so the sum can differ from
				// truncating the scaled total once.
				for(int i=0;i<nowUseItemAmount_;i++){
					int oneUp = nowItemExp;
					int bonus = GetNowBonus(nowUseItemAmount_);
					if(bonus == 1){
						oneUp = (int)((double)oneUp * GAUGE_MAG_BONUS_MIDDLE);
					}
					else if(bonus == 2){
						oneUp = (int)((double)oneUp * GAUGE_MAG_BONUS_HIGH);
					}
					else if(bonus == 3){
						oneUp = (int)((double)oneUp * 2d);
					}

					if(main.AppData.WeeklyBonusNow(1)){
						oneUp = (int)((double)oneUp * GAUGE_MAG_BONUS_MIDDLE);
					}
					realExp += oneUp;
				}
				// During the animation the counted-up gain itemUpExpTempSum_ is shown; before it,
				// the predicted total realExp.
				if(useItemEffectFrame_ > 0){
					if(itemUpExpTempSum_ > 0){
						// expDigits is the digit count of the right-aligned number, used to place
						// the "+" sprite just left of it. For example, 1234 has 4 digits, so x =
						// 224 - 9 - 32 = 183.
						if(itemUpExpTempSum_ >= 1000000) expDigits = 7;
						else if(itemUpExpTempSum_ >= 100000) expDigits = 6;
						else if(itemUpExpTempSum_ >= 10000) expDigits = 5;
						else if(itemUpExpTempSum_ >= 1000) expDigits = 4;
						else if(itemUpExpTempSum_ >= 100) expDigits = 3;
						else if(itemUpExpTempSum_ >= 10) expDigits = 2;
						else if(itemUpExpTempSum_ >= 0) expDigits = 1;
						
						main.AppData.GetInstance().DrawNumImage(g,120,itemUpExpTempSum_ ,recovordX,4 ,4);
						main.AppData.resCom_.DrawSeb(g,recovordX - 9 - expDigits*8,4,120,11);
						
					}
				}else{
					main.AppData.GetInstance().DrawNumImage(g,292,realExp ,recovordX,4 ,4);
				}
				
				// Current stats sit in one column at baseX and the deltas at recovordX, on rows
				// 29, 50, 71 and 90.
				int statNumSeb = 58;
				main.AppData.GetInstance().DrawNumImage(g,statNumSeb,tempDetailMaterial.sweet_,baseX,29,2);
				main.AppData.GetInstance().DrawNumImage(g,statNumSeb,tempDetailMaterial.tex_,baseX,50,2);
				main.AppData.GetInstance().DrawNumImage(g,statNumSeb,tempDetailMaterial.temperature_,baseX,71,2);
				main.AppData.GetInstance().DrawNumImage(g,statNumSeb,tempDetailMaterial.calory_,baseX,90,2);

				main.AppData.GetInstance().DrawNehudaNumImage(g,69,tempDetailMaterial.price_,47,67 + MAT_UP_ADJUST,2);
				data.Sweets.DrawSweetIcon(g,tempDetailMaterial.sweet_,149,29);
				data.Sweets.DrawTexIcon(g,tempDetailMaterial.tex_,149,50);

				int nt = 0;
				// Image set 292 is used for positive deltas and 293 for negative ones before the
				// animation; once a stat has been applied its delta switches to set 297.
				if(nowEffSweet > 0) nt = 292;
				else nt = 293;
				if(nowEffSweet != 0){
					if(useItemEffectFrame_ == 0){
						main.AppData.GetInstance().DrawNumImage(g,nt,nowEffSweet,recovordX ,29,4);
					}else{
						if(sweetChanged_){

							main.AppData.GetInstance().DrawNumImage(g,297,nowEffSweet,recovordX ,29,4);
						}

					}
				}
				if(sweetChanged_){
					//増加後の処理
					main.AppData.GetInstance().DrawNumImage(g,297,nowEffSweet,recovordX ,29,4);
				}
				if(nowEffTex > 0) nt = 292;
				else nt = 293;
				if(nowEffTex != 0){
					if(useItemEffectFrame_ == 0){
						main.AppData.GetInstance().DrawNumImage(g,nt,nowEffTex,recovordX ,50,4);
					}else{
						if(texChanged_){
							main.AppData.GetInstance().DrawNumImage(g,297,nowEffTex,recovordX ,50,4);
						}

					}
				}
				if(texChanged_){
					main.AppData.GetInstance().DrawNumImage(g,297,nowEffTex,recovordX ,50,4);
				}

				if(nowEffTemper > 0) nt = 292;
				else nt = 293;
				if(nowEffTemper != 0){
					if(useItemEffectFrame_ == 0){
						main.AppData.GetInstance().DrawNumImage(g,nt,nowEffTemper,recovordX ,71,4);
					}else{
						if(tempChanged_){
							main.AppData.GetInstance().DrawNumImage(g,297,nowEffTemper,recovordX ,71,4);
						}

					}
				}
				if(tempChanged_){
					main.AppData.GetInstance().DrawNumImage(g,297,nowEffTemper,recovordX ,71,4);
				}



				if(nowEffCalory > 0) nt = 292;
				else nt = 293;
				if(nowEffCalory != 0){
					if(useItemEffectFrame_ == 0){
						main.AppData.GetInstance().DrawNumImage(g,nt,nowEffCalory,recovordX ,90,4);
					}else{
						if(caloryChanged_){
							main.AppData.GetInstance().DrawNumImage(g,297,nowEffCalory,recovordX ,90,4);
						}

					}
				}
				if(caloryChanged_){
					main.AppData.GetInstance().DrawNumImage(g,297,nowEffCalory,recovordX ,90,4);
				}


				// The price delta is drawn inside the material box instead of the right column.
				if(nowEffPrice != 0){
					if(useItemEffectFrame_ == 0){
						int priOffset = 12;
						main.AppData.GetInstance().DrawNumImage(g,292,nowEffPrice,55 + priOffset,81 + MAT_UP_ADJUST,4);
						main.AppData.resCom_.DrawSeb(g,55 + priOffset,81 + MAT_UP_ADJUST,292,14);
					}else{
						if(priceChanged_){
							int priOffset = 12;
							main.AppData.GetInstance().DrawNumImage(g,120,nowEffPrice,55 + priOffset,81 + MAT_UP_ADJUST,4);
							main.AppData.resCom_.DrawSeb(g,55 + priOffset,81 + MAT_UP_ADJUST,297,14);
						}

					}
				}
				if(priceChanged_){
					int priOffset = 12;
					main.AppData.GetInstance().DrawNumImage(g,120,nowEffPrice,55 + priOffset,81 + MAT_UP_ADJUST,4);
					main.AppData.resCom_.DrawSeb(g,55 + priOffset,81 + MAT_UP_ADJUST,297,14);
				}

			}



			// Each stat marked in nowUseItemChangeKind_ gets its own 10-frame window, staggered by
			// 10 frames per marked stat: the first marked shows on frames 75 to 83, the second on
			// 85 to 93, and unmarked stats take no slot.
			int levelUpOffset = 0;
			for(int i=0;i<nowUseItemChangeKind_.Length;i++){
				if(nowUseItemChangeKind_[i] > 0){
					if(useItemEffectFrame_ > 74 + levelUpOffset * 10 && useItemEffectFrame_ < 84 + levelUpOffset*10){
						int x = UP_EFFECT_X[i];
						int y = UP_EFFECT_Y[i];
						int showFrame = useItemEffectFrame_ - (74 + levelUpOffset * 10);
						// showFrame runs 1 to 9, so the burst sprite steps through frames 0 to 4.
						main.AppData.resEffect_.DrawSeb(g,x + 10,y + 50,3,showFrame/2);
						// nowUseItemChangeKind_ uses a different order from nowItemEff: 0 price, 1
						// sweet, 2 tex, 3 temperature, 4 calory. Each delta is added to both the
						// stat and its item_boost total, which is what later limit checks compare
						// against, and the flag stops it being added twice.
						if(i == 0 && !priceChanged_){
							tempDetailMaterial.price_ += nowEffPrice;
							tempDetailMaterial.item_boost_price += nowEffPrice;
							priceChanged_ = true;
							//エフェクトとこの増加と音
							main.AppData.GetInstance().PlaySe(21);
						}
						if(i == 4  && !caloryChanged_){
							tempDetailMaterial.calory_ += nowEffCalory;
							tempDetailMaterial.item_boost_calory += nowEffCalory;
							caloryChanged_ = true;
							//エフェクトとこの増加と音
							main.AppData.GetInstance().PlaySe(21);
						}
						if(i == 1 && !sweetChanged_){
							tempDetailMaterial.sweet_ += nowEffSweet;
							tempDetailMaterial.item_boost_sweet += nowEffSweet;
							sweetChanged_ = true;
							//エフェクトとこの増加と音
							main.AppData.GetInstance().PlaySe(21);
						}
						if(i == 3  && !tempChanged_){
							tempDetailMaterial.temperature_ += nowEffTemper;
							tempDetailMaterial.item_boost_temperature += nowEffTemper;
							tempChanged_ = true;
							//エフェクトとこの増加と音
							main.AppData.GetInstance().PlaySe(21);
						}
						if(i == 2 && !texChanged_){
							tempDetailMaterial.tex_ += nowEffTex;
							tempDetailMaterial.item_boost_tex += nowEffTex;
							texChanged_ = true;
							//エフェクトとこの増加と音
							main.AppData.GetInstance().PlaySe(21);
						}
					}
					levelUpOffset ++;
				}

			}
			int selectHeight = 112;
			// Amount picker, shown while choosing how many items to use.
			if(itemAmountSelect_){
				main.AppData.resCom_.DrawSeb(g,0,selectHeight,290,0);
				int scarrorGenY = 80;
				// The arrow scrolls on a 55-frame cycle inside a clipped band so it appears to
				// loop.
				int rollCalc = newWindowFrame_%55;
				g.SetClip(0,scarrorGenY + 30,240,25);
				main.AppData.resCom_.DrawSeb(g,103,scarrorGenY + 50 - rollCalc,287);
				g.ClearClip();
				// The left and right touch areas bob sideways by up to 3 pixels in step with the
				// arrow animation (newWindowFrame_ % 20 / 5).
				surface.GameView.AddTouch(g,26,120 - ARROR_WIDTH - 6 - newWindowFrame_%20/5 + 25 - 14,163,60,36,131072,
				                          kairo.unity.surface.TouchOption.Create(4).ExtendValues(65552).Margin(50, -10, 0, 0));
				surface.GameView.AddTouch(g,25,120 + ARROR_WIDTH + 3 + newWindowFrame_%20/5 - 25 - 14,163,60,36,131072,
				                          kairo.unity.surface.TouchOption.Create(4).ExtendValues(65554).Margin(10, 50, 0, 0));

				data.MoveItem selectedItem = ((data.MoveItem) (GameForm.haveEquipItemTemp_).ElementAt(equipSelect_));

				kairo.unity.ui.Font itemFont = g.GetFont(null);

				

				string itemName = data.MoveItem.GetName(selectedItem.id_);
				// Shows the amount chosen next to the amount owned.
				main.AppData.GetInstance().DrawNumImage(g,93,nowUseItemAmount_,95,176,2);
				int haveAmount = selectedItem.amount_;
				main.AppData.GetInstance().DrawNumImage(g,93,haveAmount,141,176,2);
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString("使用する",120,215,Graphics.HCENTER);

				int TOUCH_W = 10;
				int TOUCH_H = 6;
				// Touch area 2 sits over the label beneath it and confirms the use.
				surface.GameView.AddTouch(g,2,120 - (TOUCH_W ),215-TOUCH_H / 2 + 5,TOUCH_W * 2,TOUCH_H);
				
				g.DrawString(itemName,120,148,Graphics.HCENTER);
				int nameWidth = itemFont.StringWidth(itemName);

				main.AppData.resEffect_.DrawSeb(g,120 - nameWidth/2-20,147,52,0);
				int rare = data.MoveItem.GetRare(selectedItem.id_);
				int rx = 120 - nameWidth/2;
				int ry = 142;
				DrawRareGauge(g,rare,rx,ry);
				// The bonus badge frame follows the tier: 1, 2 and 3 map to frames 0, 1 and 2, and
				// tier 0 shows nothing; it bobs one pixel every 10 frames.
				int addMag = GetNowBonus(nowUseItemAmount_);
				if(addMag == 3){
					main.AppData.resCom_.DrawSeb(g,105, 190 + newWindowFrame_/10%2 + 7,291,2);
				}else if(addMag == 2){
					main.AppData.resCom_.DrawSeb(g,105, 190 + newWindowFrame_/10%2 + 7,291,1);
				}
				else if(addMag == 1){
					main.AppData.resCom_.DrawSeb(g,105, 190 + newWindowFrame_/10%2 + 7,291,0);
				}
				if(main.AppData.WeeklyBonusNow(1)){
					GameForm.DrawYoubiInfo2(g, 51,194 - newWindowFrame_/10%2 + 36,1);
				}
			}
			// Level-up label: widened by 6 pixels for a two-digit count, and pulses through frames
			// 1, 1, 2, 2, 1, 1 over t = 0 to 5 before settling on frame 0.
			if(itemUseDrawLevelUp > 0){
				int levelUpX = 75;
				if(itemUseNowLevelUpSum >= 10) levelUpX += 6;
				int levelUpY = 18;
				int t = 60 - itemUseDrawLevelUp;
				int labelFrame = 0;
				if(t >= 0 && t <= 1) labelFrame = 1;
				if(t >= 2 && t <= 3) labelFrame = 2;
				if(t >= 4 && t <= 5) labelFrame = 1;
				// The level count is drawn only for two or more levels gained; a single level
				// shows just the label.
				if(itemUseNowLevelUpSum >= 2){
					main.AppData.GetInstance().DrawNumImage(g,93,itemUseNowLevelUpSum,levelUpX,levelUpY - 1,4);
					main.AppData.resCom_.DrawSeb(g,levelUpX,levelUpY,59,labelFrame);//LVが大きくなる
				}else{
					main.AppData.resCom_.DrawSeb(g,levelUpX,levelUpY,59,labelFrame);//LVが大きくなる
				}
			}
			
			
			// Before the animation the bonus badge sits at the top right; once it starts, the
			// badge moves beside the material until the first stat is applied.
			if(useItemEffectFrame_ == 0){
				int addMag = GetNowBonus(nowUseItemAmount_);
				if(addMag == 3){
					main.AppData.resCom_.DrawSeb(g,187, 13 + newWindowFrame_/10%2,291,2);
				}else if(addMag == 2){
					main.AppData.resCom_.DrawSeb(g,187, 13 + newWindowFrame_/10%2,291,1);
				}
				else if(addMag == 1){
					main.AppData.resCom_.DrawSeb(g,187, 13 + newWindowFrame_/10%2,291,0);
				}
			}
			if(useItemEffectFrame_ > 0 && !useItemKeyWait_){

				if(!priceChanged_ && !sweetChanged_ && !texChanged_ && !caloryChanged_ && !tempChanged_){

					int x = 41;
					int y = 23+10 + useItemEffectFrame_/10%2;
					int addMag = GetNowBonus(nowUseItemAmount_);
					if(addMag == 3){
						main.AppData.resCom_.DrawSeb(g,x, y,291,2);
					}else if(addMag == 2){
						main.AppData.resCom_.DrawSeb(g,x, y,291,1);
					}
					else if(addMag == 1){
						main.AppData.resCom_.DrawSeb(g,x, y,291,0);
					}
				}
			}
			// The completion message is drawn four times offset by one pixel in orange, then once
			// in the centre, giving an outlined text.
			if(useItemKeyWait_){
				int tx = -18-8;
				g.SetColor(255,111,10);
				g.DrawString("パワーアップ完了!!",119,200 + tx,Graphics.HCENTER);
				g.DrawString("パワーアップ完了!!",121,200 + tx,Graphics.HCENTER);
				g.DrawString("パワーアップ完了!!",120,199 + tx,Graphics.HCENTER);
				g.DrawString("パワーアップ完了!!",120,201 + tx,Graphics.HCENTER);
				g.SetColor(255,255,186);
				g.DrawString("パワーアップ完了!!",120,200 + tx,Graphics.HCENTER);
			}
			
			// Restores the caller's origin so later drawing is not shifted by the window offset.
			g.SetOrigin(screenOriginX, screenOriginY);
		}
	}
}
