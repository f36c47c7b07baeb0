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
		public static int GetEquipKutikomi()
		{
			int num = 0;
			for (int i = 0; i < GameForm.GetNowItemSlotAmount(); i++)
			{
				if (SubForm.equipItemNow_[i] != -1)
				{
					MoveItem moveItem = new MoveItem(SubForm.equipItemNow_[i]);
					moveItem.amount_ = SubForm.GetEquipHaveAmount(moveItem.id_);
					moveItem.Update();
					num += moveItem.kutikomi_;
				}
			}
			return num;
		}

		public static int GetEquipItemBoost()
		{
			int num = 0;
			for (int i = 0; i < GameForm.GetNowItemSlotAmount(); i++)
			{
				if (SubForm.equipItemNow_[i] != -1)
				{
					int num2 = 0;
					MoveItem moveItem = new MoveItem(SubForm.equipItemNow_[i]);
					switch (moveItem.id_)
					{
					case 15:
						num2 = 40;
						break;
					case 16:
						num2 = SubForm.TYPE_INTERIOR_SELECT_GENKAN;
						break;
					case 17:
						num2 = SubForm.TYPE_TAP_JOY;
						break;
					case 18:
						num2 = 150;
						break;
					case 19:
						num2 = 200;
						break;
					}
					num += num2;
				}
			}
			return num;
		}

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
			if (GameForm.moveSaleSweets_1.haveMaterial_.Size() != 0)
			{
				num4 += GameForm.moveSaleSweets_1.popChild_man_;
				num4 += GameForm.moveSaleSweets_1.popChild_woman_;
				num4 += GameForm.moveSaleSweets_1.popYoung_man_;
				num4 += GameForm.moveSaleSweets_1.popYoung_woman_;
				num4 += GameForm.moveSaleSweets_1.popElder_man_;
				num4 += GameForm.moveSaleSweets_1.popElder_woman_;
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

		public static int GetEquipHaveAmount(int id)
		{
			return GameForm.haveEquipItemAll_[id];
		}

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

		public void SetLogScrollLatest()
		{
			if (SubForm.moveMenuNow_)
			{
				return;
			}
			SubForm.logCameraY = (double)(GameForm.GetNowLogReleasedEvent() * 35) - GetLogViewHeight();
			int num = GameForm.GetNowLogReleasedEvent();
			if (num < SubForm.LOG_SHOW_MAX)
			{
				SubForm.scrollLog_ = 0;
			}
			else
			{
				SubForm.scrollLog_ = num - SubForm.LOG_SHOW_MAX;
				SubForm.logTouchScroll_ = 0.0;
			}
		}

		public void UpdateLogScroll()
		{
			int num = SubForm.nowLogAmount;
			SubForm.nowLogAmount = GameForm.GetNowLogReleasedEvent();
			int num2 = SubForm.nowLogAmount - num;
			if (num2 > 0)
			{
				SubForm.scrollLog_ += num2;
				num2 = 0;
			}
		}

		public static void AddDropBoost(int add)
		{
			SubForm.itemDropBoost_ += add;
			if (SubForm.itemDropBoost_ > 700)
			{
				SubForm.itemDropBoost_ = 700;
			}
		}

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

		public string GetMoveSellAdvice()
		{
			string result = string.Empty;
			int num = 0;
			int num2 = SubForm.thisPlanTime_;
			switch (SubForm.thisPlaceId_)
			{
			case 0:
				num = 40;
				break;
			case 1:
				num = SubForm.TYPE_INTERIOR_SELECT_GENKAN;
				break;
			case 2:
				num = SubForm.TYPE_TAP_JOY;
				break;
			case 3:
				num = 160;
				break;
			case 4:
				num = 240;
				break;
			case 5:
				num = 260;
				break;
			case 6:
				num = 280;
				break;
			case 7:
				num = 320;
				break;
			case 8:
				num = 360;
				break;
			case 9:
				num = 450;
				break;
			case 10:
				num = 500;
				break;
			}
			int num3 = num * num2 / 30;
			int num4 = GameForm.GetNowDefaultHp() + GetEquipStamina();
			int num5 = num4 * 100 / num3;
			if (num5 >= 100)
			{
				result = "十分な体力がありますね。<br>ぶじに行商を成功させてくれること間違いなし、な予感です。";
			}
			else if (num5 >= SubForm.TYPE_INTERIOR_SELECT_GENKAN)
			{
				result = "体力も十分にあり安心できる行商計画ですね。念のため販売ログをたまに見て様子を見ると良さそうです。";
			}
			else if (num5 >= 60)
			{
				result = "運が良ければ無事に帰還できそうですがちょっと体力に心配がある計画かもしれません…";
			}
			else if (num5 >= 40)
			{
				result = "この計画ではかなり体力に不安があります…営業時間や装備ｱｲﾃﾑを見直しても良いかもしれません。";
			}
			else
			{
				result = "この計画では体力的に非常に厳しいと思います…出発してから応援をすれば成功するかもしれませんね。";
			}
			return result;
		}

		public void DrawDendouWindow(kairo.unity.ui.Graphics g)
		{
			SubForm.apdat_.DrawWindow(g, 220, 180, 10, MyFormBase.LT("お菓子の殿堂ﾁｬﾚﾝｼﾞ <0>/<1>", (this.select_ + 1) + "\t" + GameForm.GetNowAvailDendouAmount()));
			SubForm.apdat_.DrawBox(g, 18, SubForm.TYPE_INTERIOR_SELECT_YANE, 220, 199);
			Dendou dendou = (Dendou)GameForm.availDendouAll_.ElementAt(this.select_);
			int num = dendou.GetJudgeAmount();
			int diff = dendou.GetDiff();
			int num2 = -19;
			main.AppData.resCom_.DrawSeb(g, 37f, (float)(SubForm.TYPE_LABO_EVENT_NG + num2), 341);
			main.AppData.resCom_.DrawSeb(g, 26f, 144f, 342);
			int num3 = 0;
			SubForm.apdat_.DrawNumImage(g, 168, (long)num, SubForm.TYPE_INTERIOR_SELECT_TABLE + num3, SubForm.TYPE_GATYA + num2);
			for (int i = 0; i < num; i++)
			{
				main.AppData.resCom_.DrawSeb(g, (float)(48 + i * 12), (float)(123 + num2), 343, 0);
			}
			SubForm.apdat_.DrawNumImage(g, 168, (long)diff, 175 + num3, SubForm.TYPE_GATYA + num2);
			for (int j = 0; j < diff; j++)
			{
				main.AppData.resCom_.DrawSeb(g, (float)(132 + j * 12), (float)(125 + num2), 343, 1);
			}
			int num4 = 96;
			int num5 = 128;
			this.DrawItemRankGaugeSitazi(g, num4, num5);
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
					g.SetColor(0, 140, SubForm.TYPE_INTERIOR_SELECT_GENKAN);
				}
				else
				{
					g.SetColor(26, 164, SubForm.TYPE_INTERIOR_SELECT_INNER_SHOP);
				}
				g.DrawString2("日曜・水曜限定ﾁｬﾚﾝｼﾞ", (float)223, (float)62, 4);
			}
			else
			{
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString2(dendou.GetCaption(), 120f, 149f, 2);
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString(text, 120f, 164f, 2);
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
			if (dendou.GetNeedMakeP() > GameForm.GetMakePointLimit())
			{
				g.SetColor(SubForm.TIME_CHECK_MY_ORG, SubForm.TIME_CHECK_MY_ORG, SubForm.TIME_CHECK_MY_ORG);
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
			GameView.AddTouch(g, 1, SubForm.TYPE_TAP_JOY - SubForm.ARROR_WIDTH - 6 - this.frame_ % 20 / 5, 47, main.AppData.resCom_.seb[16], 3, 16);
			GameView.AddTouch(g, 1, SubForm.TYPE_TAP_JOY + SubForm.ARROR_WIDTH + 3 + this.frame_ % 20 / 5, 47, main.AppData.resCom_.seb[16], 2, 18);
			int num8 = 15;
			int num9 = SubForm.TYPE_HOME_MENU;
			main.AppData.resEffect_.DrawSeb(g, (float)num8, (float)num9, SubForm.TYPE_GET_NEW_MATERIAL, 0);
			int num10 = dendou.GetNeedMakeP();
			main.AppData.GetInstance().DrawNumImage(g, 214, (long)num10, num8 + SubForm.TYPE_MAKING_CLERK, num9 + 4, 2);
			int num11 = SubForm.TYPE_TAP_JOY;
			int y = 183 + this.frame_ / 15 % 2;
			int y2 = 183;
			string str = string.Empty;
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
				for (int i = 0; i < 5; i++)
				{
					if (!appearKutikomiLevel[i])
					{
						main.AppData.resEffect_.DrawSeb(g, (float)(SubForm.TYPE_MATERIAL_USE_ITEM_LIST + i * 22), 101f, SubForm.TYPE_ITEM_COMPOTISION_INFO, i + 1);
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
						main.AppData.resEffect_.DrawSeb(g, (float)(SubForm.TYPE_MATERIAL_USE_ITEM_LIST + j * 22), 101f, SubForm.TYPE_ITEM_COMPOTISION_INFO, j + 1);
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
			Sweets.DrawSweetIcon(g, likeSweets.sweet_, SubForm.TYPE_PRODUCTION_GET_EXP, 182);
			Sweets.DrawTexIcon(g, likeSweets.tex_, 159, 182);
			kairo.unity.ui.Font font = g.GetFont(null);
			font.SetSize(10, true);
			g.SetFont(font);
			string nameFromKind = Character.GetNameFromKind(charaLikeType);
			g.SetColor(42, 37, 33);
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
			main.AppData.GetInstance().DrawHasen(g, 25, SubForm.TYPE_CHARA_MAKE_UPPER, 189, 1);
			main.AppData.GetInstance().DrawHasen(g, 25, 164, 189, 1);
			int num = -1;
			int num2 = -1;
			int num3 = -1;
			int num4 = -1;
			int num5 = -1;
			int num6 = -1;
			int num7 = -1;
			int num8 = -1;
			int num9 = -1;
			int num10 = -1;
			int num11 = -1;
			int num12 = -1;
			int num13 = MoveSellOccurence.CheckRewardMedalEvent(36, charaId);
			int num14 = MoveSellOccurence.CheckRewardMedalEvent(39, charaId);
			int num15 = MoveSellOccurence.CheckRewardMedalEvent(40, charaId);
			if (num13 > 0)
			{
				num10 = 2;
				num = num13;
			}
			if (num14 > 0)
			{
				num11 = 2;
				num4 = num14;
			}
			if (num15 > 0)
			{
				num12 = 2;
				num8 = num15;
			}
			if (num10 == -1)
			{
				int num16 = MoveSellOccurence.CheckRewardTresureEvent(36, charaId);
				if (num16 >= 0)
				{
					num10 = 1;
				}
				num = num16;
			}
			if (num11 == -1)
			{
				int num17 = MoveSellOccurence.CheckRewardTresureEvent(39, charaId);
				if (num17 >= 0)
				{
					num11 = 1;
				}
				num4 = num17;
			}
			if (num12 == -1)
			{
				int num18 = MoveSellOccurence.CheckRewardTresureEvent(40, charaId);
				if (num18 >= 0)
				{
					num12 = 1;
				}
				num8 = num18;
			}
			int[] haveItem = MoveSalesCustomer.GetHaveItem(charaId);
			if (haveItem[0] != -1 && num10 == -1)
			{
				num = haveItem[0];
				num10 = 0;
			}
			if (haveItem[1] != -1 && num11 == -1)
			{
				num4 = haveItem[1];
				num11 = 0;
			}
			if (haveItem[2] != -1 && num12 == -1)
			{
				num8 = haveItem[2];
				num12 = 0;
			}
			int num19 = SubForm.TYPE_CHARA_MAKE_UPPER;
			int num20 = SubForm.TYPE_CHARA_MAKE_UPPER;
			int num21 = SubForm.TYPE_CHARA_MAKE_UPPER;
			int num22 = SubForm.TYPE_INTERIOR_SELECT_YANE;
			int num23 = SubForm.TYPE_INTERIOR_SELECT_YANE;
			int num24 = SubForm.TYPE_INTERIOR_SELECT_YANE;
			int num25 = 114;
			int num26 = SubForm.HUMAN_ID_MYSELF;
			int num27 = 148;
			int num28 = 20;
			int num29 = 2;
			kairo.unity.ui.Font font2 = g.GetFont(null);
			int size = font2.GetSize();
			if (!Jp())
			{
				font2.SetSize(10, true);
				g.SetFont(font2);
			}
			if (!GameForm.moveSellDiscoverItem_[charaId][0])
			{
				string str = "？？？？";
				g.DrawString(str, (float)(num19 + num28), (float)(num25 + num29), 2);
			}
			else
			{
				if (num10 == 1)
				{
					main.AppData.resEffect_.DrawSeb(g, (float)num22, (float)num25, SubForm.TYPE_EDUCATE, 1);
					string eventName = MoveSellOccurence.GetEventName(num);
					g.DrawString(eventName, (float)(num19 + num28), (float)(num25 + num29), 2);
				}
				else if (num10 == 2)
				{
					main.AppData.resEffect_.DrawSeb(g, (float)num22, (float)num25, SubForm.TYPE_EDUCATE, 2);
					g.DrawString(MyFormBase.LT("", (long)num), (float)(num19 + num28), (float)(num25 + num29), 2);
				}
				else if (num10 == 0)
				{
					main.AppData.resEffect_.DrawSeb(g, (float)num22, (float)num25, SubForm.TYPE_EDUCATE, 0);
					string itemName = MoveItem.GetName(num);
					g.DrawString(itemName, (float)(num19 + num28), (float)(num25 + num29), 2);
				}
				main.AppData.resCom_.DrawSeb(g, 170f, 116f, 221, 0);
			}
			if (!GameForm.moveSellDiscoverItem_[charaId][1])
			{
				string str2 = "？？？？";
				g.DrawString(str2, (float)(num20 + num28), (float)(num26 + num29), 2);
			}
			else
			{
				if (num11 == 1)
				{
					main.AppData.resEffect_.DrawSeb(g, (float)num23, (float)num26, SubForm.TYPE_EDUCATE, 1);
					string eventName2 = MoveSellOccurence.GetEventName(num4);
					g.DrawString(eventName2, (float)(num20 + num28), (float)(num26 + num29), 2);
				}
				else if (num11 == 2)
				{
					main.AppData.resEffect_.DrawSeb(g, (float)num23, (float)num26, SubForm.TYPE_EDUCATE, 2);
					g.DrawString(MyFormBase.LT("", (long)num4), (float)(num20 + num28), (float)(num26 + num29), 2);
				}
				else if (num11 == 0)
				{
					main.AppData.resEffect_.DrawSeb(g, (float)num23, (float)num26, SubForm.TYPE_EDUCATE, 0);
					string itemName2 = MoveItem.GetName(num4);
					g.DrawString(itemName2, (float)(num20 + num28), (float)(num26 + num29), 2);
				}
				main.AppData.resCom_.DrawSeb(g, 170f, 134f, 221, 0);
			}
			if (!GameForm.moveSellDiscoverItem_[charaId][2])
			{
				string str3 = "？？？？";
				g.DrawString(str3, (float)(num21 + num28), (float)(num27 + num29), 2);
			}
			else
			{
				if (num12 == 1)
				{
					main.AppData.resEffect_.DrawSeb(g, (float)num24, (float)num27, SubForm.TYPE_EDUCATE, 1);
					string eventName3 = MoveSellOccurence.GetEventName(num8);
					g.DrawString(eventName3, (float)(num21 + num28), (float)(num27 + num29), 2);
				}
				else if (num12 == 2)
				{
					main.AppData.resEffect_.DrawSeb(g, (float)num24, (float)num27, SubForm.TYPE_EDUCATE, 2);
					g.DrawString(MyFormBase.LT("", (long)num8), (float)(num21 + num28), (float)(num27 + num29), 2);
				}
				else if (num12 == 0)
				{
					main.AppData.resEffect_.DrawSeb(g, (float)num24, (float)num27, SubForm.TYPE_EDUCATE, 0);
					string itemName3 = MoveItem.GetName(num8);
					g.DrawString(itemName3, (float)(num21 + num28), (float)(num27 + num29), 2);
				}
				main.AppData.resCom_.DrawSeb(g, 170f, 152f, 221, 0);
			}
			main.AppData.resCom_.DrawSeb(g, 56f, 114f, 218, 0);
			main.AppData.resCom_.DrawSeb(g, 56f, 131f, 218, 1);
			main.AppData.resCom_.DrawSeb(g, 56f, 148f, 218, 2);
			font2.SetSize(size, true);
			g.SetFont(font2);
		}

		public static int CulcMoveSellPlaceAchievement(int placeId)
		{
			int result = 0;
			int[] placeCustomerAll = MoveSalesCustomer.GetPlaceCustomerAll(placeId);
			int num = 0;
			for (int i = 0; i < placeCustomerAll.Length; i++)
			{
				if (placeCustomerAll[i] != 0)
				{
					num++;
				}
			}
			int num2 = num * 4;
			int target = 0;
			target = SubForm.CulcTargetPlaceAchievement(placeCustomerAll);
			result = target * 100 / num2;
			return result;
		}
	}
}
