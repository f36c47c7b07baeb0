/*
 * Draws the screens of a shop-management sub-form. One panel shows a sweet's three parameters,
 * with limits, grades and bonuses. A window shows one of four shop-information pages, chosen by
 * scrollValue_. Another window animates the gain of a new material. There is also a random growth
 * roll and two small frame helpers. The drawing methods share the instance's frame_ counter, which
 * drives the blinking, the text reveal and the delayed buttons. Each method that moves the
 * graphics origin or changes the font saves the caller's value first and puts it back before
 * returning.
 */
namespace form
{
	using System;
	using java.lang;
	using java.util;
	using kairo;
	using kairo.unity.ui;
	using main;

	public partial class SubForm : MyFormBase, JRunnable
	{
		/// <summary>
		/// Draws three parameter rows for tempSweets with (x, y) as the origin. The base values
		/// come from MakingForm's temporary boosts when data.Sweets.infoNow_ is false. Otherwise
		/// they are the sweet's final values scaled by the product and per-stat multipliers.
		/// Bonuses are then added and each value is capped at apdat_.GetParamLimit(). The method
		/// draws the numbers and grade sprites, then blinks the at-limit markers and bonus figures
		/// using frame_.
		/// </summary>
		public void DrawParamData(Graphics g, data.Sweets tempSweets, int x, int y)
		{
			// Saved so the last line can restore it, because every coordinate below is relative to
			// (x, y); without the restore, the caller's later drawing would be shifted.
			int iOriginX = g.GetOriginX();
			int iOriginY = g.GetOriginY();
			g.SetOrigin((float) x, (float) y);
			g.SetColor(0xff, 0xeb, 0xdb);
			g.FillRect((float) 0x77, (float) 0x5e, (float) 0x63, (float) 0x44);
			g.SetColor(250, 0xe8, 0xd4);
			g.DrawRect2((float) 0x77, (float) 0x5e, (float) 0x63, (float) 0x44);
			g.SetColor(0xfe, 0xf9, 0xed);
			g.DrawRect((float) 120, (float) 0x5f, (float) 0x60, (float) 0x41);
			// Row y positions, 21 pixels apart (101, 122, 143). The icons, labels, numbers and
			// markers of each row all use the same value, so they stay aligned.
			int num3 = 0x65;
			int num4 = 0x7a;
			int num5 = 0x8f;
			AppData.resEffect_.DrawSeb(g, (float) 0x79, (float) num3, 4, 0);
			AppData.resEffect_.DrawSeb(g, (float) 0x79, (float) num4, 4, 1);
			AppData.resEffect_.DrawSeb(g, (float) 0x79, (float) num5, 4, 2);
			AppData.resCom_.DrawSeb(g, (float) 0x88, (float) num3, 0x49, 0);
			AppData.resCom_.DrawSeb(g, (float) 0x88, (float) num4, 0x49, 1);
			AppData.resCom_.DrawSeb(g, (float) 0x88, (float) num5, 0x49, 2);
			int num6 = tempSweets.finalAppearance_;
			int num7 = tempSweets.finalTaste_;
			int num8 = tempSweets.finalFlavor_;
			if (!data.Sweets.infoNow_)
			{
				num6 = MakingForm.temp_boost_app;
				num7 = MakingForm.temp_boost_tas;
				num8 = MakingForm.temp_boost_fla;
			}
			else
			{
				// Each multiplication is cast to int before the next, so fractions are dropped at
				// each step. Example: final 100 times product mag 1.5 gives 150, then times kyouka
				// mag 1.1 gives 165.
				num6 = (int) (num6 * GameForm.GetProductMag());
				num7 = (int) (num7 * GameForm.GetProductMag());
				num8 = (int) (num8 * GameForm.GetProductMag());
				num6 = (int) (num6 * tempSweets.GetKyoukaMagVolume());
				num7 = (int) (num7 * tempSweets.GetKyoukaMagTaste());
				num8 = (int) (num8 * tempSweets.GetKyoukaMagFlavor());
			}
			// Bonuses are added after scaling, so they are never multiplied. They are added before
			// the cap, so a bonus cannot push a value past the limit.
			num6 += tempSweets.bonusAppearance_;
			num7 += tempSweets.bonusTaste_;
			num8 += tempSweets.bonusFlavor_;
			bool flag = false;
			bool flag2 = false;
			bool flag3 = false;
			// The test is >=, so a value exactly at the limit also sets its flag. The flag only
			// selects the blinking marker drawn further down.
			if (num6 >= apdat_.GetParamLimit())
			{
				num6 = apdat_.GetParamLimit();
				flag = true;
			}
			if (num7 >= apdat_.GetParamLimit())
			{
				num7 = apdat_.GetParamLimit();
				flag2 = true;
			}
			if (num8 >= apdat_.GetParamLimit())
			{
				num8 = apdat_.GetParamLimit();
				flag3 = true;
			}
			// The grade sprites shift left by 2 when any value has four or more digits, and
			// further (10 in Jp, else 7) when any has five. All three rows share the shift, so the
			// grades stay in one column. Example: 12000 in Jp gives x = 175 - 2 - 10 = 163.
			int num9 = 0;
			if (((num6 >= 0x3e8) || (num7 >= 0x3e8)) || (num8 >= 0x3e8))
			{
				num9 = -2;
			}
			int num10 = 0;
			if (((num6 >= 0x2710) || (num7 >= 0x2710)) || (num8 >= 0x2710))
			{
				num10 = !Jp() ? -7 : -10;
			}
			AppData.GetInstance().DrawNumImage(g, 0x3a, (long) num6, 0xd7, num3, 4);
			AppData.resCom_.DrawSeb(g, (float) ((0xaf + num9) + num10), (float) num3, 100, MakingForm.CheckGrade(num6));
			AppData.GetInstance().DrawNumImage(g, 0x3a, (long) num7, 0xd7, num4, 4);
			AppData.resCom_.DrawSeb(g, (float) ((0xaf + num9) + num10), (float) num4, 100, MakingForm.CheckGrade(num7));
			AppData.GetInstance().DrawNumImage(g, 0x3a, (long) num8, 0xd7, num5, 4);
			AppData.resCom_.DrawSeb(g, (float) ((0xaf + num9) + num10), (float) num5, 100, MakingForm.CheckGrade(num8));
			// frame_ / 12 alternates every 12 frames, so the limit markers are shown for 12 frames
			// and hidden for 12.
			if (((this.frame_ / 12) % 2) == 0)
			{
				if (flag)
				{
					AppData.resCom_.DrawSeb(g, (float) 0xbc, (float) num3, 0x170);
				}
				if (flag2)
				{
					AppData.resCom_.DrawSeb(g, (float) 0xbc, (float) num4, 0x170);
				}
				if (flag3)
				{
					AppData.resCom_.DrawSeb(g, (float) 0xbc, (float) num5, 0x170);
				}
			}
			// num11 is a horizontal offset, zero for the three stat rows and reset before the
			// sell-price row.
			int num11 = 0;
			int num12 = -1;
			// Bonus figures blink on a 10-frame period and are drawn only when positive. Zero or
			// negative bonuses show nothing.
			if (((this.frame_ / 10) % 2) == 0)
			{
				if (tempSweets.bonusAppearance_ > 0)
				{
					// The prefix sprite moves 8 pixels left per extra digit (197, 189, 181, 173)
					// so it stays just before the number drawn at 213. Example: a bonus of 25 puts
					// it at 189. Values of 10000 or more use the 1000 position.
					if (tempSweets.bonusAppearance_ >= 0x3e8)
					{
						AppData.resCom_.DrawSeb(g, (float) (0xad + num11), (float) (num3 + 9), 0x78, 11);
					}
					else if (tempSweets.bonusAppearance_ >= 100)
					{
						AppData.resCom_.DrawSeb(g, (float) (0xb5 + num11), (float) (num3 + 9), 0x78, 11);
					}
					else if (tempSweets.bonusAppearance_ >= 10)
					{
						AppData.resCom_.DrawSeb(g, (float) (0xbd + num11), (float) (num3 + 9), 0x78, 11);
					}
					else
					{
						AppData.resCom_.DrawSeb(g, (float) (0xc5 + num11), (float) (num3 + 9), 0x78, 11);
					}
					AppData.GetInstance().DrawNumImage(g, 0x78, (long) tempSweets.bonusAppearance_, 0xd5 + num11, num3 + 9, 4);
				}
				if (tempSweets.bonusTaste_ > 0)
				{
					if (tempSweets.bonusTaste_ >= 0x3e8)
					{
						AppData.resCom_.DrawSeb(g, (float) (0xad + num11), (float) (num4 + 9), 0x78, 11);
					}
					else if (tempSweets.bonusTaste_ >= 100)
					{
						AppData.resCom_.DrawSeb(g, (float) (0xb5 + num11), (float) (num4 + 9), 0x78, 11);
					}
					else if (tempSweets.bonusTaste_ >= 10)
					{
						AppData.resCom_.DrawSeb(g, (float) (0xbd + num11), (float) (num4 + 9), 0x78, 11);
					}
					else
					{
						AppData.resCom_.DrawSeb(g, (float) (0xc5 + num11), (float) (num4 + 9), 0x78, 11);
					}
					AppData.GetInstance().DrawNumImage(g, 0x78, (long) tempSweets.bonusTaste_, 0xd5 + num11, num4 + 9, 4);
				}
				if (tempSweets.bonusFlavor_ > 0)
				{
					if (tempSweets.bonusFlavor_ >= 0x3e8)
					{
						AppData.resCom_.DrawSeb(g, (float) (0xad + num11), (float) (num5 + 9), 0x78, 11);
					}
					else if (tempSweets.bonusFlavor_ >= 100)
					{
						AppData.resCom_.DrawSeb(g, (float) (0xb5 + num11), (float) (num5 + 9), 0x78, 11);
					}
					else if (tempSweets.bonusFlavor_ >= 10)
					{
						AppData.resCom_.DrawSeb(g, (float) (0xbd + num11), (float) (num5 + 9), 0x78, 11);
					}
					else
					{
						AppData.resCom_.DrawSeb(g, (float) (0xc5 + num11), (float) (num5 + 9), 0x78, 11);
					}
					AppData.GetInstance().DrawNumImage(g, 0x78, (long) tempSweets.bonusFlavor_, 0xd5 + num11, num5 + 9, 4);
				}
				// The sell-price bonus sits below the rows at y 0xae + 13 = 187, with its number
				// at 0x3e + 45 = 107. It is skipped when type_ is 0x1f.
				num11 = 0x2d;
				num12 = 13;
				if ((tempSweets.bonusSellPrice_ > 0) && (this.type_ != 0x1f))
				{
					if (tempSweets.bonusSellPrice_ >= 0x3e8)
					{
						AppData.resCom_.DrawSeb(g, (float) (0x16 + num11), (float) (0xae + num12), 0x78, 11);
					}
					else if (tempSweets.bonusSellPrice_ >= 100)
					{
						AppData.resCom_.DrawSeb(g, (float) (30 + num11), (float) (0xae + num12), 0x78, 11);
					}
					else if (tempSweets.bonusSellPrice_ >= 10)
					{
						AppData.resCom_.DrawSeb(g, (float) (0x26 + num11), (float) (0xae + num12), 0x78, 11);
					}
					else
					{
						AppData.resCom_.DrawSeb(g, (float) (0x2e + num11), (float) (0xae + num12), 0x78, 11);
					}
					AppData.GetInstance().DrawNumImage(g, 0x78, (long) tempSweets.bonusSellPrice_, 0x3e + num11, 0xae + num12, 4);
				}
			}
			// Restores the origin saved on entry, as explained above.
			g.SetOrigin((float) iOriginX, (float) iOriginY);
		}

