/*
 * Runs one frame of a SubForm, a single form class whose behaviour is chosen by type_. Checks
 * shared by every type come first: the version-check short-circuit, the threadState_ handshake,
 * the wait_ countdown, clearing keys when several directions are held, any pending bonus, the
 * 99-item notice and the one-shot jingle. Then one branch per type reads keys and frame counters
 * and pushes, pops or swaps forms on the form stack. Types with no branch here go to Update2. Each
 * return value is either true or the result of the stack call that ended the frame.
 */
using java.lang;
using java.util;
using kairo.common.cfg;
using kairo.unity.form;
using kairo.unity.io;
using kairo.unity.ui;
using kairo.unity.util;
using system.form;
using system.friend.ui;
using system.tapjoy.ui;

namespace form
{
	public partial class SubForm : MyFormBase, JRunnable
	{
		/// <summary>
		/// Returns true to keep the form running, or passes on the result of the Push, Pop,
		/// ChangeCurrentForm or RemoveAll call that ended this frame.
		/// </summary>
		public bool _update()
		{
			if (type_ == TYPE_CHECK_VERSION)
			{
				return ProCheckVersion();
			}
			// Only threadState_ values 1, 2 and 3 are handled. 1 ends the frame at once, 2 resets
			// and pops this form, and 3 resets and lets the frame continue. Any other nonzero
			// value also lets the frame continue, unchanged.
			if (threadState_ != 0)
			{
				if (threadState_ == 1)
				{
					return true;
				}
				if (threadState_ == 2)
				{
					threadState_ = 0;
					return base.Pop();
				}
				if (threadState_ == 3)
				{
					threadState_ = 0;
				}
			}
			base.Update();
			GameForm.showLikeIcon_ = false;
			untilActiveHide_ = false;
			// The frame continues only on the countdown's last tick. With wait_ = 3, the first two
			// frames draw and return early, and the third draws, reaches 0 and goes on.
			if (wait_ > 0)
			{
				formMan_.DrawAllForms();
				wait_--;
				if (wait_ > 0)
				{
					return true;
				}
			}
			// When two or more directions are held at once, the key buffer is cleared before any
			// handler below reads the keys.
			int pressedDirections = 0;
			if (canvas_.CheckKeyState(KEY_MASK_UP))
			{
				pressedDirections++;
			}
			if (canvas_.CheckKeyState(KEY_MASK_DOWN))
			{
				pressedDirections++;
			}
			if (canvas_.CheckKeyState(KEY_MASK_LEFT))
			{
				pressedDirections++;
			}
			if (canvas_.CheckKeyState(KEY_MASK_RIGHT))
			{
				pressedDirections++;
			}
			if (pressedDirections > 1)
			{
				canvas_.ClearKeyBuffer();
			}
			// The pound key closes every menu form and resets the menu selection, but the frame
			// still goes on to the type handlers.
			if (canvas_.CheckKeyState(KEY_MASK_POUND))
			{
				apdat_.RemoveAllMenuForms();
				GameForm.InitAndroidMenuSelect();
			}
			// A pending bonus amount is held in sys_.ints[13]. It is zeroed and saved right after
			// its form is pushed, so it is shown once, and the frame ends before any type handler
			// runs.
			if (cfg.MyConfig.TAPJOY_ENABLE && 0 < apdat_.sys_.ints[13])
			{
				int bonusAmount = apdat_.sys_.ints[13];
				base.Push(CreateGetTapJoyBonus(bonusAmount));
				apdat_.sys_.ints[13] = 0;
				apdat_.SaveGame(true);
				return true;
			}
			if (type_ == TYPE_GATYA)
			{
				// In the gacha type the 99-item notice waits until slotStartAvailbale_ is true.
				// Clearing the flag and the name makes sure it is pushed only once.
				if (slotStartAvailbale_ && showEquipAmountLimit_)
				{
					string limitText = "なんと<co=0066cc><0></co>の所持数が99個になりました。\tこれ以上は増やせませんので、食材の成長に使ったり、アイテム合成をして数を減らしても良さそうでよ。";
					limitText = kairo.unity.util.StringUtil.Replace(LT(limitText), "<0>", LT(showEquipAmountLimitName_));
					base.Push(MakeTalkForm(limitText));
					showEquipAmountLimit_ = false;
					showEquipAmountLimitName_ = string.Empty;
				}
			}
			else if (showEquipAmountLimit_)
			{
				string limitText2 = "なんと<co=0066cc><0></co>の所持数が99個になりました。\tこれ以上は増やせませんので、食材の成長に使ったり、アイテム合成をして数を減らしても良さそうでよ。";
				limitText2 = kairo.unity.util.StringUtil.Replace(LT(limitText2), "<0>", LT(showEquipAmountLimitName_));
				base.Push(MakeTalkForm(limitText2));
				showEquipAmountLimit_ = false;
				showEquipAmountLimitName_ = string.Empty;
			}
			// The modulo wraps the counter back to 0 when it would reach int.MaxValue, so it never
			// overflows into negative values.
			loopCounter_ = (loopCounter_ + 1) % int.MaxValue;
			// jingle_ is a one-shot request. Handlers below may set it, for example to 9, and it
			// is played and reset at this point on the next frame.
			if (jingle_ != -1)
			{
				apdat_.PlayJingle(jingle_);
			}
			jingle_ = -1;
			// Offer screen in two steps. Page 0 opens the offers, and if that fails this form is
			// replaced by a failure dialog. Page 1 polls the offer state: Failed shows the dialog,
			// None just pops, and any other state keeps waiting. This branch always ends the
			// frame.
			if (type_ == TYPE_TAP_JOY)
			{
				frame_ = (frame_ + 1) % int.MaxValue;
				var myTapjoy = system.tapjoy.MyTapjoy.GetInstance();
				if (page_ == 0)
				{
					if (!myTapjoy.ShowOffers())
					{
						base.Pop();
						base.Push(MakeDialog(LT("通信に失敗しました")));
						return true;
					}
					global::kairo.unity.util.Log.Info("ShowOffer[START]", (System.Exception)null);
					page_ = 1;
				}
				else if (page_ == 1)
				{
					switch (myTapjoy.GetOfferState())
					{
						case system.tapjoy.ui.Tapjoy.OfferState.Failed:
							global::kairo.unity.util.Log.Info("ShowOffer[FAILED]", (System.Exception)null);
							base.Pop();
							base.Push(MakeDialog(LT("通信に失敗しました")));
							break;
						case system.tapjoy.ui.Tapjoy.OfferState.None:
							global::kairo.unity.util.Log.Info("ShowOffer[END]", (System.Exception)null);
							base.Pop();
							break;
					}
				}
				return true;
			}
			// Animation entries 6 and 7 are advanced every frame for all types handled below.
			main.AppData.resCom_.seb[6].Frame();
			main.AppData.resCom_.seb[7].Frame();
			// Horizontal button choice with wrap-around. With 3 buttons and select_ 0, left gives
			// (0 - 1 + 3) % 3 = 2.
			if (type_ == 1 || type_ == 2)
			{
				if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
				{
					select_ = (select_ + 1) % selectButtons_.Length;
				}
				else if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
				{
					select_ = (select_ - 1 + selectButtons_.Length) % selectButtons_.Length;
				}
				else if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
				{
					// Other branches read a closed form's result_ (see dialog_.result_), so the
					// choice is stored before the pop.
					result_ = select_;
					formMan_.Pop();
					if (cfg.MyConfig.TAPJOY_ENABLE && tapjoyDaialog_ && select_ == tapjoySelectKey_)
					{
						base.Push(CreateTapjoy());
						formMan_.DrawAllForms();
						return true;
					}
					// In type 2, the first button also opens the licence FAQ page, in Japanese or
					// English depending on Jp().
					if (type_ == 2 && result_ == 0)
					{
						if (Jp())
						{
							Canvas.OpenBrowser("http://gamesite.example/android/faq.html#licence");
						}
						else
						{
							Canvas.OpenBrowser("http://gamesite.example/android/en/faq.html#licence");
						}
					}
				}
				else if (apdat_.IsPushSoftLabel(3))
				{
					return base.Pop();
				}
			}
			else if (type_ == 3)
			{
				// A dialog result of -1 closes the whole menu stack. Any other result is just
				// dropped.
				if (dialog_ != null)
				{
					int dialogResult = dialog_.result_;
					dialog_ = null;
					if (dialogResult == -1)
					{
						return apdat_.RemoveAllMenuForms();
					}
				}
				// Each submenu opens at x_ + 81, beside the selected row. With select_ 2 its y is
				// y_ + 25 * 2 + 1 = y_ + 51.
				int rowHeight = 25;
				int[] menuResult = FrameMenu();
				if (menuResult != null)
				{
					int menuId = menuResult[0];
					if (menuId == 7)
					{
						return base.Push(new SubForm(25, x_ + 81, y_ + rowHeight * select_ + 1));
					}
					if (menuId == 6)
					{
						return base.Push(new SubForm(48, x_ + 81, y_ + rowHeight * select_ + 1));
					}
					if (menuId == 18)
					{
						return base.Push(new SubForm(30, x_ + 81, y_ + rowHeight * select_ + 1));
					}
					if (menuId == 0)
					{
						return base.Push(new SubForm(4, x_ + 81, y_ + rowHeight * select_ + 1));
					}
					if (menuId == 12)
					{
						return base.Push(new SubForm(TYPE_HOME_MENU, x_ + 81, y_ + rowHeight * select_ + 1));
					}
					if (menuId == 14)
					{
						return base.Push(new SubForm(51, x_ + 81, y_ + rowHeight * select_ + 1));
					}
					if (menuId == 16)
					{
						return base.Push(new SubForm(45, x_ + 81, y_ + rowHeight * select_ + 1));
					}
					if (menuId == 25)
					{
						return base.Push(new SubForm(16, x_ + 81, y_ + rowHeight * select_ + 1));
					}
					// Id 50 pushes a BillingForm and then falls through to RemoveAllMenuForms,
					// like any id not listed.
					if (menuId == 50)
					{
						base.Push(new BillingForm(5));
					}
					return apdat_.RemoveAllMenuForms();
				}
				// Soft label 7 opens a save form (type 7), and soft label 3 resets the menu
				// selection and closes every menu.
				if (apdat_.IsPushSoftLabel(7))
				{
					return base.Push(new SubForm(7));
				}
				if (apdat_.IsPushSoftLabel(3))
				{
					GameForm.InitAndroidMenuSelect();
					return apdat_.RemoveAllMenuForms();
				}
			}
			else if (type_ == 4)
			{
				// Result 0 is the first button. Dialog id TYPE_RECIPE_LABO opens the site, id 100
				// goes back to the title, and any other id removes every form. Other results just
				// clear dialog_.
				if (dialog_ != null)
				{
					if (dialog_.result_ == 0)
					{
						if (dialog_.dialogId_ == TYPE_RECIPE_LABO)
						{
							dialog_ = null;
							Canvas.OpenBrowser(Config.URL_SITE);
						}
						else
						{
							if (dialog_.dialogId_ == 100)
							{
								dialog_ = null;
								// The title resources are rebuilt from record store data before
								// the current form is switched to frmTitle_.
								TitleForm.resTitle_ = new ResourceManager(null, null, null, null, null, null, null);
								TitleForm.resTitle_.Load(RecordStore.ReadRecord(1, 11), 3);
								return formMan_.ChangeCurrentForm(apdat_.frmTitle_, false);
							}
							return formMan_.RemoveAllForms();
						}
					}
					dialog_ = null;
				}
				// Ids 1 to 4, 48 and 49 push their forms, and 5 and 45 open confirmation dialogs
				// that the block above resolves on later frames.
				int[] titleMenuResult = FrameMenu();
				if (titleMenuResult != null)
				{
					int titleMenuId = titleMenuResult[0];
					if (titleMenuId == 1)
					{
						base.Push(new SubForm(7));
					}
					else if (titleMenuId == 2)
					{
						base.Push(new SubForm(5));
					}
					else if (titleMenuId == 3)
					{
						base.Push(new SubForm(6));
					}
					else if (titleMenuId == 4)
					{
						if (Config.TRIAL_VERSION)
						{
							// The trial build shows a talk form in place of the ranking form.
							return base.Push(MakeTalkForm("Netﾗﾝｷﾝｸﾞは<br>正式版でご利用頂けます!!"));
						}
						base.Push(new RankForm());
					}
					else
					{
						if (titleMenuId == 5)
						{
							// This dialog keeps its default dialogId, so a yes answer reaches the
							// RemoveAllForms path above.
							dialog_ = MakeDialog("ゲームを終了します", BUTTONSTR_HAI_IIE, 1);
							return base.Push(dialog_);
						}
						if (titleMenuId == 45)
						{
							// dialogId 100 sends a yes answer to the title-reload path above.
							dialog_ = MakeDialog(En() ? "Return to the title screen without saving?" : "ゲームを保存せず<br>タイトルへ戻りますか？", BUTTONSTR_HAI_IIE, 1);
							dialog_.dialogId_ = 100;
							return base.Push(dialog_);
						}
						if (titleMenuId == 48)
						{
							base.Push(FriendData.GetInstance().GetCurrentForm());
						}
						else if (titleMenuId == 49)
						{
							base.Push(MakeSelectOsusumeMenuForm());
						}
					}
					// Every id that does not return earlier, including unlisted ones, ends with
					// RemoveAllMenuForms after any push.
					return apdat_.RemoveAllMenuForms();
				}
				if (apdat_.IsPushSoftLabel(11))
				{
					Canvas.OpenBrowser(Config.URL_SITE);
					return true;
				}
			}
			else if (type_ == 0)
			{
				// Paged talk. A select press while the text is still printing flushes it in full,
				// and a press after it ends moves to the next string. Past the last string the
				// form pops.
				textLay_.Frame();
				main.AppData.resCom_.seb[10].Frame();
				if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
				{
					if (textLay_.IsEnd())
					{
						textIdx_++;
						if (textIdx_ < textAry_.Length)
						{
							textLay_.SetText(textAry_[textIdx_]);
						}
						else
						{
							return base.Pop();
						}
					}
					else
					{
						textLay_.Flush();
					}
				}
				frame_ = (frame_ + 1) % int.MaxValue;
			}
			else if (type_ == 24)
			{
				// The same paged talk, but after the last string the temporary sweet's material
				// list is emptied, the sweet is copied into the Sweets instance, and the game form
				// takes over.
				textLay_.Frame();
				main.AppData.resCom_.seb[10].Frame();
				if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
				{
					if (textLay_.IsEnd())
					{
						textIdx_++;
						if (textIdx_ < textAry_.Length)
						{
							textLay_.SetText(textAry_[textIdx_]);
						}
						else
						{
							GameForm.tempSetSweet_.haveMaterial_.RemoveAllElements();
							data.Sweets.GetInstance().CopySweets(GameForm.tempSetSweet_);
							return formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
						}
					}
					else
					{
						textLay_.Flush();
					}
				}
			}
			else if (type_ == TYPE_TALK_INSTALL_BONUS)
			{
				// The same paged talk, ending by replacing this form with InstallForm(0).
				textLay_.Frame();
				main.AppData.resCom_.seb[10].Frame();
				if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
				{
					if (textLay_.IsEnd())
					{
						textIdx_++;
						if (textIdx_ < textAry_.Length)
						{
							textLay_.SetText(textAry_[textIdx_]);
						}
						else
						{
							base.Pop();
							return base.Push(new InstallForm(0));
						}
					}
					else
					{
						textLay_.Flush();
					}
				}
			}
			else if (type_ == 26)
			{
				// The same paged talk, ending by replacing this form with the clerk form.
				textLay_.Frame();
				main.AppData.resCom_.seb[10].Frame();
				if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
				{
					if (textLay_.IsEnd())
					{
						textIdx_++;
						if (textIdx_ < textAry_.Length)
						{
							textLay_.SetText(textAry_[textIdx_]);
						}
						else
						{
							base.Pop();
							return base.Push(MakeMakingClerkForm());
						}
					}
					else
					{
						textLay_.Flush();
					}
				}
			}
			else if (type_ == 40)
			{
				// The same paged talk, ending by pushing the sampling form on top without popping
				// this one.
				textLay_.Frame();
				main.AppData.resCom_.seb[10].Frame();
				if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
				{
					if (textLay_.IsEnd())
					{
						textIdx_++;
						if (textIdx_ < textAry_.Length)
						{
							textLay_.SetText(textAry_[textIdx_]);
						}
						else
						{
							return base.Push(MakeSamplingForm(string.Empty));
						}
					}
					else
					{
						textLay_.Flush();
					}
				}
			}
			else if (type_ == 5)
			{
				// Sound settings: up and down cycle through the 3 rows. Each value wraps within its
				// count, either 2 or 6.
				frame_ = (frame_ + 1) % 20;
				if (canvas_.CheckKeyRepeat(KEY_MASK_UP))
				{
					select_ = (select_ - 1 + 3) % 3;
				}
				if (canvas_.CheckKeyRepeat(KEY_MASK_DOWN))
				{
					select_ = (select_ + 1) % 3;
				}
				// values holds the current setting of each row and valueCounts its range. Volume 5
				// with right pressed gives (5 + 1) % 6 = 0.
				int[] values = new int[3]
				{
					apdat_.save_.ints[56],
					apdat_.sys_.ints[2],
					apdat_.sys_.ints[3]
				};
				int[] valueCounts = new int[3] { 2, 6, 6 };
				int oldValue = values[select_];
				if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
				{
					values[select_] = (values[select_] - 1 + valueCounts[select_]) % valueCounts[select_];
				}
				if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
				{
					values[select_] = (values[select_] + 1) % valueCounts[select_];
				}
				// Settings are written back, and sound is updated, only when the selected value
				// actually changed.
				if (oldValue != values[select_])
				{
					SoundPlayer soundPlayer = SoundPlayer.GetInstance();
					if (select_ == 0)
					{
						apdat_.save_.ints[56] = values[select_];
					}
					else if (select_ == 1)
					{
						apdat_.sys_.ints[2] = values[select_];
						// A volume step of 0 to 5 is scaled by 51, giving 0 to 255. Step 0 also
						// mutes the channel.
						soundPlayer.SetVolume(0, apdat_.sys_.ints[2] * 51);
						soundPlayer.SetMute(0, apdat_.sys_.ints[2] == 0);
					}
					else if (select_ == 2)
					{
						apdat_.sys_.ints[3] = values[select_];
						soundPlayer.SetVolume(1, apdat_.sys_.ints[3] * 51);
						soundPlayer.SetMute(1, apdat_.sys_.ints[3] == 0);
						// A sample sound plays so the new level of row 2 can be heard.
						soundPlayer.Play(apdat_.resSound_.sound[11]);
					}
				}
				// A failed system save is logged only when Config.PRINT is set, and the form pops
				// either way.
				if (apdat_.IsPushSoftLabel(3, KEY_MASK_SELECT))
				{
					try
					{
						apdat_.SaveSystem();
					}
					catch (System.Exception ex)
					{
						if (Config.PRINT)
						{
							global::kairo.unity.util.Log.Info(ex);
						}
					}
					return base.Pop();
				}
				if (apdat_.IsPushSoftLabel(7))
				{
					return base.Push(new SubForm(7));
				}
			}
			else if (type_ == 6)
			{
				// Manual pages wrap in both directions. When the page changes, the new text is set
				// and flushed so it shows in full at once.
				frame_ = (frame_ + 1) % 20;
				frame2_ = (frame2_ + 1) % int.MaxValue;
				int oldPage = page_;
				if (canvas_.CheckKeyPulse(KEY_MASK_SELECT) || canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
				{
					page_ = (page_ + 1) % apdat_.manualTexts_.Length;
				}
				if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
				{
					page_ = (page_ - 1 + apdat_.manualTexts_.Length) % apdat_.manualTexts_.Length;
				}
				if (oldPage != page_)
				{
					textLay_.SetText(apdat_.manualTexts_[page_]);
					textLay_.Flush();
				}
				if (apdat_.IsPushSoftLabel(3, KEY_MASK_SELECT))
				{
					return base.Pop();
				}
				// The game is saved before the browser opens, and any save error is ignored.
				if (apdat_.IsPushSoftLabel(44))
				{
					try
					{
						apdat_.SaveGame();
					}
					catch (System.Exception)
					{
					}
					Canvas.OpenBrowser(cfg.MyConfig.URL_RIYOU_KIYAKU);
					return true;
				}
			}
			else if (type_ == 7)
			{
				// State 0 only moves to 1, so SaveGame runs on the frame after the form opens.
				// State 2 shows the result until the close key is pressed.
				if (saveState_ == 0)
				{
					saveState_ = 1;
				}
				else if (saveState_ == 1)
				{
					try
					{
						apdat_.SaveGame();
						text_ = "ゲームセーブ完了";
					}
					catch (System.Exception ex2)
					{
						if (Config.PRINT)
						{
							global::kairo.unity.util.Log.Info(ex2);
						}
						// The failure text includes the exception's string form.
						text_ = "セーブに失敗しました" + ex2;
					}
					saveState_ = 2;
				}
				else if (saveState_ == 2 && apdat_.IsPushSoftLabel(3, KEY_MASK_SELECT))
				{
					closeMainSystem_ = true;
					return base.Pop();
				}
			}
			else if (type_ == 8)
			{
				// Timed form: value1_ counts frames down, and the form pops once it is 0 or less.
				// A value of 1 pops on the first frame.
				value1_--;
				if (value1_ <= 0)
				{
					return base.Pop();
				}
			}
			else if (type_ == 9)
			{
				frame_ = (frame_ + 1) % 20;
				main.AppData.resCom_.seb[10].Frame();
				if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
				{
					page_ = (page_ - 1 + pagesNum_) % pagesNum_;
				}
				if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
				{
					page_ = (page_ + 1 + pagesNum_) % pagesNum_;
				}
				// Select moves forward without wrapping, and going past the last page closes the
				// form.
				if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
				{
					page_++;
					if (page_ >= pagesNum_)
					{
						return base.Pop();
					}
				}
				if (apdat_.IsPushSoftLabel(3))
				{
					return base.Pop();
				}
			}
			else if (type_ == TYPE_NEW_CUSTOMER)
			{
				frame_ = (frame_ + 1) % int.MaxValue;
				textLay_.Frame();
				main.AppData.resCom_.seb[10].Frame();
				// Requests jingle 9 once. It plays at the jingle step on the next frame, and
				// playSoundRest_ limits how many times this can happen.
				if (nowPlaySoundYet && playSoundRest_ > 0)
				{
					playSoundRest_--;
					nowPlaySoundYet = false;
					jingle_ = 9;
				}
				if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
				{
					if (textLay_.IsEnd())
					{
						textIdx_++;
						if (textIdx_ < textAry_.Length)
						{
							textLay_.SetText(textAry_[textIdx_]);
						}
						else
						{
							// If the last text ends before frame 51, the first extra press sets
							// frame_ to 50 without closing. On the next frame frame_ becomes 51,
							// so a further press pops.
							if (frame_ > 50)
							{
								return base.Pop();
							}
							frame_ = 50;
						}
					}
					else
					{
						textLay_.Flush();
					}
				}
			}
			else if (type_ == 10)
			{
				frame_ = (frame_ + 1) % int.MaxValue;
				frame2_++;
				textLay_.Frame();
				main.AppData.resCom_.seb[10].Frame();
				if (nowPlaySoundYet && playSoundRest_ > 0)
				{
					playSoundRest_--;
					nowPlaySoundYet = false;
					jingle_ = 9;
				}
				// A press before frame 35 jumps ahead by 35 frames. A later press credits the
				// money and medals, zeroes both amounts so nothing is added twice, and pops.
				if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
				{
					if (frame_ < 35)
					{
						frame_ += 35;
					}
					else
					{
						apdat_.AddMoney(addMoney_);
						addMoney_ = 0;
						apdat_.AddPlatinumMedal(addTicket_);
						addTicket_ = 0;
						return base.Pop();
					}
				}
			}
			else if (type_ == TYPE_LABO_EVENT_NG)
			{
				frame_ = (frame_ + 1) % int.MaxValue;
				frame2_++;
				textLay_.Frame();
				main.AppData.resCom_.seb[10].Frame();
				// The explosion effects start on the single frame where frame_ equals 56.
				if (frame_ == 56)
				{
					SetEffExplode(0);
					SetEffExplode(0, 136, 96);
					SetEffExplode(0, 56, 96);
				}
				UpdateEffExplodeAll();
				// The form can be closed only after the end frame of the result animation.
				if (canvas_.CheckKeyPulse(KEY_MASK_SELECT) && frame_ >= LABO_NG_END_FRAME)
				{
					return base.Pop();
				}
			}
			else if (type_ == TYPE_LABO_EVENT_OK)
			{
				frame_ = (frame_ + 1) % int.MaxValue;
				frame2_++;
				textLay_.Frame();
				main.AppData.resCom_.seb[10].Frame();
				// From frame 68 on, an effect appears on about one frame in four, when
				// Random(4) returns 1.
				if (frame_ >= 68 && main.AppData.Random(4) == 1)
				{
					SetEffExplode(1);
				}
				UpdateEffExplodeAll();
				if (canvas_.CheckKeyPulse(KEY_MASK_SELECT) && frame_ >= LABO_OK_END_FRAME)
				{
					return base.Pop();
				}
			}
			else if (type_ == TYPE_LABO_EVENT_CHALLENGE)
			{
				frame_ = (frame_ + 1) % int.MaxValue;
				frame2_++;
				textLay_.Frame();
				main.AppData.resCom_.seb[10].Frame();
				// This event has no effects, only the end-frame gate before closing.
				if (canvas_.CheckKeyPulse(KEY_MASK_SELECT) && frame_ >= LABO_CHALLENGE_END_FRAME)
				{
					return base.Pop();
				}
			}
			else if (type_ == TYPE_SELECT_OSUSUME_MENU)
			{
				frame_ = (frame_ + 1) % int.MaxValue;
				if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
				{
					// Option 0 pushes a MatchForm, and the frame goes on.
					if (select_ == 0)
					{
						base.Push(new MatchForm(0));
					}
					// With no avatar set yet, the avatar event (its talk, then the maker) comes first.
					if (select_ == 1 && GameForm.myself_head == -1)
					{
						base.Push(MakeCharaMakeMenuForm());
						return base.Push(MakeTalkForm(data.TalkString.TALK_LIST[126]));
					}
					if (select_ == 1)
					{
						base.Push(MakeSetOkashiOsusumeInfoWindow(string.Empty, GameForm.myselfSweets));
					}
				}
				if (apdat_.IsPushSoftLabel(3))
				{
					return base.Pop();
				}
			}
			else if (type_ == TYPE_GATYA_MENU)
			{
				frame_ = (frame_ + 1) % int.MaxValue;
				// The campaign rare flags are reset on every frame this menu is shown.
				data.GatyaItem.addedCampaignRare_ = false;
				data.GatyaItem.addedCampaignRareMasuID_ = -1;
				if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
				{
					if (select_ == 0)
					{
						return base.Push(MakeGatyaForm(0));
					}
					if (select_ == 1)
					{
						return base.Push(MakeGatyaForm(1));
					}
				}
				// The same pound press has already run RemoveAllMenuForms at the top of this
				// frame. Here it also clears the new-gacha marker and explains the running
				// campaign.
				if (canvas_.CheckKeyPulse(KEY_MASK_POUND) && apdat_.CheckGatyaCampaignNow())
				{
					main.AppData.SetNewGatya(false);
					return base.Push(MakeTalkForm("期間中レアパティくじでキャンペーンが開催されています。\t普段はランクが高くないと出現しない激レアな景品が、ランク１から登場する可能性があるみたいですよ。\tこの機会に豪華なお菓子セットや大量の満足メダルを目指して挑戦しても良いかもしれません。"));
				}
				if (apdat_.IsPushSoftLabel(3))
				{
					return base.Pop();
				}
			}
			else if (type_ == TYPE_GATYA)
			{
				// TYPE_RECIPE_LABO is the id of the quit confirmation (set below), and a yes
				// answer pops. Id 100 with yes starts the slot. A non-zero result clears the
				// dialog.
				if (dialog_ != null)
				{
					int gatyaDialogResult = dialog_.result_;
					if (gatyaDialogResult == 0)
					{
						if (dialog_.dialogId_ == TYPE_RECIPE_LABO)
						{
							dialog_ = null;
							return base.Pop();
						}
						if (dialog_.dialogId_ == 100)
						{
							dialog_ = null;
							StartGatyaSlot();
						}
					}
					else
					{
						dialog_ = null;
					}
				}
				frame_ = (frame_ + 1) % int.MaxValue;
				UpdateGatya();
				// Select stops a running slot, or starts a new one when it has stopped and a start
				// is allowed.
				if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
				{
					if (!slotStop_)
					{
						StopGatyaSlot();
					}
					else if (slotStartAvailbale_)
					{
						StartGatyaSlot();
					}
				}
				if (apdat_.IsPushSoftLabel(42))
				{
					return base.Push(MakeTestWairoShopForm());
				}
				if (apdat_.IsPushSoftLabel(16))
				{
					return base.Push(MakeRecipeForm());
				}
				// Soft label 2 first cancels a pending decision. Otherwise it leaves at once if
				// the slot used no cost, and if it did, asks for confirmation with the second
				// button selected.
				if (apdat_.IsPushSoftLabel(2))
				{
					if (readyToDecide_)
					{
						readyToDecide_ = false;
					}
					else
					{
						if (!slotUseCost_)
						{
							return base.Pop();
						}
						dialog_ = MakeDialog("パティくじを終了しますか？", BUTTONSTR_HAI_IIE);
						dialog_.dialogId_ = TYPE_RECIPE_LABO;
						dialog_.select_ = 1;
						return base.Push(dialog_);
					}
				}
			}
			else if (type_ == 41)
			{
				// Sampling scene. Each of the six tasters enters eating state 14 at its start
				// frame, and these are 21 frames apart. Ten frames later it returns to state 0
				// with a reaction: 1 if calories are not over and its gauge is at least 30, else
				// 2.
				frame_ = (frame_ + 1) % int.MaxValue;
				main.AppData.resCom_.seb[10].Frame();
				Sam_1.Update();
				Sam_2.Update();
				Sam_3.Update();
				Sam_4.Update();
				Sam_5.Update();
				Sam_6.Update();
				int sam1StartFrame = 8;
				int sam2StartFrame = 29;
				int sam3StartFrame = 50;
				int sam4StartFrame = 71;
				int sam5StartFrame = TYPE_SPECIAL_MINI_USE_ITEM_BONUS;
				int sam6StartFrame = 113;
				int sam6EatFrame = 123;
				// The result frame is 123 + 10 + 30 = 163.
				int resultFrame = sam6EatFrame + 10 + 30;
				// Rechecking state_ != 14 keeps frame_ = 0 from being reset again within the
				// 10-frame window.
				if (frame_ >= 8 && frame_ <= 18 && Sam_1.state_ != 14)
				{
					Sam_1.state_ = 14;
					Sam_1.frame_ = 0;
				}
				if (frame_ >= 18 && Sam_1.state_ == 14)
				{
					Sam_1.state_ = 0;
					if (caloryOver_)
					{
						Sam_1.eatReaction_ = 2;
					}
					else
					{
						Sam_1.eatReaction_ = 2;
						if (gauge1_end >= 30)
						{
							Sam_1.eatReaction_ = 1;
						}
					}
				}
				if (frame_ >= 29 && frame_ <= 39 && Sam_2.state_ != 14)
				{
					Sam_2.state_ = 14;
					Sam_2.frame_ = 0;
				}
				if (frame_ >= 39 && Sam_2.state_ == 14)
				{
					Sam_2.state_ = 0;
					if (caloryOver_)
					{
						Sam_2.eatReaction_ = 2;
					}
					else
					{
						Sam_2.eatReaction_ = 2;
						if (gauge2_end >= 30)
						{
							Sam_2.eatReaction_ = 1;
						}
					}
				}
				if (frame_ >= 50 && frame_ <= 60 && Sam_3.state_ != 14)
				{
					Sam_3.state_ = 14;
					Sam_3.frame_ = 0;
				}
				if (frame_ >= 60 && Sam_3.state_ == 14)
				{
					Sam_3.state_ = 0;
					if (caloryOver_)
					{
						Sam_3.eatReaction_ = 2;
					}
					else
					{
						Sam_3.eatReaction_ = 2;
						if (gauge3_end >= 30)
						{
							Sam_3.eatReaction_ = 1;
						}
					}
				}
				if (frame_ >= 71 && frame_ <= 81 && Sam_4.state_ != 14)
				{
					Sam_4.state_ = 14;
					Sam_4.frame_ = 0;
				}
				if (frame_ >= 81 && Sam_4.state_ == 14)
				{
					Sam_4.state_ = 0;
					if (caloryOver_)
					{
						Sam_4.eatReaction_ = 2;
					}
					else
					{
						Sam_4.eatReaction_ = 2;
						if (gauge4_end >= 30)
						{
							Sam_4.eatReaction_ = 1;
						}
					}
				}
				if (frame_ >= TYPE_SPECIAL_MINI_USE_ITEM_BONUS && frame_ <= 102 && Sam_5.state_ != 14)
				{
					Sam_5.state_ = 14;
					Sam_5.frame_ = 0;
				}
				if (frame_ >= 102 && Sam_5.state_ == 14)
				{
					Sam_5.state_ = 0;
					if (caloryOver_)
					{
						Sam_5.eatReaction_ = 2;
					}
					else
					{
						Sam_5.eatReaction_ = 2;
						if (gauge5_end >= 30)
						{
							Sam_5.eatReaction_ = 1;
						}
					}
				}
				if (frame_ >= 113 && frame_ <= sam6EatFrame && Sam_6.state_ != 14)
				{
					Sam_6.state_ = 14;
					Sam_6.frame_ = 0;
				}
				if (frame_ >= sam6EatFrame && Sam_6.state_ == 14)
				{
					Sam_6.state_ = 0;
					if (caloryOver_)
					{
						Sam_6.eatReaction_ = 2;
					}
					else
					{
						Sam_6.eatReaction_ = 2;
						if (gauge6_end >= 30)
						{
							Sam_6.eatReaction_ = 1;
						}
					}
				}
				// Select skips to the next milestone. At frame 30 it jumps to 50. Between
				// resultFrame and SAMPLING_END_FRAME, presses do nothing.
				if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
				{
					if (frame_ < sam1StartFrame)
					{
						frame_ = sam1StartFrame;
					}
					else if (frame_ < sam2StartFrame)
					{
						frame_ = sam2StartFrame;
					}
					else if (frame_ < sam3StartFrame)
					{
						frame_ = sam3StartFrame;
					}
					else if (frame_ < sam4StartFrame)
					{
						frame_ = sam4StartFrame;
					}
					else if (frame_ < sam5StartFrame)
					{
						frame_ = sam5StartFrame;
					}
					else if (frame_ < sam6StartFrame)
					{
						frame_ = sam6StartFrame;
					}
					else if (frame_ < sam6EatFrame)
					{
						frame_ = sam6EatFrame;
					}
					else if (frame_ < resultFrame)
					{
						frame_ = resultFrame;
					}
					else if (frame_ >= SAMPLING_END_FRAME)
					{
						// Finishing the sampling. The sweet is committed and recorded as a recipe,
						// the making wait is set to 300, and counters are increased, ints[45] only
						// while ints[53] is 0.
						GameForm.tempSetSweet_.haveMaterial_.RemoveAllElements();
						data.Sweets.GetInstance().CopySweets(GameForm.tempSetSweet_);
						GameForm.AddNewRecipe(GameForm.tempSetSweet_, true);
						apdat_.SetWaitMakingRest(300);
						if (apdat_.save_.ints[53] == 0)
						{
							apdat_.save_.ints[45]++;
						}
						apdat_.save_.ints[55]++;
						// Experience equals each final stat times the product multiplier, capped
						// at GetParamLimit. The weekly bonus is applied after the cap, so it can
						// go above the limit: 150 capped to 100 is then multiplied again.
						productUpExpRest_App = (int)(GameForm.tempSetSweet_.finalAppearance_ * GameForm.GetProductMag());
						productUpExpRest_Tas = (int)(GameForm.tempSetSweet_.finalTaste_ * GameForm.GetProductMag());
						productUpExpRest_Fla = (int)(GameForm.tempSetSweet_.finalFlavor_ * GameForm.GetProductMag());
						if (productUpExpRest_App > apdat_.GetParamLimit())
						{
							productUpExpRest_App = apdat_.GetParamLimit();
						}
						if (productUpExpRest_Tas > apdat_.GetParamLimit())
						{
							productUpExpRest_Tas = apdat_.GetParamLimit();
						}
						if (productUpExpRest_Fla > apdat_.GetParamLimit())
						{
							productUpExpRest_Fla = apdat_.GetParamLimit();
						}
						if (main.AppData.WeeklyBonusNow(4))
						{
							productUpExpRest_App = (int)(productUpExpRest_App * GAUGE_MAG_BONUS_HIGH);
							productUpExpRest_Tas = (int)(productUpExpRest_Tas * GAUGE_MAG_BONUS_HIGH);
							productUpExpRest_Fla = (int)(productUpExpRest_Fla * GAUGE_MAG_BONUS_HIGH);
						}
						// The window pushed here shows the experience gain that was just computed.
						return base.Push(MakeProductionGetExpWindow());
					}
				}
			}
			else
			{
				// Every type not matched above is handled by Update2.
				Update2();
			}
			return true;
		}
	}
}
