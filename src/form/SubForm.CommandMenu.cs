/*
 * Builds, draws and runs the command menus of a SubForm, and also works out remaining enhancement
 * points and where a centered window sits. AddMenu appends {menuId, state} pairs to menus_, and
 * the order of calls sets the display order. DrawMenu renders those pairs either as a bottom bar
 * of touch cells (type 0) or as a stacked panel that widens as frame_ grows. FrameMenu runs once
 * per frame: it advances frame_, redraws all forms, moves select_ on up/down keys, and returns the
 * confirmed pair or null. menus_, select_, frame_ and loop_ are shared across these steps, so
 * menus_ must hold at least one entry before FrameMenu or DrawMenu runs.
 */
using surface;
using kairo;
using kairo.unity;
using kairo.unity.ui;
using kairo.unity.form;
using kairo.unity.surface;
using kairo.unity.util;
using main;

namespace form
{
	/// <summary>
	/// サブフォーム
	/// </summary>
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		/// <summary>
		/// Adds the volume, taste and flavor gauges as they are and the absolute values of the
		/// sweet, texture and temper gauges, then subtracts that sum from nowRestKyoukaPoint_. The
		/// result can be negative. Example: rest 10, volume 2 and sweet -3 give 10 - (2 + 3) = 5.
		/// </summary>
		int CulcTempRestKyoukaPoint(data.Sweets sw)
		{
			int ret = 0;
			int usePoint = 0;
			usePoint += recipeKyoukaGaugeVolume_;
			usePoint += recipeKyoukaGaugeTaste_;
			usePoint += recipeKyoukaGaugeFlavor_;

			// Sweet, texture and temper are signed, so a move in either direction costs the same
			// number of points.
			int absSweet = recipeKyoukaGaugeSweet_;
			if(absSweet < 0) absSweet *= -1;
			usePoint += absSweet;

			int absTex = recipeKyoukaGaugeTex_;
			if(absTex < 0) absTex *= -1;
			usePoint += absTex;

			int absTemper = recipeKyoukaGaugeTemper_;
			if(absTemper < 0) absTemper *= -1;
			usePoint += absTemper;

			ret = nowRestKyoukaPoint_  - usePoint;
			return ret;
		}

		/// <summary>
		/// Grows menus_ by one on each call by copying into a new array, so entries keep insertion
		/// order. Duplicate ids are kept. The index of an entry later becomes the low part of its
		/// touch id and the value select_ points at.
		/// </summary>
		private void AddMenu(int menuId,int state)
		{
			if (menus_ == null) menus_ = new int[0][];
			
			int[][] newMenus = new int[menus_.Length + 1][];
			
			if (menus_.Length > 0)
			{
				java.lang.JSystem.Arraycopy(menus_,0,newMenus,0,menus_.Length);
			}
			
			newMenus[newMenus.Length - 1] = new int[]{menuId,state};
			menus_ = newMenus;
		}
		
