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
					sugorokuTalk_ = "店長!!<br>ﾚｼﾋﾟﾗﾎﾞ挑戦中に<co=0066cc>JPマス</co>目に止まりました。\t私の左に表示されてるJPゲージが5つ満タンになると何やらすごいことが起きそうです!!";
				}
				if (jpGauge_ >= JP_GAUGE_MAX)
				{
					jpGauge_ = 0;
					tiyokoPoint_ += JP_METAL;
					sugorokuTalk_ = "JPゲージが満タンになりましたよ!!ご覧のようにすごい勢いでレアメタルが湧き出てまいりました。\t目標数の達成も間もなく、と言っても過言ではありませんな。";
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
					return Push(SubForm.MakeTalkForm(130, "助かりました!!<br>引き続き一カ月かけてレアメタルの採掘に励みます!!"));
				}
				EraseSelectRecipe(SubForm.tempKyoukaSweets.recipeId_);
				SubForm.InitKyoukaSweets();
				EndSugoroku();
				return Push(SubForm.MakeLaboEventNGForm("レシピロボ、爆発します!!"));
			}
			if (tiyokoPoint_ >= tiyokoPointNorma_)
			{
				EndSugoroku();
				Push(SubForm.MakeKyoukaRecipeForm(string.Empty));
				if (sugorokuRewardPoint_ == 1)
				{
					Push(SubForm.MakeTalkForm(130, "今回は１ポイントコースですので、最良の一手を考えて割り振って下さい。どうぞ!!"));
				}
				else if (sugorokuRewardPoint_ == 3)
				{
					Push(SubForm.MakeTalkForm(130, "今回は３ポイントコースですので、バランス良く割り振れると良いですね。どうぞ!!"));
				}
				else
				{
					Push(SubForm.MakeTalkForm(130, "今回はたっぷり５ポイントコースですので、お好きな部分にご利用下さい。どうぞ!!"));
				}
				Push(SubForm.MakeTalkForm(130, "ひぃ、ふー、みぃ…<br>これだけあれば十分です。<br>いよいよ完成レシピを改造できます…"));
				return Push(SubForm.MakeTalkForm(130, "レシピラボに必要なレアメタル採掘に成功しました!!"));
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
			return Push(SubForm.MakeTalkForm(130, "レシピロボのエネルギーが切れてしまいました。提出したレシピが消去されてしまう危機です…\t創作ポイントを消費すると、来月までエネルギーを補充できますがどうしましょう。"));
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
