/*
 * Builds SubForm instances for equipment selection, interior part selection, time and plan
 * pickers, mobile-sale and reward result screens, and small message windows. Each factory creates
 * a new SubForm and gives it a type_, a zero position and selection, humanCharaIndex_ of -1, and a
 * TextLayout with the same size, speed, colour and line spacing. It then fills static SubForm
 * fields from GameForm inventory arrays, AppData interior state, MakingForm reward arrays or the
 * move-sell occurrence list. Because those results live in static fields, each call replaces what
 * an earlier factory stored, so they describe the most recently built form.
 */
using kairo.unity.util;
using kairo.unity.ui;
using System;
using java.lang;
using java;
using data;
using main;
using Object = System.Object;
using kairo.unity; 

namespace form
{
	public partial class SubForm : MyFormBase, JRunnable
	{
		/// <summary>
		/// Static factory for the shop ranking invitation form. It does only the shared setup and
		/// then calls SortShowItem.
		/// </summary>
		public static SubForm MakeShopRankingInvitationForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = SubForm.TYPE_SHOP_RANKING_INVITATION;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textIdx_ = 0;
			// Text box settings used by every factory here: a 172 by 60 area, speed 3000,
			// near-black RGB(7,7,7) text and 4 pixels between lines.
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			SortShowItem();
			return subForm;
		}

