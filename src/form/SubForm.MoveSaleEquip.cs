using System;
using kairo.unity.ui;
using main;
using UnityEngine;
using Debug = UnityEngine.Debug;
using surface;
using data;

namespace form
{
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		/// <summary>
		/// Sums kutikomi_ over the first GetNowItemSlotAmount() entries of equipItemNow_, where -1
		/// marks an empty slot that is skipped. Each equipped id is rebuilt as a fresh MoveItem,
		/// given the owned count for that id, and refreshed before it is read. With no items
		/// equipped the result is 0.
		/// </summary>
		public static int GetEquipKutikomi()
		{
			int num = 0;
			for (int i = 0; i < GameForm.GetNowItemSlotAmount(); i++)
			{
				if (SubForm.equipItemNow_[i] != -1)
				{
					MoveItem moveItem = new MoveItem(SubForm.equipItemNow_[i]);
					// amount_ is set before Update() so the refresh runs with the owned count from
					// haveEquipItemAll_ rather than the value the constructor left.
					moveItem.amount_ = SubForm.GetEquipHaveAmount(moveItem.id_);
					moveItem.Update();
					num += moveItem.kutikomi_;
				}
			}
			return num;
		}

		/// <summary>
		/// Adds a fixed drop boost for each equipped id: 15→40, 16→80, 17→120, 18→150, 19→200, and
		/// any other id adds 0. Example: slots holding 15 and 19 give 40+200 = 240. The same id in
		/// two slots counts twice.
		/// </summary>
		public static int GetEquipItemBoost()
		{
			int num = 0;
			for (int i = 0; i < GameForm.GetNowItemSlotAmount(); i++)
			{
				if (SubForm.equipItemNow_[i] != -1)
				{
					int dropBoost = 0;
					// Only id_ is read from this MoveItem; the boost amounts come from the switch
					// below, not from fields of the item.
					MoveItem moveItem = new MoveItem(SubForm.equipItemNow_[i]);
					switch (moveItem.id_)
					{
					case 15:
						dropBoost = 40;
						break;
					case 16:
						dropBoost = 80;
						break;
					case 17:
						dropBoost = 120;
						break;
					case 18:
						dropBoost = 150;
						break;
					case 19:
						dropBoost = 200;
						break;
					}
					num += dropBoost;
				}
			}
			return num;
		}

		/// <summary>
		/// Follows the same slot walk as GetEquipKutikomi but adds staminaUpMag_ directly, without
		/// setting an amount or calling Update(). The total starts at 0.0, so with nothing equipped
		/// the result is 0.0, and two items of 0.1 and 0.25 give 0.35.
		/// </summary>
		public static double GetEquipStaminaUpMag()
		{
			double num = 0.0;
			for (int i = 0; i < GameForm.GetNowItemSlotAmount(); i++)
			{
				if (SubForm.equipItemNow_[i] != -1)
				{
					MoveItem moveItem = new MoveItem(SubForm.equipItemNow_[i]);
					num += moveItem.staminaUpMag_;
				}
			}
			return num;
		}

		/// <summary>
		/// Same slot walk, summing charmUpMag_ of each equipped item; 0.0 when every slot is empty.
		/// </summary>
		public static double GetEquipCharmUpMag()
		{
			double num = 0.0;
			for (int i = 0; i < GameForm.GetNowItemSlotAmount(); i++)
			{
				if (SubForm.equipItemNow_[i] != -1)
				{
					MoveItem moveItem = new MoveItem(SubForm.equipItemNow_[i]);
					num += moveItem.charmUpMag_;
				}
			}
			return num;
		}

		/// <summary>
		/// Same slot walk, summing kutikomiUpMag_ of each equipped item.
		/// </summary>
		public static double GetEquipKutikomiUpMag()
		{
			double num = 0.0;
			for (int i = 0; i < GameForm.GetNowItemSlotAmount(); i++)
			{
				if (SubForm.equipItemNow_[i] != -1)
				{
					MoveItem moveItem = new MoveItem(SubForm.equipItemNow_[i]);
					num += moveItem.kutikomiUpMag_;
				}
			}
			return num;
		}

		/// <summary>
		/// Same slot walk, summing staminaReduceMag_ of each equipped item.
		/// </summary>
		public static double GetEquipStaminaReduceMag()
		{
			double num = 0.0;
			for (int i = 0; i < GameForm.GetNowItemSlotAmount(); i++)
			{
				if (SubForm.equipItemNow_[i] != -1)
				{
					MoveItem moveItem = new MoveItem(SubForm.equipItemNow_[i]);
					num += moveItem.staminaReduceMag_;
				}
			}
			return num;
		}

		/// <summary>
		/// Same slot walk, summing charmReduceMag_ of each equipped item.
		/// </summary>
		public static double GetEquipCharmReduceMag()
		{
			double num = 0.0;
			for (int i = 0; i < GameForm.GetNowItemSlotAmount(); i++)
			{
				if (SubForm.equipItemNow_[i] != -1)
				{
					MoveItem moveItem = new MoveItem(SubForm.equipItemNow_[i]);
					num += moveItem.charmReduceMag_;
				}
			}
			return num;
		}

		/// <summary>
		/// Same slot walk, summing kutikomiReduceMag_ of each equipped item.
		/// </summary>
		public static double GetEquipKutikomiReduceMag()
		{
			double num = 0.0;
			for (int i = 0; i < GameForm.GetNowItemSlotAmount(); i++)
			{
				if (SubForm.equipItemNow_[i] != -1)
				{
					MoveItem moveItem = new MoveItem(SubForm.equipItemNow_[i]);
					num += moveItem.kutikomiReduceMag_;
				}
			}
			return num;
		}

