/*
 * Draws two award windows of SubForm and holds the scoring helpers they share.
 * DrawShopRankingWindow runs every frame: it reads the award slot from save data, fills the
 * nowRank and award_point fields through the Culc methods, then plays a timed reveal keyed on
 * frame_. DrawShopRankingInvitationWindow uses rankingSelect_ (0 to 2) and the global
 * allAwardResult_ and allAwardResultScore_ tables to find the next tier to enter, then shows the
 * current score, the last score and the rank. Both windows register touch id 2 for their bottom
 * button, and the invitation window also registers id 1 for its two arrows.
 */
using System;
using kairo.unity.ui;
using main;

namespace form
{
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		/// <summary>
		/// Pointers step by 3 per tier: 1, 4, 7, 10 are clerk tiers 1 to 4; 3, 6, 9, 12 are
		/// satisfaction; 2, 5, 8, 11 are material. Any other pointer, such as 0, leaves the name
		/// and condition empty and leaves nowRank and award_point as they were.
		/// </summary>
		public void DrawShopRankingWindow(Graphics g)
		{
			String award_name = string.Empty;
			String award_condition = string.Empty;
			// The same slot value indexes allAwardResult_ further down, so the ranking and the
			// stored result refer to one award.
			int pointer = MyFormBase.apdat_.save_.ints[102];
			if (pointer == 1)
			{
				award_name = SubForm.AWARD_NAME_CLERK_1;

				this.nowRank = CulcRanking_clerk_score(1);
				award_condition = "全店員の能力の合計値";
				this.award_point = CulcAllClerkStatusSum();
			}
			if (pointer == 4)
			{
				award_name = SubForm.AWARD_NAME_CLERK_2;

				this.nowRank = CulcRanking_clerk_score(2);
				award_condition = "全店員の能力の合計値";
				this.award_point = CulcAllClerkStatusSum();
			}
			if (pointer == 7)
			{
				award_name = SubForm.AWARD_NAME_CLERK_3;

				this.nowRank = CulcRanking_clerk_score(3);
				award_condition = "全店員の能力の合計値";
				this.award_point = CulcAllClerkStatusSum();
			}
			if (pointer == 10)
			{
				award_name = SubForm.AWARD_NAME_CLERK_4;

				this.nowRank = CulcRanking_clerk_score(4);
				award_condition = "全店員の能力の合計値";
				this.award_point = CulcAllClerkStatusSum();
			}
			if (pointer == 3)
			{
				award_name = SubForm.AWARD_NAME_SATIS_1;

				this.nowRank = CulcRanking_satisfaction_score(1);
				award_condition = "全お客の満足Lvの合計値";
				this.award_point = CulcAllCustomerLvSum();
			}
			if (pointer == 6)
			{
				award_name = SubForm.AWARD_NAME_SATIS_2;

				this.nowRank = CulcRanking_satisfaction_score(2);
				award_condition = "全お客の満足Lvの合計値";
				this.award_point = CulcAllCustomerLvSum();
			}
			if (pointer == 9)
			{
				award_name = SubForm.AWARD_NAME_SATIS_3;

				this.nowRank = CulcRanking_satisfaction_score(3);
				award_condition = "全お客の満足Lvの合計値";
				this.award_point = CulcAllCustomerLvSum();
			}
			if (pointer == 12)
			{
				award_name = SubForm.AWARD_NAME_SATIS_4;

				this.nowRank = CulcRanking_satisfaction_score(4);
				award_condition = "全お客の満足Lvの合計値";
				this.award_point = CulcAllCustomerLvSum();
			}
			if (pointer == 2)
			{
				award_name = SubForm.AWARD_NAME_MATERIAL_1;

				this.nowRank = CulcRanking_material_score(1);
				award_condition = "全食材のLvの合計値";
				this.award_point = CulcAllMaterialLvSum();
			}
			if (pointer == 5)
			{
				award_name = SubForm.AWARD_NAME_MATERIAL_2;

				this.nowRank = CulcRanking_material_score(2);
				award_condition = "全食材のLvの合計値";
				this.award_point = CulcAllMaterialLvSum();
			}
			if (pointer == 8)
			{
				award_name = SubForm.AWARD_NAME_MATERIAL_3;

				this.nowRank = CulcRanking_material_score(3);
				award_condition = "全食材のLvの合計値";
				this.award_point = CulcAllMaterialLvSum();
			}
			if (pointer == 11)
			{
				award_name = SubForm.AWARD_NAME_MATERIAL_4;

				this.nowRank = CulcRanking_material_score(4);
				award_condition = "全食材のLvの合計値";
				this.award_point = CulcAllMaterialLvSum();
			}

			MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, award_name);
			MyFormBase.apdat_.DrawBox(g, 18, 78, 220, 199);
			g.DrawImage(main.AppData.resBack_.img[30], 29f, 84f);

