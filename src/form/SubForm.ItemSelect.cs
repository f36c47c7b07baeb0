/*
 * Draws three selection windows of a paged sub-form: a list of items that can be composed, the
 * list of held items, and a picker for sales places. Each window reads shared selection state
 * (page_, equipSelect_, scrollPageNow_, frame_), sets pageMaxNow_ from the data it lists at six
 * rows per page, draws the rows, and registers touch regions through GameView.AddTouch; the ids
 * packed into those regions are handled by input code elsewhere. The two list windows move the
 * graphics origin and put it back before returning. Each stat number is drawn as a magnitude, with
 * its sign shown by the color id.
 */
using main;
using Dt = data.DataText;
using kairo.unity.surface;
using kairo.unity.ui;

namespace form
{
public partial class SubForm : MyFormBase, java.lang.JRunnable
{
	/// <summary>
	/// Draws the composition list: candidate ids come from GetCompositionEstimateList, and the
	/// selected row also shows its caption and weight.
	/// </summary>
	public void DrawSelectCompositionWindow(kairo.unity.ui.Graphics g)
	{
		// Flag 129 limits the explanatory talk to the first visit; it is set right after the push,
		// so later draws skip it.
		if (!GameForm.flag_list[129])
		{
			Push(MakeTalkForm("ここでは所持しているｱｲﾃﾑを元に、新たなるｱｲﾃﾑを作りだすことが出来ます。\t欲しいｱｲﾃﾑを選択すると必要な材料が表示されますよ。"));
			GameForm.flag_list[129] = true;
		}
		int cox = g.GetOriginX();
		int coy = g.GetOriginY();
		int dplus = 0;
		// dplus is 0, so the origin is set to its current value and later coordinates stay
		// relative to the caller's origin.
		g.SetOrigin(cox, coy + dplus);
		// pageMaxNow_ is only recomputed further down, so this title uses the value stored by the
		// previous draw.
		if (pageMaxNow_ == 0)
		{
			apdat_.DrawWindow(g, 222, 180, 12, "どれを作りますか？");
		}
		else
		{
			// LT fills <0> and <1> from tab-separated values; page_ is zero-based, hence the +1 on
			// both numbers.
			apdat_.DrawWindow(g, 222, 180, 12, LT("どれを作りますか？<0>/<1>", page_ + 1 + "\t" + (pageMaxNow_ + 1)));
		}
		apdat_.DrawBox(g, 18, 78, 220, 199);
		int yplus = 0;
		int inter = 18;
		yplus = -10;
		g.SetColor(main.AppData.COLOR_TEXT_BLUE);
		g.DrawString("名称", 26, 63);
		g.DrawString(LF(",-5"), "所持", 113, 63);
		int yplus2 = -1;
		if (Jp())
		{
			// Three header icons (seb 62, frames 0–2) head the stat columns drawn at x 163, 188
			// and 213; the non-Japanese layout shifts the second and third icons right.
			main.AppData.resEffect_.DrawSeb(g, 143, 64, 62, 0);
			main.AppData.resEffect_.DrawSeb(g, 168, 64, 62, 1);
			main.AppData.resEffect_.DrawSeb(g, 193, 64, 62, 2);
		}
		else
		{
			main.AppData.resEffect_.DrawSeb(g, 145, 64, 62, 0);
			main.AppData.resEffect_.DrawSeb(g, 175, 64, 62, 1);
			main.AppData.resEffect_.DrawSeb(g, 200, 64, 62, 2);
		}
		// A non-zero tempScrollPageNow_ is a pending scroll page: it is copied into scrollPageNow_
		// once and then cleared, so 0 means nothing is pending.
		if (tempScrollPageNow_ != 0)
		{
			scrollPageNow_ = tempScrollPageNow_;
			tempScrollPageNow_ = 0;
		}
		// The list ends at the first -1 or at the end of the array. The loop below counts the
		// entries before that point.
		int[] listSpTemp = data.MoveItem.GetCompositionEstimateList();
		int howHavingAmount = 0;
		int hoge = 0;
		for (int i = 0; i < listSpTemp.Length; i++)
		{
			if (listSpTemp[i] == -1)
			{
				break;
			}
			hoge++;
		}
		howHavingAmount = hoge;
		// Last page index, zero-based. For example, 13 candidates give (13-1)/6 = 2 (pages 0–2), 6
		// give 0, and 0 give (-1)/6 = 0 because C# integer division truncates toward zero.
		pageMaxNow_ = (howHavingAmount - 1) / 6;
		int max = 6;
		int moveIndex = 0;
		// i is the absolute list index for the current page and moveIndex is the row within the
		// page (0–5), which sets the y position.
		for (int i = page_ * 6; i < page_ * 6 + max; i++)
		{
			// With no candidates, the message is drawn once and the loop stops before any row or
			// touch is added.
			if (howHavingAmount <= 0)
			{
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString("合成ｱｲﾃﾑ候補がありません", 120, 90 + yplus2 + 44, 2);
				break;
			}
			if (i >= howHavingAmount)
			{
				break;
			}
			g.SetColor(main.AppData.COLOR_SELECT_FILL);
			// The selection fill is drawn only while no use-item effect is running
			// (useItemEffectFrame_ == 0).
			if (i == equipSelect_ && useItemEffectFrame_ == 0)
			{
				g.FillRect(25, 90 + moveIndex * inter - 3 + yplus2 - 1, 190, 18);
			}
			// Only entries whose CheckCompItemKind is 0 get stat numbers and a held count; other
			// entries get only a rarity gauge and a name.
			if (data.MoveItem.CheckCompItemKind(listSpTemp[i]) == 0)
			{
				var mi = new data.MoveItem(listSpTemp[i]);
				mi.Update();
				int sta = mi.stamina_;
				int ch = mi.charm_;
				int ku = mi.kutikomi_;
				int colId = 0;
				// Sign maps to color id: zero → 210, positive → 212, negative → 211 with the sign
				// flipped. For example, a stamina of -3 is drawn as 3 in color 211. Charm and
				// kutikomi use the same mapping below.
				if (sta == 0)
				{
					colId = 210;
				}
				else
				{
					if (sta > 0)
					{
						colId = 212;
					}
					else
					{
						if (sta < 0)
						{
							sta *= -1;
							colId = 211;
						}
					}
				}
				main.AppData.GetInstance().DrawNumImage(g, colId, sta, 163, 100 + yplus + moveIndex * inter + yplus2, 4);
				if (ch == 0)
				{
					colId = 210;
				}
				else
				{
					if (ch > 0)
					{
						colId = 212;
					}
					else
					{
						if (ch < 0)
						{
							ch *= -1;
							colId = 211;
						}
					}
				}
				main.AppData.GetInstance().DrawNumImage(g, colId, ch, 188, 100 + yplus + moveIndex * inter + yplus2, 4);
				if (ku == 0)
				{
					colId = 210;
				}
				else
				{
					if (ku > 0)
					{
						colId = 212;
					}
					else
					{
						if (ku < 0)
						{
							ku *= -1;
							colId = 211;
						}
					}
				}
				main.AppData.GetInstance().DrawNumImage(g, colId, ku, 213, 100 + yplus + moveIndex * inter + yplus2, 4);
				// The held count is looked up by item id in haveEquipItemAll_, not taken from the
				// MoveItem instance.
				int heldAmount = GameForm.haveEquipItemAll_[mi.id_];
				main.AppData.GetInstance().DrawNumImage(g, 58, heldAmount, 129, 98 + yplus + moveIndex * inter + yplus2 + 2, 2);
				main.AppData.resCom_.DrawSeb(g, 113, 98 + yplus + moveIndex * inter + yplus2 + 2 + 1, 274);
			}
			int rare = 0;
			// Ids up to 58 take their rarity from GetRare, and higher ids from GetRareComp.
			if (listSpTemp[i] <= 58)
			{
				rare = data.MoveItem.GetRare(listSpTemp[i]);
			}
			else
			{
				rare = data.MoveItem.GetRareComp(listSpTemp[i]);
			}
			int rareLeft = 28;
			int rareTop = moveIndex * inter + TYPE_SPECIAL_MINI_USE_ITEM_BONUS - 2 + yplus2 - 4 + 16 - 3 - 13;
			DrawRareGauge(g, rare, rareLeft, rareTop);
			// The name is drawn black when CheckCompositable returns true and gray (173,173,173)
			// otherwise.
			if (CheckCompositable(listSpTemp[i]))
			{
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			}
			else
			{
				g.SetColor(173, 173, 173);
			}
			g.DrawString(LF("9"), data.MoveItem.GetCompName(listSpTemp[i]), 28, moveIndex * inter + TYPE_SPECIAL_MINI_USE_ITEM_BONUS - 2 + yplus2 + 2);
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			// moveIndex + page_*6 equals i, so this block runs only for the selected row. It draws
			// the caption at the bottom, the cursor and the weight.
			if (moveIndex + page_ * 6 == equipSelect_)
			{
				string caption = data.MoveItem.GetCaption(listSpTemp[i]);
				g.DrawString2(LF("9,,+1"), caption, 130, 203, 2);
				if (useItemEffectFrame_ == 0)
				{
					main.AppData.resCom_.seb[6].Draw(g, 221, 97 + inter * moveIndex - 1, main.AppData.resCom_.img, -1);
				}
				int wleft = 18;
				int wtop = 200;
				main.AppData.resEffect_.DrawSeb(g, wleft, wtop, 40, 1);
				main.AppData.resCom_.DrawSeb(g, wleft + 2, wtop + 11, 239, 0);
				int weight = data.MoveItem.GetWeight(listSpTemp[i]);
				int weightColId = 0;
				// A positive weight uses color 192. Zero or negative uses 162 with the sign
				// flipped, so 0 is drawn as 0 in color 162.
				if (weight > 0)
				{
					weightColId = 192;
				}
				else
				{
					weight *= -1;
					weightColId = 162;
				}
				main.AppData.GetInstance().DrawNumImage(g, weightColId, weight, wleft + 8 + 2, wtop + 1, 2);
			}
			// The touch id puts 0xf above bit 16 and the absolute index i in the low 16 bits. For
			// example, i = 7 gives 0xF0007.
			if (useItemEffectFrame_ == 0)
			{
				// The first row gets a larger third margin (15), and the last visible row (row 5
				// or the final item) a larger fourth margin. This widens the hit area at the top
				// and bottom edges of the list.
				if (moveIndex == 0)
				{
					surface.GameView.AddTouch(g, 10, 25, moveIndex * inter + TYPE_SPECIAL_MINI_USE_ITEM_BONUS - 3 + yplus2 - 2, 190, 16, (0xf << 16) | i, TouchOption.Create(16).Margin(50, 50, 15, 2));
				}
				else
				{
					if (moveIndex == 5 || i == howHavingAmount - 1)
					{
						surface.GameView.AddTouch(g, 10, 25, moveIndex * inter + TYPE_SPECIAL_MINI_USE_ITEM_BONUS - 3 + yplus2 - 2, 190, 16, (0xf << 16) | i, TouchOption.Create(16).Margin(50, 50, 2, 15));
					}
					else
					{
						surface.GameView.AddTouch(g, 10, 25, moveIndex * inter + TYPE_SPECIAL_MINI_USE_ITEM_BONUS - 3 + yplus2 - 2, 190, 16, (0xf << 16) | i, TouchOption.Create(16).Margin(50, 50, 2, 2));
					}
				}
			}
			moveIndex++;
		}
		// Page arrows appear only when there are at least two pages. frame_ % 20 / 5 steps through
		// 0–3 to make them sway.
		if (pageMaxNow_ >= 1)
		{
			surface.GameView.AddTouch(g, 1, 120 - ARROR_WIDTH - 6 - frame_ % 20 / 5, 49, main.AppData.resCom_.seb[16], 3, 16);
			surface.GameView.AddTouch(g, 1, 120 + ARROR_WIDTH + 3 + frame_ % 20 / 5, 49, main.AppData.resCom_.seb[16], 2, 18);
		}
		// Restores the caller's origin so later drawing is not shifted.
		g.SetOrigin(cox, coy);
	}