		public static int GetEquipTresure()
		{
			int num = 0;
			for (int i = 0; i < GameForm.GetNowItemSlotAmount(); i++)
			{
				if (SubForm.equipItemNow_[i] != -1)
				{
				}
			}
			return num;
		}

		/// <summary>
		/// Builds a charm bonus from the three shared moveSaleSweets_ slots in three parts: 5 for
		/// each slot with haveOrder_ above 0, 5 for each slot whose CheckNewSweets() is true, and,
		/// for each slot that has materials, the grade MakingForm.CheckSamplingPopGrade gives its
		/// six pop counters, capped at 10. The highest possible total is 15 + 15 + 30 = 60.
		/// </summary>
		public static int GetBonusCharm()
		{
			int num = 0;
			int num2 = 0;
			if (GameForm.moveSaleSweets_1.haveOrder_ > 0)
			{
				num2++;
			}
			if (GameForm.moveSaleSweets_2.haveOrder_ > 0)
			{
				num2++;
			}
			if (GameForm.moveSaleSweets_3.haveOrder_ > 0)
			{
				num2++;
			}
			// Example: orders on slots 1 and 3 make num2 = 2, adding 10.
			num += num2 * 5;
			int num3 = 0;
			if (GameForm.moveSaleSweets_1.CheckNewSweets())
			{
				num3++;
			}
			if (GameForm.moveSaleSweets_2.CheckNewSweets())
			{
				num3++;
			}
			if (GameForm.moveSaleSweets_3.CheckNewSweets())
			{
				num3++;
			}
			num += num3 * 5;
			int num4 = 0;
			// A slot with an empty haveMaterial_ adds 0 for popularity, and its pop counters are
			// not read at all.
			if (GameForm.moveSaleSweets_1.haveMaterial_.Size() != 0)
			{
				num4 += GameForm.moveSaleSweets_1.popChild_man_;
				num4 += GameForm.moveSaleSweets_1.popChild_woman_;
				num4 += GameForm.moveSaleSweets_1.popYoung_man_;
				num4 += GameForm.moveSaleSweets_1.popYoung_woman_;
				num4 += GameForm.moveSaleSweets_1.popElder_man_;
				num4 += GameForm.moveSaleSweets_1.popElder_woman_;
				// The raw pop sum is turned into a grade, clamped to 10, and the grade replaces
				// the sum; if the grade were 14, this slot would add 10.
				int num5 = MakingForm.CheckSamplingPopGrade(num4);
				if (num5 > 10)
				{
					num5 = 10;
				}
				num4 = num5;
			}
			int num6 = 0;
			if (GameForm.moveSaleSweets_2.haveMaterial_.Size() != 0)
			{
				num6 += GameForm.moveSaleSweets_2.popChild_man_;
				num6 += GameForm.moveSaleSweets_2.popChild_woman_;
				num6 += GameForm.moveSaleSweets_2.popYoung_man_;
				num6 += GameForm.moveSaleSweets_2.popYoung_woman_;
				num6 += GameForm.moveSaleSweets_2.popElder_man_;
				num6 += GameForm.moveSaleSweets_2.popElder_woman_;
				int num7 = MakingForm.CheckSamplingPopGrade(num6);
				if (num7 > 10)
				{
					num7 = 10;
				}
				num6 = num7;
			}
			int num8 = 0;
			if (GameForm.moveSaleSweets_3.haveMaterial_.Size() != 0)
			{
				num8 += GameForm.moveSaleSweets_3.popChild_man_;
				num8 += GameForm.moveSaleSweets_3.popChild_woman_;
				num8 += GameForm.moveSaleSweets_3.popYoung_man_;
				num8 += GameForm.moveSaleSweets_3.popYoung_woman_;
				num8 += GameForm.moveSaleSweets_3.popElder_man_;
				num8 += GameForm.moveSaleSweets_3.popElder_woman_;
				int num9 = MakingForm.CheckSamplingPopGrade(num8);
				if (num9 > 10)
				{
					num9 = 10;
				}
				num8 = num9;
			}
			num += num4 + num6 + num8;
			return num;
		}

		/// <summary>
		/// Reads the owned count straight from haveEquipItemAll_ indexed by item id, so id must lie
		/// inside that array.
		/// </summary>
		public static int GetEquipHaveAmount(int id)
		{
			return GameForm.haveEquipItemAll_[id];
		}

		/// <summary>
		/// Computes a kutikomi bonus with the same order and new-sweets parts as GetBonusCharm, 5
		/// per slot each. The third part is sales, not popularity: each slot adds totalSellAmount_
		/// / 50, capped at 10. The highest possible total is again 60.
		/// </summary>
		public static int GetBonusKutikomi()
		{
			int num = 0;
			int num2 = 0;
			if (GameForm.moveSaleSweets_1.haveOrder_ > 0)
			{
				num2++;
			}
			if (GameForm.moveSaleSweets_2.haveOrder_ > 0)
			{
				num2++;
			}
			if (GameForm.moveSaleSweets_3.haveOrder_ > 0)
			{
				num2++;
			}
			num += num2 * 5;
			int num3 = 0;
			if (GameForm.moveSaleSweets_1.CheckNewSweets())
			{
				num3++;
			}
			if (GameForm.moveSaleSweets_2.CheckNewSweets())
			{
				num3++;
			}
			if (GameForm.moveSaleSweets_3.CheckNewSweets())
			{
				num3++;
			}
			num += num3 * 5;
			int num4 = 0;
			int num5 = 0;
			int num6 = 0;
			// Integer division truncates: 230 sold gives 4, 49 gives 0, and 600 gives 12 before
			// the cap below lowers it to 10.
			num4 += GameForm.moveSaleSweets_1.totalSellAmount_ / 50;
			num5 += GameForm.moveSaleSweets_2.totalSellAmount_ / 50;
			num6 += GameForm.moveSaleSweets_3.totalSellAmount_ / 50;
			if (num4 > 10)
			{
				num4 = 10;
			}
			if (num5 > 10)
			{
				num5 = 10;
			}
			if (num6 > 10)
			{
				num6 = 10;
			}
			num += num4 + num5 + num6;
			return num;
		}

