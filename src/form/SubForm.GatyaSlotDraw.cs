/*
 * Runs a slot-machine style lottery screen. It keeps a pool of up to 30 short explosion particles,
 * five reel item arrays, and draws the slot window every frame. InitGatyaSlot resets the shared
 * slot state and refills the item arrays through SetAllSlotItem and SetSlotItem. DrawGatya then
 * reads that state each frame to place ten rows over the five items, pick the start or stop button
 * look, and animate the focused row once slotResultFrame_ counts up from zero. Particles are
 * claimed by SetEffExplode, moved by UpdateEffExplode and drawn by DrawEffExplodeAll, all through
 * parallel static arrays where -1 marks a free entry.
 */
using java.lang;
using kairo.unity.form;
using kairo.unity.ui;
using System;
using System.Runtime;

namespace form
{
	public partial class SubForm : MyFormBase, JRunnable
	{
		/// <summary>
		/// Reel scroll offset in pixels, set to 111 by InitGatyaSlot; with slotStep it decides each
		/// row's y and the focused item in GetGatyaSlotFocusId.
		/// </summary>
		public int slotScroll_;
		public double slotSpeed_;
		public double slotStopTimeSpeed_;
		public bool slotPrepare_;
		public bool slotResultNow_;
		/// <summary>
		/// One flag per item (five entries); DrawGatya overlays a marker on every row of a flagged
		/// item while slotRank_ is below 9.
		/// </summary>
		public bool[] slotRankUp_;
		/// <summary>
		/// Per-item effect counter; zero draws nothing, and a value n draws effect frame (n - 1) /
		/// 3, so 1 to 3 show frame 0 and 4 to 6 show frame 1.
		/// </summary>
		public int[] slotEffectFrame_;
		/// <summary>
		/// Row height in pixels; GetGatyaSlotFocusId divides by it, so it must not be zero when
		/// drawing.
		/// </summary>
		internal int slotStep;
		/// <summary>
		/// Scratch reference set per row in DrawGatya to one of slotItem1_ to slotItem5_; it points
		/// at that array rather than holding a copy.
		/// </summary>
		internal int[] tempSlotItem;
		public const int TYPE_EDUCATE_RESULT = 53;
		public const int TYPE_SPECIAL_MINI_MAKE_HEAL = 89;
		public const int TYPE_MATERIAL_USE_ITEM_LIST = 93;
		public static int gatyaMode_;
		/// <summary>
		/// Particle kind per entry: -1 free, 0 rising, 1 moving along effExplodeDir_; all five
		/// effExplode arrays are indexed together and need at least 30 entries.
		/// </summary>
		public static int[] effExplode_;
		public static int[] effExplodeFrame_;
		public static double[] effExplodeX_;
		public static double[] effExplodeY_;
		public static int[] effExplodeDir_;
		/// <summary>
		/// Step lengths for UpdateEffExplode; the direction table pairs ONE with 0.0 and HALF with
		/// ROOT_3 / 2.0 for each of its twelve cases.
		/// </summary>
		public static double ONE;
		public static double HALF;
		public static double ROOT_3;
		/// <summary>
		/// Item arrays for the five reels; DrawGatya reads index 0 for the effect icon, index 2 for
		/// the badge and index 3 as the item id, which both Check methods also test.
		/// </summary>
		public static int[] slotItem1_;
		public static int[] slotItem2_;
		public static int[] slotItem3_;
		public static int[] slotItem4_;
		public static int[] slotItem5_;
		public static bool slotStop_;
		public static int slotStartFrame_;
		public static int slotStopFrame_;
		public static bool slotStopAvailbale_;
		public static bool slotStartAvailbale_;
		public static int slotStopType_;
		/// <summary>
		/// Result animation counter for the focused row; -1 turns the animation off, and DrawGatya
		/// switches behaviour at 24, 82 and 89.
		/// </summary>
		public static int slotResultFrame_;
		public static int slotRank_;
		public static int dontRankUpCount;
		public static bool adjustEstimateScroll_;
		public static string thisSlotGetInteriorName_;
		public static bool slotStopPlus_;
		public static bool slotStopMinus_;
		/// <summary>
		/// Advances one particle by a single frame and frees it by calling InitEffExplode when its
		/// lifetime ends. Free entries (-1) and other kinds are left untouched.
		/// </summary>
		public static void UpdateEffExplode(int id)
		{
			if (form.SubForm.effExplode_[id] == 0)
			{
				// Masking with 2147483647 keeps the counter non-negative even if the increment
				// wraps.
				form.SubForm.effExplodeFrame_[id] = form.SubForm.effExplodeFrame_[id] + 1 & 2147483647;
				form.SubForm.effExplodeY_[id] -= 1.0;
				// Kind 0 rises one pixel per update and ends on its 12th update.
				if (form.SubForm.effExplodeFrame_[id] >= 12)
				{
					form.SubForm.InitEffExplode(id);
				}
			}
			else
			{
				if (form.SubForm.effExplode_[id] == 1)
				{
					form.SubForm.effExplodeFrame_[id] = form.SubForm.effExplodeFrame_[id] + 1 & 2147483647;
					// Twelve directions: 0 is +Y, 3 is +X, 6 is -Y and 9 is -X, with two
					// in-between steps in each quarter. A direction outside 0 to 11 leaves the
					// position unchanged, but the particle still expires after 15 frames.
					if (form.SubForm.effExplodeDir_[id] == 0)
					{
						form.SubForm.effExplodeX_[id] += 0.0;
						form.SubForm.effExplodeY_[id] += form.SubForm.ONE;
					}
					if (form.SubForm.effExplodeDir_[id] == 1)
					{
						form.SubForm.effExplodeX_[id] += form.SubForm.HALF;
						form.SubForm.effExplodeY_[id] += form.SubForm.ROOT_3 / 2.0;
					}
					if (form.SubForm.effExplodeDir_[id] == 2)
					{
						form.SubForm.effExplodeX_[id] += form.SubForm.ROOT_3 / 2.0;
						form.SubForm.effExplodeY_[id] += form.SubForm.HALF;
					}
					if (form.SubForm.effExplodeDir_[id] == 3)
					{
						form.SubForm.effExplodeX_[id] += form.SubForm.ONE;
						form.SubForm.effExplodeY_[id] += 0.0;
					}
					if (form.SubForm.effExplodeDir_[id] == 4)
					{
						form.SubForm.effExplodeX_[id] += form.SubForm.ROOT_3 / 2.0;
						form.SubForm.effExplodeY_[id] -= form.SubForm.HALF;
					}
					if (form.SubForm.effExplodeDir_[id] == 5)
					{
						form.SubForm.effExplodeX_[id] += form.SubForm.HALF;
						form.SubForm.effExplodeY_[id] -= form.SubForm.ROOT_3 / 2.0;
					}
					if (form.SubForm.effExplodeDir_[id] == 6)
					{
						form.SubForm.effExplodeX_[id] += 0.0;
						form.SubForm.effExplodeY_[id] -= form.SubForm.ONE;
					}
					if (form.SubForm.effExplodeDir_[id] == 7)
					{
						form.SubForm.effExplodeX_[id] -= form.SubForm.HALF;
						form.SubForm.effExplodeY_[id] -= form.SubForm.ROOT_3 / 2.0;
					}
					if (form.SubForm.effExplodeDir_[id] == 8)
					{
						form.SubForm.effExplodeX_[id] -= form.SubForm.ROOT_3 / 2.0;
						form.SubForm.effExplodeY_[id] -= form.SubForm.HALF;
					}
					if (form.SubForm.effExplodeDir_[id] == 9)
					{
						form.SubForm.effExplodeX_[id] -= form.SubForm.ONE;
						form.SubForm.effExplodeY_[id] -= 0.0;
					}
					if (form.SubForm.effExplodeDir_[id] == 10)
					{
						form.SubForm.effExplodeX_[id] -= form.SubForm.ROOT_3 / 2.0;
						form.SubForm.effExplodeY_[id] += form.SubForm.HALF;
					}
					if (form.SubForm.effExplodeDir_[id] == 11)
					{
						form.SubForm.effExplodeX_[id] -= form.SubForm.HALF;
						form.SubForm.effExplodeY_[id] += form.SubForm.ROOT_3 / 2.0;
					}
					if (form.SubForm.effExplodeFrame_[id] >= 15)
					{
						form.SubForm.InitEffExplode(id);
					}
				}
			}
		}
		/// <summary>
		/// Claims the lowest free particle entry for kind 0 at (96, 86) or kind 1 at (116, 113).
		/// Kind 1 also gets a direction from main.AppData.Random(12). If all 30 entries are busy,
		/// or the kind is neither 0 nor 1, nothing is added.
		/// </summary>
		public static void SetEffExplode(int kind)
		{
			if (kind == 0)
			{
				for (int i = 0; i < 30; i++)
				{
					if (form.SubForm.effExplode_[i] == -1)
					{
						form.SubForm.effExplode_[i] = kind;
						form.SubForm.effExplodeFrame_[i] = 0;
						form.SubForm.effExplodeX_[i] = 96.0;
						form.SubForm.effExplodeY_[i] = 86.0;
						break;
					}
				}
			}
			if (kind == 1)
			{
				for (int j = 0; j < 30; j++)
				{
					if (form.SubForm.effExplode_[j] == -1)
					{
						form.SubForm.effExplode_[j] = kind;
						form.SubForm.effExplodeFrame_[j] = 0;
						form.SubForm.effExplodeX_[j] = 116.0;
						form.SubForm.effExplodeY_[j] = 113.0;
						form.SubForm.effExplodeDir_[j] = main.AppData.Random(12);
						break;
					}
				}
			}
		}
		/// <summary>
		/// Same as the one-argument overload, but the particle starts at the caller's x and y.
		/// </summary>
		public static void SetEffExplode(int kind, int x, int y)
		{
			if (kind == 0)
			{
				for (int i = 0; i < 30; i++)
				{
					if (form.SubForm.effExplode_[i] == -1)
					{
						form.SubForm.effExplode_[i] = kind;
						form.SubForm.effExplodeFrame_[i] = 0;
						form.SubForm.effExplodeX_[i] = (double)x;
						form.SubForm.effExplodeY_[i] = (double)y;
						break;
					}
				}
			}
			if (kind == 1)
			{
				for (int j = 0; j < 30; j++)
				{
					if (form.SubForm.effExplode_[j] == -1)
					{
						form.SubForm.effExplode_[j] = kind;
						form.SubForm.effExplodeFrame_[j] = 0;
						form.SubForm.effExplodeX_[j] = (double)x;
						form.SubForm.effExplodeY_[j] = (double)y;
						form.SubForm.effExplodeDir_[j] = main.AppData.Random(12);
						break;
					}
				}
			}
		}
		/// <summary>
		/// Draws each active particle at its position truncated to whole pixels; free entries are
		/// skipped.
		/// </summary>
		public static void DrawEffExplodeAll(kairo.unity.ui.Graphics g)
		{
			for (int i = 0; i < 30; i++)
			{
				if (form.SubForm.effExplode_[i] == 0)
				{
					// Three frames, each held for 4 updates: counter 0-3 gives 0, 4-7 gives 1,
					// 8-11 gives 2, which fills kind 0's 12-frame life.
					int animFrame = form.SubForm.effExplodeFrame_[i] / 4 % 3;
					main.AppData.resEffect_.DrawSeb(g, (float)((int)form.SubForm.effExplodeX_[i]), (float)((int)form.SubForm.effExplodeY_[i]), 100, animFrame);
				}
				else
				{
					if (form.SubForm.effExplode_[i] == 1)
					{
						// Two frames alternating every 4 updates; over kind 1's 15 frames the
						// pattern is 0, 1, 0, 1.
						int animFrame = form.SubForm.effExplodeFrame_[i] / 4 % 2;
						main.AppData.resEffect_.DrawSeb(g, (float)((int)form.SubForm.effExplodeX_[i]), (float)((int)form.SubForm.effExplodeY_[i]), 101, animFrame);
					}
				}
			}
		}
		/// <summary>
		/// Resets a slot round: stopped reels, start button enabled, stop disabled, rank zero,
		/// result animation off (-1), and new items for all five reels. slotRankUp_ and
		/// slotEffectFrame_ must already hold at least five entries.
		/// </summary>
		public void InitGatyaSlot()
		{
			form.SubForm.slotStop_ = true;
			form.SubForm.slotStartFrame_ = 0;
			form.SubForm.slotStopFrame_ = 0;
			this.slotStopTimeSpeed_ = 0.0;
			form.SubForm.slotStopPlus_ = false;
			form.SubForm.slotStopMinus_ = false;
			this.slotScroll_ = 111;
			this.slotPrepare_ = true;
			this.slotResultNow_ = false;
			for (int i = 0; i < 5; i++)
			{
				this.slotRankUp_[i] = false;
			}
			this.InitSlotEffect();
			form.SubForm.slotStopAvailbale_ = false;
			form.SubForm.slotStartAvailbale_ = true;
			form.SubForm.slotStopType_ = 0;
			form.SubForm.slotRank_ = 0;
			form.SubForm.dontRankUpCount = 0;
			// InitSlotItem writes into the current arrays before SetAllSlotItem replaces each
			// reference with the array from GetNewSlotItem.
			this.InitSlotItem();
			this.SetAllSlotItem();
			form.SubForm.slotResultFrame_ = -1;
			this.slotSpeed_ = 0.0;
			form.SubForm.adjustEstimateScroll_ = true;
			form.SubForm.thisSlotGetInteriorName_ = string.Empty;
		}
		/// <summary>
		/// Sets entries 0 to 2 of every item array to -1; entry 3, the item id, is not changed. All
		/// five arrays must be non-null.
		/// </summary>
		public void InitSlotItem()
		{
			for (int i = 0; i < 3; i++)
			{
				form.SubForm.slotItem1_[i] = -1;
				form.SubForm.slotItem2_[i] = -1;
				form.SubForm.slotItem3_[i] = -1;
				form.SubForm.slotItem4_[i] = -1;
				form.SubForm.slotItem5_[i] = -1;
			}
		}
		public void SetAllSlotItem()
		{
			for (int i = 0; i < 5; i++)
			{
				this.SetSlotItem(i);
			}
		}
		/// <summary>
		/// Maps reel id 0-4 to slotItem1_ to slotItem5_ and replaces that reference; any other id
		/// does nothing. DrawGatya looks the arrays up again each row, so the new item shows on the
		/// next draw.
		/// </summary>
		public void SetSlotItem(int slotId)
		{
			switch (slotId)
			{
			case 0:
				form.SubForm.slotItem1_ = this.GetNewSlotItem(0);
				return;
			case 1:
				form.SubForm.slotItem2_ = this.GetNewSlotItem(1);
				return;
			case 2:
				form.SubForm.slotItem3_ = this.GetNewSlotItem(2);
				return;
			case 3:
				form.SubForm.slotItem4_ = this.GetNewSlotItem(3);
				return;
			case 4:
				form.SubForm.slotItem5_ = this.GetNewSlotItem(4);
				return;
			default:
				return;
			}
		}
		/// <summary>
		/// Returns false when any of the five reels has an item id (entry 3) from 49 through 53
		/// inclusive, and true otherwise. Every test runs, and the result can only change from true
		/// to false.
		/// </summary>
		public static bool CheckAddSlotInterior()
		{
			bool result = true;
			if (form.SubForm.slotItem1_[3] == 49)
			{
				result = false;
			}
			if (form.SubForm.slotItem1_[3] == 50)
			{
				result = false;
			}
			if (form.SubForm.slotItem1_[3] == 51)
			{
				result = false;
			}
			if (form.SubForm.slotItem1_[3] == 52)
			{
				result = false;
			}
			if (form.SubForm.slotItem1_[3] == 53)
			{
				result = false;
			}
			if (form.SubForm.slotItem2_[3] == 49)
			{
				result = false;
			}
			if (form.SubForm.slotItem2_[3] == 50)
			{
				result = false;
			}
			if (form.SubForm.slotItem2_[3] == 51)
			{
				result = false;
			}
			if (form.SubForm.slotItem2_[3] == 52)
			{
				result = false;
			}
			if (form.SubForm.slotItem2_[3] == 53)
			{
				result = false;
			}
			if (form.SubForm.slotItem3_[3] == 49)
			{
				result = false;
			}
			if (form.SubForm.slotItem3_[3] == 50)
			{
				result = false;
			}
			if (form.SubForm.slotItem3_[3] == 51)
			{
				result = false;
			}
			if (form.SubForm.slotItem3_[3] == 52)
			{
				result = false;
			}
			if (form.SubForm.slotItem3_[3] == 53)
			{
				result = false;
			}
			if (form.SubForm.slotItem4_[3] == 49)
			{
				result = false;
			}
			if (form.SubForm.slotItem4_[3] == 50)
			{
				result = false;
			}
			if (form.SubForm.slotItem4_[3] == 51)
			{
				result = false;
			}
			if (form.SubForm.slotItem4_[3] == 52)
			{
				result = false;
			}
			if (form.SubForm.slotItem4_[3] == 53)
			{
				result = false;
			}
			if (form.SubForm.slotItem5_[3] == 49)
			{
				result = false;
			}
			if (form.SubForm.slotItem5_[3] == 50)
			{
				result = false;
			}
			if (form.SubForm.slotItem5_[3] == 51)
			{
				result = false;
			}
			if (form.SubForm.slotItem5_[3] == 52)
			{
				result = false;
			}
			if (form.SubForm.slotItem5_[3] == 53)
			{
				result = false;
			}
			return result;
		}
		/// <summary>
		/// Returns false when any reel's item id is 54, and true otherwise.
		/// </summary>
		public static bool CheckAddSlotSousakuMaxUp()
		{
			bool result = true;
			if (form.SubForm.slotItem1_[3] == 54)
			{
				result = false;
			}
			if (form.SubForm.slotItem2_[3] == 54)
			{
				result = false;
			}
			if (form.SubForm.slotItem3_[3] == 54)
			{
				result = false;
			}
			if (form.SubForm.slotItem4_[3] == 54)
			{
				result = false;
			}
			if (form.SubForm.slotItem5_[3] == 54)
			{
				result = false;
			}
			return result;
		}
		public void DrawGatya(kairo.unity.ui.Graphics g)
		{
			string text = string.Empty;
			// Mode 1 uses the first title and pushes its one-time intro talk; flag 147 is set
			// right away so the talk is pushed only once. Any other mode value takes the SP branch
			// with flag 148.
			if (form.SubForm.gatyaMode_ == 1)
			{
				text = "レアパティくじ";
				if (!GameForm.flag_list[147])
				{
					base.Push(MakeTalkForm("ここでは<co=0066cc>プレミアムチケット</co>を使って大変レアなアイテムが当たります。\t最初の一回はタダでできるみたいなので、さっそく引いてみましょう!!"));
					GameForm.flag_list[147] = true;
				}
			}
			else
			{
				text = "SPパティくじ";
				if (!GameForm.flag_list[148])
				{
					base.Push(MakeTalkForm("こちらは<co=0066cc>SP</co>(シュガーポイント)を使って引くことができるくじになっています。\t<co=0066cc>SP</co>(シュガーポイント)はレシピを売却して得ることができますよ。"));
					GameForm.flag_list[148] = true;
				}
			}
			MyFormBase.apdat_.DrawWindow(g, 204, 210, 18, text);
			main.AppData.resCom_.DrawSeb(g, 0f, 54f, 367, 0);
			int originX = g.GetOriginX();
			int originY = g.GetOriginY();
			// Moves the origin so the slot area draws in local coordinates. The saved originX and
			// originY are restored at the end of the method.
			g.SetOrigin((float)(originX - 2), (float)(originY + 6 - this.slotStep - 6 - 5));
			this.DrawSlotRank(g);
			// The SP balance box appears only when type_ is TYPE_GATYA and the mode is 0; num and
			// num2 shift the whole box.
			if (this.type_ == TYPE_GATYA)
			{
				int num = 2;
				int num2 = -17;
				if (form.SubForm.gatyaMode_ == 0)
				{
					g.SetColor(255, 196, 59);
					g.FillRect((float)(169 + num), (float)(261 + num2), 46f, 27f);
					g.SetColor(255, 247, 178);
					g.FillRect((float)(170 + num), (float)(262 + num2), 44f, 25f);
					kairo.unity.ui.Font font = g.GetFont();
					font.SetSize(10, true);
					g.SetFont(font);
					g.SetColor(main.AppData.COLOR_TEXT_BLACK);
					g.DrawString(LF("9,,,"), "所持SP", (float)(192 + num), (float)(264 + num2), 2);
					font.SetSize(0, true);
					g.SetFont(font);
					MyFormBase.apdat_.DrawNumImage(g, 120, (long)MyFormBase.apdat_.GetRecyclePoint(), 192 + num, 276 + num2, 2);
				}
			}
			// Button choice: start available shows the start button for the current mode;
			// otherwise stop available shows STOP; if neither is set, no button is drawn.
			if (form.SubForm.slotStartAvailbale_)
			{
				if (form.SubForm.gatyaMode_ == 1)
				{
					if (form.SubForm.slotStartAvailbale_)
					{
						kairo.unity.ui.Font font2 = g.GetFont();
						font2.SetSize(10, true);
						g.SetFont(font2);
						// Until flag 142 is set, mode 1 shows the free first spin label with no
						// medal check.
						if (!GameForm.flag_list[142])
						{
							// frame_ / 10 % 2 switches the fill colour every 10 frames, making the
							// button blink.
							if (this.frame_ / 10 % 2 == 0)
							{
								g.SetColor(255, 255, 168);
							}
							else
							{
								g.SetColor(255, 237, 75);
							}
							g.FillRect(77f, 244f, 92f, 27f);
							g.SetColor(main.AppData.COLOR_TEXT_BLACK);
							g.DrawString("初回無料!!", 122f, 247f, 2);
							g.DrawString("スロットを回す", 124f, 260f, 2);
						}
						else
						{
							if (this.frame_ / 10 % 2 == 0)
							{
								g.SetColor(255, 255, 168);
							}
							else
							{
								g.SetColor(255, 237, 75);
							}
							// Greyed out when platinum medals are below TicketRate(3). The button
							// is still drawn, only its colour changes.
							if (MyFormBase.apdat_.GetPlatinumMedal() < main.AppData.TicketRate(3))
							{
								g.SetColor(160, 160, 160);
							}
							g.FillRect(77f, 244f, 92f, 27f);
							g.SetColor(main.AppData.COLOR_TEXT_BLACK);
							string text2 = MyFormBase.LT("    を３枚消費して");
							// Non-Japanese text goes through ReplaceRate with 3 before drawing.
							if (!MyFormBase.Jp())
							{
								text2 = main.AppData.ReplaceRate(text2, 3);
							}
							g.DrawString(LF(",+5"), text2, 123f, 247f, 2);
							g.DrawString(LF(",+3"), "スロットを回す", 124f, 260f, 2);
							main.AppData.resCom_.DrawSeb(g, 78f, 243f, 215);
						}
						font2.SetSize(0, true);
						g.SetFont(font2);
						main.AppData.resCom_.seb[6].Draw(g, 172f, 258f, main.AppData.resCom_.img, -1);
					}
				}
				else
				{
					if (form.SubForm.gatyaMode_ == 0 && form.SubForm.slotStartAvailbale_)
					{
						kairo.unity.ui.Font font3 = g.GetFont();
						font3.SetSize(10, true);
						g.SetFont(font3);
						if (this.frame_ / 10 % 2 == 0)
						{
							g.SetColor(255, 255, 168);
						}
						else
						{
							g.SetColor(255, 237, 75);
						}
						// Greyed out below 200 recycle points, the same cost shown on the label.
						if (MyFormBase.apdat_.GetRecyclePoint() < 200)
						{
							g.SetColor(160, 160, 160);
						}
						g.FillRect(77f, 244f, 92f, 27f);
						g.SetColor(main.AppData.COLOR_TEXT_BLACK);
						g.DrawString("200 SPで", 124f, 247f, 2);
						g.DrawString("スロットを回す", 124f, 260f, 2);
						font3.SetSize(0, true);
						g.SetFont(font3);
						main.AppData.resCom_.seb[6].Draw(g, 172f, 258f, main.AppData.resCom_.img, -1);
					}
				}
			}
			else
			{
				if (form.SubForm.slotStopAvailbale_)
				{
					if (form.SubForm.slotStopAvailbale_)
					{
						if (this.frame_ / 10 % 2 == 0)
						{
							g.SetColor(255, 86, 48);
						}
						else
						{
							g.SetColor(255, 40, 40);
						}
						g.FillRect(77f, 244f, 92f, 27f);
						g.SetColor(main.AppData.COLOR_TEXT_WHITE);
						g.DrawString("ＳＴＯＰ", 122f, 251f, 2);
					}
				}
			}
			// Ten rows over five items: row i shows item i % 5, so each item appears twice and the
			// wrapped reel has no gap.
			for (int i = 0; i < 10; i++)
			{
				// The clip is reset each row because the focused row can widen it below.
				g.SetClip(27f, (float)(this.slotStep * 3), 186f, (float)(this.slotStep * 5));
				int num3 = 0;
				int num4 = 0;
				// Result timeline for the focused row with frame f. For f 0-23, num3 = f*f/3
				// slides the row right (f=12 gives 48). For f 24-81, num3 = 600 - f*f/3 and num4 =
				// 93 drop the row lower and slide it back (f=42 gives 12; f=44 gives -45, clamped
				// to -20). For f 82-88, only the first rule applies, so f=82 gives 2241. From 89,
				// a bounce runs -128, -128, -64 and so on down to 0.
				if (form.SubForm.slotResultFrame_ >= 0 && i % 5 == this.GetGatyaSlotFocusId())
				{
					num3 = form.SubForm.slotResultFrame_ * form.SubForm.slotResultFrame_ / 3;
				}
				if (form.SubForm.slotResultFrame_ >= 24 && i % 5 == this.GetGatyaSlotFocusId() && form.SubForm.slotResultFrame_ < 82)
				{
					num3 = 600 - form.SubForm.slotResultFrame_ * form.SubForm.slotResultFrame_ / 3;
					num4 = 93;
					if (num3 <= -20)
					{
						num3 = -20;
					}
					g.SetClip(23f, (float)(this.slotStep * 6), 196f, (float)(this.slotStep * 10 - 1));
				}
				if (form.SubForm.slotResultFrame_ >= 89 && i % 5 == this.GetGatyaSlotFocusId())
				{
					// Frame offsets past 9 match no case, so num3 stays 0.
					int num5 = form.SubForm.slotResultFrame_ - 89;
					num3 = 0;
					switch (num5)
					{
					case 0:
						num3 = -128;
						break;
					case 1:
						num3 = -128;
						break;
					case 2:
						num3 = -64;
						break;
					case 3:
						num3 = -32;
						break;
					case 4:
						num3 = -16;
						break;
					case 5:
						num3 = -8;
						break;
					case 6:
						num3 = -4;
						break;
					case 7:
						num3 = -2;
						break;
					case 8:
						num3 = -1;
						break;
					case 9:
						num3 = 0;
						break;
					}
					if (num3 >= 0)
					{
						num3 = 0;
					}
				}
				// Row y: scroll plus i rows, minus two rows, wrapped over ten rows and moved down
				// 40. With slotStep 20, slotScroll_ 111 and i = 0 this is (111 - 40) % 200 + 40 =
				// 111. A non-negative scroll keeps y within 40 to 40 + 10*slotStep - 1.
				int num6 = this.slotScroll_ + i * this.slotStep - this.slotStep * 2;
				num6 = num6 % (this.slotStep * 10) + 40;
				// The blue highlight behind the focused row covers result frames 24 to 88
				// inclusive.
				if (form.SubForm.slotResultFrame_ >= 24 && form.SubForm.slotResultFrame_ <= 88 && i % 5 == this.GetGatyaSlotFocusId())
				{
					g.SetColor(57, 160, 255);
					g.FillRect((float)(49 + num3 - 5), (float)(num6 + num4 - 2), 240f, 31f);
				}
				main.AppData.resCom_.DrawSeb(g, (float)(49 + num3), (float)(num6 + num4), 363, i % 5);
				int num7 = i % 5;
				if (num7 == 0)
				{
					this.tempSlotItem = form.SubForm.slotItem1_;
				}
				else
				{
					if (num7 == 1)
					{
						this.tempSlotItem = form.SubForm.slotItem2_;
					}
					else
					{
						if (num7 == 2)
						{
							this.tempSlotItem = form.SubForm.slotItem3_;
						}
						else
						{
							if (num7 == 3)
							{
								this.tempSlotItem = form.SubForm.slotItem4_;
							}
							else
							{
								if (num7 == 4)
								{
									this.tempSlotItem = form.SubForm.slotItem5_;
								}
							}
						}
					}
				}
				if (num4 > 0)
				{
					g.SetColor(255, 255, 255);
					g.DrawString("獲得!!", (float)(200 + num3), (float)(num6 + 7 + num4));
				}
				// Entry 0 picks an effect icon frame: 0→2, 1→0, 2→3, 3→4, 4→1; any other value
				// draws no icon.
				int num8 = this.tempSlotItem[0];
				if (num8 == 0)
				{
					main.AppData.resEffect_.DrawSeb(g, (float)(81 + num3), (float)(num6 + 6 + num4), 52, 2);
				}
				else
				{
					if (num8 == 1)
					{
						main.AppData.resEffect_.DrawSeb(g, (float)(81 + num3), (float)(num6 + 6 + num4), 52, 0);
					}
					else
					{
						if (num8 == 2)
						{
							main.AppData.resEffect_.DrawSeb(g, (float)(81 + num3), (float)(num6 + 6 + num4), 52, 3);
						}
						else
						{
							if (num8 == 3)
							{
								main.AppData.resEffect_.DrawSeb(g, (float)(81 + num3), (float)(num6 + 6 + num4), 52, 4);
							}
							else
							{
								if (num8 == 4)
								{
									main.AppData.resEffect_.DrawSeb(g, (float)(81 + num3), (float)(num6 + 6 + num4), 52, 1);
								}
							}
						}
					}
				}
				// Entry 2 picks badge frame 0, 1 or 2; value 2 also draws one more sprite above
				// it, and other values draw nothing.
				int num9 = this.tempSlotItem[2];
				if (num9 == 0)
				{
					main.AppData.resCom_.DrawSeb(g, (float)(53 + num3), (float)(num6 + 7 + num4), 218, 0);
				}
				else
				{
					if (num9 == 1)
					{
						main.AppData.resCom_.DrawSeb(g, (float)(53 + num3), (float)(num6 + 7 + num4), 218, 1);
					}
					else
					{
						if (num9 == 2)
						{
							main.AppData.resCom_.DrawSeb(g, (float)(53 + num3), (float)(num6 + 7 + num4), 218, 2);
							main.AppData.resCom_.DrawSeb(g, (float)(53 + num3 + 1), (float)(num6 + 7 + num4 - 6), 386);
						}
					}
				}
				kairo.unity.ui.Font font4 = g.GetFont();
				font4.SetSize(10, true);
				g.SetFont(font4);
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				string name = data.GatyaItem.GetName(this.tempSlotItem[3]);
				// Non-Japanese names are laid out in a 75 by 25 box shifted up 8 pixels; Japanese
				// names are drawn as one line.
				if (!MyFormBase.Jp())
				{
					kairo.unity.ui.TextLayout.Draw(LF("8"), g, name, (float)(32 + num3 + 53 + 2 + 1 + 10), (float)(num6 + 9 + num4 - 8), 75f, 25f, main.AppData.COLOR_TEXT_BLACK, 0, 34);
				}
				else
				{
					g.DrawString2(LF("8"), name, (float)(81 + num3 + 53 + 2 + 1), (float)(num6 + 9 + num4), 2);
				}
				font4.SetSize(0, true);
				g.SetFont(font4);
				if (this.slotRankUp_[i % 5])
				{
					if (form.SubForm.slotRank_ < 9)
					{
						main.AppData.resCom_.DrawSeb(g, (float)(47 + num3), (float)(num6 - 2 + 1 + num4), 365, 0);
					}
				}
				// Effect sprites use a fixed x of 55 and do not follow the row's num3 slide or
				// num4 drop.
				if (this.slotEffectFrame_[i % 5] > 0)
				{
					int num10 = this.slotEffectFrame_[i % 5] - 1;
					main.AppData.resEffect_.DrawSeb(g, 55f, (float)(num6 - 2 + 4), 3, num10 / 3);
				}
			}
			g.ClearClip();
			if (!this.slotPrepare_)
			{
				// Overlay alpha grows by 14 per start frame and caps at 157: frame 5 gives 70,
				// frame 12 would give 168 and is capped.
				int num11 = form.SubForm.slotStartFrame_ * 14;
				if (num11 >= 157)
				{
					num11 = 157;
				}
				g.SetRenderMode(1, num11, 255 - num11);
				main.AppData.resCom_.DrawSeb(g, 49f, 90f, 366, 0);
				g.SetRenderMode(0, 255, 0);
			}
			// While the reels run, the frame overlay blinks between sub-frames 6 and 7 every 8
			// frames when slotResultNow_ is set, and otherwise stays on 6.
			if (!form.SubForm.slotStartAvailbale_)
			{
				if (this.slotResultNow_)
				{
					int num12 = this.frame_ / 8 % 2;
					main.AppData.resCom_.DrawSeb(g, 49f, (float)(this.slotStep * 5 + 1), 363, 6 + num12);
				}
				else
				{
					main.AppData.resCom_.DrawSeb(g, 49f, (float)(this.slotStep * 5 + 1), 363, 6);
				}
			}
			surface.GameView.AddTouch(2);
			g.SetOrigin((float)originX, (float)originY);
		}
		/// <summary>
		/// Returns which item (0-4) lines up with the focus line, using the same i % 5 numbering as
		/// DrawGatya's rows. Example with slotScroll_ 111 and slotStep 20: (119 / 20) % 5 = 0, then
		/// 4 - 0 = 4, plus 1 = 5, and 5 % 5 = 0.
		/// </summary>
		public int GetGatyaSlotFocusId()
		{
			int focusId = (this.slotScroll_ + 8) / this.slotStep % 5;
			focusId = 4 - focusId;
			focusId++;
			return focusId % 5;
		}
		/// <summary>
		/// Sets all five per-item effect counters to zero, so no slot effect is drawn until one is
		/// set again.
		/// </summary>
		public void InitSlotEffect()
		{
			for (int i = 0; i < 5; i++)
			{
				this.slotEffectFrame_[i] = 0;
			}
		}
	}
}
