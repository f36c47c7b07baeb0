/*
 * Draws the clerk-training screen of SubForm and the small medal counters used elsewhere.
 * DrawEducateWindow reads the training state fields every frame: educateNow_ counts the running
 * course, educateDrawUpStatus_ drives the stat-gain animation, and educateDrawFukidashi_ holds the
 * speech bubble. From these it shows one of three screens: the scrollable course list with medal
 * costs and touch regions, an in-progress label with a progress bar, or the result bubble with
 * "+n" gains. Course names and medal costs come from fixed switch tables for ids 0–8, and growth
 * values come from GameForm. The medal helpers either move the graphics origin temporarily or draw
 * at fixed positions.
 */
using data;
using game;
using main;
using surface;
using kairo.unity.ui;
using kairo.common.cfg;
using kairo.unity.surface;
using kairo;

namespace form
{
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		/// <summary>
		/// Redraws the whole window each call. The only state it writes is educateHuman_ and,
		/// through GetEducateParamGrowth, param_ret.
		/// </summary>
		public void DrawEducateWindow(Graphics g)
		{

	    
                        int addx = 2;
                        int y = -1;
	    
			// Counts the occupied slots among the six clerkManage_ entries. A negative entry is
			// not counted.
			int count = 0;
			for (int i = 0; i < 6; i++)
			{
                                if (GameForm.clerkManage_[i] >= 0)
                                {
                                    count++;
                                }
			}
	    
	    

			int X = g.GetOriginX();
			int Y = g.GetOriginY();

			// MOVEX shifts most content up by 10 pixels, and MOVEY shifts only the title row back
			// down. The title offset 10 + MOVEY + MOVEX therefore stays 10.
			int MOVEX = -10;
            
            
			int MOVEY = 10;

			// The page indicator appears only when more than one clerk exists. Both values go to
			// LT as one tab-separated string, e.g. clerkSelectNow_ 0 with 3 clerks gives "1\t3".
			if (count > 1)
			{
				apdat_.DrawWindow(g, 220, 180, 10 + MOVEY + MOVEX, LT("店員教育 <0>/<1>", clerkSelectNow_ + 1 + "\t" + count));

			}
			else
			{
				apdat_.DrawWindow(g, 220, 180, 10 + MOVEY + MOVEX, "店員教育");
			}
			apdat_.DrawBox(g, 18, 78 + MOVEY + MOVEX, 220, 199 + MOVEY + MOVEX);

			int moveX = 0;
			// Without item 3 the list columns shift right by 8 pixels, which keeps them aligned
			// where no scroll bar is drawn.
			if (!GameForm.CheckHaveItem(3))
			{
				moveX = 3 * 2 + 2;
			}

			apdat_.DrawBox(g, 119, 92 + MOVEX, 216, 206 + MOVEX);

			// Two one-pixel rows that narrow at the top, followed by the 14-pixel band, give the
			// header strip rounded corners.
			g.SetColor(217, 178, 148);
			g.FillRect(121, 93 + MOVEX, 93, 1);
			g.FillRect(120, 94 + MOVEX, 95, 1);

			g.FillRect(119, 95 + MOVEX, 97, 14);

	    
			main.AppData.resCom_.DrawSeb(g, 124, 95 + MOVEX, 179, 0);
	    
			main.AppData.resCombo_.DrawSeb(g, 197, 94 + MOVEX, 0);


			main.AppData.resEffect_.DrawSeb(g, 22, 150 + MOVEX, 18, 0);


			// The current slot's value is used as a clerk id. educateClerk is dereferenced below
			// without a null check, so the selected slot must hold an id that SeekClerkFromId can
			// find.
			Human educateClerk = GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]);

			// educateHuman_ is rebuilt every frame from the clerk's appearance. Its direction and
			// state are then forced so the portrait always shows the same pose.
			Character one = new Character(GameForm.clerkManage_[clerkSelectNow_]);
			educateHuman_.SetCharacter(one);
			educateHuman_.bodyUpper_ = educateClerk.bodyUpper_;
			educateHuman_.bodyLower_ = educateClerk.bodyLower_;
			educateHuman_.male_ = educateClerk.male_;   															
	    
			educateHuman_.head_ = educateClerk.head_;
			educateHuman_.exist_ = true;
			educateHuman_.flagClerk_ = true;
			educateHuman_.direction_ = 2;
			educateHuman_.state_ = 0;


			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			// The three stat rows sit at BASE_Y, BASE_Y + 18 and BASE_Y + 36, which is 145, 163
			// and 181 after MOVEX. This branch runs while the gain animation or the bubble is
			// active.
			int BASE_Y = 155;
			if (educateDrawUpStatus_ > 0 || educateDrawFukidashi_ > 0)
			{
				int moveY = 0;
				moveY = (110 - educateDrawUpStatus_) / 2 - 30;
		
				int MASKY = 12;
		    
				// SOFTY equals educateDrawUpStatus_ - 23, clamped at 0. At status 30 a raised
				// stat's old number slides 7 pixels down inside its 12-pixel clip, and from SOFTY
				// 12 it is fully hidden.
				int SOFTY = -5 + educateDrawUpStatus_ - 18;



				if (SOFTY < 0)
				{
					SOFTY = 0;
				}

		
				// A stat that improved is drawn with image set 184 inside its clip. A stat that
				// did not change keeps set 183 and is drawn only while the status is below 44.
				if (educateUp_make_ > 0)
				{
					g.SetClip(0, BASE_Y + MOVEX, 240, MASKY);
					// Values of 1000 or more use the overload with an extra -1 argument and move 2
					// pixels right. This split repeats for every stat row below.
					if (educateClerk.makingSpeed_ >= 1000)
					{

						main.AppData.GetInstance().DrawNumImage(g, 184,
									educateClerk.makingSpeed_,
									84 + addx + 2, BASE_Y + 1 + SOFTY + y + MOVEX, -1, 4);

					}
					else
					{

						main.AppData.GetInstance().DrawNumImage(g, 184,
									educateClerk.makingSpeed_,
									84 + addx, BASE_Y + 1 + SOFTY + y + MOVEX, 4);

					}
					// The clip is cleared so it cannot cut off later drawing.
					g.ClearClip();
				}
				else if (educateDrawUpStatus_ < 44)
				{
					if (educateClerk.makingSpeed_ >= 1000)
					{

						main.AppData.GetInstance().DrawNumImage(g, 183,
									educateClerk.makingSpeed_,
									84 + addx + 2, BASE_Y + 1 + y + MOVEX, -1, 4);

					}

					else
					{

						main.AppData.GetInstance().DrawNumImage(g, 183,
									educateClerk.makingSpeed_,
									84 + addx, BASE_Y + 1 + y + MOVEX, 4);

					}


				}

				if (educateUp_speed_ > 0)
				{
					g.SetClip(0, BASE_Y + 18 + MOVEX, 240, MASKY);
					if (educateClerk.speed_ >= 1000)
					{

						main.AppData.GetInstance().DrawNumImage(g, 184,
									educateClerk.speed_,
									84 + addx + 2, BASE_Y + 18 + 1 + SOFTY + y + MOVEX, -1, 4);

					}
					else
					{

						main.AppData.GetInstance().DrawNumImage(g, 184,
									educateClerk.speed_,
									84 + addx, BASE_Y + 18 + 1 + SOFTY + y + MOVEX, 4);

					}

					g.ClearClip();


				}
				else if (educateDrawUpStatus_ < 44)
				{
					if (educateClerk.speed_ >= 1000)
					{

						main.AppData.GetInstance().DrawNumImage(g, 183,
									educateClerk.speed_,
									84 + addx + 2, BASE_Y + 18 + 1 + y + MOVEX, -1, 4);

					}
					else
					{

						main.AppData.GetInstance().DrawNumImage(g, 183,
									educateClerk.speed_,
									84 + addx, BASE_Y + 18 + 1 + y + MOVEX, 4);

					}



				}


				if (educateUp_charge_ > 0)
				{
					g.SetClip(0, BASE_Y + 36 + MOVEX, 240, MASKY);

					if (educateClerk.charge_ >= 1000)
					{

						main.AppData.GetInstance().DrawNumImage(g, 184,
									educateClerk.charge_,
									84 + addx + 2, BASE_Y + 36 + 1 + SOFTY + y + MOVEX, -1, 4);

					}
					else
					{
						main.AppData.GetInstance().DrawNumImage(g, 184,
									educateClerk.charge_,
									84 + addx, BASE_Y + 36 + 1 + SOFTY + y + MOVEX, 4);

					}

					g.ClearClip();


				}
				else if (educateDrawUpStatus_ < 44)
				{
					if (educateClerk.charge_ >= 1000)
					{

						main.AppData.GetInstance().DrawNumImage(g, 183,
									educateClerk.charge_,
									84 + addx + 2, BASE_Y + 36 + 1 + y + MOVEX, -1, 4);

					}
					else
					{
						main.AppData.GetInstance().DrawNumImage(g, 183,
									educateClerk.charge_,
									84 + addx, BASE_Y + 36 + 1 + y + MOVEX, 4);

					}



				}




			}
			else if (educateNow_ == 0)
			{

				if (educateClerk.makingSpeed_ >= 1000)
				{

					main.AppData.GetInstance().DrawNumImage(g, 183,
								educateClerk.makingSpeed_,
								84 + addx + 2, BASE_Y + 1 + y + MOVEX, -1, 4);

				
				}
				
				else
				{
					
					
					main.AppData.GetInstance().DrawNumImage(g, 183,
								educateClerk.makingSpeed_,
								84 + addx, BASE_Y + 1 + y + MOVEX, 4);
					
				}
				
				
				if (educateClerk.speed_ >= 1000)
				{
					
					main.AppData.GetInstance().DrawNumImage(g, 183,
								educateClerk.speed_,
								84 + addx + 2, BASE_Y + 18 + 1 + y + MOVEX, -1, 4);
					
				}
				else
				{
					
					
					main.AppData.GetInstance().DrawNumImage(g, 183,
								educateClerk.speed_,
								84 + addx, BASE_Y + 18 + 1 + y + MOVEX, 4);
					
				}
				if (educateClerk.charge_ >= 1000)
				{
					
					main.AppData.GetInstance().DrawNumImage(g, 183,
								educateClerk.charge_,
								84 + addx + 2, BASE_Y + 36 + 1 + y + MOVEX, -1, 4);
					
				}
				
				else
				{
					
					
					main.AppData.GetInstance().DrawNumImage(g, 183,
								educateClerk.charge_,
								84 + addx, BASE_Y + 36 + 1 + y + MOVEX, 4);
					
				}
				
				
				
				
			}

	    
			int id = educateHuman_.id_;
			Character oneCha = (Character)GameForm.charas_.ElementAt(id);

			g.SetColor(main.AppData.COLOR_TEXT_BLACK);


			g.DrawString(educateHuman_.name_, 68, 63 + MOVEY + MOVEX, 2);

			g.SetColor(main.AppData.COLOR_TEXT_BLUE);
			g.DrawString(LF(",-10"), "担当", 162, 63 + MOVEY + MOVEX, 1);

                        g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                        // role_ 2 shows the hall label, and any other role shows the kitchen
                        // label.
                        if (educateClerk.role_ == 2)
                        {


                                g.DrawString(LF(",-10"), "ﾎｰﾙ", 190, 63 + MOVEY + MOVEX, 1);
                        }
                        else
                        {


                                g.DrawString(LF(",-10"), "ｷｯﾁﾝ", 190, 63 + MOVEY + MOVEX, 1);
                        }



                        int X_POINT = 2;

			g.SetColor(218, 171, 97);
	    

			// The background is drawn clipped to the one-pixel inset of the filled panel. The clip
			// is cleared before the figure is drawn, so the figure is not cut by the panel.
			g.FillRect(35 + X_POINT, 95 + MOVEX, 63, 51);
			g.SetClip(36 + X_POINT, 96 + MOVEX, 61, 49);
			g.DrawImage(main.AppData.resBack_.img[25], 20 + X_POINT, 67 + MOVEX);
			g.ClearClip();


			educateHuman_.Draw(g, 67 + X_POINT, 141 + MOVEX, 0);


			// The effect frame is educateNow_ / 6 % 4, e.g. 30 gives 1. The four frames cycle
			// every 24 ticks.
			if (educateNow_ > 0)
			{
				main.AppData.resEffect_.DrawSeb(g, 58, 111 + MOVEX, 15, educateNow_ / 6 % 4);
			}


			// The loop below breaks once scrollValue_ + i exceeds listHeight. For example,
			// listHeight 9 with scrollValue_ 6 draws rows 6 to 9 and then stops.
			int listHeight = 5;

			if (GameForm.CheckHaveItem(3))
			{
				listHeight = 9;
			}



			int effectX = 0;

			if (educateNow_ == 0 && educateDrawUpStatus_ == 0 && educateDrawFukidashi_ == 0)
			{

				int bar_x = 210;
				int bar_y = 114;
				int bar_Length = 87;

				int barSize = 4;

				if (GameForm.CheckHaveItem(3))
				{
					// The scroll bar is drawn only when item 3 is owned, the same case in which
					// the list grows to listHeight 9.
					apdat_.DrawVerticalScroll2(g, bar_x, bar_y + MOVEX, barSize, bar_Length, scrollValue_, listHeight - 1, 5);
				}



				for (int i = 0; i < 5; i++)
				{

					if (scrollValue_ + i > listHeight)
					{
						break;
					}
				
					int useScro = scrollValue_ + i;

					if (educateNow_ == 0 && educateDrawUpStatus_ == 0 && educateDrawFukidashi_ == 0)
					{
			
						int moveScroll = 0;
						// The highlight starts at x 124 and is 88 wide without item 3 (moveX 8,
						// moveScroll 3). With item 3 it starts at x 122 and is 85 wide. Each row
						// is 17 pixels below the previous one.
						if (!GameForm.CheckHaveItem(3))
						{
							moveScroll = 3;
						}				
			
						if (i == select_)
						{

							g.SetColor(main.AppData.COLOR_SELECT_FILL);
							g.FillRect(119 + moveX + 3 - moveScroll * 2, i * 17 + 116 + MOVEX, 85 + moveScroll, 16);

						}

					}


					main.AppData.GetInstance().DrawNumImage(g, 93,
								GetEducateMedal(useScro), 203 + moveX, 118 + 17 * i + MOVEX, 4);

			



					// A row is black when the player's medals cover its cost and gray otherwise.
					// For example, with 10 medals courses 0–2 (costs 3, 4, 5) are black and course
					// 3 (cost 14) is gray.
					if (apdat_.GetMedal() >= GetEducateMedal(useScro))
					{



						g.SetColor(main.AppData.COLOR_TEXT_BLACK);
					}
	    	
					else
					{


						g.SetColor(main.AppData.COLOR_TEXT_GRAY);

					}

						
		    
					g.DrawString(LF("9,-2"), GetEducateName(useScro), 123 + moveX, 118 + 17 * i + MOVEX);		    
		    

					if (educateDrawUpStatus_ == 0)
					{
						// Growth pips are for the selected course (select_ + scrollValue_), not the
						// row being drawn, so the same pips are redrawn once per visible row.
						int[] parm = GetEducateParamGrowth(select_ + scrollValue_);
		    

						// parm[0..2] are the pips for making speed, speed and charge. Each pip is
						// 8 pixels apart starting at x 90 on its stat row.
						int up_make = parm[0];
						int up_speed = parm[1];
						int up_charge = parm[2];

						for (int k = 0; k < up_make; k++)
						{
							main.AppData.resCom_.DrawSeb(g, 103 + k * 8 - 13, 156 + MOVEX, 92, 0);
						}
						for (int k = 0; k < up_speed; k++)
						{
							main.AppData.resCom_.DrawSeb(g, 103 + k * 8 - 13, 174 + MOVEX, 92, 0);
						}
						for (int k = 0; k < up_charge; k++)
						{
							main.AppData.resCom_.DrawSeb(g, 103 + k * 8 - 13, 192 + MOVEX, 92, 0);
						}
					}
	    




					// The touch id carries the row index (select_) in the low bits, flagged with
					// 131072 (bit 17).
					surface.GameView.AddTouch(g, 11, 123 + moveX - 5, 118 + 17 * i - 1 + MOVEX, 85, 14, 131072 | i, kairo.unity.surface.TouchOption.Create(16).Margin(20, 0, 2, 2));
					// The cursor sprite marks the selected row only in the fully idle state.
					if (educateNow_ == 0 && educateDrawUpStatus_ == 0 && educateDrawFukidashi_ == 0 && i == select_)
					{
						main.AppData.resCom_.seb[6].Draw(g, 215 + moveX, i * 17 + 124 + MOVEX,
						                                 main.AppData.resCom_.img);
					}
				}
		
			}
	    
			else if (educateNow_ == 0)
			{
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);

				g.DrawString("教育中", 168, 142 + MOVEX, 2);

				g.SetClip(135, 167 + MOVEX, 60, 16);
				int moveY = educateDrawUpStatus_ - 86 - 6;
				if (moveY < 0)
				{
					moveY = 0;
				}
				if (!educateGreatSuccess_)
				{
					g.DrawString("完了", 168, 167 + moveY + MOVEX, 2);
				}
				else
				{
					// educateGreatSuccess_ switches the result text to the great-success wording.
					g.DrawString("大成功!!", 168, 167 + moveY + MOVEX, 2);
				}
				g.ClearClip();
			}
			else
			{
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);

				g.DrawString("教育中", 168, 142 + MOVEX, 2);
			}
	    
	    

			// The prompt to choose a course appears only when nothing is running, animating or
			// being shown in a bubble.
			if (educateNow_ == 0 && educateDrawUpStatus_ == 0)
			{
				if (educateDrawFukidashi_ == 0)
				{

					g.SetColor(main.AppData.COLOR_TEXT_BLUE);
					g.DrawString("どの教育にしましょう", 120, 203 + MOVEY + MOVEX, 2);
				}
			}
	    
			else if (educateDrawUpStatus_ == 0 && educateDrawFukidashi_ == 0)
			{
		
				// The progress bar is drawn only when training runs without animation, i.e.
				// educateNow_ is nonzero.
				int gHeight = 7;
				int addX = 137;
				int addY = 170 + MOVEX;
				int gWidth = 62;

				g.SetColor(22, 22, 22);
		
		
				g.FillRect(addX, addY, gWidth, gHeight);
		
				// The fill width is (46 - educateNow_) * 2, capped at 60. For example, educateNow_
				// 40 gives 12 pixels and 10 gives 60, so the bar fills as educateNow_ counts down.
				int lineCount = 46 - educateNow_;
		
		
		
				int ratio = lineCount * 2;
		
				if (ratio >= 60)
				{
					ratio = 60;
				}
		
				// Four colored rows of different heights give the bar a shaded look.
				g.SetColor(141, 206, 134);
				g.FillRect(addX + 1, addY + 1, ratio, 1);
		
				g.SetColor(166, 255, 100);
				g.FillRect(addX + 1, addY + 2, ratio, 1);

				g.SetColor(81, 191, 16);
				g.FillRect(addX + 1, addY + 3, ratio, 2);

				g.SetColor(89, 242, 17);
				g.FillRect(addX + 1, addY + 5, ratio, 1);
		
			}







		    
			// && binds tighter than ||, so the bubble shows for status 1–22 or whenever
			// educateDrawFukidashi_ is positive.
			if (educateDrawUpStatus_ > 0 && educateDrawUpStatus_ < 23 || educateDrawFukidashi_ > 0)
			{
		
				if (!educateGreatSuccess_)
				{
					// The bubble type is chosen in this order. Great success gives type 44. No
					// gain in any stat gives type 6. Otherwise commentId picks TYPE_SHOP_RANKING
					// (0) or 62 (1), and any other commentId draws no bubble.
					if (educateUp_make_ == 0 && educateUp_speed_ == 0 && educateUp_charge_ == 0)
					{
						apdat_.DrawFukidashi(g, 70,
									113 + MOVEX, 6);
					}
					else
					{
						switch (commentId)
						{

						case 0:
							apdat_.DrawFukidashi(g, 70,
										113 + MOVEX, TYPE_SHOP_RANKING);
							break;
							
						case 1:
							apdat_.DrawFukidashi(g, 70,
										113 + MOVEX, 62);
							break;
							
						}
						
					}
				}
				else
				{
			
					apdat_.DrawFukidashi(g, 70,
					                     113 + MOVEX, 44);
			
			
				}

			}


			// The "+n" gains show for status 44 to 81 but are hidden for 63–72, which makes them
			// blink once. Their x position works out to 116 - 43 + 2 = 75.
			if (educateDrawUpStatus_ > 43 && educateDrawUpStatus_ < 44 + 38)
			{
				if (educateDrawUpStatus_ <= 62 || educateDrawUpStatus_ > 72)
				{
					
					
					int movex = -43;
					
					if (educateUp_make_ > 0)
					{

						int moveMock = 0;
						if (educateUp_make_ >= 10)
						{
							moveMock = -7;

						}

						g.SetColor(main.AppData.COLOR_TEXT_BLUE);
						g.DrawString("+" + educateUp_make_, 116 + movex + X_POINT, 156 + y - 1 + MOVEX, 2);
					}
					if (educateUp_speed_ > 0)
					{
						int moveMock = 0;
						if (educateUp_speed_ >= 10)
						{
							moveMock = -7;

						}

						g.SetColor(main.AppData.COLOR_TEXT_BLUE);
						g.DrawString("+" + educateUp_speed_, 116 + movex + X_POINT, 174 + y - 1 + MOVEX, 2);
					}

					if (educateUp_charge_ > 0)
					{
						int moveMock = 0;
						if (educateUp_charge_ >= 10)
						{
							moveMock = -7;

						}

						g.SetColor(main.AppData.COLOR_TEXT_BLUE);
						g.DrawString("+" + educateUp_charge_, 116 + movex + X_POINT, 192 + y - 1 + MOVEX, 2);
					}
				}
		
			}

	    
			if (educateNow_ == 0 && educateDrawUpStatus_ == 0 && educateDrawFukidashi_ == 0)
			{
				// The left and right arrows are touchable only when idle. frame_ % 20 / 5 moves
				// them 0–3 pixels outward as a bob, and they map to KEY_LEFT and KEY_RIGHT.
				surface.GameView.AddTouch(g, 1, 120 - ARROR_WIDTH - 6 - frame_ % 20 / 5, 47 + MOVEY + MOVEX,
							  main.AppData.resCom_.seb[16], 3, (int)GameView.KEY_LEFT);
				surface.GameView.AddTouch(g, 1, 120 + ARROR_WIDTH + 3 + frame_ % 20 / 5, 47 + MOVEY + MOVEX,
							  main.AppData.resCom_.seb[16], 2, (int)GameView.KEY_RIGHT);
			}

	    
			// For bubble values 1–50 the prompt icon blinks, showing on odd tens of frame_. A
			// touch is registered for the whole time.
			if (educateDrawFukidashi_ <= 50 && educateDrawFukidashi_ > 0)
			{
				if (frame_ / 10 % 2 == 1)
				{
					main.AppData.resCom_.seb[10].Draw(g, 208 + 1, 198 + 1 + MOVEX,
					                                  main.AppData.resCom_.img);
				}


				surface.GameView.AddTouch(2);
				

			}


	    
		}




		/// <summary>
		/// Returns the course name for ids 0–8. Any other id returns an empty string.
		/// </summary>
		public string GetEducateName(int id)
		{
			string return_ = string.Empty;
			switch (id)
			{
			case 0:
				return_ = "接客の心得";
				break;
			case 1:
				return_ = "手首の体操";
				break;
			case 2:
				return_ = "ｶﾛﾘｰ暗算";
				break;
			case 3:
				return_ = "DVD鑑賞";
				break;
			case 4:
				return_ = "海外留学";
				break;
			case 5:
				return_ = "味覚テスト";
				break;
			case 6:
				return_ = "お菓子教室";
				break;
			case 7:
				return_ = "ﾌﾗﾝｽ語講座";
				break;
			case 8:
				return_ = "秘伝のﾚｼﾋﾟ";
				break;
			}
			return return_;
		}


		/// <summary>
		/// Delegates to GameForm.GetEducateParam and keeps the array in param_ret. Callers read
		/// indexes 0–2 as making speed, speed and charge growth.
		/// </summary>
		public int[] GetEducateParamGrowth(int id)
		{
	    
			param_ret = GameForm.GetEducateParam(id);
			return param_ret;
		}
		/// <summary>
		/// Passes the course id through to GameForm unchanged.
		/// </summary>
		public int GetEducateDifficult(int id)
		{

			int courseDifficulty = GameForm.GetEducateDifficault(id);
			return courseDifficulty;
		}
		/// <summary>
		/// Returns the medal cost for ids 0–8. Any other id costs 0, so the list's medal comparison
		/// treats it as affordable.
		/// </summary>
		public int GetEducateMedal(int id)
		{
			int medal = 0;
			switch (id)
			{
			case 0:
				medal = 3;
				break;
      
			case 1:
				medal = 4;
				break;
     
			case 2:
				medal = 5;
				break;

			case 3:
				medal = 14;
				break;

			case 4:
				medal = 24;
				break;

			case 5:
				medal = 19;
				break;

			case 6:
				medal = 24;
				break;

			case 7:
				medal = 36;
				break;

			case 8:
				medal = 50;
				break;

			}

			return medal;


		}
	
		public void DrawEducateResultWindow(Graphics g)
		{


			// The page total is fixed at 3, and page_ + 1 is shown as the current page.
			apdat_.DrawWindow(g, 220, 180, 10, LT("店員教育 <0>/<1>", page_ + 1 + "\t" + 3));
			apdat_.DrawBox(g, 18, 78, 220, 199);

		}



		public void DrawMedalInfo(Graphics g, int x, int y)
		{
			// This overload draws both counters without flashing.
			DrawMedalInfo(g, x, y, false, false);
		}
		public void DrawMedalInfo(Graphics g, int x, int y, bool flashMedal, bool flashPlatinum)
		{

			// Nothing is drawn on the title screen. The return comes before SetOrigin, so no
			// origin needs restoring.
			if (GameForm.titleNow_)
			{
				return;
			}

			int originX = (int)g.GetOriginX();
			int originY = (int)g.GetOriginY();
	    
			// The origin moves to (x, y) so the fixed coordinates below are relative to the
			// caller's position. It is restored at the end of the method.
			g.SetOrigin(x, y);
			// The flash flags pick the alternate frames (2 for medals, 3 for platinum) instead of
			// the normal frames 0 and 1.
			if (flashMedal)
			{
				main.AppData.resCom_.DrawSeb(g, 185, 26, 156, 2);
			}
			else
			{
				main.AppData.resCom_.DrawSeb(g, 185, 26, 156, 0);
			}
	    
	    

	    
			main.AppData.GetInstance().DrawNumImage(g, 93,
						(int)apdat_.GetMedal(), 232, 30, 4);


          
			if (flashPlatinum)
			{
				main.AppData.resCom_.DrawSeb(g, 132, 26, 156, 3);
			}
			else
			{
				main.AppData.resCom_.DrawSeb(g, 132, 26, 156, 1);
			}

			main.AppData.GetInstance().DrawNumImage(g, 93,
						(int)apdat_.GetPlatinumMedal(), 179, 30, 4);

                        // In debug builds, and only when not capturing, the ticket count and
                        // purchased coin count are drawn in green.
                        if (Config.DEBUG && !formMan_.IsCapturing())
			{
				
				g.SetColor(0, 255, 0);
                                g.DrawString(string.Empty + apdat_.secureTicket_.Get() + "/" + system.billing.MyBilling.GetInstance().GetPurchaseCoin() + "枚",
							179, 18, 4);
	    
	    
							
			}

			g.SetOrigin(originX, originY);
	    
		}
		/// <summary>
		/// Draws the same two counters at absolute positions without touching the origin. The medal
		/// counter is at x 135 and the platinum counter at 186, each with its number 47 pixels
		/// right and 4 pixels down.
		/// </summary>
		public void DrawLogMedalInfo(Graphics g)
		{

			int medal_x = 135;
			int medal_y = 0;
	    
			main.AppData.resCom_.DrawSeb(g, medal_x, medal_y, 156, 0);
			main.AppData.GetInstance().DrawNumImage(g, 93,
						(int)apdat_.GetMedal(), (medal_x + 47), medal_y + 4, 4);

	    
	    
			int platinum_x = 135 + 51;
			int platinum_y = 0;
			main.AppData.resCom_.DrawSeb(g, platinum_x, platinum_y, 156, 1);
			main.AppData.GetInstance().DrawNumImage(g, 93,
						(int)apdat_.GetPlatinumMedal(), platinum_x + 47, platinum_y + 4, 4);
	    
	    
		}
	}
}