		/// <summary>
		/// Moves the sales log so its newest entries are in view. It does nothing while
		/// moveMenuNow_ is set.
		/// </summary>
		public void SetLogScrollLatest()
		{
			if (SubForm.moveMenuNow_)
			{
				return;
			}
			// Rows are treated as 35 units tall, so the camera top is the full log height minus
			// the view height. Example: 20 released events and a view height of 280 give 700 - 280
			// = 420. With few events the value can be negative, for example 3 events give 105 -
			// 280 = -175.
			SubForm.logCameraY = (double)(GameForm.GetNowLogReleasedEvent() * 35) - GetLogViewHeight();
			int releasedCount = GameForm.GetNowLogReleasedEvent();
			// scrollLog_ is the first row index shown. It stays 0 while every row fits. Otherwise
			// it is set so the last LOG_SHOW_MAX rows show, and any touch scroll offset is cleared
			// to match.
			if (releasedCount < SubForm.LOG_SHOW_MAX)
			{
				SubForm.scrollLog_ = 0;
			}
			else
			{
				SubForm.scrollLog_ = releasedCount - SubForm.LOG_SHOW_MAX;
				SubForm.logTouchScroll_ = 0.0;
			}
		}

		/// <summary>
		/// Compares the released-event count with the count stored on the previous call and
		/// advances scrollLog_ by the number of new entries, so the view follows new log rows. If
		/// the count drops, scrollLog_ is left as it is, but the stored count still takes the new
		/// value.
		/// </summary>
		public void UpdateLogScroll()
		{
			int oldLogAmount = SubForm.nowLogAmount;
			SubForm.nowLogAmount = GameForm.GetNowLogReleasedEvent();
			int addedLogAmount = SubForm.nowLogAmount - oldLogAmount;
			if (addedLogAmount > 0)
			{
				SubForm.scrollLog_ += addedLogAmount;
				addedLogAmount = 0;
			}
		}

		/// <summary>
		/// Adds to the shared drop boost and caps it at 700; there is no lower bound, so a negative
		/// add can take it below 0.
		/// </summary>
		public static void AddDropBoost(int add)
		{
			SubForm.itemDropBoost_ += add;
			if (SubForm.itemDropBoost_ > 700)
			{
				SubForm.itemDropBoost_ = 700;
			}
		}

		/// <summary>
		/// Resets one selling slot's state: materials cleared, month_ela set to 100, and sales,
		/// order and all six pop counters set to 0. After this, the order, popularity and sales
		/// parts of GetBonusCharm and GetBonusKutikomi give 0 for this slot.
		/// </summary>
		public static void InitMoveSellOkashi(Sweets okashi)
		{
			okashi.haveMaterial_.RemoveAllElements();
			okashi.month_ela = 100;
			okashi.totalSellAmount_ = 0;
			okashi.haveOrder_ = 0;
			okashi.popChild_man_ = 0;
			okashi.popChild_woman_ = 0;
			okashi.popYoung_man_ = 0;
			okashi.popYoung_woman_ = 0;
			okashi.popElder_man_ = 0;
			okashi.popElder_woman_ = 0;
		}

