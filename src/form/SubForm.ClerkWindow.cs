/*
 * Draws the clerk screens of the shop sub-form: a two-page roster table, a single clerk's info
 * card with an action menu, a level-up confirmation and a hiring card for candidate clerks. All of
 * them read clerk data through GameForm, where clerkManage_ maps each roster slot to a clerk id or
 * -1 for an empty slot, and availableClerkList_ lists candidate indices. The static
 * clerkSelectNow_ picks the roster row or clerk being shown, and frame_ drives the blinking badges
 * and bobbing arrows. Each window also registers touch regions with GameView.AddTouch while
 * drawing, so the hit areas always match the layout of the current frame.
 */
namespace form
{
	using data;
	using game;
	using kairo.unity.form;
	using kairo.unity.surface;
	using kairo.unity.ui;
	using main;
	using System.Text;
	using surface;
	using UnityEngine;

	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		/// <summary>
		/// Renders the roster table. When type_ is 14 and the first-time flag is still clear, it
		/// pushes a hint talk form and sets the flag instead, so the hint appears once and the
		/// table is drawn from the next frame on. page_ 0 shows name, role and salary; page_ 1
		/// shows name and the three stat values.
		/// </summary>
		public void DrawClerkWindow(Graphics g)
		{
			if (this.type_ == 14 && !GameForm.flag_list[0])
			{
				FormBase f = (FormBase)SubForm.MakeTalkForm("店員をタッチすると、担当を変更したり、教育したりできますよ。\t最初は３人まで雇えますが、<br>上手に経営を続けていくことで雇える人数が増えるかもしれません。");
				base.Push(f);
				GameForm.flag_list[0] = true;
			}
			else
			{
				base.SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
				int offsetY = 0;
				if (this.type_ == 14)
				{
					offsetY = 0;
					// The page counter is passed as tab-joined template arguments; page_ 0 gives
					// "1\t2", and the total is fixed at two pages.
					SubForm.apdat_.DrawWindow(g, 220, 0xb4, 10, MyFormBase.LT("店員教育 <0>/<1>", new StringBuilder().Append(this.page_ + 1).Append("\t").Append(2).ToString()));
					SubForm.apdat_.DrawBox(g, 0x12, 0x4e, 220, 0xc7);
				}
				else
				{
					SubForm.apdat_.DrawWindow(g, 220, 0xb4, 10, MyFormBase.LT("店員教育 <0>/<1>", new StringBuilder().Append(this.page_ + 1).Append("\t").Append(2).ToString()));
					SubForm.apdat_.DrawBox(g, 0x12, 0x4e, 220, 0xc7);
				}
				// The font object is shrunk in place for non-Japanese text, so its original size
				// is saved here and restored after both pages are drawn; without the restore the
				// smaller size would carry over to later drawing.
				Font font = g.GetFont(null);
				int fontSize = font.GetSize();
				if (!MyFormBase.Jp())
				{
					font.SetSize(10, true);
					g.SetFont(font);
				}
				if (this.page_ == 0)
				{
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					g.DrawString("名前", 69f, (float)(0x3f + offsetY), 1);
					g.DrawString("担当", 127f, (float)(0x3f + offsetY), 1);
					g.DrawString("月給", 176f, (float)(0x3f + offsetY), 1);
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					int rowHeight = 0x12;
					// Greys out empty slots first, except when type_ is 0x5e; the selection
					// highlight is drawn after this loop so it covers the grey on the selected
					// row. Row i starts at y 0x56 + 18*i, e.g. row 2 at 86 + 36 = 122.
					for (int i = 0; i < SubForm.apdat_.GetClerkMax(); i++)
					{
						if (!this.clerkDetailNow_)
						{
							if (GameForm.clerkManage_[i] != -1)
							{
								continue;
							}
							if (this.type_ == 0x5e)
							{
								continue;
							}
							g.SetColor(220, 220, 220);
							g.FillRect(42f, (float)(0x56 + rowHeight * i + offsetY), 171f, 16f);
						}
					}
					g.SetColor(255, 170, 160);
					g.FillRect(42f, (float)(0x56 + rowHeight * SubForm.clerkSelectNow_ + offsetY), 171f, 16f);
					for (int i = 0; i < SubForm.apdat_.GetClerkMax(); i++)
					{
						g.SetColor(0, 0, 0);
						if (!this.clerkDetailNow_)
						{
							// The lookup runs before the -1 check, but its result is only read
							// when the slot holds a clerk.
							Human human = GameForm.SeekClerkFromId(GameForm.clerkManage_[i]);
							if (GameForm.clerkManage_[i] != -1)
							{
								int id = human.id_;
								Character character = (Character)((java.util.Vector<object>)GameForm.charas_).ElementAt(id);
								character.DrawClerkHead(g, 31, (i * rowHeight + 0x76) - 4 - 1 + offsetY);
								g.SetColor(AppData.COLOR_TEXT_BLACK);
								g.DrawString(human.name_, 46f, (float)(i * rowHeight + 0x58 + offsetY));
								g.SetColor(AppData.COLOR_TEXT_BLUE);
								if (human.role_ == 2)
								{
									g.DrawString("ﾎｰﾙ", 127f, (float)(i * rowHeight + 0x58 + offsetY), 1);
								}
								else
								{
									g.DrawString("ｷｯﾁﾝ", 127f, (float)(i * rowHeight + 0x58 + offsetY), 1);
								}
								g.SetColor(AppData.COLOR_TEXT_BLACK);
								string text = AppData.CommaSeparate(human.salary_) + SubForm.apdat_.GetCurrncy();
								g.DrawString(LF(",+5"), text, 210f, (float)(i * rowHeight + 0x58 + offsetY), 4);
							}
							else if (this.type_ != 0x5e)
							{
								g.SetColor(AppData.COLOR_TEXT_BLACK);
								g.DrawString("募集する", 130f, (float)(i * rowHeight + 0x58 + offsetY), 2);
							}
							// When type_ is 0x5e, rows at or beyond the employed clerk count get
							// no touch region, so only filled rows can be picked; in other modes
							// every row, empty ones included, is touchable.
							if (this.type_ == 0x5e && i >= GameForm.GetEmployeeClerkAmount())
							{
								continue;
							}
							// The touch id packs the row index into the low bits, e.g. row 2
							// registers 0xe0000 | 2 = 0xe0002.
							GameView.AddTouch(g, 10, 0x19, 0x5a + i * rowHeight - 2 + offsetY, 0xbe, rowHeight, 0xe0000 | i, TouchOption.Create(2));
						}
						else if (this.clerkDetailNow_ && i == SubForm.clerkSelectNow_)
						{
							Human selectedHuman = GameForm.SeekClerkFromId(GameForm.clerkManage_[i]);
							int detailX = 150;
							int detailY = 0x4c + i * 0x20;
							if (GameForm.clerkManage_[i] != -1)
							{
								int textX = 36;
								int textY = 110;
								g.SetColor(0, 0, 0);
								if (selectedHuman.role_ == 2)
								{
									g.DrawString("役職 ﾚｼﾞ&棚", (float)textX, (float)(textY + 15));
								}
								else
								{
									g.DrawString("役職 菓子創作", (float)textX, (float)(textY + 15));
								}
								g.DrawString("調理 " + selectedHuman.makingSpeed_, (float)textX, (float)(textY + 45));
								g.DrawString("速さ " + selectedHuman.speed_, (float)textX, (float)(textY + 60));
							}
						}
					}
				}
				if (this.page_ == 1)
				{
					// The stat columns are laid out relative to columnOffset, so the headers and
					// the number images below stay aligned when it changes.
					int columnOffset = 0x4c;
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					g.DrawString("名前", 69f, (float)(0x3f + offsetY), 1);
					g.DrawString(LF(",-5"), "調理", (float)(0x3c + columnOffset), (float)(0x3f + offsetY), 2);
					g.DrawString("速さ", (float)(0x5b + columnOffset), (float)(0x3f + offsetY), 2);
					g.DrawString(LF(",+5"), "品出し", (float)(0x7a + columnOffset), (float)(0x3f + offsetY), 2);
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					int rowHeight = 0x12;
					for (int j = 0; j < SubForm.apdat_.GetClerkMax(); j++)
					{
						if (!this.clerkDetailNow_)
						{
							if (GameForm.clerkManage_[j] != -1)
							{
								continue;
							}
							if (this.type_ == 0x5e)
							{
								continue;
							}
							g.SetColor(220, 220, 220);
							g.FillRect(42f, (float)(0x56 + rowHeight * j + offsetY), 171f, 16f);
						}
					}
					g.SetColor(255, 170, 160);
					g.FillRect(42f, (float)(0x56 + rowHeight * SubForm.clerkSelectNow_ + offsetY), 171f, 16f);
					for (int j = 0; j < SubForm.apdat_.GetClerkMax(); j++)
					{
						g.SetColor(0, 0, 0);
						if (!this.clerkDetailNow_)
						{
							Human human = GameForm.SeekClerkFromId(GameForm.clerkManage_[j]);
							if (GameForm.clerkManage_[j] != -1)
							{
								int id = human.id_;
								Character character = (Character)((java.util.Vector<object>)GameForm.charas_).ElementAt(id);
								character.DrawClerkHead(g, 31, (j * rowHeight + 0x76) - 4 - 1);
								g.DrawString(LF("10"), human.name_, 46f, (float)(j * rowHeight + 0x58));
								// Values of 1000 or more use the DrawNumImage overload with an
								// extra -1 argument at a slightly shifted x; smaller values use
								// the shorter call.
								if (human.makingSpeed_ >= 1000)
								{
									AppData.GetInstance().DrawNumImage(g, 183, (long)human.makingSpeed_, 0x47 + columnOffset, j * rowHeight + 0x59, -1, 4);
								}
								else
								{
									AppData.GetInstance().DrawNumImage(g, 183, (long)human.makingSpeed_, 0x47 + columnOffset, j * rowHeight + 0x59, 4);
								}
								if (human.speed_ >= 1000)
								{
									AppData.GetInstance().DrawNumImage(g, 183, (long)human.speed_, 0x66 + columnOffset, j * rowHeight + 0x59, -1, 4);
								}
								else
								{
									AppData.GetInstance().DrawNumImage(g, 183, (long)human.speed_, 0x66 + columnOffset, j * rowHeight + 0x59, 4);
								}
								if (human.charge_ >= 1000)
								{
									AppData.GetInstance().DrawNumImage(g, 183, (long)human.charge_, 0x85 + columnOffset, j * rowHeight + 0x59, -1, 4);
								}
								else
								{
									AppData.GetInstance().DrawNumImage(g, 183, (long)human.charge_, 0x85 + columnOffset, j * rowHeight + 0x59, 4);
								}
							}
							else if (this.type_ != 0x5e)
							{
								g.SetColor(AppData.COLOR_TEXT_BLACK);
								g.DrawString("募集する", 130f, (float)(j * rowHeight + 0x58), 2);
							}
							if (this.type_ == 0x5e && j >= GameForm.GetEmployeeClerkAmount())
							{
								continue;
							}
							// Same touch ids and the same 0x5e cutoff as on page 0, so selecting a
							// row works the same way on both pages.
							GameView.AddTouch(g, 10, 0x19, 0x5a + j * rowHeight - 2, 0xbe, rowHeight, 0xe0000 | j, TouchOption.Create(2));
						}
					}
				}
				font.SetSize(fontSize, true);
				g.SetFont(font);
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				// In mode 0x5e the bottom line is only a prompt; otherwise it is a button with
				// touch id 11 and a blinking badge when GameForm reports a new clerk.
				if (this.type_ == 0x5e)
				{
					g.DrawString("アイテムで強化する店員をタッチ", 120f, 203f, 2);
				}
				else
				{
					int buttonHalfWidth = 70;
					g.SetColor(205, 246, 164);
					g.FillRect((float)(0x78 - buttonHalfWidth), 201f, (float)(buttonHalfWidth * 2), 16f);
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					g.DrawString("新しい店員を探す", 120f, 203f, 2);
					if (GameForm.CheckNewClerkExist())
					{
						// frame_ / 10 % 2 flips between 0 and 1 every ten frames, e.g. frames 0–9
						// give 0 and frames 10–19 give 1, which picks the badge frame.
						int blink = this.frame_ / 10 % 2;
						AppData.resCom_.DrawSeb(g, 50f, 200f, 148, blink);
					}
					GameView.AddTouch(g, 5, 0x78 - buttonHalfWidth, 201, buttonHalfWidth * 2, 16, 11, TouchOption.Create(4).Margin(12, 12, 5, 5));
				}
				// The row cursor follows clerkSelectNow_ at y 0x5e + 18 per row, four pixels below
				// the row highlight's top.
				AppData.resCom_.seb[6].Draw(g, 220f, (float)(0x5e + 18 * SubForm.clerkSelectNow_), AppData.resCom_.img, -1);
				// frame_ % 20 / 5 cycles through 0 to 3, so the left and right arrows bob outward
				// by up to three pixels; e.g. frame 17 gives 17 / 5 = 3.
				GameView.AddTouch(g, 1, 0x78 - SubForm.ARROR_WIDTH - 6 - this.frame_ % 20 / 5, 0x2f, AppData.resCom_.seb[16], 3, 0x10);
				GameView.AddTouch(g, 1, 0x78 + SubForm.ARROR_WIDTH + 3 + this.frame_ % 20 / 5, 0x2f, AppData.resCom_.seb[16], 2, 0x12);
			}
		}

