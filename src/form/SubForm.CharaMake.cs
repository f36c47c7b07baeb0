/*
 * Draws the character-creation screens and carries a set of small helpers for the same form. The
 * menu screen shows the current face, body and legs choices, and the picker screen shows a grid of
 * candidates. Both screens read GameForm.myself_head, myself_upper and myself_lower, register
 * touch areas while drawing, and composite a preview from the lower, upper and head sprite sheets.
 * The picker also reads page_, select_ and scrollValue_. Other helpers show one-time talk messages
 * guarded by GameForm.flag_list entries and award points. Some track gacha campaign state, and
 * others step through server-time and version checks that run on a JThread started with this form
 * as its runnable.
 */
using System;

using kairo.unity.ui;
using kairo.unity.util;
using kairo.unity.form;
using kairo.unity.surface;

using system;
using java.util;
using main;
using data;
using form;

namespace form
{
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		/// <summary>
		/// Menu with three part rows (face, body, legs) and an OK button, laid out 42 pixels apart
		/// starting at y 62. Rows and the button are greyed or disabled until the parts they depend
		/// on are chosen.
		/// </summary>
		public void DrawCharaMakeMenuWindow(Graphics g)
		{
			int num = 42;
			int colorOfRGB = Graphics.GetColorOfRGB(150, 153, 225);
			int colorOfRGB2 = Graphics.GetColorOfRGB(85, 87, 171);
			int colorOfRGB3 = Graphics.GetColorOfRGB(254, 254, 254);
			int num2 = 62;
			// Row tops are num2 + num * k + 2, so with num 42 the face, body and legs rows start
			// at 64, 106 and 148, and the OK button, drawn below, starts at 188.
			int num3 = num2 + num * 0 + 2;
			int num4 = num2 + num * 1 + 2;
			int num5 = num2 + num * 2 + 2;
			int num6 = num - 11;
			int num7 = 120;
			g.SetColor(AppData.COLOR_TEXT_WHITE);
			int num8 = 0;
			int num9 = 2;
			AppData.FillRect(g, 60 - num8, num3 - num8, num7 + num8 * 2, num6 + num8 * 2, AppData.COLOR_TEXT_WHITE);
			MyFormBase.apdat_.DrawBox_Type2(g, 63 - num9, num3 + 3 - num9, 177 + num9, num3 + num6 - 3 + num9);
			// Body and legs rows stay grey while no face is chosen (-1), matching the touch areas
			// below, which are only added once a face exists.
			if (GameForm.myself_head == -1)
			{
				g.SetColor(150, 150, 150);
				AppData.FillRect(g, 60 - num8, num4 - num8, num7 + num8 * 2, num6 + num8 * 2, AppData.COLOR_TEXT_GRAY);
				MyFormBase.apdat_.DrawGrayBox(g, 63 - num9, num4 + 3 - num9, 177 + num9, num4 + num6 - 3 + num9);
			}
			else
			{
				AppData.FillRect(g, 60 - num8, num4 - num8, num7 + num8 * 2, num6 + num8 * 2, AppData.COLOR_TEXT_WHITE);
				MyFormBase.apdat_.DrawBox_Type2(g, 63 - num9, num4 + 3 - num9, 177 + num9, num4 + num6 - 3 + num9);
			}
			if (GameForm.myself_head == -1)
			{
				g.SetColor(150, 150, 150);
				AppData.FillRect(g, 60 - num8, num5 - num8, num7 + num8 * 2, num6 + num8 * 2, AppData.COLOR_TEXT_GRAY);
				MyFormBase.apdat_.DrawGrayBox(g, 63 - num9, num5 + 3 - num9, 177 + num9, num5 + num6 - 3 + num9);
			}
			else
			{
				g.SetColor(AppData.COLOR_TEXT_WHITE);
				AppData.FillRect(g, 60 - num8, num5 - num8, num7 + num8 * 2, num6 + num8 * 2, AppData.COLOR_TEXT_WHITE);
				MyFormBase.apdat_.DrawBox_Type2(g, 63 - num9, num5 + 3 - num9, 177 + num9, num5 + num6 - 3 + num9);
			}
			if (GameForm.myself_head != -1 && GameForm.myself_upper != -1 && GameForm.myself_lower != -1)
			{
				// With all three parts chosen, the OK button alternates between two warm colours
				// every 10 frames: frames 0–9 use the first colour, 10–19 the second.
				if (frame_ / 10 % 2 == 0)
				{
					g.SetColor(255, 255, 200);
				}
				else
				{
					g.SetColor(255, 215, 150);
				}
			}
			else
			{
				g.SetColor(150, 150, 150);
			}
			g.FillRect(60f, num2 + num * 3 + 2, 120f, num - 6);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			string str = "顔";
			string str2 = "体";
			string str3 = "足";
			// Each label gets the "(not set)" suffix independently, so a row reads as unset
			// whenever its own index is -1.
			if (GameForm.myself_head == -1)
			{
				str = "顔(未設定)";
			}
			if (GameForm.myself_upper == -1)
			{
				str2 = "体(未設定)";
			}
			if (GameForm.myself_lower == -1)
			{
				str3 = "足(未設定)";
			}
			g.DrawString(str, 120f, num2 + num * 0 + 11, 2);
			g.DrawString(str2, 120f, num2 + num * 1 + 11, 2);
			g.DrawString(str3, 120f, num2 + num * 2 + 11, 2);
			g.DrawString("これでＯＫ", 120f, num2 + num * 3 + 14, 2);
			int num10 = 20;
			int num11 = 80;
			int num12 = 20;
			int num13 = -30;
			AppData.FillRect3(g, 100, num12 + num13 + num10, 41, 43, colorOfRGB, colorOfRGB2, colorOfRGB3);
			MyFormBase.apdat_.DrawBox_Type2(g, 103, num12 + 3 + num13 + num10, 138, num12 + 43 - 3 + num13 + num10);
			int x = 120;
			int y = 25 + num10;
			int num14 = 0;
			// A face index of 39 switches the background sprite 378 from frame 0 to frame 1; the
			// picker does the same test.
			if (GameForm.myself_head == 39)
			{
				num14 = 1;
			}
			AppData.resCom_.DrawSeb(g, (float)(x - 7), (float)(y - 26), 378, num14);
			int num15 = 2;
			// Parts are drawn lower, then upper, then head, so later layers cover earlier ones. An
			// index of -1 skips that layer, and any exception from a bad index or sheet is
			// swallowed so the menu still draws.
			int num16 = GameForm.myself_lower;
			if (num16 != -1)
			{
				try
				{
					if (AppData.resBodyLower_.img[num16] != null)
					{
						MyFormBase.apdat_.DrawSeb(g, x, y, AppData.resBodyLower_.seb[num15], AppData.resBodyLower_.img[num16], 0);
					}
				}
				catch (Exception ex)
				{
				}
			}
			int num17 = 4;
			int num18 = GameForm.myself_upper;
			if (num18 != -1)
			{
				try
				{
					if (AppData.resBodyUpper_.img[num18] != null)
					{
						MyFormBase.apdat_.DrawSeb(g, x, y, AppData.resBodyUpper_.seb[num17], AppData.resBodyUpper_.img[num18], 0);
					}
				}
				catch (Exception ex2)
				{
				}
			}
			int num19 = 2;
			int num20 = GameForm.myself_head;
			if (num20 != -1)
			{
				try
				{
					if (AppData.resHead_.img[num20] != null)
					{
						MyFormBase.apdat_.DrawSeb(g, x, y, AppData.resHead_.seb[num19], AppData.resHead_.img[num20], 0);
					}
				}
				catch (Exception ex3)
				{
				}
			}
			// Touch IDs 131072 to 131075 map to the face, body, legs and OK rows. The face row is
			// always touchable, body and legs need a face, and OK needs all three parts.
			surface.GameView.AddTouch(g, 2, 50, 58 + num * 0, 140, num, 131072, TouchOption.Create(16).Margin(0, 0, 0, 0));
			if (GameForm.myself_head != -1)
			{
				surface.GameView.AddTouch(g, 2, 50, 58 + num * 1, 140, num, 131073, TouchOption.Create(16).Margin(0, 0, 0, 0));
				surface.GameView.AddTouch(g, 2, 50, 58 + num * 2, 140, num, 131074, TouchOption.Create(16).Margin(0, 0, 0, 0));
			}
			if (GameForm.myself_head != -1 && GameForm.myself_upper != -1 && GameForm.myself_lower != -1)
			{
				surface.GameView.AddTouch(g, 2, 50, 58 + num * 3, 140, num + 6, 131075, TouchOption.Create(16).Margin(0, 0, 0, 0));
				AppData.resCom_.seb[6].Draw(g, 177f, 48 + num * 3 + 34, AppData.resCom_.img, -1);
			}
		}