			g.SetColor(0, 0, 0);
			g.DrawString(award_condition, 33f, 63f, 1);
			MyFormBase.apdat_.DrawNumImage(g, 58, (long)this.award_point, 202, 63, 4);
			main.AppData.resCom_.DrawSeb(g, 204f, 63f, 205, 0);

			// rankAnimStart is 0, so every timing test below compares frame_ directly.
			int rankAnimStart = 0;
			int rankAnimFrame = this.frame_ - rankAnimStart;
			int rollStartFrame = 20;
			int onesStopFrame = 120;
			int tensStopFrame = 80;
			int hundredsStopFrame = 50;
			int rankDigitsX = 107;
			int rankDigitsY = 104;
			int nowRank = this.nowRank;
			// Splits the rank into three decimal digits. For example, 253 gives hundreds 2, tens 5
			// and ones 3. For a rank above 999, rankHundreds is larger than 9.
			int rankHundreds = nowRank / 100;
			int rankTens = (nowRank - rankHundreds * 100) / 10;
			int rankOnes = nowRank - rankHundreds * 100 - rankTens * 10;
			// From frame 20 each digit shows Random(9) + 1 until its own stop frame: hundreds at
			// 50, tens at 80, ones at 120. The digits therefore settle left to right. Before frame
			// 20 no digit is drawn.
			if (rankAnimFrame >= rollStartFrame && rankAnimFrame < hundredsStopFrame)
			{
				MyFormBase.apdat_.DrawNumImage(g, 93, (long)(main.AppData.Random(9) + 1), rankDigitsX + 8, rankDigitsY, 4);
			}
			else if (rankAnimFrame >= hundredsStopFrame && rankHundreds != 0)
			{
				MyFormBase.apdat_.DrawNumImage(g, 93, (long)rankHundreds, rankDigitsX + 8, rankDigitsY, 4);
			}
			if (rankAnimFrame >= rollStartFrame && rankAnimFrame < tensStopFrame)
			{
				MyFormBase.apdat_.DrawNumImage(g, 93, (long)(main.AppData.Random(9) + 1), rankDigitsX + 16, rankDigitsY, 4);
			}
			else if (rankAnimFrame >= tensStopFrame && (rankHundreds != 0 || rankTens != 0))
			{
				MyFormBase.apdat_.DrawNumImage(g, 93, (long)rankTens, rankDigitsX + 16, rankDigitsY, 4);
			}
			if (rankAnimFrame >= rollStartFrame && rankAnimFrame < onesStopFrame)
			{
				MyFormBase.apdat_.DrawNumImage(g, 93, (long)(main.AppData.Random(9) + 1), rankDigitsX + 24, rankDigitsY, 4);
			}
			else if (rankAnimFrame >= onesStopFrame)
			{
				MyFormBase.apdat_.DrawNumImage(g, 93, (long)rankOnes, rankDigitsX + 24, rankDigitsY, 4);
			}

