/*
 * Holds a sweet's numeric state, its combo and evolution arrays, and an ordered list of material
 * layers, and renders that list. The constructor sets starting values. Four drawing methods then
 * walk haveMaterial_ in fixed passes by imgDepth_: depth 2 first, then depth 1 (reordered when
 * certain ids are present), then depth 0, then DrawFront for big circle decorations, and depth 3
 * last, so each pass paints over the earlier ones. The variants differ mainly in where they put
 * the origin, how they clip, and whether sauce layers are gated. CheckBigCircleDeco is the shared
 * id test behind both the reordering and the front pass.
 */
using kairo.unity.ui;
using java.util;

using form;
namespace data
{
	public partial class Sweets
	{
		public int groundOffY_;
		public const int BONUSICON_DRAWTIME = 15;
		public static bool infoNow_;
		public const int SWEETS_SHELF_DONUT = 0;
		public const int SWEETS_SHELF_SHORT = 1;
		public const int SWEETS_SHELF_CHOCOLAT = 2;
		public const int SWEETS_SHELF_PDING = 3;
		public const int SWEETS_SHELF_PUFF = 4;

		public const int SWEETS_SHELF_ICE = 5;

		public const int CALORY_OVER_0 = 0;

		public const int CALORY_OVER_1 = 1;

		public const int CALORY_OVER_2 = 2;

		public const int CALORY_OVER_3 = 3;

		public const int CALORY_OVER_4 = 4;

		public const int CALORY_OVER_5 = 5;

		public string name_;

		public int x_;
		public int y_;

		public bool calory_over;
		public sbyte calory_over_amount;
		public int wayou_;
		public int okashi_;
		public int okashiKind_;
		public int flavor_;
		public int tex_;

		/// <summary>
		/// Sized by COMBO_ALL (23), one slot per COMBO_ constant from 0 to 22. The constructor
		/// fills this array with -1, while haveCombo_ and nowComboAll_ keep their default 0.
		/// </summary>
		public int[] NowComboKindAll_ = new int[COMBO_ALL];

		public int sweet_;
		public int appearance_;
		public int taste_;
		public int appearanceMag_;
		public int tasteMag_;
		public int flavorMag_;
		public int finalAppearance_;
		public int finalTaste_;
		public int finalFlavor_;
		public int defaultPrice_;
		public int calory_;
		public int temperature_;
		public int fruit_;
		public int chocolate_;
		public int cream_;
		public int appearanceBoost_;
		public int tasteBoost_;
		public int flavorBoost_;
		public int haveOrder_;
		public int colorR_;
		public int colorG_;
		public int colorB_;
		public int colorY_;
		public int colorP_;
		public int colorK_;
		public int colorW_;
		public int imageColor_;
		/// <summary>
		/// The layer list every drawing method walks. Each element is cast to Material, so any
		/// other type in it throws InvalidCastException during drawing. List order is drawing order
		/// within a pass, and in Draw the last element's groundNow_ sets the sauce clip.
		/// </summary>
		public Vector haveMaterial_ = new Vector();

		public int sellPrice_;
		public int ratioPrice_;
		public int foodCost_;
		public bool recipeAvailable_;
		public int popChild_man_;
		public int popChild_woman_;
		public int popYoung_man_;
		public int popYoung_woman_;
		public int popElder_man_;
		public int popElder_woman_;
		public int bonusAppearance_;

		public int[] haveCombo_ = new int[COMBO_ALL];

		public int bonusTaste_;
		public int bonusSellPrice_;
		public int bonusFlavor_;
		public int bonusPop_;
		public int useItemAmount_;

		public const int USE_AMOUNT_LIMIT = 9;
		public int totalSellMoney_;
		public int totalSellAmount_;
		public bool sellingNow_;
		public int recipeId_;
		public int month_ela;
		public int kyoukaAmount_;
		public int kyoukaAmountVolume_;
		public int kyoukaAmountTaste_;
		public int kyoukaAmountFlavor_;
		public int kyoukaAmountSweet_;
		public int kyoukaAmountTex_;
		public int kyoukaAmountTemper_;
		internal int[] nowComboAll_ = new int[COMBO_ALL];
		public bool friendSweets_;
		public const int COLOR_N = 0;
		public const int COLOR_R = 1;
		public const int COLOR_G = 2;
		public const int COLOR_B = 3;
		public const int COLOR_Y = 4;
		public const int COLOR_P = 5;
		public const int COLOR_K = 6;
		public const int COLOR_W = 7;

		public Vector effectCombo_ = new Vector();
		public Vector comboPop_ = new Vector();

		/// <summary>
		/// Starts at 255, not 0.
		/// </summary>
		public int mostHeight_ = 255;
		public int OverHeight_;