		/// <summary>
		/// Static helper that draws a fixed 113x19 frame at (x, y): an outer fill, a left box 48x17
		/// with a 46x15 inset, and a right area 63x17 starting at x + 49. It draws no text.
		/// </summary>
		public static void DrawParamWaku(Graphics g, int x, int y)
		{
			int w = 0x71;
			int num3 = 0x13;
			g.SetColor(0xa4, 0xb5, 0xcc);
			g.FillRect((float) x, (float) y, (float) w, (float) num3);
			g.SetColor(0xea, 0xf4, 0xff);
			g.FillRect((float) (x + 1), (float) (y + 1), (float) 0x30, (float) 0x11);
			g.SetColor(0xc0, 0xdd, 0xff);
			g.FillRect((float) (x + 2), (float) (y + 2), (float) 0x2e, (float) 15);
			g.SetColor(240, 240, 240);
			g.FillRect((float) (x + 0x31), (float) (y + 1), (float) 0x3f, (float) 0x11);
		}

		/// <summary>
		/// Draws the window and box, switches to font size 9 for non-Jp, and draws one page chosen
		/// by scrollValue_ 0 to 3. Any other value leaves only the frame and scroll bar. It ends
		/// with the scroll bar driven by page_ and restores the original font size.
		/// </summary>
		public void DrawShopInfoWindow(Graphics g)
		{
			apdat_.DrawWindow(g, 220, 180, 10, "店舗情報");
			apdat_.DrawBox(g, 0x12, 0x4e, 220, 0xc7);
			// The size is kept so the end of the method can reset it. The reset runs in every
			// case, even when the size was not changed.
			kairo.unity.ui.Font ft = g.GetFont(null);
			int size = ft.GetSize();
			if (!Jp())
			{
				ft.SetSize(9, true);
				g.SetFont(ft);
			}
			// Page 0 shows the shop name, year count, a total taken from save_.ints[12], profit
			// and monthly cost, and a 2x4 grid of counters.
			if (this.scrollValue_ == 0)
			{
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString(apdat_.save_.strs[0], (float) 0x26, (float) 0x40, (int) 1);
				g.DrawString(LT("<0>年目", (long) apdat_.GetYearCount()), (float) 0xd3, (float) 0x40, (int) 4);
				// The grid cells are placed by coordinates, not by the order of the calls below.
				// Left column x 99: num4, num8, num5, num10 on rows y 128, 145, 162, 179. Right
				// column x 196: num7, num6, num3, num9 on the same rows.
				int num2 = apdat_.save_.ints[12];
				int num3 = apdat_.save_.ints[0x2a];
				int num4 = apdat_.save_.ints[0x37];
				int num5 = GameForm.GetAvailableCustomerAmount();
				int num6 = GameForm.GetAvailProductAmount();
				int num7 = GameForm.GetHaveMaterialAmount();
				int num8 = GameForm.GetNowDiscoverClerk();
				int num9 = apdat_.GetGyousyouAmount();
				// The +1 turns a zero-based level into the one-based number shown.
				int num10 = GameForm.GetMoveSaleLv() + 1;
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString(LT("合計来客数"), (float) 30f, (float) 0xcb, (int) 1);
				g.DrawString(LT(string.Empty, (long) num2), (float) 190f, (float) 0xcb, (int) 4);
				int originX = g.GetOriginX();
				int originY = g.GetOriginY();
				g.SetColor(AppData.COLOR_TEXT_BLUE);
				g.DrawString(LF(",+10,,"), "利益/年", (float) 0x51, (float) 0x58, (int) 4);
				g.DrawString(LF(",+10,,"), "維持費/月", (float) 0x51, (float) 0x6b, (int) 4);
				int thisYearProfit = GameForm.GetThisYearProfit();
				// Zero counts as non-negative, so it is drawn blue; only negative profit turns
				// red.
				if (thisYearProfit >= 0)
				{
					g.SetColor(AppData.COLOR_TEXT_BLUE);
				}
				else
				{
					g.SetColor(AppData.COLOR_TEXT_RED);
				}
				g.DrawString(AppData.CommaSeparate(thisYearProfit) + apdat_.GetCurrncy(), (float) 210f, (float) 0x58, (int) 4);
				// The monthly cost is the sum of this month's shelf cost, production contract and
				// running cost.
				int amount = (apdat_.GetThisMonthShelfCost() + apdat_.GetThisMonthProductionContract()) + apdat_.GetThisMonthRunningCost();
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString(AppData.CommaSeparate(amount) + apdat_.GetCurrncy(), (float) 210f, (float) 0x6b, (int) 4);
				// Each cell is built from four nested rectangles. A 96x18 border and a 94x16 fill
				// form the cell; a 34x14 border and a 32x12 fill at x 81 or 179 form the value
				// box. Rows start 17 pixels apart but are 18 high, so neighbouring cells share one
				// border line.
				int colorOfRGB = Graphics.GetColorOfRGB(0xc0, 220, 0xe5);
				int num14 = Graphics.GetColorOfRGB(0xf2, 0xfc, 0xfd);
				g.SetColor(colorOfRGB);
				g.FillRect(21f, 124f, 96f, 18f);
				g.FillRect(21f, 141f, 96f, 18f);
				g.FillRect(21f, 158f, 96f, 18f);
				g.FillRect(21f, 175f, 96f, 18f);
				g.FillRect(119f, 124f, 96f, 18f);
				g.FillRect(119f, 141f, 96f, 18f);
				g.FillRect(119f, 158f, 96f, 18f);
				g.FillRect(119f, 175f, 96f, 18f);
				g.SetColor(num14);
				g.FillRect(22f, 125f, 94f, 16f);
				g.FillRect(22f, 142f, 94f, 16f);
				g.FillRect(22f, 159f, 94f, 16f);
				g.FillRect(22f, 176f, 94f, 16f);
				g.FillRect(120f, 125f, 94f, 16f);
				g.FillRect(120f, 142f, 94f, 16f);
				g.FillRect(120f, 159f, 94f, 16f);
				g.FillRect(120f, 176f, 94f, 16f);
				g.SetColor(0xb6, 0xec, 0xf1);
				g.FillRect(81f, 126f, 34f, 14f);
				g.FillRect(81f, 143f, 34f, 14f);
				g.FillRect(81f, 160f, 34f, 14f);
				g.FillRect(81f, 177f, 34f, 14f);
				g.FillRect(179f, 126f, 34f, 14f);
				g.FillRect(179f, 143f, 34f, 14f);
				g.FillRect(179f, 160f, 34f, 14f);
				g.FillRect(179f, 177f, 34f, 14f);
				g.SetColor(0xd9, 0xf3, 0xf7);
				g.FillRect(82f, 127f, 32f, 12f);
				g.FillRect(82f, 144f, 32f, 12f);
				g.FillRect(82f, 161f, 32f, 12f);
				g.FillRect(82f, 178f, 32f, 12f);
				g.FillRect(180f, 127f, 32f, 12f);
				g.FillRect(180f, 144f, 32f, 12f);
				g.FillRect(180f, 161f, 32f, 12f);
				g.FillRect(180f, 178f, 32f, 12f);
				g.SetColor(AppData.COLOR_TEXT_BLUE);
				// Labels sit at x 26 and 123, one pixel above the number rows they belong to.
				g.DrawString(LF(",-2,+2"), "創作回数", (float) 0x1a, (float) 0x7f, (int) 1);
				g.DrawString(LF(",-2,+2"), "店員発見", (float) 0x1a, (float) 0x90, (int) 1);
				g.DrawString(LF(",-2,+2"), "お客発見", (float) 0x1a, (float) 0xa1, (int) 1);
				g.DrawString(LF(",-2,+2"), "行商Lv", (float) 0x1a, (float) 0xb2, (int) 1);
				g.DrawString(LF(",-2,+2"), "材料種類", (float) 0x7b, (float) 0x7f, (int) 1);
				g.DrawString(LF(",-2,+2"), "産地数", (float) 0x7b, (float) 0x90, (int) 1);
				g.DrawString(LF(",-2,+2"), "ｺﾝｸｰﾙ優勝", (float) 0x7b, (float) 0xa1, (int) 1);
				g.DrawString(LF(",-2,+2"), "行商成功", (float) 0x7b, (float) 0xb2, (int) 1);
				AppData.GetInstance().DrawNumImage(g, 0x3a, (long) num3, 0xc4, 0xa2, 2);
				AppData.GetInstance().DrawNumImage(g, 0x3a, (long) num4, 0x63, 0x80, 2);
				AppData.GetInstance().DrawNumImage(g, 0x3a, (long) num5, 0x63, 0xa2, 2);
				AppData.GetInstance().DrawNumImage(g, 0x3a, (long) num9, 0xc4, 0xb3, 2);
				AppData.GetInstance().DrawNumImage(g, 0x3a, (long) num6, 0xc4, 0x91, 2);
				AppData.GetInstance().DrawNumImage(g, 0x3a, (long) num7, 0xc4, 0x80, 2);
				AppData.GetInstance().DrawNumImage(g, 0x3a, (long) num8, 0x63, 0x91, 2);
				AppData.GetInstance().DrawNumImage(g, 0x3a, (long) num10, 0x63, 0xb3, 2);
				g.SetOrigin((float) originX, (float) originY);
			}
			else if (this.scrollValue_ == 1)
			{
				// Page 1 sums popularity across the first seven entries of GameForm.shelf_, so
				// that list needs at least seven entries. Shelves that are not available_ add
				// nothing; if none are available, every total is zero. num16 is the grand total
				// and num17 to num22 are the six per-group totals.
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString(apdat_.save_.strs[0], (float) 0x26, (float) 0x40, (int) 1);
				g.DrawString(LT("<0>年目", (long) apdat_.GetYearCount()), (float) 0xd3, (float) 0x40, (int) 4);
				int num16 = 0;
				int num17 = 0;
				int num18 = 0;
				int num19 = 0;
				int num20 = 0;
				int num21 = 0;
				int num22 = 0;
				for (int i = 0; i < 7; i++)
				{
					data.Shelf shelf = (data.Shelf) GameForm.shelf_.ElementAt(i);
					if (shelf.available_)
					{
						num16 += shelf.popChild_man_;
						num16 += shelf.popChild_woman_;
						num16 += shelf.popYoung_man_;
						num16 += shelf.popYoung_woman_;
						num16 += shelf.popElder_man_;
						num16 += shelf.popElder_woman_;
						num17 += shelf.popChild_man_;
						num18 += shelf.popChild_woman_;
						num19 += shelf.popYoung_man_;
						num20 += shelf.popYoung_woman_;
						num21 += shelf.popElder_man_;
						num22 += shelf.popElder_woman_;
					}
				}
				// A white 183x91 panel holds two tinted 56x66 columns, one at x 75 and one at x
				// 150, behind the left and right gauges.
				int boxX = 0x1b;
				int boxY = 0x65;
				int w = 0xb7;
				int h = 0x5b;
				g.SetColor(0xff, 0xff, 0xff);
				g.FillRect((float) boxX, (float) boxY, (float) w, (float) h);
				g.SetColor(180, 0xde, 0xfe);
				g.DrawRect((float) boxX, (float) (boxY + 1), (float) w, (float) (h - 1));
				g.SetColor(210, 0xf3, 0xff);
				g.FillRect((float) 0x4b, (float) 0x7a, (float) 0x38, (float) 0x42);
				g.SetColor(0xff, 0xdb, 0xe1);
				g.FillRect((float) 150, (float) 0x7a, (float) 0x38, (float) 0x42);
				g.SetColor(AppData.COLOR_TEXT_BLUE);
				g.DrawString("男性", (float) 0x66, (float) 0x6b, (int) 2);
				g.SetColor(AppData.COLOR_TEXT_RED);
				g.DrawString("女性", (float) 0xb1, (float) 0x6b, (int) 2);
				// Gauge positions: left x 76, right x 151, rows y 126, 147 and 168, 21 apart.
				// Numbers are offset by (+27, +8) into each gauge and heads by (-10, +25).
				int num23 = 0x4c;
				int num24 = 0x97;
				int num25 = 0x4c;
				int num26 = 0x97;
				int num27 = 0x4c;
				int num28 = 0x97;
				int num29 = 0x7e;
				int num30 = 0x7e;
				int num31 = 0x93;
				int num32 = 0x93;
				int num33 = 0xa8;
				int num34 = 0xa8;
				GameForm.DrawLargePopGauge(g, num23, num29, num17);
				GameForm.DrawLargePopGauge(g, num24, num30, num18);
				GameForm.DrawLargePopGauge(g, num25, num31, num19);
				GameForm.DrawLargePopGauge(g, num26, num32, num20);
				GameForm.DrawLargePopGauge(g, num27, num33, num21);
				GameForm.DrawLargePopGauge(g, num28, num34, num22);
				int num35 = 0x1b;
				int num36 = 8;
				AppData.GetInstance().DrawNumImage(g, 0x3a, (long) num17, num23 + num35, num29 + num36, 2);
				AppData.GetInstance().DrawNumImage(g, 0x3a, (long) num18, num24 + num35, num30 + num36, 2);
				AppData.GetInstance().DrawNumImage(g, 0x3a, (long) num19, num25 + num35, num31 + num36, 2);
				AppData.GetInstance().DrawNumImage(g, 0x3a, (long) num20, num26 + num35, num32 + num36, 2);
				AppData.GetInstance().DrawNumImage(g, 0x3a, (long) num21, num27 + num35, num33 + num36, 2);
				AppData.GetInstance().DrawNumImage(g, 0x3a, (long) num22, num28 + num35, num34 + num36, 2);
				// One head is drawn beside each gauge from fixed indices into GameForm.charas_,
				// the highest being 0x3f, so the list needs at least 64 entries.
				int index = 0;
				data.Character character = new data.Character(0);
				int num38 = -10;
				int num39 = 0x19;
				index = 0x1c;
				character = (data.Character) GameForm.charas_.ElementAt(index);
				character.DrawHead(g, num23 + num38, num29 + num39, 2, false, 0);
				index = 0x3f;
				character = (data.Character) GameForm.charas_.ElementAt(index);
				character.DrawHead(g, num24 + num38, num30 + num39, 2, false, 0);
				index = 0x16;
				character = (data.Character) GameForm.charas_.ElementAt(index);
				character.DrawHead(g, num25 + num38, num31 + num39, 2, false, 0);
				index = 0x38;
				character = (data.Character) GameForm.charas_.ElementAt(index);
				character.DrawHead(g, num26 + num38, num32 + num39, 2, false, 0);
				index = 0x27;
				character = (data.Character) GameForm.charas_.ElementAt(index);
				character.DrawHead(g, num27 + num38, num33 + num39, 2, false, 0);
				index = 0x3d;
				character = (data.Character) GameForm.charas_.ElementAt(index);
				character.DrawHead(g, num28 + num38, num34 + num39, 2, false, 0);
				g.SetColor(AppData.COLOR_TEXT_BLUE);
				g.DrawString(LT("全棚にある<0>の合計人気", "商品ﾚｼﾋﾟ"), (float) 120f, (float) 0x55, (int) 2);
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString("全世代合計人気", (float) 30f, (float) 0xcb, (int) 1);
				g.SetColor(0x36, 0x81, 0xf4);
				g.DrawString("子供", (float) 0x2c, (float) 0x7e, (int) 2);
				g.DrawString("大人", (float) 0x2c, (float) 0x93, (int) 2);
				g.DrawString("年配", (float) 0x2c, (float) 0xa8, (int) 2);
				// The rank sprite and the total number share one line at y 0xcb to 0xcc, with the
				// number at x 190.
				AppData.DrawPopSumRank(g, 0x9a, 0xcb, num16);
				AppData.GetInstance().DrawNumImage(g, 0x3a, (long) num16, 190, 0xcc, 2);
			}
			else if (this.scrollValue_ == 2)
			{
				// Page 2 draws award info plus a point value. The loop counts digits minus one
				// (1234 gives 3), and a sprite is placed 4 pixels further left per digit: 160 - 12
				// - 10 + 5 = 143. A negative value skips the loop and draws neither the number nor
				// the sprite.
				DrawShopAwardInfo(g);
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString("殿堂ﾎﾟｲﾝﾄ", (float) 0x37, (float) 0xcb);
				int value = apdat_.GetDendouPoint();
				int num41 = value;
				int num42 = 0;
				while (num41 >= 10)
				{
					num41 /= 10;
					num42++;
				}
				if (value >= 0)
				{
					apdat_.DrawNumImage(g, 0x3a, (long) value, 0xa6, 0xcc, 2);
					AppData.resCom_.DrawSeb(g, (float) (((160 - (num42 * 4)) - 10) + 5), (float) 0xcd, 0x17b);
				}
			}
			else if (this.scrollValue_ == 3)
			{
				// Page 3 is a yearly table with labels right-aligned at x 78, income at x 148 and
				// expenses at x 215. It has seven rows starting at y 86, 16 apart, then a total at
				// y 0xcb. This page appends a literal "G" instead of apdat_.GetCurrncy().
				g.SetColor(AppData.COLOR_TEXT_BLUE);
				g.DrawString("年間収支", (float) 0x4e, (float) 0x41, (int) 4);
				g.DrawString("収支", (float) 0x8d, (float) 0x41, (int) 4);
				g.DrawString("支出", (float) 0xd0, (float) 0x41, (int) 4);
				int num43 = 0;
				int num44 = 0;
				int num45 = 0;
				int num46 = 0;
				int num47 = 0;
				int num48 = 0;
				int num49 = 0;
				num43 = (apdat_.GetThisYearSales() - apdat_.GetThisYearUseDishCost()) - apdat_.GetThisYearMaterialCost();
				num44 = apdat_.GetThisYearShelfCost();
				num45 = apdat_.GetThisYearRunningCost();
				num46 = apdat_.GetThisYearProductionContract();
				num47 = apdat_.GetThisYearInvestCost();
				num48 = apdat_.GetThisYearShopCost();
				num49 = apdat_.GetThisYearConcourReward() + apdat_.GetThisYearCustomerReward();
				// The sales row shows gross sales as income and dish plus material cost as
				// expense. Example: sales 5000, dish 800 and material 700 show 5000 and 1500.
				int num50 = apdat_.GetThisYearSales();
				int num51 = apdat_.GetThisYearUseDishCost() + apdat_.GetThisYearMaterialCost();
				int num52 = 0x4e;
				int num53 = 0x56;
				int num54 = 0x10;
				g.DrawString("菓子販売", (float) num52, (float) (num53 + (num54 * 0)), (int) 4);
				g.DrawString("棚維持費", (float) num52, (float) (num53 + num54), (int) 4);
				g.DrawString("人件費", (float) num52, (float) (num53 + (num54 * 2)), (int) 4);
				g.DrawString("産地", (float) num52, (float) (num53 + (num54 * 3)), (int) 4);
				g.DrawString("経営計画", (float) num52, (float) (num53 + (num54 * 4)), (int) 4);
				g.DrawString("ｼｮｯﾌﾟ購入", (float) num52, (float) (num53 + (num54 * 5)), (int) 4);
				g.DrawString("その他", (float) num52, (float) (num53 + (num54 * 6)), (int) 4);
				int num55 = 0x94;
				int num56 = 0xd7;
				g.SetColor(AppData.COLOR_TEXT_BLUE);
				g.DrawString(AppData.CommaSeparate(num50) + "G", (float) num55, (float) (num53 + (num54 * 0)), (int) 4);
				g.DrawString(AppData.CommaSeparate(num49) + "G", (float) num55, (float) (num53 + (num54 * 6)), (int) 4);
				g.SetColor(AppData.COLOR_TEXT_RED);
				g.DrawString(AppData.CommaSeparate(num51) + "G", (float) num56, (float) (num53 + (num54 * 0)), (int) 4);
				g.DrawString(AppData.CommaSeparate(num44) + "G", (float) num56, (float) (num53 + num54), (int) 4);
				g.DrawString(AppData.CommaSeparate(num45) + "G", (float) num56, (float) (num53 + (num54 * 2)), (int) 4);
				g.DrawString(AppData.CommaSeparate(num46) + "G", (float) num56, (float) (num53 + (num54 * 3)), (int) 4);
				g.DrawString(AppData.CommaSeparate(num47) + "G", (float) num56, (float) (num53 + (num54 * 4)), (int) 4);
				g.DrawString(AppData.CommaSeparate(num48) + "G", (float) num56, (float) (num53 + (num54 * 5)), (int) 4);
				g.SetColor(AppData.COLOR_TEXT_BLUE);
				g.DrawString("合計", (float) num52, (float) 0xcb, (int) 4);
				// Total income is sales plus the two rewards. Total expense adds the sales-row
				// cost to the five other cost rows.
				int num57 = num50 + num49;
				int num58 = ((((num51 + num44) + num45) + num46) + num47) + num48;
				g.DrawString(AppData.CommaSeparate(num57) + "G", (float) num55, (float) 0xcb, (int) 4);
				g.SetColor(AppData.COLOR_TEXT_RED);
				g.DrawString(AppData.CommaSeparate(num58) + "G", (float) num56, (float) 0xcb, (int) 4);
			}
			// The scroll bar is drawn on every page from page_, while the content above is chosen
			// from scrollValue_.
			int num62 = 0xde;
			int num63 = 80;
			int num64 = 120;
			int num65 = 4;
			apdat_.DrawVerticalScroll2(g, num62, num63, num65, num64, this.page_, 3, 1);
			// Resets the font to the size saved on entry, undoing the non-Jp change.
			ft.SetSize(size, true);
			g.SetFont(ft);
		}