		/// <summary>
		/// Shows one clerk's card: portrait, salary and role, three stats and skill caption. When
		/// type_ is 0x39 it offers a single action button; otherwise it shows a two-entry menu
		/// chosen by infoSelectNow_.
		/// </summary>
		public void DrawClerkDataWindow(Graphics g)
		{
			// Counts filled slots, i.e. entries 0 or above, for the title counter and for whether
			// the paging arrows appear.
			int clerkCount = 0;
			for (int i = 0; i < GameForm.clerkManage_.Length; i++)
			{
				if (GameForm.clerkManage_[i] >= 0)
				{
					clerkCount++;
				}
			}
			if (this.type_ == 0x39)
			{
				SubForm.apdat_.DrawWindow(g, 220, 0xb4, 10, MyFormBase.LT("仕上げる店員選択 <0>/<1>", new StringBuilder().Append(SubForm.clerkSelectNow_ + 1).Append("\t").Append(clerkCount).ToString()));
			}
			else if (clerkCount > 1 && SubForm.humanId_ == -1)
			{
				SubForm.apdat_.DrawWindow(g, 220, 0xb4, 10, MyFormBase.LT("店員情報 <0>/<1>", new StringBuilder().Append(SubForm.clerkSelectNow_ + 1).Append("\t").Append(clerkCount).ToString()));
			}
			else
			{
				SubForm.apdat_.DrawWindow(g, 220, 0xb4, 10, "店員情報");
			}
			SubForm.apdat_.DrawBox(g, 0x12, 0x4e, 220, 200);
			g.SetColor(0, 0, 0);
			Human human = GameForm.SeekClerkFromId(GameForm.clerkManage_[SubForm.clerkSelectNow_]);
			g.SetColor(0, 0, 0);
			int id = human.id_;
			Character character = (Character)((java.util.Vector<object>)GameForm.charas_).ElementAt(id);
			// A fresh Human receives only the appearance fields of the stored clerk, plus fixed
			// direction 2 and state 0, so the portrait is drawn in one set pose whatever the clerk
			// is doing in the shop.
			Human preview = new Human();
			preview.bodyUpper_ = human.bodyUpper_;
			preview.bodyLower_ = human.bodyLower_;
			preview.male_ = human.male_;
			preview.head_ = human.head_;
			preview.exist_ = true;
			preview.flagClerk_ = true;
			preview.direction_ = 2;
			preview.state_ = 0;
			g.SetColor(199, 152, 0x4f);
			g.FillRect(30f, 84f, 80f, 39f);
			// The clip is one pixel inside the 80x39 frame filled above (31,85 with size 78x37
			// against 30,84 with size 80x39), so the background sprite cannot cover the frame's
			// border.
			g.SetClip(31f, 85f, 78f, 37f);
			AppData.resCom_.DrawSeb(g, 23f, 71f, 126, 0);
			g.ClearClip();
			// Resets the candidate scan index that the hiring and level-up windows advance from.
			this.availableClerkSelect_ = 0;
			preview.Draw(g, 0x47, 0x77, 0);
			int shift = 1;
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(human.name_, 120f, 63f, 2);
			AppData.resEffect_.DrawSeb(g, 45f, (float)(125 - shift), 18, 1);
			AppData.resCom_.DrawSeb(g, 29f, (float)(128 - shift), 157, 0);
			AppData.resCom_.DrawSeb(g, 29f, (float)(146 - shift), 157, 1);
			AppData.resCom_.DrawSeb(g, 29f, (float)(164 - shift), 157, 2);
			g.SetColor(AppData.COLOR_TEXT_BLUE);
			g.DrawString(LF(",-10"), "月給", 127f, 107f);
			g.DrawString(LF(",-10"), "担当", 127f, 88f);
			g.SetColor(0, 0, 0);
			if (human.makingSpeed_ >= 1000)
			{
				AppData.GetInstance().DrawNumImage(g, 183, (long)human.makingSpeed_, 111, 130 - shift, -1, 4);
			}
			else
			{
				AppData.GetInstance().DrawNumImage(g, 183, (long)human.makingSpeed_, 0x6d, 130 - shift, 4);
			}
			if (human.speed_ >= 1000)
			{
				AppData.GetInstance().DrawNumImage(g, 183, (long)human.speed_, 111, 148 - shift, -1, 4);
			}
			else
			{
				AppData.GetInstance().DrawNumImage(g, 183, (long)human.speed_, 0x6d, 148 - shift, 4);
			}
			if (human.charge_ >= 1000)
			{
				AppData.GetInstance().DrawNumImage(g, 183, (long)human.charge_, 111, 166 - shift, -1, 4);
			}
			else
			{
				AppData.GetInstance().DrawNumImage(g, 183, (long)human.charge_, 0x6d, 166 - shift, 4);
			}
			string salaryText = AppData.CommaSeparate(human.salary_) + SubForm.apdat_.GetCurrncy();
			g.DrawString(LF(",+10"), salaryText, 207f, 107f, 4);
			if (human.role_ == 2)
			{
				g.DrawString(LF(",+10"), "ﾎｰﾙ", 207f, 88f, 4);
			}
			else
			{
				g.DrawString(LF(",+10"), "ｷｯﾁﾝ", 207f, 88f, 4);
			}
			if (this.type_ == 0x39)
			{
				g.SetColor(249, 145, 156);
				g.FillRect(134f, 145f, 64f, 13f);
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString("仕上げる", 166f, 146f, 2);
				AppData.resCom_.seb[6].Draw(g, 202f, 152f, AppData.resCom_.img, -1);
				GameView.AddTouch(g, 2, 134, 145, 0x40, 13);
			}
			else
			{
				base.SetSoftLabel(AppData.softLabels_[18], AppData.softLabels_[3], null, null);
				// Non-Japanese text widens the menu highlight by ten pixels and shifts the labels
				// and cursor right to match.
				int widthExtra = MyFormBase.Jp() ? 0 : 10;
				int offsetY = -2;
				int rowHeight = 27;
				g.SetColor(249, 145, 156);
				// The highlight top is 0x88 + 27*infoSelectNow_ - 8, e.g. 128 for the first entry
				// and 155 for the second.
				g.FillRect(135f, (float)(0x88 + this.infoSelectNow_ * rowHeight - 6 + offsetY), (float)(0x40 + widthExtra), 20f);
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString("店員教育", (float)(168 + widthExtra / 2), (float)(137 + rowHeight * 0 - 2 + offsetY), 2);
				g.DrawString("担当変更", (float)(168 + widthExtra / 2), (float)(137 + rowHeight - 2 + offsetY), 2);
				for (int i = 0; i < 2; i++)
				{
					// Registers touches only for menu entries 0 and 1, with ids 0x160000 | i and
					// extra margins widening each hit area.
					GameView.AddTouch(g, 10, 144, 137 + rowHeight * i - 6 + offsetY, 50, rowHeight, 0x160000 | i, TouchOption.Create(4).Margin(20, 20, 5, 5));
				}
				AppData.resCom_.seb[6].Draw(g, (float)(202 + widthExtra), (float)(143 + this.infoSelectNow_ * rowHeight - 2 + offsetY), AppData.resCom_.img, -1);
			}
			SubForm.apdat_.DrawHasen(g, 25, 181, 189, 1);
			g.SetColor(AppData.COLOR_TEXT_BLUE);
			g.DrawString("創作ｽｷﾙ", 42f, 185f, 1);
			g.SetColor(0, 0, 0);
			g.DrawString(Character.GetSkillCaption(human.id_), 150f, 185f, 2);
			// While the item 0x24 is held, the icon is visible for 16 frames and hidden for the
			// next 16, since frame_ / 16 % 2 alternates every 16 frames.
			if (GameForm.CheckHaveItem(0x24) && this.frame_ / 16 % 2 == 0)
			{
				AppData.resCom_.DrawSeb(g, 42f, 185f, 243);
			}
			if (clerkCount > 1 && SubForm.humanId_ == -1)
			{
				GameView.AddTouch(g, 1, 0x78 - SubForm.ARROR_WIDTH - 6 - this.frame_ % 20 / 5, 0x2f, AppData.resCom_.seb[16], 3, 0x10);
				GameView.AddTouch(g, 1, 0x78 + SubForm.ARROR_WIDTH + 3 + this.frame_ % 20 / 5, 0x2f, AppData.resCom_.seb[16], 2, 0x12);
			}
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			// The bottom caption follows the mode first, then infoSelectNow_; any other selection
			// value leaves it empty.
			string caption = string.Empty;
			if (this.type_ == 0x39)
			{
				caption = "この店員に仕上げてもらいます";
			}
			else if (this.infoSelectNow_ == 0)
			{
				caption = "店員を教育しﾊﾟﾗﾒｰﾀを上げます";
			}
			else if (this.infoSelectNow_ == 1)
			{
				caption = "ｷｯﾁﾝ・ﾎｰﾙの役割を変更します";
			}
			else if (this.infoSelectNow_ == 2)
			{
				caption = "店員を解雇します";
			}
			g.DrawString(caption, 120f, 204f, 2);
		}