		/// <summary>
		/// The twelve trendBoostMonth_ fields start at -1 rather than the default 0.
		/// </summary>
		public int trendBoostMonth_1 = -1;

		public int trendBoostMonth_2 = -1;

		public int trendBoostMonth_3 = -1;

		public int trendBoostMonth_4 = -1;

		public int trendBoostMonth_5 = -1;

		public int trendBoostMonth_6 = -1;

		public int trendBoostMonth_7 = -1;

		public int trendBoostMonth_8 = -1;

		public int trendBoostMonth_9 = -1;

		public int trendBoostMonth_10 = -1;

		public int trendBoostMonth_11 = -1;

		public int trendBoostMonth_12 = -1;

		public string friendName_ = string.Empty;
		public string friendShopName_ = string.Empty;
		public int OVER_HEIGHT_FRAME = 100;
		public bool huttobiflag_ = true;


		/// <summary>
		/// Category codes 0 to 2. The constructor starts okashi_ at OKASHI_WAGASHI.
		/// </summary>
		public const int OKASHI_WAGASHI = 0;

		public const int OKASHI_YOUGASHI = 1;

		public const int OKASHI_DAGASHI = 2;

		public const int COMBO_SAME_FRUIT = 0;

		public const int COMBO_BOTTOM_IS_DISH = 1;

		public const int COMBO_SAUCE_AND_DISH = 2;

		public const int COMBO_SWEET_SWEET = 3;

		public const int COMBO_TWICE_DECO = 4;

		public const int COMBO_LARGE_MIDDLE = 5;

		public const int COMBO_LIQUID_SOLID = 6;

		public const int COMBO_ABSOLUTE_ZERO = 7;

		public const int COMBO_LARGE_DISH_LARGE = 8;

		public const int COMBO_ANMITSU = 9;

		public const int COMBO_LARGE_MIDDLE_SMALL = 10;

		public const int COMBO_SAME_COLOR = 11;

		public const int COMBO_TEX_PLUS = 12;

		public const int COMBO_COLOR_ACCENT = 13;

		public const int COMBO_COLOR_HOSYOKU = 14;

		public const int COMBO_WAHUU = 15;

		public const int COMBO_ALAMODE = 16;

		public const int COMBO_KINTOKI = 17;

		public const int COMBO_MITUMAME = 18;

		public const int COMBO_MONBURAN = 19;

		public const int COMBO_DYNAMIC_DECO = 20;

		public const int COMBO_DECOSIRO = 21;

		public const int COMBO_JUICY = 22;

		/// <summary>
		/// Equals the count of combo ids above (0 to 22) and sizes the three combo arrays, so a new
		/// combo id needs this value raised to match.
		/// </summary>
		public const int COMBO_ALL = 23;

		public const int PARA_APPEARANCE = 0;

		public const int PARA_TASTE = 1;

		public const int PARA_FLAVOR = 2;
		public const int FLASH_COMBO = 20;

		internal int comboCount;
		public bool beforeChanceMode_;
		public bool beforeChanceMode2_;
		private kairo.unity.ui.Canvas canvas_;
		public const int EVOLVED_ORG = 0;

		public const int EVOLVED_NEED_1 = 1;

		public const int EVOLVED_NEED_2 = 2;

		public const int EVOLVED_NEED_3 = 3;

		public const int EVOLVED_NEED_4 = 4;

		/// <summary>
		/// EVOLVED_NEED_4 + 1 gives five slots, indexed 0 (EVOLVED_ORG) to 4. evoPat_ and checkMate
		/// use the same size.
		/// </summary>
		internal int[] need_material = new int[EVOLVED_NEED_4 + 1];
		internal int evolved_id = -1;

		public const int CATEGORY_STRAWBERRY = 501;
		public const int CATEGORY_CREAM = 502;
		public const int CATEGORY_CHOCO = 503;
		public const int CATEGORY_CASTARD = 504;
		public const int CATEGORY_POTETO_1 = 505;
		public const int CATEGORY_POTETO_2 = 506;
		public const int CATEGORY_OTHER_FRUITS = 507;
		public const int CATEGORY_WATER = 508;
		public const int CATEGORY_POTETO_3 = 509;
		public const int CATEGORY_KONPEITOU = 510;
		internal int[] evoPat_ = new int[EVOLVED_NEED_4 + 1];
		internal int[] checkMate = new int[EVOLVED_NEED_4 + 1];
		/// <summary>
		/// PARA_FLAVOR + 1 gives three slots, one per PARA_ index from 0 to 2.
		/// </summary>
		internal int[] evoParam = new int[PARA_FLAVOR + 1];