		/// <summary>
		/// Returns true as soon as any active slot holds id; slots at or beyond
		/// GetNowItemSlotAmount() are not checked. Passing -1 returns true whenever an active slot
		/// is empty, because -1 marks an empty slot.
		/// </summary>
		public static bool CheckItemEquip(int id)
		{
			bool result = false;
			for (int i = 0; i < GameForm.GetNowItemSlotAmount(); i++)
			{
				if (SubForm.equipItemNow_[i] == id)
				{
					result = true;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Picks an advice string by comparing available stamina with the stamina the current plan
		/// needs. The need comes from a per-place rate that rises from 40 at place 0 to 500 at
		/// place 10, scaled by thisPlanTime_ / 30. The available amount is the default HP plus
		/// equipment stamina.
		/// </summary>
		public string GetMoveSellAdvice()
		{
			string result = string.Empty;
			int staminaRate = 0;
			int planTime = SubForm.thisPlanTime_;
			switch (SubForm.thisPlaceId_)
			{
			case 0:
				staminaRate = 40;
				break;
			case 1:
				staminaRate = 80;
				break;
			case 2:
				staminaRate = 120;
				break;
			case 3:
				staminaRate = 160;
				break;
			case 4:
				staminaRate = 240;
				break;
			case 5:
				staminaRate = 260;
				break;
			case 6:
				staminaRate = 280;
				break;
			case 7:
				staminaRate = 320;
				break;
			case 8:
				staminaRate = 360;
				break;
			case 9:
				staminaRate = 450;
				break;
			case 10:
				staminaRate = 500;
				break;
			}
			// Integer arithmetic: place 3 (rate 160) with a plan time of 90 needs 160 * 90 / 30 =
			// 480.
			int needStamina = staminaRate * planTime / 30;
			int haveStamina = GameForm.GetNowDefaultHp() + GetEquipStamina();
			// Example: 400 available against 480 needed gives 40000 / 480 = 83 after truncation,
			// which falls in the 80 band.
			int staminaPercent = haveStamina * 100 / needStamina;
			// The bands at 100, 80, 60 and 40 percent step from a confident message down to
			// stronger warnings about stamina.
			if (staminaPercent >= 100)
			{
				result = "十分な体力がありますね。<br>ぶじに行商を成功させてくれること間違いなし、な予感です。";
			}
			else if (staminaPercent >= 80)
			{
				result = "体力も十分にあり安心できる行商計画ですね。念のため販売ログをたまに見て様子を見ると良さそうです。";
			}
			else if (staminaPercent >= 60)
			{
				result = "運が良ければ無事に帰還できそうですがちょっと体力に心配がある計画かもしれません…";
			}
			else if (staminaPercent >= 40)
			{
				result = "この計画ではかなり体力に不安があります…営業時間や装備ｱｲﾃﾑを見直しても良いかもしれません。";
			}
			else
			{
				result = "この計画では体力的に非常に厳しいと思います…出発してから応援をすれば成功するかもしれませんね。";
			}
			return result;
		}

		/// <summary>
		/// Draws the challenge window for the availDendouAll_ entry at select_: a header with its
		/// position and the total, judge and difficulty counts with icon rows, a rank gauge, a
		/// caption and time limit, the challenge button, an optional weekly banner, the paging
		/// arrows, the cost, and a note chosen by id. Blinking is driven by frame_.
		/// </summary>
		public void DrawDendouWindow(kairo.unity.ui.Graphics g)
		{
			SubForm.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("お菓子の殿堂ﾁｬﾚﾝｼﾞ <0>/<1>", (this.select_ + 1) + "\t" + GameForm.GetNowAvailDendouAmount()));
			SubForm.apdat_.DrawBox(g, 18, 78, 220, 199);
			// select_ must be a valid index into availDendouAll_; the header shows it one-based.
			Dendou dendou = (Dendou)GameForm.availDendouAll_.ElementAt(this.select_);
			int num = dendou.GetJudgeAmount();
			int diff = dendou.GetDiff();
			int num2 = -19;
			main.AppData.resCom_.DrawSeb(g, 37f, (float)(102 + num2), 341);
			main.AppData.resCom_.DrawSeb(g, 26f, 144f, 342);
			int num3 = 0;
			// Each count is drawn as a number and then as a row of icons spaced 12 pixels apart,
			// so a judge count of 3 draws icons at x 48, 60 and 72.
			SubForm.apdat_.DrawNumImage(g, 168, (long)num, 86 + num3, 106 + num2);
			for (int i = 0; i < num; i++)
			{
				main.AppData.resCom_.DrawSeb(g, (float)(48 + i * 12), (float)(123 + num2), 343, 0);
			}
			SubForm.apdat_.DrawNumImage(g, 168, (long)diff, 175 + num3, 106 + num2);
			for (int j = 0; j < diff; j++)
			{
				main.AppData.resCom_.DrawSeb(g, (float)(132 + j * 12), (float)(125 + num2), 343, 1);
			}
			int num4 = 96;
			int num5 = 128;
			// The gauge background is drawn first so the lit segments below sit on top of it.
			this.DrawItemRankGaugeSitazi(g, num4, num5);
			// Difficulties 1 to 3 light segments 1 through diff+2, difficulty 4 lights 2 to 7, and
			// difficulty 5 lights 3 to 8. Any other difficulty lights no segment here.
			switch (diff)
			{
			case 1:
				this.DrawItemRankGauge(g, num4, num5, 1);
				this.DrawItemRankGauge(g, num4, num5, 2);
				this.DrawItemRankGauge(g, num4, num5, 3);
				break;
			case 2:
				this.DrawItemRankGauge(g, num4, num5, 1);
				this.DrawItemRankGauge(g, num4, num5, 2);
				this.DrawItemRankGauge(g, num4, num5, 3);
				this.DrawItemRankGauge(g, num4, num5, 4);
				break;
			case 3:
				this.DrawItemRankGauge(g, num4, num5, 1);
				this.DrawItemRankGauge(g, num4, num5, 2);
				this.DrawItemRankGauge(g, num4, num5, 3);
				this.DrawItemRankGauge(g, num4, num5, 4);
				this.DrawItemRankGauge(g, num4, num5, 5);
				break;
			case 4:
				this.DrawItemRankGauge(g, num4, num5, 2);
				this.DrawItemRankGauge(g, num4, num5, 3);
				this.DrawItemRankGauge(g, num4, num5, 4);
				this.DrawItemRankGauge(g, num4, num5, 5);
				this.DrawItemRankGauge(g, num4, num5, 6);
				this.DrawItemRankGauge(g, num4, num5, 7);
				break;
			case 5:
				this.DrawItemRankGauge(g, num4, num5, 3);
				this.DrawItemRankGauge(g, num4, num5, 4);
				this.DrawItemRankGauge(g, num4, num5, 5);
				this.DrawItemRankGauge(g, num4, num5, 6);
				this.DrawItemRankGauge(g, num4, num5, 7);
				this.DrawItemRankGauge(g, num4, num5, 8);
				break;
			}
			// Ids 4 and 5 light all eight segments whatever the difficulty, which covers the
			// difficulty-based segments drawn above.
			if (dendou.id_ == 4 || dendou.id_ == 5)
			{
				this.DrawItemRankGauge(g, num4, num5, 1);
				this.DrawItemRankGauge(g, num4, num5, 2);
				this.DrawItemRankGauge(g, num4, num5, 3);
				this.DrawItemRankGauge(g, num4, num5, 4);
				this.DrawItemRankGauge(g, num4, num5, 5);
				this.DrawItemRankGauge(g, num4, num5, 6);
				this.DrawItemRankGauge(g, num4, num5, 7);
				this.DrawItemRankGauge(g, num4, num5, 8);
			}
			main.AppData.resCom_.DrawSeb(g, 24f, (float)(num5 - 1), 345);
			string text = "が宝箱に入っているかも";
			// Id 7 replaces the caption and time limit with promotional text; frame_ / 6 % 2 swaps
			// between two shades every 6 frames.
			if (dendou.id_ == 7)
			{
				if (this.frame_ / 6 % 2 == 0)
				{
					g.SetColor(255, 0, 0);
				}
				else
				{
					g.SetColor(184, 0, 0);
				}
				g.DrawString2("全員ｸﾘｱで<co=0547FF>満足ﾒﾀﾞﾙ100枚</co>", 120f, 149f, 2);
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString2("を高確率でGETのﾁｬﾝｽ!!", 120f, 164f, 2);
				if (this.frame_ / 6 % 2 == 0)
				{
					g.SetColor(0, 140, 80);
				}
				else
				{
					g.SetColor(26, 164, 87);
				}
				g.DrawString2("日曜・水曜限定ﾁｬﾚﾝｼﾞ", (float)223, (float)62, 4);
			}
			else
			{
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString2(dendou.GetCaption(), 120f, 149f, 2);
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString(text, 120f, 164f, 2);
				// The remaining-time label switches to a red time-over text once CheckTimeOver is
				// true for the current real time.
				if (dendou.CheckTimeOver(SubForm.apdat_.GetNowRealTime()))
				{
					g.SetColor(main.AppData.COLOR_TEXT_BLACK);
					g.DrawString2("<co=FF0000>" + MyFormBase.LT("残り時間 : 時間切れ") + "</co>", (float)223, (float)62, 4);
				}
				else
				{
					g.SetColor(main.AppData.COLOR_TEXT_BLACK);
					g.DrawString2(MyFormBase.LT("あと <0>", dendou.GetRestTime(SubForm.apdat_.GetNowRealTime())), (float)223, (float)62, 4);
				}
			}
			// When the cost is above the make-point limit, the button is drawn grey and no touch
			// area is added, so it cannot be pressed. Otherwise touch id 2 covers x 0 to 240 and y
			// 194 to 224, since 209 - 30/2 = 194.
			if (dendou.GetNeedMakeP() > GameForm.GetMakePointLimit())
			{
				g.SetColor(190, 190, 190);
				g.FillRect(45f, 201f, 150f, 15f);
			}
			else
			{
				g.SetColor(249, 145, 156);
				g.FillRect(45f, 201f, 150f, 15f);
				main.AppData.resCom_.seb[6].Draw(g, 201f, 209f, main.AppData.resCom_.img, -1);
				int num6 = 120;
				int h = 30;
				GameView.AddTouch(g, 2, num6 - num6, 209 - h / 2, num6 * 2, h);
			}
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			g.DrawString2(MyFormBase.LT("創作ﾎﾟｲﾝﾄ <co=0035FF><0>P</co>で挑戦する", (long)dendou.GetNeedMakeP()), 120f, 203f, 2);
			if (dendou.id_ == 7)
			{
				main.AppData.resCom_.DrawSeb(g, 34f, 196f, 386);
			}
			// During weekly bonus 6, a banner behind the day info blinks every 14 frames; the
			// rectangle spans x 36 to 203 and y 223 to 242.
			if (main.AppData.WeeklyBonusNow(6))
			{
				int num7 = 10;
				int h2 = 10;
				if (this.frame_ / 14 % 2 == 0)
				{
					g.SetColor(255, 198, 65);
				}
				else
				{
					g.SetColor(255, 253, 150);
				}
				g.FillRect((float)(46 - num7), (float)(233 - h2), (float)(147 + num7 * 2), (float)19);
				GameForm.DrawYoubiInfo2(g, 46, 225, 0);
			}
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			// Both arrows shift outward by frame_ % 20 / 5, which cycles 0 to 3, so they bob every
			// 20 frames around the centre x of 120.
			GameView.AddTouch(g, 1, 120 - SubForm.ARROR_WIDTH - 6 - this.frame_ % 20 / 5, 47, main.AppData.resCom_.seb[16], 3, 16);
			GameView.AddTouch(g, 1, 120 + SubForm.ARROR_WIDTH + 3 + this.frame_ % 20 / 5, 47, main.AppData.resCom_.seb[16], 2, 18);
			int num8 = 15;
			int num9 = 59;
			main.AppData.resEffect_.DrawSeb(g, (float)num8, (float)num9, 55, 0);
			int num10 = dendou.GetNeedMakeP();
			main.AppData.GetInstance().DrawNumImage(g, 214, (long)num10, num8 + 57, num9 + 4, 2);
			int num11 = 120;
			int y = 183 + this.frame_ / 15 % 2;
			int y2 = 183;
			string str = string.Empty;
			// The note under the gauge depends on id. Ids 1 to 6 blink red with their reward
			// wording, ids 7 and 0 are plain black, and any other id draws no note.
			if (dendou.id_ == 1)
			{
				str = "宝箱ﾚｱ度２倍 何度でも挑戦可能";
				if (this.frame_ / 6 % 2 == 0)
				{
					g.SetColor(255, 0, 0);
				}
				else
				{
					g.SetColor(184, 0, 0);
				}
				g.DrawString(str, (float)num11, (float)y2, 2);
			}
			else if (dendou.id_ == 2)
			{
				str = "宝箱ﾚｱ度３倍 何度でも挑戦可能";
				if (this.frame_ / 6 % 2 == 0)
				{
					g.SetColor(255, 0, 0);
				}
				else
				{
					g.SetColor(184, 0, 0);
				}
				g.DrawString(str, (float)num11, (float)y2, 2);
			}
			else if (dendou.id_ == 3)
			{
				str = "宝箱ﾚｱ度５倍 何度でも挑戦可能";
				if (this.frame_ / 6 % 2 == 0)
				{
					g.SetColor(255, 0, 0);
				}
				else
				{
					g.SetColor(184, 0, 0);
				}
				g.DrawString(str, (float)num11, (float)y2, 2);
			}
			else if (dendou.id_ == 4)
			{
				str = "ｱｲﾃﾑﾗﾝｸUP 一度だけ挑戦可能";
				if (this.frame_ / 6 % 2 == 0)
				{
					g.SetColor(255, 0, 0);
				}
				else
				{
					g.SetColor(184, 0, 0);
				}
				g.DrawString(str, (float)num11, (float)y2, 2);
			}
			else if (dendou.id_ == 5)
			{
				str = "ｱｲﾃﾑﾗﾝｸ超UP 一度だけ挑戦可能";
				if (this.frame_ / 6 % 2 == 0)
				{
					g.SetColor(255, 0, 0);
				}
				else
				{
					g.SetColor(184, 0, 0);
				}
				g.DrawString(str, (float)num11, (float)y2, 2);
			}
			else if (dendou.id_ == 6)
			{
				str = "上記賞品確率UP GETしたら終了";
				if (this.frame_ / 6 % 2 == 0)
				{
					g.SetColor(255, 0, 0);
				}
				else
				{
					g.SetColor(184, 0, 0);
				}
				g.DrawString(str, (float)num11, (float)y2, 2);
			}
			else if (dendou.id_ == 7)
			{
				str = "何度でも挑戦可能";
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString(str, (float)num11, (float)y2, 2);
			}
			else if (dendou.id_ == 0)
			{
				str = "何度でも挑戦可能";
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString(str, (float)num11, (float)y2, 2);
			}
		}

		/// <summary>
		/// Draws a customer's entry for one place. An undiscovered customer gets a placeholder name
		/// and portrait frame 0. A discovered one gets its name, the portrait frame equal to
		/// charaId, and a caption. Both show the kutikomi-level icons, the favourite sweet and
		/// texture, the liked type, and three reward rows.
		/// </summary>
		public void DrawAppearCustomerInfo(kairo.unity.ui.Graphics g, int placeId, int charaId)
		{
			string name = MoveSalesCustomer.GetName(charaId);
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			if (!GameForm.moveSellDiscoverCustomer_[charaId])
			{
				name = "？？？？";
				g.DrawString(MyFormBase.LF("10"), name, 122f, 85f, 2);
				main.AppData.resCom_.DrawSeb(g, 57f, 78f, 233, 0);
				main.AppData.resEffect_.DrawSeb(g, 33f, 100f, SubForm.TYPE_ITEM_COMPOTISION_INFO, 0);
				bool[] appearKutikomiLevel = MoveSalesCustomer.GetAppearKutikomiLevel(placeId, charaId);
				// GetAppearKutikomiLevel must return at least 5 flags; level icon i+1 is drawn at
				// x 93 + 22i only where the flag is false.
				for (int i = 0; i < 5; i++)
				{
					if (!appearKutikomiLevel[i])
					{
						main.AppData.resEffect_.DrawSeb(g, (float)(93 + i * 22), 101f, SubForm.TYPE_ITEM_COMPOTISION_INFO, i + 1);
					}
				}
			}
			else
			{
				g.DrawString(name, 122f, 85f, 2);
				main.AppData.resEffect_.DrawSeb(g, 33f, 100f, SubForm.TYPE_ITEM_COMPOTISION_INFO, 0);
				bool[] appearKutikomiLevel2 = MoveSalesCustomer.GetAppearKutikomiLevel(placeId, charaId);
				for (int j = 0; j < 5; j++)
				{
					if (!appearKutikomiLevel2[j])
					{
						main.AppData.resEffect_.DrawSeb(g, (float)(93 + j * 22), 101f, SubForm.TYPE_ITEM_COMPOTISION_INFO, j + 1);
					}
				}
				main.AppData.resCom_.DrawSeb(g, 57f, 78f, 233, charaId);
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				string caption = MoveSalesCustomer.GetCaption(charaId);
				g.DrawString(MyFormBase.LF("10"), caption, 120f, 203f, 2);
			}
			main.AppData.resCom_.DrawSeb(g, 0f, 165f, 361);
			Sweets likeSweets = MoveSalesCustomer.GetLikeSweets(charaId);
			int charaLikeType = MoveSalesCustomer.GetCharaLikeType(charaId);
			g.SetColor(main.AppData.COLOR_TEXT_BLUE);
			Sweets.DrawSweetIcon(g, likeSweets.sweet_, 95, 182);
			Sweets.DrawTexIcon(g, likeSweets.tex_, 159, 182);
			kairo.unity.ui.Font font = g.GetFont(null);
			font.SetSize(10, true);
			g.SetFont(font);
			string nameFromKind = Character.GetNameFromKind(charaLikeType);
			g.SetColor(42, 37, 33);
			// Japanese text is drawn as a single string, while other languages fit the type name
			// into a 50 by 16 box.
			if (Jp())
			{
				g.DrawString(nameFromKind, 64f, 182f, 2);
				main.AppData.resBox_.DrawSeb(g, 30f, 184f, 0, charaLikeType);
			}
			else
			{
				g.SetColor(42, 37, 33);
				kairo.unity.ui.TextLayout.Draw(MyFormBase.LF("8"), g, nameFromKind, 40f, 179f, 50f, 16f, g.GetColor(), 0, 34);
				main.AppData.resBox_.DrawSeb(g, 30f, 184f, 0, charaLikeType);
			}
			g.DrawString(MyFormBase.LF("8"), Sweets.GetSweetInfo(likeSweets.sweet_), 128f, 182f, 2);
			g.DrawString(MyFormBase.LF("8"), Sweets.GetTexInfo(likeSweets.tex_), 192f, 182f, 2);
			font.SetSize(0, true);
			g.SetFont(font);
			main.AppData.GetInstance().DrawHasen(g, 25, 112, 189, 1);
			main.AppData.GetInstance().DrawHasen(g, 25, 164, 189, 1);
			// Reward kinds use -1 for none, 0 for a held item, 1 for a treasure event and 2 for
			// medals. Each row takes medals from its event (36, 39 or 40 for rows 1 to 3) first,
			// then a treasure event, then the customer's held item.
			int rewardValue1 = -1;
			int num2 = -1;
			int num3 = -1;
			int rewardValue2 = -1;
			int num5 = -1;
			int num6 = -1;
			int num7 = -1;
			int rewardValue3 = -1;
			int num9 = -1;
			int rewardKind1 = -1;
			int rewardKind2 = -1;
			int rewardKind3 = -1;
			int medalAmount1 = MoveSellOccurence.CheckRewardMedalEvent(36, charaId);
			int medalAmount2 = MoveSellOccurence.CheckRewardMedalEvent(39, charaId);
			int medalAmount3 = MoveSellOccurence.CheckRewardMedalEvent(40, charaId);
			if (medalAmount1 > 0)
			{
				rewardKind1 = 2;
				rewardValue1 = medalAmount1;
			}
			if (medalAmount2 > 0)
			{
				rewardKind2 = 2;
				rewardValue2 = medalAmount2;
			}
			if (medalAmount3 > 0)
			{
				rewardKind3 = 2;
				rewardValue3 = medalAmount3;
			}
			if (rewardKind1 == -1)
			{
				int tresureEvent1 = MoveSellOccurence.CheckRewardTresureEvent(36, charaId);
				if (tresureEvent1 >= 0)
				{
					rewardKind1 = 1;
				}
				// The treasure result is stored even when it is negative, but the kind stays -1,
				// so the held-item check below can still replace it. Example: row 2 with no medals
				// and a treasure result of 5 becomes kind 1 with value 5, and its held item is
				// ignored.
				rewardValue1 = tresureEvent1;
			}
			if (rewardKind2 == -1)
			{
				int tresureEvent2 = MoveSellOccurence.CheckRewardTresureEvent(39, charaId);
				if (tresureEvent2 >= 0)
				{
					rewardKind2 = 1;
				}
				rewardValue2 = tresureEvent2;
			}
			if (rewardKind3 == -1)
			{
				int tresureEvent3 = MoveSellOccurence.CheckRewardTresureEvent(40, charaId);
				if (tresureEvent3 >= 0)
				{
					rewardKind3 = 1;
				}
				rewardValue3 = tresureEvent3;
			}
			// GetHaveItem must return at least three entries, one per row, with -1 meaning no
			// item.
			int[] haveItem = MoveSalesCustomer.GetHaveItem(charaId);
			if (haveItem[0] != -1 && rewardKind1 == -1)
			{
				rewardValue1 = haveItem[0];
				rewardKind1 = 0;
			}
			if (haveItem[1] != -1 && rewardKind2 == -1)
			{
				rewardValue2 = haveItem[1];
				rewardKind2 = 0;
			}
			if (haveItem[2] != -1 && rewardKind3 == -1)
			{
				rewardValue3 = haveItem[2];
				rewardKind3 = 0;
			}
			int textX1 = 112;
			int textX2 = 112;
			int textX3 = 112;
			int iconX1 = 78;
			int iconX2 = 78;
			int iconX3 = 78;
			int rowY1 = 114;
			int rowY2 = 131;
			int rowY3 = 148;
			int textOffsetX = 20;
			int textOffsetY = 2;
			kairo.unity.ui.Font font2 = g.GetFont(null);
			int size = font2.GetSize();
			// The font size is saved first so the smaller size set for non-Japanese text can be
			// restored at the end.
			if (!Jp())
			{
				font2.SetSize(10, true);
				g.SetFont(font2);
			}
			// Each row shows the placeholder until moveSellDiscoverItem_[charaId][row] is set. A
			// discovered row whose kind is still -1 draws only the marker at x 170.
			if (!GameForm.moveSellDiscoverItem_[charaId][0])
			{
				string str = "？？？？";
				g.DrawString(str, (float)(textX1 + textOffsetX), (float)(rowY1 + textOffsetY), 2);
			}
			else
			{
				if (rewardKind1 == 1)
				{
					main.AppData.resEffect_.DrawSeb(g, (float)iconX1, (float)rowY1, 52, 1);
					string eventName = MoveSellOccurence.GetEventName(rewardValue1);
					g.DrawString(eventName, (float)(textX1 + textOffsetX), (float)(rowY1 + textOffsetY), 2);
				}
				else if (rewardKind1 == 2)
				{
					main.AppData.resEffect_.DrawSeb(g, (float)iconX1, (float)rowY1, 52, 2);
					g.DrawString(MyFormBase.LT("", (long)rewardValue1), (float)(textX1 + textOffsetX), (float)(rowY1 + textOffsetY), 2);
				}
				else if (rewardKind1 == 0)
				{
					main.AppData.resEffect_.DrawSeb(g, (float)iconX1, (float)rowY1, 52, 0);
					string itemName = MoveItem.GetName(rewardValue1);
					g.DrawString(itemName, (float)(textX1 + textOffsetX), (float)(rowY1 + textOffsetY), 2);
				}
				main.AppData.resCom_.DrawSeb(g, 170f, 116f, 221, 0);
			}
			if (!GameForm.moveSellDiscoverItem_[charaId][1])
			{
				string str2 = "？？？？";
				g.DrawString(str2, (float)(textX2 + textOffsetX), (float)(rowY2 + textOffsetY), 2);
			}
			else
			{
				if (rewardKind2 == 1)
				{
					main.AppData.resEffect_.DrawSeb(g, (float)iconX2, (float)rowY2, 52, 1);
					string eventName2 = MoveSellOccurence.GetEventName(rewardValue2);
					g.DrawString(eventName2, (float)(textX2 + textOffsetX), (float)(rowY2 + textOffsetY), 2);
				}
				else if (rewardKind2 == 2)
				{
					main.AppData.resEffect_.DrawSeb(g, (float)iconX2, (float)rowY2, 52, 2);
					g.DrawString(MyFormBase.LT("", (long)rewardValue2), (float)(textX2 + textOffsetX), (float)(rowY2 + textOffsetY), 2);
				}
				else if (rewardKind2 == 0)
				{
					main.AppData.resEffect_.DrawSeb(g, (float)iconX2, (float)rowY2, 52, 0);
					string itemName2 = MoveItem.GetName(rewardValue2);
					g.DrawString(itemName2, (float)(textX2 + textOffsetX), (float)(rowY2 + textOffsetY), 2);
				}
				main.AppData.resCom_.DrawSeb(g, 170f, 134f, 221, 0);
			}
			if (!GameForm.moveSellDiscoverItem_[charaId][2])
			{
				string str3 = "？？？？";
				g.DrawString(str3, (float)(textX3 + textOffsetX), (float)(rowY3 + textOffsetY), 2);
			}
			else
			{
				if (rewardKind3 == 1)
				{
					main.AppData.resEffect_.DrawSeb(g, (float)iconX3, (float)rowY3, 52, 1);
					string eventName3 = MoveSellOccurence.GetEventName(rewardValue3);
					g.DrawString(eventName3, (float)(textX3 + textOffsetX), (float)(rowY3 + textOffsetY), 2);
				}
				else if (rewardKind3 == 2)
				{
					main.AppData.resEffect_.DrawSeb(g, (float)iconX3, (float)rowY3, 52, 2);
					g.DrawString(MyFormBase.LT("", (long)rewardValue3), (float)(textX3 + textOffsetX), (float)(rowY3 + textOffsetY), 2);
				}
				else if (rewardKind3 == 0)
				{
					main.AppData.resEffect_.DrawSeb(g, (float)iconX3, (float)rowY3, 52, 0);
					string itemName3 = MoveItem.GetName(rewardValue3);
					g.DrawString(itemName3, (float)(textX3 + textOffsetX), (float)(rowY3 + textOffsetY), 2);
				}
				main.AppData.resCom_.DrawSeb(g, 170f, 152f, 221, 0);
			}
			// The three row label icons are drawn for every row whether or not that row has been
			// discovered.
			main.AppData.resCom_.DrawSeb(g, 56f, 114f, 218, 0);
			main.AppData.resCom_.DrawSeb(g, 56f, 131f, 218, 1);
			main.AppData.resCom_.DrawSeb(g, 56f, 148f, 218, 2);
			font2.SetSize(size, true);
			g.SetFont(font2);
		}

		/// <summary>
		/// Returns a place's achievement as a truncated percentage. Every nonzero customer entry
		/// for the place is worth 4, and the score from CulcTargetPlaceAchievement is divided by
		/// that maximum. Example: 5 customers give a maximum of 20, and a score of 13 gives 1300 /
		/// 20 = 65.
		/// </summary>
		public static int CulcMoveSellPlaceAchievement(int placeId)
		{
			int result = 0;
			int[] placeCustomerAll = MoveSalesCustomer.GetPlaceCustomerAll(placeId);
			int customerCount = 0;
			for (int i = 0; i < placeCustomerAll.Length; i++)
			{
				if (placeCustomerAll[i] != 0)
				{
					customerCount++;
				}
			}
			int maxAchievement = customerCount * 4;
			int target = SubForm.CulcTargetPlaceAchievement(placeCustomerAll);
			result = target * 100 / maxAchievement;
			return result;
		}
	}
}