		/// <summary>
		/// Asks whether to level up the selected clerk, showing each stat before and after the
		/// arrow, the new level money_lv_ + 1 and the cost lvUpCost_.
		/// </summary>
		public void DrawClerkLevelWindow(Graphics g)
		{
			SubForm.apdat_.DrawWindow(g, 220, 0xb4, 10, "ﾚﾍﾞﾙｱｯﾌﾟ");
			SubForm.apdat_.DrawBox(g, 0x12, 0x4e, 220, 199);
			g.SetColor(0, 0, 0);
			Human human = GameForm.SeekClerkFromId(GameForm.clerkManage_[SubForm.clerkSelectNow_]);
			// LevelUp is called on a separate Human that holds only the clerk's id and three
			// stats, and its results fill the right-hand column.
			Human nextLevel = new Human();
			nextLevel.id_ = human.id_;
			nextLevel.makingSpeed_ = human.makingSpeed_;
			nextLevel.speed_ = human.speed_;
			nextLevel.charge_ = human.charge_;
			nextLevel.LevelUp();
			g.SetColor(0, 0, 0);
			int id = human.id_;
			Character character = (Character)((java.util.Vector<object>)GameForm.charas_).ElementAt(id);
			// This skips negative entries (hired clerks) up to the end of the list.
			while (this.availableClerkSelect_ < GameForm.availableClerkList_.Length && GameForm.availableClerkList_[this.availableClerkSelect_] < 0)
			{
				this.availableClerkSelect_++;
			}
			character.Draw(g, 51, 139);
			g.DrawString("Lv.  に上げますか？", 120f, 64f, 2);
			AppData.GetInstance().DrawNumImage(g, 58, (long)(human.money_lv_ + 1), 0x59, 0x41, 4);
			g.DrawString("調理", 82f, 100f);
			g.DrawString("速さ", 82f, 119f);
			g.DrawString("品出し", 82f, 138f);
			g.DrawString((long)human.makingSpeed_, 152f, 100f, 4);
			g.DrawString((long)human.speed_, 152f, 119f, 4);
			g.DrawString((long)human.charge_, 152f, 138f, 4);
			g.DrawString("⇒", 155f, 100f);
			g.DrawString("⇒", 155f, 119f);
			g.DrawString("⇒", 155f, 138f);
			g.DrawString((long)nextLevel.makingSpeed_, 206f, 100f, 4);
			g.DrawString((long)nextLevel.speed_, 206f, 119f, 4);
			g.DrawString((long)nextLevel.charge_, 206f, 138f, 4);
			g.SetColor(0xff, 0, 0);
			g.DrawString("給与金額", 64f, 170f);
			g.DrawString(SubForm.apdat_.GetCurrncy(), 167f, 170f);
			g.DrawString(AppData.CommaSeparate(human.lvUpCost_), 165f, 170f, 4);
			g.SetColor(0, 0, 0);
			g.SetColor(249, 145, 156);
			// The yes/no highlight sits at x 58 for levelSelectNow_ 0 and 128 for 1, and the
			// cursor follows at 113 or 183.
			g.FillRect((float)(0x3a + this.levelSelectNow_ * 70), 201f, 52f, 15f);
			g.SetColor(0, 0, 0);
			g.DrawString("はい", 85f, 203f, 2);
			g.DrawString("いいえ", 155f, 203f, 2);
			AppData.resCom_.seb[6].Draw(g, (float)(0x71 + 70 * this.levelSelectNow_), 209f, AppData.resCom_.img, -1);
			g.SetColor(0, 0, 0);
		}