			main.AppData.resCom_.DrawSeb(g, 137f, 111f, 205, 1);
			clap_rank_clerk_1.Draw(g, (int)clap_rank_clerk_1.x_, (int)clap_rank_clerk_1.y_, clap_rank_clerk_1.frame_);
			clap_rank_clerk_2.Draw(g, (int)clap_rank_clerk_2.x_, (int)clap_rank_clerk_2.y_, clap_rank_clerk_2.frame_);
			clap_rank_clerk_3.Draw(g, (int)clap_rank_clerk_3.x_, (int)clap_rank_clerk_3.y_, clap_rank_clerk_3.frame_);
			clap_rank_clerk_4.Draw(g, (int)clap_rank_clerk_4.x_, (int)clap_rank_clerk_4.y_, clap_rank_clerk_4.frame_);

			// Draws two copies of the same 40-frame cycle (10 sprite frames of 4 ticks each), half
			// a cycle apart, clipped to a 178×25 strip. At frame 160 the first copy shows frame 0
			// and the second shows 180 % 40 / 4 = 5.
			if(this.frame_>150)
			{
				int ribbonOffsetY = -50;
				g.SetClip(29f, 85f, 178f, 25f);
				main.AppData.resCom_.DrawSeb(g, 0f, (float)(-(float)ribbonOffsetY), 101, this.frame_ % 40 / 4);
				int ribbonFrame2 = (this.frame_ + 20 + 40) % 40;
				main.AppData.resCom_.DrawSeb(g, 0f, (float)(-(float)ribbonOffsetY), 101, ribbonFrame2 / 4);
				g.ClearClip();
			}