		/// <summary>
		/// Picker grid of 14 cells (two rows of seven) for the part chosen by type_.
		/// TYPE_CHARA_MAKE_UPPER and TYPE_CHARA_MAKE_LOWER pick body and legs, and 114 picks faces.
		/// A large preview combines the highlighted candidate's part with the player's current
		/// other parts.
		/// </summary>
		public void DrawCharaMakeWindow(Graphics g)
		{
			game.Human human = (game.Human)GameForm.humans_.ElementAt(0);
			int colorOfRGB = Graphics.GetColorOfRGB(150, 153, 225);
			int colorOfRGB2 = Graphics.GetColorOfRGB(85, 87, 171);
			int colorOfRGB3 = Graphics.GetColorOfRGB(254, 254, 254);
			int num = (view_.GetGameHeight() - 240) / 2;
			num = 52;
			int num2 = (view_.GetGameWidth() - 130) / 2;
			int num3 = num;
			int num4 = -30;
			AppData.FillRect3(g, 100, num3 + num4, 41, 43, colorOfRGB, colorOfRGB2, colorOfRGB3);
			MyFormBase.apdat_.DrawBox_Type2(g, 103, num3 + 3 + num4, 138, num3 + 43 - 3 + num4);
			num2 = (view_.GetGameWidth() - 234) / 2;
			num3 = num + 45;
			AppData.FillRect3(g, num2, num3 - 20 - 5, 234, 145, colorOfRGB, colorOfRGB2, colorOfRGB3);
			MyFormBase.apdat_.DrawBox_Type2(g, num2 + 9, num3 + 6, num2 + 9 + 215, num3 + 6 + 108);
			num3 = num + 55;
			// num5 counts the page-wide slot position (page_ * 14 + i) and is used to blank cells
			// past the last valid slot.
			int num5 = page_ * 14;
			for (int i = 0; i < 14; i++)
			{
				bool flag = false;
				// Candidates come from GameForm.charas_ starting at index 21. For body and legs, a
				// face outside 21..43 shifts the range by 23. For example, page_ 1, i 3 and a face
				// of 50 give 21 + 3 + 14 + 23 = 61.
				int num6 = 21 + i + page_ * 14;
				// Body and legs lists have 23 entries (two pages), so slot 23 onward, or any index
				// beyond charas_, draws an empty cell.
				if (type_ == TYPE_CHARA_MAKE_UPPER || type_ == TYPE_CHARA_MAKE_LOWER)
				{
					if (!CheckMySelfIsMale())
					{
						num6 += 23;
					}
					if (num6 >= GameForm.charas_.Size())
					{
						flag = true;
					}
					if (num5 >= 23)
					{
						flag = true;
					}
				}
				// Faces allow 46 slots across four pages, with the same bound check against
				// charas_.
				if (type_ == 114)
				{
					if (num6 >= GameForm.charas_.Size())
					{
						flag = true;
					}
					if (num5 >= 46)
					{
						flag = true;
					}
				}
				// Every seventh cell returns x to the left margin, and the second row starts 54
				// pixels lower. Columns advance by 29, which is the 27-pixel cell plus a 2-pixel
				// gap.
				if (i % 7 == 0)
				{
					num2 = (view_.GetGameWidth() - 234) / 2 + 16;
				}
				if (i % 7 == 0 && i / 7 == 1)
				{
					num3 = num3 + 54;
				}
				// The highlighted cell is found by comparing i + scrollValue_ with select_; the
				// same sum is the cell's touch code.
				if (i + scrollValue_ == select_)
				{
					AppData.FillRect(g, num2, num3, 27, 46, AppData.COLOR_SELECT_FILL);
				}
				else
				{
					AppData.FillRect(g, num2, num3, 27, 46, Graphics.GetColorOfRGB(130, 206, 255));
					AppData.DrawGradation(g, num2 + 1, num3 + 1, 0, 0, 25, 44, 182, 213, 255, 215, 255, 248);
				}
				if (!flag)
				{
					int num7 = 0;
					if (num6 == 39 && type_ == 114)
					{
						num7 = 1;
					}
					AppData.resCom_.DrawSeb(g, num2 + 6, num3 + 4 + 6, 378, num7);
					tempMC = (Character)GameForm.charas_.ElementAt(num6);
					if (type_ == TYPE_CHARA_MAKE_UPPER)
					{
						tempMC.DrawBodyUpper(g, num2 + 13, num3 + 30 + 6);
					}
					if (type_ == TYPE_CHARA_MAKE_LOWER)
					{
						tempMC.DrawBodyLower(g, num2 + 13, num3 + 30 + 6);
					}
					if (type_ == 114)
					{
						tempMC.DrawHead(g, num2 + 13, num3 + 30 + 6);
					}
					// Since + binds tighter than |, the code is 131072 | (i + scrollValue_). With
					// i 3 and scrollValue_ 0 that is 131075, the same numeric range the menu uses.
					surface.GameView.AddTouch(g, 11, num2, num3, 27, 46, 131072 | i + scrollValue_, TouchOption.Create(16).Margin(10, 10, 4, 8));
				}
				num2 += 29;
				num5++;
			}
			int num8 = num + 5;
			if (type_ == 114)
			{
				// The preview candidate uses the same index formula as the grid, with select_ in
				// place of i. Faces skip the 23 offset.
				tempMC2 = (Character)GameForm.charas_.ElementAt(21 + select_ + page_ * 14);
			}
			else
			{
				int num9 = 21 + select_ + page_ * 14;
				if (!CheckMySelfIsMale())
				{
					num9 += 23;
				}
				tempMC2 = (Character)GameForm.charas_.ElementAt(num9);
			}
			int num10 = 0;
			if (GameForm.myself_head == 39)
			{
				num10 = 1;
			}
			// The background frame is 1 if either the current face or the candidate's face is 39.
			if (tempMC2.GetHead(false) == 39)
			{
				num10 = 1;
			}
			AppData.resCom_.DrawSeb(g, 113f, num8 - 26, 378, num10);
			int num11 = 2;
			int num12 = GameForm.myself_lower;
			// The part being picked comes from the candidate and is drawn without a -1 check or
			// try. The other two parts use the player's current choices and are skipped when
			// unset.
			if (type_ == TYPE_CHARA_MAKE_LOWER)
			{
				num12 = tempMC2.GetBodyLower(false);
				MyFormBase.apdat_.DrawSeb(g, 120, num8, AppData.resBodyLower_.seb[num11], AppData.resBodyLower_.img[num12], 0);
			}
			else
			{
				try
				{
					if (num12 != -1)
					{
						MyFormBase.apdat_.DrawSeb(g, 120, num8, AppData.resBodyLower_.seb[num11], AppData.resBodyLower_.img[num12], 0);
					}
				}
				catch (Exception ex)
				{
				}
			}
			int num13 = 4;
			int num14 = GameForm.myself_upper;
			if (type_ == TYPE_CHARA_MAKE_UPPER)
			{
				num14 = tempMC2.GetBodyUpper(false);
				MyFormBase.apdat_.DrawSeb(g, 120, num8, AppData.resBodyUpper_.seb[num13], AppData.resBodyUpper_.img[num14], 0);
			}
			else
			{
				try
				{
					if (num14 != -1)
					{
						MyFormBase.apdat_.DrawSeb(g, 120, num8, AppData.resBodyUpper_.seb[num13], AppData.resBodyUpper_.img[num14], 0);
					}
				}
				catch (Exception ex2)
				{
				}
			}
			int num15 = 2;
			int num16 = GameForm.myself_head;
			if (type_ == 114)
			{
				num16 = tempMC2.GetHead(false);
				MyFormBase.apdat_.DrawSeb(g, 120, num8, AppData.resHead_.seb[num15], AppData.resHead_.img[num16], 0);
			}
			else
			{
				try
				{
					if (num16 != -1)
					{
						MyFormBase.apdat_.DrawSeb(g, 120, num8, AppData.resHead_.seb[num15], AppData.resHead_.img[num16], 0);
					}
				}
				catch (Exception ex3)
				{
				}
			}
			string text = string.Empty;
			if (type_ == 114)
			{
				// The page counter shows page_ + 1 out of 4 for faces and 2 for body or legs. The
				// tab separates the two values substituted into <0> and <1>.
				text = MyFormBase.LT("顔を選択 <0>/<1>", page_ + 1 + "\t" + 4);
			}
			if (type_ == TYPE_CHARA_MAKE_UPPER)
			{
				text = MyFormBase.LT("体を選択 <0>/<1>", page_ + 1 + "\t" + 2);
			}
			if (type_ == TYPE_CHARA_MAKE_LOWER)
			{
				text = MyFormBase.LT("足を選択 <0>/<1>", page_ + 1 + "\t" + 2);
			}
			int num17 = num + 31;
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(text, 120f, num17, 2);
			// The selection marker sits at the bottom-right of the selected cell. For example,
			// select_ 9 gives column 9 % 7 = 2 and row 9 / 7 % 2 = 1, so it is offset 2 * 29 right
			// and 54 down.
			num2 = (view_.GetGameWidth() - 234) / 2 + 16 + select_ % 7 * 29 + 27;
			num3 = num + 55 + select_ / 7 % 2 * 54 + 23;
			AppData.resCom_.seb[6].Draw(g, num2, num3, AppData.resCom_.img, -1);
			num2 = view_.GetGameWidth() / 2;
			num3 = num + 43 + 61 - 72 + 5;
			// Left and right arrows sit 102 pixels either side of centre and bob outward by draw_
			// % 20 / 5, which cycles 0 to 3 pixels.
			surface.GameView.AddTouch(g, 32, num2 - 102 - draw_ % 20 / 5, num3, AppData.resCom_.seb[16], 3, 16);
			surface.GameView.AddTouch(g, 32, num2 + 102 + draw_ % 20 / 5, num3, AppData.resCom_.seb[16], 2, 18);
		}

