/*
 * Scores how closely this sweet matches a month's trend sweet, caches one score per month and
 * reads back the score for the saved current month. It also keeps capped, decaying bonus points
 * and price caps, maps sweetness and texture values into three display bands for labels and icons,
 * measures how high the material stack reaches, and checks the stack against evolution patterns.
 * SetTrendBoostYear fills the twelve trendBoostMonth fields that GetTrendBoost() and
 * GetNowMonthTrendBoost later read. CheckEvolve rewrites the material list in place and sets
 * global flags and discovery state when a pattern matches.
 */
using form;
using main;
using kairo.unity.ui;
using java.util;

namespace data
{
	public partial class Sweets
	{
		/// <summary>
		/// Returns a net interest count over the held materials, using each material's id_ as an
		/// index into GameForm.materialInterest_: it adds one for interest at or below 0 and
		/// subtracts one for interest at 90 or more. Three materials with interest -5, 40 and 95
		/// give 1 + 0 - 1 = 0. An empty list gives 0.
		/// </summary>
		public int CheckDisInterstAmount()
		{
			int num = 0;
			for (int i = 0; i < this.haveMaterial_.Size(); i++)
			{
				int materialId = ((Material)this.haveMaterial_.ElementAt(i)).id_;
				if (GameForm.materialInterest_[materialId] <= 0)
				{
					num++;
				}
				if (GameForm.materialInterest_[materialId] >= 90)
				{
					num--;
				}
			}
			return num;
		}
		/// <summary>
		/// Copies the six population fields (child, young and elder, each man and woman) from this
		/// sweet onto the object returned by GetInstance().
		/// </summary>
		public void CulcSampling()
		{
			GetInstance().popChild_man_ = this.popChild_man_;
			GetInstance().popChild_woman_ = this.popChild_woman_;
			GetInstance().popYoung_man_ = this.popYoung_man_;
			GetInstance().popYoung_woman_ = this.popYoung_woman_;
			GetInstance().popElder_man_ = this.popElder_man_;
			GetInstance().popElder_woman_ = this.popElder_woman_;
		}
		/// <summary>
		/// Picks the cached score for the current month, reading save_.ints[2] as zero-based, so a
		/// stored 0 selects month 1. Values outside 0..11 match no case and return 0. Until
		/// SetTrendBoostYear has run, it returns whatever the trendBoostMonth fields already hold.
		/// </summary>
		public int GetTrendBoost()
		{
			int result = 0;
			switch (AppData.GetInstance().save_.ints[2] + 1)
			{
			case 1:
				result = this.GetMonthTrendBoost_1();
				break;
			case 2:
				result = this.GetMonthTrendBoost_2();
				break;
			case 3:
				result = this.GetMonthTrendBoost_3();
				break;
			case 4:
				result = this.GetMonthTrendBoost_4();
				break;
			case 5:
				result = this.GetMonthTrendBoost_5();
				break;
			case 6:
				result = this.GetMonthTrendBoost_6();
				break;
			case 7:
				result = this.GetMonthTrendBoost_7();
				break;
			case 8:
				result = this.GetMonthTrendBoost_8();
				break;
			case 9:
				result = this.GetMonthTrendBoost_9();
				break;
			case 10:
				result = this.GetMonthTrendBoost_10();
				break;
			case 11:
				result = this.GetMonthTrendBoost_11();
				break;
			case 12:
				result = this.GetMonthTrendBoost_12();
				break;
			}
			return result;
		}
		/// <summary>
		/// Builds a score from 1 to 5 by comparing this sweet with the trend sweet for the given
		/// month. A same-band sweetness match adds 1, a same-band texture match adds 1, the same
		/// imageColor_ adds 2 and a matching kind adds 3, followed by a month-specific bonus.
		/// Example: both sweetness values 7, texture bands differ, same colour, month 2 with
		/// chocolate_ 2 gives 1 + 1 + 2 + 2 = 6, which is capped to 5.
		/// </summary>
		public int GetTrendBoost(Sweets nowTrendSweets, int month)
		{
			int trendScore = 1;
			// The trend's sweetness picks a band (6 and up, 3 to 5, 0 to 2), and this sweet earns
			// the point only if its own value falls in the same band. A negative trend value picks
			// no band and earns nothing.
			if (nowTrendSweets.sweet_ >= 6)
			{
				if (this.sweet_ >= 6)
				{
					trendScore++;
				}
			}
			else if (nowTrendSweets.sweet_ >= 3)
			{
				if (this.sweet_ >= 3 && this.sweet_ < 6)
				{
					trendScore++;
				}
			}
			else if (nowTrendSweets.sweet_ >= 0 && this.sweet_ >= 0 && this.sweet_ < 3)
			{
				// Low band: the trend value is 0 to 2 and this sweet's value is also 0 to 2.
				trendScore++;
			}
			// Texture uses the same three bands and the same single point as sweetness.
			if (nowTrendSweets.tex_ >= 6)
			{
				if (this.tex_ >= 6)
				{
					trendScore++;
				}
			}
			else if (nowTrendSweets.tex_ >= 3)
			{
				if (this.tex_ >= 3 && this.tex_ < 6)
				{
					trendScore++;
				}
			}
			else if (nowTrendSweets.tex_ >= 0 && this.tex_ >= 0 && this.tex_ < 3)
			{
				trendScore++;
			}
			if (this.imageColor_ == nowTrendSweets.imageColor_)
			{
				trendScore += 2;
			}
			// Side effect: okashiKind_ is recomputed from the main material here, so callers see
			// the refreshed kind afterwards, even when the kind check fails.
			this.okashiKind_ = GetShelfMaterialDrawID(this.GetMainMaterialID());
			if (CheckTrendOkashiKind(this.okashiKind_, nowTrendSweets))
			{
				trendScore += 3;
			}
			// Each month rewards one property. Months 1, 11 and 12 need temperature_ of at least
			// 10; months 7 to 9 need at most 9; month 6 needs a negative temperature; months 3 to
			// 5 need fruit_ above 3. Month 8 can add both its temperature and fruit points, month
			// 2 adds 2 for chocolate_ of at least 2, and month 10 needs calory_ above 1000.
			switch (month)
			{
			case 1:
				if (this.temperature_ >= 10)
				{
					trendScore++;
				}
				break;
			case 2:
				if (this.chocolate_ >= 2)
				{
					trendScore += 2;
				}
				break;
			case 3:
				if (this.fruit_ > 3)
				{
					trendScore++;
				}
				break;
			case 4:
				if (this.fruit_ > 3)
				{
					trendScore++;
				}
				break;
			case 5:
				if (this.fruit_ > 3)
				{
					trendScore++;
				}
				break;
			case 6:
				if (this.temperature_ < 0)
				{
					trendScore++;
				}
				break;
			case 7:
				if (this.temperature_ <= 9)
				{
					trendScore++;
				}
				break;
			case 8:
				if (this.temperature_ <= 9)
				{
					trendScore++;
				}
				if (this.fruit_ > 3)
				{
					trendScore++;
				}
				break;
			case 9:
				if (this.temperature_ <= 9)
				{
					trendScore++;
				}
				break;
			case 10:
				if (this.calory_ > 1000)
				{
					trendScore++;
				}
				break;
			case 11:
				if (this.temperature_ >= 10)
				{
					trendScore++;
				}
				break;
			case 12:
				if (this.temperature_ >= 10)
				{
					trendScore++;
				}
				break;
			}
			// Caps the result at 5. The lowest possible result is the starting value 1.
			if (trendScore > 5)
			{
				trendScore = 5;
			}
			return trendScore;
		}
		/// <summary>
		/// Queues a combo popup. The queue is drawn in insertion order by DrawComboPopup and
		/// emptied by ClearComboPopup.
		/// </summary>
		public void AddComboPopup(string arg, int id, int iconId)
		{
			this.comboPop_.AddElement(new ComboPopup(arg, id, iconId));
		}
		public void ClearComboPopup()
		{
			this.comboPop_.RemoveAllElements();
		}
		public void DrawComboPopup(Graphics g, int off_y)
		{
			for (int i = 0; i < this.comboPop_.Size(); i++)
			{
				((ComboPopup)this.comboPop_.ElementAt(i)).Draw(g, off_y);
			}
		}
		/// <summary>
		/// Does nothing while GameForm.infoViewNow_ is set. Otherwise each held material's effect
		/// is drawn inside one BeginGLRender/EndGLRender pair, and the combo icon is drawn after
		/// that pair is closed.
		/// </summary>
		public void DrawComboEffectAll(Graphics g)
		{
			if (GameForm.infoViewNow_)
			{
				return;
			}
			g.BeginGLRender(false);
			for (int i = 0; i < this.haveMaterial_.Size(); i++)
			{
				Material material = (Material)this.haveMaterial_.ElementAt(i);
				material.DrawEffect(g);
			}
			g.EndGLRender(false);
			this.DrawComboIcon(g);
		}
		/// <summary>
		/// Maps a sweetness value to one of three fixed labels: 6 and up, 3 to 5, and anything
		/// lower, negatives included.
		/// </summary>
		public static string GetSweetInfo(int param)
		{
			string result = string.Empty;
			if (param >= 6)
			{
				result = "激あま";
			}
			else if (param >= 3)
			{
				result = "あまい";
			}
			else
			{
				result = "ひかえめ";
			}
			return result;
		}
		/// <summary>
		/// Returns the sweetness band as an index that runs from high to low: 6 and up gives 0, 3
		/// to 5 gives 1, below 3 gives 2. For example, 4 gives 1.
		/// </summary>
		public static int GetSweetSeb(int param)
		{
			int result = 0;
			if (param >= 6)
			{
				result = 0;
			}
			else if (param >= 3)
			{
				result = 1;
			}
			else
			{
				result = 2;
			}
			return result;
		}
		/// <summary>
		/// Same three bands as GetSweetInfo, returning texture labels.
		/// </summary>
		public static string GetTexInfo(int param)
		{
			string result = string.Empty;
			if (param >= 6)
			{
				result = "さっくり";
			}
			else if (param >= 3)
			{
				result = "しっとり";
			}
			else
			{
				result = "なめらか";
			}
			return result;
		}
		/// <summary>
		/// Texture counterpart of GetSweetSeb, with the same thresholds and the same index order.
		/// </summary>
		public static int GetTexSeb(int param)
		{
			int result = 0;
			if (param >= 6)
			{
				result = 0;
			}
			else if (param >= 3)
			{
				result = 1;
			}
			else
			{
				result = 2;
			}
			return result;
		}
		/// <summary>
		/// Reorders kind values into an index: 1→0, 3→1, 2→2, 5→3, 4→4, 0→5. Any other value falls
		/// through to 0, the same result as kind 1.
		/// </summary>
		public static int GetKindSeb(int param)
		{
			int result = 0;
			if (param == 1)
			{
				result = 0;
			}
			else if (param == 3)
			{
				result = 1;
			}
			else if (param == 2)
			{
				result = 2;
			}
			else if (param == 5)
			{
				result = 3;
			}
			else if (param == 4)
			{
				result = 4;
			}
			else if (param == 0)
			{
				result = 5;
			}
			return result;
		}
		/// <summary>
		/// Draws frame 0 of sheet 114 as a base, then the band frame over it at the same spot,
		/// shifted by icon_zure_x and icon_zure_y. Frames run opposite to GetTexSeb: 6 and up draws
		/// frame 3, 3 to 5 draws frame 2, lower draws frame 1.
		/// </summary>
		public static void DrawTexIcon(Graphics g, int tex, int x, int y)
		{
			AppData.resCom_.DrawSeb(g, (float)(x + Sweets.icon_zure_x), (float)(y + Sweets.icon_zure_y), 114, 0);
			int imageIndex = 0;
			if (tex >= 6)
			{
				imageIndex = 3;
			}
			else if (tex >= 3)
			{
				imageIndex = 2;
			}
			else
			{
				imageIndex = 1;
			}
			AppData.resCom_.DrawSeb(g, (float)(x + Sweets.icon_zure_x), (float)(y + Sweets.icon_zure_y), 114, imageIndex);
		}
		/// <summary>
		/// Sweetness counterpart of DrawTexIcon, drawing from sheet 113 with the same band-to-frame
		/// mapping.
		/// </summary>
		public static void DrawSweetIcon(Graphics g, int sweet, int x, int y)
		{
			AppData.resCom_.DrawSeb(g, (float)(x + Sweets.icon_zure_x), (float)(y + Sweets.icon_zure_y), 113, 0);
			int imageIndex = 0;
			if (sweet >= 6)
			{
				imageIndex = 3;
			}
			else if (sweet >= 3)
			{
				imageIndex = 2;
			}
			else
			{
				imageIndex = 1;
			}
			AppData.resCom_.DrawSeb(g, (float)(x + Sweets.icon_zure_x), (float)(y + Sweets.icon_zure_y), 113, imageIndex);
		}
		/// <summary>
		/// Resets sellPrice_ from defaultPrice_, then adds the amount AppData.RoundNum returns for
		/// that value. Bonuses are not part of this calculation.
		/// </summary>
		public void UpdatePrice()
		{
			this.sellPrice_ = this.defaultPrice_ * 100 / 100;
			this.sellPrice_ += AppData.RoundNum(this.sellPrice_);
		}
		/// <summary>
		/// Clamps only from above: sell price to 99999, sweetness and texture to 999, and the three
		/// final parameters to AppData's GetParamLimit(). Values below those limits, negatives
		/// included, are left as they are.
		/// </summary>
		public void RoundLimit()
		{
			if (this.sellPrice_ > 99999)
			{
				this.sellPrice_ = 99999;
			}
			if (this.sweet_ > 999)
			{
				this.sweet_ = 999;
			}
			if (this.tex_ > 999)
			{
				this.tex_ = 999;
			}
			if (this.finalTaste_ > AppData.GetInstance().GetParamLimit())
			{
				this.finalTaste_ = AppData.GetInstance().GetParamLimit();
			}
			if (this.finalAppearance_ > AppData.GetInstance().GetParamLimit())
			{
				this.finalAppearance_ = AppData.GetInstance().GetParamLimit();
			}
			if (this.finalFlavor_ > AppData.GetInstance().GetParamLimit())
			{
				this.finalFlavor_ = AppData.GetInstance().GetParamLimit();
			}
		}
		public void AddBonusAppearance(int add)
		{
			this.bonusAppearance_ += add;
		}
		/// <summary>
		/// Adds to the taste bonus and caps the total at 999. The same add-then-cap pattern is used
		/// for flavour (999), sell price (10000) and popularity (100).
		/// </summary>
		public void AddBonusTaste(int add)
		{
			this.bonusTaste_ += add;
			if (this.bonusTaste_ > 999)
			{
				this.bonusTaste_ = 999;
			}
		}
		public void AddBonusSellPrice(int add)
		{
			this.bonusSellPrice_ += add;
			if (this.bonusSellPrice_ > 10000)
			{
				this.bonusSellPrice_ = 10000;
			}
		}
		public void AddBonusFlavor(int add)
		{
			this.bonusFlavor_ += add;
			if (this.bonusFlavor_ > 999)
			{
				this.bonusFlavor_ = 999;
			}
		}
		public void AddBonusPop(int add)
		{
			this.bonusPop_ += add;
			if (this.bonusPop_ > 100)
			{
				this.bonusPop_ = 100;
			}
		}
		/// <summary>
		/// Zeroes all five bonus totals. ReduceBonusPoint decays them instead of clearing them.
		/// </summary>
		public void InitBonusPoint()
		{
			this.bonusAppearance_ = 0;
			this.bonusTaste_ = 0;
			this.bonusSellPrice_ = 0;
			this.bonusFlavor_ = 0;
			this.bonusPop_ = 0;
		}
		/// <summary>
		/// Decays the bonuses: appearance, taste and flavour keep 70% and popularity keeps 80%,
		/// each truncated toward zero, while the sell-price bonus drops by a flat 100 with a floor
		/// of 0. A taste bonus of 100 becomes 70, then 49, then 34 over three calls.
		/// </summary>
		public void ReduceBonusPoint()
		{
			this.bonusAppearance_ = (int)(this.bonusAppearance_ * 0.7);
			this.bonusTaste_ = (int)(this.bonusTaste_ * 0.7);
			this.bonusFlavor_ = (int)(this.bonusFlavor_ * 0.7);
			this.bonusSellPrice_ -= 100;
			if (this.bonusSellPrice_ < 0)
			{
				this.bonusSellPrice_ = 0;
			}
			this.bonusPop_ = (int)(this.bonusPop_ * 0.8);
		}
		/// <summary>
		/// Counts how many of the seven colour channels are above zero, giving a result from 0 to
		/// 7.
		/// </summary>
		public int GetColorAmount()
		{
			int num = 0;
			if (this.colorR_ > 0)
			{
				num++;
			}
			if (this.colorG_ > 0)
			{
				num++;
			}
			if (this.colorB_ > 0)
			{
				num++;
			}
			if (this.colorY_ > 0)
			{
				num++;
			}
			if (this.colorP_ > 0)
			{
				num++;
			}
			if (this.colorK_ > 0)
			{
				num++;
			}
			if (this.colorW_ > 0)
			{
				num++;
			}
			return num;
		}
		/// <summary>
		/// Finds the smallest top-edge y of the stack, meaning the highest point on screen. It
		/// starts from material 0's GetDrawHeight() and takes the minimum of y_ minus image height
		/// over the other materials. With fewer than two materials it returns 255.
		/// </summary>
		public int GetMostHeight()
		{
			if (this.haveMaterial_.Size() < 2)
			{
				return 255;
			}
			int highestY = ((Material)this.haveMaterial_.ElementAt(0)).GetDrawHeight();
			for (int i = 1; i < this.haveMaterial_.Size(); i++)
			{
				int materialId = ((Material)this.haveMaterial_.ElementAt(i)).id_;
				int imgHeight = 0;
				// The image height is looked up only for ids 0 to 161. Other ids count with a
				// height of 0, so their plain y_ is used instead.
				if (materialId >= 0 && materialId < 162)
				{
					imgHeight = AppData.resMaterial_.img[Material.GetImgId(((Material)this.haveMaterial_.ElementAt(i)).id_)].GetHeight();
				}
				// Example: a running value of 180 and a material at y_ 200 with an image 40 tall
				// gives 160, which replaces 180.
				if (highestY > (int)((Material)this.haveMaterial_.ElementAt(i)).y_ - imgHeight)
				{
					highestY = (int)((Material)this.haveMaterial_.ElementAt(i)).y_ - imgHeight;
				}
			}
			return highestY;
		}
		/// <summary>
		/// Same minimum search as GetMostHeight, except that only materials with emitEffect_ set
		/// can lower the result, and no id range check comes before the image lookup.
		/// </summary>
		public int GetMostHeightDendou()
		{
			if (this.haveMaterial_.Size() < 2)
			{
				return 255;
			}
			int highestY = ((Material)this.haveMaterial_.ElementAt(0)).GetDrawHeight();
			for (int i = 1; i < this.haveMaterial_.Size(); i++)
			{
				int height = AppData.resMaterial_.img[Material.GetImgId(((Material)this.haveMaterial_.ElementAt(i)).id_)].GetHeight();
				if (((Material)this.haveMaterial_.ElementAt(i)).emitEffect_ && highestY > (int)((Material)this.haveMaterial_.ElementAt(i)).y_ - height)
				{
					highestY = (int)((Material)this.haveMaterial_.ElementAt(i)).y_ - height;
				}
			}
			return highestY;
		}
		/// <summary>
		/// Stores the result of GetMostHeight in mostHeight_.
		/// </summary>
		public void SetMostHeight()
		{
			this.mostHeight_ = this.GetMostHeight();
		}
		/// <summary>
		/// Counts entries of haveCombo_ that equal exactly 30.
		/// </summary>
		public int GetHaveComboAmount()
		{
			int num = 0;
			for (int i = 0; i < this.haveCombo_.Length; i++)
			{
				if (this.haveCombo_[i] == 30)
				{
					num++;
				}
			}
			return num;
		}
		/// <summary>
		/// True for exactly six material ids and false for every other id.
		/// </summary>
		public bool CheckFallToMain(int id)
		{
			return id == 8 || id == 92 || id == 56 || id == 84 || id == 78 || id == 86;
		}
		/// <summary>
		/// Increments the use counter and returns true while it is below USE_AMOUNT_LIMIT. At or
		/// above the limit it returns false and leaves the counter unchanged.
		/// </summary>
		public bool AddUseItemAmount()
		{
			if (this.useItemAmount_ >= USE_AMOUNT_LIMIT)
			{
				return false;
			}
			this.useItemAmount_++;
			return true;
		}
		/// <summary>
		/// Remaining uses: the limit minus the uses counted so far.
		/// </summary>
		public int GetRestUseItemAmount()
		{
			int result = USE_AMOUNT_LIMIT - this.useItemAmount_;
			return result;
		}
		/// <summary>
		/// Reuses one temporary Sweets: for each month 1 to 12, GameForm.SetTrendOkashi is called
		/// with that month and the instance, and the instance is then scored with
		/// GetTrendBoost(sweets, month). Each call also refreshes okashiKind_ on this sweet as a
		/// side effect.
		/// </summary>
		public void SetTrendBoostYear()
		{
			Sweets sweets = new Sweets();
			GameForm.SetTrendOkashi(1, sweets);
			this.trendBoostMonth_1 = this.GetTrendBoost(sweets, 1);
			GameForm.SetTrendOkashi(2, sweets);
			this.trendBoostMonth_2 = this.GetTrendBoost(sweets, 2);
			GameForm.SetTrendOkashi(3, sweets);
			this.trendBoostMonth_3 = this.GetTrendBoost(sweets, 3);
			GameForm.SetTrendOkashi(4, sweets);
			this.trendBoostMonth_4 = this.GetTrendBoost(sweets, 4);
			GameForm.SetTrendOkashi(5, sweets);
			this.trendBoostMonth_5 = this.GetTrendBoost(sweets, 5);
			GameForm.SetTrendOkashi(6, sweets);
			this.trendBoostMonth_6 = this.GetTrendBoost(sweets, 6);
			GameForm.SetTrendOkashi(7, sweets);
			this.trendBoostMonth_7 = this.GetTrendBoost(sweets, 7);
			GameForm.SetTrendOkashi(8, sweets);
			this.trendBoostMonth_8 = this.GetTrendBoost(sweets, 8);
			GameForm.SetTrendOkashi(9, sweets);
			this.trendBoostMonth_9 = this.GetTrendBoost(sweets, 9);
			GameForm.SetTrendOkashi(10, sweets);
			this.trendBoostMonth_10 = this.GetTrendBoost(sweets, 10);
			GameForm.SetTrendOkashi(11, sweets);
			this.trendBoostMonth_11 = this.GetTrendBoost(sweets, 11);
			GameForm.SetTrendOkashi(12, sweets);
			this.trendBoostMonth_12 = this.GetTrendBoost(sweets, 12);
		}
		public int GetMonthTrendBoost_1()
		{
			return this.trendBoostMonth_1;
		}
		public int GetMonthTrendBoost_2()
		{
			return this.trendBoostMonth_2;
		}
		public int GetMonthTrendBoost_3()
		{
			return this.trendBoostMonth_3;
		}
		public int GetMonthTrendBoost_4()
		{
			return this.trendBoostMonth_4;
		}
		public int GetMonthTrendBoost_5()
		{
			return this.trendBoostMonth_5;
		}
		public int GetMonthTrendBoost_6()
		{
			return this.trendBoostMonth_6;
		}
		public int GetMonthTrendBoost_7()
		{
			return this.trendBoostMonth_7;
		}
		public int GetMonthTrendBoost_8()
		{
			return this.trendBoostMonth_8;
		}
		public int GetMonthTrendBoost_9()
		{
			return this.trendBoostMonth_9;
		}
		public int GetMonthTrendBoost_10()
		{
			return this.trendBoostMonth_10;
		}
		public int GetMonthTrendBoost_11()
		{
			return this.trendBoostMonth_11;
		}
		public int GetMonthTrendBoost_12()
		{
			return this.trendBoostMonth_12;
		}
		/// <summary>
		/// Same month lookup as GetTrendBoost(): zero-based save_.ints[2] plus one, with 0 for
		/// months outside 1 to 12.
		/// </summary>
		public int GetNowMonthTrendBoost()
		{
			int result = 0;
			switch (AppData.GetInstance().save_.ints[2] + 1)
			{
			case 1:
				result = this.GetMonthTrendBoost_1();
				break;
			case 2:
				result = this.GetMonthTrendBoost_2();
				break;
			case 3:
				result = this.GetMonthTrendBoost_3();
				break;
			case 4:
				result = this.GetMonthTrendBoost_4();
				break;
			case 5:
				result = this.GetMonthTrendBoost_5();
				break;
			case 6:
				result = this.GetMonthTrendBoost_6();
				break;
			case 7:
				result = this.GetMonthTrendBoost_7();
				break;
			case 8:
				result = this.GetMonthTrendBoost_8();
				break;
			case 9:
				result = this.GetMonthTrendBoost_9();
				break;
			case 10:
				result = this.GetMonthTrendBoost_10();
				break;
			case 11:
				result = this.GetMonthTrendBoost_11();
				break;
			case 12:
				result = this.GetMonthTrendBoost_12();
				break;
			}
			return result;
		}
		/// <summary>
		/// Overwrites the twelve cached month scores with fixed values. They stay in place until
		/// SetTrendBoostYear recomputes them.
		/// </summary>
		public void ResetTrendBoost()
		{
			this.trendBoostMonth_1 = -1;
			this.trendBoostMonth_2 = -1;
			this.trendBoostMonth_3 = -1;
			this.trendBoostMonth_4 = 3;
			this.trendBoostMonth_5 = -1;
			this.trendBoostMonth_6 = -1;
			this.trendBoostMonth_7 = -1;
			this.trendBoostMonth_8 = -1;
			this.trendBoostMonth_9 = -1;
			this.trendBoostMonth_10 = -1;
			this.trendBoostMonth_11 = -1;
			this.trendBoostMonth_12 = -1;
		}
		/// <summary>
		/// Sets flash_ to the given time on every held material.
		/// </summary>
		public void Flush(int time)
		{
			for (int i = 0; i < this.haveMaterial_.Size(); i++)
			{
				Material material = (Material)this.haveMaterial_.ElementAt(i);
				material.flash_ = time;
			}
		}
		public void SetRecipeId(int id)
		{
			this.recipeId_ = id;
		}
		/// <summary>
		/// Runs only when MakingForm.GetNowMode() is neither 1 nor 2, and it looks for evolutions
		/// only when more than two materials are held. Each pattern is tested in a fixed order, and
		/// every match overwrites evolved_id, so the last matching id in the sequence wins.
		/// </summary>
		public void CheckEvolve()
		{
			if (MakingForm.GetNowMode() == 1)
			{
				return;
			}
			if (MakingForm.GetNowMode() == 2)
			{
				return;
			}
			bool evolveFound = false;
			this.evolved_id = -1;
			// evolved_id was reset to -1 above, so a stack of two or fewer materials leaves
			// evolveFound false and nothing changes.
			if (this.haveMaterial_.Size() > 2)
			{
				this.need_material[0] = -1;
				this.need_material[1] = -1;
				this.need_material[2] = -1;
				this.need_material[3] = -1;
				this.need_material[4] = -1;
				// Each pattern id is passed to GetEvolvedPattern, and the returned pattern is
				// checked against the current stack by CheckFulfillEvoled.
				int num = 34;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 6;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 44;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 21;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 50;
				this.need_material = this.GetEvolvedPattern(num);
				if (this.CheckFulfillEvoled(this.need_material))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 47;
				this.need_material = this.GetEvolvedPattern(num);
				if (this.CheckFulfillEvoled(this.need_material))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 30;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 46;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 5;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 42;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 39;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 41;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 43;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 52;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 29;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 35;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 45;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 51;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 48;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 49;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 54;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 53;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 1;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
				num = 40;
				if (this.CheckFulfillEvoled(this.GetEvolvedPattern(num)))
				{
					this.evolved_id = num;
					evolveFound = true;
				}
			}
			if (evolveFound)
			{
				bool baseTooSmall = false;
				// The evolution is blocked when the target material's size_ is 3 but the base
				// material in slot 0 does not have size_ 3.
				if (((Material)GameForm.materialAll_.ElementAt(this.evolved_id)).size_ == 3 && ((Material)this.haveMaterial_.ElementAt(0)).size_ != 3)
				{
					baseTooSmall = true;
				}
				if (!baseTooSmall)
				{
					// Sets one GameForm.flag_list entry for each evolved id. Each id sets a
					// different index.
					switch (this.evolved_id)
					{
					case 1:
						GameForm.flag_list[44] = true;
						break;
					case 5:
						GameForm.flag_list[30] = true;
						break;
					case 6:
						GameForm.flag_list[23] = true;
						break;
					case 21:
						GameForm.flag_list[25] = true;
						break;
					case 29:
						GameForm.flag_list[36] = true;
						break;
					case 30:
						GameForm.flag_list[28] = true;
						break;
					case 34:
						GameForm.flag_list[22] = true;
						break;
					case 35:
						GameForm.flag_list[37] = true;
						break;
					case 39:
						GameForm.flag_list[32] = true;
						break;
					case 40:
						GameForm.flag_list[45] = true;
						break;
					case 41:
						GameForm.flag_list[33] = true;
						break;
					case 42:
						GameForm.flag_list[31] = true;
						break;
					case 43:
						GameForm.flag_list[34] = true;
						break;
					case 44:
						GameForm.flag_list[24] = true;
						break;
					case 45:
						GameForm.flag_list[38] = true;
						break;
					case 46:
						GameForm.flag_list[29] = true;
						break;
					case 47:
						GameForm.flag_list[27] = true;
						break;
					case 48:
						GameForm.flag_list[40] = true;
						break;
					case 49:
						GameForm.flag_list[41] = true;
						break;
					case 50:
						GameForm.flag_list[26] = true;
						break;
					case 51:
						GameForm.flag_list[39] = true;
						break;
					case 52:
						GameForm.flag_list[35] = true;
						break;
					case 53:
						GameForm.flag_list[43] = true;
						break;
					case 54:
						GameForm.flag_list[42] = true;
						break;
					}
					int evolveSlot = 0;
					// The slot that turns into the evolved material is slot 1 when its genre_ is
					// 3, else slot 2. With fewer than three materials evolveSlot would stay 0, but the
					// size check above already ensures there are at least three.
					if (this.haveMaterial_.Size() > 2)
					{
						if (((Material)this.haveMaterial_.ElementAt(1)).genre_ == 3)
						{
							evolveSlot = 1;
							((Material)this.haveMaterial_.ElementAt(evolveSlot)).sauce_ = 0;
						}
						else
						{
							evolveSlot = 2;
							((Material)this.haveMaterial_.ElementAt(evolveSlot)).sauce_ = 0;
						}
					}
					// The slot's y_ is saved and written back after CopyMaterial, so the slot
					// keeps its vertical position whatever that call changes. sauce_ is zeroed
					// again after the copy.
					int savedY = (int)((Material)this.haveMaterial_.ElementAt(evolveSlot)).y_;
					((Material)GameForm.materialAll_.ElementAt(this.evolved_id)).CopyMaterial((Material)this.haveMaterial_.ElementAt(evolveSlot));
					((Material)this.haveMaterial_.ElementAt(evolveSlot)).y_ = savedY;
					((Material)this.haveMaterial_.ElementAt(evolveSlot)).sauce_ = 0;
					// The evolved slot takes its appearance, taste and flavour multipliers from
					// elements 0, 1 and 2 of GetEvolutedParam for the evolved id.
					int[] evolutedParam = this.GetEvolutedParam(this.evolved_id);
					((Material)this.haveMaterial_.ElementAt(evolveSlot)).appearanceMag_ = evolutedParam[0];
					((Material)this.haveMaterial_.ElementAt(evolveSlot)).tasteMag_ = evolutedParam[1];
					((Material)this.haveMaterial_.ElementAt(evolveSlot)).flavorMag_ = evolutedParam[2];
					// Only evolveSlot values 1 or 2 occur here, given the size check above.
					int clearFrom = 0;
					if (evolveSlot == 1)
					{
						clearFrom = 2;
					}
					if (evolveSlot == 2)
					{
						clearFrom = 3;
					}
					// Slots from clearFrom upward are cleared so only the base (slot 0, plus slot 1
					// when slot 2 evolved) and the evolved slot stay; e.g. evolveSlot = 2 gives clearFrom =
					// 3, clearing slots 3 and up.
					for (int i = clearFrom; i < this.haveMaterial_.Size(); i++)
					{
						((Material)this.haveMaterial_.ElementAt(i)).exist_ = false;
						((Material)this.haveMaterial_.ElementAt(i)).height_ = 0;
						((Material)this.haveMaterial_.ElementAt(i)).sauce_ = 0;
						((Material)this.haveMaterial_.ElementAt(i)).colorB_ = 0;
						((Material)this.haveMaterial_.ElementAt(i)).colorG_ = 0;
						((Material)this.haveMaterial_.ElementAt(i)).colorK_ = 0;
						((Material)this.haveMaterial_.ElementAt(i)).colorP_ = 0;
						((Material)this.haveMaterial_.ElementAt(i)).colorR_ = 0;
						((Material)this.haveMaterial_.ElementAt(i)).colorW_ = 0;
						((Material)this.haveMaterial_.ElementAt(i)).colorY_ = 0;
					}
					// After the material list is rewritten: the evolve smoke is reset and started
					// at 20, sound effect 14 plays, the price is recalculated from the new
					// materials, and the price-tag change frame is jumped to its end value.
					MakingForm.ResetEvolvedSmoke();
					MakingForm.drawEvolvedSmoke_ = 20;
					AppData.GetInstance().PlaySe(14);
					this.CulcPrice();
					MakingForm.nehudaChangeFrame_ = MakingForm.NEHUDA_CHANGE_END_FRAME;
					// The first discovery of an evolved id sets its newRecipeDiscover entry to 7
					// and calls AddEvolveGetTicket(2). Later evolutions into the same id skip both
					// steps.
					if (GameForm.newRecipeDiscover[this.evolved_id] == 0)
					{
						GameForm.newRecipeDiscover[this.evolved_id] = 7;
						AppData.GetInstance().AddEvolveGetTicket(2);
					}
					// Evolved ids 45 and 39 each set their own delay_time_list entry to 50.
					if (this.evolved_id == 45)
					{
						GameForm.delay_time_list[10] = 50;
					}
					if (this.evolved_id == 39)
					{
						GameForm.delay_time_list[9] = 50;
					}
				}
			}
		}
	}
}