			// Runs for frames 120 to 129 as sprite frames 0 to 4, starting when the ones digit
			// stops.
			if (this.frame_ >= 120 && this.frame_ < 130)
			{
				int sparkleFrame = this.frame_ - 120;
				main.AppData.resEffect_.DrawSeb(g, 121f, 110f, 3, sparkleFrame / 2);
			}
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			// The caption at y 175 changes over time: frames 1 to 60, then 61 to 149 (the stored
			// result for this slot), then 151 to 180 (the rank), and after 180 the closing line.
			if (this.frame_ > 0 && this.frame_ <= 60)
			{
				g.DrawString(MyFormBase.LT("", award_name), 120f, 175f, 2);
			}
			if (this.frame_ > 60 && this.frame_ < 150)
			{
				int resultValue = main.AppData.allAwardResult_[pointer];

				// A stored result of 1000 selects the fixed text line instead of printing the
				// stored number.
				if (resultValue == 1000)
				{
					g.DrawString2("今回初挑戦との事ですが順位は…", 120f, 175f, 2);
				} else 
				{
				g.DrawString2(MyFormBase.LT("", (long)resultValue), 120f, 175f, 2);
				}
			}
			if (this.frame_ > 150 && this.frame_ <= 180)
			{
				g.DrawString(MyFormBase.LT("", (long)nowRank), 120f, 175f, 2);
			}
			if (this.frame_ > 180)
			{
				g.DrawString("おめでとうございます!!", 120f, 175f, 2);
			}
			// The confirm button and its touch id 2 are added only from frame 220, after every
			// earlier stage has played.
			if (this.frame_ >= 220)
			{
				g.SetColor(AppData.COLOR_SELECT_FILL);
				g.FillRect(99f, 201f, 40f, 16f);
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString("了解", 120f, 204f, 2);
				main.AppData.resCom_.seb[6].Draw(g, 143f, 210f, main.AppData.resCom_.img, -1);
				surface.GameView.AddTouch(2);
			}
		}

		/// <summary>
		/// For the chosen category the award ids are tested from the top tier down. num6 becomes
		/// the next award id to enter, num8 the count of won tiers (0 to 4), and num10 the category
		/// icon frame. For example, with clerk awards 1 and 4 won but not 7, the tests of 10 and 7
		/// fail and the test of 4 passes, so num6 is 7 and num8 is 2. When all four tiers are won,
		/// num6 is 0.
		/// </summary>
		public void DrawShopRankingInvitationWindow(Graphics g)
		{
			MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("お菓子屋アワード <0>/<1>", (rankingSelect_ + 1) + "\t" + 3));
			MyFormBase.apdat_.DrawBox(g, 18, 78, 220, 199);
			MyFormBase.apdat_.DrawHasen(g, 20, 148, 199, 1);
			int boxExtraW = 14;
			// The three score boxes share this x: the constant minus boxExtraW. Each box is 108 +
			// 14 wide and 18 tall, with a 64×16 label cell inset by 1 and 2 pixels.
			int awardBoxX = TYPE_GET_DENDOU_TRESURE_RESULT - boxExtraW;
			int nowScoreBoxY = 85;
			g.SetColor(255, 255, 255);
			g.FillRect((float)awardBoxX, (float)nowScoreBoxY, (float)(108 + boxExtraW), 18f);
			g.SetColor(146, 200, 249);
			g.DrawRect((float)awardBoxX, (float)nowScoreBoxY, (float)(108 + boxExtraW), 18f);
			g.SetColor(239, 249, 255);
			g.DrawRect((float)(awardBoxX + 1), (float)(nowScoreBoxY + 1), 64f, 16f);
			g.SetColor(200, 231, 255);
			g.FillRect((float)(awardBoxX + 2), (float)(nowScoreBoxY + 2), 63f, 15f);
			int lastScoreBoxY = 108;
			g.SetColor(255, 255, 255);
			g.FillRect((float)awardBoxX, (float)lastScoreBoxY, (float)(108 + boxExtraW), 18f);
			g.SetColor(220, 171, 140);
			g.DrawRect((float)awardBoxX, (float)lastScoreBoxY, (float)(108 + boxExtraW), 18f);
			g.SetColor(254, 247, 237);
			g.DrawRect((float)(awardBoxX + 1), (float)(lastScoreBoxY + 1), 64f, 16f);
			g.SetColor(254, 217, 200);
			g.FillRect((float)(awardBoxX + 2), (float)(lastScoreBoxY + 2), 63f, 15f);
			int rankBoxY = 126;
			g.SetColor(255, 255, 255);
			g.FillRect((float)awardBoxX, (float)rankBoxY, (float)(108 + boxExtraW), 18f);
			g.SetColor(220, 171, 140);
			g.DrawRect((float)awardBoxX, (float)rankBoxY, (float)(108 + boxExtraW), 18f);
			g.SetColor(254, 247, 237);
			g.DrawRect((float)(awardBoxX + 1), (float)(rankBoxY + 1), 64f, 16f);
			g.SetColor(254, 217, 200);
			g.FillRect((float)(awardBoxX + 2), (float)(rankBoxY + 2), 63f, 15f);
			// The font returned here is changed in place for non-Japanese text. Its size is saved
			// so the reset before the arrow touches can put it back.
			Font font = g.GetFont(null);
			int size = font.GetSize();
			if (!MyFormBase.Jp())
			{
				font.SetSize(10, true);
				g.SetFont(font);
			}
			g.SetColor(AppData.COLOR_TEXT_BLUE);
			g.DrawString("現在のｽｺｱ", (float)(awardBoxX + 33), (float)(nowScoreBoxY + 4), 2);
			g.DrawString("前回のｽｺｱ", (float)(awardBoxX + 33), (float)(lastScoreBoxY + 4), 2);
			g.DrawString("順位", (float)(awardBoxX + 33), (float)(rankBoxY + 4), 2);
			int num6 = 0;
			int num7 = 0;
			int num8 = 0;
			string text = string.Empty;
			string text2 = string.Empty;
			string text3 = string.Empty;
			string text4 = string.Empty;
			int num9 = 0;
			int num10 = 0;
			if (rankingSelect_ == 0)
			{
				if (this.CheckAwardWin(10))
				{
					num8 = 4;
					num6 = 0;
					text = "完全制覇";
					text4 = "制覇おめでとうございます";
				}
				else if (this.CheckAwardWin(7))
				{
					num6 = 10;
					text = "銀河";
					num8 = 3;
					text4 = "銀河一の店員を目指そう!!";
				}
				else if (this.CheckAwardWin(4))
				{
					num6 = 7;
					text = "世界";
					num8 = 2;
					text4 = "世界に誇る店員を目指そう!";
				}
				else if (this.CheckAwardWin(1))
				{
					num6 = 4;
					text = "全国";
					num8 = 1;
					text4 = "全国へ羽ばたく店員を目指そう";
				}
				else
				{
					num6 = 1;
					text = "地方";
					text4 = "田舎でNo.1の店員を目指そう";
				}
				num7 = this.CulcAllClerkStatusSum();
				text2 = "<co=1655FF>全店員の調理・速さ・補充</co>";
				text3 = "の合計値で競います";
				num10 = 3;
			}
			if (rankingSelect_ == 1)
			{
				if (this.CheckAwardWin(12))
				{
					num8 = 4;
					num6 = 0;
					text = "完全制覇";
					text4 = "制覇おめでとうございます";
				}
				else if (this.CheckAwardWin(9))
				{
					num6 = 12;
					text = "銀河";
					num8 = 3;
					text4 = "銀河ｽｹｰﾙで満足させよう!!";
				}
				else if (this.CheckAwardWin(6))
				{
					num6 = 9;
					text = "世界";
					num8 = 2;
					text4 = "世界規模で満足させよう!";
				}
				else if (this.CheckAwardWin(3))
				{
					num6 = 6;
					text = "全国";
					num8 = 1;
					text4 = "全国レベルで満足させよう";
				}
				else
				{
					num6 = 3;
					text = "地方";
					text4 = "身近な人を満足させよう";
				}
				num7 = this.CulcAllCustomerLvSum();
				text2 = "<co=1655FF>全お客の満足Lv</co>";
				text3 = "の合計値で競います";
				num10 = 5;
			}
			if (rankingSelect_ == 2)
			{
				if (this.CheckAwardWin(11))
				{
					num8 = 4;
					num6 = 0;
					text = "完全制覇";
					text4 = "制覇おめでとうございます";
				}
				else if (this.CheckAwardWin(8))
				{
					num6 = 11;
					text = "銀河";
					num8 = 3;
					text4 = "ﾚｱﾒﾀﾙを凌ぐ食材を目指そう!!";
				}
				else if (this.CheckAwardWin(5))
				{
					num6 = 8;
					text = "世界";
					num8 = 2;
					text4 = "世界を轟かす食材を目指そう!";
				}
				else if (this.CheckAwardWin(2))
				{
					num6 = 5;
					text = "全国";
					num8 = 1;
					text4 = "全国に名の知れた食材を目指そう";
				}
				else
				{
					num6 = 2;
					text = "地方";
					text4 = "ちょっと美味しい食材を目指そう";
				}
				num7 = this.CulcAllMaterialLvSum();
				text2 = "<co=1655FF>全食材のLv</co>";
				text3 = "の合計値で競います";
				num10 = 4;
			}
			g.SetColor(AppData.COLOR_TEXT_BLUE);
			g.DrawString2(text2, 120f, 152f, 2);
			g.SetColor(AppData.COLOR_TEXT_BLUE);
			g.DrawString2(text3, 120f, 168f, 2);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString2(text4, 120f, 184f, 2);
			// Draws one sprite of set 154 for each won tier. Frames 0 to num8 − 1 are placed at x
			// positions chosen per count so the row stays right-aligned near x 200 to 212.
			if (num8 == 4)
			{
				main.AppData.resCom_.DrawSeb(g, 176f, 62f, 154, 0);
				main.AppData.resCom_.DrawSeb(g, 185f, 62f, 154, 1);
				main.AppData.resCom_.DrawSeb(g, 198f, 62f, 154, 2);
				main.AppData.resCom_.DrawSeb(g, 212f, 62f, 154, 3);
			}
			else if (num8 == 3)
			{
				main.AppData.resCom_.DrawSeb(g, 175f, 62f, 154, 0);
				main.AppData.resCom_.DrawSeb(g, 188f, 62f, 154, 1);
				main.AppData.resCom_.DrawSeb(g, 203f, 62f, 154, 2);
			}
			else if (num8 == 2)
			{
				main.AppData.resCom_.DrawSeb(g, 188f, 62f, 154, 0);
				main.AppData.resCom_.DrawSeb(g, 200f, 62f, 154, 1);
			}
			else if (num8 == 1)
			{
				main.AppData.resCom_.DrawSeb(g, 200f, 62f, 154, 0);
			}
			if (rankingSelect_ == 0)
			{
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString(MyFormBase.LT(text) + MyFormBase.LT("店員アワード"), 120f, 63f, 2);
			}
			else if (rankingSelect_ == 1)
			{
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString(MyFormBase.LT(text) + MyFormBase.LT("満足アワード"), 120f, 63f, 2);
			}
			else if (rankingSelect_ == 2)
			{
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString(MyFormBase.LT(text) + MyFormBase.LT("食材アワード"), 120f, 63f, 2);
			}
			// The current score is always drawn. The last score and rank both come from index
			// num6, and a stored score of 0 replaces both with a dash.
			int nowValue = num7;
			main.AppData.GetInstance().DrawNumImage(g, 58, (long)nowValue, awardBoxX + 87, nowScoreBoxY + 5, 2);
			// When all tiers are won, num6 is 0, so these two reads use index 0 of each table.
			int resultValue = main.AppData.allAwardResult_[num6];
			int resultScore = main.AppData.allAwardResultScore_[num6];
			if (resultScore != 0)
			{
				main.AppData.GetInstance().DrawNumImage(g, 58, (long)resultScore, awardBoxX + 87, lastScoreBoxY + 5, 2);
				main.AppData.GetInstance().DrawNumImage(g, 58, (long)resultValue, awardBoxX + 87, rankBoxY + 5, 2);
			}
			else
			{
				g.DrawString("-", (float)(awardBoxX + 87), (float)(lastScoreBoxY + 5), 2);
				g.DrawString("-", (float)(awardBoxX + 87), (float)(rankBoxY + 5), 2);
			}
			main.AppData.resCom_.DrawSeb(g, 200f, 90f, 205, 0);
			main.AppData.resCom_.DrawSeb(g, 200f, 113f, 205, 0);
			main.AppData.resCom_.DrawSeb(g, 200f, 131f, 205, 1);
			// Maps the won-tier count to an effect frame: 0 gives 0, 1 gives 1, and 2 to 4 give 2.
			if (num8 == 0)
			{
				num9 = 0;
			}
			if (num8 == 1)
			{
				num9 = 1;
			}
			if(num8 == 2)
			{
				num9 = 2;
			}
			if (num8 == 3)
			{
				num9 = 2;
			}
			if (num8 == 4)
			{
				num9 = 2;
			}
			main.AppData.resEffect_.DrawSeb(g, 26f, 87f, 31, num9);
			main.AppData.resEffect_.DrawSeb(g, 38f, 99f, 31, num10);
			// With all four tiers won, a text line replaces the button and no touch id 2 is added,
			// so there is nothing to register.
			if (num8 == 4)
			{
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString("クリア済", 120f, 203f, 2);
			}
			else
			{
				g.SetColor(249, 145, 156);
				g.FillRect(90f, 201f, 60f, 15f);
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString("登録する", 120f, 203f, 2);
				main.AppData.resCom_.seb[6].Draw(g, 155f, 209f, main.AppData.resCom_.img, -1);
				// The id 2 touch area is 240×30, centred on y 209, covering x 0 to 240 and y 194
				// to 224. This is far wider than the 60-pixel pink button.
				int entryTouchHalfW = 120;
				int entryTouchH = 30;
				surface.GameView.AddTouch(g, 2, 120 - entryTouchHalfW, 209 - entryTouchH / 2, entryTouchHalfW * 2, entryTouchH);
			}
			font.SetSize(size, true);
			g.SetFont(font);
			// Both arrows use touch id 1 and move outward by frame_ % 20 / 5, that is 0 to 3
			// pixels, to make them bob.
			surface.GameView.AddTouch(g, 1, 120 - SubForm.ARROR_WIDTH - 6 - this.frame_ % 20 / 5, 47, main.AppData.resCom_.seb[16], 3, 16);
			surface.GameView.AddTouch(g, 1, 120 + SubForm.ARROR_WIDTH + 3 + this.frame_ % 20 / 5, 47, main.AppData.resCom_.seb[16], 2, 18);
		}

		/// <summary>
		/// An award counts as won only when its stored result is exactly 1. Any other value,
		/// including 1000, returns false.
		/// </summary>
		public bool CheckAwardWin(int award_id)
		{
			if (main.AppData.allAwardResult_[award_id] == 1)
			{
				return true;
			}
			return false;
		}


		/// <summary>
		/// Scales appearance to a 1 to 100 point value against 1500. For example, 750 gives 50,
		/// 3000 is capped at 100, and 10 gives 0, which is raised to 1. A negative input gives a
		/// negative result, because only 0 is raised.
		/// </summary>
		public int CulcPointAppearance(int okashi_appearance)
		{
			int result = 0;
			int num = 1500;
			result = okashi_appearance * 100 / num;
			if (result > 100)
			{
				result = 100;
			}
			if (result == 0)
			{
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// Uses the same scaling with 500 as the full mark. For example, 250 gives 50 and 600 is
		/// capped at 100.
		/// </summary>
		public int CulcPointTaste(int okashi_taste)
		{
			int result = 0;
			int num = 500;
			result = okashi_taste * 100 / num;
			if (result > 100)
			{
				result = 100;
			}
			if (result == 0)
			{
				result = 1;
			}
			return result;
		}

		/// <summary>
		/// Turns the product of the two point values, plus the bonuses, into a rank: 1000 minus a
		/// tenth of the sum, plus 1. With 50 and 50 the sum is 2500, giving 1000 − 250 + 1 = 751.
		/// With 100 and 100 the sum is 10000, giving 0 + 1 = 1. With 1 and 1 the rank is 1001.
		/// </summary>
		public int CulcRanking(int appear, int taste)
		{
			int result = 0;
			int num = 0;
			num += appear * taste;
			num += this.CulcColorBonus();
			num += this.CulcDecoBonus();
			num += this.CulcWayouBonus();
			int num2 = 1000 - num / 10;
			if (num2 < 0)
			{
				num2 = 1;
			}
			result = num2;
			result++;
			return result;
		}
		/// <summary>
		/// Each of the three bonus methods returns 0, so they add nothing to the sum in
		/// CulcRanking.
		/// </summary>
		public int CulcColorBonus()
		{
			int result = 0;
			return result;
		}

		public int CulcDecoBonus()
		{
			int result = 0;
			return result;
		}

		public int CulcWayouBonus()
		{
			int result = 0;
			return result;
		}

		/// <summary>
		/// Draws only the frame: the window titled with the report heading, a box, and a white
		/// 180×67 panel at 30, 60.
		/// </summary>
		public void DrawMailOrderResult(Graphics g)
		{
			MyFormBase.apdat_.DrawWindow(g, 200, 180, 0, "通信販売結果報告");
			MyFormBase.apdat_.DrawBox(g, 24, 54, 216, 200);
			g.SetColor(255, 255, 255);
			g.FillRect(30f, 60f, 180f, 67f);
		}
	}
}