		/// <summary>
		/// The text is revealed by a clip that grows with frame_. The text area spans y 145 to 189,
		/// and the clip runs from y 105 to 149 + frame_, so the text uncovers downward and is fully
		/// shown at frame_ 40.
		/// </summary>
		public void DrawGetNewMaterialWindow(Graphics g)
		{
			apdat_.DrawWindow(g, 0xcc, 0xac, 10, "材料獲得");
			apdat_.DrawBox(g, 0x1a, 0x3f, 0xd5, 190);
			g.SetClip((float) 0x1c, (float) 0x69, (float) 182f, (float) (0x2c + this.frame_));
			TextLayout.Draw(g, this.textLay_.GetText(), (float) 0x1c, (float) 0x91, (float) 182f, (float) 44f, (int) Graphics.GetColorOfRGB(0x25, 0x23, 0x36), 4, 0x22);
			g.ClearClip();
			// The seb[10] marker appears only after 35 frames and once the text layout reports its
			// end.
			if ((this.frame_ > 0x23) && this.textLay_.IsEnd())
			{
				AppData.resCom_.seb[10].Draw(g, (float) 0xc9, (float) 180f, AppData.resCom_.img, -1);
			}
			// Centres the header image on a 240-wide area using its own width.
			AppData.resEvent_.DrawSeb(g, (float) ((240 - AppData.resEvent_.img[1].GetWidth()) / 2), (float) 70f, 1, 0);
			// A 16-step bob table indexed by frame_ / 2, so each offset holds for two frames and
			// the cycle lasts 32 frames. The item's y moves between 106 and 110.
			int[] numArray = new int[] { 0, 0, 1, 1, 2, 2, 1, 1, 0, 0, -1, -1, -2, -2, -1, -1 };
			int num2 = numArray[(this.frame_ / 2) % numArray.Length];
			AppData.resCom_.DrawSeb(g, (float) 0x42, (float) 0x4a, 0xa9, 0);
			// Genre 2 uses a separate path: an effect sprite clipped to the full 104x64 area, the
			// item clipped to a shorter area from y 0x63, and an overlay chosen by id. Every other
			// genre draws just the item in the full area.
			if (tempGetNewMaterial.genre_ != 2)
			{
				g.SetClip((float) 0x44, (float) 0x4c, (float) 0x68, (float) 0x40);
				tempGetNewMaterial.DrawPointCenter(g, 0x78, 0x6d + (num2 - 1));
				g.ClearClip();
			}
			if (tempGetNewMaterial.genre_ == 2)
			{
				g.SetClip((float) 0x44, (float) 0x4c, (float) 0x68, (float) 0x40);
				AppData.resEffect_.DrawSeb(g, (float) 0x7d, (float) 0x4d, 8, 1);
				g.ClearClip();
				g.SetClip((float) 0x44, (float) 0x63, (float) 0x68, (float) 0x29);
				tempGetNewMaterial.DrawPointCenter(g, 0x78, 0x6d + (num2 - 1));
				int index = -1;
				// Maps specific material ids to overlay indices 0 to 7. An unlisted id leaves
				// index at -1 and no overlay is drawn. The overlay is drawn after ClearClip, so it
				// is not clipped.
				switch (tempGetNewMaterial.id_)
				{
					case 4:
						index = 0;
						break;

					case 7:
						index = 2;
						break;

					case 0x11:
						index = 7;
						break;

					case 0x17:
						index = 1;
						break;

					case 0x44:
						index = 5;
						break;

					case 70:
						index = 6;
						break;

					case 0x48:
						index = 4;
						break;

					case 0x53:
						index = 3;
						break;
				}
				g.ClearClip();
				if (index != -1)
				{
					AppData.resEffect_.DrawSeb(g, (float) 0x77, (float) 0x57, 9, index);
				}
			}
			// All four clerks are drawn with clap_clerk_1's frame_, so they animate in step.
			clap_clerk_1.Draw(g, (int) clap_clerk_1.x_, (int) clap_clerk_1.y_, clap_clerk_1.frame_);
			clap_clerk_2.Draw(g, (int) clap_clerk_2.x_, (int) clap_clerk_2.y_, clap_clerk_1.frame_);
			clap_clerk_3.Draw(g, (int) clap_clerk_3.x_, (int) clap_clerk_3.y_, clap_clerk_1.frame_);
			clap_clerk_4.Draw(g, (int) clap_clerk_4.x_, (int) clap_clerk_4.y_, clap_clerk_1.frame_);
			// The confirm button appears after 35 frames, without waiting for the text layout to
			// end.
			if (this.frame_ > 0x23)
			{
				g.SetColor(AppData.COLOR_SELECT_FILL);
				g.FillRect((float) 100f, (float) 195f, (float) 40f, (float) 16f);
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString("了解", (float) 120f, (float) 0xc5, (int) 2);
				AppData.resCom_.seb[6].Draw(g, (float) 0x8f, (float) 0xcb, AppData.resCom_.img, -1);
			}
			// AddTouch(2) is called on every draw of this window.
			surface.GameView.AddTouch(2);
		}

