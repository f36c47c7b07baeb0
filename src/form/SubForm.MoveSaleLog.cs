/*
 * Draws the mobile-sales event log in two passes, plus a three-button menu and some static totals.
 * DrawMoveSalesLog paints the background, the icons, time stamps, stat figures and scrollbar for
 * the log rows around the camera, and records each row's text and position in logStrX_, logStrY_
 * and logStrString_. DrawMoveSalesLogStringOnly then draws those recorded strings under the same
 * clip and scroll origin. DrawMoveSalesLog must therefore run before the string pass in a frame,
 * or the string pass shows whatever the arrays last held. DrawMoveSalesMenu draws the menu and
 * registers its touch areas. The static helpers total plan time, sweets stats and equipped-item
 * weight, stamina and charm from shared static fields.
 */
using data;
using kairo;
using kairo.unity.ui;
using main;
using surface;
using UnityEngine;
using UnityEngine.Purchasing;
using java.lang;
using java.io;
using java.util;

namespace form
{
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		/// <summary>
		/// Draws one frame of the log except its text, which is deferred to
		/// DrawMoveSalesLogStringOnly through the logStr arrays; rows are 35 pixels tall and
		/// scrolled by logCameraY.
		/// </summary>
		public void DrawMoveSalesLog(kairo.unity.ui.Graphics g)
		{
			// Saves the caller's origin, fills the whole game area white from (0,0), then restores
			// the origin so the fill is not shifted by the current translation.
			int start_x = g.GetOriginX();
			int old_y = g.GetOriginY();
			g.SetOrigin(0, 0);
			g.SetColor(255, 255, 255);
			g.FillRect(0, 0, view_.GetGameWidth(), view_.GetGameHeight());
			g.SetOrigin(start_x, old_y);

			int row_h = 35;
			int ms_len = nowLogVector_.Size();

			int start_ms = 0;

			int start_num = 0;

			int i = 0;

			// Empties all 25 text slots so that slots not refilled this frame draw as empty
			// strings in the string pass.
			for (i = 0; i < 25; i++)
			{
				logStrX_[i] = 0;
				logStrY_[i] = 0;
				logStrString_[i] = string.Empty;
			}

			// sr is the index of the first log row under the camera: with 35-pixel rows,
			// logCameraY 100 gives sr 2.
			int sr = (int)logCameraY / 35;




			int gy_h = view_.GetGameHeight() - 240;

			// gy_hh is the camera's offset inside its current row, for smooth scrolling:
			// logCameraY 100 gives 100 - 70 = 30, so the rows are drawn 30 pixels higher.
			double gy_hh = logCameraY - (int)logCameraY / 35 * 35;

			g.SetOrigin(0, 0);

			//表示領域
			g.SetClip(0, 34, 240, GetLogViewHeight());


			// The row origin combines the screen offset, the extra height beyond 240 and the
			// sub-row offset; DrawMoveSalesLogStringOnly repeats these exact steps, including
			// AdjustLogMin, so its text lines up with these icons.
			g.SetOrigin(0, screenAllOffSet + gy_h - 101 - (int)gy_hh);
			AdjustLogMin(g);


			int yy2 = -1;

			//リストを作る
			int ll_len = 24;

			//現在体力
			int old_sta = 0;

			//現在魅力

			int old_cha = 0;

			//現在口コミ
			int old_kut = 0;

			//現在の所持金
			int old_mon = 0;

			int old_bost_item = 0;

			int old_bost_title = 0;
			// Picks the stat baseline that the first drawn row is compared with: stamina 50 and
			// everything else 0 at scroll position 0, otherwise the values stored in entry
			// scrollLog_ - 1 (entry 0 when scrollLog_ is negative).
			if (scrollLog_ == 0)
			{
				old_sta = 50;
				old_cha = 0;
				old_kut = 0;
				old_mon = 0;
				old_bost_item = 0;
				old_bost_title = 0;
			}
			else
			if ((scrollLog_ - 1) < 0)
			{
				data.MoveSellOccurence mso = (data.MoveSellOccurence)(nowLogVector_.ElementAt(0));
				old_sta = mso.nowStamina_;
				old_cha = mso.nowCharm_;
				old_kut = mso.nowKutikomi_;
				old_mon = mso.nowMoney_;
				old_bost_item = mso.boostItemDrop_;
				old_bost_title = mso.boostTitleCustomer_;
			}
			else
			if ((scrollLog_ - 1) > GameForm.allMoveSellOccurenece_.Size())
			{
				data.MoveSellOccurence mso = (data.MoveSellOccurence)(nowLogVector_.ElementAt(scrollLog_ - 1));
				old_sta = mso.nowStamina_;
				old_cha = mso.nowCharm_;
				old_kut = mso.nowKutikomi_;
				old_mon = mso.nowMoney_;
				old_bost_item = mso.boostItemDrop_;
				old_bost_title = mso.boostTitleCustomer_;
			}
			else
			{
				data.MoveSellOccurence mso = (data.MoveSellOccurence)(nowLogVector_.ElementAt(scrollLog_ - 1));
				old_sta = mso.nowStamina_;
				old_cha = mso.nowCharm_;
				old_kut = mso.nowKutikomi_;
				old_mon = mso.nowMoney_;
				old_bost_item = mso.boostItemDrop_;
				old_bost_title = mso.boostTitleCustomer_;
			}

			// In reverse mode the first drawn entry takes slot 6 and start_num counts down per
			// drawn row, so later entries stack upward.
			if(logReverse_)
			{
				start_num = 6;
			}


			// Visits LOG_SHOW_MAX + 2 entries from sr so that part-visible rows at the top and
			// bottom are drawn too; indexes past the end are skipped.
			for (i = sr; i < sr + LOG_SHOW_MAX + 2; i++)
			{
				if (i >= nowLogVector_.Size())
				{
					continue;
				}

				if (i < 0)
				{
					start_num++;	// rows above the log keep their slot: AdjustLogMin moved the origin up by them
					continue;
				}

				data.MoveSellOccurence mso2 = (data.MoveSellOccurence)(nowLogVector_.ElementAt(i));


				// In reverse mode a run of kind 32, then 26–29, then an arrival kind (36, 39, 40,
				// TYPE_SELECT_TIME, 70, 71) is shown back to front. For example, kinds 32, 27, 36
				// at indexes 10–12 are drawn from entries 12, 11 and 10. The copies into
				// allParamChange_ change that shared table in place, so row 12 then reads index
				// 10's deltas.
				if (logReverse_)
				{
					if (mso2.kind_ == 32)
					{
						if (i + 1 < nowLogVector_.Size())
						{
							if (((MoveSellOccurence)(nowLogVector_.ElementAt(i + 1))).kind_ == 29 || ((MoveSellOccurence)(nowLogVector_.ElementAt(i + 1))).kind_ == 28 || ((MoveSellOccurence)(nowLogVector_.ElementAt(i + 1))).kind_ == 26 || ((MoveSellOccurence)(nowLogVector_.ElementAt(i + 1))).kind_ == 27)
							{
								mso2 = (MoveSellOccurence)(nowLogVector_.ElementAt(i + 1));

								if (i + 2 < nowLogVector_.Size())
								{
									if (((MoveSellOccurence)(nowLogVector_.ElementAt(i + 2))).kind_ == 36 || ((MoveSellOccurence)(nowLogVector_.ElementAt(i + 2))).kind_ == 39 || ((MoveSellOccurence)(nowLogVector_.ElementAt(i + 2))).kind_ == 40 || ((MoveSellOccurence)(nowLogVector_.ElementAt(i + 2))).kind_ == TYPE_SELECT_TIME || ((MoveSellOccurence)(nowLogVector_.ElementAt(i + 2))).kind_ == 70 || ((MoveSellOccurence)(nowLogVector_.ElementAt(i + 2))).kind_ == 71)
									{
										mso2 = (MoveSellOccurence)(nowLogVector_.ElementAt(i + 2));
										allParamChange_[i + 2][0] = allParamChange_[i][0];
										allParamChange_[i + 2][2] = allParamChange_[i][2];
										allParamChange_[i + 2][1] = allParamChange_[i][1];
									}
									else
									{
										allParamChange_[i + 1][0] = allParamChange_[i][0];
										allParamChange_[i + 1][2] = allParamChange_[i][2];
										allParamChange_[i + 1][1] = allParamChange_[i][1];
									}
								}
								else
								{
									allParamChange_[i + 1][0] = allParamChange_[i][0];
									allParamChange_[i + 1][2] = allParamChange_[i][2];
									allParamChange_[i + 1][1] = allParamChange_[i][1];
								}
							}
						}
					}
					else
					if (mso2.kind_ == 29 || mso2.kind_ == 28 || mso2.kind_ == 26 || mso2.kind_ == 27)
					{

						if (i + 1 < nowLogVector_.Size())
						{
							if (!(((MoveSellOccurence)(nowLogVector_.ElementAt(i + 1))).kind_ == 36 || ((MoveSellOccurence)(nowLogVector_.ElementAt(i + 1))).kind_ == 39 || ((MoveSellOccurence)(nowLogVector_.ElementAt(i + 1))).kind_ == 40 || ((MoveSellOccurence)(nowLogVector_.ElementAt(i + 1))).kind_ == TYPE_SELECT_TIME || ((MoveSellOccurence)(nowLogVector_.ElementAt(i + 1))).kind_ == 70 || ((MoveSellOccurence)(nowLogVector_.ElementAt(i + 1))).kind_ == 71))
							{
								mso2 = (MoveSellOccurence)(nowLogVector_.ElementAt(i - 1));
								allParamChange_[i][0] = allParamChange_[i - 1][0];
								allParamChange_[i][2] = allParamChange_[i - 1][2];
								allParamChange_[i][1] = allParamChange_[i - 1][1];
							}
						}
						else
						{
							mso2 = (MoveSellOccurence)(nowLogVector_.ElementAt(i - 1));
							allParamChange_[i][0] = allParamChange_[i - 1][0];
							allParamChange_[i][2] = allParamChange_[i - 1][2];
							allParamChange_[i][1] = allParamChange_[i - 1][1];
						}
					}
					else
					if (mso2.kind_ == 36 || mso2.kind_ == 39 || mso2.kind_ == 40 || mso2.kind_ == TYPE_SELECT_TIME || mso2.kind_ == 70 || mso2.kind_ == 71)
					{
						mso2 = (MoveSellOccurence)(nowLogVector_.ElementAt(i - 2));
						allParamChange_[i][0] = allParamChange_[i - 2][0];
						allParamChange_[i][2] = allParamChange_[i - 2][2];
						allParamChange_[i][1] = allParamChange_[i - 2][1];
					}
				}


				// Kinds 35 and 37 are drawn even before their release time, and their signed delta
				// figures are skipped further down.
				bool shokudou = false;
				if (mso2.kind_ == 35 || mso2.kind_ == 37)
				{
					shokudou = true;
				}

				//解放されてるときかつ解放時間が来てたら
				if (mso2.releaseTime_ <= apdat_.GetAppliTime() || shokudou == true)
				{
					// The row background frame is stageLv_ - 1, so stage levels count from 1.
					main.AppData.resEffect_.DrawSeb(g, 0, ll_len + (start_num - 1) * row_h + 28, 34, mso2.stageLv_ - 1);

					//出来事のアイコン
					int id = MoveSellOccurence.GetLogIconIdFromKind(mso2.kind_);
					int pp = 0;

					bool oriRes = false;
					//木のとき
					if (MoveSellOccurence.CheckIdTreeWarikomi(mso2.kind_))
					{
						// Tree-type entries move the event icon 7 pixels right and draw an extra
						// marker. Unless logShowAllParam_ is set, oriRes also hides their time
						// stamp and stat figures.
						pp = 7;
						oriRes = true;
						if (logShowAllParam_)
						{
							oriRes = false;
						}
						main.AppData.resCom_.DrawSeb(g, 5, ll_len + start_num * row_h - 1 + 8 - 2, 235);
					}

					main.AppData.resEffect_.DrawSeb(g, 5 + pp, ll_len + start_num * row_h - 1 - 2, 32, id);


					//お客さんのアイコン
					if (mso2.kind_ == 32)
					{
						// Customer rows (kind 32) overlay the visiting customer's icon on the
						// event icon.
						int customerId = mso2.comeCustomerId_;
						main.AppData.resCom_.DrawSeb(g, 5 + pp + 6, ll_len + start_num * row_h - 1 + 3 - 2, 233, customerId);
					}

					/*お店開場時間を画像で表示*/
					g.SetColor(main.AppData.COLOR_TEXT_BLACK);

					// The release time is drawn as the hour at x 16, a separator, and the minute
					// at x 33. A minute below 10 gets a 0 at x 27, so 5 reads as 05.
					if (oriRes == false)
					{
						main.AppData.GetInstance().DrawNumImage(g, 234, mso2.releaseTimeHour_, 16, ll_len + start_num * row_h - 1 - 2 - 2, 4);

						if (mso2.releaseTimeMinute_ < 10)
						{
							main.AppData.GetInstance().DrawNumImage(g, 234, 0, 27, ll_len + start_num * row_h - 1 - 2 - 2, 4);
						}

						main.AppData.GetInstance().DrawNumImage(g, 234, mso2.releaseTimeMinute_, 33, ll_len + start_num * row_h - 1 - 2 - 2, 4);
						main.AppData.resEffect_.DrawSeb(g, 17, ll_len + start_num * row_h - 1 - 2 - 1, 78, 0);
					}


					// use_kth_x moves the row's text 14 pixels right when the staff-item layout
					// below is drawn.
					int use_kth_x = 0;

					//アイテム使用者が店員のとき
					if (mso2.kind_ == 26 || mso2.kind_ == 27 ||
						mso2.kind_ == 28 || mso2.kind_ == 29)
					{
						//好感度つけた

						//下に店員使用

						main.AppData.resEffect_.DrawSeb(g, 44, ll_len + start_num * row_h + row_h / 2 - 2 - 19 + 10 + 6 + yy2, 77, 6);

						// Five blank pips are drawn first, then the first likeSweetsPoint_ of them
						// are overdrawn in color; 3 gives three colored and two blank.
						for (int k = 0; k < 5; k++)
						{
							//プレーン

							main.AppData.resEffect_.DrawSeb(g, 46 + k * 8 + 28 - 2, ll_len + start_num * row_h + row_h / 2 - 2 - 19 + 12 + 6 + yy2, 77, 8);
						}

						for (int k = 0; k < mso2.likeSweetsPoint_; k++)
						{
							//色付き

							main.AppData.resEffect_.DrawSeb(g, 46 + k * 8 + 28 - 2, ll_len + start_num * row_h + row_h / 2 - 2 - 19 + 12 + 6 + yy2, 77, 7);
						}
						//使われているスイーツ画像
						int use_sweet_id = 0;

						// The sweet materials and prices are always read from log entry 0.
						// buySweetId_ 1–3 picks one of the three; any other value leaves 0.
						int swe1 = ((MoveSellOccurence)(nowLogVector_.ElementAt(0))).okashiMainMaterial_1;
						int swe2 = ((MoveSellOccurence)(nowLogVector_.ElementAt(0))).okashiMainMaterial_2;
						int swe3 = ((MoveSellOccurence)(nowLogVector_.ElementAt(0))).okashiMainMaterial_3;

						if (mso2.buySweetId_ == 1)
						{
							use_sweet_id = swe1;
						}

						if (mso2.buySweetId_ == 2)
						{
							use_sweet_id = swe2;
						}

						if (mso2.buySweetId_ == 3)
						{
							use_sweet_id = swe3;
						}

						main.AppData.resBox_.DrawSeb(g, 49, ll_len + start_num * row_h + 1 - 1 - 1 + yy2, 0, use_sweet_id);


						/*使われた累計金額*/
						//個売りの数
						int price_sweet_amount = mso2.buySweetsAmount_;

						//個売りの値段
						int price_ko_num = 0;

						//累計
						int price_se_num = 0;

						int swep1 = ((MoveSellOccurence)(nowLogVector_.ElementAt(0))).okashiSellPrice_1;
						int swep2 = ((MoveSellOccurence)(nowLogVector_.ElementAt(0))).okashiSellPrice_2;
						int swep3 = ((MoveSellOccurence)(nowLogVector_.ElementAt(0))).okashiSellPrice_3;

						if (mso2.buySweetId_ == 1)
						{
							price_ko_num = swep1;
						}

						if (mso2.buySweetId_ == 2)
						{
							price_ko_num = swep2;
						}

						if (mso2.buySweetId_ == 3)
						{
							price_ko_num = swep3;
						}

						//累計
						price_se_num = price_sweet_amount * price_ko_num;
						//カンマ付き金額
						main.AppData.DrawNumMoneyCommaImage(g, main.AppData.resCom_, 214, int.MaxValue, price_se_num, int.MaxValue, 168 + 50, ll_len + start_num * row_h + row_h / 2 - 19 + 16 + yy2, 0, 4);

						//円
						int yen_shift_x = 0;

						// Moves the yen mark left as the total gains digits: 6 pixels per digit
						// plus 3 more where a comma appears, so 12,500 gives 27 and a yen x of 183
						// - 27 = 156. A negative total keeps shift 0.
						if (price_se_num >= 100000000)
						{
							yen_shift_x = 54;
						}
						else
						if (price_se_num >= 10000000)
						{
							yen_shift_x = 48;
						}
						else
						if (price_se_num >= 1000000)
						{
							yen_shift_x = 42;
						}
						else
						if (price_se_num >= 100000)
						{
							yen_shift_x = 33;
						}
						else
						if (price_se_num >= 10000)
						{
							yen_shift_x = 27;
						}
						else
						if (price_se_num >= 1000)
						{
							yen_shift_x = 21;
						}
						else
						if (price_se_num >= 100)
						{
							yen_shift_x = 12;
						}
						else
						if (price_se_num >= 10)
						{
							yen_shift_x = 6;
						}
						else
						if (price_se_num >= 0)
						{
							yen_shift_x = 0;
						}

						main.AppData.resEffect_.DrawSeb(g, 168 - yen_shift_x + 45 - 30, ll_len + start_num * row_h + row_h / 2 - 19 + 16 + yy2, 79, 0);
						use_kth_x = 14;
					}

					/*体力の描写*/
					int now_sta = mso2.nowStamina_;

					// Stamina below zero is counted as 0, both here and in the baseline passed to
					// the next row.
					if (now_sta < 0)
					{
						now_sta = 0;
					}

					int ss = 210;

					if (old_sta > now_sta)
					{
						ss = 211;
					}

					if (old_sta < now_sta)
					{
						ss = 212;
					}

					bool b_sta = true;
					bool b_cha = true;
					bool b_kut = true;
					bool b_item = false;
					bool b_title = false;
					bool b_yobiyobi = false;

					if (old_sta > now_sta)
					{
						b_sta = true;
					}
					if (old_sta < now_sta)
					{
						b_sta = true;
					}

					if (old_cha > mso2.nowCharm_)
					{
						b_cha = true;
					}
					if (old_cha < mso2.nowCharm_)
					{
						b_cha = true;
					}

					if (old_kut > mso2.nowKutikomi_)
					{
						b_kut = true;
					}
					if (old_kut < mso2.nowKutikomi_)
					{
						b_kut = true;
					}

					// The item-drop and title marks appear only when the boost counters rose since
					// the previous drawn row. The call-in mark depends only on the event kind.
					if (old_bost_item < mso2.boostItemDrop_)
					{
						b_item = true;
					}

					if (old_bost_title < mso2.boostTitleCustomer_)
					{
						b_title = true;
					}

					if (MoveSellOccurence.CheckYobikomiEvent(mso2.kind_) == true)
					{
						b_yobiyobi = true;
					}

					// zurezureY lifts the signed delta figures 8 pixels above the current value.
					// dai_add counts the columns already drawn, so each further figure sits paa_x
					// (43) pixels to the right: stamina in column 0, charm at +43, and so on.
					zurezureY = -8;
					int dai_add = 0;

					int paa_x = 43;
					int haba2 = 44;
					//体力

					if (oriRes == false)
					{
						main.AppData.resEffect_.DrawSeb(g, haba2, ll_len + start_num * row_h + row_h / 2 - 5 + yy2 + 1, 80);
					
					}

					// The displayed delta comes from allParamChange_[i][0], indexed by loop
					// position rather than by the shown entry, and is 0 when i is beyond that
					// table.
					if (b_sta == true && oriRes == false)
					{
						int p_plus = now_sta - old_sta;

						if (i >= allParamChange_.Length)
						{
							p_plus = 0;
						}
						else
						{
							p_plus = allParamChange_[i][0];
						}

						int zure_x = 6 * 2;

						int ss_p = p_plus;

						if (ss_p < 0)
						{
							ss_p *= -1;
						}

						// zure_x right-aligns the delta by its magnitude: 100 or more gives 0,
						// 10–99 gives 6 and 0–9 gives 12, so -7 sits 12 pixels right of -150.
						if (ss_p >= 100)
						{
							zure_x = 0;
						}
						else
						if (ss_p >= 10)
						{
							zure_x = 6;
						}
						else
						if (ss_p >= 0)
						{
							zure_x = 6 * 2;
						}

						// The sign sprite is 237 for plus and 236 for minus, and the same id picks
						// the digit set. The magnitude is drawn after negation, and a zero delta
						// draws nothing.
						if (mso2.kind_ != 35 && mso2.kind_ != 37)
						{
							int sign_s = 237;

							//プラスのとき

							if (p_plus > 0)
							{
								main.AppData.resCom_.DrawSeb(g, haba2 + paa_x * dai_add + 20 - 6 + zure_x + zurezureX, ll_len + start_num * row_h + row_h / 2 - 5 + 4 + yy2 + zurezureY, 237, 10);
							}

							//マイナスのとき
							if (p_plus < 0)
							{
								sign_s = 236;

								p_plus *= -1;

								main.AppData.resCom_.DrawSeb(g, haba2 + paa_x * dai_add + 20 - 6 + zure_x + zurezureX, ll_len + start_num * row_h + row_h / 2 - 5 + 4 + yy2 + zurezureY, 236, 10);
							}

							if (p_plus != 0)
							{
								main.AppData.GetInstance().DrawNumImage(g, sign_s, p_plus, haba2 + paa_x * dai_add + 20 + 18 + zurezureX, ll_len + start_num * row_h + row_h / 2 - 5 + 4 + yy2 + zurezureY, 4);
							}
						}

						// Stamina at or below zero is shown as 0 in digit set 211 instead of the
						// usual 238.
						if (mso2.nowStamina_ <= 0)
						{
							main.AppData.GetInstance().DrawNumImage(g, 211, 0, haba2 + paa_x * dai_add + 20 + 18, ll_len + start_num * row_h + row_h / 2 - 5 + 4 + yy2 - 1, 4);
						}
						else
						{
							main.AppData.GetInstance().DrawNumImage(g, 238, mso2.nowStamina_, haba2 + paa_x * dai_add + 20 + 18, ll_len + start_num * row_h + row_h / 2 - 5 + 4 + yy2 - 1, 4);
						}

						dai_add++;
					}
					//魅力
					if (b_cha == true && oriRes == false)
					{
						// Charm repeats the stamina layout, reading column 1 of allParamChange_.
						int p_plus = mso2.nowCharm_ - old_cha;

						if (i >= allParamChange_.Length)
						{
							p_plus = 0;
						}
						else
						{
							p_plus = allParamChange_[i][1];
						}

						int zure_x = 0;

						int ss_p = p_plus;

						if (ss_p < 0)
						{
							ss_p *= -1;
						}

						if (ss_p >= 100)
						{
							zure_x = 0;
						}
						else
						if (ss_p >= 10)
						{
							zure_x = 6;
						}
						else
						if (ss_p >= 0)
						{
							zure_x = 6 * 2;
						}

						if (mso2.kind_ != 35 && mso2.kind_ != 37)
						{
							int sign_c = 237;

							//プラスのとき

							if (p_plus > 0)
							{
								main.AppData.resCom_.DrawSeb(g, haba2 + paa_x * dai_add + 20 - 6 + zure_x + zurezureX, ll_len + start_num * row_h + row_h / 2 - 5 + 4 + yy2 + zurezureY, 237, 10);
							}

							//マイナスのとき
							if (p_plus < 0)
							{
								sign_c = 236;
								p_plus *= -1;
								main.AppData.resCom_.DrawSeb(g, haba2 + paa_x * dai_add + 20 - 6 + zure_x + zurezureX, ll_len + start_num * row_h + row_h / 2 - 5 + 4 + yy2 + zurezureY, 236, 10);
							}

							if (p_plus != 0)
							{
								main.AppData.GetInstance().DrawNumImage(g, sign_c, p_plus, haba2 + paa_x * dai_add + 20 + 18 + zurezureX, ll_len + start_num * row_h + row_h / 2 - 5 + 4 + yy2 + zurezureY, 4);
							}
						}

						main.AppData.GetInstance().DrawNumImage(g, 238, mso2.nowCharm_, haba2 + paa_x * dai_add + 20 + 18, ll_len + start_num * row_h + row_h / 2 - 5 + 4 + yy2 - 1, 4);
						dai_add++;
					}
					//口コミ

					if (b_kut == true && oriRes == false)
					{
						// Word of mouth repeats the same layout, reading column 2 of
						// allParamChange_.
						int p_plus = mso2.nowKutikomi_ - old_kut;

						if (i >= allParamChange_.Length)
						{
							p_plus = 0;
						}
						else
						{
							p_plus = allParamChange_[i][2];
						}

						int zure_x = 0;

						int ss_p = p_plus;

						if (ss_p < 0)
						{
							ss_p *= -1;
						}

						if (ss_p >= 100)
						{
							zure_x = 0;
						}
						else
						if (ss_p >= 10)
						{
							zure_x = 6;
						}
						else
						if (ss_p >= 0)
						{
							zure_x = 6 * 2;
						}

						if (mso2.kind_ != 35 && mso2.kind_ != 37)
						{
							int sign_k = 237;

							//プラスのとき

							if (p_plus > 0)
							{
								main.AppData.resCom_.DrawSeb(g, haba2 + paa_x * dai_add + 20 - 6 + zure_x + zurezureX, ll_len + start_num * row_h + row_h / 2 - 5 + 4 + yy2 + zurezureY, 237, 10);
							}

							//マイナスのとき
							if (p_plus < 0)
							{
								sign_k = 236;
								p_plus *= -1;
								main.AppData.resCom_.DrawSeb(g, haba2 + paa_x * dai_add + 20 - 6 + zure_x + zurezureX, ll_len + start_num * row_h + row_h / 2 - 5 + 4 + yy2 + zurezureY, 236, 10);
							}

							if (p_plus != 0)
							{
								main.AppData.GetInstance().DrawNumImage(g, sign_k, p_plus, haba2 + paa_x * dai_add + 20 + 18 + zurezureX, ll_len + start_num * row_h + row_h / 2 - 5 + 4 + yy2 + zurezureY, 4);
							}
						}

						main.AppData.GetInstance().DrawNumImage(g, 238, mso2.nowKutikomi_, haba2 + paa_x * dai_add + 20 + 18, ll_len + start_num * row_h + row_h / 2 - 5 + 4 + yy2 - 1, 4);
						dai_add++;
					}



					//アイテムドロップ
					if (b_item == true)
					{
						main.AppData.resEffect_.DrawSeb(g, haba2 + paa_x * dai_add, ll_len + start_num * row_h + row_h / 2 - 5 + yy2, 77, 9);
						dai_add++;
					}
					//称号
					if (b_title == true)
					{
						main.AppData.resEffect_.DrawSeb(g, haba2 + paa_x * dai_add, ll_len + start_num * row_h + row_h / 2 - 5 + yy2, 77, 9);
						dai_add++;
					}

					//呼び込み
					if (b_yobiyobi == true)
					{
						main.AppData.resEffect_.DrawSeb(g, haba2 + paa_x * dai_add, ll_len + start_num * row_h + row_h / 2 - 5 + yy2, 77, 4);
						dai_add++;
					}


					// Carries this row's values forward as the baseline for the next drawn row;
					// rows not yet released do not change it.
					old_sta = now_sta;
					old_cha = mso2.nowCharm_;
					old_kut = mso2.nowKutikomi_;
					old_mon = mso2.nowMoney_;
					old_bost_item = mso2.boostItemDrop_;
					old_bost_title = mso2.boostTitleCustomer_;

					// Chooses the reward icon by priority: a medal (check above 0) gives 2,
					// otherwise a treasure (check 0 or more) gives 1, otherwise a customer holding
					// an item (first id not -1) gives 0; -1 means no icon.
					int share_num = -1;
					int cus_id = mso2.comeCustomerId_;
					int mess_kind = mso2.kind_;

					int share_check1 = MoveSellOccurence.CheckRewardMedalEvent(mess_kind, cus_id);
					if (share_check1 > 0)
					{
						share_num = 2;
					}

					if (share_num == -1)
					{
						int share_check2 = MoveSellOccurence.CheckRewardTresureEvent(mess_kind, cus_id);

						if (share_check2 >= 0)
						{
							share_num = 1;
						}
					}

					int[] use_i_ids = MoveSalesCustomer.GetHaveItem(cus_id);

					if (use_i_ids[0] != -1 && share_num == -1)
					{
						share_num = 0;
					}

					int add_koyuu = 0;

					//お客さんの到着&各グレードではないとき
					if (mso2.kind_ == 36 || mso2.kind_ == 39 || mso2.kind_ == 40)
					{
						if (share_num == 1)
						{

							//宝箱画像
							main.AppData.resEffect_.DrawSeb(g, 47 + add_koyuu - 2, ll_len + start_num * row_h + 1 - 1 - 3 - 2 + yy2, 52, 1);
						}
						else
						if (share_num == 2)
						{

							//メダル画像

							main.AppData.resEffect_.DrawSeb(g, 47 + add_koyuu - 2, ll_len + start_num * row_h + 1 - 1 - 3 - 2 + yy2, 52, 2);
						}
						else
						if (share_num == 0)
						{

							//アイテム画像

							main.AppData.resEffect_.DrawSeb(g, 47 + add_koyuu - 2, ll_len + start_num * row_h + 1 - 1 - 3 - 2 + yy2, 52, 0);

						}
						// The text is pushed 16 pixels right on every arrival row, even when no
						// reward icon was drawn.
						add_koyuu = 16;

						//アイテム所持数

						if (logShowAllParam_ == false)
						{
							// The held count is shown as nowHaveAmount_ out of the limit stored in
							// entry 0.
							int be_tre = 0;
							main.AppData.resEffect_.DrawSeb(g, 44 + be_tre, ll_len + start_num * row_h + row_h / 2 - 2 - 19 + 10 + 6 + yy2, 77, 5);

							int tNow = mso2.nowHaveAmount_;
							int tRim = ((MoveSellOccurence)nowLogVector_.ElementAt(0)).haveTresureLimit_;

							main.AppData.GetInstance().DrawNumImage(g, 120, tNow, 80 + be_tre, ll_len + start_num * row_h + row_h / 2 - 2 - 19 + 10 + 6 + yy2 + 2, 4);
							main.AppData.GetInstance().DrawNumImage(g, 120, tRim, 102 + be_tre, ll_len + start_num * row_h + row_h / 2 - 2 - 19 + 10 + 6 + yy2 + 2, 4);
						}

					}
					//個展
					if (mso2.kind_ == TYPE_SELECT_TIME || mso2.kind_ == 70 || mso2.kind_ == 71)
					{
						add_koyuu = 0;

						//アイテム所持数

						if (logShowAllParam_ == false)
						{
							int be_tre = 0;
							main.AppData.resEffect_.DrawSeb(g, 44 + be_tre, ll_len + start_num * row_h + row_h / 2 - 2 - 19 + 10 + 6 + yy2, 77, 5);

							int tNow = mso2.nowHaveAmount_;
							int tRim = ((MoveSellOccurence)nowLogVector_.ElementAt(0)).haveTresureLimit_;

							main.AppData.GetInstance().DrawNumImage(g, 120, tNow, 80 + be_tre, ll_len + start_num * row_h + row_h / 2 - 2 - 19 + 10 + 6 + yy2 + 2, 4);
							main.AppData.GetInstance().DrawNumImage(g, 120, tRim, 102 + be_tre, ll_len + start_num * row_h + row_h / 2 - 2 - 19 + 10 + 6 + yy2 + 2, 4);
						}
					}

					// Records the text for the string pass: an arrival row starts at x 63 and a
					// staff-item row at x 61. y is 24 + 35 × slot - 3.
					string n_str = mso2.GetTextFromTextId(mso2.textId_, nowLogVector_);

					logStrX_[start_ms] = 47 + add_koyuu + use_kth_x;
					logStrY_[start_ms] = ll_len + start_num * row_h + 1 - 1 - 3 + yy2;
					logStrString_[start_ms] = n_str;

					if (logReverse_)
					{
						start_num--;
					}
					else
					{
						start_num++;
					}

					// start_ms counts only drawn rows, so the text slots fill in drawing order
					// whatever the entry indexes are.
					start_ms++;
				}
			}

			g.ClearClip();
			g.SetOrigin(0, 0);

			// The scrollbar range is released events × 35 minus the view height, and it is given
			// the distance still left: with 20 events and a 315-pixel view the range is 385, and
			// the value is 385 at camera 0.
			int sx = 234;
			int sy = 36;
			int sh = view_.GetGameHeight() - 75 - 4;
			int haba = 4;
			int n_max = GameForm.GetNowLogReleasedEvent() * 35 - GetLogViewHeight();
			int n_val = (int)(logCameraY);


			apdat_.DrawVerticalScroll(g, sx, sy, haba, sh + 40, n_max - n_val, n_max, 1);


			// When this log belongs to the sale in progress, its live parameters are overlaid 207
			// pixels up.
			if (thisLogIsNowMove_)
			{
				GameForm.DrawMoveSalesParam(g, -207);
			}
		}

