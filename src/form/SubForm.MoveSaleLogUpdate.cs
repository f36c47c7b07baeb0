/*
 * Runs one update step of a SubForm screen, picking its branch by the integer type_ and, for any
 * value not handled here, handing off to Update7. Each branch reads key state from canvas_ or
 * soft-label presses from MyFormBase.apdat_, moves selection fields (select_, page_ and shared
 * static fields), and pushes or pops forms on the base form stack. A dialog kept in dialog_ is
 * answered on a later call, when this form is on top again; its result_ is then read together with
 * select_, which still holds the menu row that opened it. Shared static fields link the screens
 * and GameForm.
 */
using form;
using kairo;
using kairo.unity;
using kairo.unity.form;
using main;
using UnityEngine;

namespace form;
using data;
using UnityEngine;

public partial class SubForm : MyFormBase, java.lang.JRunnable
{
	/// <summary>
	/// Returns the result of base.Push or base.Pop when a branch switches forms; otherwise returns
	/// true.
	/// </summary>
	public bool Update6()
	{
		// Grid of recipes, six rows per page; the absolute index of a row is select_ + page_ * 6.
		if (this.type_ == 33)
		{
			if (GameForm.flag_list[51])
			{
				base.Pop();
			}
			// The modulo by int.MaxValue wraps the counter to 0 without overflow: at int.MaxValue
			// - 1, adding 1 gives int.MaxValue, and the modulo turns that into 0.
			this.frame_ = (this.frame_ + 1) % 2147483647;
			// A pending dialog is cleared once its result is read, so the same answer is never
			// handled twice; result 0 closes this form.
			if (this.dialog_ != null)
			{
				int result = this.dialog_.result_;
				this.dialog_ = null;
				if (result == 0)
				{
					return base.Pop();
				}
			}
			// Applies a signed row shift stored in the shared recipeZureAmount, one row at a time,
			// carrying into page_. Example: select_ 4 with a shift of 3 goes 5, then 6 which
			// becomes 0 with page_ + 1, then 1. After both loops the shift is 0.
			while (SubForm.recipeZureAmount > 0)
			{
				this.select_++;
				SubForm.recipeZureAmount--;
				if (this.select_ >= 6)
				{
					this.select_ = 0;
					this.page_++;
				}
			}
			// The mirror case: stepping below row 0 moves to row 5 of the previous page. page_ may
			// go negative here; the wrap below corrects it.
			while (SubForm.recipeZureAmount < 0)
			{
				this.select_--;
				SubForm.recipeZureAmount++;
				if (this.select_ < 0)
				{
					this.select_ = 5;
					this.page_--;
				}
			}
			if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
			{
				this.page_--;
			}
			if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
			{
				this.page_++;
			}
			// pageMaxNow_ is the last valid page index. Paging wraps both ways, so going past it
			// returns to page 0 and going below 0 jumps to it.
			int lastRecipePage = SubForm.pageMaxNow_;
			if (this.page_ > lastRecipePage)
			{
				this.page_ = 0;
			}
			if (this.page_ < 0)
			{
				this.page_ = lastRecipePage;
			}
			// This counts the available recipes among the first 96 entries. rowsOnPage is how many of
			// them fall on the current page, capped at six. It is computed but not read below.
			int availableRecipeCount = 0;
			for (int i = 0; i < 96; i++)
			{
				if (((data.Sweets)GameForm.allRecipe_.ElementAt(i)).recipeAvailable_)
				{
					availableRecipeCount++;
				}
			}
			int rowsOnPage = availableRecipeCount - this.page_ * 6;
			if (rowsOnPage > 6)
			{
				rowsOnPage = 6;
			}
			if (canvas_.CheckKeyRepeat(KEY_MASK_UP))
			{
				this.select_--;
				if (this.select_ < 0)
				{
					this.select_ = 5;
				}
			}
			if (canvas_.CheckKeyRepeat(KEY_MASK_DOWN))
			{
				this.select_++;
				if (this.select_ > 5)
				{
					this.select_ = 0;
				}
			}
			// The selection is only accepted when the absolute index is below the owned recipe
			// count. Example: page 2, row 3 gives 15, which needs at least 16 recipes.
			if (canvas_.CheckKeyPulse(KEY_MASK_SELECT) && this.select_ + this.page_ * 6 < GameForm.GetHaveRecipeAmount())
			{
				base.Push(MakeConcourOkashiInfo(string.Empty, GameForm.concour_sweets, this.select_ + this.page_ * 6));
				// selected_ stores the same absolute index that was passed to the info form.
				SubForm.selected_ = this.select_ + this.page_ * 6;
			}

					// InitConcourSweets runs before the pop.
					if (MyFormBase.apdat_.IsPushSoftLabel(SoftLabelStatus.B_ACTION_BACK))
					{
						InitConcourSweets();
						return base.Pop();
					}
			return true;
		}
		if (this.type_ == 32)
		{
			this.frame_ = (this.frame_ + 1) % 2147483647;
			if (this.dialog_ != null)
			{
				int customerDialogResult = this.dialog_.result_;
				this.dialog_ = null;
				if (customerDialogResult == 0)
				{
					return base.Pop();
				}
			}
			// Paging and row keys only act while humanId_ is -1.
			if (SubForm.humanId_ == -1)
			{
				if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
				{
					this.page_--;
					this.select_ = 0;
				}
				if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
				{
					this.page_++;
					this.select_ = 0;
				}
				// There is one page per available customer. If that count is 0, the last page is
				// -1, and page_ settles at 0, because the first check resets any page above -1 to
				// 0.
				int availableCustomerAmount = GameForm.GetAvailableCustomerAmount();
				int lastCustomerPage = availableCustomerAmount - 1;
				if (this.page_ > lastCustomerPage)
				{
					this.page_ = 0;
				}
				if (this.page_ < 0)
				{
					this.page_ = lastCustomerPage;
				}
				if (canvas_.CheckKeyRepeat(KEY_MASK_UP))
				{
					this.select_--;
				}
				if (canvas_.CheckKeyRepeat(KEY_MASK_DOWN))
				{
					this.select_++;
				}
			}

					if (MyFormBase.apdat_.IsPushSoftLabel(SoftLabelStatus.B_ACTION_BACK))
					{
						return base.Pop();
					}
			return true;
		}
		else if (this.type_ == 18)
		{

					// ExamNow_ is cleared before the pop, so the shared flag does not outlive this
					// screen.
					if (MyFormBase.apdat_.IsPushSoftLabel(SoftLabelStatus.B_ACTION_BACK))
					{
						GameForm.ExamNow_ = false;
						return base.Pop();
					}
			return true;
		}
		else if (this.type_ == 19)
		{
			// The talk form is pushed first and this form is popped afterwards; the return value
			// is the result of the pop.
			if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
			{
				base.Push(MakeTalkForm("賞金ゲット！"));
				return base.Pop();
			}
			return true;
		}
		else if (this.type_ == 72)
		{
			// select_ is clamped to 0..4 rather than wrapped, so holding a direction stops at the
			// ends.
			this.frame_ = (this.frame_ + 1) % 2147483647;
			if (canvas_.CheckKeyRepeat(KEY_MASK_UP))
			{
				this.select_--;
			}
			if (canvas_.CheckKeyRepeat(KEY_MASK_DOWN))
			{
				this.select_++;
			}
			// The clamp runs after both key checks, so pressing up and down in the same frame
			// cannot leave select_ out of range.
			if (this.select_ < 0)
			{
				this.select_ = 0;
			}
			if (this.select_ >= 5)
			{
				this.select_ = 4;
			}
			if (canvas_.CheckKeyRepeat(KEY_MASK_SELECT))
			{
				switch (this.select_)
				{
				case 0:
					base.Push(MakeMoveSalesLogForm(GameForm.movePastLog1_));
					break;
				case 1:
					base.Push(MakeMoveSalesLogForm(GameForm.movePastLog2_));
					break;
				case 2:
					base.Push(MakeMoveSalesLogForm(GameForm.movePastLog3_));
					break;
				case 3:
					base.Push(MakeMoveSalesLogForm(GameForm.movePastLog4_));
					break;
				}
			}

					if (MyFormBase.apdat_.IsPushSoftLabel(SoftLabelStatus.B_ACTION_BACK))
					{
						return base.Pop();
					}
			return true;
		}
		else
		{
			// Log viewer. While it is open, fps30Now_ and salesLogNow_ stay set; fps30Now_ is
			// cleared only when this view is popped through the back label.
			if (this.type_ == 65)
			{
				SubForm.fps30Now_ = true;
				SubForm.salesLogNow_ = true;
				if (!SubForm.thisLogIsNowMove_)
				{
					base.SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
				}
				else if (GameForm.moveSalesFailed_ || GameForm.moveSalesSuccessed_ || this.CheckNowLogEnd(SubForm.nowLogVector_))
				{
					base.SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
				}
				else if (SubForm.moveMenuNow_)
				{
					base.SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
				}
				else
				{
					// Label 43 appears only when every check above passed: this log is the live
					// one, the run has not failed, succeeded or ended, and the menu is closed.
					// dontShowSoftCheer_ then overrides it back to label 0.
					base.SetSoftLabel(AppData.softLabels_[43], AppData.softLabels_[3], null, null);
					if (SubForm.dontShowSoftCheer_)
					{
						base.SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
					}
				}
				// The view size is recomputed every frame from the current game size minus the
				// fixed offsets.
				this.VIEW_W = view_.GetGameWidth() - this.VIEW_X;
				this.VIEW_H = view_.GetGameHeight() - this.VIEW_Y;
				// select_ still holds the menu row that opened this dialog: 0 gives up, 1 returns
				// at once using tickets, 2 restores health. Result 0 counts as confirmation.
				if (this.dialog_ != null)
				{
					int logDialogResult = this.dialog_.result_;
					// A confirmed give-up is refused if the viewed log has ended or the run is
					// already heading home; any other branch ends with select_ = -1, so no menu
					// row stays highlighted.
					if (this.select_ == 0)
					{
						if (logDialogResult == 0)
						{
							if (this.CheckNowLogEnd(SubForm.nowLogVector_))
							{
								this.select_ = -1;
								return base.Push(MakeTalkForm("現在見ている行商は終了しています"));
							}
							if (GameForm.moveSalesFailed_ || GameForm.moveSalesSuccessed_)
							{
								base.Push(MakeTalkForm("帰路に着いていますので待ちましょう。"));
								this.select_ = -1;
							}
							else
							{
								SubForm.moveMenuNow_ = false;
								base.Push(MakeTalkForm("では今回の行商をあきらめてすぐに帰宅させますね。"));
								// Removes entries from the end down to the GetReleasedEvent index,
								// inclusive, so only the entries already released stay. Example:
								// with size 10 and index 6, entries 9 to 6 go and 6 remain.
								for (int j = GameForm.allMoveSellOccurenece_.Size() - 1; j >= GameForm.GetReleasedEvent(); j--)
								{
									GameForm.allMoveSellOccurenece_.RemoveElementAt(j);
								}
								// The same closing entry is appended to the shared list and, for a
								// live log, to the list being viewed, so both end the same way.
								GameForm.allMoveSellOccurenece_.AddElement(new data.MoveSellOccurence(90, 37, 0, true));
								if (SubForm.thisLogIsNowMove_)
								{
									SubForm.nowLogVector_.AddElement(new data.MoveSellOccurence(90, 37, 0, true));
								}
								// SaveLogToPastLog is called while allMoveSellOccurenece_ still
								// holds the trimmed entries; the list is emptied only after it.
								GameForm.SaveLogToPastLog();
								GameForm.allMoveSellOccurenece_.RemoveAllElements();
								GameForm.InitTresureEvent();
								GameForm.InitDiscoverTempItem();
								GameForm.InitMoveSalesTime();
								base.Pop();
								MyFormBase.apdat_.SaveGame(true);
								GameForm.SetMoveTrackReturn();
								this.select_ = -1;
							}
						}
						else
						{
							this.select_ = -1;
						}
					}
					else if (this.select_ == 1)
					{
						if (logDialogResult == 0)
						{
							if (this.CheckNowLogEnd(SubForm.nowLogVector_))
							{
								this.select_ = -1;
								return base.Push(MakeTalkForm("現在見ている行商は終了しています"));
							}
							if (GameForm.moveSalesFailed_ || GameForm.moveSalesSuccessed_)
							{
								base.Push(MakeTalkForm("帰路に着いていますので待ちましょう。"));
								this.select_ = -1;
							}
							else if (MyFormBase.apdat_.GetPlatinumMedal() < AppData.TicketRate(1))
							{
								base.Push(MakeTalkForm("ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません。"));
							}
							else
							{
								int value = 1;
								value = AppData.TicketRate(value);
								// The return steps only run when SubPlatinumMedal reports success.
								// InitMoveSalesTime, setting moveSalesSuccessed_ and then
								// EndMoveSales come before the last occurrence's kind_ and textId_
								// are overwritten.
								if (MyFormBase.apdat_.SubPlatinumMedal(value))
								{
									SubForm.moveMenuNow_ = false;
									base.Push(MakeTalkForm("では今すぐ帰還させます。どんなお宝をもらったか楽しみですね。"));
									GameForm.InitMoveSalesTime();
									GameForm.moveSalesSuccessed_ = true;
									GameForm.EndMoveSales(GameForm.GetReleasedEvent());
									((data.MoveSellOccurence)GameForm.allMoveSellOccurenece_.LastElement()).kind_ = 35;
									((data.MoveSellOccurence)GameForm.allMoveSellOccurenece_.LastElement()).textId_ = 83;
									base.Pop();
									GameForm.SetMoveTrackReturn();
									this.select_ = -1;
								}
							}
						}
						else
						{
							this.select_ = -1;
						}
					}
					else if (this.select_ == 2)
					{
						if (logDialogResult == 0)
						{
							if (this.CheckNowLogEnd(SubForm.nowLogVector_))
							{
								this.select_ = -1;
								return base.Push(MakeTalkForm("現在見ている行商は終了しています"));
							}
							// Unlike rows 0 and 1, this row only checks that the log has not ended
							// before HealMoveSaleUseTicket is called.
							this.HealMoveSaleUseTicket(500);
							this.select_ = -1;
						}
						else
						{
							this.select_ = -1;
						}
					}
					// The dialog is discarded whatever was chosen, and the soft label goes back to
					// label 43.
					this.dialog_ = null;
					base.SetSoftLabel(AppData.softLabels_[43], AppData.softLabels_[3], null, null);
				}
				// Menu activation. Rows 0 to 2 push an explanatory talk form where one exists,
				// then a yes/no dialog that is stored in dialog_ so the block above can answer it
				// later. Row 3 just closes the menu.
				if (SubForm.moveMenuNow_ && canvas_.CheckKeyPulse(KEY_MASK_SELECT))
				{
					if (this.CheckNowLogEnd(SubForm.nowLogVector_))
					{
						return base.Push(MakeTalkForm("現在見ている行商は終了しています"));
					}
					if (this.select_ == 0)
					{
						base.Push(MakeTalkForm("行商を途中であきらめると、今まで手に入れた売上、お宝など持って帰ることはできません…"));
						this.dialog_ = MakeDialog("行商を途中であきらめて<br>すぐに帰還させます", "はい\tいいえ");
						return base.Push(this.dialog_);
					}
					if (this.select_ == 1)
					{
						base.Push(MakeTalkForm("行商をすぐ終了して今まで獲得している売上、お宝、経験値を持って帰ります。"));
						string returnDialogText = SubForm.LT("ﾌﾟﾚﾐｱﾁｹｯﾄを 1枚使って<br>すぐに帰還させますか？");
						// For non-Japanese text, ReplaceRate is called with 1 to place the ticket
						// count in the string.
						if (!SubForm.Jp())
						{
							returnDialogText = AppData.ReplaceRate(returnDialogText, 1);
						}
						this.dialog_ = MakeDialog(returnDialogText, "はい\tいいえ");
						return base.Push(this.dialog_);
					}
					if (this.select_ == 2)
					{
						string healDialogText = SubForm.LT("ﾌﾟﾚﾐｱﾁｹｯﾄを 1枚使って<br>体力を500増やします");
						if (!SubForm.Jp())
						{
							healDialogText = AppData.ReplaceRate(healDialogText, 1);
						}
						this.dialog_ = MakeDialog(healDialogText, "はい\tいいえ");
						this.dialog_.dialogId_ = 100;
						return base.Push(this.dialog_);
					}
					else if (this.select_ == 3)
					{
						SubForm.moveMenuNow_ = false;
						base.SetSoftLabel(AppData.softLabels_[43], AppData.softLabels_[3], null, null);
					}
				}
				// The frame counters wrap the same way as above. SlideLogScroll runs before the
				// visible entries are counted.
				this.frame_ = (this.frame_ + 1) % 2147483647;
				this.flashFrame_ = (this.flashFrame_ + 1) % 2147483647;
				this.SlideLogScroll();
				SubForm.allLogCount_ = 0;
				// Counts only the entries whose releaseTime_ has been reached. Example: release
				// times 0, 10, 20, 30 and 40 at app time 25 give 3.
				int logEntryCount = SubForm.nowLogVector_.Size();
				for (int k = 0; k < logEntryCount; k++)
				{
					data.MoveSellOccurence moveSellOccurence = (data.MoveSellOccurence)SubForm.nowLogVector_.ElementAt(k);
					if (moveSellOccurence.releaseTime_ <= MyFormBase.apdat_.GetAppliTime())
					{
						SubForm.allLogCount_++;
					}
				}

						// autoScroll_ is reset every frame. With logReverse_ set, it only becomes
						// true when the count of released entries changes while the view sits at
						// the newest line.
						SubForm.autoScroll_ = false;
						if (SubForm.logReverse_)
						{
							SubForm.oldAllLogCount_ = SubForm.newAllLogCount_;
							SubForm.newAllLogCount_ = SubForm.allLogCount_;
							SubForm.oldScrollLog_ = SubForm.scrollLog_;
							// Dividing the camera offset by 35 gives the index of the top row.
							// Example: 140 gives 4.
							int topVisibleLine = (int)SubForm.logCameraY / 35;
							if (SubForm.oldAllLogCount_ != SubForm.newAllLogCount_)
							{
								// The view counts as at the bottom when the top row plus
								// LOG_SHOW_MAX plus 1 equals the previous count. Example: top row
								// 4 with LOG_SHOW_MAX 8 matches a count of 13.
								if (topVisibleLine + SubForm.LOG_SHOW_MAX + 1 == SubForm.oldAllLogCount_)
								{
									SubForm.autoScroll_ = true;
								}
								else
								{
									SubForm.autoScroll_ = false;
								}
							}
						}
				// This check uses oldAllLogCount_ whether or not logReverse_ is set. While the old
				// count fits within LOG_SHOW_MAX, the view is always snapped to the latest entry.
				if (SubForm.oldAllLogCount_ <= SubForm.LOG_SHOW_MAX)
				{
					SubForm.autoScroll_ = true;
				}
				// setLogLatest_ is a one-shot request; both flags are cleared once
				// SetLogScrollLatest has run, before CulcShowLogMax reads the new scroll.
				if (SubForm.autoScroll_ || this.setLogLatest_)
				{
					this.SetLogScrollLatest();
					SubForm.autoScroll_ = false;
					this.setLogLatest_ = false;
				}
				this.CulcShowLogMax();
				if (MyFormBase.apdat_.IsPushSoftLabel(SoftLabelStatus.I_ACTION_Y))
				{
					base.Push(MakeTestWairoShopForm());
				}

						// Back first closes an open menu and only pops on a later press. fps30Now_
						// is cleared before the pop.
						if (MyFormBase.apdat_.IsPushSoftLabel(SoftLabelStatus.B_ACTION_BACK))
						{
							if (SubForm.moveMenuNow_)
							{
								SubForm.moveMenuNow_ = false;
							}
							else
							{
								SubForm.fps30Now_ = false;
								return base.Pop();
							}
						}

						// The menu opens only for a live log, with select_ set to -1 so no row
						// starts highlighted.
						if (MyFormBase.apdat_.IsPushSoftLabel(SoftLabelStatus.POINTER_B_1) && SubForm.thisLogIsNowMove_)
						{
							this.select_ = -1;
							SubForm.moveMenuNow_ = true;
						}

						return true;
			}
			else if (this.type_ == 20)
			{
				SubForm.mailOrderFrame_ = (SubForm.mailOrderFrame_ + 1) % 2147483647;
				SubForm.recipeNow_ = false;
				// A dialog pushed with dialog_ set comes either from the no-item notice on row 3
				// or from the start confirmation on row 5. The notice is just discarded. The other
				// dialogs here are pushed without being stored, so they never reach this block.
				if (this.dialog_ != null)
				{
					// Row 3 only stores the notice, so nothing else needs handling here.
					if (this.select_ == 3)
					{
						this.dialog_ = null;
					}
					else
					{
						int startDialogResult = this.dialog_.result_;
						this.dialog_ = null;
						if (startDialogResult == 0)
						{
							GameForm.nowMoveStartFrame_ = 1;
							GameForm.trackX = 10;
							// The plan length in minutes is hours * 60 + minutes. Example: 2 hours
							// 30 gives 150, so the end time is the current app time plus 150.
							int planMinutes = GetAllPlanTimeHour() * 60 + GetAllPlanTimeMinute();
							GameForm.SetMoveSalesEndTime(MyFormBase.apdat_.GetAppliTime() + planMinutes);
							GameForm.InitAllMovaSalesParam();
							GameForm.CulcMoveSaleAll();
							GameForm.CulcMoveSaleAllCustomerId();
							GameForm.showMoveSellInfo_ = true;
							((data.MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(0)).sellTime_ = SubForm.thisPlanTime_;
							MyFormBase.apdat_.SaveGame(true);
							return base.Pop();
						}
					}
				}

						if (MyFormBase.apdat_.IsPushSoftLabel(SoftLabelStatus.B_ACTION_BACK))
						{
							return base.Pop();
						}

						// Rows 0 to 5 wrap in both directions: 0 place, 1 time, 2 plan, 3
						// equipment, 4 sweets, 5 start.
						if (canvas_.CheckKeyRepeat(KEY_MASK_UP))
						{
							this.select_--;
							if (this.select_ < 0)
							{
								this.select_ = 5;
							}
						}
						if (canvas_.CheckKeyRepeat(KEY_MASK_DOWN))
						{
							this.select_++;
							if (this.select_ > 5)
							{
								this.select_ = 0;
							}
						}
						// Left and right move through the item slots from 0 to the slot count
						// minus 1, then map the slot onto one of the three sweets columns.
						if (this.select_ == 3)
						{
							if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
							{
								SubForm.equipItemSelect_--;
								if (SubForm.equipItemSelect_ < 0)
								{
									SubForm.equipItemSelect_ = GameForm.GetNowItemSlotAmount() - 1;
								}
								// Slot to sweets mapping: 3 slots map one-to-one; 4 slots give
								// 0,1,2,2; 5 slots give 0,0,1,2,2. Other slot counts leave
								// moveSellSweetsSelect_ unchanged.
								switch (GameForm.GetNowItemSlotAmount())
								{
								case 3:
									if (SubForm.equipItemSelect_ == 0)
									{
										SubForm.moveSellSweetsSelect_ = 0;
									}
									else if (SubForm.equipItemSelect_ == 1)
									{
										SubForm.moveSellSweetsSelect_ = 1;
									}
									else if (SubForm.equipItemSelect_ == 2)
									{
										SubForm.moveSellSweetsSelect_ = 2;
									}
									break;
								case 4:
									if (SubForm.equipItemSelect_ == 0)
									{
										SubForm.moveSellSweetsSelect_ = 0;
									}
									else if (SubForm.equipItemSelect_ == 1)
									{
										SubForm.moveSellSweetsSelect_ = 1;
									}
									else if (SubForm.equipItemSelect_ == 2)
									{
										SubForm.moveSellSweetsSelect_ = 2;
									}
									else if (SubForm.equipItemSelect_ == 3)
									{
										SubForm.moveSellSweetsSelect_ = 2;
									}
									break;
								case 5:
									if (SubForm.equipItemSelect_ == 0)
									{
										SubForm.moveSellSweetsSelect_ = 0;
									}
									else if (SubForm.equipItemSelect_ == 1)
									{
										SubForm.moveSellSweetsSelect_ = 0;
									}
									else if (SubForm.equipItemSelect_ == 2)
									{
										SubForm.moveSellSweetsSelect_ = 1;
									}
									else if (SubForm.equipItemSelect_ == 3)
									{
										SubForm.moveSellSweetsSelect_ = 2;
									}
									else if (SubForm.equipItemSelect_ == 4)
									{
										SubForm.moveSellSweetsSelect_ = 2;
									}
									break;
								}
							}
							if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
							{
								SubForm.equipItemSelect_++;
								if (SubForm.equipItemSelect_ > GameForm.GetNowItemSlotAmount() - 1)
								{
									SubForm.equipItemSelect_ = 0;
								}
								switch (GameForm.GetNowItemSlotAmount())
								{
								case 3:
									if (SubForm.equipItemSelect_ == 0)
									{
										SubForm.moveSellSweetsSelect_ = 0;
									}
									else if (SubForm.equipItemSelect_ == 1)
									{
										SubForm.moveSellSweetsSelect_ = 1;
									}
									else if (SubForm.equipItemSelect_ == 2)
									{
										SubForm.moveSellSweetsSelect_ = 2;
									}
									break;
								case 4:
									if (SubForm.equipItemSelect_ == 0)
									{
										SubForm.moveSellSweetsSelect_ = 0;
									}
									else if (SubForm.equipItemSelect_ == 1)
									{
										SubForm.moveSellSweetsSelect_ = 1;
									}
									else if (SubForm.equipItemSelect_ == 2)
									{
										SubForm.moveSellSweetsSelect_ = 2;
									}
									else if (SubForm.equipItemSelect_ == 3)
									{
										SubForm.moveSellSweetsSelect_ = 2;
									}
									break;
								case 5:
									if (SubForm.equipItemSelect_ == 0)
									{
										SubForm.moveSellSweetsSelect_ = 0;
									}
									else if (SubForm.equipItemSelect_ == 1)
									{
										SubForm.moveSellSweetsSelect_ = 0;
									}
									else if (SubForm.equipItemSelect_ == 2)
									{
										SubForm.moveSellSweetsSelect_ = 1;
									}
									else if (SubForm.equipItemSelect_ == 3)
									{
										SubForm.moveSellSweetsSelect_ = 2;
									}
									else if (SubForm.equipItemSelect_ == 4)
									{
										SubForm.moveSellSweetsSelect_ = 2;
									}
									break;
								}
							}
						}
						// The reverse mapping, from sweets column to item slot: columns 0 to 2
						// select slots 0 to 2 with 3 or 4 slots, and slots 1 to 3 with 5 slots.
						if (this.select_ == 4)
						{
							// With any slot count other than 3, 4 or 5, left and right do nothing
							// on this row.
							if (GameForm.GetNowItemSlotAmount() != 4 && GameForm.GetNowItemSlotAmount() != 3)
							{
								if (GameForm.GetNowItemSlotAmount() == 5)
								{
									if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
									{
										SubForm.moveSellSweetsSelect_--;
										if (SubForm.moveSellSweetsSelect_ < 0)
										{
											SubForm.moveSellSweetsSelect_ = 2;
										}
										if (SubForm.moveSellSweetsSelect_ == 0)
										{
											SubForm.equipItemSelect_ = 1;
										}
										else if (SubForm.moveSellSweetsSelect_ == 1)
										{
											SubForm.equipItemSelect_ = 2;
										}
										else if (SubForm.moveSellSweetsSelect_ == 2)
										{
											SubForm.equipItemSelect_ = 3;
										}
									}
									if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
									{
										SubForm.moveSellSweetsSelect_++;
										if (SubForm.moveSellSweetsSelect_ > 2)
										{
											SubForm.moveSellSweetsSelect_ = 0;
										}
										if (SubForm.moveSellSweetsSelect_ == 0)
										{
											SubForm.equipItemSelect_ = 1;
										}
										else if (SubForm.moveSellSweetsSelect_ == 1)
										{
											SubForm.equipItemSelect_ = 2;
										}
										else if (SubForm.moveSellSweetsSelect_ == 2)
										{
											SubForm.equipItemSelect_ = 3;
										}
									}
								}
							}
							else
							{
								if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
								{
									SubForm.moveSellSweetsSelect_--;
									if (SubForm.moveSellSweetsSelect_ < 0)
									{
										SubForm.moveSellSweetsSelect_ = 2;
									}
									if (SubForm.moveSellSweetsSelect_ == 0)
									{
										SubForm.equipItemSelect_ = 0;
									}
									else if (SubForm.moveSellSweetsSelect_ == 1)
									{
										SubForm.equipItemSelect_ = 1;
									}
									else if (SubForm.moveSellSweetsSelect_ == 2)
									{
										SubForm.equipItemSelect_ = 2;
									}
								}
								if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
								{
									SubForm.moveSellSweetsSelect_++;
									if (SubForm.moveSellSweetsSelect_ > 2)
									{
										SubForm.moveSellSweetsSelect_ = 0;
									}
									if (SubForm.moveSellSweetsSelect_ == 0)
									{
										SubForm.equipItemSelect_ = 0;
									}
									else if (SubForm.moveSellSweetsSelect_ == 1)
									{
										SubForm.equipItemSelect_ = 1;
									}
									else if (SubForm.moveSellSweetsSelect_ == 2)
									{
										SubForm.equipItemSelect_ = 2;
									}
								}
							}
						}

						// On row 3, the L label unequips the focused slot by setting it to -1. On
						// row 4, it resets the focused sweets entry and clears both of its recipe
						// id fields.
						if (MyFormBase.apdat_.IsPushSoftLabel(SoftLabelStatus.I_ACTION_L))
						{
							if (this.select_ == 3 && SubForm.equipItemNow_[SubForm.equipItemSelect_] != -1)
							{
								SubForm.equipItemNow_[SubForm.equipItemSelect_] = -1;
							}
							if (this.select_ == 4)
							{
								if (SubForm.moveSellSweetsSelect_ == 0)
								{
									InitMoveSellOkashi(GameForm.moveSaleSweets_1);
									SubForm.nowMoveOkashi_1 = -1;
									GameForm.moveOkashi1_recipeId = -1;
								}
								else if (SubForm.moveSellSweetsSelect_ == 1)
								{
									InitMoveSellOkashi(GameForm.moveSaleSweets_2);
									SubForm.nowMoveOkashi_2 = -1;
									GameForm.moveOkashi2_recipeId = -1;
								}
								else if (SubForm.moveSellSweetsSelect_ == 2)
								{
									InitMoveSellOkashi(GameForm.moveSaleSweets_3);
									SubForm.nowMoveOkashi_3 = -1;
									GameForm.moveOkashi3_recipeId = -1;
								}
							}
						}

						// The row actions below all need a select pulse.
						if (!canvas_.CheckKeyPulse(KEY_MASK_SELECT))
						{
							return true;
						}
						if (this.select_ == 0)
						{
							// Each help talk is guarded by its own flag_list entry, which is set
							// right after, so it is shown only the first time.
							// CheckMoveSalesBackBlack runs before each sub-form is pushed.
							if (!GameForm.flag_list[107])
							{
								base.Push(MakeTalkForm("ここでは営業する場所を選びます。場所によって発生するイベントや来店するお客が変わります。"));
								GameForm.flag_list[107] = true;
							}
							GameForm.CheckMoveSalesBackBlack();
							return base.Push(this.MakeSelectPlaceForm());
						}
						if (this.select_ == 1)
						{
							if (!GameForm.flag_list[106])
							{
								base.Push(MakeTalkForm("ここでは営業する時間を選びます。長いほど成功した時の経験値が多くなります。"));
								GameForm.flag_list[106] = true;
							}
							GameForm.CheckMoveSalesBackBlack();
							return base.Push(MakeSelectTimeForm());
						}
						if (this.select_ == 2)
						{
							if (!GameForm.flag_list[108])
							{
								base.Push(MakeTalkForm("ここでは戦略ﾌﾟﾗﾝを選びます。ﾌﾟﾗﾝによって行商を有利に進められますよ。"));
								GameForm.flag_list[108] = true;
							}
							GameForm.CheckMoveSalesBackBlack();
							return base.Push(MakeSelectPlanForm());
						}
						if (this.select_ == 3)
						{
							if (!GameForm.flag_list[109])
							{
								base.Push(MakeTalkForm("ここでは装備ｱｲﾃﾑを選びます。便利な機能を選べますが、合計重量が一定を超えると出発できません。\tｱｲﾃﾑは数が多いほど効果も高くなります。行商に出かけても減りはしないのでご安心下さい。"));
								GameForm.flag_list[109] = true;
							}
							GameForm.CheckMoveSalesBackBlack();
							// For an occupied slot, the focus is the number of owned item kinds
							// with a lower id. Example: item 5 with owned counts 1,0,2,0,3 at ids
							// 0 to 4 gives focus 3.
							if (SubForm.equipItemNow_[SubForm.equipItemSelect_] != -1)
							{
								int equippedItemId = SubForm.equipItemNow_[SubForm.equipItemSelect_];
								int ownedBelowCount = 0;
								// The loop counts down from the item's id minus 1 to 0, and counts
								// only ids with a count above zero.
								for (int l = equippedItemId - 1; l >= 0; l--)
								{
									if (GameForm.haveEquipItemAll_[l] > 0)
									{
										ownedBelowCount++;
									}
								}
								SubForm.equipFocusId_ = ownedBelowCount;
								return base.Push(this.MakeSelectEquipForm());
							}
							int ownedEquipKinds = 0;
							for (int m = 0; m < GameForm.haveEquipItemAll_.Length; m++)
							{
								if (GameForm.haveEquipItemAll_[m] > 0)
								{
									ownedEquipKinds++;
								}
							}
							// With no owned item kinds, the notice dialog is stored in dialog_ so
							// the top of this branch discards it. Otherwise the form opens with
							// focus -1.
							if (ownedEquipKinds == 0)
							{
								SubForm.drawMoveSaleWindow_noitem_ = true;
								this.dialog_ = MakeDialog("装備できるアイテムを<br>持っていません");
								base.Push(this.dialog_);
							}
							else
							{
								SubForm.equipFocusId_ = -1;
								return base.Push(this.MakeSelectEquipForm());
							}
						}
						else
						{
							if (this.select_ == 4)
							{
								if (!GameForm.flag_list[110])
								{
									base.Push(MakeTalkForm("持っていくお菓子を選びましょう。商品によって客層が変化しやすくなるとの噂です。"));
									GameForm.flag_list[110] = true;
								}
								GameForm.CheckMoveSalesBackBlack();
								// A sweets column that already has materials opens its info
								// window. An empty column opens the recipe picker.
								if (SubForm.moveSellSweetsSelect_ == 0 && GameForm.moveSaleSweets_1.haveMaterial_.Size() != 0)
								{
									return base.Push(this.MakeMoveOkashiInfoWindow(string.Empty, GameForm.moveSaleSweets_1));
								}
								if (SubForm.moveSellSweetsSelect_ == 1 && GameForm.moveSaleSweets_2.haveMaterial_.Size() != 0)
								{
									return base.Push(this.MakeMoveOkashiInfoWindow(string.Empty, GameForm.moveSaleSweets_2));
								}
								if (SubForm.moveSellSweetsSelect_ == 2 && GameForm.moveSaleSweets_3.haveMaterial_.Size() != 0)
								{
									return base.Push(this.MakeMoveOkashiInfoWindow(string.Empty, GameForm.moveSaleSweets_3));
								}
								return base.Push(MakeSelectMoveSaleRecipeForm());
							}
							if (this.select_ == 5)
							{
								GameForm.CheckMoveSalesBackBlack();
								// Start checks run in order: place, time, first plan slot, then
								// all three sweets. The first failure shows a notice and returns.
								// drawMoveSaleWindow_ is set on every path.
								if (SubForm.thisPlaceId_ == -1)
								{
									SubForm.drawMoveSaleWindow_ = true;
									return base.Push(MakeDialog("販売場所を<br>設定してください"));
								}
								if (SubForm.thisPlanTime_ == -1)
								{
									SubForm.drawMoveSaleWindow_ = true;
									return base.Push(MakeDialog("営業時間を<br>設定してください"));
								}
								if (SubForm.planNow_[0] == -1)
								{
									SubForm.drawMoveSaleWindow_ = true;
									return base.Push(MakeDialog("戦略ﾌﾟﾗﾝを設定してください"));
								}
								// All three sweets entries must have materials.
								if (GameForm.moveSaleSweets_1.haveMaterial_.Size() == 0 || GameForm.moveSaleSweets_2.haveMaterial_.Size() == 0 || GameForm.moveSaleSweets_3.haveMaterial_.Size() == 0)
								{
									SubForm.drawMoveSaleWindow_ = true;
									return base.Push(MakeDialog("商品は３つセットしてください"));
								}
								SubForm.drawMoveSaleWindow_ = true;
								string msg = this.GetMoveSellAdvice();
								base.Push(MakeTalkForm(msg));
								// The confirmation is stored in dialog_ so that a later update
								// runs the start steps at the top of this branch.
								this.dialog_ = MakeDialog("移動販売を開始しますか？", "はい\tいいえ");
								return base.Push(this.dialog_);
							}
						}
				return true;
			}
			else
			{
				// The result of Update7 is not used; this path always returns true.
				this.Update7();
			}
			return true;
		}
	}
}
