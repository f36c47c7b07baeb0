/*
 * Holds static state shared across sub-screens, plus the drawing, finishing and update steps for
 * the sub-form selected by type_. _draw6 branches on type_. The dish-selection type draws the dish
 * at MakingForm.listDishNow_ + MakingForm.select_ from GameForm.availDish_, and most other types
 * hand off to helper drawers. Finish clears static flags and runs per-type cleanup, some of which
 * sets values such as recipeZureAmount for later readers. Update runs _update frameSkipSubForm_
 * times per call.
 */
using java;

using system;

namespace form
{

	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{

		/// <summary>
		/// Cleared when a type 71 sub-form finishes.
		/// </summary>
		public static bool dontShowSoftCheer_;

		/// <summary>
		/// Cleared on every Finish, whatever the type.
		/// </summary>
		public static bool reduceEffectBoost_;



		/// <summary>
		/// On finish of recipe-list types, this is subtracted from the chosen recipe number to give
		/// recipeZureAmount.
		/// </summary>
		private static int selected_;




		/// <summary>
		/// Set to -1 when type 32 or type 14 finishes.
		/// </summary>
		public static int humanId_;

		/// <summary>
		/// While zero, the dish screen shows the priced use button; any other value shows the start
		/// label instead.
		/// </summary>
		public static int reduceMakePointFrame_;





		public const int TYPE_HOME_MENU = 59;

		public const int TYPE_SHOP_RANKING_INVITATION = 62;




		public const int TYPE_SELECT_PLACE = 68;



		public const int TYPE_MOVE_SALES_RESULT = 71;

		public const int TYPE_MOVE_SALES_TRESURE_RESULT = 73;

		public const int TYPE_INTERIOR_SELECT_YANE = 78;






		public const int TYPE_INTERIOR_SELECT_TABLE = 86;

		public const int TYPE_INTERIOR_SELECT_INNER_SHOP = 87;







		private const int WNDFLAG_BOX = 4;

		/// <summary>
		/// Offset between a recipe number and selected_, stored at finish; e.g. nowSelectRecipeNo_
		/// 12 with selected_ 9 gives 3.
		/// </summary>
		public static int recipeZureAmount;

		public static int nowSelectRecipeNo_;

		public static int charamakeFrame_;

		public const int TYPE_GET_SERVER_TIME = 116;

		public const int TYPE_OKASHI_OSUSUME_INFO = 117;





		/// <summary>
		/// Added as platinum medals when type 118 finishes, then zeroed so the same amount is not
		/// credited twice.
		/// </summary>
		public static int tempGetTicket;

		public static int nowAllRecipeSelectId;

		public static bool nowPlaySoundYet;


		/// <summary>
		/// Number of _update calls per Update; every type except 71 forces it back to 1.
		/// </summary>
		public static int frameSkipSubForm_;

		/// <summary>
		/// Zeroed when type 20 finishes.
		/// </summary>
		public static int back_black;


		/// <summary>
		/// Cleared when type 44 finishes.
		/// </summary>
		public static bool concourTurbo_;

		/// <summary>
		/// Zeroed at the end of every Finish.
		/// </summary>
		public static int scrollLog_;

		/// <summary>
		/// Cleared on every Finish, and again for type 65.
		/// </summary>
		public static bool fps30Now_;


		/// <summary>
		/// Draws one frame of the current sub-screen, chosen by type_. Several branches also
		/// register touch areas through GameView.AddTouch, so input regions exist only while their
		/// branch is drawn.
		/// </summary>
		private void _draw6(kairo.unity.ui.Graphics g)
		{
			if (type_ == 22)
			{
				// Blackens the screen only on the first frame of the screen.
				if (frame_ == 1)
				{
					this.DrawScreenBlack(g);
				}
				bool oneDishOnly = false;
				if (form.GameForm.availDish_.Size() == 1)
				{
					oneDishOnly = true;
				}
				// The "n/total" counter appears only when there is more than one dish; e.g.
				// listDishNow_ 4, select_ 1 and 7 dishes shows 6/7.
				if (oneDishOnly)
				{
					MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("お皿を選びましょう "));
				}
				else
				{
					MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("お皿を選びましょう ") + (MakingForm.listDishNow_ + MakingForm.select_ + 1) + "/" + form.GameForm.availDish_.Size());
				}
				MyFormBase.apdat_.DrawBox(g, 18, 78, 220, 199);
				int dishIdx = MakingForm.listDishNow_ + MakingForm.select_;
				// Index past the end of the list: drawing stops, so neither the use-button touch
				// area nor the arrow touch areas are added this frame.
				if (dishIdx >= form.GameForm.availDish_.Size())
				{
					return;
				}
				int num7 = 64;
				int num8 = -22;
				int num9 = 34;
				int num10 = 120;
				int num11 = 0;
				int num12 = 0;
				int num13 = 30;
				int num14 = -20;
				g.SetColor(255, 255, 255);
				// Frame rectangle: x = 34-1+64-20-15 = 62, y = 120-1-22-20+10 = 87, size 113x61.
				// The clip below is one pixel inside horizontally: x 63, y 78, 112x67.
				g.FillRect((float)(num9 - 1 + num7 - 20 - num13 / 2), (float)(num10 - 1 + num8 - 20 - num14 / 2), (float)(83 + num13), (float)(81 + num14));
				g.SetColor(190, 180, 150);
				g.DrawRect((float)(num9 - 1 + num7 - 20 - num13 / 2), (float)(num10 - 1 + num8 - 20 - num14 / 2), (float)(83 + num13), (float)(81 + num14));
				g.SetColor(0, 0, 0);
				g.SetClip((float)(num9 + num7 - 20 - num13 / 2), (float)(num10 + num8 - 30 - num14 / 2), (float)(82 + num13), (float)(87 + num14));
				// Dish id 15 has its image drawn 10 px lower.
				int num15 = 0;
				if (((data.Material)form.GameForm.availDish_.ElementAt(dishIdx)).id_ == 15)
				{
					num15 = 10;
				}
				// Centres the image in a 42x28 cell; e.g. an image 30 wide gets offset (42-30)/2 =
				// 6.
				num11 = (42 - main.AppData.resMaterial_.img[data.Material.GetImgId(((data.Material)form.GameForm.availDish_.ElementAt(dishIdx)).id_)].GetWidth()) / 2;
				num12 = (28 - main.AppData.resMaterial_.img[data.Material.GetImgId(((data.Material)form.GameForm.availDish_.ElementAt(dishIdx)).id_)].GetHeight()) / 2;
				num12 += num15;
				main.AppData.resMaterial_.DrawSeb(g, (float)(num9 + num11 + num7), (float)(num10 + num12 + num8 + 5), ((data.Material)form.GameForm.availDish_.ElementAt(dishIdx)).id_);
				g.ClearClip();
				g.DrawString(LF(",+13"), data.Material.GetName(((data.Material)form.GameForm.availDish_.ElementAt(dishIdx)).id_), 120f, 62f, 2);
				// The description appears only on page 0, and any id without a case draws an empty
				// string.
				if (this.page_ == 0)
				{
					string text = string.Empty;
					switch (((data.Material)form.GameForm.availDish_.ElementAt(dishIdx)).id_)
					{
					case 3:
						text = "一般的なケーキ皿";
						break;
					case 12:
						text = "大きいお菓子を載せる立派な皿";
						break;
					case 19:
						text = "わびさびを感じる巨匠の逸品";
						break;
					case 15:
						text = "冷たいお菓子に合うガラス皿";
						break;
					case 55:
						text = "優勝記念にもらった金ピカな皿";
						break;
					case 74:
						text = "高級感のあるエレガントな皿";
						break;
					case 77:
						text = "お菓子が際立つｽﾀｲﾘｯｼｭな黒い皿";
						break;
					case 89:
						text = "銀河のように広い味わいを演出";
						break;
					case 90:
						text = "ポップで明るいカラフルな皿";
						break;
					case 91:
						text = "金箔が張られた和風な漆塗りの皿";
						break;
					}
					g.DrawString(text, 120f, 180f, 2);
				}
				int num16 = 36;
				int num17 = 156;
				main.AppData.resCom_.DrawSeb(g, (float)num16, (float)num17, 134);
				// size_ 3 shows the large label; any other size shows the medium one.
				if (((data.Material)form.GameForm.availDish_.ElementAt(dishIdx)).size_ == 3)
				{
					g.DrawString("大", (float)(num16 + 62), (float)(num17 + 3), 2);
				}
				else
				{
					g.DrawString("中", (float)(num16 + 62), (float)(num17 + 3), 2);
				}
				int num18 = 126;
				int num19 = 156;
				int shownCost = ((data.Material)form.GameForm.availDish_.ElementAt(dishIdx)).cost_;
				// Save slot 98 equal to 1 adds one to the displayed cost only; the stored cost_ is
				// unchanged.
				if (MyFormBase.apdat_.save_.ints[98] == 1)
				{
					shownCost += 1;
				}
				main.AppData.resCom_.DrawSeb(g, (float)num18, (float)num19, 135);
				// Two-digit costs push the sprite 3 px further right to clear the extra digit.
				if (MyFormBase.Jp())
				{
					if (shownCost >= 10)
					{
						main.AppData.resCom_.DrawSeb(g, (float)(num18 + 68), (float)(num19 + 4), 172);
					}
					else
					{
						main.AppData.resCom_.DrawSeb(g, (float)(num18 + 65), (float)(num19 + 4), 172);
					}
				}
				main.AppData.GetInstance().DrawNumImage(g, 120, (long)shownCost, num18 + 57, num19 + 4, 2);
				int num21 = 15;
				int num22 = 59;
				main.AppData.resEffect_.DrawSeb(g, (float)num21, (float)num22, 55, 0);
				// Uses MakingForm.select_ + MakingForm.listDishNow_, the same sum as dishIdx, so the
				// points belong to the dish shown.
				int dishMakePoint = data.Material.GetDishMakePoint(((data.Material)form.GameForm.availDish_.ElementAt(MakingForm.select_ + MakingForm.listDishNow_)).id_);
				main.AppData.GetInstance().DrawNumImage(g, 214, (long)dishMakePoint, num21 + 57, num22 + 4, 2);
				if (!oneDishOnly)
				{
					// frame_ % 20 / 5 steps 0..3, so each arrow moves outward by up to 3 px in a
					// 20-frame cycle.
					surface.GameView.AddTouch(g, 1, 120 - SubForm.ARROR_WIDTH - 6 - this.frame_ % 20 / 5, 47, main.AppData.resCom_.seb[16], 3, 16);
					surface.GameView.AddTouch(g, 1, 120 + SubForm.ARROR_WIDTH + 3 + this.frame_ % 20 / 5, 47, main.AppData.resCom_.seb[16], 2, 18);
				}
				if (form.SubForm.reduceMakePointFrame_ == 0)
				{
					// A free dish is greyed only when its make points exceed the limit. A priced
					// dish is greyed when over the limit or when its price is above the current
					// money; otherwise it gets the wider highlighted bar.
					int dishPrice = data.Material.GetDishPrice(((data.Material)form.GameForm.availDish_.ElementAt(dishIdx)).id_);
					string str = main.AppData.CommaSeparate(dishPrice);
					if (dishPrice == 0)
					{
						if (dishMakePoint > form.GameForm.GetMakePointLimit())
						{
							g.SetColor(main.AppData.COLOR_TEXT_GRAY);
							g.DrawString("使用する", 120f, 203f, 2);
						}
						else
						{
							g.SetColor(main.AppData.COLOR_SELECT_FILL);
							g.FillRect(91f, 201f, 58f, 16f);
							g.SetColor(main.AppData.COLOR_TEXT_BLACK);
							g.DrawString("使用する", 120f, 203f, 2);
							main.AppData.resCom_.seb[6].Draw(g, 155f, 208f, main.AppData.resCom_.img, -1);
						}
					}
					else if (dishMakePoint > form.GameForm.GetMakePointLimit())
					{
						g.SetColor(main.AppData.COLOR_TEXT_GRAY);
						g.DrawString(MyFormBase.LT("<0>で使用する", str + MyFormBase.apdat_.GetCurrncy() + string.Empty), 120f, 203f, 2);
					}
					else if (dishPrice > MyFormBase.apdat_.GetNowMoney())
					{
						g.SetColor(main.AppData.COLOR_TEXT_GRAY);
						g.DrawString(MyFormBase.LT("<0>で使用する", str + MyFormBase.apdat_.GetCurrncy() + string.Empty), 120f, 203f, 2);
					}
					else
					{
						g.SetColor(main.AppData.COLOR_SELECT_FILL);
						g.FillRect(46f, 202f, 148f, 14f);
						g.SetColor(main.AppData.COLOR_TEXT_BLACK);
						g.DrawString(MyFormBase.LT("<0>で使用する", str + MyFormBase.apdat_.GetCurrncy() + string.Empty), 120f, 203f, 2);
						main.AppData.resCom_.seb[6].Draw(g, 195f, 208f, main.AppData.resCom_.img, -1);
					}
				}
				else
				{
					g.SetColor(main.AppData.COLOR_TEXT_BLACK);
					g.DrawString("創作開始!!", 120f, 203f, 2);
				}
				// Called on every frame this screen draws.
				form.GameForm.SetShowMakePointTime(1);
				int num24 = 40;
				int num25 = 30;
				// Use button touch area: 80x30, centred horizontally on x 120 and vertically on y
				// 209.
				surface.GameView.AddTouch(g, 2, 120 - num24, 209 - num25 / 2, num24 * 2, num25);
				if (main.AppData.WeeklyBonusNow(4))
				{
					int num26 = 10;
					int num27 = 10;
					// Banner colour alternates every 14 frames while weekly bonus 4 is active.
					if (this.frame_ / 14 % 2 == 0)
					{
						g.SetColor(255, 198, 65);
					}
					else
					{
						g.SetColor(255, 253, 150);
					}
					g.FillRect((float)(46 - num26), (float)(233 - num27), (float)(147 + num26 * 2), 19f);
					form.GameForm.DrawYoubiInfo2(g, 58, 225, 6);
				}
			}
			else if (type_ == 101)
			{
				this.DrawSelectKyoukaCourse(g);
				form.GameForm.SetShowMakePointTime(1);
				form.GameForm.DrawMakePoint(g, 4, 3);
			}
			else if (type_ == 115)
			{
				g.SetClip(0f, 0f, 240f, 240f);
				// Background offset runs 0 down to -31 and repeats every 128 frames; e.g. frame
				// 140 gives 140/4 % 32 = 3, so -3.
				int num28 = -SubForm.charamakeFrame_ / 4 % 32;
				main.AppData.resEffect_.DrawSeb(g, (float)num28, (float)num28, 94, 0);
				g.ClearClip();
				this.DrawCharaMakeMenuWindow(g);
			}
			else if (type_ == 112 || type_ == 113 || type_ == 114)
			{
				g.SetClip(0f, 0f, 240f, 240f);
				int num29 = -SubForm.charamakeFrame_ / 4 % 32;
				main.AppData.resEffect_.DrawSeb(g, (float)num29, (float)num29, 94, 0);
				g.ClearClip();
				this.DrawCharaMakeWindow(g);
			}
			else if (this.type_ == 23 || this.type_ == 36 || this.type_ == 38 || this.type_ == 70 || this.type_ == 42 || this.type_ == 47 || this.type_ == 67 || this.type_ == 100 || this.type_ == 111 || this.type_ == 117)
			{
				if (type_ == 70)
				{
					this.DrawMoveOrderSelect(g, false);
				}
				scrollValue_ = scrollPageNow_;	// the update turns scrollPageNow_, the drawer reads scrollValue_
				this.DrawOkashiInfo(g);
			}
			else if (this.type_ == 43)
			{
				this.DrawMedalInfo(g, 0, 0);
				this.DrawChangeShelf(g);
			}
			else if (type_ == 25)
			{
				this.DrawMenu(g, 1);
				surface.GameView.AddTouch(4, 11, kairo.unity.surface.TouchOption.Create(2));
			}
			else if (type_ == 48)
			{
				this.DrawMenu(g, 1);
				surface.GameView.AddTouch(4, 11, kairo.unity.surface.TouchOption.Create(2));
			}
			else if (type_ == 30)
			{
				this.DrawMenu(g, 1);
				surface.GameView.AddTouch(4, 11, kairo.unity.surface.TouchOption.Create(2));
			}
			else if (type_ == 45)
			{
				this.DrawMenu(g, 1);
			}
			else if (type_ == 51)
			{
				this.DrawMenu(g, 1);
				surface.GameView.AddTouch(4, 11, kairo.unity.surface.TouchOption.Create(2));
			}
			else if (type_ == 54)
			{
				this.DrawMenu(g, 0);
			}
			else if (type_ == 55)
			{
				this.DrawGetNewMaterialWindow(g);
			}
			else if (type_ == 58)
			{
				this.DrawClearPoint(g);
			}
			else if (type_ == 59)
			{
				this.DrawMenu(g, 1);
				surface.GameView.AddTouch(4, 11, kairo.unity.surface.TouchOption.Create(2));
			}
			else if (type_ == 74)
			{
				this.DrawDendouWindow(g);
				form.GameForm.SetShowMakePointTime(1);
				form.GameForm.DrawMakePoint(g, 4, 3);
			}
			else if (type_ == 120)
			{
				int[] array = this.DrawWindow(g, 212, 102, "Tapjoy", 5, 6, 7, MyFormBase.WNDFLAG_BOX);
				g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
				int num30 = 120;
				string text3 = system.KairoText.LT("通信中");
				string text4 = string.Empty;
				// Dot count cycles 0 to 3, changing every 4 frames.
				int num31 = frame_ / 4 % 4;
				for (int i = 0; i < num31; i++)
				{
					text4 += ".";
				}
				int stringWidth = g.GetFont(null).StringWidth(text3);
				g.DrawString(text3, 120f, (float)num30, 2);
				// Dots start at the right edge of the centred label: x 120 plus half its width.
				g.DrawString(text4, (float)(120 + stringWidth / 2), (float)num30, 1);
			}
			else if (type_ == 122)
			{
				// Starts the share, then pops this sub-form in the same frame, so the branch runs
				// once; the completion callback does nothing.
				kairo.unity.util.SNSShareUtil.ShareScreenshot(MyFormBase.LT("「創作♪パティシエ部」<br>https://appli.example/?gid=91&r=share<br>創作パティシエ部でスイーツを作っているよ。<br>一緒につくりませんか。<br>フレンドID: <0><br>#サンプル工房", (long)kairo.unity.system.KairoBase.GetInstance().GetFriendIdInt()), string.Empty, delegate
				{
				});
				base.Pop();
			}
		}

		/// <summary>
		/// Runs base cleanup and resets the shared flags, then applies the cleanup for the
		/// finishing type. scrollLog_ is zeroed for every type.
		/// </summary>
		public override bool Finish()
		{
			base.Finish();
			SubForm.reduceEffectBoost_ = false;
			SubForm.fps30Now_ = false;
			if (!SubForm.nowPlaySoundYet)
			{
				SubForm.nowPlaySoundYet = true;
			}
			// Recipe-list types record how far the chosen recipe sits from selected_.
			if ((this.type_ == 23 || this.type_ == 36 || this.type_ == 38 || this.type_ == 42 || this.type_ == 67 || this.type_ == 100 || this.type_ == 111))
			{
				SubForm.recipeZureAmount = SubForm.nowSelectRecipeNo_ - SubForm.selected_;
			}
			else if (type_ == 71)
			{
				SubForm.dontShowSoftCheer_ = false;
			}
			else if (type_ == 73)
			{
				this.CheckGetAutoItem();
			}
			else if (type_ == 0)
			{
				// Moves moveSalesFailedBefore_ from 1 to 2, but only when the character index is
				// 126.
				if (humanCharaIndex_ == 126 && form.GameForm.moveSalesFailedBefore_ == 1)
				{
					form.GameForm.moveSalesFailedBefore_ = 2;
				}
			}
			else if (type_ == 47)
			{
				SubForm.recipeZureAmount = SubForm.nowAllRecipeSelectId - SubForm.selected_;
			}
			else if (type_ == 1)
			{
				// Clearing both move-sale window flags before CheckMoveSalesBackBlack lets that
				// check see the windows as closed.
				if (SubForm.drawMoveSaleWindow_ || SubForm.drawMoveSaleWindow_noitem_)
				{
					SubForm.drawMoveSaleWindow_ = false;
					SubForm.drawMoveSaleWindow_noitem_ = false;
					form.GameForm.CheckMoveSalesBackBlack();
				}
				if (SubForm.back_black_special == 2)
				{
					SubForm.back_black_special = 0;
				}
			}
			else if (type_ == 65)
			{
				SubForm.thisLogIsNowMove_ = false;
				SubForm.fps30Now_ = false;
			}
			else if (type_ == 20)
			{
				SubForm.back_black = 0;
				SubForm.back_black_special = 0;
			}
			else if (type_ == 44)
			{
				SubForm.concourTurbo_ = false;
			}
			else if (type_ == 46)
			{
				this.DoDelNewIconInvest();
			}
			else if (type_ == 15)
			{
				this.DoDelNewIconShop();
			}
			else if (type_ == 13)
			{
				this.DoDelNewIconConcour();
			}
			else if (type_ == 35)
			{
				this.DoDelNewIconMaterial();
			}
			else if (type_ == 34)
			{
				this.DoDelNewIconProduction();
			}
			else if (type_ == 32)
			{
				this.DoDelNewIconKyaku();
				SubForm.humanId_ = -1;
				form.GameForm.touchHuman_ = null;
			}
			else if (type_ == 14)
			{
				this.DoDelNewIconClerk();
				SubForm.humanId_ = -1;
			}
			else if (type_ == 80)
			{
				this.DoDelNewIconInteriorGenkan();
			}
			else if (type_ == 84)
			{
				this.DoDelNewIconInteriorHashira();
			}
			else if (type_ == 79)
			{
				this.DoDelNewIconInteriorHisashi();
			}
			else if (type_ == 87)
			{
				this.DoDelNewIconInteriorInnerShop();
			}
			else if (type_ == 81)
			{
				this.DoDelNewIconInteriorKadan();
			}
			else if (type_ == 85)
			{
				this.DoDelNewIconInteriorShutter();
			}
			else if (type_ == 86)
			{
				this.DoDelNewIconInteriorTable();
			}
			else if (type_ == 78)
			{
				this.DoDelNewIconInteriorYane();
			}
			else if (type_ == 118)
			{
				// Credits the held amount, then zeroes it.
				MyFormBase.apdat_.AddPlatinumMedal(SubForm.tempGetTicket);
				SubForm.tempGetTicket = 0;
			}
			SubForm.scrollLog_ = 0;
			return true;
		}

		public override bool Resume()
		{
			base.Resume();
			return true;
		}

		/// <summary>
		/// Every type except 71 runs exactly one _update per call. Type 71 keeps whatever
		/// frameSkipSubForm_ was set to; a value of 0 would skip updating altogether.
		/// </summary>
		public override bool Update()
		{
			if (type_ != 71)
			{
				SubForm.frameSkipSubForm_ = 1;
			}
			for (int i = 0; i < SubForm.frameSkipSubForm_; i++)
			{
				this._update();
			}
			return true;
		}
	}

}