		/// <summary>
		/// Draws the text recorded by DrawMoveSalesLog, repeating its clip and origin steps so the
		/// stored coordinates match, then restores the caller's origin.
		/// </summary>
		public void DrawMoveSalesLogStringOnly(kairo.unity.ui.Graphics g)
		{
			int row_h = 35;
			int xx = g.GetOriginX();
			int yy = g.GetOriginY();

			//表示領域
			g.SetOrigin(0, 0);
		
			g.SetClip(0, 34, 240, GetLogViewHeight());

			int gy_h = view_.GetGameHeight() - 240;

			double gy_hh = logCameraY - (int)logCameraY / 35 * 35;

			g.SetOrigin(0, screenAllOffSet + gy_h - 101 - (int)gy_hh);
			AdjustLogMin(g);

			g.SetColor(main.AppData.COLOR_TEXT_BLACK);

			for (int i = 0; i < 25; i++)
			{
				if(Jp() == true)
				{
					g.DrawString2(logStrString_[i], logStrX_[i], logStrY_[i]);
				}
				else
				{
					// Non-Japanese text is wrapped to the width left before x 230; a row starting
					// at x 63 gets 167 pixels.
					int max_ = 230 - logStrX_[i];

					TextLayout.Draw(LF("10"), g, logStrString_[i], logStrX_[i], logStrY_[i], max_, 14, g.GetColor(), 0, 32);
				}
			}
			g.ClearClip();
			g.SetOrigin(xx, yy);
		}