		public const int MONTH_ELA_MAX = 3;
		/// <summary>
		/// Four multipliers in rising order. Only the LOW value, 0.9, is below 1.
		/// </summary>
		public const double GAUGE_MAG_BONUS_LOW = 0.9;
		public const double GAUGE_MAG_BONUS_MIDDLE = 1.2;
		public const double GAUGE_MAG_BONUS_HIGH = 1.5;
		public const double GAUGE_MAG_BONUS_BEST = 2;

		/// <summary>
		/// Rank thresholds run in descending order from A at 90 down to F at 0.
		/// </summary>
		public const int GAUGE_END_COMMENT_RANK_A = 90;

		public const int GAUGE_END_COMMENT_RANK_B = 75;

		public const int GAUGE_END_COMMENT_RANK_C = 60;

		public const int GAUGE_END_COMMENT_RANK_D = 45;

		public const int GAUGE_END_COMMENT_RANK_E = 30;
		public const int GAUGE_END_COMMENT_RANK_F = 0;
		/// <summary>
		/// Sets most numbers to 0. The exceptions are ratioPrice_ at 100, sellPrice_ at 999999999
		/// and tex_ at 3. It also starts okashi_ at OKASHI_WAGASHI and clears the friend fields to
		/// empty strings.
		/// </summary>
		public Sweets()
		{
			name_ = "創作中のお菓子";
			x_ = 0;
			y_ = 0;
			wayou_ = 0;
			okashi_ = OKASHI_WAGASHI;
			sweet_ = 0;
			appearance_ = 0;
			taste_ = 0;
			appearanceMag_ = 0;
			tasteMag_ = 0;
			flavorMag_ = 0;
			defaultPrice_ = 0;
			calory_ = 0;
			temperature_ = 0;
			appearanceBoost_ = 0;
			tasteBoost_ = 0;
			flavorBoost_ = 0;
			colorR_ = 0;
			colorG_ = 0;
			colorB_ = 0;
			colorY_ = 0;
			colorP_ = 0;
			colorK_ = 0;
			colorW_ = 0;
			imageColor_ = 0;
			ratioPrice_ = 100;
			sellPrice_ = 999999999;
			recipeAvailable_ = false;
			popChild_man_ = 0;
			popChild_woman_ = 0;
			popYoung_man_ = 0;
			popYoung_woman_ = 0;
			popElder_man_ = 0;
			popElder_woman_ = 0;
			calory_over = false;
			tex_ = 3;
			foodCost_ = 0;
			totalSellMoney_ = 0;
			totalSellAmount_ = 0;
			{
				int i;
				// Every combo-kind slot starts at -1, unlike the two other combo arrays, which
				// stay at 0.
				for (i = 0; i < NowComboKindAll_.Length; i++)
				{
					NowComboKindAll_[i] = -1;
				}
			}
			calory_over_amount = ((sbyte)0);
			kyoukaAmountVolume_ = 0;
			kyoukaAmountTaste_ = 0;
			kyoukaAmountFlavor_ = 0;
			// canvas_ is fetched once here and kept for the life of the object.
			canvas_ = kairo.unity.ui.Canvas.GetInstance();
			kyoukaAmount_ = 0;
			friendSweets_ = false;
			friendName_ = string.Empty;
			friendShopName_ = string.Empty;
		}
		/// <summary>
		/// Returns the static instance_ field as it is. This method creates nothing.
		/// </summary>
		public static Sweets GetInstance()
		{
			return instance_;
		}
		/// <summary>
		/// Membership test over a fixed set of nine material ids. The drawing methods use the
		/// result in three ways: which layers the reordering moves forward, which non-depth-1
		/// layers the reordered pass draws, and which layers get a DrawFront call.
		/// </summary>
		public static bool CheckBigCircleDeco(int id)
		{
			if ((((((((id == 37) || (id == 59)) || (id == 62)) || (id == 85)) || (id == 58)) || (id == 81)) || (id == 95)) || (id == 103) || (id == 99))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Moves the origin to x, y for one Draw(g) call, then restores the previous origin. When
		/// GameForm.infoViewNow_ is set, Draw(g) resets the origin to 0,0 itself, so x and y have
		/// no effect in that case.
		/// </summary>
		public void Draw(Graphics g, int x, int y)
		{
			int originalX = g.GetOriginX();
			int originalY = g.GetOriginY();
			g.SetOrigin((float)x, (float)y);
			Draw(g);
			g.SetOrigin((float)originalX, (float)originalY);
		}
		/// <summary>
		/// Draws at the current origin. Only while GameForm.infoViewNow_ is set does it move the
		/// origin to 0,0 and then put the origin back at the end.
		/// </summary>
		public void Draw(Graphics g)
		{
			int originalX = g.GetOriginX();
			int originalY = g.GetOriginY();
			if (GameForm.infoViewNow_)
			{
				g.SetOrigin(0f, 0f);
			}
			bool flag = false;
			// Flag is set when any layer has id 35, 21, 49, 44 or 51. Only then is the depth-1
			// pass reordered so big circle decorations come early.
			for (int t = 0; t < haveMaterial_.Size(); t++)
			{
				if (((((((((Material)haveMaterial_.ElementAt(t)).id_ == 35) || (((Material)haveMaterial_.ElementAt(t)).id_ == 21)) || (((Material)haveMaterial_.ElementAt(t)).id_ == 49)) || (((Material)haveMaterial_.ElementAt(t)).id_ == 35)) || (((Material)haveMaterial_.ElementAt(t)).id_ == 44)) || (((Material)haveMaterial_.ElementAt(t)).id_ == 51)))
				{
					flag = true;
				}
			}
			// Depth 2 goes first, so every later pass paints over it.
			for (int r = 0; r < haveMaterial_.Size(); r++)
			{
				Material mat = (Material)haveMaterial_.ElementAt(r);
				if (((mat.imgDepth_ == 2) && (mat.exist_ == true)))
				{
					mat.Draw(g);
				}
			}
			if (flag)
			{
				// Each row of dv is [original index, id]. The sort below permutes the rows, and
				// the draw loop reaches haveMaterial_ through column 0.
				int[][] dv = JTool.MakeArray<int[][]>(new int[] { haveMaterial_.Size(), 2 });
				for (int v = 0; v < haveMaterial_.Size(); v++)
				{
					Material mat = (Material)haveMaterial_.ElementAt(v);
					dv[v][0] = v;
					dv[v][1] = mat.id_;
				}
				// Positions 0 and 1 are never moved. From position 2 on, a big circle deco id is
				// swapped ahead of any non-deco entry; otherwise rows are put back into ascending
				// original index. Example with five layers where only index 3 is a deco: w=2, x=3
				// swaps to give 0,1,3,2,4; every later comparison finds nothing to swap, so layer
				// 3 draws before layer 2. With fewer than four layers the outer loop never runs.
				for (int w = 2; w < (haveMaterial_.Size() - 1); w++)
				{
					for (int x = w + 1; x < haveMaterial_.Size(); x++)
					{
						if ((!CheckBigCircleDeco(dv[w][1]) && CheckBigCircleDeco(dv[x][1])))
						{
							// A one-row scratch array holds the row being swapped out.
							int[][] ga = JTool.MakeArray<int[][]>(new int[] { 1, 2 });
							ga[0][0] = dv[w][0];
							ga[0][1] = dv[w][1];
							dv[w][0] = dv[x][0];
							dv[w][1] = dv[x][1];
							dv[x][0] = ga[0][0];
							dv[x][1] = ga[0][1];
						}
						else
						{
							if (dv[w][0] > dv[x][0])
							{
								int[][] ga = JTool.MakeArray<int[][]>(new int[] { 1, 2 });
								ga[0][0] = dv[w][0];
								ga[0][1] = dv[w][1];
								dv[w][0] = dv[x][0];
								dv[w][1] = dv[x][1];
								dv[x][0] = ga[0][0];
								dv[x][1] = ga[0][1];
							}
						}
					}
				}
				for (int u = 0; u < haveMaterial_.Size(); u++)
				{
					// In this method a layer of depth 1, or of genre 4 at any depth, is drawn when
					// exist_ is set. Any other layer is drawn here only when its id passes
					// CheckBigCircleDeco.
					Material mat = (Material)haveMaterial_.ElementAt(dv[u][0]);
					if (((mat.imgDepth_ == 1) || (mat.genre_ == 4)))
					{
						if (mat.exist_ == true)
						{
							// Clipping applies only when there is more than one layer, and only to
							// genre 2 layers.
							if (haveMaterial_.Size() > 1)
							{
								if (mat.genre_ == 2)
								{
									// For these ids the clip runs from the top down to the ground
									// height of the last layer. Example: groundNow_ 150 gives clipRows =
									// 98, so the clip height is 98 - 4 + 50 = 144. If groundNow_
									// is below 52, clipRows is clamped to 0 and the height is 46.
									if ((((((mat.id_ == 31) || (mat.id_ == 33)) || (mat.id_ == 32)) || (mat.id_ == 76)) || (mat.id_ == 106)))
									{
										int lastGround = 0;
										if (haveMaterial_.Size() > 0)
										{
											lastGround = (int)((Material)haveMaterial_.ElementAt(haveMaterial_.Size() - 1)).groundNow_;
										}
										int clipRows = lastGround - 52;
										if (clipRows < 0)
										{
											clipRows = 0;
										}
										g.SetClip(0, 0, 240, (clipRows - 4 + 50));
									}
									else
									{
										// Other genre 2 layers are clipped to a band that starts
										// at y 50, so nothing above it shows. With groundNow_ 150,
										// clipRows is 150 - 52 - 4 = 94, giving a band from 50 to
										// 144. That is the same bottom edge as the branch above.
										// At groundNow_ 56 or below the height clamps to 0 and the
										// layer is fully clipped.
										int lastGround = 0;
										if (haveMaterial_.Size() > 0)
										{
											lastGround = (int)((Material)haveMaterial_.ElementAt(haveMaterial_.Size() - 1)).groundNow_;
										}
										int clipRows = lastGround - 52;
										clipRows -= 4;
										if (clipRows < 0)
										{
											clipRows = 0;
										}
										g.SetClip(0, 50, 240, clipRows);
									}
								}
							}
							// Genre 2 layers are drawn only while MakingForm.sause_water_visible
							// is 0. ClearClip still runs after them, so a clip set for a hidden
							// layer does not carry over to the next one.
							if (mat.genre_ == 2)
							{
								if (MakingForm.sause_water_visible == 0)
								{
									mat.Draw(g);
								}
							}
							else
							{
								mat.Draw(g);
							}
							g.ClearClip();
						}
					}
					else
					{
						if (CheckBigCircleDeco(dv[u][1]))
						{
							mat.Draw(g);
						}
					}
				}
			}
			else
			{
				// Without any trigger id, depth-1 layers draw in list order. The clip rules are
				// the same as above, except that here the top-anchored clip covers only ids 31,
				// 32, 33 and 76.
				for (int s = 0; s < haveMaterial_.Size(); s++)
				{
					Material mat = (Material)haveMaterial_.ElementAt(s);
					if (((mat.imgDepth_ == 1) && (mat.exist_ == true)))
					{
						if (haveMaterial_.Size() > 1)
						{
							if (mat.genre_ == 2)
							{
								if ((((mat.id_ == 31) || (mat.id_ == 33)) || (mat.id_ == 32)) || (mat.id_ == 76))
								{
									int lastGround = 0;
									if (haveMaterial_.Size() > 0)
									{
										lastGround = (int)((Material)haveMaterial_.ElementAt(haveMaterial_.Size() - 1)).groundNow_;
									}
									int clipRows = lastGround - 52;
									if (clipRows < 0)
									{
										clipRows = 0;
									}
									g.SetClip(0, 0, 240, (clipRows - 4 + 50));
								}
								else
								{
									int lastGround = 0;
									if (haveMaterial_.Size() > 0)
									{
										lastGround = (int)((Material)haveMaterial_.ElementAt(haveMaterial_.Size() - 1)).groundNow_;
									}
									int clipRows = lastGround - 52;
									clipRows -= 4;
									if (clipRows < 0)
									{
										clipRows = 0;
									}
									g.SetClip(0, 50, 240, clipRows);
								}
							}
						}
						if (mat.genre_ == 2)
						{
							if (MakingForm.sause_water_visible == 0)
							{
								mat.Draw(g);
							}
						}
						else
						{
							mat.Draw(g);
						}
						g.ClearClip();
					}
				}
			}
			// Depth 0 comes after depths 2 and 1, so it covers them.
			for (int q = 0; q < haveMaterial_.Size(); q++)
			{
				Material mat = (Material)haveMaterial_.ElementAt(q);
				if (((mat.imgDepth_ == 0) && (mat.exist_ == true)))
				{
					mat.Draw(g);
				}
			}
			// Chosen by id and exist_ alone, whatever their imgDepth_. Big circle decos get their
			// DrawFront call over the depth 0 pass.
			for (int o = 0; o < haveMaterial_.Size(); o++)
			{
				Material mat = (Material)haveMaterial_.ElementAt(o);
				if ((CheckBigCircleDeco(mat.id_) && mat.exist_) == true)
				{
					mat.DrawFront(g);
				}
			}
			// Depth 3 is painted last and sits over everything, including the DrawFront output.
			for (int m = 0; m < haveMaterial_.Size(); m++)
			{
				Material mat = (Material)haveMaterial_.ElementAt(m);
				if (((mat.imgDepth_ == 3) && (mat.exist_ == true)))
				{
					mat.Draw(g);
				}
			}
			if (GameForm.infoViewNow_)
			{
				g.SetOrigin(originalX, originalY);
			}
		}
		/// <summary>
		/// Uses the same pass order as Draw, but always at x, y, and it always restores the origin.
		/// It sets no clip and has no sauce visibility gate, and its reordered pass tests depth 1
		/// only, with no genre 4 case.
		/// </summary>
		public void DrawWithoutEffect(Graphics g, int x, int y)
		{
			int originalX = g.GetOriginX();
			int originalY = g.GetOriginY();
			g.SetOrigin((float)x, (float)y);
			bool flag = false;
			for (int t = 0; t < haveMaterial_.Size(); t++)
			{
				if (((((((((Material)haveMaterial_.ElementAt(t)).id_ == 35) || (((Material)haveMaterial_.ElementAt(t)).id_ == 21)) || (((Material)haveMaterial_.ElementAt(t)).id_ == 49)) || (((Material)haveMaterial_.ElementAt(t)).id_ == 35)) || (((Material)haveMaterial_.ElementAt(t)).id_ == 44)) || (((Material)haveMaterial_.ElementAt(t)).id_ == 51)))
				{
					flag = true;
				}
			}
			for (int r = 0; r < haveMaterial_.Size(); r++)
			{
				Material mat = (Material)haveMaterial_.ElementAt(r);
				if (((mat.imgDepth_ == 2) && (mat.exist_ == true)))
				{
					mat.Draw(g);
				}
			}
			if (flag)
			{
				int[][] dv = JTool.MakeArray<int[][]>(new int[] { haveMaterial_.Size(), 2 });
				for (int v = 0; v < haveMaterial_.Size(); v++)
				{
					Material mat = (Material)haveMaterial_.ElementAt(v);
					dv[v][0] = v;
					dv[v][1] = mat.id_;
				}
				// The same reordering as in Draw: positions 0 and 1 stay put, and decos move
				// forward from position 2.
				for (int w = 2; w < (haveMaterial_.Size() - 1); w++)
				{
					for (int xi = w + 1; xi < haveMaterial_.Size(); xi++)
					{
						if ((!CheckBigCircleDeco(dv[w][1]) && CheckBigCircleDeco(dv[xi][1])))
						{
							int[][] ga = JTool.MakeArray<int[][]>(new int[] { 1, 2 });
							ga[0][0] = dv[w][0];
							ga[0][1] = dv[w][1];
							dv[w][0] = dv[xi][0];
							dv[w][1] = dv[xi][1];
							dv[xi][0] = ga[0][0];
							dv[xi][1] = ga[0][1];
						}
						else
						{
							if (dv[w][0] > dv[xi][0])
							{
								int[][] ga = JTool.MakeArray<int[][]>(new int[] { 1, 2 });
								ga[0][0] = dv[w][0];
								ga[0][1] = dv[w][1];
								dv[w][0] = dv[xi][0];
								dv[w][1] = dv[xi][1];
								dv[xi][0] = ga[0][0];
								dv[xi][1] = ga[0][1];
							}
						}
					}
				}
				// Depth-1 layers need exist_; any other layer is drawn here only if its id is a
				// big circle deco.
				for (int u = 0; u < haveMaterial_.Size(); u++)
				{
					Material mat = (Material)haveMaterial_.ElementAt(dv[u][0]);
					if ((mat.imgDepth_ == 1))
					{
						if (mat.exist_ == true)
						{
							mat.Draw(g);
						}
					}
					else
					{
						if (CheckBigCircleDeco(dv[u][1]))
						{
							mat.Draw(g);
						}
					}
				}
			}
			else
			{
				// With no trigger id, depth-1 layers draw in list order without clipping.
				for (int s = 0; s < haveMaterial_.Size(); s++)
				{
					Material mat = (Material)haveMaterial_.ElementAt(s);
					if (((mat.imgDepth_ == 1) && (mat.exist_ == true)))
					{
						mat.Draw(g);
					}
				}
			}
			for (int q = 0; q < haveMaterial_.Size(); q++)
			{
				Material mat = (Material)haveMaterial_.ElementAt(q);
				if (((mat.imgDepth_ == 0) && (mat.exist_ == true)))
				{
					mat.Draw(g);
				}
			}
			for (int o = 0; o < haveMaterial_.Size(); o++)
			{
				Material mat = (Material)haveMaterial_.ElementAt(o);
				if ((CheckBigCircleDeco(mat.id_) && mat.exist_) == true)
				{
					mat.DrawFront(g);
				}
			}
			for (int m = 0; m < haveMaterial_.Size(); m++)
			{
				Material mat = (Material)haveMaterial_.ElementAt(m);
				if (((mat.imgDepth_ == 3) && (mat.exist_ == true)))
				{
					mat.Draw(g);
				}
			}
			g.SetOrigin(originalX, originalY);
		}
		/// <summary>
		/// Draws the same passes as DrawWithoutEffect at a fixed origin of 59 + ofsX, -55 + ofsY.
		/// The whole drawing is clipped to the rectangle 14, 40, 94, 137 set after the origin
		/// moves. The origin is restored and the clip cleared at the end, so no clip is left for
		/// the caller.
		/// </summary>
		public void DrawOkashiConcour(Graphics g, int x, int y, int ofsX, int ofsY)
		{
			int originalX = g.GetOriginX();
			int originalY = g.GetOriginY();
			g.SetOrigin((float)((63 - 4) + ofsX), (float)(-55 + ofsY));
			g.SetClip(14, 40, 94, 137);
			bool flag = false;
			for (int n = 0; n < haveMaterial_.Size(); n++)
			{
				if (((((((((Material)haveMaterial_.ElementAt(n)).id_ == 35) || (((Material)haveMaterial_.ElementAt(n)).id_ == 21)) || (((Material)haveMaterial_.ElementAt(n)).id_ == 49)) || (((Material)haveMaterial_.ElementAt(n)).id_ == 35)) || (((Material)haveMaterial_.ElementAt(n)).id_ == 44)) || (((Material)haveMaterial_.ElementAt(n)).id_ == 51)))
				{
					flag = true;
				}
			}
			for (int l = 0; l < haveMaterial_.Size(); l++)
			{
				Material mat = (Material)haveMaterial_.ElementAt(l);
				if (((mat.imgDepth_ == 2) && (mat.exist_ == true)))
				{
					mat.Draw(g);
				}
			}
			if (flag)
			{
				// Same index and id table and the same sort as in Draw.
				int[][] dv = JTool.MakeArray<int[][]>(new int[] { haveMaterial_.Size(), 2 });
				for (int j = 0; j < haveMaterial_.Size(); j++)
				{
					Material mat = (Material)haveMaterial_.ElementAt(j);
					dv[j][0] = j;
					dv[j][1] = mat.id_;
				}
				for (int k = 2; k < (haveMaterial_.Size() - 1); k++)
				{
					for (int m = k + 1; m < haveMaterial_.Size(); m++)
					{
						if ((!CheckBigCircleDeco(dv[k][1]) && CheckBigCircleDeco(dv[m][1])))
						{
							int[][] ga = JTool.MakeArray<int[][]>(new int[] { 1, 2 });
							ga[0][0] = dv[k][0];
							ga[0][1] = dv[k][1];
							dv[k][0] = dv[m][0];
							dv[k][1] = dv[m][1];
							dv[m][0] = ga[0][0];
							dv[m][1] = ga[0][1];
						}
						else
						{
							if (dv[k][0] > dv[m][0])
							{
								int[][] ga = JTool.MakeArray<int[][]>(new int[] { 1, 2 });
								ga[0][0] = dv[k][0];
								ga[0][1] = dv[k][1];
								dv[k][0] = dv[m][0];
								dv[k][1] = dv[m][1];
								dv[m][0] = ga[0][0];
								dv[m][1] = ga[0][1];
							}
						}
					}
				}
				// Depth-1 layers need exist_; other layers are drawn only when CheckBigCircleDeco
				// passes.
				for (int i = 0; i < haveMaterial_.Size(); i++)
				{
					Material mat = (Material)haveMaterial_.ElementAt(dv[i][0]);
					if ((mat.imgDepth_ == 1))
					{
						if (mat.exist_ == true)
						{
							mat.Draw(g);
						}
					}
					else
					{
						if (CheckBigCircleDeco(dv[i][1]))
						{
							mat.Draw(g);
						}
					}
				}
			}
			else
			{
				for (int h = 0; h < haveMaterial_.Size(); h++)
				{
					Material mat = (Material)haveMaterial_.ElementAt(h);
					if (((mat.imgDepth_ == 1) && (mat.exist_ == true)))
					{
						mat.Draw(g);
					}
				}
			}
			for (int d = 0; d < haveMaterial_.Size(); d++)
			{
				Material mat = (Material)haveMaterial_.ElementAt(d);
				if (((mat.imgDepth_ == 0) && (mat.exist_ == true)))
				{
					mat.Draw(g);
				}
			}
			for (int b = 0; b < haveMaterial_.Size(); b++)
			{
				Material mat = (Material)haveMaterial_.ElementAt(b);
				if ((CheckBigCircleDeco(mat.id_) && mat.exist_) == true)
				{
					mat.DrawFront(g);
				}
			}
			// Depth 3 is last and sits on top, inside the clip set at entry.
			for (int z = 0; z < haveMaterial_.Size(); z++)
			{
				Material mat = (Material)haveMaterial_.ElementAt(z);
				if (((mat.imgDepth_ == 3) && (mat.exist_ == true)))
				{
					mat.Draw(g);
				}
			}
			g.SetOrigin(originalX, originalY);
			g.ClearClip();
		}
		/// <summary>
		/// Sets the origin to -10, drawZureY - 136. For example, drawZureY 0 draws the layers 136
		/// units up, and drawZureY 136 puts them at y 0. Any clip is cleared before drawing, and
		/// cleared again after the origin is restored.
		/// </summary>
		public void DrawOkashiDetailInfo(Graphics g, int drawZureY)
		{
			int originalX = g.GetOriginX();
			int originalY = g.GetOriginY();
			g.SetOrigin(-10f, (float)((63 + drawZureY) - 199));
			g.ClearClip();
			bool flag = false;
			for (int n = 0; n < haveMaterial_.Size(); n++)
			{
				if (((((((((Material)haveMaterial_.ElementAt(n)).id_ == 35) || (((Material)haveMaterial_.ElementAt(n)).id_ == 21)) || (((Material)haveMaterial_.ElementAt(n)).id_ == 49)) || (((Material)haveMaterial_.ElementAt(n)).id_ == 35)) || (((Material)haveMaterial_.ElementAt(n)).id_ == 44)) || (((Material)haveMaterial_.ElementAt(n)).id_ == 51)))
				{
					flag = true;
				}
			}
			for (int l = 0; l < haveMaterial_.Size(); l++)
			{
				Material mat = (Material)haveMaterial_.ElementAt(l);
				if (((mat.imgDepth_ == 2) && (mat.exist_ == true)))
				{
					mat.Draw(g);
				}
			}
			// Same reordering as the other methods: from position 2 on, big circle decos are moved
			// ahead of the other entries.
			if (flag)
			{
				int[][] dv = JTool.MakeArray<int[][]>(new int[] { haveMaterial_.Size(), 2 });
				for (int j = 0; j < haveMaterial_.Size(); j++)
				{
					Material mat = (Material)haveMaterial_.ElementAt(j);
					dv[j][0] = j;
					dv[j][1] = mat.id_;
				}
				for (int k = 2; k < (haveMaterial_.Size() - 1); k++)
				{
					for (int m = k + 1; m < haveMaterial_.Size(); m++)
					{
						if ((!CheckBigCircleDeco(dv[k][1]) && CheckBigCircleDeco(dv[m][1])))
						{
							int[][] ga = JTool.MakeArray<int[][]>(new int[] { 1, 2 });
							ga[0][0] = dv[k][0];
							ga[0][1] = dv[k][1];
							dv[k][0] = dv[m][0];
							dv[k][1] = dv[m][1];
							dv[m][0] = ga[0][0];
							dv[m][1] = ga[0][1];
						}
						else
						{
							if (dv[k][0] > dv[m][0])
							{
								int[][] ga = JTool.MakeArray<int[][]>(new int[] { 1, 2 });
								ga[0][0] = dv[k][0];
								ga[0][1] = dv[k][1];
								dv[k][0] = dv[m][0];
								dv[k][1] = dv[m][1];
								dv[m][0] = ga[0][0];
								dv[m][1] = ga[0][1];
							}
						}
					}
				}
				for (int i = 0; i < haveMaterial_.Size(); i++)
				{
					Material mat = (Material)haveMaterial_.ElementAt(dv[i][0]);
					if ((mat.imgDepth_ == 1))
					{
						if (mat.exist_ == true)
						{
							mat.Draw(g);
						}
					}
					else
					{
						if (CheckBigCircleDeco(dv[i][1]))
						{
							mat.Draw(g);
						}
					}
				}
			}
			else
			{
				for (int h = 0; h < haveMaterial_.Size(); h++)
				{
					Material mat = (Material)haveMaterial_.ElementAt(h);
					if (((mat.imgDepth_ == 1) && (mat.exist_ == true)))
					{
						mat.Draw(g);
					}
				}
			}
			// Depth 0, then DrawFront for decos, then depth 3, in the same order as Draw.
			for (int d = 0; d < haveMaterial_.Size(); d++)
			{
				Material mat = (Material)haveMaterial_.ElementAt(d);
				if (((mat.imgDepth_ == 0) && (mat.exist_ == true)))
				{
					mat.Draw(g);
				}
			}
			for (int b = 0; b < haveMaterial_.Size(); b++)
			{
				Material mat = (Material)haveMaterial_.ElementAt(b);
				if ((CheckBigCircleDeco(mat.id_) && mat.exist_) == true)
				{
					mat.DrawFront(g);
				}
			}
			for (int z = 0; z < haveMaterial_.Size(); z++)
			{
				Material mat = (Material)haveMaterial_.ElementAt(z);
				if (((mat.imgDepth_ == 3) && (mat.exist_ == true)))
				{
					mat.Draw(g);
				}
			}
			g.SetOrigin(originalX, originalY);
			g.ClearClip();
		}
	}
}