	/// <summary>
	/// Same as the two-argument overload with no vertical offset.
	/// </summary>
	public void DrawSelectEquipWindow(kairo.unity.ui.Graphics g)
	{
		DrawSelectEquipWindow(g, 0);
	}

	/// <summary>
	/// Draws the window frame and box (notDrawWindow = false).
	/// </summary>
	public void DrawSelectEquipWindow(kairo.unity.ui.Graphics g, int off_y)
	{
		DrawSelectEquipWindow(g, off_y, false);
	}

	/// <summary>
	/// Does nothing while a use-item effect runs or amount selection is open. The page count comes
	/// from the number of ids in haveEquipItemAll_ with a positive count, and the rows are read by
	/// absolute index from haveEquipItemTemp_.
	/// </summary>
	public void DrawSelectEquipWindow(kairo.unity.ui.Graphics g, int off_y, bool notDrawWindow)
	{
		if (useItemEffectFrame_ != 0 || itemAmountSelect_)
		{
			return;
		}
		int howHavingAmount = 0;
		for (int i = 0; i < GameForm.haveEquipItemAll_.Length; i++)
		{
			if (GameForm.haveEquipItemAll_[i] > 0)
			{
				howHavingAmount++;
			}
		}
		// Same zero-based page math as the composition list: for example, 7 held kinds give
		// (7-1)/6 = 1, which is two pages.
		pageMaxNow_ = (howHavingAmount - 1) / 6;
		int cox = g.GetOriginX();
		int coy = g.GetOriginY();
		g.SetOrigin(cox, coy + off_y);
		// With notDrawWindow set, the frame and box are skipped. A black inline title with its own
		// page counter is drawn instead, and sp moves the header row down one pixel.
		if (!notDrawWindow)
		{
			if (pageMaxNow_ == 0)
			{
				apdat_.DrawWindow(g, 222, 180, 12, "所持ｱｲﾃﾑ一覧");
			}
			else
			{
				apdat_.DrawWindow(g, 222, 180, 12, LT("所持ｱｲﾃﾑ一覧 <0>/<1>", page_ + 1 + "\t" + (pageMaxNow_ + 1)));
			}
			apdat_.DrawBox(g, 18, 78, 220, 199);
		}
		int yplus = 0;
		int inter = 18;
		yplus = -10;
		g.SetColor(main.AppData.COLOR_TEXT_BLUE);
		int sp = 0;
		if (notDrawWindow)
		{
			sp = 1;
		}
		if (!notDrawWindow)
		{
			g.DrawString("名称", 26, 63);
		}
		else
		{
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			if (pageMaxNow_ == 0)
			{
				g.DrawString("所持ｱｲﾃﾑ", 68, 63 + sp, 2);
			}
			else
			{
				g.DrawString(MyFormBase.LT("所持ｱｲﾃﾑ <0>/<1>", page_ + 1 + "\t" + (pageMaxNow_ + 1)), 68, 63 + sp, 2);
			}
		}
		if (!notDrawWindow)
		{
			g.DrawString(LF(",-5"), "所持", 113, 63 + sp);
		}
		int yplus2 = -1;
		if (Jp())
		{
			main.AppData.resEffect_.DrawSeb(g, 143, 63 + sp + 1, 62, 0);
			main.AppData.resEffect_.DrawSeb(g, 168, 63 + sp + 1, 62, 1);
			main.AppData.resEffect_.DrawSeb(g, 193, 63 + sp + 1, 62, 2);
		}
		else
		{
			main.AppData.resEffect_.DrawSeb(g, 145, 63 + sp + 1, 62, 0);
			main.AppData.resEffect_.DrawSeb(g, 175, 63 + sp + 1, 62, 1);
			main.AppData.resEffect_.DrawSeb(g, 200, 63 + sp + 1, 62, 2);
		}
		if (tempScrollPageNow_ != 0)
		{
			scrollPageNow_ = tempScrollPageNow_;
			tempScrollPageNow_ = 0;
		}
		int max = 6;
		int moveIndex = 0;
		for (int i = page_ * 6; i < page_ * 6 + max; i++)
		{
			if (GameForm.haveEquipItemTemp_.Size() <= 0)
			{
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString("何も持っていません", 120, 90 + yplus2 + 44, 2);
				break;
			}
			if (i >= GameForm.haveEquipItemTemp_.Size())
			{
				break;
			}
			var mi = (data.MoveItem)GameForm.haveEquipItemTemp_.ElementAt(i);
			mi.Update();
			int sta = mi.stamina_;
			int ch = mi.charm_;
			int ku = mi.kutikomi_;
			int colId = 0;
			// Row backgrounds alternate between two shades by the parity of the absolute index, so
			// the pattern continues across pages.
			if (i % 2 == 0)
			{
				g.SetColor(255, 229, 213);
				g.FillRect(24, 90 + moveIndex * inter - 3 + yplus2 - 1, 192, 18);
			}
			else
			{
				g.SetColor(255, 245, 239);
				g.FillRect(24, 90 + moveIndex * inter - 3 + yplus2 - 1, 192, 18);
			}
			g.SetColor(main.AppData.COLOR_SELECT_FILL);
			// The selection fill is painted over the stripe for the selected row.
			if (i == equipSelect_ && useItemEffectFrame_ == 0)
			{
				g.FillRect(24, 90 + moveIndex * inter - 3 + yplus2 - 1, 192, 18);
			}
			// Rows whose id passes CheckItemEquip get a marker at x = 10, left of the name.
			if (CheckItemEquip(mi.id_))
			{
				main.AppData.resEffect_.DrawSeb(g, 10, moveIndex * inter + TYPE_SPECIAL_MINI_USE_ITEM_BONUS - 3 + yplus2, 52, 0);
			}
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			g.DrawString(LF("9"), mi.name_, 28, moveIndex * inter + TYPE_SPECIAL_MINI_USE_ITEM_BONUS - 2 + yplus2 - 3 + 5);
			int rare = data.MoveItem.GetRare(mi.id_);
			int rareLeft = 28;
			int rareTop = moveIndex * inter + TYPE_SPECIAL_MINI_USE_ITEM_BONUS - 2 + yplus2 - 4 + 16 - 3 - 13;
			DrawRareGauge(g, rare, rareLeft, rareTop);
			// Here the held count comes from the list entry's amount_, not from haveEquipItemAll_.
			int heldAmount = mi.amount_;
			main.AppData.GetInstance().DrawNumImage(g, 58, heldAmount, 129, 98 + yplus + moveIndex * inter + yplus2 + 2, 2);
			main.AppData.resCom_.DrawSeb(g, 113, 98 + yplus + moveIndex * inter + yplus2 + 2 + 1, 274);
			if (sta == 0)
			{
				colId = 210;
			}
			else
			{
				if (sta > 0)
				{
					colId = 212;
				}
				else
				{
					if (sta < 0)
					{
						sta *= -1;
						colId = 211;
					}
				}
			}
			main.AppData.GetInstance().DrawNumImage(g, colId, sta, 163, 100 + yplus + moveIndex * inter + yplus2, 4);
			if (ch == 0)
			{
				colId = 210;
			}
			else
			{
				if (ch > 0)
				{
					colId = 212;
				}
				else
				{
					if (ch < 0)
					{
						ch *= -1;
						colId = 211;
					}
				}
			}
			main.AppData.GetInstance().DrawNumImage(g, colId, ch, 188, 100 + yplus + moveIndex * inter + yplus2, 4);
			if (ku == 0)
			{
				colId = 210;
			}
			else
			{
				if (ku > 0)
				{
					colId = 212;
				}
				else
				{
					if (ku < 0)
					{
						ku *= -1;
						colId = 211;
					}
				}
			}
			main.AppData.GetInstance().DrawNumImage(g, colId, ku, 213, 100 + yplus + moveIndex * inter + yplus2, 4);
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			// Selected-row extras match the composition list; the caption is drawn one pixel lower
			// (y 204).
			if (moveIndex + page_ * 6 == equipSelect_)
			{
				string caption = data.MoveItem.GetCaption(mi.id_);
				g.DrawString2(LF("9,,+1"), caption, 130, 204, 2);
				if (useItemEffectFrame_ == 0)
				{
					main.AppData.resCom_.seb[6].Draw(g, 221, 97 + inter * moveIndex - 1, main.AppData.resCom_.img, -1);
				}
				int wleft = 18;
				int wtop = 200;
				main.AppData.resEffect_.DrawSeb(g, wleft, wtop, 40, 1);
				main.AppData.resCom_.DrawSeb(g, wleft + 2, wtop + 11, 239, 0);
				int weight = data.MoveItem.GetWeight(mi.id_);
				int weightColId = 0;
				if (weight > 0)
				{
					weightColId = 192;
				}
				else
				{
					weight *= -1;
					weightColId = 162;
				}
				main.AppData.GetInstance().DrawNumImage(g, weightColId, weight, wleft + 8 + 2, wtop + 1, 2);
			}
			if (!itemAmountSelect_ && useItemEffectFrame_ == 0)
			{
				// Uses the same id packing (0xf << 16 | i) as the composition rows, with a
				// 17-pixel-high region and no extra margins.
				surface.GameView.AddTouch(g, 11, 25, moveIndex * inter + TYPE_SPECIAL_MINI_USE_ITEM_BONUS - 3 + yplus2 - 2 - 1, 190, 17, (0xf << 16) | i, TouchOption.Create(16));
			}
			moveIndex++;
		}
		if (!itemAmountSelect_ && useItemEffectFrame_ == 0 && pageMaxNow_ >= 1)
		{
			// The variant without a window registers larger 60×36 arrow regions under the single
			// action 1 << 17, told apart by their extended values. The framed variant uses the
			// arrow sprite regions with values 3/16 and 2/18.
			if (notDrawWindow)
			{
				surface.GameView.AddTouch(g, 28, 120 - ARROR_WIDTH - 6 - frame_ % 20 / 5 - 18 - 15, 52, 60, 36, (1 << 17), TouchOption.Create(4).ExtendValues(65552).Margin(50, 70, 100, -7));
				surface.GameView.AddTouch(g, 27, 120 + ARROR_WIDTH + 3 + frame_ % 20 / 5 + 18 - 15, 52, 60, 36, (1 << 17), TouchOption.Create(4).ExtendValues(65554).Margin(90, 50, 100, -7));
			}
			else
			{
				surface.GameView.AddTouch(g, 1, 120 - ARROR_WIDTH - 6 - frame_ % 20 / 5, 49, main.AppData.resCom_.seb[16], 3, 16);
				surface.GameView.AddTouch(g, 1, 120 + ARROR_WIDTH + 3 + frame_ % 20 / 5, 49, main.AppData.resCom_.seb[16], 2, 18);
			}
		}
		g.SetOrigin(cox, coy);
	}