		/// <summary>
		/// Three 180×30 buttons centered at x 30, 42 pixels apart and centered vertically. ttt
		/// moves the outer buttons 8 pixels further out: a 400-pixel height gives text rows at 140,
		/// 190 and 240.
		/// </summary>
		public void DrawMoveSalesMenu(kairo.unity.ui.Graphics g)
		{
			int boxW = 180;//ボタン幅
			int boxH = 30;//ボタン高さ
			int xx = (240 - boxW) / 2;//ボタンの左上文x座標
			int pla_y = 42;//選択肢の間隔(ＹＸ)
			int yy = ((view_.GetGameHeight()) - boxH - pla_y * 3) / 2;
			//ボタンの左上文y座標

			int ttt = 8;

			int yy1 = yy + pla_y * 0 + boxH - 4 - ttt;//ボタン１の文字y座標
			int yy2 = yy + pla_y * 1 + boxH - 4;//ボタン２の文字y座標
			int yy3 = yy + pla_y * 2 + boxH - 4 + ttt;//ボタン３の文字y座標
			string t1 = "体力を増やす";
			string t2 = "途中帰還";
			string t3 = "あきらめる";
			main.AppData.resCom_.DrawSeb(g, xx, yy1, 362, 2);//ボタン１上
			main.AppData.resCom_.DrawSeb(g, xx, yy2, 362, 2);//ボタン２上
			main.AppData.resCom_.DrawSeb(g, xx, yy3, 362, 2);//ボタン３上
			// select_ counts from the bottom: 2 highlights the top button and 0 the bottom one.
			// The touch ids are 131072 plus the same value for each button.
			if (select_ == 2)
			{
				main.AppData.resCom_.DrawSeb(g, xx, yy1, 362, 3);//ボタン１下
			}
			if (select_ == 1)
			{
				main.AppData.resCom_.DrawSeb(g, xx, yy2, 362, 3);//ボタン２下
			}
			if (select_ == 0)
			{
				main.AppData.resCom_.DrawSeb(g, xx, yy3, 362, 3);//ボタン３下
			}
			main.AppData.resCom_.DrawSeb(g, 183, yy1 - 4, 377, 0);//幕
			main.AppData.resCom_.DrawSeb(g, 183, yy2 - 4, 377, 1);//幕
			main.AppData.resCom_.DrawSeb(g, 183, yy3 - 4, 377, 2);//幕
			main.AppData.resCom_.DrawSeb(g, 42, yy1 + 4, 215);//フレーム
			main.AppData.resCom_.DrawSeb(g, 42, yy2 + 4, 215);//フレーム

			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			g.DrawString(t1, 120, yy1+7, 2);//ボタン１内部文字
			g.DrawString(t2, 120, yy2+7, 2);//ボタン２内部文字
			g.DrawString(t3, 120, yy3 + 7, 2);//ボタン３内部文字

			//タッチ
			surface.GameView.AddTouch(g, 10, xx, yy1, boxW, boxH, 131074);
			surface.GameView.AddTouch(g, 10, xx, yy2, boxW, boxH, 131073);
			surface.GameView.AddTouch(g, 10, xx, yy3, boxW, boxH, 131072);
		}

