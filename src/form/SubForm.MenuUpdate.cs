/*
 * Runs one frame of input handling for a SubForm, choosing a branch by type_ and changing game
 * state that lives mostly in static fields of GameForm and MakingForm, plus this form's own cursor
 * and flag fields. Most branches advance frame_ for drawing, read repeat or pulse keys from
 * canvas_ and soft labels from apdat_, and end by returning the value of Push or Pop, or true to
 * stay open. Confirmations take two frames. A branch builds a dialog with MakeDialog, keeps it in
 * dialog_ and pushes it. On a later frame the same branch reads dialog_.result_, clears dialog_
 * and acts, with result 0 taking the confirming path. Flags such as nowHealMakePointDialog_,
 * eraseNow_ and gotoshopFlag_, or a dialogId_ stamped on the dialog, tell the branch which
 * question was answered.
 */
using System;
using java.lang;
using java.util;
using java.io;
using system.friend.ui;
using system.form;

using main;
using data;
using game;
using cfg;
using form;
using kairo.common.cfg;
using kairo.unity.util;
using kairo.unity.form;
using kairo.unity.system;
using kairo.unity.ui;

using CoreCanvas = kairo.unity.ui.Canvas;
using CoreConfig = kairo.common.cfg.Config;

namespace form
{
	public partial class SubForm : MyFormBase, JRunnable
	{

        #region panda