		/// <summary>
		/// Returns true only when the face index is in 21..43 inclusive. This range decides whether
		/// body and legs candidates are offset by 23.
		/// </summary>
		public bool CheckMySelfIsMale()
		{
			if (GameForm.myself_head >= 21 && GameForm.myself_head <= 21 + 23 - 1)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Shows a one-time notice about equipment with timed special effects when any of items 32,
		/// 33, 34, 28, 29 or 30 is owned. flag_list[139] records that the notice has been shown.
		/// </summary>
		public void CheckGetAutoItem()
		{
			if (GameForm.flag_list[139])
			{
				return;
			}
			if (GameForm.CheckEquipItemHave(32) || GameForm.CheckEquipItemHave(33) || GameForm.CheckEquipItemHave(34) || GameForm.CheckEquipItemHave(28) || GameForm.CheckEquipItemHave(29) || GameForm.CheckEquipItemHave(30))
			{
				Push(MakeTalkForm("どうやら今回の行商で、特別な効果を発揮する装備を手に入れたようです。\t行商に装備していくと、一定時間ごとに特別な効果が起きますよ。今度使ってみましょう。"));
				GameForm.flag_list[139] = true;
			}
		}

		/// <summary>
		/// Returns true, after pushing an explanation, when friend recipes cannot be placed and sw
		/// is a friend recipe. Callers treat true as not available.
		/// </summary>
		public bool NotAvailFriendRecipe(Sweets sw)
		{
			if (!GameForm.CheckSetFriendSetable() && sw.CheckFriendSweets())
			{
				Push(MakeTalkForm("一度に並べられるフレンドのお菓子レシピの上限に達しております。\tﾊﾟﾝﾌﾟｷﾝ商会で<br>｢ﾌﾚﾝﾄﾞ菓子許可証｣があれば、入手してみると良さそうです。"));
				return true;
			}
			return false;
		}

		/// <summary>
		/// Points are a base chosen by dendouJudgeMax_ (3→5, 4→10, 5→25, otherwise 1) times a
		/// multiplier chosen by nowDendouDiff_ (1→1.0 up to 5→4.0, otherwise 1.0).
		/// </summary>
		public void ClearAndAddDendouPoint()
		{
			double basePoint = 1.0;
			double diffMag = 1.0;
			switch (MakingForm.dendouJudgeMax_)
			{
			case 3:
				basePoint = 5.0;
				break;
			case 4:
				basePoint = 10.0;
				break;
			case 5:
				basePoint = 25.0;
				break;
			}
			switch (MakingForm.nowDendouDiff_)
			{
			case 1:
				diffMag = 1.0;
				break;
			case 2:
				diffMag = 1.2;
				break;
			case 3:
				diffMag = 1.6;
				break;
			case 4:
				diffMag = 2.5;
				break;
			case 5:
				diffMag = 4.0;
				break;
			}
			// The cast truncates toward zero. For example, judge max 4 and difficulty 4 give 10 *
			// 2.5 = 25, and judge max 5 with difficulty 5 gives 25 * 4.0 = 100.
			int dendouPoint = (int)(basePoint * diffMag);
			MyFormBase.apdat_.AddDendouPoint(dendouPoint);
		}

		/// <summary>
		/// An empty log counts as ended. Otherwise the log has ended only when its last occurrence
		/// has kind 35 or 37.
		/// </summary>
		public bool CheckNowLogEnd(Vector nowLog)
		{
			if (nowLog.Size() <= 0)
			{
				return true;
			}
			int kind_ = ((MoveSellOccurence)nowLog.LastElement()).kind_;
			if (kind_ == 35 || kind_ == 37)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// One-time explanation pushed when gyousyouGetPointToMedal_ is set, latched by
		/// flag_list[152].
		/// </summary>
		public void CheckGyousyouGetPointToMedalFirst()
		{
			if (!GameForm.flag_list[152] && gyousyouGetPointToMedal_)
			{
				GameForm.flag_list[152] = true;
				Push(MakeTalkForm("創作P回復を獲得した際に、現在の創作Pが限界だった場合には満足ﾒﾀﾞﾙが替わりにもらえます。嬉しい事ですね、はい。"));
			}
		}

		/// <summary>
		/// Starts the worker thread that runs this form's Run. ProGetServerTime polls th_ to see
		/// when it has finished.
		/// </summary>
		private void InitGetServerTime()
		{
			th_ = new java.lang.JThread(this);
			th_.Start();
		}

		private bool ProGetServerTime()
		{
			formMan_.DrawAllForms();
			// The modulus equals int.MaxValue, so the counter wraps to 0 instead of overflowing.
			frame_ = (frame_ + 1) % 2147483647;
			// A null th_ means the thread has finished. With networkInfo_ set the form just pops;
			// otherwise a failure dialog is pushed first.
			if (th_ == null)
			{
				if (networkInfo_)
				{
					return Pop();
				}
				Push(MakeDialog("通信に失敗しました"));
				return Pop();
			}
			return true;
		}

		/// <summary>
		/// Draws "getting time…" near the bottom, nudged down by a quarter of the extra height
		/// above 240 pixels.
		/// </summary>
		private void DrawGetServerTime(Graphics g)
		{
			int num = (view_.GetGameHeight() - 240) / 2 / 4;
			int num2 = 232;
			int num3 = 239 + num;
			string text = "時刻取得中…";
			g.SetColor(255, 255, 255);
			// The text is drawn white at the eight surrounding offsets and then black in the
			// centre, which gives an outlined label.
			g.DrawString(text, num2 - 1, num3, 68);
			g.DrawString(text, num2 - 1, num3 - 1, 68);
			g.DrawString(text, num2 - 1, num3 + 1, 68);
			g.DrawString(text, num2 + 1, num3, 68);
			g.DrawString(text, num2 + 1, num3 - 1, 68);
			g.DrawString(text, num2 + 1, num3 + 1, 68);
			g.DrawString(text, num2, num3 - 1, 68);
			g.DrawString(text, num2, num3 + 1, 68);
			g.SetColor(0, 0, 0);
			g.DrawString(text, num2, num3, 68);
		}

		/// <summary>
		/// Draws a button image centred on x, with touch code 11 and 5-pixel margins.
		/// </summary>
		public static void DrawFAQFrame(Graphics g, int x, int y, int gameHeight)
		{
			AppData appData = AppData.GetInstance();
			Image image = AppData.resCom_.img[378];
			int num = y;
			// The button is treated as 44 pixels tall and clamped so it fits. For example, y 230
			// with gameHeight 240 becomes 196.
			if (num + 44 > gameHeight)
			{
				num = gameHeight - 44;
			}
			g.DrawImage(image, (float) (x - image.GetWidth() / 2), (float)num);
			g.SetColor(255, 255, 255);
			g.DrawString("商品が届かない場合コチラ", x, num + 4, 2);
			surface.GameView.AddTouch(g, 4, x - image.GetWidth() / 2, num, image.GetWidth(), image.GetHeight(), 11, TouchOption.Create(2).Margin(5, 5, 5, 5));
		}

		/// <summary>
		/// Same layout and clamping as DrawFAQFrame, but with image 379 and touch code 3.
		/// </summary>
		public static void DrawRirekiFrame(Graphics g, int x, int y, int gameHeight)
		{
			AppData appData = AppData.GetInstance();
			Image image = AppData.resCom_.img[379];
			int num = y;
			if (num + 44 > gameHeight)
			{
				num = gameHeight - 44;
			}
			g.DrawImage(image, (float) (x - image.GetWidth() / 2), (float)num);
			g.SetColor(255, 255, 255);
			g.DrawString("過去の購入履歴", x, num + 4, 2);
			surface.GameView.AddTouch(g, 4, x - image.GetWidth() / 2, num, image.GetWidth(), image.GetHeight(), 3, TouchOption.Create().Margin(5, 5, 5, 5));
		}

		/// <summary>
		/// Returns true only for the ten listed IDs; anything else, including negatives, is false.
		/// </summary>
		public static bool CheckGekirareSet(int id)
		{
			bool result = false;
			if (id == 43 || id == 47 || id == 50 || id == 53 || id == 54 || id == 55 || id == 56 || id == 57 || id == 59 || id == 65)
			{
				result = true;
			}
			return result;
		}

		public void DrawCampaignFrame(Graphics g, int x, int y, int frame)
		{
			AppData appData = AppData.GetInstance();
			int num = y;
			// The banner sprite alternates between frames 0 and 1 every 12 ticks of the frame
			// argument.
			int num2 = frame / 12 % 2;
			AppData.resCom_.DrawSeb(g, x - 100, num, 385, num2);
			Font font = g.GetFont(null);
			font = g.GetFont(null);
			font.SetSize(10, true);
			g.SetFont(font);
			g.SetColor(255, 255, 255);
			// The end month and day fill <0> and <1> through a tab-separated argument string. The
			// font size is set to 10 for this line and reset to 0 afterwards.
			g.DrawString(LT("<0>/<1>まで 激ﾚｱｾｯﾄ確率UPｷｬﾝﾍﾟｰﾝ中", GetCampEndMonth() + "\t" + GetCampEndDay()), x, num + 6, 2);
			font.SetSize(0, true);
			g.SetFont(font);
			int num3 = 209;
			int num4 = num + 25;
			// The clip limits sprite 3 to a 30×25 box whose top-left is 20 left of and 30 above
			// its anchor.
			g.SetClip(num3 - 20, num4 - 30, 30f, 25f);
			AppData.resCom_.DrawSeb(g, num3, num4, 3);
			g.ClearClip();
			if (AppData.CheckNewGatya())
			{
				// The new-gacha badge blinks using the form's frame_ field, not the frame
				// argument, on a 10-tick cycle.
				int num5 = frame_ / 10 % 2;
				AppData.resCom_.DrawSeb(g, x - 95, y, 148, num5);
			}
			surface.GameView.AddTouch(g, 4, x - 100, num, 200, 21, 11, TouchOption.Create().Margin(5, 5, 5, 5));
		}

		public static int[] GetCampVer()
		{
			return campVer;
		}

		public static int[] GetCampStartYear()
		{
			return campStartYear;
		}

		public static int[] GetCampStartMonth()
		{
			return campStartMonth;
		}

		public static int[] GetCampStartDay()
		{
			return campStartDay;
		}

		public static int[] GetCampEndYear()
		{
			return campEndYear;
		}

		public static int GetCampEndMonth()
		{
			return camp_end_month;
		}

		public static int GetCampEndDay()
		{
			return camp_end_day;
		}

		public static void SetCampEndMonth(int val)
		{
			camp_end_month = val;
		}

		public static void SetCampEndDay(int val)
		{
			camp_end_day = val;
		}

		/// <summary>
		/// When no campaign is running, the new-gacha flag is cleared and the ID set to 200. The
		/// next call with a campaign running then sees 200, sets the flag and stores 100, so the
		/// flag is raised once per campaign start.
		/// </summary>
		public static void CheckCompareWithNowCampaignID(bool campNow)
		{
			if (!campNow)
			{
				AppData.SetNewGatya(false);
				AppData.GetInstance().SetNowGatyaCampaignID(200);
				return;
			}
			// ｷｬﾝﾍﾟｰﾝ中
			if (campNow && AppData.GetInstance().GetNowGatyaCampaignID() == 200)
			{
				AppData.SetNewGatya(true);
				AppData.GetInstance().SetNowGatyaCampaignID(100);
			}
		}

		/// <summary>
		/// Reads six saved ints, 169 to 174, and compares the third and sixth as days of the month.
		/// </summary>
		public static void CheckCompareWithNowCampaignID_2()
		{
			int num = AppData.GetInstance().save_.ints[169];
			int num2 = AppData.GetInstance().save_.ints[170];
			int num3 = AppData.GetInstance().save_.ints[171];
			int num4 = AppData.GetInstance().save_.ints[172];
			int num5 = AppData.GetInstance().save_.ints[173];
			int num6 = AppData.GetInstance().save_.ints[174];
			// 13日-20日
			if (num3 == 13 || num3 == 14 || num3 == 15 || num3 == 16 || num3 == 17 || num3 == 18 || num3 == 19 || num3 == 20)
			{
				if (num6 != 13 && num6 != 14 && num6 != 15 && num6 != 16 && num6 != 17 && num6 != 18 && num6 != 19 && num6 != 20)
				{
					AppData.GetInstance().SetNowGatyaCampaignID(200);
				}
			}
			// 28日 - 5日
			if (num3 == 28 || num3 == 29 || num3 == 30 || num3 == 31 || num3 == 1 || num3 == 2 || num3 == 3 || num3 == 4 || num3 == 5)
			{
				if (num6 != 28 && num6 != 29 && num6 != 30 && num6 != 31 && num6 != 1 && num6 != 2 && num6 != 3 && num6 != 4 && num6 != 5)
				{
					AppData.GetInstance().SetNowGatyaCampaignID(200);
				}
			}
		}

		public static SubForm CreateTapjoy()
		{
			SubForm subForm = new SubForm(TYPE_TAP_JOY);
			return subForm;
		}

		/// <summary>
		/// Adds ticketNum platinum medals and returns an event form announcing them.
		/// </summary>
		public static SubForm CreateGetTapJoyBonus(int ticketNum)
		{
			int num = ticketNum;
			string text = MyFormBase.LT("【報酬】<co=0066cc>ﾌﾟﾚﾐｱﾁｹｯﾄ</co>を<0>枚\nもらいました", "" + num);
			MyFormBase.apdat_.AddPlatinumMedal(ticketNum);
			return MyFormBase.MakeEventForm(text, false, 0);
		}

		/// <summary>
		/// Builds the announcement form only; no medals are added here.
		/// </summary>
		public static SubForm CreateGetInstallBonus(int ticketNum)
		{
			int num = ticketNum;
			string text = MyFormBase.LT("ﾌﾟﾚﾐｱﾁｹｯﾄを<0>枚<br>もらいました", "" + num);
			return MyFormBase.MakeEventForm(text, false, 0);
		}

		public override void Suspend()
		{
			base.Suspend();
		}

		/// <summary>
		/// The form shown after a successful check with no update is stored in nextForm_.
		/// </summary>
		public static SubForm CreateCheckVersion(FormBase form)
		{
			return new SubForm
			{
				nextForm_ = form,
				type_ = TYPE_CHECK_VERSION
			};
		}

		private void InitCheckVersion()
		{
		}

		/// <summary>
		/// Runs as a two-step state machine. Step 0 starts the worker with threadState_ 1. Step 1
		/// first handles any update prompt and otherwise waits for th_ to become null.
		/// </summary>
		private bool ProCheckVersion()
		{
			if (processStep_ == 0)
			{
				threadState_ = 1;
				th_ = new java.lang.JThread(this);
				th_.Start();
				processStep_ = 1;
			}
			else if (processStep_ == 1)
			{
				// Once the update prompt exists, its result_ is read and the prompt popped. Button
				// 0 (quit app) saves and removes all forms; any other choice just continues.
				if (dialog_ != null)
				{
					int result = dialog_.result_;
					dialog_ = null;
					Pop();
					if (result == 0)
					{
						apdat_.SaveGame(true);
						return formMan_.RemoveAllForms();
					}
					return true;
				}
				// 通信終了
				if (th_ == null)
				{
					// threadState_ 2 marks a completed check; any other state leads to the failure
					// dialog.
					if (threadState_ == 2)
					{
						// A value1_ of 0 shows the update prompt with two buttons. Any other value
						// replaces this form with nextForm_.
						if (value1_ == 0)
						{
							dialog_ = MakeDialog(KairoText.LT("最新版があります<br>アプリを再起動して下さい"), MyFormBase.LT("アプリ終了\tあとで"), 1);
							return Push(dialog_);
						}
						Pop();
						return Push(nextForm_);
					}
					Pop();
					return Push(MakeDialog(Language.TranslateText("通信に失敗しました", true)));
				}
				return true;
			}
			return true;
		}

		private void DrawCheckVersion(Graphics g)
		{
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
