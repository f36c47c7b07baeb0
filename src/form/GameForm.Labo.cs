using java.io;
using kairo.unity.ui;
using kairo.unity.util;
using main;

namespace form
{
	// The recipe labo's robot. A course accepted in the labo (SubForm type 101) sets it out on a board
	// under the shop with the recipe (SubForm.tempKyoukaSweets): each sweet a customer buys moves it a
	// square, each square mines a rare metal and the last one is a JP square that fills a JP gauge;
	// JP_GAUGE_MAX full gauges gush out JP_METAL more. At the end of each month (the first charge lasts
	// two on weekly bonus 2: nowSugorokuLoop_) it asks for the course's make points again: paid, it runs
	// on; refused (or too few make points), it explodes (type 102) and the recipe is gone. Once the
	// norm (tiyokoPointNorma_) is mined, the recipe is strengthened with the course's points (type 98,
	// then 103). The board's size and yields are our own choice.
	public partial class GameForm {
		public const int SUGOROKU_MASU = 10, JP_GAUGE_MAX = 5, JP_METAL = 10;
		// the square the robot stands on, the rare metal mined, the JP gauges full
		public static int sugorokuMasu_, tiyokoPoint_, jpGauge_;
		// what the robot has to say in the shop, and the energy question the player answers
		private static string sugorokuTalk_;
		private static SubForm sugorokuDialog_;

		// no course runs (a new game, a course ended): the robot and its board at rest
		static void EndSugoroku()
		{
			sugorokuNow_ = false;
			nowSugorokuLoop_ = 0;
			sugorokuTimeEla_ = 0;
			sugorokuMasu_ = 0;
			tiyokoPoint_ = 0;
			jpGauge_ = 0;
			sugorokuTalk_ = null;
			sugorokuDialog_ = null;
		}

		// a customer bought amount sweets: the robot moves as many squares
		private static void AdvanceSugoroku(int amount)
		{
			for (int i = 0; sugorokuNow_ && i < amount; i++)
			{
				sugorokuMasu_ = (sugorokuMasu_ + 1) % SUGOROKU_MASU;
				if (sugorokuMasu_ != SUGOROKU_MASU - 1)
				{
					tiyokoPoint_++;
					continue;
				}
				jpGauge_++;
				if (jpGauge_ == 1)
				{
					sugorokuTalk_ = data.TalkString.TALK_LIST[112];
				}
				if (jpGauge_ >= JP_GAUGE_MAX)
				{
					jpGauge_ = 0;
					tiyokoPoint_ += JP_METAL;
					sugorokuTalk_ = data.TalkString.TALK_LIST[111];
				}
			}
		}

		// While a course runs: the answer to the energy question, the norm reached, the robot's talk, a
		// month gone by (the energy question).
		private bool PushSugoroku()
		{
			if (sugorokuDialog_ != null)
			{
				bool paid = sugorokuDialog_.result_ == 0 && GetMakePointNow() >= sugorokuNeedMakePoint_;
				sugorokuDialog_ = null;
				sugorokuTimeEla_ = 0;
				if (paid)
				{
					SubMakePoint(sugorokuNeedMakePoint_);
					return Push(SubForm.MakeTalkForm(130, data.TalkString.TALK_LIST[285]));
				}
				EraseSelectRecipe(SubForm.tempKyoukaSweets.recipeId_);
				SubForm.InitKyoukaSweets();
				EndSugoroku();
				return Push(SubForm.MakeLaboEventNGForm(data.TalkString.TALK_LIST[284]));
			}
			if (tiyokoPoint_ >= tiyokoPointNorma_)
			{
				EndSugoroku();
				Push(SubForm.MakeKyoukaRecipeForm(string.Empty));
				if (sugorokuRewardPoint_ == 1)
				{
					Push(SubForm.MakeTalkForm(130, data.TalkString.TALK_LIST[386]));
				}
				else if (sugorokuRewardPoint_ == 3)
				{
					Push(SubForm.MakeTalkForm(130, data.TalkString.TALK_LIST[387]));
				}
				else
				{
					Push(SubForm.MakeTalkForm(130, data.TalkString.TALK_LIST[388]));
				}
				Push(SubForm.MakeTalkForm(130, data.TalkString.TALK_LIST[385]));
				return Push(SubForm.MakeTalkForm(130, data.TalkString.TALK_LIST[110]));
			}
			if (sugorokuTalk_ != null)
			{
				string talk = sugorokuTalk_;
				sugorokuTalk_ = null;
				return Push(SubForm.MakeTalkForm(130, talk));
			}
			if (sugorokuTimeEla_ < System.Math.Max(1, nowSugorokuLoop_))
			{
				return true;
			}
			nowSugorokuLoop_ = 0;
			sugorokuDialog_ = SubForm.MakeDialog(StringUtil.Replace(LT("創作Pが<co=0000ff><0>ﾎﾟｲﾝﾄ</co>必要です。<br>よろしいですか？"), "<0>", string.Empty + sugorokuNeedMakePoint_), BUTTONSTR_HAI_IIE);
			Push(sugorokuDialog_);
			return Push(SubForm.MakeTalkForm(130, data.TalkString.TALK_LIST[389]));
		}

		// the board at the foot of the shop: the JP gauges, the squares (the last the JP square) with the
		// robot on its square, the rare metal mined against the norm
		private void DrawSugoroku(Graphics g)
		{
			if (!sugorokuNow_)
			{
				return;
			}
			int y = view_.GetGameHeight() - 62;
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString("JP", 4, y - 14);
			for (int i = 0; i < JP_GAUGE_MAX; i++)
			{
				g.SetColor(i < jpGauge_ ? Graphics.GetColorOfRGB(255, 200, 40) : AppData.COLOR_TEXT_GRAY);
				g.FillRect(4 + i * 8, y, 6, 14);
			}
			for (int i = 0; i < SUGOROKU_MASU; i++)
			{
				g.SetColor(i == SUGOROKU_MASU - 1 ? Graphics.GetColorOfRGB(255, 200, 40) : Graphics.GetColorOfRGB(120, 150, 170));
				g.FillRect(50 + i * 18, y, 16, 14);
			}
			g.SetColor(AppData.COLOR_TEXT_RED);
			g.FillRect(54 + sugorokuMasu_ * 18, y + 3, 8, 8);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(LT("ﾚｱﾒﾀﾙ <0>/<1>", tiyokoPoint_ + "\t" + tiyokoPointNorma_), 50, y - 14);
		}

		// the board and the recipe in the labo, for the save
		static void WriteSugoroku(OutputStream os)
		{
			WI(os, new int[] { sugorokuNow_ ? 1 : 0, nowSugorokuLoop_, sugorokuNeedMakePoint_, sugorokuRewardPoint_, sugorokuTimeEla_, tiyokoPointNorma_, sugorokuMasu_, tiyokoPoint_, jpGauge_ });
			WSw(os, SubForm.tempKyoukaSweets);
		}

		static void ReadSugoroku(InputStream s)
		{
			int[] v = RI(s);
			sugorokuNow_ = v[0] == 1;
			nowSugorokuLoop_ = v[1];
			sugorokuNeedMakePoint_ = v[2];
			sugorokuRewardPoint_ = v[3];
			sugorokuTimeEla_ = v[4];
			tiyokoPointNorma_ = v[5];
			sugorokuMasu_ = v[6];
			tiyokoPoint_ = v[7];
			jpGauge_ = v[8];
			SubForm.tempKyoukaSweets = RSw(s);
		}
	}
}