		/// <summary>
		/// type picks the panel width from {82, 75, 42}, so it must be 0, 1 or 2. loop_ advances
		/// once per call and drives the blinking of the selected icon.
		/// </summary>
		private void DrawMenu(Graphics g,int type)
		{
			loop_ = (loop_ + 1) % int.MaxValue;
			
			int menuHeight = 25;
			int bgHeight = (menuHeight * (menus_.Length)) + 3;
			
			int[] menuWidths = {82,75,42};
			
			int width = menuWidths[type];
			
			int menu_x = 0;
			int menu_y = 0;
			
			if (type == 1)
			{
				menu_y--;
			}
			
			// The panel width grows with frame_ (0 to 3) to give a slide-open effect. Example:
			// width 82 gives 81 * 1 / 3 = 27 at frame 1 and 81 at frame 3.
			int wider = (width - 1) * frame_ / 3;
			int bgWider = (bgHeight - 1) * frame_ / 3;
			
			if (wider < 0)
			{
				wider = 0;
			}
			
			if (bgWider < 0)
			{
				bgWider = 0;
			}
			

			int stdWider = (width) * frame_ / 3 - 2;
			int stdBgWider = (bgHeight) * frame_ / 3 - 2;
			if (stdWider < 0)
			{
				wider = 0;
			}
			if (stdBgWider < 0)
			{
				bgWider = 0;
			}
			
			//頭の揺れ幅
			int loopw = (-10);
			
			// i counts down from the entry count, so the first entry sits highest. With 3 entries
			// the vertical offset is -25 * i - 25 - 10, which gives -110 for j = 0 and -60 for j =
			// 2.
			int i = menus_.Length;
			for (int j = 0;j < menus_.Length;j ++)
			{
				int[] menu = menus_[j];
					
				//幅がいっぱいになったら
				int iro = (frame_ * 100) / 3;
					
				// Sprite frame index: type * 2, plus one when the entry is selected.
				int spebase = type * 2;
				int menuheigelate = 0;
				
				if (j == select_)
				{
					spebase++;
				}
				
				//スマホな時
				if (type == 0)
				{
					int oriX = g.GetOriginX();
					int oriY = g.GetOriginY();
					// Bottom-bar layout: each entry is a 48-pixel cell placed left to right. The
					// graphics origin is subtracted so the cells stay fixed on screen however the
					// canvas is translated.
					menu_x = j * 48 - oriX;
					menu_y = view_.GetGameHeight() - 24 - 53 - oriY + 23;
					i = 0;

					int x = menu_x;
					int y = menu_y;

					if(menuHeight_ == 24) y--;

					int cx = x + 0;
					int cy = y + 1 + 2;

					if (menu[1] == 0)
					{
						// state 0 draws the label in the muted blue-gray; any other state draws it
						// in dark navy.
						g.SetColor(Graphics.GetColorOfRGB(104, 120, 131));
					}else{
						g.SetColor(Graphics.GetColorOfRGB(2, 10, 28));
					}

					// The touch id packs 19 into the upper 16 bits and the entry index j into the
					// lower bits.
					surface.GameView.AddTouch(g, 8, menu_x, menu_y, 48, 53, (19 << 16) | j, TouchOption.Create().Margin(0,0,0,0));

					if (j == select_)
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					}

					int centerDiv = 0;

					if (MENU_STR[menu[0]] == "完成")
					{
						centerDiv = 0;
					}
					if (MENU_STR[menu[0]] == "作り直す")
					{
						centerDiv = -12;
					}
					if (MENU_STR[menu[0]] == "お店")
					{
						centerDiv = 0;
					}

					int relativeY = 10;

					// These three labels turn gray when GameForm reports nothing available. They
					// turn white when selected only if they are available.
					if(MENU_STR[menu[0]] == "ｼｮｯﾌﾟ")
					{
						if (GameForm.CheckSellKind() == 0)
						{
							g.SetColor(AppData.COLOR_TEXT_GRAY);
						}else{
							g.SetColor(AppData.COLOR_TEXT_BLACK);
							if (j == select_)
							{
								g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
							}
						}

					}
					if(MENU_STR[menu[0]] == "経営計画")
					{
						if (GameForm.GetAvailableInvestAmount() <= 0)
						{
							g.SetColor(AppData.COLOR_TEXT_GRAY);
						}else{
							g.SetColor(AppData.COLOR_TEXT_BLACK);
							if (j == select_)
							{
								g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
							}
						}
					}

					if(MENU_STR[menu[0]] == "ｺﾝｸｰﾙ")
					{
						if (GameForm.GetAvailableConcoursAmount() <= 0)
						{
							g.SetColor(AppData.COLOR_TEXT_GRAY);
						}else{
							g.SetColor(AppData.COLOR_TEXT_BLACK);
							if (j == select_)
							{
								g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
							}
						}
					}
					
					if (j == select_)
					{
						cy--;
					}

					if ((MENU_STR[menu[0]] == "経営計画") || (MENU_STR[menu[0]] == "行動"))
					{
					    if (GameForm.nowInvestAmount_ > 0)
					    {
                            
					    }
					}
				}else{

					int crx = menu_x + 10;

					if (type == 0)
					{
						crx += 10;
					}
					
				    crx = 0;
					menu_x = 0;

				    // The panel's x position depends on the form's own type_, not on the type
				    // argument: 25→12, 30→48, home menu→96, 51→144, 48→179, anything else→0. The
				    // graphics origin and 12 more pixels are then subtracted.
				    switch (type_)
				    {
				        case 25:
				            crx = 12;
				            menu_x = crx;
				            break;
				        case 30:
				            crx = 48;
				            menu_x = crx;
				            break;
				        case SubForm.TYPE_HOME_MENU:
				            crx = 96;
				            menu_x = crx;
				            break;
				        case 51:
				            crx = 144;
				            menu_x = crx;
				            break;
                        case 48:
                            crx = 179;
                            menu_x = crx;
                            break;

				        default:break;
				    }

				    int oriX1 = g.GetOriginX();
					int oriY1 = g.GetOriginY();
					menu_x -= oriX1;
					menu_y = view_.GetGameHeight() - 24 - 53 - oriY1 + 56;
					menu_x -= 12;

					 crx = menu_x;

					g.SetColor(Graphics.GetColorOfRGB(90, 43, 32));
					// Draws two dark rectangles as the border, a lighter fill inset by one pixel,
					// then the row sprite chosen by spebase. All of them use the same width, which
					// grows with wider.
					g.FillRect(menu_x, menu_y + 1 - menuHeight * (i) - menuHeight + menuheigelate + 1 - 1 + loopw - 1, wider + 1, menuHeight + 3);
					g.FillRect(menu_x, menu_y + 1 - menuHeight * (i) - menuHeight + menuheigelate + 1 - 1 + loopw, wider + 1, menuHeight + 1);
					g.SetColor(Graphics.GetColorOfRGB(184, 126, 88));
					g.FillRect(menu_x + 1,menu_y + 1 - menuHeight * (i) - menuHeight + menuheigelate + 1 - 1 + loopw + 1,wider + 1 - 2,menuHeight - 2 + 1);
					AppData.resCom_.DrawSeb(g, menu_x + 1, menu_y + 1 - menuHeight * (i) - menuHeight + menuheigelate + 1 - 1 + loopw , 9, spebase);

					int baseY = menu_y + 5 - menuHeight * (i) - menuHeight + loopw;

					if(menuHeight_ == 24) baseY--;

					int cx = crx;
					int cy = baseY + 1 + 2;

					if (menu[1] == 0)
					{
						g.SetColor(Graphics.GetColorOfRGB(104, 120, 131));
					}else{
						g.SetColor(Graphics.GetColorOfRGB(2, 10, 28));
					}
					if(type_ == 3)
					{
						// Forms of type_ 3 register the row on touch layer 8, the others on layer
						// 9. Both use id (2 << 16) | j with a 20/5 pixel touch margin.
						surface.GameView.AddTouch(g, 8, menu_x, menu_y - menuHeight * (i) - menuHeight + loopw, width, menuHeight, (2 << 16) | j,
							TouchOption.Create().Margin(20,20,5,5));
					}else{
						surface.GameView.AddTouch(g, 9, menu_x, menu_y - menuHeight * (i) - menuHeight + loopw, width, menuHeight, (2 << 16) | j,
							TouchOption.Create().Margin(20,20,5,5));
					}

					if (j == select_)
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					}

					int centerDiv = 0;

					if (MENU_STR[menu[0]] == "完成")
					{
						centerDiv = 0;
					}
					if (MENU_STR[menu[0]] == "作り直す")
					{
						centerDiv = -12;
					}
					if (MENU_STR[menu[0]] == "お店")
					{
						centerDiv = 0;
					}

					int relativeY = 10;

					// These seven labels get an icon from seb[44]. Unselected rows use frame j *
					// 3. A selected row alternates between frames j * 3 + 1 and j * 3 + 2 every 6
					// calls, so loop_ 0 to 5 shows +1 and 6 to 11 shows +2.
					if((MENU_STR[menu[0]] == "菓子")
					   || (MENU_STR[menu[0]] == "行動")
					   || (MENU_STR[menu[0]] == "設備")
					   || (MENU_STR[menu[0]] == "行商")
					   || (MENU_STR[menu[0]] == "店員")
					   || (MENU_STR[menu[0]] == "情報")
					   || (MENU_STR[menu[0]] == "ｼｽﾃﾑ"))
					{
						relativeY = 0;

						if (j == select_)
						{
							apdat_.DrawSebScale(g, cx - 14 - 3, cy - 3 - 1 - 1, main.AppData.resCom_.seb[44],
							                    j * 3 + (((loop_ / 6) % 2) + 1), 22, 22);
						}else{
							apdat_.DrawSebScale(g, cx - 14 - 3, cy - 3 - 1 - 1, main.AppData.resCom_.seb[44],
												j * 3, 22, 22);
						}

						// For icon rows the text anchor moves to the horizontal middle of the row
						// plus 9.
						cx = menu_x + (width / 2) + 9;
						centerDiv = 6;
					}

					if (MENU_STR[menu[0]] == "ｼｮｯﾌﾟ")
					{
						if (GameForm.CheckSellKind() == 0)
						{
							g.SetColor(AppData.COLOR_TEXT_GRAY);
						}else{
							g.SetColor(AppData.COLOR_TEXT_BLACK);
							if (j == select_)
							{
								g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
							}
						}
						
					}
					if(MENU_STR[menu[0]] == "経営計画")
					{
						if (GameForm.GetAvailableInvestAmount() <= 0)
						{
							g.SetColor(AppData.COLOR_TEXT_GRAY);
						}else{
							g.SetColor(AppData.COLOR_TEXT_BLACK);
							if (j == select_)
							{
								g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
							}
						}
					}

					if(MENU_STR[menu[0]] == "ｺﾝｸｰﾙ")
					{
						if (GameForm.GetAvailableConcoursAmount() <= 0)
						{
							g.SetColor(AppData.COLOR_TEXT_GRAY);
						}else{
							g.SetColor(AppData.COLOR_TEXT_BLACK);
							if (j == select_)
							{
								g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
							}
						}
					}
					
					if (j == select_)
					{
						cy--;
					}

					if(type_ == 3)
					{
						// The label x offset differs for type_ 3 forms: cx + 12 instead of cx +
						// 37.
						g.DrawString(MENU_STR[menu[0]], cx + 2 + 10, cy, 2);
					}else{
						g.DrawString(MENU_STR[menu[0]], cx + 27 + 10, cy, 2);
					}

					if ((MENU_STR[menu[0]] == "経営計画") || (MENU_STR[menu[0]] == "行動"))
					{
					    if (GameForm.nowInvestAmount_ > 0)
					    {
                            
					    }
					}

				    // Each of these checks compares the row label with a fixed MENU_STR entry.
				    // When the matching GameForm check reports something new, badge sprite 148 is
				    // drawn at the row's top-left.
				    if (MENU_STR[menu[0]] == MENU_STR[27])
				    {
				        if (GameForm.CheckNewInvestExist())
				        {
				            AppData.resCom_.DrawSeb(g, crx + 3, baseY - 3, 148);
				        }
				    }

					if (MENU_STR[menu[0]] == MENU_STR[25])
					{
						if (GameForm.CheckNewShopExist() || GameForm.CheckNewInteriorExist())
						{
							AppData.resCom_.DrawSeb(g, crx + 3, baseY - 3, 148);
						}
					}
				    if (MENU_STR[menu[0]] == MENU_STR[13])
				    {
				        if (GameForm.CheckNewConcourExist())
				        {
				            AppData.resCom_.DrawSeb(g, crx + 3, baseY - 3, 148);
				        }
				    }
				    if (MENU_STR[menu[0]] == MENU_STR[21])
				    {
				        if (GameForm.CheckNewMaterialExist())
				        {
				            AppData.resCom_.DrawSeb(g, crx + 3, baseY - 3, 148);
				        }
				    }
				    if (MENU_STR[menu[0]] == MENU_STR[24])
				    {
				        if (GameForm.CheckNewProductionExist())
				        {
				            AppData.resCom_.DrawSeb(g, crx + 3, baseY - 3, 148);
				        }
				    }
				    if (MENU_STR[menu[0]] == MENU_STR[28])
				    {
				        if (GameForm.CheckNewKyakuExist())
				        {
				            AppData.resCom_.DrawSeb(g, crx + 3, baseY - 3, 148);
				        }
				    }
				    if (MENU_STR[menu[0]] == MENU_STR[31])
				    {
				        if (GameForm.CheckNewClerkExist())
				        {
				            AppData.resCom_.DrawSeb(g, crx + 3, baseY - 3, 148);
				        }
				    }
				}
				i--;
			}

			if (type_ == 3)
			{
				bool isBook = false;

				if (apdat_.CheckMakingAvail())
				{
					isBook = true;
				}else{
					if(apdat_.save_.ints[53] == 1) isBook = true;
					else isBook = false;
				}
			}
		}
		
		private int[] FrameMenu()
		{
			// frame_ counts up to 3 and then holds there. DrawMenu uses it to widen the panel
			// until it is fully open.
			frame_++;
			if (frame_ > 3)
			{
				frame_ = 3;
			}
			formMan_.DrawAllForms();
			
			if (canvas_.CheckKeyRepeat(GameView.KEY_UP))
			{
				// Moving up and down wraps around. Example: with 3 entries, up from 0 gives (0 + 3
				// - 1) % 3 = 2, and down from 2 gives 0.
				select_ = (select_ + menus_.Length - 1) % menus_.Length;
			}
			if (canvas_.CheckKeyRepeat(GameView.KEY_DOWN))
			{
				select_ = (select_ + 1) % menus_.Length;
			}

			bool doKen = false;

			// doKen lets the right arrow confirm and the left arrow cancel. It is set when this
			// form, or the form directly below it whose id is 4, has type_ 3, 11 or 60.
			if (type_ == 3 || type_ == 11 || type_ == 60)
			{
				doKen = true;
			}else{
				// 下にフォームがある
				int index = formMan_.GetFormIndex(this);
				if (index > 0)
				{
					// １個下のフォームを取得
					var f = formMan_.GetForm(index-1);
					// The form with id 4 is cast to SubForm so its type_ can be read.
					if (f.GetId() == 4 && ((SubForm)f).type_ == 3)
					{
						doKen = true;
					}

					if (f.GetId() == 4 && ((SubForm)f).type_ == 11)
					{
						doKen = true;
					}

					if (f.GetId() == 4 && ((SubForm)f).type_ == 60)
					{
						doKen = true;
					}
				}
			}

			if (canvas_.CheckKeyPulse(GameView.KEY_ENT) || (doKen && canvas_.CheckKeyPulse(GameView.KEY_RIGHT)))
			{
				if (type_ == 3)
				{
					// Before returning, the panel is forced fully open and every form is redrawn
					// once.
					frame_ = 3;
					formMan_.DrawAllForms();
					int mid = -1;
					// For type 3 the confirmed entry comes from the bottom bar selection, not
					// select_; values outside 0..5 confirm nothing and the method falls through to
					// return null.
					switch(GameForm.nowAndroidMenuSelect_){
					case 0: mid = 0; break;
					case 1: mid = 1; break;
					case 2: mid = 2; break;
					case 3: mid = 3; break;
					case 4: mid = 4; break;
					case 5: mid = 5; break;
					}
					if (mid != -1)
					{
						return menus_[mid];
					}
				}else if (select_ != -1){
					frame_ = 3;
					formMan_.DrawAllForms();
					// Returns the stored pair itself, not a copy, so a caller that changes it
					// changes menus_.
					return menus_[select_];
				}
			}else if (apdat_.IsPushSoftLabel(3) || (doKen && canvas_.CheckKeyPulse(GameView.KEY_LEFT)))
			{
				// Cancel sets result_ to -1 and pops this form; the method then returns null.
				result_ = -1;
				Pop();
			}
			return null;
		}
		
		/// <summary>
		/// Draws the window through apdat_. If this is the top form, flag bit 1 adds a left arrow
		/// and bit 2 adds a right arrow. The arrows move outward by 0 to 3 pixels as loopCounter_ %
		/// 20 / 5 cycles. The returned edges are centered on 120.
		/// </summary>
		internal override int[] DrawWindow(Graphics g,int width,int height,string title,
			int sideSpace,int topSpace,int bottomSpace,int barArwSpace,int flag)
		{	
			// The buffer is allocated once and then reused.
			if (drawWindow_tmp == null) drawWindow_tmp = new int[8];

			apdat_.DrawWindow(g, width, height, 0, title);
			
			if (apdat_.IsTopForm(this))
			{
				if (BitUtil.Check(flag,1))
				{
					AppData.resCom_.seb[4].DrawFrame(g,((120) - (barArwSpace) - (6)) - (loopCounter_ % 20 / 5),((7) + ((240 - (height)) / 2)),AppData.resCom_.img,3,-1);
				}
				if (BitUtil.Check(flag,2))
				{
					AppData.resCom_.seb[4].DrawFrame(g,((120) + (barArwSpace) + (3)) + (loopCounter_ % 20 / 5),((7) + ((240 - (height)) / 2)),AppData.resCom_.img,1,-1);
				}
			}
			// Layout slots: 0 top, 1 right, 2 bottom, 3 left of the window; 4..7 are the inner box
			// edges inset by topSpace, sideSpace and bottomSpace. The same array is returned every
			// call, so callers must copy values they keep. Example: width 200, height 100 gives
			// left 120 - 100 and top 120 - 50 + 16.
			drawWindow_tmp[0] =((120) - (height / 2)) + (16);
			drawWindow_tmp[3] = (120) - (width / 2);
			drawWindow_tmp[1] = drawWindow_tmp[3] + width;
			drawWindow_tmp[2] = drawWindow_tmp[0] + height - 16;
			
			drawWindow_tmp[7] = drawWindow_tmp[3] + sideSpace;
			drawWindow_tmp[5] = drawWindow_tmp[1] - sideSpace;
			drawWindow_tmp[4] = drawWindow_tmp[0] + topSpace;
			drawWindow_tmp[6] = drawWindow_tmp[2] - bottomSpace;
			// Flag bit 4 also draws the inner box, using the inset edges held in slots 7, 4, 5 and
			// 6.
			if (BitUtil.Check(flag,4))
			{
				apdat_.DrawBox(g, drawWindow_tmp[7], drawWindow_tmp[4], drawWindow_tmp[5], drawWindow_tmp[6]);
			}
			return drawWindow_tmp;
		}
		
		/// <summary>
		/// The header line sits 16 pixels above the box top. Example: top 70 gives 54.
		/// </summary>
		public static int GetBoxHeaderY(int boxTop)
		{
			return ((boxTop) - (16));
		}
		
		/// <summary>
		/// The footer line sits 4 pixels below the box bottom. Example: bottom 150 gives 154.
		/// </summary>
		public static int GetBoxFooterY(int boxBottom)
		{
			return ((boxBottom) + (4));
		}
		
		/// <summary>
		/// True for the form types that DrawMenu gives a fixed panel position (25, 30, home menu,
		/// 51, 48), plus types 3 and 4.
		/// </summary>
		public bool IsMenu()
		{
			return ((type_ == 3) || (type_ == 4) || (type_ == 25) || (type_ == 30)|| (type_ == TYPE_HOME_MENU)|| (type_ == 51) || (type_ == 48));
		}
		
		/// <summary>
		/// A SubForm never reports itself as the main window.
		/// </summary>
		public override bool CheckMainWindow()
		{
			return false;
		}
	}
}