		public void DrawClerkLevelResultWindow(Graphics g)
		{
		}

		/// <summary>
		/// Draws the hiring card for the candidate at availableClerkSelect_: portrait, stats,
		/// skill, salary, a notice line and the hire button, whose label depends on roster space
		/// and contract_.
		/// </summary>
		public void DrawClerkSelectWindow(Graphics g)
		{
			if (GameForm.GetAvailableClerkNum() > 1)
			{
				SubForm.apdat_.DrawWindow(g, 220, 0xb4, 10, MyFormBase.LT("店員の雇用 <0>/<1>", new StringBuilder().Append(this.availableClerkSelectNow_ + 1).Append("\t").Append(GameForm.GetAvailableClerkNum()).ToString()));
			}
			else
			{
				SubForm.apdat_.DrawWindow(g, 220, 0xb4, 10, "店員の雇用");
			}
			SubForm.apdat_.DrawBox(g, 0x12, 0x4e, 220, 199);
			g.SetColor(0, 0, 0);
			// Advances past negative entries so the card shows the next candidate at or after the
			// current index.
			while (GameForm.availableClerkList_[this.availableClerkSelect_] < 0)
			{
				this.availableClerkSelect_++;
			}
			int clerkId = GameForm.availableClerkList_[this.availableClerkSelect_];
			if (clerkId < 0)
			{
				clerkId *= -1;
			}
			Human human = GameForm.SeekClerkFromId(clerkId);
			g.SetColor(0, 0, 0);
			int offsetY = 5;
			g.SetColor(181, 162, 0x55);
			g.FillRect(33f, (float)(0x5f + offsetY), 72f, 37f);
			g.SetClip(34f, (float)(96 + offsetY), 70f, 35f);
			g.DrawImage(AppData.resBack_.img[25], -54f, (float)(0x34 + offsetY));
			g.ClearClip();
			int charaIndex = GameForm.availableClerkList_[this.availableClerkSelect_];
			Character character = (Character)((java.util.Vector<object>)GameForm.charas_).ElementAt(charaIndex);
			// Characters with id 19 and 20 are drawn as fixed frames 0 and 1 of sprite 199 instead
			// of through Character.Draw.
			if (character.id_ == 19)
			{
				AppData.resCom_.DrawSeb(g, 64f, (float)(125 + offsetY - 28), 199, 0);
			}
			else if (character.id_ == 20)
			{
				AppData.resCom_.DrawSeb(g, 64f, (float)(125 + offsetY - 28), 199, 1);
			}
			else
			{
				character.Draw(g, 0x47, 125 + offsetY);
			}
			// The new badge blinks every ten frames for a candidate still marked as new;
			// SetDeleteNewBufClerk is then called for every candidate shown, whether marked or
			// not.
			if (GameForm.CheckNewClerkId(charaIndex))
			{
				int blink = this.frame_ / 10 % 2;
				AppData.resCom_.DrawSeb(g, 15f, (float)(0x3d + blink), 148, 0);
			}
			this.SetDeleteNewBufClerk(charaIndex);
			g.SetColor(0, 0, 0);
			g.DrawString(human.name_, 71f, 63f, 2);
			int statusX = 0x5e;
			int statusY = -34;
			// statusX and statusY move the stat block used in the info card by +94 and -34,
			// placing it to the right of the portrait.
			AppData.resEffect_.DrawSeb(g, (float)(45 + statusX), (float)(125 + statusY), 18, 1);
			AppData.resCom_.DrawSeb(g, (float)(29 + statusX), (float)(128 + statusY), 157, 0);
			AppData.resCom_.DrawSeb(g, (float)(29 + statusX), (float)(146 + statusY), 157, 1);
			AppData.resCom_.DrawSeb(g, (float)(29 + statusX), (float)(164 + statusY), 157, 2);
			if (human.makingSpeed_ >= 1000)
			{
				AppData.GetInstance().DrawNumImage(g, 183, (long)human.makingSpeed_, 109 + statusX + 2, 130 + statusY, -1, 4);
			}
			else
			{
				AppData.GetInstance().DrawNumImage(g, 183, (long)human.makingSpeed_, 0x6d + statusX, 130 + statusY, 4);
			}
			if (human.speed_ >= 1000)
			{
				AppData.GetInstance().DrawNumImage(g, 183, (long)human.speed_, 109 + statusX + 2, 148 + statusY, -1, 4);
			}
			else
			{
				AppData.GetInstance().DrawNumImage(g, 183, (long)human.speed_, 0x6d + statusX, 148 + statusY, 4);
			}
			if (human.charge_ >= 1000)
			{
				AppData.GetInstance().DrawNumImage(g, 183, (long)human.charge_, 109 + statusX + 2, 166 + statusY, -1, 4);
			}
			else
			{
				AppData.GetInstance().DrawNumImage(g, 183, (long)human.charge_, 0x6d + statusX, 166 + statusY, 4);
			}
			g.SetColor(AppData.COLOR_TEXT_BLUE);
			g.DrawString("創作ｽｷﾙ", 42f, 155f, 1);
			g.SetColor(0, 0, 0);
			g.DrawString(Character.GetSkillCaption(human.id_), 150f, 155f, 2);
			g.SetColor(0, 100, 200);
			g.DrawString(LF(",-20"), "月給", 135f, 63f);
			g.SetColor(0, 0, 0);
			g.DrawString(AppData.CommaSeparate(human.salary_), 203f, 63f, 4);
			g.DrawString(SubForm.apdat_.GetCurrncy(), 220f, 63f, 4);
			g.SetColor(0, 0, 0);
			g.DrawString(human.notice_, 120f, 182f, 2);
			if (GameForm.GetAvailableClerkNum() > 1)
			{
				GameView.AddTouch(g, 1, 0x78 - SubForm.ARROR_WIDTH - 6 - this.frame_ % 20 / 5, 0x2f, AppData.resCom_.seb[16], 3, 0x10);
				GameView.AddTouch(g, 1, 0x78 + SubForm.ARROR_WIDTH + 3 + this.frame_ % 20 / 5, 0x2f, AppData.resCom_.seb[16], 2, 0x12);
			}
			g.SetColor(249, 145, 156);
			g.FillRect(32f, 201f, 176f, 15f);
			g.SetColor(0, 0, 0);
			int employeeClerkAmount = GameForm.GetEmployeeClerkAmount();
			// A full roster, where the employed count reaches GetClerkMax, takes precedence over
			// the contract fee label; a contract_ of 0 shows the plain hire label.
			if (employeeClerkAmount >= SubForm.apdat_.GetClerkMax())
			{
				g.DrawString("これ以上雇えません", 120f, 203f, 2);
			}
			else if (human.contract_ == 0)
			{
				g.DrawString("雇用する", 120f, 203f, 2);
			}
			else
			{
				string contractText = AppData.CommaSeparate(human.contract_) + SubForm.apdat_.GetCurrncy();
				g.DrawString(MyFormBase.LT("契約金 <0> で雇用する", contractText), 120f, 203f, 2);
			}
			AppData.resCom_.seb[6].Draw(g, 214f, 209f, AppData.resCom_.img, -1);
			SubForm.apdat_.DrawHasen(g, 25, 175, 189, 1);
			int touchHalfWidth = 160;
			int touchHeight = 30;
			// The hire touch area is 320x30 centred on x 120 and y 209, i.e. from -40 to 280
			// horizontally and 194 to 224 vertically, wider than the 176-pixel button drawn above.
			GameView.AddTouch(g, 2, 0x78 - touchHalfWidth, 209 - touchHeight / 2, touchHalfWidth * 2, touchHeight);
		}
	}
}