		/// <summary>
		/// Returns 0 for plus_amount 0 or less. For 1 it returns AppData.Random(3) + 4, for 2
		/// AppData.Random(6) + 10, and for 3 or more AppData.Random(10) + 18. Example: plus_amount
		/// 2 with Random(6) returning 3 gives 13.
		/// </summary>
		public int GetEducateGrowth(int plus_amount)
		{
			int num = 0;
			if (plus_amount <= 0)
			{
				return 0;
			}
			if (plus_amount <= 1)
			{
				return (AppData.Random(3) + 4);
			}
			if (plus_amount <= 2)
			{
				return (AppData.Random(6) + 10);
			}
			// Every value reaching this point is at least 3, so this branch always sets num.
			if (plus_amount >= 3)
			{
				num = AppData.Random(10) + 0x12;
			}
			return num;
		}

		/// <summary>
		/// Draws a w x h border, a light interior inset by one pixel, and a left column left_w
		/// wide. infoName is drawn at that column's midpoint plus one, 4 pixels below the top.
		/// Nothing checks that left_w fits inside w - 2.
		/// </summary>
		public void DrawMiddleFrame(Graphics g, int x, int y, int w, int h, int left_w, string infoName)
		{
			g.SetColor(0xa4, 0xb5, 0xcc);
			g.FillRect((float) x, (float) y, (float) w, (float) h);
			g.SetColor(240, 240, 240);
			g.FillRect((float) (x + 1), (float) (y + 1), (float) (w - 2), (float) (h - 2));
			g.SetColor(0xc0, 0xdd, 0xff);
			g.FillRect((float) (x + 1), (float) (y + 1), (float) left_w, (float) (h - 2));
			g.SetColor(AppData.COLOR_TEXT_BLUE);
			g.DrawString(infoName, (float) (x + 2 + (left_w / 2)), (float) (y + 4), (int) 2);
		}
	}
}