		/// <summary>
		/// Lists every equipment kind the player owns, with its count, in
		/// GameForm.haveEquipItemTemp_ for a paged picker of six entries per page. Unlike the other
		/// factories this one is an instance method, so it needs an existing SubForm to be called
		/// on.
		/// </summary>
		public SubForm MakeSelectEquipForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = SubForm.TYPE_SELECT_EQUIP;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			int itemCount = 0;
			// The temp list is emptied first, so opening the picker again rebuilds it from
			// haveEquipItemAll_ instead of adding a second copy of each item.
			GameForm.haveEquipItemTemp_.RemoveAllElements();
			for (int i = 0; i < GameForm.haveEquipItemAll_.Length; i++)
			{
				// Only kinds with a positive count are listed. The list index no longer matches
				// the equipment id, which is kept inside each MoveItem instead.
				if (GameForm.haveEquipItemAll_[i] > 0)
				{
					// A MoveItem is built from the id, and its amount is then set on the element
					// just appended through LastElement.
					GameForm.haveEquipItemTemp_.AddElement(new MoveItem(i));
					((MoveItem)GameForm.haveEquipItemTemp_.LastElement()).amount_ = GameForm.haveEquipItemAll_[i];
					itemCount++;
				}
			}
			// Last page index at six items per page. For example, 13 items give 12 / 6 = 2, so
			// pages 0 to 2; 0 items give -1 / 6, which C# truncates to 0.
			SubForm.pageMaxNow_ = (itemCount - 1) / 6;
			// Scroll limit is how far a six-row window can move. 13 items give 7, and any count of
			// six or fewer is clamped to 0 below.
			SubForm.scrollMax_ = itemCount - 6;
			if (SubForm.scrollMax_ <= 0)
			{
				SubForm.scrollMax_ = 0;
			}
			// Page and selection start at the top every time the form opens.
			scrollPageNow_ = 0;
			equipSelect_ = 0;
			return subForm;
		}

		/// <summary>
		/// Opens the entrance interior picker. It turns the stored entrance index into a position
		/// among available entrances only, so the cursor starts on the current choice.
		/// </summary>
		public static SubForm MakeSelectInteriorGenkanForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = SubForm.TYPE_INTERIOR_SELECT_GENKAN;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			// Starts from the saved entrance choice. A tempReserveSelectGenkan_ other than -1
			// replaces it, so -1 means no reserved choice.
			SubForm.interiorSelectNow_ = AppData.GetInstance().GetInteriorGenkan();
			if (SubForm.tempReserveSelectGenkan_ != -1)
			{
				SubForm.interiorSelectNow_ = SubForm.tempReserveSelectGenkan_;
			}
			int availCount = 0;
			// Counts available entrances with an index below the chosen one; the loop reads
			// interiorAvailGenkan_ up to that index, so it must not exceed the array length.
			for (int i = 0; i < SubForm.interiorSelectNow_; i++)
			{
				if (AppData.interiorAvailGenkan_[i])
				{
					availCount++;
				}
			}
			// interiorSelectNow_ receives the count as it was before the postfix decrement.
			// Example: chosen index 3 with availability [true, false, true, ...] counts indexes 0
			// and 2, giving position 2.
			SubForm.interiorSelectNow_ = availCount--;
			return subForm;
		}

		/// <summary>
		/// Same conversion as the entrance picker, using the saved pillar choice,
		/// tempReserveSelectHashira_ and interiorAvailHashira_.
		/// </summary>
		public static SubForm MakeSelectInteriorHashiraForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = SubForm.TYPE_INTERIOR_SELECT_HASHIRA;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			SubForm.interiorSelectNow_ = AppData.GetInstance().GetInteriorHashira();
			if (SubForm.tempReserveSelectHashira_ != -1)
			{
				SubForm.interiorSelectNow_ = SubForm.tempReserveSelectHashira_;
			}
			int availCount = 0;
			// Counts available pillars below the chosen index, giving the cursor position within
			// the available-only list.
			for (int i = 0; i < SubForm.interiorSelectNow_; i++)
			{
				if (AppData.interiorAvailHashira_[i])
				{
					availCount++;
				}
			}
			SubForm.interiorSelectNow_ = availCount--;
			return subForm;
		}

		/// <summary>
		/// Same conversion for the eaves part, using GetInteriorHisashi, tempReserveSelectHisashi_
		/// and interiorAvailHisashi_.
		/// </summary>
		public static SubForm MakeSelectInteriorHisashiForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = SubForm.TYPE_INTERIOR_SELECT_HISASHI;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			SubForm.interiorSelectNow_ = AppData.GetInstance().GetInteriorHisashi();
			if (SubForm.tempReserveSelectHisashi_ != -1)
			{
				SubForm.interiorSelectNow_ = SubForm.tempReserveSelectHisashi_;
			}
			int availCount = 0;
			// The chosen index becomes the number of available eaves entries before it.
			for (int i = 0; i < SubForm.interiorSelectNow_; i++)
			{
				if (AppData.interiorAvailHisashi_[i])
				{
					availCount++;
				}
			}
			SubForm.interiorSelectNow_ = availCount--;
			return subForm;
		}

		/// <summary>
		/// Same conversion for the inner shop part, using its own reserve field and availability
		/// array.
		/// </summary>
		public static SubForm MakeSelectInteriorInnerShopForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = SubForm.TYPE_INTERIOR_SELECT_INNER_SHOP;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			SubForm.interiorSelectNow_ = AppData.GetInstance().GetInteriorInnerShop();
			if (SubForm.tempReserveSelectInnerShop_ != -1)
			{
				SubForm.interiorSelectNow_ = SubForm.tempReserveSelectInnerShop_;
			}
			int availCount = 0;
			// The chosen index becomes the number of available inner shop entries before it.
			for (int i = 0; i < SubForm.interiorSelectNow_; i++)
			{
				if (AppData.interiorAvailInnerShop_[i])
				{
					availCount++;
				}
			}
			SubForm.interiorSelectNow_ = availCount--;
			return subForm;
		}

		/// <summary>
		/// Same conversion for the table part. A reserved choice of -1 keeps the saved one.
		/// </summary>
		public static SubForm MakeSelectInteriorTableForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = SubForm.TYPE_INTERIOR_SELECT_TABLE;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			SubForm.interiorSelectNow_ = AppData.GetInstance().GetInteriorTable();
			if (SubForm.tempReserveSelectTable_ != -1)
			{
				SubForm.interiorSelectNow_ = SubForm.tempReserveSelectTable_;
			}
			int availCount = 0;
			// The chosen index becomes the number of available tables before it.
			for (int i = 0; i < SubForm.interiorSelectNow_; i++)
			{
				if (AppData.interiorAvailTable_[i])
				{
					availCount++;
				}
			}
			SubForm.interiorSelectNow_ = availCount--;
			return subForm;
		}

		/// <summary>
		/// Same conversion for the flower bed part, using GetInteriorKadan and interiorAvailKadan_.
		/// </summary>
		public static SubForm MakeSelectInteriorKadanForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = SubForm.TYPE_INTERIOR_SELECT_KADAN;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			SubForm.interiorSelectNow_ = AppData.GetInstance().GetInteriorKadan();
			if (SubForm.tempReserveSelectKadan_ != -1)
			{
				SubForm.interiorSelectNow_ = SubForm.tempReserveSelectKadan_;
			}
			int availCount = 0;
			// The chosen index becomes the number of available flower beds before it.
			for (int i = 0; i < SubForm.interiorSelectNow_; i++)
			{
				if (AppData.interiorAvailKadan_[i])
				{
					availCount++;
				}
			}
			SubForm.interiorSelectNow_ = availCount--;
			return subForm;
		}

		/// <summary>
		/// Same conversion for the shutter part, using its reserve field and interiorAvailShutter_.
		/// </summary>
		public static SubForm MakeSelectInteriorShutterForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = SubForm.TYPE_INTERIOR_SELECT_SHUTTER;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			SubForm.interiorSelectNow_ = AppData.GetInstance().GetInteriorShutter();
			if (SubForm.tempReserveSelectShutter_ != -1)
			{
				SubForm.interiorSelectNow_ = SubForm.tempReserveSelectShutter_;
			}
			int availCount = 0;
			// The chosen index becomes the number of available shutters before it.
			for (int i = 0; i < SubForm.interiorSelectNow_; i++)
			{
				if (AppData.interiorAvailShutter_[i])
				{
					availCount++;
				}
			}
			SubForm.interiorSelectNow_ = availCount--;
			return subForm;
		}

		/// <summary>
		/// Same conversion for the roof part, using GetInteriorYane and tempReserveSelectYane_.
		/// </summary>
		public static SubForm MakeSelectInteriorYaneForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = SubForm.TYPE_INTERIOR_SELECT_YANE;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			SubForm.interiorSelectNow_ = AppData.GetInstance().GetInteriorYane();
			if (SubForm.tempReserveSelectYane_ != -1)
			{
				SubForm.interiorSelectNow_ = SubForm.tempReserveSelectYane_;
			}
			int availCount = 0;
			for (int i = 0; i < SubForm.interiorSelectNow_; i++)
			{
				// This loop checks interiorAvailYane_ against the roof index.
				if (AppData.interiorAvailYane_[i])
				{
					// Each available roof below the chosen index moves the cursor position one
					// step.
					availCount++;
				}
			}
			SubForm.interiorSelectNow_ = availCount--;
			return subForm;
		}

		/// <summary>
		/// The time picker needs only the shared setup; it fills no static fields.
		/// </summary>
		public static SubForm MakeSelectTimeForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = SubForm.TYPE_SELECT_TIME;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			return subForm;
		}

		/// <summary>
		/// Builds the result screen for a finished mobile sale. It packs the stocked items, sets
		/// the rare-item scroll range, looks up base experience from the place and duration of the
		/// first occurrence, scales it by the share of the duration that passed, and prepares the
		/// count-up animation.
		/// </summary>
		public static SubForm MakeMoveSalesResultForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = SubForm.TYPE_MOVE_SALES_RESULT;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			// Item ids are reset to 0 before packing, so slots past the packed count hold 0.
			for (int i = 0; i < SubForm.nowGetItem.Length; i++)
			{
				SubForm.nowGetItem[i] = 0;
			}
			int kindCount = 0;
			// The first 63 stock item ids are scanned. Each owned id is
			// packed into the front of nowGetItem with its amount, and only the first
			// nowGetItemKindAmount entries are valid.
			for (int j = 0; j < 63; j++)
			{
				if (GameForm.haveStockItemAll_[j] > 0)
				{
					SubForm.nowGetItem[kindCount] = j;
					SubForm.nowGetItemAmount[kindCount] = GameForm.haveStockItemAll_[j];
					kindCount++;
				}
			}
			SubForm.nowGetItemKindAmount = kindCount;
			// The shop jump flag is cleared on every build, so an earlier result cannot carry it
			// over.
			SubForm.gotoWairoShop = false;
			int rare1Amount = GameForm.GetRare1Amount();
			int rare2Amount = GameForm.GetRare2Amount();
			int rare3Amount = GameForm.GetRare3Amount();
			int rareTotal = rare1Amount + rare2Amount + rare3Amount;
			// Rare items are shown four per row, counted with a ceiling. Example: 9 rare items
			// give 8 / 4 + 1 = 3. Zero items would give 0 + 1 = 1 through truncation, so the next
			// check forces 0.
			SubForm.scrollMax_ = (rareTotal - 1) / 4 + 1;
			if (rareTotal == 0)
			{
				SubForm.scrollMax_ = 0;
			}
			// Place and duration come from the first occurrence, so the list must hold at least
			// one entry.
			int placeID_ = ((MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(0)).placeID_;
			int sellTime_ = ((MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(0)).sellTime_;
			// Base experience table keyed by place 0 to 10 and sell time 30, 60, 120, 240 or 480.
			// Within most rows the values grow as base times 1, 2.2, 5, 11 and 25, for example 10,
			// 22, 50, 110, 250 for place 0. Any other place or time leaves nowGetExp_ at its
			// earlier value.
			if (placeID_ == 0)
			{
				if (sellTime_ == 30)
				{
					SubForm.nowGetExp_ = 10;
				}
				if (sellTime_ == 60)
				{
					SubForm.nowGetExp_ = 22;
				}
				if (sellTime_ == 120)
				{
					SubForm.nowGetExp_ = 50;
				}
				if (sellTime_ == 240)
				{
					SubForm.nowGetExp_ = 110;
				}
				if (sellTime_ == 480)
				{
					SubForm.nowGetExp_ = 250;
				}
			}
			else if (placeID_ == 1)
			{
				if (sellTime_ == 30)
				{
					SubForm.nowGetExp_ = 30;
				}
				if (sellTime_ == 60)
				{
					SubForm.nowGetExp_ = 66;
				}
				if (sellTime_ == 120)
				{
					SubForm.nowGetExp_ = 150;
				}
				if (sellTime_ == 240)
				{
					SubForm.nowGetExp_ = SubForm.TIME_CHECK_MY;
				}
				if (sellTime_ == 480)
				{
					SubForm.nowGetExp_ = 750;
				}
			}
			else if (placeID_ == 2)
			{
				if (sellTime_ == 30)
				{
					SubForm.nowGetExp_ = 80;
				}
				if (sellTime_ == 60)
				{
					SubForm.nowGetExp_ = 176;
				}
				if (sellTime_ == 120)
				{
					SubForm.nowGetExp_ = 400;
				}
				if (sellTime_ == 240)
				{
					SubForm.nowGetExp_ = 880;
				}
				if (sellTime_ == 480)
				{
					SubForm.nowGetExp_ = 2000;
				}
			}
			else if (placeID_ == 3)
			{
				if (sellTime_ == 30)
				{
					SubForm.nowGetExp_ = 120;
				}
				if (sellTime_ == 60)
				{
					SubForm.nowGetExp_ = 264;
				}
				if (sellTime_ == 120)
				{
					SubForm.nowGetExp_ = 600;
				}
				if (sellTime_ == 240)
				{
					SubForm.nowGetExp_ = 1320;
				}
				if (sellTime_ == 480)
				{
					SubForm.nowGetExp_ = 3000;
				}
			}
			else if (placeID_ == 4)
			{
				if (sellTime_ == 30)
				{
					SubForm.nowGetExp_ = 200;
				}
				if (sellTime_ == 60)
				{
					SubForm.nowGetExp_ = 440;
				}
				if (sellTime_ == 120)
				{
					SubForm.nowGetExp_ = 1000;
				}
				if (sellTime_ == 240)
				{
					SubForm.nowGetExp_ = 2200;
				}
				if (sellTime_ == 480)
				{
					SubForm.nowGetExp_ = SubForm.RANKING_SATISFACTION_4;
				}
			}
			else if (placeID_ == 5)
			{
				if (sellTime_ == 30)
				{
					SubForm.nowGetExp_ = 300;
				}
				if (sellTime_ == 60)
				{
					SubForm.nowGetExp_ = 660;
				}
				if (sellTime_ == 120)
				{
					SubForm.nowGetExp_ = SubForm.RANKING_CLERK_1;
				}
				if (sellTime_ == 240)
				{
					SubForm.nowGetExp_ = 3300;
				}
				if (sellTime_ == 480)
				{
					SubForm.nowGetExp_ = 7500;
				}
			}
			else if (placeID_ == 6)
			{
				if (sellTime_ == 30)
				{
					SubForm.nowGetExp_ = 450;
				}
				if (sellTime_ == 60)
				{
					SubForm.nowGetExp_ = 990;
				}
				if (sellTime_ == 120)
				{
					SubForm.nowGetExp_ = 2250;
				}
				if (sellTime_ == 240)
				{
					SubForm.nowGetExp_ = 4950;
				}
				if (sellTime_ == 480)
				{
					SubForm.nowGetExp_ = 11250;
				}
			}
			else if (placeID_ == 7)
			{
				if (sellTime_ == 30)
				{
					SubForm.nowGetExp_ = 650;
				}
				if (sellTime_ == 60)
				{
					SubForm.nowGetExp_ = 1430;
				}
				if (sellTime_ == 120)
				{
					SubForm.nowGetExp_ = 3250;
				}
				if (sellTime_ == 240)
				{
					SubForm.nowGetExp_ = 7150;
				}
				if (sellTime_ == 480)
				{
					SubForm.nowGetExp_ = 16250;
				}
			}
			else if (placeID_ == 8)
			{
				if (sellTime_ == 30)
				{
					SubForm.nowGetExp_ = 900;
				}
				if (sellTime_ == 60)
				{
					SubForm.nowGetExp_ = 1980;
				}
				if (sellTime_ == 120)
				{
					SubForm.nowGetExp_ = 4500;
				}
				if (sellTime_ == 240)
				{
					SubForm.nowGetExp_ = 9900;
				}
				if (sellTime_ == 480)
				{
					SubForm.nowGetExp_ = 22500;
				}
			}
			else if (placeID_ == 9)
			{
				if (sellTime_ == 30)
				{
					SubForm.nowGetExp_ = 1300;
				}
				if (sellTime_ == 60)
				{
					SubForm.nowGetExp_ = 2860;
				}
				if (sellTime_ == 120)
				{
					SubForm.nowGetExp_ = 6500;
				}
				if (sellTime_ == 240)
				{
					SubForm.nowGetExp_ = 14300;
				}
				if (sellTime_ == 480)
				{
					SubForm.nowGetExp_ = 32500;
				}
			}
			else if (placeID_ == 10)
			{
				if (sellTime_ == 30)
				{
					SubForm.nowGetExp_ = 2000;
				}
				if (sellTime_ == 60)
				{
					SubForm.nowGetExp_ = 4400;
				}
				if (sellTime_ == 120)
				{
					SubForm.nowGetExp_ = 10000;
				}
				if (sellTime_ == 240)
				{
					SubForm.nowGetExp_ = 22000;
				}
				if (sellTime_ == 480)
				{
					SubForm.nowGetExp_ = 50000;
				}
			}
			// The outcome is read from the last occurrence: success only when its kind_ equals 35.
			if (((MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(GameForm.allMoveSellOccurenece_.Size() - 1)).kind_ == 35)
			{
				SubForm.successMoveSale = true;
			}
			else
			{
				SubForm.successMoveSale = false;
			}
			if (!SubForm.successMoveSale)
			{
				// Elapsed time is the release time of the last occurrence minus that of the first,
				// cast to int.
				int elapsed = (int)(((MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(GameForm.allMoveSellOccurenece_.Size() - 1)).releaseTime_ - ((MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(0)).releaseTime_);
				int progress = 0;
				// sellTime_ is in minutes and is converted to seconds unless
				// event_minute_to_second is set. It must not be 0, because the integer division
				// below would throw.
				int sellSeconds = ((MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(0)).sellTime_;
				if (!GameForm.event_minute_to_second)
				{
					sellSeconds *= 60;
				}
				// Progress is the percentage of the planned time that passed, capped at 100.
				progress = elapsed * 100 / sellSeconds;
				if (progress > 100)
				{
					progress = 100;
				}
				// A failed sale keeps only 2% to 10% of the base, in steps of 20 progress points.
				// Example: base 400 at 50% progress falls in the under-60 band, so 400 * 0.06 =
				// 24, then 24 * 50 / 100 = 12.
				if (progress < 20)
				{
					SubForm.nowGetExp_ = (int)((double)SubForm.nowGetExp_ * 0.02);
				}
				else if (progress < 40)
				{
					SubForm.nowGetExp_ = (int)((double)SubForm.nowGetExp_ * 0.04);
				}
				else if (progress < 60)
				{
					SubForm.nowGetExp_ = (int)((double)SubForm.nowGetExp_ * 0.06);
				}
				else if (progress < 80)
				{
					SubForm.nowGetExp_ = (int)((double)SubForm.nowGetExp_ * 0.08);
				}
				else
				{
					SubForm.nowGetExp_ = (int)((double)SubForm.nowGetExp_ * 0.1);
				}
				// Both branches then scale by progress with integer math, so small bases can round
				// down to 0.
				SubForm.nowGetExp_ *= progress;
				SubForm.nowGetExp_ /= 100;
			}
			else
			{
				// A successful sale skips the penalty bands and only scales by progress. Base 400
				// at 100% stays 400.
				int elapsed = (int)(((MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(GameForm.allMoveSellOccurenece_.Size() - 1)).releaseTime_ - ((MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(0)).releaseTime_);
				int progress = 0;
				int sellSeconds = ((MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(0)).sellTime_;
				if (!GameForm.event_minute_to_second)
				{
					sellSeconds *= 60;
				}
				progress = elapsed * 100 / sellSeconds;
				if (progress > 100)
				{
					progress = 100;
				}
				SubForm.nowGetExp_ *= progress;
				SubForm.nowGetExp_ /= 100;
			}
			// Finds the smallest k with nowGetExp_ < 60 * k. k is the experience added per step
			// and countRollFrame_ the number of steps. Example: 400 stops at k = 7, since 420 >
			// 400, giving 57 steps. Experience of 59940 or more never breaks, leaving both fields
			// as they were.
			for (int k = 0; k < 1000; k++)
			{
				if (SubForm.nowGetExp_ < 60 * k)
				{
					// k is 0 only when nowGetExp_ is negative. Zero experience stops at k = 1 with
					// 0 steps.
					if (k == 0)
					{
						SubForm.addExpPerTime_ = 0;
						SubForm.countRollFrame_ = 0;
					}
					else
					{
						SubForm.addExpPerTime_ = k;
						SubForm.countRollFrame_ = SubForm.nowGetExp_ / k;
					}
					break;
				}
			}
			// Resets treasure bubbles, level-up counters and treasure-open timing so the result
			// animation starts fresh.
			SubForm.InitTresureFukidashi();
			SubForm.resultNowLevelUpSum = 0;
			SubForm.resultDrawLevelUp = 0;
			SubForm.resultOpenTresure_ = false;
			SubForm.resultOpenTresureFrame_ = 0;
			SubForm.frameSkipSubForm_ = 1;
			return subForm;
		}

		/// <summary>
		/// Builds the reward list after a run of the dendou making mode. It packs the box rewards
		/// from MakingForm, may swap each one for the feature item of the current feature, may
		/// insert a special item at the front, and sets paging and the quick-close flag.
		/// </summary>
		public static SubForm MakeGetDendouTresureResultForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = SubForm.TYPE_GET_DENDOU_TRESURE_RESULT;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			// Both result arrays start as -1 so unused slots are marked.
			// MakingForm.dendouBoxItemId must not be longer than nowGetDendouItem, or packing
			// would run past its end.
			for (int i = 0; i < SubForm.nowGetDendouItem.Length; i++)
			{
				SubForm.nowGetDendouItem[i] = -1;
				SubForm.nowGetDendouBoxKind[i] = -1;
			}
			int count = 0;
			// Entries of -1 are skipped and the rest are packed to the front, keeping each item's
			// box kind beside it.
			for (int j = 0; j < MakingForm.dendouBoxItemId.Length; j++)
			{
				if (MakingForm.dendouBoxItemId[j] != -1)
				{
					SubForm.nowGetDendouItem[count] = MakingForm.dendouBoxItemId[j];
					SubForm.nowGetDendouBoxKind[count] = MakingForm.dendouBoxKind[j];
					count++;
				}
			}
			for (int k = 0; k < SubForm.nowGetDendouItem.Length; k++)
			{
				int featureItem = 0;
				// Feature index 0 to 25 maps to item id 200 plus the index. Any other value leaves
				// featureItem at 0.
				switch (MakingForm.nowDendouFeature_)
				{
				case 0:
					featureItem = 200;
					break;
				case 1:
					featureItem = 201;
					break;
				case 2:
					featureItem = 202;
					break;
				case 3:
					featureItem = 203;
					break;
				case 4:
					featureItem = 204;
					break;
				case 5:
					featureItem = 205;
					break;
				case 6:
					featureItem = 206;
					break;
				case 7:
					featureItem = 207;
					break;
				case 8:
					featureItem = 208;
					break;
				case 9:
					featureItem = 209;
					break;
				case 10:
					featureItem = 210;
					break;
				case 11:
					featureItem = 211;
					break;
				case 12:
					featureItem = 212;
					break;
				case 13:
					featureItem = 213;
					break;
				case 14:
					featureItem = 214;
					break;
				case 15:
					featureItem = 215;
					break;
				case 16:
					featureItem = 216;
					break;
				case 17:
					featureItem = 217;
					break;
				case 18:
					featureItem = 218;
					break;
				case 19:
					featureItem = 219;
					break;
				case 20:
					featureItem = 220;
					break;
				case 21:
					featureItem = 221;
					break;
				case 22:
					featureItem = 222;
					break;
				case 23:
					featureItem = 223;
					break;
				case 24:
					featureItem = 224;
					break;
				case 25:
					featureItem = 225;
					break;
				}
				// Type 7 never swaps in the feature item. For the others a slot is replaced when
				// AppData.Random returns 1; the argument depends on box kind 0, 1 or 2 and is
				// smaller when the type is 6. Empty slots have kind -1 and match no branch.
				if (MakingForm.nowDendouType_ != 7)
				{
					if (SubForm.nowGetDendouBoxKind[k] == 0)
					{
						if (MakingForm.nowDendouType_ == 6)
						{
							if (AppData.Random(250) == 1)
							{
								SubForm.nowGetDendouItem[k] = featureItem;
							}
						}
						else if (AppData.Random(300) == 1)
						{
							SubForm.nowGetDendouItem[k] = featureItem;
						}
					}
					else if (SubForm.nowGetDendouBoxKind[k] == 1)
					{
						if (MakingForm.nowDendouType_ == 6)
						{
							if (AppData.Random(30) == 1)
							{
								SubForm.nowGetDendouItem[k] = featureItem;
							}
						}
						else if (AppData.Random(50) == 1)
						{
							SubForm.nowGetDendouItem[k] = featureItem;
						}
					}
					else if (SubForm.nowGetDendouBoxKind[k] == 2)
					{
						if (MakingForm.nowDendouType_ == 6)
						{
							if (AppData.Random(3) == 1)
							{
								SubForm.nowGetDendouItem[k] = featureItem;
							}
						}
						else if (AppData.Random(5) == 1)
						{
							SubForm.nowGetDendouItem[k] = featureItem;
						}
					}
				}
			}
			// Only when the run did not drop out and the type is 7: a roll of 0 or 1 from
			// Random(3) inserts item 228 with box kind 3 at the front.
			if (!MakingForm.dropOut_ && MakingForm.nowDendouType_ == 7)
			{
				int roll = AppData.Random(3);
				if (roll <= 1)
				{
					Log.Info("DENDOU_ID_TILL_MEDAL_SPECIAL[OK]" + roll, null);
					// Shifts every entry one slot to the right before the insert, which drops the
					// last slot's values.
					for (int l = SubForm.nowGetDendouItem.Length - 1; l > 0; l--)
					{
						SubForm.nowGetDendouItem[l] = SubForm.nowGetDendouItem[l - 1];
						SubForm.nowGetDendouBoxKind[l] = SubForm.nowGetDendouBoxKind[l - 1];
					}
					SubForm.nowGetDendouItem[0] = 228;
					SubForm.nowGetDendouBoxKind[0] = 3;
				}
				else
				{
					Log.Info("DENDOU_ID_TILL_MEDAL_SPECIAL[NG]" + roll, null);
				}
			}
			// Ten rewards per page, using the count from the packing step: 25 rewards give page
			// index 2. The result is kept at 0 or above.
			SubForm.pageMaxNow_ = (count - 1) / 10;
			if (SubForm.pageMaxNow_ < 0)
			{
				SubForm.pageMaxNow_ = 0;
			}
			SubForm.quickClose_ = false;
			// With no packed rewards the form is flagged to close at once.
			if (count == 0)
			{
				SubForm.quickClose_ = true;
			}
			return subForm;
		}

		/// <summary>
		/// Builds the contest reward list from rewItemAll, an array of item ids with -1 for none.
		/// </summary>
		public static SubForm MakeGetConcourTresureResultForm(int[] rewItemAll)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = SubForm.TYPE_GET_CONCOUR_TRESURE_RESULT;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			// nowGetConcourItem is reset to -1 and must have room for every non-negative entry
			// among the first 63.
			for (int i = 0; i < SubForm.nowGetConcourItem.Length; i++)
			{
				SubForm.nowGetConcourItem[i] = -1;
			}
			int count = 0;
			// Only the first 63 entries of rewItemAll are read, so the array must
			// be at least that long. Entries of -1 are skipped and the rest are packed in order.
			for (int j = 0; j < 63; j++)
			{
				if (rewItemAll[j] != -1)
				{
					SubForm.nowGetConcourItem[count] = rewItemAll[j];
					count++;
				}
			}
			// Ten items per page; a count of 0 gives -1 / 10, which truncates to 0.
			SubForm.pageMaxNow_ = (count - 1) / 10;
			return subForm;
		}

		/// <summary>
		/// Builds the treasure list after a mobile sale. It uses the same stock packing as the sale
		/// result, but pages the rare items ten per page and computes no experience.
		/// </summary>
		public static SubForm MakeMoveSalesTresureResultForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = SubForm.TYPE_MOVE_SALES_TRESURE_RESULT;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			for (int i = 0; i < SubForm.nowGetItem.Length; i++)
			{
				SubForm.nowGetItem[i] = 0;
			}
			int kindCount = 0;
			// Same packing as the sale result: owned ids among the first 63 go to the front of
			// nowGetItem with their amounts.
			for (int j = 0; j < 63; j++)
			{
				if (GameForm.haveStockItemAll_[j] > 0)
				{
					SubForm.nowGetItem[kindCount] = j;
					SubForm.nowGetItemAmount[kindCount] = GameForm.haveStockItemAll_[j];
					kindCount++;
				}
			}
			SubForm.nowGetItemKindAmount = kindCount;
			int rare1Amount = GameForm.GetRare1Amount();
			int rare2Amount = GameForm.GetRare2Amount();
			int rare3Amount = GameForm.GetRare3Amount();
			int rareTotal = rare1Amount + rare2Amount + rare3Amount;
			// Example: 23 rare items give 22 / 10 = 2, so pages 0 to 2. The result is kept at 0 or
			// above.
			SubForm.pageMaxNow_ = (rareTotal - 1) / 10;
			if (SubForm.pageMaxNow_ < 0)
			{
				SubForm.pageMaxNow_ = 0;
			}
			return subForm;
		}

		/// <summary>
		/// The plan picker starts its cursor on the first entry of planNow_, so that array must
		/// hold at least one element.
		/// </summary>
		public static SubForm MakeSelectPlanForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = SubForm.TYPE_SELECT_PLAN;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			SubForm.planSelect_ = SubForm.planNow_[0];
			return subForm;
		}

		/// <summary>
		/// Stores the header and body text on the instance for a small heal window; the shared
		/// setup is otherwise unchanged.
		/// </summary>
		public static SubForm MakeSpecialMiniMakeHealForm(string header, string str)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = SubForm.TYPE_SPECIAL_MINI_MAKE_HEAL;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.text_ = str;
			subForm.header_ = header;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			return subForm;
		}

		/// <summary>
		/// Weekly bonus window; it differs from the heal window only in its type_.
		/// </summary>
		public static SubForm MakeSpecialMiniWeeklyBonusForm(string header, string str)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = SubForm.TYPE_SPECIAL_WEEKLY_BONUS;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.text_ = str;
			subForm.header_ = header;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			return subForm;
		}

		public static SubForm MakeSpecialMiniWindowForm(string header, string str)
		{
			SubForm subForm = new SubForm();
			// type_ is set from the literal 96 here, not from a named constant.
			subForm.type_ = 96;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.text_ = str;
			subForm.header_ = header;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			return subForm;
		}

		/// <summary>
		/// Ticket window that also records the ticket amount for display.
		/// </summary>
		public static SubForm MakeSpecialMiniWindowGetTicketForm(string header, string str, int amount)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = SubForm.TYPE_SPECIAL_MINI_WINDOW_GET_TICKET;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.text_ = str;
			subForm.header_ = header;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			// tempGetTicket is static, so the amount from the latest call is the one any open
			// ticket window reads.
			SubForm.tempGetTicket = amount;
			return subForm;
		}
	}
}