	/// <summary>
	/// pos is the number of places available at the next sales level plus one, capped at 12. pos2
	/// is the total shown in the title: 11 becomes 10 and anything above 11 becomes 11. For
	/// example, pos 12 shows "/11" and pos 11 shows "/10".
	/// </summary>
	public void DrawSelectPlaceWindow(kairo.unity.ui.Graphics g)
	{
		int pos = GameForm.GetMoveAvailPlaceAmount(GameForm.GetMoveSaleLv() + 1);
		pos++;
		if (pos > 12)
		{
			pos = 12;
		}
		int pos2 = pos;
		if (pos2 == 11)
		{
			pos2 = 10;
		}
		if (pos2 > 11)
		{
			pos2 = 11;
		}
		apdat_.DrawWindow(g, 220, 180, 10, LT("営業場所選択 <0>/<1>", (thisPlaceIdSelect_ + 1) + "\t" + pos2));
		apdat_.DrawBox(g, 18, 78, 220, 199);
		g.SetColor(main.AppData.COLOR_TEXT_BLACK);
		string placeName = data.MoveSellOccurence.GetPlaceName(thisPlaceIdSelect_);
		string placeCaption = data.MoveSellOccurence.GetPlaceCaption(thisPlaceIdSelect_);
		bool lockFlag = false;
		// A place is locked when its index + 1 >= pos. For example, with pos = 3, indexes 0 and 1
		// are open and 2 is locked.
		if (thisPlaceIdSelect_ + 1 >= pos)
		{
			lockFlag = true;
		}
		if (lockFlag)
		{
			string work = string.Empty;
			// The unlock message is chosen by pos2. For pos2 values with no case (1, 11 or more),
			// work stays empty and no requirement is shown.
			switch (pos2)
			{
				case 2:
					work = LT("<3の売上げ到達時、以下の場所が解放されます>", 3L);
					break;
				
				case 3:
					work = LT("<5の売上げ到達時、以下の場所が解放されます>", 5L);
					break;
				
				case 4:
					work = LT("<9の売上げ到達時、以下の場所が解放されます>", 9L);
					break;
				
				case 5:
					work = LT("<16の売上げ到達時、以下の場所が解放されます>", 16L);
					break;
				
				case 6:
					work = LT("<21の売上げ到達時、以下の場所が解放されます>", 21L);
					break;
				
				case 7:
					work = LT("<25の売上げ到達時、以下の場所が解放されます>", 25L);
					break;
				
				case 8:
					work = LT("<29の売上げ到達時、以下の場所が解放されます>", 29L);
					break;
				
				case 9:
					work = LT("<36の売上げ到達時、以下の場所が解放されます>", 36L);
					break;
				
				case 10:
					work = LT("<41の売上げ到達時、以下の場所が解放されます>", 41L);
					break;
			}
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			g.DrawString(work, 120, 134, 2);
			g.DrawString("？？？？", 120, 63, 2);
			g.SetColor(main.AppData.COLOR_TEXT_GRAY);
			// A locked place shows a gray "決定する" and registers no confirm touch.
			g.DrawString("決定する", 120, 203, 2);
		}
		else
		{
			// scrollValue_ 0 shows the place overview. Any other value n shows customer page n,
			// using nowPlaceAppearCustomer_[n-1].
			if (scrollValue_ == 0)
			{
				g.DrawString(placeName, 120, 63, 2);
				g.SetColor(174, 148, 86);
				g.FillRect(98, 86, 95, 22);
				g.SetColor(241, 226, 188);
				g.FillRect(99, 87, 93, 20);
				g.SetColor(255, 255, 255);
				g.FillRect(100, 88, 91, 18);
				if (Jp())
				{
					main.AppData.resCom_.DrawSeb(g, 106, 90, 240);
				}
				else
				{
					main.AppData.resCom_.DrawSeb(g, 140, 90, 240);
				}
				int ach = CulcMoveSellPlaceAchievement(thisPlaceIdSelect_);
				int colId2 = 0;
				int sp = 0;
				// An achievement of exactly 100 uses color 93, drawn one pixel higher; other
				// values use 58.
				if (ach == 100)
				{
					colId2 = 93;
					sp = -1;
				}
				else
				{
					colId2 = 58;
				}
				if (Jp())
				{
					main.AppData.GetInstance().DrawNumImage(g, colId2, ach, 171, TYPE_SPECIAL_MINI_USE_ITEM_BONUS + sp, 4);
				}
				else
				{
					main.AppData.GetInstance().DrawNumImage(g, colId2, ach, 135, TYPE_SPECIAL_MINI_USE_ITEM_BONUS + sp, 4);
				}
				if (Jp())
				{
					main.AppData.resCom_.DrawSeb(g, 173, 90, 240, 1);
				}
				apdat_.DrawHasen(g, 81, 113, 135, 1);
				g.SetColor(main.AppData.COLOR_SELECT_FILL);
				g.FillRect(84, 201, 70, 15);
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString("決定する", 120, 203, 2);
				main.AppData.resCom_.seb[6].Draw(g, 157, 209, main.AppData.resCom_.img, -1);
				int tx = 40;
				int ty = 30;
				// The confirm touch (id 2) is an 80×30 box centered at (120, 209), over the "決定する"
				// label.
				surface.GameView.AddTouch(g, 2, 120 - tx, 209 - ty / 2, tx * 2, ty);
				main.AppData.resBack_.DrawSeb(g, 30, 82, 0, thisPlaceIdSelect_);
				g.SetColor(241, 226, 188);
				g.FillRect(25, 161, 189, 35);
				g.SetColor(174, 148, 86);
				g.FillRect(26, 162, 187, 33);
				g.SetColor(255, 255, 255);
				g.FillRect(27, 163, 185, 31);
				g.SetColor(254, 249, 237);
				g.FillRect(28, 164, 183, 29);
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				// For non-Japanese text the font shrinks to size 10 for the caption. The size is
				// restored right after, so later text keeps the original size.
				Font font = g.GetFont(null);
				int originalSize = font.GetSize();
				if (!Jp())
				{
					font.SetSize(10, true);
					g.SetFont(font);
				}
				TextLayout.Draw(g, placeCaption, 28, 166, 182, 44, Graphics.GetColorOfRGB(37, 35, 35), 2, 18);
				font.SetSize(originalSize, true);
				g.SetFont(font);
				main.AppData.resEffect_.DrawSeb(g, 83, 116, 81);
				// thisPlaceIdSelect_ must be 0–10 here and the chosen table must hold at least
				// five values. Otherwise hp stays empty and the indexing below throws.
				int[] hp = new int[0];
				switch (thisPlaceIdSelect_)
				{
					case 0:
						hp = data.MoveSellOccurence.KUTIKOMI_LV_NEED_1;
						break;
					
					case 1:
						hp = data.MoveSellOccurence.KUTIKOMI_LV_NEED_2;
						break;
					
					case 2:
						hp = data.MoveSellOccurence.KUTIKOMI_LV_NEED_3;
						break;
					
					case 3:
						hp = data.MoveSellOccurence.KUTIKOMI_LV_NEED_4;
						break;
					
					case 4:
						hp = data.MoveSellOccurence.KUTIKOMI_LV_NEED_5;
						break;
					
					case 5:
						hp = data.MoveSellOccurence.KUTIKOMI_LV_NEED_6;
						break;
					
					case 6:
						hp = data.MoveSellOccurence.KUTIKOMI_LV_NEED_7;
						break;
					
					case 7:
						hp = data.MoveSellOccurence.KUTIKOMI_LV_NEED_8;
						break;
					
					case 8:
						hp = data.MoveSellOccurence.KUTIKOMI_LV_NEED_9;
						break;
					
					case 9:
						hp = data.MoveSellOccurence.KUTIKOMI_LV_NEED_10;
						break;
					
					case 10:
						hp = data.MoveSellOccurence.KUTIKOMI_LV_NEED_11;
						break;
				}
				main.AppData.GetInstance().DrawNumImage(g, 214, hp[0], 97, 145, 2);
				main.AppData.GetInstance().DrawNumImage(g, 214, hp[1], 121, 145, 2);
				main.AppData.GetInstance().DrawNumImage(g, 214, hp[2], 145, 145, 2);
				main.AppData.GetInstance().DrawNumImage(g, 214, hp[3], 169, 145, 2);
				main.AppData.GetInstance().DrawNumImage(g, 214, hp[4], 193, 145, 2);
			}
			else
			{
				int customerPageIdx = scrollValue_ - 1;
				int appearCustomerId = nowPlaceAppearCustomer_[customerPageIdx];
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString(LT("<0>の客層 <1>/<2>", placeName + "\t" + (customerPageIdx + 1) + "\t" + scrollMax_), 120, 63, 2);
				DrawAppearCustomerInfo(g, thisPlaceIdSelect_, appearCustomerId);
			}
			int vx = 223;
			int vy = 79;
			int vlength = 120;
			int vwidth = 4;
			// The scroll bar is drawn on both the overview and the customer pages, using
			// scrollPageNow_ against scrollMax_.
			apdat_.DrawVerticalScroll2(g, vx, vy, vwidth, vlength, scrollPageNow_, scrollMax_, 1);
		}
		// Place arrows appear whenever more than one place is counted, including while a locked
		// place is shown.
		if (pos > 1)
		{
			surface.GameView.AddTouch(g, 1, 120 - ARROR_WIDTH - 6 - frame_ % 20 / 5, 47, main.AppData.resCom_.seb[16], 3, 16);
			surface.GameView.AddTouch(g, 1, 120 + ARROR_WIDTH + 3 + frame_ % 20 / 5, 47, main.AppData.resCom_.seb[16], 2, 18);
		}
	}

}
}