		/// <summary>
		/// Takes the time needed by planNow_[0] only. Unless event_minute_to_second is set it is
		/// multiplied by 60 first, so a need of 90 yields 90 here when the flag is off and 1 when
		/// it is on.
		/// </summary>
		public static int GetAllPlanTimeHour()
		{
			int dai = 0;


			dai += GetPlanNeedTime(planNow_[0]);

			if (!GameForm.event_minute_to_second)
			{
				dai *= 60;
			}

			int h = 0;

			h = dai / 60;
			dai -= h * 60;

			return h;
		}

		/// <summary>
		/// The remainder of the same split: a need of 90 gives 0 with the flag off and 30 with it
		/// on.
		/// </summary>
		public static int GetAllPlanTimeMinute()
		{
			int dai = 0;

			dai += GetPlanNeedTime(planNow_[0]);

			if (!GameForm.event_minute_to_second)
			{
				dai *= 60;
			}

			int h = 0;

			h = dai / 60;
			dai -= h * 60;

			return dai;
		}

		/// <summary>
		/// Total final appearance of the three sale sweets; the two methods below sum taste and
		/// flavor the same way.
		/// </summary>
		public static int GetMoveSweetsAppSum()
		{
			int center_num = ((GameForm.moveSaleSweets_1.finalAppearance_ + GameForm.moveSaleSweets_2.finalAppearance_ + GameForm.moveSaleSweets_3.finalAppearance_));
			return center_num;
		}