		/// <summary>
		/// Called once per frame while this form is updated. The branches exclude each other on
		/// type_, and any type without a branch falls through to the final return true, so the form
		/// stays on the stack unchanged.
		/// </summary>
		public bool Update7()
		{
			// Type 21 picks one of two roles for a clerk. charaRoleChangeSelect_ holds 0 or 1 and
			// maps to role_ 1 or 2 on confirm.
			if (type_ == 21) 
			{
				if (canvas_.CheckKeyPulse ((int)KEY.DECIDE)) 
				{
					// The clerk is found through clerkManage_ at clerkSelectNow2_, so the list
					// screen under this form must have set that index before DECIDE is pressed
					// here.
					Human human_selected = GameForm.SeekClerkFromId (GameForm.clerkManage_ [GameForm.clerkSelectNow2_]);
					switch (charaRoleChangeSelect_)
					{
					case 0:
						human_selected.role_ = 1;
						human_selected.ChangeMove ();

						break;

					case 1:
						human_selected.role_ = 2;
						human_selected.ChangeMove ();

						break;
					}

					// PrepareClerkSort runs only on the confirm path. Cancelling with soft label 3
					// leaves both the role and the list order as they were.
					GameForm.PrepareClerkSort ();
					return Pop ();
				} 
				else 
				{
					// change select
					if (canvas_.CheckKeyRepeat ((int)KEY.UP)) 
					{
						// With only two choices, UP and DOWN each toggle the selection. Any value
						// other than 0 becomes 0, so a stale out-of-range value is pulled back on
						// the first key press.
						if(charaRoleChangeSelect_ == 0)
						{
							charaRoleChangeSelect_ = 1;
						}
						else
						{
							charaRoleChangeSelect_ = 0;
						}
					} 
					else if (canvas_.CheckKeyRepeat ((int)KEY.DOWN)) 
					{
						if(charaRoleChangeSelect_ == 0)
						{
							charaRoleChangeSelect_ = 1;
						}
						else
						{
							charaRoleChangeSelect_ = 0;
						}
					}

					// Soft label 3 closes without touching the clerk. It is checked after the
					// arrow keys in the same frame, so a toggle made this frame is simply
					// discarded.
					if (apdat_.IsPushSoftLabel (3)) 
					{
						return Pop ();
					}
				}
			}
			//  アップデート:強化コース開始
			else if (type_ == TYPE_KYOUKA_RECIPE)
			{
				// A pending dialog here is the confirmation pushed by soft label 40 at the end of
				// this branch. An answer other than 0 just drops the dialog, and the gauges keep
				// their values for further editing.
				if (dialog_ != null)
				{
					int resultdialog = dialog_.result_;
					dialog_ = null;
					// On yes, the gauge values are added into the stored Sweets in allRecipe_ at
					// tempKyoukaSweets.recipeId_, so the change lands on the player's own recipe.
					// Volume, taste and flavor go only to their kyoukaAmount fields. Sweet, tex
					// and temper are added to both the base stat and the matching kyoukaAmount
					// total, and AddKyoukaAmount(1) counts one more use.
					if (resultdialog == 0)
					{
						(GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_) as Sweets).AddKyoukaAmount(1);
						(GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_) as Sweets).kyoukaAmountVolume_ += recipeKyoukaGaugeVolume_;
						(GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_) as Sweets).kyoukaAmountTaste_ += recipeKyoukaGaugeTaste_;
						(GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_) as Sweets).kyoukaAmountFlavor_ += recipeKyoukaGaugeFlavor_;
						(GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_) as Sweets).sweet_ += recipeKyoukaGaugeSweet_;
						(GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_) as Sweets).tex_ += recipeKyoukaGaugeTex_;
						(GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_) as Sweets).temperature_ += recipeKyoukaGaugeTemper_;
						(GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_) as Sweets).kyoukaAmountSweet_ += recipeKyoukaGaugeSweet_;
						(GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_) as Sweets).kyoukaAmountTex_ += recipeKyoukaGaugeTex_;
						(GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_) as Sweets).kyoukaAmountTemper_ += recipeKyoukaGaugeTemper_;

						// The name is read while tempKyoukaSweets still points at this recipe,
						// before InitKyoukaSweets runs, and is used for the popup text.
						string kyoukaSweetsName = (GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_) as Sweets).name_;
						InitKyoukaSweets();

						// Pop is called without returning, so this frame can still queue the popup
						// and push the result form. The value of that last Push is what the frame
						// returns.
						Pop();

                        // LT gives the text with a <0> marker, and StringUtil.Replace puts the
                        // recipe name in its place. AddPopup then gets the text with a value of
                        // 60.
                        string str = LT("<0>がﾊﾟﾜｰｱｯﾌﾟ！");
                        str = StringUtil.Replace(str, "<0>", kyoukaSweetsName);

						apdat_.AddPopup(str, 60);

						return Push(MakeLaboEventOKForm("おめでとう!!<br>ﾚｼﾋﾟ強化に成功しました"));
					}
				}

				// tempRestPoint comes from the stored recipe and the current gauges, and it gates
				// every change below. It is taken before this frame's key press, so one press
				// moves a gauge by at most one step.
				int tempRestPoint = CulcTempRestKyoukaPoint((GameForm.allRecipe_.ElementAt(tempKyoukaSweets.recipeId_) as Sweets));

				// After the increment, frame_ % int.MaxValue turns int.MaxValue into 0, so the
				// draw counter wraps before it can overflow. The same pattern recurs in the other
				// branches.
				frame_++;
				frame_ = frame_ % int.MaxValue;

				// UP and LEFT lower the gauge at select_ (0 to 5). Volume, taste and flavor may
				// always step down and are clamped at 0 right after.
				if (canvas_.CheckKeyRepeat ((int)KEY.UP) || canvas_.CheckKeyRepeat ((int)KEY.LEFT)) 
				{
					switch (select_)
					{
					case 0:
						recipeKyoukaGaugeVolume_--;
						break;

					case 1:
						recipeKyoukaGaugeTaste_--;
						break;

					case 2:
						recipeKyoukaGaugeFlavor_--;
						break;

					case 3:
						// Sweet, tex and temper may step below zero while points remain. With no
						// points left they can only come down toward 0 from a positive value, so
						// negative values can be reached only while points are unspent.
						if(tempRestPoint > 0 || recipeKyoukaGaugeSweet_ > 0)
						{
							recipeKyoukaGaugeSweet_--;
						}
						break;

					case 4:
						if (tempRestPoint > 0 || recipeKyoukaGaugeTex_ > 0)
						{
							recipeKyoukaGaugeTex_--;
						}
						break;

					case 5:
						if (tempRestPoint > 0 || recipeKyoukaGaugeTemper_ > 0)
						{
							recipeKyoukaGaugeTemper_--;
						}
						break;
					}

					// These are the lower clamps. Volume, taste and flavor stay at or above 0.
					// Sweet, tex and temper are held so that the gauge plus its first* starting
					// value is never under -5. Example: firstKyoukaSweet_ = 2 and gauge -8 give
					// -6, so the gauge is set to -5 - 2 = -7.
					if (recipeKyoukaGaugeVolume_ < 0)
					{
						recipeKyoukaGaugeVolume_ = 0;
					}
					if (recipeKyoukaGaugeTaste_ < 0)
					{
						recipeKyoukaGaugeTaste_ = 0;
					}
					if(recipeKyoukaGaugeFlavor_ < 0)
					{
						recipeKyoukaGaugeFlavor_ = 0;
					}
					if (recipeKyoukaGaugeSweet_ + firstKyoukaSweet_ < -5)
					{
						recipeKyoukaGaugeSweet_ = -5 - firstKyoukaSweet_;
					}
					if (recipeKyoukaGaugeTex_ + firstKyoukaTex_ < -5)
					{
						recipeKyoukaGaugeTex_ = -5 - firstKyoukaTex_;
					}
					if (recipeKyoukaGaugeTemper_ + firstKyoukaTemper_ < -5)
					{
						recipeKyoukaGaugeTemper_ = -5 - firstKyoukaTemper_;
					}
				}
				else if (canvas_.CheckKeyRepeat ((int)KEY.DOWN) || canvas_.CheckKeyRepeat ((int)KEY.RIGHT)) 
				{
					// DOWN and RIGHT raise the gauge at select_. Volume, taste and flavor need
					// points left. Sweet, tex and temper may also climb back toward 0 from a
					// negative value with none left, which returns what the downward step made
					// available.
					switch (select_)
					{
					case 0:
						if (tempRestPoint > 0)
						{
							recipeKyoukaGaugeVolume_++;
						}
						break;

					case 1:
						if (tempRestPoint > 0)
						{
							recipeKyoukaGaugeTaste_++;
						}
						break;

					case 2:
						if (tempRestPoint > 0)
						{
							recipeKyoukaGaugeFlavor_++;
						}
						break;

					case 3:
						if(tempRestPoint > 0 || recipeKyoukaGaugeSweet_ < 0)
						{
							recipeKyoukaGaugeSweet_++;
						}
						break;

					case 4:
						if(tempRestPoint > 0 || recipeKyoukaGaugeTex_ < 0)
						{
							recipeKyoukaGaugeTex_++;
						}
						break;

					case 5:
						if(tempRestPoint > 0 || recipeKyoukaGaugeTemper_ < 0)
						{
							recipeKyoukaGaugeTemper_++;
						}
						break;
					}

					// These are the upper clamps. Volume, taste and flavor plus their first*
					// values stay at or under 10, and the other three at or under 5. Example:
					// firstKyoukaVolume_ = 7 and gauge 4 give 11, so the gauge becomes 10 - 7 = 3.
					if (recipeKyoukaGaugeVolume_ + firstKyoukaVolume_ > 10)
					{
						recipeKyoukaGaugeVolume_ = 10 - firstKyoukaVolume_;
					}
					if (recipeKyoukaGaugeTaste_ + firstKyoukaTaste_ > 10)
					{
						recipeKyoukaGaugeTaste_ = 10 - firstKyoukaTaste_;
					}
					if (recipeKyoukaGaugeFlavor_ + firstKyoukaFlavor_ > 10)
					{
						recipeKyoukaGaugeFlavor_ = 10 - firstKyoukaFlavor_;
					}
					if (recipeKyoukaGaugeSweet_ + firstKyoukaSweet_ > 5)
					{
						recipeKyoukaGaugeSweet_ = 5 - firstKyoukaSweet_;
					}
					if (recipeKyoukaGaugeTex_ + firstKyoukaTex_ > 5)
					{
						recipeKyoukaGaugeTex_ = 5 - firstKyoukaTex_;
					}
					if (recipeKyoukaGaugeTemper_ + firstKyoukaTemper_ > 5)
					{
						recipeKyoukaGaugeTemper_ = 5 - firstKyoukaTemper_;
					}
				}

				// kyoukaEffectFrame_ counts down by one per frame, stops at 0, and is restarted at
				// 14 just below.
				if (kyoukaEffectFrame_ > 0)
				{
					kyoukaEffectFrame_--;
				}

				// When the rest value has dropped since the previous frame, the effect counter
				// restarts and sound 21 plays. old_tempRest is then updated every frame, so one
				// drop triggers the effect only once.
				if (old_tempRest > tempRestPoint)
				{
					kyoukaEffectFrame_ = 14;

					AppData.GetInstance().PlaySe(21);
				}
				old_tempRest = tempRestPoint;
                // Soft label 40 asks for confirmation, with different wording when tempRestPoint
                // is still above 0. The answer is handled at the top of this branch on a later
                // frame.
                if (apdat_.IsPushSoftLabel(40))
				{
					if (tempRestPoint > 0)
					{
						dialog_ = MakeDialog("強化ﾎﾟｲﾝﾄが余っていますが<br>この設定で強化しますか？", MyFormBase.BUTTONSTR_HAI_IIE);
					}
					else
					{
						dialog_ = MakeDialog("この設定で強化しますか？", MyFormBase.BUTTONSTR_HAI_IIE);
					}
					return Push(dialog_);
				}
			}
			//  アップデート:調理部
			// 　アップデート「創作ポイント回復」実装
			else if (type_ == 22)
			{
				// Type 22 is the dish list for making. It handles the make-point heal dialogs, a
				// timed make-point drain after a dish is picked, scrolling over availDish_, and
				// the choice itself.
				frame_++;
				frame_ = frame_ % int.MaxValue;

				// Two chained questions share dialog_. nowHealMakePointDialog_ marks the offer to
				// refill make points with a ticket. nowHealMakePointDialogGoToShop_ marks the
				// follow-up offer to go to the ticket shop. The shop flag is tested first because
				// it is raised while the heal flag is still true.
				if (dialog_ != null)
				{
					int resultdialog = dialog_.result_;
					dialog_ = null;

					if (nowHealMakePointDialogGoToShop_ == true)
					{
						if (resultdialog == 0)
						{
							nowHealMakePointDialogGoToShop_ = false;
							// Going to the shop removes every sub form and makes the game form
							// current before the shop form is pushed, so the shop opens over the
							// game screen rather than over this list.
							AppData.RemoveAllSubForms();
							formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
							return Push(MakeTestWairoShopForm());
						}
						else
						{
							nowHealMakePointDialogGoToShop_ = false;
						}
					}
					else if (nowHealMakePointDialog_ == true)
					{
						if (resultdialog == 0)
						{
							// AppData.TicketRate(1) is both the amount compared with the platinum
							// medal count and the amount subtracted. With too few, the heal flag
							// stays set and the shop question is asked next.
							if (apdat_.GetPlatinumMedal() < AppData.TicketRate(1))
							{
								nowHealMakePointDialogGoToShop_ = true;
								dialog_ = MakeTicketDialog("<co=FF0000>ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません。</co><br>ﾁｹｯﾄｼｮｯﾌﾟに行きます");
								return Push(dialog_);
							}

							// The ticket cost is taken before the heal form is pushed. No make
							// points are changed in this method.
							apdat_.SubPlatinumMedal(AppData.TicketRate(1));
							nowHealMakePointDialog_ = false;

							return Push(MakeSpecialMiniMakeHealForm("創作ﾎﾟｲﾝﾄ回復", "創作ﾎﾟｲﾝﾄが<co=ffff00>全回復</co>しました!!"));
						}
						else
						{
							nowHealMakePointDialog_ = false;
						}
					}
				}

				// While reduceMakePointFrame_ is above 0, a chosen dish is being paid for in make
				// points. The branch returns true every frame, so list input and soft labels are
				// ignored until the count reaches 0.
				if (reduceMakePointFrame_ > 0)
				{
					// The dish's make-point cost sets the frames per point: under 10 gives 3,
					// under 20 gives 2, otherwise 1. This matches the tempFrame used when the
					// counter was started.
					int dishMakeCost = Material.GetDishMakePoint((GameForm.availDish_.ElementAt(MakingForm.select_ + MakingForm.listDishNow_) as Material).id_);
					int tempFrame = 0;
					if(dishMakeCost < 10)
					{
						tempFrame = 3;
					}
					else if(dishMakeCost < 20)
					{
						tempFrame = 2;
					}
					else
					{
						tempFrame = 1;
					}
					// The last 5 frames take nothing, so the drain ends with a short pause.
					// Example: cost 4 gives tempFrame 3 and a start value of 4 * 3 + 5 = 17. The
					// frames at 17, 14, 11 and 8 each take one point (17 - 5 = 12, then 9, 6, 3,
					// all divisible by 3), which is exactly 4 points.
					if(reduceMakePointFrame_ > 5)
					{
						if((reduceMakePointFrame_ - 5) % tempFrame == 0)
						{
							GameForm.SubMakePoint(1);
						}
					}

					reduceMakePointFrame_--;

					// At 0 the making screen is set up in a fixed order. SetOkashi runs with
					// selectCategory_ 0, the category is then left at 1, and SetMakeOrder runs
					// with nowTurn_ 0 before nowTurn_ becomes 1.
					if(reduceMakePointFrame_ == 0)
					{
						MakingForm.selectCategory_ = 0;
						MakingForm.GetInstance().SetOkashi();

						MakingForm.selectCategory_ = 1;

						MakingForm.nowTurn_ = 0;
						int dishIdTemp = (GameForm.availDish_.ElementAt(MakingForm.select_ + MakingForm.listDishNow_) as Material).id_;
						MakingForm.SetMakeOrder(dishIdTemp);
						MakingForm.nowTurn_ = 1;

						// Any exception during this setup is only logged. The form then stays open
						// and the frame returns true below.
						try
						{
							// costMax_ starts from the dish's cost_ and gets one more when save
							// slot ints[98] is 1.
							MakingForm.costMax_ = (GameForm.availDish_.ElementAt(MakingForm.select_ + MakingForm.listDishNow_) as Material).cost_;

							if (apdat_.save_.ints[98] == 1)
							{
								MakingForm.costMax_ += 1;
							}

							// BGM 2 is requested for a dish with size_ 3. BGM 8 is requested after
							// it when MakingForm.dendouNow_ is set, so in that case the dendou
							// music is the one asked for last.
							if ((GameForm.availDish_.ElementAt(MakingForm.select_ + MakingForm.listDishNow_) as Material).size_ == 3)
							{
								apdat_.PlayBgm(2);
							}
							if (MakingForm.dendouNow_)
							{
								apdat_.PlayBgm(8);
							}

							GameForm.CheckAvailableOkashi_Dish((GameForm.availDish_.ElementAt(MakingForm.select_ + MakingForm.listDishNow_) as Material).size_);

							// Exactly one suspend flag is set, chosen by dendouNow_. Both it and
							// drawRealTimeData_ change before SaveGame(true) is called.
							GameForm.drawRealTimeData_ = false;

							if (MakingForm.dendouNow_)
							{
								GameForm.SetDendouSuspend(true);
							}
							else
							{
								GameForm.SetMakingSuspend(true);
							}
							apdat_.SaveGame(true);


							return Pop();
						}
						catch (System.Exception ex)
						{
							Log.Info(ex);
						}
					}

					return true;
				}

				// The list shows a window of at most five rows. select_ is the row (0 to 4) and
				// listDishNow_ the first visible dish, so the dish in use is availDish_ at select_
				// + listDishNow_.
				if (canvas_.CheckKeyRepeat ((int)KEY.DOWN)) 
				{
					int size = GameForm.availDish_.Size() - 1;
					if(size > 4)
					{
						size = 4;
					}

					// At the last visible row, DOWN scrolls the window instead of moving the row.
					// If the window would then run past the list end, both values reset to the
					// top. Example: with 7 dishes, select_ 4 and listDishNow_ 2, listDishNow_
					// becomes 3 and listEnd 3 + 5 = 8 exceeds 7, so both become 0.
					if(MakingForm.select_ == size)
					{
						MakingForm.listDishNow_ += 1;
					}
					else
					{
						MakingForm.select_ += 1;
					}

					int sizeMax = GameForm.availDish_.Size();
					if(sizeMax > 5)
					{
						sizeMax = 5;
					}
					int listEnd = MakingForm.listDishNow_ + sizeMax;
					if(listEnd > GameForm.availDish_.Size())
					{
						MakingForm.select_ = 0;
						MakingForm.listDishNow_ = 0;
					}
				} 
				// UP mirrors DOWN. At row 0 the window scrolls up, and scrolling above the top
				// wraps to the last row with the window ending at the list end. Example: 7 dishes
				// wrap to select_ 4 and listDishNow_ 7 - 5 = 2. With 3 dishes, select_ becomes 2
				// and listDishNow_ is held at 0.
				if (canvas_.CheckKeyRepeat ((int)KEY.UP)) 
				{
					int size = GameForm.availDish_.Size() - 1;

					if(size > 4)
					{
						size = 4;
					}

					if(MakingForm.select_ == 0)
					{
						MakingForm.listDishNow_ -= 1;
					}
					else
					{
						MakingForm.select_ -= 1;
					}

					if(MakingForm.listDishNow_ < 0)
					{
						MakingForm.listDishNow_ = 0;
						MakingForm.select_ = size;
						MakingForm.listDishNow_ = GameForm.availDish_.Size() - 5;
						if(MakingForm.listDishNow_ < 0)
						{
							MakingForm.listDishNow_ = 0;
						}

					}
				}
				// Keeps the row index below the dish count before the DECIDE handling reads
				// availDish_ with it.
				if(MakingForm.select_ >= GameForm.availDish_.Size ())
				{
					MakingForm.select_ = 0;
				}

				// Soft label 3 leaves by making the game form current rather than popping this
				// form.
				if (apdat_.IsPushSoftLabel (3)) 
				{
					return formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
				}
				else if(canvas_.CheckKeyPulse ((int)KEY.DECIDE))
				{
					int tempPrice = Material.GetDishPrice((GameForm.availDish_.ElementAt(MakingForm.select_ + MakingForm.listDishNow_) as Material).id_);
					int tempMakePoint = Material.GetDishMakePoint((GameForm.availDish_.ElementAt(MakingForm.select_ + MakingForm.listDishNow_) as Material).id_);
					int dishIdTemp = (GameForm.availDish_.ElementAt(MakingForm.select_ + MakingForm.listDishNow_) as Material).id_;
					// A dish whose make-point cost exceeds GetMakePointLimit is ignored without a
					// message. A price of 0 passes even with no money. With enough money but too
					// few current make points, the heal offer is shown instead of starting.
					if(tempMakePoint <= GameForm.GetMakePointLimit())
					{
						if(tempPrice <= apdat_.GetNowMoney() || tempPrice == 0)
						{
							if(GameForm.GetMakePointNow() < tempMakePoint)
							{
                                string str2 = LT("<co=ff0000>創作ﾎﾟｲﾝﾄが足りません。</co><br>ﾌﾟﾚﾐｱﾁｹｯﾄ1枚で全回復します");
								if(!Jp())
								{
									str2 = AppData.ReplaceRate(str2, 1);
								}
								dialog_ = MakeDialog(str2, MyFormBase.BUTTONSTR_HAI_IIE);
								nowHealMakePointDialog_ = true;
								return Push(dialog_);
							}

							int tempFrame = 0;
							if(tempMakePoint < 10)
							{
								tempFrame = 3;
							}
							else if(tempMakePoint < 20)
							{
								tempFrame = 2;
							}
							else
							{
								tempFrame = 1;
							}
							// The drain counter is set to cost times frames-per-point plus 5.
							// Money is charged at once, the month's dish spending is increased,
							// and the price, cost and dish id are kept in tempStackMoney_,
							// tempStackMakePoint_ and nowSelectThisId_. The make points leave one
							// at a time in the drain above.
							reduceMakePointFrame_ = tempMakePoint * tempFrame + 5;

							apdat_.SubMoney(tempPrice);	
							tempStackMoney_ = tempPrice;
							tempStackMakePoint_ = tempMakePoint;
							apdat_.AddThisMonthUseDishCost(tempPrice);
							nowSelectThisId_ = dishIdTemp;
						}
						else
						{
							// This dialog sets neither heal flag, so when it is answered, the
							// handler at the top of the branch only clears it.
							dialog_ = MakeDialog("お金が足りません");
							return Push(dialog_);
						}
					}
				}
			}
			else if (type_ == 115)
			{
				// Type 115 is the avatar setup menu. Rows 0 to 2 open the head, upper and lower
				// pickers, and row 3 finishes. dialogId_ 100 marks the warning before picking a
				// head again, and 101 marks the final confirmation.
				if (dialog_ != null)
				{
					int resultdialog = dialog_.result_;
					int resultDialogId = dialog_.dialogId_;
					dialog_ = null;
					if (resultdialog == 0)
					{
						if (resultDialogId == 100)
						{
							return Push(MakeCharaMakeHeadForm());
						}
						if (resultDialogId == 101)
						{
							// Finishing copies the three chosen parts from GameForm into apdat_,
							// sets the shop's osusume sweets to allRecipe_ entry 0, saves, and
							// pushes two talk forms before this form pops.
							apdat_.SetMyselfHead(GameForm.myself_head);
							apdat_.SetMyselfUpper(GameForm.myself_upper);
							apdat_.SetMyselfLower(GameForm.myself_lower);
							GameForm.SetMyShopOsusumeSweets(GameForm.allRecipe_.ElementAt(0) as Sweets);
							apdat_.SaveGame(true);
							Push(MakeTalkForm(TalkString.TALK_LIST[127]));	// the avatar event's last talk
							Push(MakeTalkForm(HUMAN_ID_MYSELF, "ステキなお姿ありがとうございます。フレンドのお店にはこの姿で参上いたします。"));
							return Pop();
						}
					}
				}

				frame_++;
				frame_ %= int.MaxValue;
				// charamakeFrame_ runs beside frame_ with the same wrap and drives the part
				// pickers' drawing.
				charamakeFrame_ ++;
				charamakeFrame_ %= int.MaxValue;

				if (canvas_.CheckKeyPulse ((int)KEY.DECIDE)) 
				{
					if (select_ == 0)
					{
						// When a head is already chosen (myself_head is not -1), picking again
						// asks first. The yes answer to that dialog, with id 100, opens the head
						// picker.
						if (GameForm.myself_head != -1)
						{
							dialog_ = MakeDialog("顔を選択し直すと<br>体・足が初期化されます", MyFormBase.BUTTONSTR_HAI_IIE);
							dialog_.dialogId_ = 100;
							return Push(dialog_);
						}
						// With no head yet, the picker opens at once. This Push is not returned,
						// so the soft-label check at the end of the branch still runs this frame.
						Push(MakeCharaMakeHeadForm());
					}
					if (select_ == 1)
					{
						Push(MakeCharaMakeUpperForm());
					}
					if (select_ == 2)
					{
						Push(MakeCharaMakeLowerForm());
					}
					if (select_ == 3)
					{
						dialog_ = MakeDialog("この姿でよろしいですか？<br><co=FF0000>後から変更できません</co>", MyFormBase.BUTTONSTR_HAI_IIE);
						dialog_.dialogId_ = 101;
						return Push(dialog_);
					}
				}

				if (apdat_.IsPushSoftLabel (3)) 
				{
					return Pop ();
				}
			}
			else if (type_ == TYPE_CHARA_MAKE_UPPER 
				|| type_ == TYPE_CHARA_MAKE_LOWER 
				|| type_ == 114) 
			{
				// The part pickers share one layout of 14 entries per page, and each entry maps to
				// a Character in GameForm.charas_ from index 21 onward.
				frame_++;
				frame_ %= int.MaxValue;
				charamakeFrame_ ++;
				charamakeFrame_ %= int.MaxValue;

				if (canvas_.CheckKeyPulse ((int)KEY.DECIDE)) 
				{
					// actualId = 21 + select_ + page_ * 14. For upper and lower parts, an avatar
					// for which CheckMySelfIsMale is false shifts by 23. Example: page_ 1 and
					// select_ 3 give 38, or 61 for the shifted case. Heads, type 114, take no
					// shift.
					int actualId = 21 + select_ + page_ * 14;

					// 男女判定処理
					if(type_ == TYPE_CHARA_MAKE_UPPER || type_ == TYPE_CHARA_MAKE_LOWER)
					{
					if (!CheckMySelfIsMale())
					{
						actualId += 23;

					}
					}

					// The chosen Character only supplies the part id. GetHead, GetBodyUpper or
					// GetBodyLower is called with false, and the result is written to the matching
					// myself_ field.
					Character chara = GameForm.charas_.ElementAt (actualId) as Character;

					if (type_ == TYPE_CHARA_MAKE_UPPER)
					{
						GameForm.myself_upper = chara.GetBodyUpper(false);
					}
					if (type_ == TYPE_CHARA_MAKE_LOWER)
					{
						GameForm.myself_lower = chara.GetBodyLower(false);
					}
					if (type_ == 114)
					{
						GameForm.myself_head = chara.GetHead(false);
					}

					return Pop ();
				}

				// UP and DOWN change the page, not the row, and reset select_ to 0. The page
				// ranges follow below.
				if(canvas_.CheckKeyPulse((int)KEY.UP))
				{
					page_ --;
					select_ = 0;
				}
				else if(canvas_.CheckKeyPulse((int)KEY.DOWN))
				{
					page_ ++;
					select_ = 0;
				}
				// Heads wrap over pages 0 to 3, and upper and lower parts over pages 0 and 1. A
				// page past either end jumps to the other end.
				if(type_ == 114)
				{
					if(page_ > 3)
					{
						page_ = 0;
					}
					if(page_ < 0)
					{
						page_ = 3;
					}
				}
				else if(type_ == TYPE_CHARA_MAKE_UPPER || type_ == TYPE_CHARA_MAKE_LOWER)
				{
					if(page_ > 1)
					{
						page_ = 0;
					}
					if(page_ < 0)
					{
						page_ = 1;
					}
				}

				if (apdat_.IsPushSoftLabel (3)) 
				{
					return Pop ();
				}
			}
			else if (type_ == TYPE_SELECT_KYOUKA_COURSE) 
			{
				// This branch offers three courses, select_ 0 to 2. Each course indexes
				// needMakePoint for its make-point cost, needPoint for the value stored in
				// tiyokoPointNorma_, and pointReward_ for the reward.
				frame_++;
				frame_ = frame_ % int.MaxValue;

				if (dialog_ != null)
				{
					int resultdialog = dialog_.result_;
					dialog_ = null;

					// The same two heal flags work as in the dish list. Going to the shop here
					// does not change the current form before pushing the shop form.
					if (nowHealMakePointDialogGoToShop_ == true)
					{
						if (resultdialog == 0)
						{
							nowHealMakePointDialogGoToShop_ = false;
							AppData.RemoveAllSubForms();
							return Push(MakeTestWairoShopForm());
						}
						else
						{
							nowHealMakePointDialogGoToShop_ = false;
						}
					}
					else if (nowHealMakePointDialog_ == true)
					{
						if (resultdialog == 0)
						{
							if (apdat_.GetPlatinumMedal() < AppData.TicketRate(1))
							{
								nowHealMakePointDialogGoToShop_ = true;
								dialog_ = MakeTicketDialog("<co=FF0000>ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません。</co><br>ﾁｹｯﾄｼｮｯﾌﾟに行きます");
								return Push(dialog_);
							}

							apdat_.SubPlatinumMedal(AppData.TicketRate(1));
							nowHealMakePointDialog_ = false;

							return Push(MakeSpecialMiniMakeHealForm("創作ﾎﾟｲﾝﾄ回復", "創作ﾎﾟｲﾝﾄが<co=254,233,1>全回復</co>しました"));
						}
						else
						{
							nowHealMakePointDialog_ = false;
						}
					}
					else if (resultdialog == 0) 
					{
						// With neither heal flag set, a yes is the course start question. Make
						// points are checked again at answer time, and a shortfall turns into the
						// heal offer.
						if (GameForm.GetMakePointNow() >= needMakePoint[select_])
						{
							// Starting pays needMakePoint, stores the norma, sets tempPop_, and
							// records the cost and reward in sugorokuNeedMakePoint_ and
							// sugorokuRewardPoint_.
							GameForm.SubMakePoint(needMakePoint[select_]);
							GameForm.tiyokoPointNorma_ = needPoint[select_];
							tempPop_ = true;

							GameForm.sugorokuNeedMakePoint_ = needMakePoint[select_];
							GameForm.sugorokuRewardPoint_ = pointReward_[select_];

							Push(MakeLaboEventChallengeForm("レシピロボが稼働しました<br>一カ月間の稼働が可能です!!"));
							// With sugorokuStartRealtime_ set, the run starts now. The elapsed
							// time resets, an explanation talk is pushed and sugorokuNow_ is set.
							// Weekly bonus 2 adds nowSugorokuLoop_ 2 and sugorokuLoopExtendEffect_
							// 46.
							if (GameForm.sugorokuStartRealtime_)
							{
								GameForm.sugorokuTimeEla_ = 0;

								Push(MakeTalkForm("ではレアメタルの採集に出発します!!	採掘は画面下部で進みます。<br>お客さんがレジで買う分量だけマス目が進んで行きます!!	気が向いたら営業コマンドの<br><co=0066cc>呼込</co>、<co=0066cc>補充</co>を使って応援して下さいね!!"));
								GameForm.sugorokuNow_ = true;

								if (AppData.WeeklyBonusNow(2))
								{
									GameForm.nowSugorokuLoop_ = 2;
									GameForm.sugorokuLoopExtendEffect_ = 46;
								}
							}

							// CopySweets copies its receiver into its argument, as its other uses
							// in this method show. Here infoSweets_ goes into tempKyoukaSweets,
							// the recipe whose id blocks selling, erasing and contest entry
							// elsewhere in this method.
							infoSweets_.CopySweets(tempKyoukaSweets);

							return Pop();
						}
						else
						{
                            string str2 = LT("<co=ff0000>創作ﾎﾟｲﾝﾄが足りません。</co><br>ﾌﾟﾚﾐｱﾁｹｯﾄ1枚で全回復します");
							if(!Jp())
							{
								str2 = AppData.ReplaceRate(str2, 1);
							}
							dialog_ = MakeDialog(str2, MyFormBase.BUTTONSTR_HAI_IIE);
							nowHealMakePointDialog_ = true;
							return Push(dialog_);
						}
					}
				}

				if (canvas_.CheckKeyPulse ((int)KEY.DECIDE)) 
				{
					// Only rows 0 to 2 react. A cost above GetMakePointLimit is ignored without a
					// message. A shortfall in current points opens the heal offer. Otherwise an
					// explanation talk and a yes/no dialog with the cost in place of <0> are
					// pushed.
					if (select_ == 0 || select_ == 1 || select_ == 2)
					{
						int selectNeedMakePoint = needMakePoint[select_];
						int temp = needPoint[select_];
						if(selectNeedMakePoint <= GameForm.GetMakePointLimit())
						{
							// MakePointチェック
							if (GameForm.GetMakePointNow() < needMakePoint[select_])
							{
	                            string str2 = LT("<co=ff0000>創作ﾎﾟｲﾝﾄが足りません。</co><br>ﾌﾟﾚﾐｱﾁｹｯﾄ1枚で全回復します");
								if(!Jp())
								{
									str2 = AppData.ReplaceRate(str2, 1);
								}
								dialog_ = MakeDialog(str2, MyFormBase.BUTTONSTR_HAI_IIE);
								nowHealMakePointDialog_ = true;
								return Push(dialog_);
							}
							Push(MakeTalkForm(130, "ご利用ありがとうございます。<br>レアメタルを一定数集めればロボの発動に成功します。	一カ月ごとにスタミナを補給する必要があり、足りなくなると預けた<co=ff0000>レシピが消滅</co>して無くなりますのでご注意下さい。	準備はよろしいですか。"));

							string str = "創作Pが<co=0000ff><0>ﾎﾟｲﾝﾄ</co>必要です。<br>よろしいですか？";
							str = StringUtil.Replace(LT(str), "<0>", string.Empty + needMakePoint[select_]);
							dialog_ = MakeDialog(str, MyFormBase.BUTTONSTR_HAI_IIE);
							return Push(dialog_);
						}
					}
				} 
				if (apdat_.IsPushSoftLabel (3)) 
				{
					return Pop();
				}
			} 
			else if (type_ == 23
				|| type_ == 100
				|| type_ == 36
				|| type_ == 47
				|| type_ == TYPE_OKASHI_MOVESALE_INFO_SET
				|| type_ == 70
				|| type_ == 111)
			{
				// eraseOkashiReturn_ is set by the command-menu branch after an erase. When it is
				// seen here it is cleared and the view closes before anything else runs.
				if (eraseOkashiReturn_)
				{
					eraseOkashiReturn_ = false;
					return Pop();
				}

				// For type 100, tempPop_ set by the course branch makes this view close as soon as
				// it updates again.
				if (type_ == 100 && tempPop_)
				{
					return Pop();
				}
				frame_++;
				frame_ = frame_ % int.MaxValue;

				if (dialog_ != null) 
				{
					int resultdialog = dialog_.result_;
					dialog_ = null;
					// Type 47 confirmed: the hour is GetTime / 3600, so 50400 gives 14, which
					// picks the talk used from 14:00 on. The entry fee from Concours.GetExpense is
					// halved under weekly bonus 0 and charged. A popup names the contest, flag 51
					// and returnNow_ are set, and the game is saved.
					if (type_ == 47 && resultdialog == 0)
					{
						int reserveTime = MyFormBase.apdat_.GetTime();
						int nowHour = reserveTime / 3600;
						if (nowHour >= 14)
						{
							Push(MakeTalkForm("このお菓子でコンクールに挑戦します。来月の14:00まで待ちましょう。"));
						}
						else
						{
							Push(MakeTalkForm("コンクールの予約が完了しました!!いよいよ午後からコンクールに出発します。"));
						}

						int expense = Concours.GetExpense(GameForm.nowConcourId_, GameForm.nowConcourLv_);
						if (AppData.WeeklyBonusNow(0))
						{
							expense /= 2;
						}
						MyFormBase.apdat_.SubMoney(expense);

						string str = MyFormBase.LT("「<0>」に応募しました", Concours.GetName(GameForm.nowConcourId_));
						MyFormBase.apdat_.AddPopup(str, 50);

						GameForm.flag_list[51] = true;

						returnNow_ = true;
						MyFormBase.apdat_.SaveGame(true);
						return Pop();
					}
					else if (type_ == TYPE_OKASHI_MOVESALE_INFO_SET)
					{
						// On yes, the recipe in infoSweets_ is copied into the move-sale slot
						// chosen by moveSellSweetsSelect_ (0 to 2), and that slot's recipe id is
						// stored. DECIDE in the browsing path below does the same without a
						// dialog.
						if (resultdialog == 0)
						{
							switch (moveSellSweetsSelect_)
							{
							case 0:
								infoSweets_.CopySweets(GameForm.moveSaleSweets_1);
								GameForm.moveOkashi1_recipeId = infoSweets_.recipeId_;
								break;

							case 1:
								infoSweets_.CopySweets(GameForm.moveSaleSweets_2);
								GameForm.moveOkashi2_recipeId = infoSweets_.recipeId_;
								break;

							case 2:
								infoSweets_.CopySweets(GameForm.moveSaleSweets_3);
								GameForm.moveOkashi3_recipeId = infoSweets_.recipeId_;
								break;
							}
							tempPop_ = true;
							GameForm.CheckMoveSalesBackBlack();
							return Pop();
						}
					}
					else if (gotoshopFlag_)
					{
						// gotoshopFlag_ answered yes clears every material's new mark and makes
						// the game form current. Any other answer removes all menu forms. Both
						// answers clear the flag.
						if (resultdialog == 0)
						{
							GameForm.AllMaterialNewToFalse();

							gotoshopFlag_ = false;
							return formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
						}
						else
						{
							gotoshopFlag_ = false;
							return apdat_.RemoveAllMenuForms ();
						}
					}
					else if (GameForm.contestNow_)
					{
						// 何もしない
					}
					else if (eraseNow_)
					{
						// Selling is refused for a recipe on a shelf, for the one in
						// tempKyoukaSweets and for the contest entry, and each refusal shows its
						// own message dialog. eraseNow_ is cleared on both answers.
						if (resultdialog == 0)
						{
							if (infoSweets_.sellingNow_)
							{
								dialog_ = MakeDialog("陳列中の商品ﾚｼﾋﾟは消せません");
								Push(dialog_);
								Pop();
							}
							else if (infoSweets_.recipeId_ == tempKyoukaSweets.recipeId_)
							{
								dialog_ = MakeDialog("強化中の商品ﾚｼﾋﾟは消せません");
								Push(dialog_);
								Pop();
							}
							else if (infoSweets_.recipeId_ == GameForm.concour_sweets.recipeId_)
							{
								dialog_ = MakeDialog("コンクールに応募中の<br>レシピは売却できません");
								Push(dialog_);
								Pop();
							}
							else
							{
								// A sale adds GetRecyclePoint to the player's points and shows the
								// amount, with a one-time hint guarded by flag 119. It then erases
								// the recipe at nowSelectRecipeNo_ and reloads infoSweets_ from
								// the same index, or from index 0 if the erased recipe was the
								// last one.
								int getPoint = infoSweets_.GetRecyclePoint();
								string str = "<0>SPで売却しました。";
								str = StringUtil.Replace(LT(str), "<0>", string.Empty + getPoint);
								Push(MakeTalkForm(str));
								MyFormBase.apdat_.AddRecyclePoint(getPoint);

								if (!GameForm.flag_list[119])
								{
									Push(MakeTalkForm("このｼｭｶﾞｰﾎﾟｲﾝﾄを貯めると<co=0066cc>ﾊﾟﾃｨくじ</co>を引くことができますよ。	レシピの種類によっては特定の曜日に２倍のSPが手に入ることもあるんです!!"));
									GameForm.flag_list[119] = true;
								}
								
								GameForm.EraseSelectRecipe(nowSelectRecipeNo_);
								infoSweets_.ResetSweets();
								Sweets.infoNow_ = true;
								if (nowSelectRecipeNo_ >= GameForm.GetHaveRecipeAmount())
								{
									nowSelectRecipeNo_ = 0;
								}
								GameForm.GetSelectRecipe(nowSelectRecipeNo_).CopySweets(infoSweets_);
								// pageMaxNow_ is the last page index at 6 recipes per page.
								// Example: 13 recipes give (13 - 1) / 6 = 2.
								pageMaxNow_ = (GameForm.GetHaveRecipeAmount() - 1) / 6;
								Pop();
							}
							eraseNow_ = false;
							return Pop();
						}
						else
						{
							eraseNow_ = false;
						}
					}
					else
					{
						// Any other yes belongs to the finished-sweet confirmation. A sweet with
						// no materials or with only one, or one without MakingForm.mainOkashiUse,
						// is refused with a talk. Otherwise MakingForm enters its result step with
						// selectResult_ 0, SetMostHeight runs, and a clerk-choice talk is pushed.
						// A no removes all menu forms.
						if (resultdialog == 0)
						{
							if (Sweets.GetInstance().haveMaterial_.Size() == 0)
							{
								Push(MakeTalkForm("何も置かれていませんよ？"));
								return Pop();
							}
							else if (Sweets.GetInstance().haveMaterial_.Size() == 1)
							{
								Push(MakeTalkForm("何もないように見えます…お菓子を完成させてくださいね。"));
								return Pop();
							}
							else if (!MakingForm.mainOkashiUse)
							{
								Push(MakeTalkForm("ﾒｲﾝのお菓子がありません。"));
								return Pop();
							}

							MakingForm.resultNow_ = true;
							MakingForm.selectResult_ = 0;
							Sweets.GetInstance().SetMostHeight();

							Push(MakeTalkAndClerkForm("最後に仕上げをする店員さんを選びます、どの創作スキルを使いましょう。"));
							return Pop();
						}
						else
						{
							return apdat_.RemoveAllMenuForms();
						}
					}
				}

				// Type 70 sets its soft labels every frame to label 33 and back.
				if (type_ == 70)
				{
					SetSoftLabel(AppData.softLabels_[33], AppData.softLabels_[(int)SoftLabel.SoftKind.LBL_BACK], null, null);
				}

				if (apdat_.IsPushSoftLabel(33))
				{
					// Soft label 33 clears the move-sale slot chosen by moveSellSweetsSelect_.
					// InitMoveSellOkashi resets that slot's sweets, and both its nowMoveOkashi_
					// index and its recipe id become -1.
					if (moveSellSweetsSelect_ == 0)
					{
						InitMoveSellOkashi(GameForm.moveSaleSweets_1);
						nowMoveOkashi_1 = -1;
						GameForm.moveOkashi1_recipeId = -1;
					}
					else if (moveSellSweetsSelect_ == 1)
					{
						InitMoveSellOkashi(GameForm.moveSaleSweets_2);
						nowMoveOkashi_2 = -1;
						GameForm.moveOkashi2_recipeId = -1;
					}
					else if (moveSellSweetsSelect_ == 2)
					{
						InitMoveSellOkashi(GameForm.moveSaleSweets_3);
						nowMoveOkashi_3 = -1;
						GameForm.moveOkashi3_recipeId = -1;
					}
					if (type_ == 70)
					{
						GameForm.CheckMoveSalesBackBlack();
					}
					Pop();
				}

				// complete is true when Sweets.infoNow_ is false. In that case the view confirms a
				// sweet that was just made rather than browsing saved recipes.
				bool complete = (!Sweets.infoNow_);
				// LEFT and RIGHT page through 2 + comboPageAmount_ info pages and wrap at both
				// ends. Example: comboPageAmount_ 1 gives pages 0 to 2.
				if (canvas_.CheckKeyRepeat ((int)KEY.LEFT)) 
				{
					scrollPageNow_--;
					if (scrollPageNow_ < 0)
					{
						scrollPageNow_ = 2 + comboPageAmount_ - 1;
					}
				}
				if (canvas_.CheckKeyRepeat ((int)KEY.RIGHT)) 
				{
					scrollPageNow_++;
					if (scrollPageNow_ > 2 + comboPageAmount_ - 1)
					{
						scrollPageNow_ = 0;
					}
				}
				// Type 100 DECIDE refuses a recipe that is on a shelf. Otherwise the six pop*
				// values of infoSweets_ are summed, turned into a grade by CheckSamplingPopGrade,
				// and passed with the recipe's kyouka count to the course list form.
				if (type_ == 100 && canvas_.CheckKeyRepeat((int)KEY.DECIDE))
				{
					if (infoSweets_.sellingNow_ == true)
					{
						return Push(MakeTalkForm("お店に陳列されている商品ﾚｼﾋﾟは強化できません。"));
					}

					Push(MakeTalkForm(130, "いいレシピですね、<br>こちらのお菓子ならお次の強化コースがご利用頂けます。"));

					int totalPop = 0;
					totalPop += infoSweets_.popChild_man_;
					totalPop += infoSweets_.popChild_woman_;
					totalPop += infoSweets_.popYoung_man_;
					totalPop += infoSweets_.popYoung_woman_;
					totalPop += infoSweets_.popElder_man_;
					totalPop += infoSweets_.popElder_woman_;

					int popGrade = MakingForm.CheckSamplingPopGrade(totalPop);
					return Push(MakeSelectKyoukaRecipeForm(string.Empty, popGrade, (infoSweets_.GetKyoukaAmount())));
				}
				// Type 36 DECIDE pops first. It then reopens shelf choice when the selected shelf
				// is not available, or else opens the recipe list with selected_ = select_ + page_
				// * 6.
				if (type_ == 36 && canvas_.CheckKeyRepeat((int)KEY.DECIDE))
				{
					base.Pop();
					if (((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).available_ == false)
					{
						return Push(MakeSelectShelfForm());
					}
					else
					{
						selected_ = select_ + page_ * 6;

						return Push(MakeSelectRecipeForm());
					}
				}
				if (type_ == 111 && canvas_.CheckKeyRepeat((int)KEY.DECIDE))
				{
					// Type 111 makes the shown recipe the shop's osusume sweets and packs the
					// player's shop data into a GameDataRecord for the friend id from FriendData.
					// A JThread with this form as its runnable is started after threadState_ is
					// set to 1.
					GameForm.SetMyShopOsusumeSweets(infoSweets_);
					friendData_ = FriendData.GetInstance();
					int friendId = JInteger.ParseInt(friendData_.GetFriendID());
					send_ = new GameDataRecord(friendId, 0, true);
					// s1 joins save ints 1 to 3 and secureMoney_ with commas, and v0 repeats ints
					// 1 as a long.
					string shopValues = apdat_.save_.ints[1] + "," + apdat_.save_.ints[2] + "," + apdat_.save_.ints[3];
					send_.Add("v0", (long)apdat_.save_.ints[1]);
					send_.Add("s0", apdat_.save_.strs[0]);
					send_.Add("s1", shopValues + "," + apdat_.secureMoney_);

					// The d1 bytes are written in a fixed order: three shorts for head, upper and
					// lower, an int for the dendou points, the serialized myselfSweets, then one
					// byte each for the eight interior parts. A reader must use the same order and
					// widths. The casts to short and sbyte keep only the low bits of larger
					// values.
					ByteArrayOutputStream stream = new ByteArrayOutputStream();
					StreamUtil.WriteShort(stream, (short)GameForm.myself_head);
					StreamUtil.WriteShort(stream, (short)GameForm.myself_upper);
					StreamUtil.WriteShort(stream, (short)GameForm.myself_lower);
					StreamUtil.WriteInt(stream, apdat_.GetDendouPoint());
					GameForm.myselfSweets.Serialize(stream);
					StreamUtil.WriteByte(stream, (sbyte)apdat_.GetInteriorGenkan());
					StreamUtil.WriteByte(stream, (sbyte)apdat_.GetInteriorHashira());
					StreamUtil.WriteByte(stream, (sbyte)apdat_.GetInteriorHisashi());
					StreamUtil.WriteByte(stream, (sbyte)apdat_.GetInteriorInnerShop());
					StreamUtil.WriteByte(stream, (sbyte)apdat_.GetInteriorKadan());
					StreamUtil.WriteByte(stream, (sbyte)apdat_.GetInteriorShutter());
					StreamUtil.WriteByte(stream, (sbyte)apdat_.GetInteriorTable());
					StreamUtil.WriteByte(stream, (sbyte)apdat_.GetInteriorYane());
					send_.Add("d1", stream.ToByteArray());
					stream.Close();

					send_.Add("is_alive", 1L);
					threadState_ = 1;
					th_ = new JThread(this);
					th_.Start();
				}
				// Type 23 renames on DECIDE while browsing at scroll position 0. If the recipe is
				// on sale, every available shelf among the 7 holding the same recipe id gets the
				// new name too, and then all forms redraw.
				if (type_ == 23 && !complete && scrollValue_ == 0 && canvas_.CheckKeyPulse((int)KEY.DECIDE))
				{
					infoSweets_.SetName(true);
					if ((GameForm.allRecipe_.ElementAt(infoSweets_.recipeId_) as Sweets).sellingNow_)
					{
						for (int i = 0; i < 7; i++)
						{
							if ((GameForm.shelf_.ElementAt(i) as Shelf).available_ && (GameForm.shelf_.ElementAt(i) as Shelf).goods_.recipeId_ == infoSweets_.recipeId_)
							{
								(GameForm.shelf_.ElementAt(i) as Shelf).goods_.name_ = infoSweets_.name_;
							}
						}
					}
					formMan_.DrawAllForms();
				}
				// Type 47 browsing: DECIDE refuses the recipe held in tempKyoukaSweets. It shows a
				// warning that does not block entry when haveOrder_ is above 0, then asks for
				// confirmation.
				if (type_ == 47 && !complete) 
				{
					if (canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						if (GameForm.concour_sweets.recipeId_ == tempKyoukaSweets.recipeId_)
						{
							return Push(MakeTalkForm("レシピラボで強化中の商品ﾚｼﾋﾟはコンテストに出せません"));
						}

						if (GameForm.concour_sweets.haveOrder_ > 0)
						{
							Push(MakeTalkForm("勲章がついているお菓子は目新しさが失われ、独創性が下がってしまうみたいです。"));
						}
						string str = "この<0>で挑戦しますか？";
						str = StringUtil.Replace(LT(str), "<0>", LT("商品ﾚｼﾋﾟ"));

						dialog_ = MakeDialog(str, MyFormBase.BUTTONSTR_HAI_IIE);
						return Push(dialog_);
					}

					if (canvas_.CheckKeyRepeat((int)KEY.UP))
					{
						// UP and DOWN step nowAllRecipeSelectId over the held recipes with
						// wrap-around. The recipe is copied into concour_sweets and then into
						// infoSweets_, and the recipe's sellPrice_ is set on infoSweets_
						// afterwards.
						nowAllRecipeSelectId--;
						if (nowAllRecipeSelectId < 0)
						{
							nowAllRecipeSelectId = GameForm.GetHaveRecipeAmount() - 1;
						}
						(GameForm.allRecipe_.ElementAt(nowAllRecipeSelectId) as Sweets).CopySweets(GameForm.concour_sweets);
						GameForm.concour_sweets.CopySweets(infoSweets_);
						infoSweets_.sellPrice_ = (GameForm.allRecipe_.ElementAt(nowAllRecipeSelectId) as Sweets).sellPrice_;
					}
					else if (canvas_.CheckKeyRepeat((int)KEY.DOWN))
					{
						nowAllRecipeSelectId++;
						if (nowAllRecipeSelectId >= GameForm.GetHaveRecipeAmount())
						{
							nowAllRecipeSelectId = 0;
						}
						(GameForm.allRecipe_.ElementAt(nowAllRecipeSelectId) as Sweets).CopySweets(GameForm.concour_sweets);
						GameForm.concour_sweets.CopySweets(infoSweets_);
						infoSweets_.sellPrice_ = (GameForm.allRecipe_.ElementAt(nowAllRecipeSelectId) as Sweets).sellPrice_;
					}
				}
				// Type 70 DECIDE only refreshes the move-sale state with CheckMoveSalesBackBlack
				// and closes.
				if (type_ == 70 && canvas_.CheckKeyPulse((int)KEY.DECIDE))
				{
					GameForm.CheckMoveSalesBackBlack();
					return Pop();
				}
				// The move-sale setup can also commit directly with DECIDE while browsing. It does
				// the same slot copy as the confirmed dialog above, then closes with tempPop_ set.
				if (type_ == TYPE_OKASHI_MOVESALE_INFO_SET && !complete && canvas_.CheckKeyPulse((int)KEY.DECIDE))
				{
					switch (moveSellSweetsSelect_)
					{
					case 0:
						infoSweets_.CopySweets(GameForm.moveSaleSweets_1);
						GameForm.moveOkashi1_recipeId = infoSweets_.recipeId_;
						break;

					case 1:
						infoSweets_.CopySweets(GameForm.moveSaleSweets_2);
						GameForm.moveOkashi2_recipeId = infoSweets_.recipeId_;
						break;

					case 2:
						infoSweets_.CopySweets(GameForm.moveSaleSweets_3);
						GameForm.moveOkashi3_recipeId = infoSweets_.recipeId_;
						break;
					}
					GameForm.CheckMoveSalesBackBlack();
					tempPop_ = true;
					return Pop();
				}
				if (complete) 
				{
					if (canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						// In the complete case only rows 0 to 2 react. With
						// MakingForm.selectCategory_ 4 the view pops and pushes an empty talk
						// instead of asking.
						if (select_ == 0 || select_ == 1 || select_ == 2)
						{
							if(MakingForm.selectCategory_ == 4)
							{
								Pop();
								return Push(MakeTalkForm(string.Empty));
							}
							else
							{
								dialog_ = MakeDialog("このお菓子でよろしいですか？", MyFormBase.BUTTONSTR_HAI_IIE);
								return Push(dialog_);
							}
						}
					}
				} 
				else 
				{
					// While browsing, UP and DOWN walk nowSelectRecipeNo_ over the held recipes
					// with wrap-around and reload infoSweets_ after a reset. The combo pages are
					// recounted and Sweets.infoNow_ is kept true.
					if (type_ == 23
						|| type_ == 42
						|| type_ == TYPE_OKASHI_MOVESALE_INFO_SET
						|| type_ == 100
						|| type_ == 111)
					{
						if (canvas_.CheckKeyRepeat((int)KEY.DOWN))
						{
							nowSelectRecipeNo_++;
							if (nowSelectRecipeNo_ > GameForm.GetHaveRecipeAmount() - 1)
							{
								nowSelectRecipeNo_ = 0;
							}

							infoSweets_.ResetSweets();
							GameForm.GetSelectRecipe(nowSelectRecipeNo_).CopySweets(infoSweets_);

							CheckComboPageAmount(infoSweets_);
							Sweets.infoNow_ = true;

							// A new recipe can have fewer combo pages, so scrollPageNow_ is pulled
							// back to the last page, comboPageAmount_ + 1, when it now lies past
							// it.
							if(scrollPageNow_ > comboPageAmount_ + 1)
							{
								scrollPageNow_ = comboPageAmount_ + 1;
							}
						}
						if (canvas_.CheckKeyRepeat((int)KEY.UP))
						{
							nowSelectRecipeNo_--;
							if (nowSelectRecipeNo_ < 0)
							{
								nowSelectRecipeNo_ = GameForm.GetHaveRecipeAmount() - 1;
							}

							infoSweets_.ResetSweets();
							GameForm.GetSelectRecipe(nowSelectRecipeNo_).CopySweets(infoSweets_);

							CheckComboPageAmount(infoSweets_);
							Sweets.infoNow_ = true;

							if(scrollPageNow_ > comboPageAmount_ + 1)
							{
								scrollPageNow_ = comboPageAmount_ + 1;
							}
						}
					}
					else if (type_ == 36)
					{
						// Type 36 walks GameForm.selectShelf_ over the 7 shelves, 0 to 6, with
						// wrap-around and copies that shelf's goods into infoSweets_. frame_
						// restarts at 0 on each move.
						if (canvas_.CheckKeyRepeat((int)KEY.DOWN))
						{
							frame_ = 0;
							GameForm.selectShelf_++;
							if (GameForm.selectShelf_ == 7)
							{
								GameForm.selectShelf_ = 0;
							}
							(GameForm.shelf_.ElementAt(GameForm.selectShelf_) as Shelf).goods_.CopySweets(infoSweets_);
						}
						if (canvas_.CheckKeyRepeat((int)KEY.UP))
						{
							frame_ = 0;
							GameForm.selectShelf_--;
							if (GameForm.selectShelf_ == -1)
							{
								GameForm.selectShelf_ = 6;
							}
							(GameForm.shelf_.ElementAt(GameForm.selectShelf_) as Shelf).goods_.CopySweets(infoSweets_);
						}
					}
				}

				// Soft label 21 pushes the shelf info form and closes this view.
				if (apdat_.IsPushSoftLabel(21))
				{
					Push(MakeShelfInfoForm());
					return Pop();
				}
				// Soft label 27 offers to sell the shown recipe, except in type 70. The second
				// argument to LT joins the name and the recycle points with a tab. eraseNow_
				// routes the answer to the sale path above.
				if (apdat_.IsPushSoftLabel(27) && type_ != 70)
				{
					Sweets sweets_temp = infoSweets_;
                    string str2 = MyFormBase.LT("<0>を<br>売却すると<co=0000FF><1>SP</co>になります", sweets_temp.name_ + "\t" + sweets_temp.GetRecyclePoint());
					dialog_ = MakeDialog(str2, MyFormBase.BUTTONSTR_HAI_IIE);
					eraseNow_ = true;
					return Push(dialog_);
				}
				// Back undoes per-type state before closing. For type 42 with a shelf being set,
				// nowSetShelfCost_ medals are returned and shelf nowSetShelfId_ is marked
				// unavailable. Move-sale types refresh their state, type 47 calls
				// InitConcourSweets, and type 100 calls InitKyoukaSweets.
				if (apdat_.IsPushSoftLabel((int)SoftLabel.SoftKind.LBL_BACK)) 
				{
					if(type_ == 42)
					{
						if(nowSetShelf_)
						{
							nowSetShelf_ = false;
							int medal = nowSetShelfCost_;
							MyFormBase.apdat_.AddMedal(medal);
							((Shelf)GameForm.shelf_.ElementAt(nowSetShelfId_)).available_ = false;
						}
					}
					else if(type_ == TYPE_OKASHI_MOVESALE_INFO_SET || type_ == 70)
					{
						GameForm.CheckMoveSalesBackBlack();
					}
					else if(type_ == 47)
					{
						InitConcourSweets();
					}
					else if(type_ == 100)
					{
						InitKyoukaSweets();
					}
					return Pop();
				}
			}
			else if(type_ == TYPE_OKASHI_OSUSUME_INFO)
			{
				frame_++;
				frame_ = frame_ % int.MaxValue;

				// DECIDE opens the osusume choice on top of this view without closing it.
				if (canvas_.CheckKeyRepeat ((int)KEY.DECIDE)) 
				{
					Push (MakeSelectOsusumeMyShopForm ());
				} 

				if (apdat_.IsPushSoftLabel ((int)SoftLabel.SoftKind.LBL_BACK)) 
				{
					return Pop ();
				}
			}
			else if (type_ == 42) 
			{
				// Type 42 puts the recipe at allRecipe_ index selected_ onto the shelf
				// GameForm.selectShelf_. LEFT and RIGHT page the info the same way as in the view
				// branch.
				frame_++;
				frame_ = frame_ % int.MaxValue;
				if (canvas_.CheckKeyRepeat ((int)KEY.LEFT)) 
				{
					scrollPageNow_--;
					if (scrollPageNow_ < 0)
					{
						scrollPageNow_ = 2 + comboPageAmount_ - 1;
					}
				}
				if (canvas_.CheckKeyRepeat ((int)KEY.RIGHT)) 
				{
					scrollPageNow_++;
					if (scrollPageNow_ > 2 + comboPageAmount_ - 1)
					{
						scrollPageNow_ = 0;
					}
				}

				// select_ toggles between 0 and 1 on both UP and DOWN.
				if (canvas_.CheckKeyRepeat((int)KEY.DOWN))
				{
					select_ = (select_ + 1) % 2;
					Sweets temp = new Sweets ();
					temp = GameForm.GetSelectRecipe (select_);
				}
				if (canvas_.CheckKeyRepeat((int)KEY.UP))
				{
					select_--;
					if (select_ < 0)
					{
						select_ = 1;
					}
					Sweets temp = new Sweets ();
					temp = GameForm.GetSelectRecipe (select_);
				}

				int targetRecipeId = (GameForm.shelf_.ElementAt(GameForm.selectShelf_) as Shelf).goods_.recipeId_;

				// 決定キーチェック
				if (canvas_.CheckKeyRepeat ((int)KEY.DECIDE)) 
				{
					// A recipe refused by NotAvailFriendRecipe ends the frame with nothing
					// changed.
					if (NotAvailFriendRecipe ((GameForm.allRecipe_.ElementAt (selected_) as Sweets)))
					{
						return true;
					}

					nowSetShelf_ = false;
					nowSetShelfCost_ = 0;
					nowSetShelfId_ = 0;

					// The recipe currently on the shelf loses its sellingNow_ mark. Recipe id 100
					// is left out of this step and out of the stock check below.
					if ((GameForm.shelf_.ElementAt (GameForm.selectShelf_) as Shelf).available_)
					{
						int tempId = (GameForm.shelf_.ElementAt (GameForm.selectShelf_) as Shelf).goods_.recipeId_;
						if (tempId != 100)
						{
							(GameForm.allRecipe_.ElementAt (tempId) as Sweets).sellingNow_ = false;
						}
					}

					// When the old goods differ in okashiKind_ from the new recipe and
					// LastKindStock reports true for the old kind with 3, all stock of the old
					// kind is erased.
					if((GameForm.shelf_.ElementAt (GameForm.selectShelf_) as Shelf).goods_.okashiKind_ !=(infoSweets_).okashiKind_
						&& (GameForm.shelf_.ElementAt (GameForm.selectShelf_) as Shelf).available_)
					{
						int tempId = (GameForm.shelf_.ElementAt (GameForm.selectShelf_) as Shelf).goods_.recipeId_;

						if (tempId != 100)
						{
							if (GameForm.LastKindStock((GameForm.shelf_.ElementAt(GameForm.selectShelf_) as Shelf).goods_.okashiKind_, 3))
							{
								GameForm.EraseAllTargetStock((GameForm.shelf_.ElementAt(GameForm.selectShelf_) as Shelf).goods_.okashiKind_);
							}
						}

					}

					(GameForm.shelf_.ElementAt (GameForm.selectShelf_) as Shelf).goods_.haveMaterial_.RemoveAllElements ();
					// The shelf's goods lose their materials and are overwritten from infoSweets_,
					// and then CulcTrendBoost runs for the new goods.
					infoSweets_.CopySweets ((GameForm.shelf_.ElementAt (GameForm.selectShelf_) as Shelf).goods_);
					(GameForm.shelf_.ElementAt (GameForm.selectShelf_) as Shelf).CulcTrendBoost();

					// Flag 55 chooses between the longer first-time talk and the short one. Both
					// paths clear the select-shelf flag.
					if (!GameForm.flag_list[55])
					{
						string str = string.Empty;
						str = "<0>を並べる準備が整いました。" + 
							"	キッチンから出来たてのお菓子が流れてきたら、棚に補充していきます!!" + 
							"	ふふふ、お客さんの反応が楽しみですね。";
						str = StringUtil.Replace(LT(str), "<0>", (GameForm.shelf_.ElementAt(GameForm.selectShelf_) as Shelf).goods_.name_);

						Push(MakeTalkForm(str));
						GameForm.flag_list[55] = true;
						GameForm.SetSelectChelfFlag(false);
					}
					else
					{
						string str = string.Empty;
						str = "<0>を並べる準備が整いました。人気が出るといいですね!!";
						str = StringUtil.Replace(LT(str), "<0>", (GameForm.shelf_.ElementAt(GameForm.selectShelf_) as Shelf).goods_.name_);

						Push(MakeTalkForm(str));
						GameForm.SetSelectChelfFlag(false);
					}

					(GameForm.allRecipe_.ElementAt (selected_) as Sweets).sellingNow_ = true;

                    // The first time a recipe with main material 2 is shelved, delay_time_list
                    // entry 4 is set to 50 and flag 50 is set, so this happens once.
                    if (!GameForm.flag_list[50]
						&& (GameForm.allRecipe_.ElementAt (selected_) as Sweets).GetMainMaterialId () == 2) 
					{
						GameForm.delay_time_list [4] = 50;

                        GameForm.flag_list[50] = true;
					}
					(GameForm.shelf_.ElementAt (GameForm.selectShelf_) as Shelf).amountsOfGoods_ = 0;
					// The shelf starts empty: goods count 0, customer routes to it erased, and its
					// reservation set to 0.
					GameForm.EraseAllCustomerRootToShelf (GameForm.selectShelf_);
					GameForm.shelfReserve_ [GameForm.selectShelf_] = 0;
					// Pop is called on each form from index 1 up to, but not including, the last
					// index.
					for (int i = 1; i < formMan_.GetFormsNum () - 1; i++) 
					{
						FormBase form_remove3 = formMan_.GetForm (i);
						form_remove3.Pop ();
					}
				}
				if (apdat_.IsPushSoftLabel ((int)SoftLabel.SoftKind.LBL_BACK)) 
				{
					return Pop();
				}
			}
            else if (type_ == 25)
			{
				// FrameMenu returns null until a row is chosen, then an array of pushKind and
				// pushValue. A pending dialog answered 0 is either the shop-connection question,
				// marked with dialogId_ TYPE_TEST_WAIRO_SHOP, which is just cleared, or any other
				// dialog, which removes every form.
				if(dialog_ != null) 
				{
					if (dialog_.result_ == 0)
					{
						if(dialog_.dialogId_ == TYPE_TEST_WAIRO_SHOP)
						{
							dialog_ = null;
						}
						else
						{
							return formMan_.RemoveAllForms ();
						}
					}
					dialog_ = null;
				}
				int [] resultMenu = FrameMenu ();
				if(resultMenu != null)
				{
					int pushKind = resultMenu [0];
					int pushValue = resultMenu [1];
					if(pushKind == 19)
					{
						// Both outcomes of CheckMakingAvail run the same steps. A full recipe box,
						// with the held count at GetNowStockRecipeLimit, shows a hint and the
						// recipe form. Otherwise the available dishes are refreshed and sorted,
						// making mode 0 is set and the making form becomes current.
						if (apdat_.CheckMakingAvail ())
						{
							if (GameForm.GetHaveRecipeAmount() >= GameForm.GetNowStockRecipeLimit())
							{
								Push(MakeTalkForm("ﾚｼﾋﾟBOXがいっぱいです。<br><co=0000ff>BOXを拡張</co>するか、<co=0000ff>売却</co>して<br>SP(ｼｭｶﾞｰﾎﾟｲﾝﾄ)を手に入れちゃいましょう!!"));
								Push(MakeRecipeForm());
							}
							else
							{
								GameForm.CheckAvailableOkashi ();
								GameForm.SortAvailDish ();
								MakingForm.ChangeMakingMode (0);

								formMan_.ChangeCurrentForm (apdat_.frmMaking_, false);
							}
						}
						else
						{
							if (GameForm.GetHaveRecipeAmount() >= GameForm.GetNowStockRecipeLimit())
							{
								Push(MakeTalkForm("ﾚｼﾋﾟBOXがいっぱいです。<br><co=0000ff>BOXを拡張</co>するか、<co=0000ff>売却</co>して<br>SP(ｼｭｶﾞｰﾎﾟｲﾝﾄ)を手に入れちゃいましょう!!"));
								Push(MakeRecipeForm());
							}
							else
							{
								GameForm.CheckAvailableOkashi ();
								GameForm.SortAvailDish ();
								MakingForm.ChangeMakingMode (0);

								formMan_.ChangeCurrentForm (apdat_.frmMaking_, false);
							}

						}
					}
					else if(pushKind == 21)
					{
						Push (MakeMaterialInfoForm ());
					}
                    else if(pushKind == 24)
					{
						// GetReserveProduction returns -1 when nothing is reserved. Otherwise the
						// reserved production's name fills <0> in the waiting message.
						if(apdat_.GetReserveProduction () != -1)
						{
                            string str = "現在<co=0066cc><0></co>からお取り寄せの準備中です。来月までお待ちください。";
							string productionName = GameForm.GetProductionName(AppData.GetInstance().GetReserveProduction());
							str = StringUtil.Replace(LT(str), "<0>", productionName);
							Push (MakeTalkForm (str));
						}
						else
						{
							Push(MakeTalkForm("産地の品質はいままで創作されたお菓子にも反映されますよ。"));
							Push(MakeDevelopWindow());
						}
					}
					// Every menu choice ends the same way: this form pops, all menu forms are
					// removed, and the value of that removal is returned.
					Pop();
					return apdat_.RemoveAllMenuForms();
				}
				else if (apdat_.IsPushSoftLabel((int)SoftLabel.SoftKind.LBL_SHOP))
				{
					// LBL_SHOP asks before connecting, and when CoreConfig.APPLI_TYPE is 0 the
					// text gets an extra leading line. The dialogId_ lets the check at the top of
					// the branch tell this answer apart.
					dialog_ = MakeDialog (((CoreConfig.APPLI_TYPE == 0) ?
						"ゲームを終了して<br>" :
						string.Empty) + "カイロパークへ接続します", MyFormBase.BUTTONSTR_HAI_IIE);
					dialog_.dialogId_ = MyFormBase.TYPE_TEST_WAIRO_SHOP;
					return Push(dialog_);
				}
				else if(apdat_.IsPushSoftLabel((int)SoftLabel.SoftKind.LBL_BACK))
				{
					// Back resets the menu cursor kept by GameForm and closes all menu forms.
					GameForm.InitAndroidMenuSelect();
					return apdat_.RemoveAllMenuForms ();
				}
			}
			else if(type_ == 43)
			{
				frame_ = (frame_ +1)%int.MaxValue;
				if(dialog_ != null) 
				{
					int result = dialog_.result_;
					dialog_ = null;
					if(result == 0)
					{
						return Pop ();
					}
				}
				// select_ runs over GetAvailableShelfAmount entries with wrap-around on UP and
				// DOWN.
				int amountShelf = GameForm.GetAvailableShelfAmount();
				if (canvas_.CheckKeyRepeat ((int)KEY.UP))
				{
					select_ = select_ - 1;
					if (select_ < 0)
					{
						select_ = amountShelf - 1;
					}
				}
				if (canvas_.CheckKeyRepeat ((int)KEY.DOWN))
				{
					select_ = select_ + 1;
					if (select_ >= amountShelf)
					{
						select_ = 0;
					}
				}
				if (canvas_.CheckKeyPulse ((int)KEY.DECIDE))
				{
					// Placed shelves are counted over all 7 slots. The cap of GetKindItem(5) + 2
					// blocks only placing on an empty slot, not replacing a shelf. Example: kind
					// item 5 at 1 caps the shop at 3 placed shelves.
					int shelfNow = 0;
					for (int i = 0; i < 7; i++)
					{
						if ((GameForm.shelf_.ElementAt(i) as Shelf).available_)
						{
							shelfNow++;
						}
					}

					if (shelfNow >= GameForm.GetKindItem(5) + 2 &&
						(GameForm.shelf_.ElementAt(GameForm.selectShelf_) as Shelf).available_ == false)
					{
						Push(MakeTalkForm("お店に置ける棚の上限に達しています。経営を進めていくと置ける数が増えますよ。"));
					}
					else
					{
						Shelf tempShelf = new Shelf();
						int counter = 0;
						int tempKind = 0;

						// select_ counts only enabled kinds among the 10, so the kind is the
						// position of the select_-th true entry in availShelfKind_. Example: with
						// kinds 0, 3 and 4 enabled and select_ 1, tempKind is 3.
						for (int i = 0; i < 10; i++)
						{
							if (GameForm.availShelfKind_[i])
							{
								if (counter == select_)
								{
									tempKind = i;
								}
								counter++;
							}
						}

						tempShelf.kind_ = tempKind;
						tempShelf.SetShelfStatusFromKind();
						int expenseTemp = tempShelf.expenseMedal_;
						// The medal cost comes from a temporary Shelf set up from that kind. When
						// SubMedal returns false, the short-medal talk is shown and the shelf is
						// left alone.
						if (MyFormBase.apdat_.SubMedal(expenseTemp))
						{
							// A new shelf is marked available and goes straight to recipe choice.
							// A swap clears the goods count, customer routes and reservation, then
							// closes.
							if ((GameForm.shelf_.ElementAt(GameForm.selectShelf_) as Shelf).available_ == false)
							{
								Push(MakeTalkForm("棚の設置が完了しました。<br>並べる商品を選びましょう。"));
								(GameForm.shelf_.ElementAt(GameForm.selectShelf_) as Shelf).kind_ = tempChangePrepareShelf_.kind_;
								(GameForm.shelf_.ElementAt(GameForm.selectShelf_) as Shelf).SetShelfStatusFromKind();
								(GameForm.shelf_.ElementAt(GameForm.selectShelf_) as Shelf).available_ = true;
								return Push(MakeSelectRecipeForm());
							}
							else
							{
								Push(MakeTalkForm("棚を入れ替えました"));
								(GameForm.shelf_.ElementAt(GameForm.selectShelf_) as Shelf).kind_ = tempChangePrepareShelf_.kind_;
								(GameForm.shelf_.ElementAt(GameForm.selectShelf_) as Shelf).SetShelfStatusFromKind();
								(GameForm.shelf_.ElementAt(GameForm.selectShelf_) as Shelf).available_ = true;
								(GameForm.shelf_.ElementAt(GameForm.selectShelf_) as Shelf).amountsOfGoods_ = 0;
								GameForm.EraseAllCustomerRootToShelf(GameForm.selectShelf_);
								GameForm.shelfReserve_[GameForm.selectShelf_] = 0;
								return Pop();
							}
						}
						else
						{
							Push(MakeTalkForm("満足ﾒﾀﾞﾙが足りません…" + 
								"<br>ﾒﾀﾞﾙはお店をうまく経営していると増えてゆきますよ。"));
						}
					}
				}
				if (apdat_.IsPushSoftLabel (3)) 
				{
					return Pop();
				}
			}
			else if(type_ == 30)
			{
				if(dialog_ != null) 
				{
					// This menu has the same dialog handling as type 25: a yes to the
					// shop-connection dialog is cleared, and a yes to any other dialog removes
					// every form.
					if (dialog_.result_ == 0)
					{
						if(dialog_.dialogId_ == TYPE_TEST_WAIRO_SHOP)
						{
							dialog_ = null;
						}
						else
						{
							return formMan_.RemoveAllForms ();
						}
					}
					dialog_ = null;
				}
				int [] resultMenu = FrameMenu ();
				if(resultMenu != null)
				{
					int pushKind = resultMenu [0];
					int pushValue = resultMenu [1];
					if(pushKind == 13)
					{
						Push(MakeContestForm());
					}
					// pushKind 27 opens the invest form only when CheckInvestDoing reports nothing
					// running, and otherwise shows a waiting talk.
					if (pushKind == 27)
					{
						// 計画中なら遷移不可
						if (GameForm.CheckInvestDoing())
						{
							Push(MakeTalkForm("現在実行中の経営計画があります。そちらが終わるまで待ちましょう。"));
						}
						else
						{
							Push(MakeInvestForm());
						}
					}
					if(pushKind == 25)
					{
						// pushKind 25 opens the buy form after a greeting. When CheckSellKind
						// returns 0 only a sold-out talk appears.
						if(GameForm.CheckSellKind () == 0)
						{
							Push(MakeTalkForm(71, "只今品切れ状態です。次回の入荷をお待ち下さい。"));
						}
						else
						{
							Push(MakeTalkForm(71 , "いらっしゃいませ。<br>本日は何をお求めですか。"));
							Push(MakeBuyForm());
						}
					}
					if(pushKind == 22)
					{
						Push(MakeShelfInfoForm());
					}
					else if(pushKind == 43)
					{
						Push(MakeDendouForm());
					}
					else if(pushKind == 51)
					{
						// one recipe at a time: the robot runs until the course ends
						if(GameForm.sugorokuNow_)
						{
							Push(MakeTalkForm("既にレシピの強化中です!!<br>完了するまでお待ちください。"));
						}
						else
						{
							Push(MakeRecipeLaboForm(string.Empty));
						}
					}
					// As in the other menus, any chosen row pops this form and removes all menu
					// forms.
					Pop();
					return apdat_.RemoveAllMenuForms ();
				}
				else if (apdat_.IsPushSoftLabel((int)SoftLabel.SoftKind.LBL_SHOP))
				{
					dialog_ = MakeDialog (((CoreConfig.APPLI_TYPE == 0) ?
						"ゲームを終了して<br>" :
						string.Empty) + "カイロパークへ接続します", MyFormBase.BUTTONSTR_HAI_IIE);
					dialog_.dialogId_ = MyFormBase.TYPE_TEST_WAIRO_SHOP;
					return Push(dialog_);
				}
				else if(apdat_.IsPushSoftLabel((int)SoftLabel.SoftKind.LBL_BACK))
				{
					GameForm.InitAndroidMenuSelect();
					return apdat_.RemoveAllMenuForms ();
				}
			}
			else if(type_ == 51)
			{
				// This menu has no dialog handling and no shop label. Rows 30, 47 and 31 push
				// their forms, and every choice closes the menus.
				int [] resultMenu = FrameMenu ();
				if(resultMenu != null)
				{
					int pushKind = resultMenu [0];
					int pushValue = resultMenu [1];
					if(pushKind == 30)
					{
						Push(MakeEducateForm());
					}
					if(pushKind == 47)
					{
						Push(MakeItemUseClerkForm(string.Empty, 0));
					}
					if(pushKind == 31)
					{
						Push(MakeClerkForm());
					}
					Pop();
					return apdat_.RemoveAllMenuForms ();
				}
				else if(apdat_.IsPushSoftLabel((int)SoftLabel.SoftKind.LBL_BACK))
				{
					GameForm.InitAndroidMenuSelect();
					return apdat_.RemoveAllMenuForms ();
				}
			}
			else if(type_ == TYPE_HOME_MENU)
			{
				// Flag 120 makes the first-visit talk appear once. SetShowMakePointTime(0) runs on
				// every frame of this menu.
				if (!GameForm.flag_list[120])
				{
					Push(MakeTalkForm("これは行商の計画画面です。まずは販売場所を選んでみましょう。"));
					GameForm.flag_list[120] = true;
				}
				GameForm.SetShowMakePointTime(0);

				int [] resultMenu = FrameMenu ();
				if(resultMenu != null)
				{
					int pushKind = resultMenu [0];
					int pushValue = resultMenu [1];

					if(pushKind == 34)
					{
						formMan_.ChangeCurrentForm(apdat_.frmHome_, false);
					}
					else if(pushKind == 35)
					{
						// pushKind 35 opens the log only when allMoveSellOccurenece_ has entries,
						// and pushKind 41 opens the order form only when it is empty. Either way
						// the menus close.
						if (GameForm.allMoveSellOccurenece_.Size () > 0)
						{
							Push(MakeMoveSalesLogForm(GameForm.allMoveSellOccurenece_));
						}
					}
					else if (pushKind == 41)
					{
						if (GameForm.allMoveSellOccurenece_.Size() == 0)
						{
							Push(MakeMailOrderSelectForm());
						}
					}
					else if (pushKind == 42)
					{
						Push(MakeMoveSalesPastLogForm());
					}
					else if(pushKind == 44)
					{
						Push(MakeItemCompositionForm());
					}
					Pop();
					return apdat_.RemoveAllMenuForms ();
				}
				else if (apdat_.IsPushSoftLabel((int)SoftLabel.SoftKind.LBL_BACK))
				{
					GameForm.InitAndroidMenuSelect();
					return apdat_.RemoveAllMenuForms ();
				}
			}
			else if(type_ == 45)
			{
				// This menu has the same dialog handling as type 25, and only pushKind 22 opens a
				// form.
				if(dialog_ != null) 
				{
					if (dialog_.result_ == 0)
					{
						if(dialog_.dialogId_ == TYPE_TEST_WAIRO_SHOP)
						{
							dialog_ = null;
						}
						else
						{
							return formMan_.RemoveAllForms ();
						}
					}
					dialog_ = null;
				}
				int [] resultMenu = FrameMenu ();
				if(resultMenu != null)
				{
					int pushKind = resultMenu [0];
					int pushValue = resultMenu [1];
					if(pushKind == 22)
					{
						Push (MakeShelfInfoForm ());
					}
					Pop();
					return apdat_.RemoveAllMenuForms ();
				}
				else if (apdat_.IsPushSoftLabel((int)SoftLabel.SoftKind.LBL_SHOP))
				{
					dialog_ = MakeDialog (((CoreConfig.APPLI_TYPE == 0) ?
						"ゲームを終了して<br>" :
						string.Empty) + "カイロパークへ接続します", MyFormBase.BUTTONSTR_HAI_IIE);
					dialog_.dialogId_ = MyFormBase.TYPE_TEST_WAIRO_SHOP;
					return Push(dialog_);
				}
			}
			else if(type_ == 48)
			{
				if(dialog_ != null) 
				{
					if (dialog_.result_ == 0)
					{
						if(dialog_.dialogId_ == TYPE_TEST_WAIRO_SHOP)
						{
							dialog_ = null;
						}
						else
						{
							return formMan_.RemoveAllForms ();
						}
					}
					dialog_ = null;
				}
				int [] resultMenu = FrameMenu ();
				if(resultMenu != null)
				{
					int pushKind = resultMenu [0];
					int pushValue = resultMenu [1];
					if(pushKind == 22)
					{
						Push (MakeShelfInfoForm ());
					}
					else if(pushKind == 20)
					{
						Push(MakeRecipeForm());
					}
					else if(pushKind == 28)
					{
						Push(MakeCustomerDataForm());
					}
					else if(pushKind == 29)
					{
						Push(MakeShopInfoForm());
					}
					Pop();
					return apdat_.RemoveAllMenuForms ();
				}
				else if (apdat_.IsPushSoftLabel((int)SoftLabel.SoftKind.LBL_SHOP))
				{
					// Here LBL_SHOP opens CoreConfig.URL_SITE in the browser directly and returns
					// true, leaving the menu open.
					CoreCanvas.OpenBrowser(CoreConfig.URL_SITE);
					return true;
				}
				else if(apdat_.IsPushSoftLabel((int)SoftLabel.SoftKind.LBL_BACK))
				{
					GameForm.InitAndroidMenuSelect();
					return apdat_.RemoveAllMenuForms ();
				}
			}
			else if(type_ == 28)
			{
				// With no items held, the form pops and pushes a message dialog at once.
				if(GameForm.haveItem_.Size() == 0)
				{
					Pop();
					return Push(MakeDialog("アイテムを持っていません"));
				}
				if(dialog_ != null) 
				{
					int result = dialog_.result_;
					dialog_ = null;
					if(result == 0)
					{
						return Pop ();
					}
				}
				// UP and DOWN move page_ over 0 to 3 with wrap-around.
				if (canvas_.CheckKeyRepeat ((int)KEY.UP))
				{
					page_ = page_ -1;
				}
				if (canvas_.CheckKeyRepeat ((int)KEY.DOWN))
				{
					page_ = page_ +1;
				}
				
				int maxPage = 3;
				if (page_ > maxPage)
				{
					page_ = 0;
				}
				if (page_ < 0)
				{
					page_ = maxPage;
				}

				// Items scroll in a window of six. select_ (0 to 5) is the row and scrollPageNow_
				// the first shown item, so the item is showHaveItem at select_ + scrollPageNow_.
				// Example: with 9 kinds, LEFT at the start gives select_ 5 and scrollPageNow_ 8 -
				// 5 = 3, which is item 8, the last.
				int maxPage2 = GameForm.GetHaveItemKind () -1;
				if (canvas_.CheckKeyRepeat ((int)KEY.RIGHT))
				{
					if ((scrollPageNow_ + select_) >= maxPage2)
					{
						select_ = 0;
						scrollPageNow_ = 0;
					} 
					else if(select_ == 5)
					{
						scrollPageNow_ = scrollPageNow_ + 1;
					}
					else
					{
						select_ = select_+1;
					}
				}
				if (canvas_.CheckKeyRepeat ((int)KEY.LEFT))
				{
					if ((scrollPageNow_ + select_) <= 0)
					{
						select_ = 5;
						if(select_ > GameForm.GetHaveItemKind() - 1)
						{
							select_ = GameForm.GetHaveItemKind() - 1;
						}

						scrollPageNow_ = maxPage2 - 5;
						if(scrollPageNow_ < 0)
						{
							scrollPageNow_ = 0;
						}
					}
					else if(select_ == 0)
					{
						scrollPageNow_ = scrollPageNow_ - 1;
					}
					else
					{
						select_ = select_-1;
					}
				}
				if (canvas_.CheckKeyPulse ((int)KEY.DECIDE)) 
				{
					// The item is applied to the recipe at nowSelectRecipeNo_. When
					// GetRestUseItemAmount is 0 or less it is refused. Otherwise the use count
					// rises, the item is used and erased by id, and the cursor returns to the
					// start.
					Sweets tempSweets = GameForm.GetSelectRecipe (nowSelectRecipeNo_);
                    if (tempSweets.GetRestUseItemAmount () <= 0)
                    {
                        Push(MakeDialog(LT("この<0>にはこれ以上<br>ｱｲﾃﾑは使用できません。", "商品ﾚｼﾋﾟ")));
                    }
					else
					{
						tempSweets.AddUseItemAmount ();

						ItemData data = GameForm.showHaveItem.ElementAt (select_ + scrollPageNow_) as ItemData;
						GameForm.UseItem (data.id_);
						GameForm.EraseItem (data.id_);
						select_ = 0;
						scrollPageNow_ = 0;
					}
				}
				if (apdat_.IsPushSoftLabel ((int)SoftLabel.SoftKind.LBL_BACK)) 
				{
					return Pop ();
				}
			}
			else if(type_ == 29)
			{
				// Type 29 feeds move items to a material and animates the exp gain and stat
				// changes. itemAmountSelect_ switches between page choice and amount choice, and
				// only the counter for the active window, frame_ or newWindowFrame_, advances.
				if(!itemAmountSelect_)
				{
					frame_ = (frame_ +1)%int.MaxValue;
				}
				else
				{
					newWindowFrame_ = (newWindowFrame_ +1)%int.MaxValue;
				}

				// itemUseDrawLevelUp counts down but never below 1. Once set it stays positive
				// until it is reset to 0 when an effect starts or ends.
				if(itemUseDrawLevelUp > 0)
				{
					itemUseDrawLevelUp--;
					if(itemUseDrawLevelUp <= 0)
					{
						itemUseDrawLevelUp = 1;
					}
				}
				if(mowamowaOn_ > 0)
				{
					mowamowaOn_ --;
				}
				if (page_ > pageMaxNow_)
				{
					page_ = pageMaxNow_;
				}

				// Pending exp in itemUseRestUpExp_ is paid out at tempNowUpPerFrame_ per frame, at
				// least 1 and no more than what is left. Both tempDetailMaterial and the mateList
				// entry at selected_ receive it while under level 999. Example: 25 pending at 10
				// per frame pays 10, 10, then 5.
				if (itemUseRestUpExp_ > 0)
				{
					int upExp = tempNowUpPerFrame_;
					if(upExp < 1)
					{
						upExp = 1;
					}
					if(upExp > itemUseRestUpExp_)
					{
						upExp = itemUseRestUpExp_;
					}

					itemUseRestUpExp_ -= upExp;
					int oldLv = tempDetailMaterial.lv_;
					if(tempDetailMaterial.lv_ < 999)

					{
						tempDetailMaterial.exp_ += upExp;
						tempDetailMaterial.CheckLvUseItem();
					}
					if((mateList.ElementAt(selected_)as Material).lv_ < 999)
					{
						(mateList.ElementAt(selected_)as Material).exp_ += upExp;
						(mateList.ElementAt(selected_)as Material).CheckLvUseItem();
					}

					itemUpExpTempSum_ += upExp;
					int nowLv = tempDetailMaterial.lv_;
					// A level gain on tempDetailMaterial adds the difference to
					// itemUseNowLevelUpSum and restarts the level-up display at 60.
					if(nowLv > oldLv)
					{
						itemUseNowLevelUpSum += nowLv - oldLv;
						itemUseDrawLevelUp = 60;
					}
				}

				// While an effect runs, useItemEffectFrame_ is above 0 and the branch returns true
				// every frame, so page, amount and back input are not read.
				if(useItemEffectFrame_ > 0)
				{
					if(useItemKeyWait_)
					{
						if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
						{
							useItemKeyWait_ = false;
							// item_use_amount is capped at the value of TYPE_RECIPE_LABO on both
							// tempDetailMaterial and the mateList entry.
							if(tempDetailMaterial.item_use_amount >= TYPE_RECIPE_LABO)
							{
								tempDetailMaterial.item_use_amount = TYPE_RECIPE_LABO;
							}
							(mateList.ElementAt(selected_)as Material).sweet_ += nowEffSweet;
							(mateList.ElementAt(selected_)as Material).tex_ += nowEffTex;
							(mateList.ElementAt(selected_)as Material).temperature_ += nowEffTemper;
							(mateList.ElementAt(selected_)as Material).price_ += nowEffPrice;
							(mateList.ElementAt(selected_)as Material).calory_ += nowEffCalory;

							(mateList.ElementAt(selected_)as Material).item_boost_sweet += nowEffSweet;
							(mateList.ElementAt(selected_)as Material).item_boost_tex += nowEffTex;
							(mateList.ElementAt(selected_)as Material).item_boost_temperature += nowEffTemper;
							(mateList.ElementAt(selected_)as Material).item_boost_price += nowEffPrice;
							(mateList.ElementAt(selected_)as Material).item_boost_calory += nowEffCalory;
							if((mateList.ElementAt(selected_)as Material).item_use_amount >= TYPE_RECIPE_LABO)
							{
								(mateList.ElementAt(selected_)as Material).item_use_amount = TYPE_RECIPE_LABO;
							}
							SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[((int)SoftLabel.SoftKind.LBL_BACK)], null, null);
							itemUseDrawLevelUp = 0;
							nowEffPrice = 0;
							nowEffSweet = 0;
							nowEffTex = 0;
							nowEffTemper = 0;
							nowEffCalory = 0;

							priceChanged_ = false;
							sweetChanged_ = false;
							texChanged_ = false;
							tempChanged_ = false;
							caloryChanged_ = false;

							useItemEffectFrame_ = 0;

							itemUpExpTempSum_ = 0;

							// Once the stat deltas have been added to the material and to its
							// item_boost_* totals and everything is reset, nowUseItemAmount_ items
							// are removed from the equip list entry at equipSelect_ and the shown
							// list is sorted again.
							MoveItem itemData = GameForm.haveEquipItemTemp_.ElementAt(equipSelect_) as MoveItem;
							GameForm.EraseMoveItem(itemData.id_, nowUseItemAmount_);
							SortShowMoveItem();

							nowUseItemAmount_ = 1;
						}
					}
					else
					{
						// The animation lasts 74 + 23 frames plus 10 per changed stat, minus 25
						// when no stat changes and minus 12 more for a single item. Example: two
						// stats and one item end at 74 + 20 + 23 - 12 = 105, and no stat with one
						// item at 74 + 23 - 37 = 60.
						useItemEffectFrame_++;

						int useAmount = nowUseItemAmount_;
						int test = 50 / useAmount;  // 50フレーム間でNP増加の演出を見せる
						if(test <= 4)
						{
							test = 5;
						}
						

						int changeCount = 0;
						for(int i = 0 ; i < nowUseItemChangeKind_.Length ; i++)
						{
							if(nowUseItemChangeKind_[i] > 0)
							{
								changeCount++;
							}
						}
						int framePlus = changeCount * 10;
						int endFramePlus = 0;
						if(changeCount == 0)
						{
							endFramePlus = -25;
						}
						if(nowUseItemAmount_ == 1)
						{
							endFramePlus -= 12;
						}

						// At the end the form waits for DECIDE through useItemKeyWait_, and
						// mowamowaOn_ stops.
						if(useItemEffectFrame_ >= 74 + framePlus + 23 + endFramePlus)
						{
							useItemKeyWait_ = true;
							mowamowaOn_ = 0;
						}
					}
	
					return true;
				}

				// In page choice, UP and DOWN wrap page_ over 0 to pageMaxNow_ and do nothing when
				// there is only one page.
				if(!itemAmountSelect_)
				{
					if (canvas_.CheckKeyRepeat ((int)KEY.UP))
					{
						if(pageMaxNow_ > 0)
						{
							page_ --;
							if(page_ < 0)
							{
								page_ = pageMaxNow_;
							}
						}
					}
					else if (canvas_.CheckKeyRepeat ((int)KEY.DOWN))
					{
						if(pageMaxNow_ > 0)
						{
							page_ ++;
							if(page_ > pageMaxNow_)
							{
								page_ = 0;
							}
						}
					}
				}
				else
				{
					// In amount choice, nowUseItemAmount_ is held between 1 and the item's
					// amount_. The upper clamp is applied last.
					if (canvas_.CheckKeyRepeat ((int)KEY.UP))
					{
						nowUseItemAmount_--;
					}
					else if (canvas_.CheckKeyRepeat ((int)KEY.DOWN))
					{
						nowUseItemAmount_++;
					}

					MoveItem itemData = GameForm.haveEquipItemTemp_.ElementAt(equipSelect_) as MoveItem;
					if(nowUseItemAmount_ < 1)
					{
						nowUseItemAmount_ = 1;
					}
					if(nowUseItemAmount_ > itemData.amount_)
					{
						nowUseItemAmount_ = itemData.amount_;
					}
				}

				if (canvas_.CheckKeyPulse ((int)KEY.DECIDE))
				{
					if(!itemAmountSelect_)
					{
						itemAmountSelect_ = true;
						newWindowFrame_ = 0;
						formMan_.DrawAllForms();
					}
					else
					{
						// GetNowBonus turns the chosen amount into a bonus kind. Kinds 1 to 3 each
						// have their own title and play sound 14 with a popup form, and 0 shows
						// nothing.
						int bonusKind = GetNowBonus(nowUseItemAmount_);

						if(bonusKind > 0)
						{
							string titleStr = string.Empty, subTitleStr = string.Empty;
							if(bonusKind == 1)
							{
								titleStr = "ボーナス発生";
								subTitleStr = "経験値 1.2倍!";
							}
							if(bonusKind == 2)
							{
								titleStr = "超ボーナス発生";
								subTitleStr = "経験値 1.5倍!!";
							}
							if(bonusKind == 3)
							{
								titleStr = "究極ボーナス発生";
								subTitleStr = "<co=FFFFFF>経験値 ２倍!!!</co>";
							}
							AppData.GetInstance().PlaySe(14);
							Push(MakeSpecialMiniUseItemBonusForm(titleStr, subTitleStr));
						}

						// Starting the effect sets useItemEffectFrame_ to 1 and clears the exp and
						// mowa flags. nowUseItemChangeKind_ slots 0 to 4 are marked for price,
						// sweet, tex, temper and calory when the matching nowEff* value is
						// nonzero, and those marks set the animation length above.
						useItemEffectFrame_ = 1;
						for(int i = 0 ; i < itemExpUp_.Length ; i++)
						{
							itemExpUp_[i] = false;
						}
						for(int i = 0 ; i < itemMowa_.Length ; i++)
						{
							itemMowa_[i] = false;
						}
						for(int i = 0 ; i < nowUseItemChangeKind_.Length ; i++)
						{
							nowUseItemChangeKind_[i] = -1;
						}
						if(nowEffPrice != 0)
						{
							nowUseItemChangeKind_[0] = 1;
						}
						if(nowEffSweet != 0)
						{
							nowUseItemChangeKind_[1] = 1;
						}
						if(nowEffTex != 0)
						{
							nowUseItemChangeKind_[2] = 1;
						}
						if(nowEffTemper != 0)
						{
							nowUseItemChangeKind_[3] = 1;
						}
						if(nowEffCalory != 0)
						{
							nowUseItemChangeKind_[4] = 1;
						}
						priceChanged_ = false;
						sweetChanged_ = false;
						texChanged_ = false;
						tempChanged_ = false;
						caloryChanged_ = false;
						itemUseNowLevelUpSum = 0;
						itemUseDrawLevelUp = 0;
						SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[0], null, null);
						itemAmountSelect_ = false;
					}
				}

				if (apdat_.IsPushSoftLabel ((int)SoftLabel.SoftKind.LBL_BACK)) 
				{
					// In amount choice, back returns to page choice instead of closing. Both cases
					// reset the amount to 1.
					if(!itemAmountSelect_)
					{
						nowUseItemAmount_ = 1;
						return Pop ();
					}
					else
					{
						nowUseItemAmount_ = 1;
						itemAmountSelect_ = false;
					}
				}
			}
			else if(type_ == TYPE_TEST_WAIRO_SHOP)
			{
				frame_ = (frame_ +1)%int.MaxValue;
				if(dialog_ != null) 
				{
					int result = dialog_.result_;
					dialog_ = null;
					if(result == 0)
					{
						int tempAdd = 0;
						// After a yes, select_ 0 to 4 maps to 5, 12, 25, 50 and 1 platinum medals
						// added, and an event form is pushed with that amount.
						switch(select_)
						{
						case 0:
							tempAdd = 5;
							break;

						case 1:
							tempAdd = 12;
							break;

						case 2:
							tempAdd = 25;
							break;

						case 3:
							tempAdd = 50;
							break;

						case 4:
							tempAdd = 1;
							break;

						}
						MyFormBase.apdat_.AddPlatinumMedal(tempAdd);
						return Push(MakeEventForm(MyFormBase.LT(string.Empty, tempAdd)));
					}
				}

				// Every row asks the same yes/no question, and the amount is decided from select_
				// when the answer arrives.
				if (canvas_.CheckKeyPulse((int)KEY.DECIDE))
				{
					if (select_ == 0)
					{
						dialog_ = MakeDialog("チケットを買いますか？",MyFormBase.BUTTONSTR_HAI_IIE);
						return Push(dialog_);
					}
					else if (select_ == 1)
					{
						dialog_ = MakeDialog("チケットを買いますか？",MyFormBase.BUTTONSTR_HAI_IIE);
						return Push(dialog_);
					}
					else if (select_ == 2)
					{
						dialog_ = MakeDialog("チケットを買いますか？",MyFormBase.BUTTONSTR_HAI_IIE);
						return Push(dialog_);
					}
					else if (select_ == 3)
					{
						dialog_ = MakeDialog("チケットを買いますか？",MyFormBase.BUTTONSTR_HAI_IIE);
						return Push(dialog_);
					}
					else if (select_ == 4)
					{
						dialog_ = MakeDialog("チケットを買いますか？", MyFormBase.BUTTONSTR_HAI_IIE);
						return Push(dialog_);
					}
				} 

				if (apdat_.IsPushSoftLabel ((int)SoftLabel.SoftKind.LBL_BACK)) 
				{
					return Pop ();
				}
			}
            else if (type_ == 90)
			{
				// Type 90 is the system menu. closeMainSystem_ closes it at once and is cleared.
				if(closeMainSystem_)
				{
					closeMainSystem_ = false;
					return Pop();
				}

				// On yes, dialogs marked TYPE_RECIPE_LABO or 100 are only cleared, while 101 saves
				// and removes every form.
				if(dialog_ != null) 
				{
					int result = dialog_.result_;
					if(result == 0)
					{
						if(dialog_.dialogId_ == TYPE_RECIPE_LABO)
						{
							dialog_ = null;
						}
						else if(dialog_.dialogId_ == 100)
						{
							dialog_ = null;
						}
						else if(dialog_.dialogId_ == 101)
						{
							MyFormBase.apdat_.SaveGame(true);
							dialog_ = null;
							return formMan_.RemoveAllForms ();
						}
					}
				}
				frame_ = (frame_ + 1) % int.MaxValue;
				if (canvas_.CheckKeyPulse((int)KEY.DECIDE))
				{
					// Rows 0, 1, 5, 6, 7 and 10 replace this menu with their form. Row 2 opens
					// SubForm(6) on top and keeps the menu. Row 3 saves and then opens
					// CoreConfig.URL_SITE.
					if (select_ == 0)
					{
						GameForm.SortOkashiAll();
						Push(MakeShopInfoForm());
						return Pop();
					}
					else if(select_ == 1)
					{
						Push(MakeCustomerDataForm());
						return Pop();
					}
					else if(select_ == 2)
					{
						Push(new SubForm(6));
					}
					else if(select_ == 3)
					{
						apdat_.SaveGame(true);
						return CoreCanvas.OpenBrowser(CoreConfig.URL_SITE);
					}
					else if(select_ == 5)
					{
						Push (MakeRecipeForm ());
						return Pop ();
					}
					else if(select_ == 6)
					{
						Push (CreateCheckVersion (FriendData.GetInstance ().GetCurrentForm ()));
						return Pop ();
					}
					else if(select_ == 7)
					{
						Push(new SubForm(5));
						return Pop();
					}
					else if(select_ == 8)
					{
                        // Row 8 passes 1 as an extra argument and is marked 101, so a yes saves
                        // and removes every form.
                        dialog_ = MakeDialog("データを保存して<br>ゲームを終了します", MyFormBase.BUTTONSTR_HAI_IIE, 1);
						dialog_.dialogId_ = 101;
						return Push(dialog_);
					}
					else if (select_ == 9)
					{
						// The first press of row 9 shows explanation talks and sets flag 167, and
						// later presses open InstallForm(0).
						if (!GameForm.flag_list[167])
						{
							Push(MakeTalkForm(-1, "ここでは…" + 
								"<br>大量にチケットがゲットできるチャンスがありそうです！"));
							Push(MakeTalkForm(-1, "どうやら、指定のゲームをインストールして、また創作♪パティシエ部を起動し、この画面に戻ることで…"));
							Push(MakeTalkForm(-1, "チケットゲット！" + 
								"<br>となるようですね。"));
							Push(MaketalkInstallBonusform("まずは<co=ff0000>無料のゲーム</co>で受け取れるかを確認してみるのをおすすめいたします。"));
							GameForm.flag_list[167] = true;
						}
						else
						{
							Push(new InstallForm(0));
							return Pop();
						}
					}
					else if (select_ == 10 && MyConfig.TAPJOY_ENABLE)
					{
						// Row 10 reacts only when MyConfig.TAPJOY_ENABLE is true.
						Push(CreateTapjoy());
						return Pop();
					}
				}
				// Soft label 7 opens SubForm(7) on top of this menu.
				if (apdat_.IsPushSoftLabel(7)) 
				{
					return Push(new SubForm(7));
				}
				else if (apdat_.IsPushSoftLabel((int)SoftLabel.SoftKind.LBL_BACK)) 
				{
					return Pop ();
				}
			}
			else if(type_ == TYPE_ITEM_USE_CLERK)
			{
				// This branch follows the item-use flow of type 29, applied to a clerk. Instead of
				// material stats, it resets the make, speed and charge values, and it drives
				// itemClerkFukidashi_ and its kind.
				if(!itemAmountSelect_)
				{
					frame_ = (frame_ +1)%int.MaxValue;
				}
				else
				{
					newWindowFrame_ = (newWindowFrame_ +1)%int.MaxValue;
				}

				if(itemUseDrawLevelUp > 0)
				{
					itemUseDrawLevelUp--;
					if(itemUseDrawLevelUp <= 0)
					{
						itemUseDrawLevelUp = 1;
					}
				}
				if (page_ > pageMaxNow_)
				{
					page_ = pageMaxNow_;
				}
				if(mowamowaOn_ > 0)
				{
					mowamowaOn_--;
				}
				if(itemClerkFukidashi_ > 0)
				{
					itemClerkFukidashi_--;
				}

				// Only while no effect runs, side keys 1 and 2 pick itemUseClerkNo_ among
				// GetEmployeeClerkAmount clerks with wrap-around.
				if(useItemEffectFrame_ == 0)
				{
					if(canvas_.CheckKeyPulse(( int)KEY.SIDEKEY1))
					{
						itemUseClerkNo_--;
					}
					if(canvas_.CheckKeyPulse(( int)KEY.SIDEKEY2))
					{
						itemUseClerkNo_++;
					}

					if(itemUseClerkNo_ < 0)
					{
						itemUseClerkNo_ = GameForm.GetEmployeeClerkAmount() - 1;
					}
					if(itemUseClerkNo_ >= GameForm.GetEmployeeClerkAmount())
					{
						itemUseClerkNo_ = 0;
					}
				}

				if(useItemEffectFrame_ > 0)
				{
					if(useItemKeyWait_)
					{
						if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
						{
							useItemKeyWait_ = false;
							if(tempDetailMaterial.item_use_amount >= TYPE_RECIPE_LABO)
							{
								tempDetailMaterial.item_use_amount = TYPE_RECIPE_LABO;
							}

							SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[((int)SoftLabel.SoftKind.LBL_BACK)], null, null);

							itemUseDrawLevelUp = 0;
							nowEffMake = 0;
							nowEffSpeed = 0;
							nowEffCharge = 0;

							makeChanged_ = false;
							speedChanged_ = false;
							chargeChanged_ = false;

							useItemEffectFrame_ = 0;

							itemUpExpTempSum_ = 0;

							MoveItem moveItem = GameForm.haveEquipItemTemp_.ElementAt(equipSelect_) as MoveItem;
							GameForm.EraseMoveItem(moveItem.id_, nowUseItemAmount_);
							SortShowMoveItem();

							nowUseItemAmount_ = 1;

							itemUpMakeTempSum_ = 0;
							itemUpSpeedTempSum_ = 0;
							itemUpChargeTempSum_ = 0;
						}
					}
					else
					{
						useItemEffectFrame_++;

						int useAmount = nowUseItemAmount_;
						int test = 50 / useAmount;  // 50フレーム間でNP増加の演出を見せる
						if(test <= 4)
						{
							test = 5;
						}
						// While any of the three temporary sums is positive the kind is 44.
						// Starting an effect sets it to 6, and the end of the animation holds the
						// counter at 50.
						if(itemUpMakeTempSum_ > 0)
						{
							itemClerkFukidashiKind_ = 44;
						}
						if(itemUpSpeedTempSum_ > 0)
						{
							itemClerkFukidashiKind_ = 44;
						}
						if(itemUpChargeTempSum_ > 0)
						{
							itemClerkFukidashiKind_ = 44;
						}

						int changeCount = 0;
						for(int i = 0 ; i < nowUseItemChangeKind_.Length ; i++)
						{
							if(nowUseItemChangeKind_[i] > 0)
							{
								changeCount++;
							}
						}
						int framePlus = changeCount * 10;
						int endFramePlus = 0;
						if(changeCount == 0)
						{
							endFramePlus = -25;
						}
						if(nowUseItemAmount_ == 1)
						{
							endFramePlus -= 12;
						}

						// The end of the animation uses the same length formula as type 29, built
						// from nowUseItemChangeKind_ and the item amount.
						if(useItemEffectFrame_ >= 74 + framePlus + 23 + endFramePlus)
						{
							useItemKeyWait_ = true;
							itemClerkFukidashi_ = 50;
							mowamowaOn_ = 0;
						}
					}
	
					return true;
				}

				if(!itemAmountSelect_)
				{
					if (canvas_.CheckKeyRepeat ((int)KEY.UP))
					{
						if(pageMaxNow_ > 0)
						{
							page_ --;
							if(page_ < 0)
							{
								page_ = pageMaxNow_;
							}
						}
					}
					else if (canvas_.CheckKeyRepeat ((int)KEY.DOWN))
					{
						if(pageMaxNow_ > 0)
						{
							page_ ++;
							if(page_ > pageMaxNow_)
							{
								page_ = 0;
							}
						}
					}
				}
				else
				{
					if (canvas_.CheckKeyRepeat ((int)KEY.UP))
					{
						nowUseItemAmount_--;
					}
					else if (canvas_.CheckKeyRepeat ((int)KEY.DOWN))
					{
						nowUseItemAmount_++;
					}

					MoveItem itemData = GameForm.haveEquipItemTemp_.ElementAt(equipSelect_) as MoveItem;
					if(nowUseItemAmount_ < 1)
					{
						nowUseItemAmount_ = 1;
					}
					if(nowUseItemAmount_ > itemData.amount_)
					{
						nowUseItemAmount_ = itemData.amount_;
					}
				}

				// DECIDE needs at least one entry in haveEquipItemTemp_, since both the amount
				// choice and the effect read the entry at equipSelect_.
				if (canvas_.CheckKeyPulse ((int)KEY.DECIDE) && GameForm.haveEquipItemTemp_.Size() > 0)
				{
					if(!itemAmountSelect_)
					{
						itemAmountSelect_ = true;
						newWindowFrame_ = 0;
						formMan_.DrawAllForms();
					}
					else
					{
						useItemEffectFrame_ = 1;
						for(int i = 0 ; i < itemExpUp_.Length ; i++)
						{
							itemExpUp_[i] = false;
						}
						for(int i = 0 ; i < itemMowa_.Length ; i++)
						{
							itemMowa_[i] = false;
						}
						for(int i = 0 ; i < nowUseItemChangeKind_.Length ; i++)
						{
							nowUseItemChangeKind_[i] = -1;
						}
						if(nowEffPrice != 0)
						{
							nowUseItemChangeKind_[0] = 1;
						}
						if(nowEffSweet != 0)
						{
							nowUseItemChangeKind_[1] = 1;
						}
						if(nowEffTex != 0)
						{
							nowUseItemChangeKind_[2] = 1;
						}
						if(nowEffTemper != 0)
						{
							nowUseItemChangeKind_[3] = 1;
						}
						if(nowEffCalory != 0)
						{
							nowUseItemChangeKind_[4] = 1;
						}
						makeChanged_ = false;
						speedChanged_ = false;
						chargeChanged_ = false;
						itemUseNowLevelUpSum = 0;
						itemUseDrawLevelUp = 0;
						SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[0], null, null);
						itemClerkFukidashiKind_ = 6;
						itemAmountSelect_ = false;
					}
				}

				if (apdat_.IsPushSoftLabel ((int)SoftLabel.SoftKind.LBL_BACK)) 
				{
					if(!itemAmountSelect_)
					{
						nowUseItemAmount_ = 1;
						return Pop ();
					}
					else
					{
						nowUseItemAmount_ = 1;
						itemAmountSelect_ = false;
					}
				}
			}
			else if(type_ == TYPE_INTERIOR_SELECT_YANE
				|| type_ == TYPE_INTERIOR_SELECT_HISASHI
				|| type_ == TYPE_INTERIOR_SELECT_GENKAN
				|| type_ == TYPE_INTERIOR_SELECT_KADAN
				|| type_ == TYPE_INTERIOR_SELECT_HASHIRA
				|| type_ == TYPE_INTERIOR_SELECT_TABLE
				|| type_ == TYPE_INTERIOR_SELECT_SHUTTER
				|| type_ == TYPE_INTERIOR_SELECT_INNER_SHOP
			)
			{
				frame_ = (frame_ +1)%int.MaxValue;

				// GetListAvailInterior gives the ids available for this interior part, and
				// interiorSelectNow_ indexes that list.
				int [] listInteriorAvail = main.AppData.GetListAvailInterior (type_);
				int size = listInteriorAvail.Length;

				// UP and DOWN wrap over the list only when it holds more than one id.
				if (canvas_.CheckKeyRepeat((int)KEY.UP))
				{
					if(size > 1)
					{
						interiorSelectNow_ --;
						if(interiorSelectNow_ < 0)
						{
							interiorSelectNow_ = size - 1;
						}
					}
				}
				else if (canvas_.CheckKeyRepeat((int)KEY.DOWN))
				{
					if(size > 1)
					{
						interiorSelectNow_ ++;
						if(interiorSelectNow_ >= size)
						{
							interiorSelectNow_ = 0;
						}
					}
				}

				if(canvas_.CheckKeyPulse((int)KEY.DECIDE))
				{
					// DECIDE stores the id in the tempReserveSelect field for this part and
					// closes. Nothing is applied to the shop in this method.
					int interiorId = listInteriorAvail[interiorSelectNow_];

					switch(type_)
					{
					case TYPE_INTERIOR_SELECT_GENKAN:
						tempReserveSelectGenkan_ = interiorId;
						break;
					case TYPE_INTERIOR_SELECT_HASHIRA:
						tempReserveSelectHashira_ = interiorId;
						break;
					case TYPE_INTERIOR_SELECT_HISASHI:
						tempReserveSelectHisashi_ = interiorId;
						break;
					case TYPE_INTERIOR_SELECT_KADAN:
						tempReserveSelectKadan_ = interiorId;
						break;
					case TYPE_INTERIOR_SELECT_SHUTTER:
						tempReserveSelectShutter_ = interiorId;
						break;
					case TYPE_INTERIOR_SELECT_TABLE:
						tempReserveSelectTable_ = interiorId;
						break;
					case TYPE_INTERIOR_SELECT_YANE:
						tempReserveSelectYane_ = interiorId;
						break;
					case TYPE_INTERIOR_SELECT_INNER_SHOP:
						tempReserveSelectInnerShop_ = interiorId;
						break;
					}					

					return Pop();
				}


				if (apdat_.IsPushSoftLabel ((int)SoftLabel.SoftKind.LBL_BACK)) 
				{
					return Pop ();
				}
			}
			else if (type_ == TYPE_COMMAND_MENU)
			{
				// An answered erase question removes a recipe without recycle points. It is
				// refused for a recipe on a shelf, the one in tempKyoukaSweets, or the contest
				// entry. The erase and the shelf refusal set eraseOkashiReturn_ so the info view
				// underneath closes.
				if (dialog_ != null) 
				{
					int result = dialog_.result_;
					dialog_ = null;
					if (result == 0)
					{
						if (infoSweets_.sellingNow_)
						{
							dialog_ = MakeDialog("陳列中の商品ﾚｼﾋﾟは消せません");
							Push(dialog_);
							Pop();
							eraseOkashiReturn_ = true;
						}
						else if(infoSweets_.recipeId_ == tempKyoukaSweets.recipeId_)
						{
							dialog_ = MakeDialog("強化中の商品ﾚｼﾋﾟは消せません");
							Push (dialog_);
							Pop ();
						}
						else if(infoSweets_.recipeId_ == GameForm.concour_sweets.recipeId_)
						{
							dialog_ = MakeDialog("コンクールに応募中の<br>レシピは売却できません");
							Push(dialog_);
							Pop();
						}
						else
						{
							// After erasing, infoSweets_ is reloaded from the same index, or from
							// 0 when the erased recipe was last, and pageMaxNow_ is recomputed at
							// 6 per page.
							GameForm.EraseSelectRecipe(nowSelectRecipeNo_);
							infoSweets_.ResetSweets();
							Sweets.infoNow_ = true;
							if (nowSelectRecipeNo_ >= GameForm.GetHaveRecipeAmount())
							{
								nowSelectRecipeNo_ = 0;
							}
							GameForm.GetSelectRecipe(nowSelectRecipeNo_).CopySweets(infoSweets_);
							pageMaxNow_ = (GameForm.GetHaveRecipeAmount() - 1) / 6;

							dialog_ = MakeDialog("消去しました");
							Push(dialog_);
							Pop();
							eraseOkashiReturn_ = true;
						}
					}
					else
					{
						Pop();
					}
				}
				// pushKind 33 asks before erasing. pushKind 32 renames the recipe, updates the
				// name on every available shelf holding it, and pops.
				int[] resultMenu = FrameMenu();
				if (resultMenu != null)
				{
					int pushKind = resultMenu[0];
					int pushValue = resultMenu[1];
					if (pushKind == 33)
					{
                        dialog_ = MakeDialog(LT("<0>を<br>消去しますか？", infoSweets_.name_), MyFormBase.BUTTONSTR_HAI_IIE);
						return Push(dialog_);
					}
					else if (pushKind == 32)
					{
						infoSweets_.SetName(true);
						if ((GameForm.allRecipe_.ElementAt(infoSweets_.recipeId_) as Sweets).sellingNow_)
						{
							for (int i = 0; i < 7; i++)
							{
								if ((GameForm.shelf_.ElementAt(i) as Shelf).available_ && (GameForm.shelf_.ElementAt(i) as Shelf).goods_.recipeId_ == infoSweets_.recipeId_)
								{
									(GameForm.shelf_.ElementAt(i) as Shelf).goods_.name_ = infoSweets_.name_;
								}
							}
						}
						Pop();
					}
				}
			}
			else if (type_ == TYPE_GET_NEW_MATERIAL) 
			{
				frame_ = (frame_ +1)%int.MaxValue;

				// nowPlaySoundYet with playSoundRest_ above 0 sets jingle_ to 9 once, and the flag
				// is then cleared.
				if(nowPlaySoundYet && playSoundRest_ > 0)
				{
					playSoundRest_--;
					nowPlaySoundYet = false;
					jingle_ = 9;
				}
				// The four clap clerks are updated every frame, including while the result is
				// still shown.
				clap_clerk_1.Update ();
				clap_clerk_2.Update ();
				clap_clerk_3.Update ();
				clap_clerk_4.Update ();

				// The first DECIDE before frame 35 skips the intro to frame 35, and the next one
				// closes.
				if (canvas_.CheckKeyPulse ((int)KEY.DECIDE)) 
				{
					if (frame_ < 35)
					{
						frame_ = 35;
					} 
					else 
					{
						return Pop ();
					}
				}
			}
			else if(type_ == TYPE_CLEARPOINT) 
			{
				// The point rows count up one at a time, and every fourth frame advances seb entry
				// 6.
				frame_ = (frame_ + 1) % int.MaxValue;
				if (frame_ % 4 == 0)
				{
					main.AppData.resCom_.seb[6].Frame();
				}
				// Row select_ rises by POINT_ADD at select_ per frame up to edPoints_, or jumps
				// there on DECIDE, and then the next row starts. POINT_PAGE at page_ is the row
				// index the current page counts up to. Example: target 120 with step 50 shows 50,
				// 100, then 120.
				if (select_ < POINT_PAGE[page_]) 
				{
					edEffectPoints_ [select_] = AppData.ClampMax(edEffectPoints_[select_] + POINT_ADD[select_], edPoints_[select_]);
					if (edEffectPoints_ [select_] >= edPoints_[select_] || canvas_.CheckKeyPulse((int)KEY.DECIDE))
					{
						edEffectPoints_ [select_] = edPoints_[select_];
						select_++;
					}
				}
				else if (canvas_.CheckKeyPulse ((int)KEY.DECIDE)) 
				{
					page_++;
					if (page_ >= 2) 
					{
						// After page 1, edPoints_ entry 9 replaces the high score when larger,
						// together with the name string from the save, and system data is saved
						// before closing.
						if (MyFormBase.apdat_.GetHighScore () < edPoints_ [9]) 
						{
							MyFormBase.apdat_.SetHighScore (edPoints_ [9]);
							MyFormBase.apdat_.sys_.strs [0] = MyFormBase.apdat_.save_.strs [0];
						}

						MyFormBase.apdat_.SaveSystem ();

						return Pop ();
					}
				}
				return true;
			}
			else if(type_ == 74)
			{
				// The dendou entry is read at select_ before this frame's keys move select_, so a
				// confirmation always applies to the entry that was selected when it was asked.
				Dendou dendou = GameForm.availDendouAll_.ElementAt (select_) as Dendou;
				if(dialog_ != null) 
				{
					int result = dialog_.result_;
					int tempDialogId = dialog_.dialogId_;
					dialog_ = null;
					if(tempDialogId == 101)
					{
						if (result == 0)
						{
							// DENDOU_ID_SURVIVAL picks making mode 2 and the survival setup, and
							// every other id picks mode 1. The make-point cost, judge count, diff,
							// type and feature are handed to MakingForm, and the making form
							// becomes current.
							bool survival = dendou.id_ == Dendou.DENDOU_ID_SURVIVAL;
							MakingForm.ChangeMakingMode (survival ? 2 : 1);
							GameForm.SubMakePoint(dendou.GetNeedMakeP());
							MakingForm.SetDendouRestJudge(dendou.GetJudgeAmount ());
							MakingForm.SetSurvivalMode (survival);
							MakingForm.SetDendouDiff (dendou.diff_);
							MakingForm.SetDendouType (dendou.id_);
							MakingForm.SetDendouFeature (dendou.feature_);
							GameForm.CheckAvailableOkashi ();
							GameForm.SortAvailDish ();
							formMan_.ChangeCurrentForm (apdat_.frmMaking_, false);
							MakingForm.GetInstance().InitBurstMedal();
							MakingForm.GetInstance().InitBurstBox();
							MakingForm.InitDendou();
							if (survival)
							{
								MakingForm.DendouSurvivalInit();
								MakingForm.InitSurvivalScore();
							}

							// Entries for which CheckOnlyOnce is true are removed from
							// availDendouAll_ at select_, and nowDendouSelect_ keeps the old
							// index.
							if(dendou.CheckOnlyOnce())
							{
								GameForm.availDendouAll_.RemoveElementAt(select_);
							}

							nowDendouSelect_ = select_;

							eraseTillGet_ = false;

							// eraseTillGet_ is reset and then set only for entries for which
							// CheckOnlyOnceTillGet is true.
							if(dendou.CheckOnlyOnceTillGet())
							{
								eraseTillGet_ = true;
							}

							// The dendou suspend flag is set before the save, as in the making
							// setup of type 22.
							GameForm.SetDendouSuspend(true);
							MyFormBase.apdat_.SaveGame(true);
						}
						else
						{
							// A no to the challenge question clears nowKakunin_.
							nowKakunin_ = false;
						}
					}
                    else if (nowHealMakePointDialogGoToShop_ == true)
					{
						if (result == 0)
						{
							nowHealMakePointDialogGoToShop_ = false;
							AppData.RemoveAllSubForms();
							formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
							return Push(MakeTestWairoShopForm());
						}
						else
						{
							nowHealMakePointDialogGoToShop_ = false;
						}
					}
					else if (nowHealMakePointDialog_ == true)
					{
						if (result == 0)
						{
							if (apdat_.GetPlatinumMedal() < AppData.TicketRate(1))
							{
								nowHealMakePointDialogGoToShop_ = true;
								dialog_ = MakeTicketDialog("<co=FF0000>ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません。</co><br>ﾁｹｯﾄｼｮｯﾌﾟに行きます");
								return Push(dialog_);
							}

							apdat_.SubPlatinumMedal(AppData.TicketRate(1));

							return Push(MakeSpecialMiniMakeHealForm("創作ﾎﾟｲﾝﾄ回復", "創作ﾎﾟｲﾝﾄが<co=ffff00>全回復</co>しました!!"));
						}
						else
						{
							nowHealMakePointDialog_ = false;
						}
					}
				}

				frame_ = (frame_ + 1) % int.MaxValue;

				// UP and DOWN wrap select_ over GetNowAvailDendouAmount entries.
				if (canvas_.CheckKeyRepeat ((int)KEY.UP)) 
				{
					select_--;
					if (select_ < 0)
					{
						select_ = GameForm.GetNowAvailDendouAmount() - 1;
					}
				}
				if (canvas_.CheckKeyRepeat ((int)KEY.DOWN)) 
				{
					select_++;
					if (select_ > GameForm.GetNowAvailDendouAmount() - 1)
					{
						select_ = 0;
					}
				}
				if (canvas_.CheckKeyPulse ((int)KEY.DECIDE)) 
				{
					// MakePointチェック
					if (GameForm.GetMakePointNow() >= dendou.GetNeedMakeP())
					{
						// Flag 118 makes the long introductory talk appear once, before the first
						// cost question.
						if(!GameForm.flag_list[118])
						{
							GameForm.flag_list[118] = true;

							Push(MakeTalkForm("いよいよ殿堂チャレンジに挑戦ですね!!	お店で使えない食材も利用してお客様のリクエストに即興で応える<co=0066cc>純粋な調理センス</co>が重要になります。	レシピとして登録はされませんので、思い切った組み合わせをして腕を磨くのもいいと思いますよ!!"));
						}

						// The cost replaces <0> in the question, and dialogId_ 101 routes the
						// answer to the start path above.
						string str = "創作ﾎﾟｲﾝﾄ<co=0000ff><0>P</co><br>で挑戦しますか？";
						str = StringUtil.Replace(LT(str), "<0>", string.Empty + dendou.GetNeedMakeP());

						dialog_ = MakeDialog(str, MyFormBase.BUTTONSTR_HAI_IIE);
						dialog_.dialogId_ = 101;
						return Push (dialog_);
					}
					else
					{
                        string str2 = LT("<co=ff0000>創作ﾎﾟｲﾝﾄが足りません。</co><br>ﾌﾟﾚﾐｱﾁｹｯﾄ1枚で全回復します");
						if(!Jp())
						{
							str2 = AppData.ReplaceRate(str2, 1);
						}
						dialog_ = MakeDialog(str2, MyFormBase.BUTTONSTR_HAI_IIE);
						nowHealMakePointDialog_ = true;
						return Push(dialog_);
					}

				} 
				if (apdat_.IsPushSoftLabel ((int)SoftLabel.SoftKind.LBL_BACK)) 
				{
					return Pop ();
				}
			}
			else if(type_ == TYPE_GET_SERVER_TIME)
			{
				// This type hands the whole frame to ProGetServerTime and returns its result.
				return ProGetServerTime();
			}
			// Types with no branch and branches that return nothing end here and keep the form
			// open.
			return true;
		}
        #endregion
	}

}