		public static int GetMoveSweetsTasSum()
		{
			int center_num = ((GameForm.moveSaleSweets_1.finalTaste_ + GameForm.moveSaleSweets_2.finalTaste_ + GameForm.moveSaleSweets_3.finalTaste_));
			return center_num;
		}

		public static int GetMoveSweetsFlaSum()
		{
			int center_num = ((GameForm.moveSaleSweets_1.finalFlavor_ + GameForm.moveSaleSweets_2.finalFlavor_ + GameForm.moveSaleSweets_3.finalFlavor_));
			return center_num;
		}


		/// <summary>
		/// Sums weights over the first GetNowItemSlotAmount slots, skipping -1 (empty); weight is
		/// looked up by item id alone.
		/// </summary>
		public static int GetEquipWeight()
		{
			int point = 0;

			for (int i = 0; i < GameForm.GetNowItemSlotAmount(); i++)
			{
				if (equipItemNow_[i] == -1)
				{
					continue;
				}

				int itemWeight = data.MoveItem.GetWeight(equipItemNow_[i]);

				point += itemWeight;
			}

			return point;
		}

		/// <summary>
		/// Unlike weight, stamina depends on how many of the item are held: a MoveItem is built,
		/// given that count and updated before stamina_ is read.
		/// </summary>
		public static int GetEquipStamina()
		{
			int point = 0;

			for (int i = 0; i < GameForm.GetNowItemSlotAmount(); i++)
			{
				if (equipItemNow_[i] == -1)
				{
					continue;
				}

				data.MoveItem mo = new data.MoveItem(equipItemNow_[i]);
				mo.amount_ = GetEquipHaveAmount(mo.id_);
				mo.Update();

				point += mo.stamina_;
			}

			return point;
		}

		/// <summary>
		/// Same per-item build and update as GetEquipStamina, adding charm_ instead.
		/// </summary>
		public static int GetEquipCharm()
		{
			int point = 0;

			for (int i = 0; i < GameForm.GetNowItemSlotAmount(); i++)
			{
				if (equipItemNow_[i] == -1)
				{
					continue;
				}

				data.MoveItem mo = new data.MoveItem(equipItemNow_[i]);
				mo.amount_ = GetEquipHaveAmount(mo.id_);
				mo.Update();

				point += mo.charm_;
			}

			return point;
		}
	}
}
