/*
 * Holds one part of SubForm: touch handling, inertial scrolling of the sales log, several drawing
 * helpers and the deferred clearing of "new" badges. Touch IDs reach GetTouchValue and
 * SetTouchValue, which map the upper 16 bits of an ID to one selection field. Raw touches come
 * through OnTouchEvent to OnTouchCamera. A drag there moves logCameraY and stores a fling speed.
 * SlideLogScroll then decays that speed frame by frame, and AdjustLogCameraLimit clamps the camera
 * after every move. Selection screens such as DrawSelectInterior mark the shown item with a
 * SetDeleteNewBuf method; the "new" flag in GameForm stays set until the matching DoDelNewIcon
 * method runs and empties the buffer.
 */
using System;
using UnityEngine;
using System.Linq;
using cfg;
using data;
using main;
using kairo.unity.surface;
using kairo.unity.form;
using kairo.unity.ui;

namespace form
{
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		/// <summary>
		/// Each index of thisPlaceCustomer whose entry is nonzero is used as a customer id, and
		/// each such customer adds up to 4 points: one for its discovered flag and one for each of
		/// its three item flags. For example, one customer with all flags set plus one with only
		/// the customer flag gives 4 + 1 = 5. An empty array gives 0.
		/// </summary>
		public static int CulcTargetPlaceAchievement(int[] thisPlaceCustomer)
		{
			int achievement = 0;
			for (int i = 0; i < thisPlaceCustomer.Length; i++)
			{
				if (thisPlaceCustomer[i] != 0)
				{
					int customerId = i;
					if (GameForm.moveSellDiscoverCustomer_[customerId])
					{
						achievement++;
					}
					if (GameForm.moveSellDiscoverItem_[customerId][0])
					{
						achievement++;
					}
					if (GameForm.moveSellDiscoverItem_[customerId][1])
					{
						achievement++;
					}
					if (GameForm.moveSellDiscoverItem_[customerId][2])
					{
						achievement++;
					}
				}
			}
			return achievement;
		}

		public override int GetTouchValue(int type, int index)
		{
			// Only the upper 16 bits choose the field, so the low half (the index part) is
			// ignored. For example, 0x000c0005 becomes 0x000c0000 and returns equipItemSelect_.
			// The base class also receives this masked type, not the original.
			type = unchecked((int)(type & 0xffff0000L));
			switch (type)
			{
				// IDs 0x0002 and 0x0013 both read select_.
				case unchecked((int)(0x00020000L)):
				{
					return select_;
				}

				case unchecked((int)(0x00040000L)):
				{
					return scrollValue_;
				}
				case unchecked((int)(0x000c0000L)):
				{
					return equipItemSelect_;
				}

				case unchecked((int)(0x000d0000L)):
				{
					return moveSellSweetsSelect_;
				}

				case unchecked((int)(0x000e0000L)):
				{
					return clerkSelectNow_;
				}

				case unchecked((int)(0x000f0000L)):
				{
					return equipSelect_;
				}

				case unchecked((int)(0x00130000L)):
				{
					return select_;
				}

				case unchecked((int)(0x00160000L)):
				{
					return infoSelectNow_;
				}

				case unchecked((int)(0x00170000L)):
				{
					return charaRoleChangeSelect_;
				}

				case unchecked((int)(0x00180000L)):
				{
					return planSelect_;
				}

				case unchecked((int)(0x001D0000L)):
				{
					return thisPlanTimeSelectId_;
				}
			}
			return base.GetTouchValue(type, index);
		}

		public override void SetTouchValue(int type, int value)
		{
			// The same upper-16-bit masking as GetTouchValue, so each write lands on the field
			// that the matching read returns.
			type = unchecked((int)(type & 0xffff0000L));
			switch (type)
			{
				case unchecked((int)(0x00020000L)):
				{
					select_ = value;
					break;
				}

				case unchecked((int)(0x00040000L)):
				{
					scrollValue_ = value;
					break;
				}
				case unchecked((int)(0x000c0000L)):
				{
					// Picking an equipment item also forces select_ to 3, and picking move-sale
					// sweets forces it to 4, so both the menu position and the item change in one
					// touch.
					select_ = 3;
					equipItemSelect_ = value;
					break;
				}

				case unchecked((int)(0x000d0000L)):
				{
					select_ = 4;
					moveSellSweetsSelect_ = value;
					break;
				}

				case unchecked((int)(0x000e0000L)):
				{
					clerkSelectNow_ = value;
					break;
				}

				case unchecked((int)(0x000f0000L)):
				{
					equipSelect_ = value;
					break;
				}

				case unchecked((int)(0x00130000L)):
				{
					select_ = value;
					// This ID also copies the value into a GameForm static, so the selection is
					// kept beyond this form.
					GameForm.nowAndroidMenuSelect_ = value;
					break;
				}

				case unchecked((int)(0x00160000L)):
				{
					infoSelectNow_ = value;
					break;
				}

				case unchecked((int)(0x00170000L)):
				{
					charaRoleChangeSelect_ = value;
					break;
				}

				case unchecked((int)(0x00180000L)):
				{
					planSelect_ = value;
					break;
				}

				case unchecked((int)(0x001D0000L)):
				{
					thisPlanTimeSelectId_ = value;
					break;
				}

				case unchecked((int)(0x00150000L)):
				{
					try
					{
						// Save errors are swallowed so that the browser still opens even when
						// saving fails.
						apdat_.SaveGame();
					}
					catch (Exception)
					{
					}
					kairo.unity.ui.Canvas.OpenBrowser(cfg.MyConfig.URL_FAQ_LATE_MARKET_ITEM);
					break;
				}
				default:
				{
					// Unknown IDs go to the base class with the masked type.
					base.SetTouchValue(type, value);
					break;
				}
			}
		}

		public override bool OnTouchEvent(kairo.unity.surface.TouchEvent e)
		{
			// Component 17 goes to the camera and log handler and returns false; component 37 and
			// every other id return true.
			if (e.component.id == 17)
			{
				this.OnTouchCamera(e.type, e.component.value, e);
				return false;
			}
			else if (e.component.id == 37)
			{
				this.OnTouchScreenShot(e);
			}
			return true;
		}

		public void OnTouchCamera(int type, int v, TouchEvent e)
		{
			TouchComponent c = e.component;
			int[] select = null;
			float dx = e.dx;
			float dy = e.dy;
			int x = e.x;
			int y = e.y;
			// For form type 114 only a type-31 touch with e.type 1 is handled, and then the method
			// returns. The new select_ takes the low 16 bits of the component value plus the old
			// position within a block of 14. For example, select_ 30 and val2 28 give 28 + 30 % 14
			// = 30. This reads c.value, not the v parameter.
			if (type_ == 114)
			{
				if (type == 31)
				{
					if (e.type == 1)
					{
						int val2 = c.value & unchecked((int)(0xffff));
						select_ = val2 + select_ % 14;
					}
				}
				return;
			}
			switch (type)
			{
				case 0:
				{
					// A new touch stops any fling still running from the previous release: slide
					// off, speed zero and the frame counter reset.
					logSlideOn_ = false;
					logTouchScrollSlide_ = 0.0;
					logTouchScrollSlideFrame_ = 0;
					touchCommandCnacel_ = false;
					if (type_ == 44)
					{
						concourTurbo_ = true;
					}
					// 販売結果のときスキップしやすく
					if (type_ == TYPE_MOVE_SALES_RESULT)
					{
						frameSkipSubForm_ = 3;
					}
					break;
				}

				case 8:
				{
					{
						// Drags starting in the bottom 40 pixels are ignored, because that strip
						// holds the buttons tested on release in case 1.
						int dragBottomY = (view_.GetGameHeight() - 40);
						if (y >= 0 && y < dragBottomY)
						{
							double cameraY = logCameraY;
							logCameraY = cameraY + dy;
							// The drag delta, damped by 0.85, becomes the fling speed that
							// SlideLogScroll keeps applying once the finger is lifted.
							logTouchScrollSlide_ = dy;
							logTouchScrollSlide_ *= 0.85;
							logTouchScrollSlideFrame_ = 0;
							AdjustLogCameraLimit();
							// Any drag sets the pressed slot to -1. Release compares it with a
							// slot number from 0 to 3, so a drag can never trigger the effect.
							moveMedalSelectIn = -1;
						}
					}
					break;
				}

				case 10:
				{
					if (type_ == 44)
					{
						concourTurbo_ = false;
					}
					if (type_ == TYPE_MOVE_SALES_RESULT)
					{
						// Cases 10 and 3 undo what case 0 set up: they switch turbo off and put
						// the frame skip back to 1.
						frameSkipSubForm_ = 1;
					}
					break;
				}

				case 3:
				{
					if (type_ == 44)
					{
						concourTurbo_ = false;
					}
					if (type_ == TYPE_MOVE_SALES_RESULT)
					{
						frameSkipSubForm_ = 1;
					}
					break;
				}

				case 5:
				{
					break;
				}
				case 1:
				{
					if (type_ == 65)
					{
						int releasedSlot = 0;
						// The three 63-pixel columns share their edge pixels (63 and 126); a touch
						// on an edge takes the later column because each test overwrites releasedSlot.
						int buttonTopY = (view_.GetGameHeight() - 40);
						if (x >= 0 && x <= 63 && 
							y >= buttonTopY && y < buttonTopY + 40)
						{
							releasedSlot = 1;
						}
						if (x >= 63 && x <= 126 && 
							y >= buttonTopY && y < buttonTopY + 40)
						{
							releasedSlot = 2;
						}
						if (x >= 126 && x <= 189 && 
							y >= buttonTopY && y < buttonTopY + 40)
						{
							releasedSlot = 3;
						}
						// If the release lands outside all three columns, releasedSlot stays 0, so
						// it still matches whenever moveMedalSelectIn is 0.
						if (releasedSlot == moveMedalSelectIn)
						{
							DoSasiireEffect();
						}
						moveMedalSelectIn = 0;
					}
					touchCommandCnacel_ = false;
					// Turning the slide on here lets the fling speed stored during the drag keep
					// moving the log after release.
					logSlideOn_ = true;
					break;
				}
			}
		}

		public void SlideLogScroll()
		{
			// Runs once per frame. It keeps going until the speed decays to exactly 0.0 or a new
			// touch turns logSlideOn_ off.
			if (logTouchScrollSlide_ != 0.0 && logSlideOn_)
			{
				double num = logCameraY;
				logCameraY = num + logTouchScrollSlide_;
				AdjustLogCameraLimit();
				int slideFrame = logTouchScrollSlideFrame_;
				logTouchScrollSlideFrame_ = slideFrame + 1;
				// The decay grows stronger with age: ×0.95 for the first 11 frames, then ×0.85 up
				// to frame 22, ×0.65 up to 35, ×0.3 up to 53, and ×0.1 after that. A speed of 10
				// becomes 9.5 after the first frame.
				if (logTouchScrollSlideFrame_ < 12.0)
				{
					num = logTouchScrollSlide_;
					logTouchScrollSlide_ = num * 0.95;
				}
				else
				{
					if (logTouchScrollSlideFrame_ < 22.5)
					{
						num = logTouchScrollSlide_;
						logTouchScrollSlide_ = num * 0.85;
					}
					else
					{
						if (logTouchScrollSlideFrame_ < 36.0)
						{
							num = logTouchScrollSlide_;
							logTouchScrollSlide_ = num * 0.65;
						}
						else
						{
							if (logTouchScrollSlideFrame_ < 54.0)
							{
								num = logTouchScrollSlide_;
								logTouchScrollSlide_ = num * 0.3;
							}
							else
							{
								num = logTouchScrollSlide_;
								logTouchScrollSlide_ = num * 0.1;
							}
						}
					}
				}
			}
		}

		public void DrawConcourSpotLight(kairo.unity.ui.Graphics g, Sweets sw, bool last_concour, int lightDepth)
		{
			// First phase, frames 880 to 979: two spotlights sweep in mirror image. The entry
			// spotLight1_x[val] gives the left light at x + 25 and the right light at 240 - x -
			// 81.
			if ((frame_ >= 880) && (frame_ < 980))
				{
					// This equals frame_ - 880, so val runs from 0 to 99 across the phase.
					int val = frame_ - 1000 + 120;
					int alpha = 255;
					int blend = 150;
					if (frame_ >= 970 && frame_ < 980)
					{
						// During the last 10 frames the blend drops by 15 per frame. At frame 975,
						// mul3 is 5 and blend is 75.
						int mul3 = frame_ - 970;
						alpha -= mul3 * 25;
						blend = 150 - mul3 * 15;
						if (alpha < 0)
						{
							alpha = 0;
						}
						if (alpha > 255)
						{
							alpha = 255;
						}
					}
					g.SetRenderMode(1, blend, 255);
					AppData.resCom_.seb[102].Draw(g,  (float)(spotLight1_x[val] - 25 + 50),  124, AppData.resCom_.img, -1);
					AppData.resCom_.seb[102].Draw(g,  (float)((240 - spotLight1_x[val]) - 25 - 50 - 6),  124, AppData.resCom_.img, -1);
					g.SetRenderMode(0, 255, 0);
				}
				// Second phase, frames 997 to 1039: the light on the winner fades in at 50 per
				// frame and is capped at 150 from frame 1000 on.
				if (frame_ >= 997 && frame_ < 1040)
				{
					int time = frame_ - 997;
					int alpha = time * 50;
					if (alpha > 150)
					{
						alpha = 150;
					}
					g.SetRenderMode(1, alpha, 255);
					if (last_concour)
					{
						AppData.resCom_.DrawSeb(g,  162,  116 , 102, lightDepth);
					}
					else
					{
						// The light's x position depends on winnerIs_ (1, 2 or 3). A last concour
						// uses a single fixed position instead.
						if (winnerIs_ == 1)
						{
							AppData.resCom_.DrawSeb(g,  46,  124 , 102, lightDepth);
						}
						if (winnerIs_ == 2)
						{
							AppData.resCom_.DrawSeb(g,  23,  124 , 102, lightDepth);
						}
						if (winnerIs_ == 3)
						{
							AppData.resCom_.DrawSeb(g,  0,  124 , 102, lightDepth);
						}
					}
					g.SetRenderMode(0, 255, 0);
					// The background overlay uses the light's alpha divided by 1.4, so an alpha of
					// 150 gives 107.
					alpha = (int)((double)alpha / 1.4);
					g.SetRenderMode(1, alpha, 255);
					g.DrawImage(AppData.resBack_.img[13],  0,  22);
					g.SetRenderMode(0, 255, 0);
					// winSweets2 records which entry won: a rival's sweets for 1 or 2, or the sw
					// argument for 3.
					if (winnerIs_ == 1)
					{
						winSweets2 = rivalSweets_1;
					}
					if (winnerIs_ == 2)
					{
						winSweets2 = rivalSweets_2;
					}
					if (winnerIs_ == 3)
					{
						winSweets2 = sw;
					}
					g.SetRenderMode(1, 178, 77);
					int outln = 120;
					int invt = 60;
					DrawBoldString(g,  120,  60 , "最優秀賞");
					g.SetRenderMode(0, 255, 0);
					AppData.GetInstance().PlaySe(-1);
				}
		}

		public void UpdateMenuLayout()
		{
			int h = view_.GetGameHeight();
			if (pad_.GetMode() == 2)
			{
				// タッチパッド表示中は高さをタッチパッド縦幅分だけ小さく扱う
				h -= (int)(44 * pad_.GetScaleRatio() / view_.GetScaleRatio() + 10);
			}

			// The height the menu needs is estimated at 26 pixels per row. A submenu uses its
			// parent's top and row count at 25 per row instead.
			int menuDefaultHeight = y_ + menus_.Length * 26;
			if (submenuParent_ != null)
			{
				menuDefaultHeight = submenuParent_.y_ + (submenuParent_.menus_.Length * 25);
			}
			// When that height does not fit the usable screen height, rows shrink to 24 pixels.
			if (h < menuDefaultHeight)
			{
				menuHeight_ = 24;
			}
			else
			{
				menuHeight_ = 26;
			}

			// 親メニューが変わっていても現在の数で計算してしまうように
			if (submenuParent_ != null)
			{
				// A submenu is aligned with its parent row, one pixel of overlap per row. For
				// example, parent y_ 40, index 2 and row height 26 give 40 + 2 × 25 = 90. It uses
				// this menu's row height, not the parent's.
				y_ = submenuParent_.y_ + submenuIndex_ * (menuHeight_ - 1);
			}
		}

		public static void ReadyToBlackBack()
		{
			// Only sets the static flag to 1; the drawing code elsewhere acts on it.
			back_black = 1;

		}
		public void DoSasiireEffect()
		{
		}

		public void HealMoveSaleUseTicket(int healVal)
		{
			// The base cost of 1 ticket is scaled by AppData.TicketRate before it is deducted.
			int ticketCost = 1;
			ticketCost = AppData.TicketRate(ticketCost);
			// The log is healed only when SubPlatinumMedal returns true. Otherwise only the talk
			// message is pushed and the log is left unchanged.
			if (apdat_.SubPlatinumMedal(ticketCost))
		    {
			    // 行商終了済みのものを除いて計算
			    int releasedCount = 0;
			    for (int i = 0; i < nowLogVector_.Size(); ++i)
			    {
			        // An entry counts as released once its releaseTime_ is at or before the
			        // current app time.
			        if (((MoveSellOccurence) nowLogVector_.ElementAt(i)).releaseTime_ <= apdat_.GetAppliTime())
			        {
			            ++releasedCount;
			        }
			    }
			    // Starts one before the count of released entries, so the last already-released
			    // sale (index releasedCount-1) is healed along with every later one; if releasedCount is 0 the start
			    // is 0.
			    for (int logIndex = Math.Max(releasedCount - 1, 0); logIndex < nowLogVector_.Size(); ++logIndex)
			    {
			        ((MoveSellOccurence) nowLogVector_.ElementAt(logIndex)).nowStamina_ += healVal;
			        // Only the entry at releasedCount-1 pushes its stamina into the shared move-sales
			        // value; later entries are changed in the log alone.
			        if (logIndex == releasedCount - 1)
			        {
			            GameForm.SetMoveSalesStamina(((MoveSellOccurence) nowLogVector_.ElementAt(logIndex)).nowStamina_);
			        }
			    }
			    // After the heal, the log scrolls to the latest entry, the medal state is saved, a
			    // message is shown and select_ is reset to 0.
			    this.SetLogScrollLatest();
			    apdat_.SaveMoveSaleMedal();
			    this.Push(MakeEventForm("行商中の体力が<br>500アップしました!!"));
			    this.select_ = 0;
			}
			else
			{
			    this.Push(MakeTalkForm("ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません。"));
			    return;
			}
		}
		public void SetDeleteNewBufInteriorGenkan(int id)
		{
			// A Set method only marks an id in a buffer. GameForm's flag stays set until
			// DoDelNewIconInteriorGenkan runs. An id outside the buffer's bounds throws.
			delNewBufInteriorGenkan_[id] = true;
		}

		public void DoDelNewIconInteriorGenkan()
		{
			// Clears the GameForm "new" flag for each marked id, then resets every buffer slot, so
			// each mark is used only once.
			for (int i = 0; i < delNewBufInteriorGenkan_.Length; i++)
			{
					if (delNewBufInteriorGenkan_[i])
				{
					GameForm.newFlagInteriorGenkan_[i] = false;
				}
				delNewBufInteriorGenkan_[i] = false;
			}
		}

		public void SetDeleteNewBufInteriorKadan(int id)
		{
			delNewBufInteriorKadan_[id] = true;
		}

		public void DoDelNewIconInteriorKadan()
		{
			for (int i = 0; i < delNewBufInteriorKadan_.Length; i++)
			{
					if (delNewBufInteriorKadan_[i])
				{
					GameForm.newFlagInteriorKadan_[i] = false;
				}
				delNewBufInteriorKadan_[i] = false;
			}
		}

		public void SetDeleteNewBufInteriorShutter(int id)
		{
			delNewBufInteriorShutter_[id] = true;
		}

		public void DoDelNewIconInteriorShutter()
		{
			for (int i = 0; i < delNewBufInteriorShutter_.Length; i++)
			{
					if (delNewBufInteriorShutter_[i])
				{
					GameForm.newFlagInteriorShutter_[i] = false;
				}
				delNewBufInteriorShutter_[i] = false;
			}
		}

		public void SetDeleteNewBufInteriorTable(int id)
		{
			delNewBufInteriorTable_[id] = true;
		}

		public void DoDelNewIconInteriorTable()
		{
			for (int i = 0; i < delNewBufInteriorTable_.Length; i++)
			{
					if (delNewBufInteriorTable_[i])
				{
					GameForm.newFlagInteriorTable_[i] = false;
				}
				delNewBufInteriorTable_[i] = false;
			}
		}

		public void SetDeleteNewBufInteriorInnerShop(int id)
		{
			delNewBufInteriorInnerShop_[id] = true;
		}

		public void DoDelNewIconInteriorInnerShop()
		{
			for (int i = 0; i < delNewBufInteriorInnerShop_.Length; i++)
			{
					if (delNewBufInteriorInnerShop_[i])
				{
					GameForm.newFlagInteriorInnerShop_[i] = false;
				}
				delNewBufInteriorInnerShop_[i] = false;
			}
		}

		public void SetDeleteNewBufInteriorYane(int id)
		{
			delNewBufInteriorYane_[id] = true;
		}

		public void DoDelNewIconInteriorYane()
		{
			for (int i = 0; i < delNewBufInteriorYane_.Length; i++)
			{
					if (delNewBufInteriorYane_[i])
				{
					GameForm.newFlagInteriorYane_[i] = false;
				}
				delNewBufInteriorYane_[i] = false;
			}
		}

		public void SetDeleteNewBufInteriorHisashi(int id)
		{
			delNewBufInteriorHisashi_[id] = true;
		}

		public void DoDelNewIconInteriorHisashi()
		{
			for (int i = 0; i < delNewBufInteriorHisashi_.Length; i++)
			{
					if (delNewBufInteriorHisashi_[i])
				{
					GameForm.newFlagInteriorHisashi_[i] = false;
				}
				delNewBufInteriorHisashi_[i] = false;
			}
		}

		public void SetDeleteNewBufInteriorHashira(int id)
		{
			delNewBufInteriorHashira_[id] = true;
		}

		public void DoDelNewIconInteriorHashira()
		{
			for (int i = 0; i < delNewBufInteriorHashira_.Length; i++)
			{
					if (delNewBufInteriorHashira_[i])
				{
					GameForm.newFlagInteriorHashira_[i] = false;
				}
				delNewBufInteriorHashira_[i] = false;
			}
		}

		public void SetDeleteNewBufInvest(int id)
		{
			delNewBufInvest_[id] = true;
		}

		public void DoDelNewIconInvest()
		{
			for (int i = 0; i < delNewBufInvest_.Length; i++)
			{
					if (delNewBufInvest_[i])
				{
					// The investment, shop, concour, material, production, kyaku and clerk
					// variants clear through GameForm.DeleteNew methods instead of writing a flag
					// array directly.
					GameForm.DeleteNewInvest(i);
				}
				delNewBufInvest_[i] = false;
			}
		}

		public void SetDeleteNewBufShop(int id)
		{
			delNewBufShop_[id] = true;
		}

		public void DoDelNewIconShop()
		{
			for (int i = 0; i < delNewBufShop_.Length; i++)
			{
					if (delNewBufShop_[i])
				{
					GameForm.DeleteNewShop(i);
				}
				delNewBufShop_[i] = false;
			}
		}

		public void SetDeleteNewBufConcour(int id)
		{
			delNewBufConcour_[id] = true;
		}

		public void DoDelNewIconConcour()
		{
			for (int i = 0; i < delNewBufConcour_.Length; i++)
			{
					if (delNewBufConcour_[i])
				{
					GameForm.DeleteNewConcour(i);
				}
				delNewBufConcour_[i] = false;
			}
		}

		public void SetDeleteNewBufMaterial(int id)
		{
			delNewBufMaterial_[id] = true;
		}

		public void DoDelNewIconMaterial()
		{
			for (int i = 0; i < delNewBufMaterial_.Length; i++)
			{
					if (delNewBufMaterial_[i])
				{
					GameForm.DeleteNewMaterial(i);
				}
				delNewBufMaterial_[i] = false;
			}
		}

		public void SetDeleteNewBufProduction(int id)
		{
			delNewBufProduction_[id] = true;
		}

		public void DoDelNewIconProduction()
		{
			for (int i = 0; i < delNewBufProduction_.Length; i++)
			{
					if (delNewBufProduction_[i])
				{
					GameForm.DeleteNewProduction(i);
				}
				delNewBufProduction_[i] = false;
			}
		}

		public void SetDeleteNewBufKyaku(int id)
		{
			delNewBufKyaku_[id] = true;
		}

		public void DoDelNewIconKyaku()
		{
			for (int i = 0; i < delNewBufKyaku_.Length; i++)
			{
					if (delNewBufKyaku_[i])
				{
					GameForm.DeleteNewKyaku(i);
				}
				delNewBufKyaku_[i] = false;
			}
		}

		public void SetDeleteNewBufClerk(int id)
		{
			delNewBufClerk_[id] = true;
		}

		public void DoDelNewIconClerk()
		{
			for (int i = 0; i < delNewBufClerk_.Length; i++)
			{
					if (delNewBufClerk_[i])
				{
					GameForm.DeleteNewClerk(i);
				}
				delNewBufClerk_[i] = false;
			}
		}

		public int GetLogScrollZureHasuu()
		{
			// Returns the leftover height after fitting whole 35-pixel rows into height − 75. At a
			// game height of 480 the view is 445, rowCount is 12, and the result is 405 − 420 =
			// −15.
			int val = 35;
			int rowCount = GetLogViewHeight() / val;
			int returnValue = view_.GetGameHeight() - 35 - 40 - val * rowCount;
			return returnValue;
		}

		public int GetLogViewHeight()
		{
			// Subtracting 40 and then adding it back leaves the log view at game height − 35.
			int returnValue = (view_.GetGameHeight() - 35) - 40;
			returnValue += 40;
			return returnValue;
		}

		public void CulcShowLogMax()
		{
			// Gives the number of whole 35-pixel rows the log view holds: 12 at a game height of
			// 480.
			LOG_SHOW_MAX = GetLogViewHeight() / 35;
		}

		public void AdjustLogCameraLimit()
		{
			// The lower clamp runs first. When the released rows fill less than the view, the
			// upper clamp then makes logCameraY negative. With 5 rows at height 480 it becomes 175
			// − 445 = −270.
			if (logCameraY < 0.0)
			{
				logCameraY = 0.0;
			}
			int logRowHeight = 35;
			if (logCameraY + GetLogViewHeight() > GameForm.GetNowLogReleasedEvent() * logRowHeight)
			{
				logCameraY = GameForm.GetNowLogReleasedEvent() * logRowHeight - GetLogViewHeight();
			}
		}

		public void AdjustLogMin(kairo.unity.ui.Graphics g)
		{
			int releasedCount = GameForm.GetNowLogReleasedEvent();
			// The origin is moved only when the released rows do not fill the view. It moves down
			// by 35 pixels per missing row.
			if (releasedCount >= LOG_SHOW_MAX)
			{
				return;
			}
			int line = LOG_SHOW_MAX - releasedCount;
			int actionRow = view_.GetGameHeight() - 240;
			// This keeps the part of the camera within the current 35-pixel row. Integer division
			// truncates toward zero, so 80.5 gives 10.5 and −270 gives −25.
			double zure = logCameraY - (int) logCameraY / 35 * 35;
			g.SetOrigin(0,  (screenAllOffSet + actionRow) - 101 + (int) zure - line * 35);
		}

		public void DrawScreenBlack(kairo.unity.ui.Graphics g)
		{
			int oldOriginX = g.GetOriginX();
			int oldOriginY = g.GetOriginY();
			g.SetOrigin(0,  0);
			int screenHeight = view_.GetGameHeight();
			// The extra strip covers any height that is not a multiple of 100. At 480 this gives 5
			// strips, ending at y 500.
			int stripCount = screenHeight / 100 + 1;
			for (int i = 0; i < stripCount; ++i)
			{
				AppData.resBack_.DrawSeb(g,  0,  i * 100,  7);
			}
			// The caller's origin is restored here. The color and clip are not changed.
			g.SetOrigin(oldOriginX, oldOriginY);
		}

		public void DrawFillBlackAlpha(kairo.unity.ui.Graphics g)
		{
			int thisColor = g.GetColor();
			int oldOriginX = g.GetOriginX();
			int oldOriginY = g.GetOriginY();
			g.SetOrigin(0,  0);
			g.SetColor(0, 0, 0);
			g.SetRenderMode(0, 172, 0);
			// The clip is cleared so the translucent fill covers the whole game area. The caller's
			// clip is not restored, but the color and origin are.
			g.ClearClip();
			g.FillRect(0,  0,  view_.GetGameWidth(),  view_.GetGameHeight());
			g.SetRenderMode(0,  255,  0);
			g.SetColor(thisColor);
			g.SetOrigin(oldOriginX, oldOriginY);
		}

		public void DrawSelectInterior(kairo.unity.ui.Graphics g, int type)
		{
			int[] availList = AppData.GetListAvailInterior(type);
			string title_3 = string.Empty;
			switch (type)
			{
				case 78:
				{
					title_3 = "屋根";
					break;
				}
				case 79:
				{
					title_3 = "ひさし";
					break;
				}
				case 80:
				{
					title_3 = "入口の床";
					break;
				}
				case 81:
				{
					title_3 = "花だん";
					break;
				}
				case 84:
				{
					title_3 = "柱";
					break;
				}
				case 85:
				{
					title_3 = "ｼｬｯﾀｰ";
					break;
				}
				case 86:
				{
					title_3 = "ﾃｰﾌﾞﾙｾｯﾄ";
					break;
				}
				case 87:
				{
					title_3 = "店内";
					break;
				}
				default:
				{
					break;
				}
			}

			// The title reads "name index/total". It assumes interiorSelectNow_ is a valid index
			// into availList; an empty list makes the lookup below throw.
			apdat_.DrawWindow(g, 220, 180, 10, (LT(title_3) + " " + (interiorSelectNow_ + 1) + "/" + availList.Length));
			apdat_.DrawBox(g, 18, 78, 220, 199);

			// The left and right arrows appear only when there is more than one choice. They bob
			// by frame_ % 20 / 5, which is 0 to 3 pixels.
			if (availList.Length > 1)
			{
				surface.GameView.AddTouch(g, 1, 120 - ARROR_WIDTH - 6 - this.frame_ % 20 / 5, 47,
				                  AppData.resCom_.seb[16], 3, 16);
				surface.GameView.AddTouch(g, 1, 120 + ARROR_WIDTH + 3 + this.frame_ % 20 / 5, 47,
				                  AppData.resCom_.seb[16], 2, 18);
			}
			int nnn = availList[interiorSelectNow_];
			int thisOffsetX = 20;
			int thisOffsetY = 108 - 43;
			// This badge check switches on the form's type_ field. The other switches in this
			// method use the type argument.
			switch (type_)
			{
				case 78:
				{
					if (GameForm.newFlagInteriorYane_[nnn])
					{
						AppData.resCom_.DrawSeb(g,  thisOffsetX,  thisOffsetY,  148);
					}
					break;
				}
				case 79:
				{
					if (GameForm.newFlagInteriorHisashi_[nnn])
					{
						AppData.resCom_.DrawSeb(g,  thisOffsetX,  thisOffsetY,  148);
					}
					break;
				}
				case 84:
				{
					if (GameForm.newFlagInteriorHashira_[nnn])
					{
						AppData.resCom_.DrawSeb(g,  thisOffsetX,  thisOffsetY,  148);
					}
					break;
				}
				case 80:
				{
					if (GameForm.newFlagInteriorGenkan_[nnn])
					{
						AppData.resCom_.DrawSeb(g,  thisOffsetX,  thisOffsetY,  148);
					}
					break;
				}
				case 81:
				{
					if (GameForm.newFlagInteriorKadan_[nnn])
					{
						AppData.resCom_.DrawSeb(g,  thisOffsetX,  thisOffsetY,  148);
					}
					break;
				}
				case 85:
				{
					if (GameForm.newFlagInteriorShutter_[nnn])
					{
						AppData.resCom_.DrawSeb(g,  thisOffsetX,  thisOffsetY,  148);
					}
					break;
				}
				case 86:
				{
					if (GameForm.newFlagInteriorTable_[nnn])
					{
						AppData.resCom_.DrawSeb(g,  thisOffsetX,  thisOffsetY,  148);
					}
					break;
				}
				case 87:
				{
					if (GameForm.newFlagInteriorInnerShop_[nnn])
					{
						AppData.resCom_.DrawSeb(g,  thisOffsetX,  thisOffsetY,  148);
					}
					break;
				}
			}

			g.SetColor(0, 120, 210);
			g.FillRect(25,  84,  189,  71);

			g.SetColor(255, 255, 255);
			g.FillRect(26,  85,  187,  69);
			// Everything from here until ClearClip is clipped to the white preview box, including
			// the scrolling background drawn by DrawReformLoop.
			g.SetClip(26,  85,  187,  69);
			DrawReformLoop(g);
			int imageCenterX_1 = 0;
			int imageHeight_1 = 0;
			int imageGapX = 0;
			int imageCenterY_1 = 0;
			switch (type)
			{
				case 78:
				{
					// Each case marks the shown item in its buffer, so its "new" badge is cleared
					// the next time the matching DoDelNewIcon method runs.
					SetDeleteNewBufInteriorYane(nnn);
					imageCenterX_1 = 240;
					imageHeight_1 = 62;
					imageCenterY_1 = 119 - imageHeight_1 / 2 - 0;
					AppData.resFurniture_.DrawSeb(g,  imageGapX,  imageCenterY_1,  6,  nnn);
					break;
				}
				case 79:
				{
					SetDeleteNewBufInteriorHisashi(nnn);
					imageCenterX_1 = 222;
					imageHeight_1 = 12;
					imageCenterY_1 = 119 - imageHeight_1 / 2 - 0;
					imageCenterY_1 -= 52;
					AppData.resFurniture_.DrawSeb(g,  imageGapX,  imageCenterY_1,  8,  nnn);
					break;
				}
				case 84:
				{
					SetDeleteNewBufInteriorHashira(nnn);
					imageCenterX_1 = 240;
					imageHeight_1 = 123;
					imageCenterY_1 = 119 - imageHeight_1 / 2 - 0;
					imageCenterY_1 -= 62;
					// Two copies of the item are drawn, 26 pixels right and 27 pixels left of the
					// base position.
					AppData.resFurniture_.DrawSeb(g,  imageGapX + 26,  imageCenterY_1,  7,  nnn);
					AppData.resFurniture_.DrawSeb(g,  imageGapX - 27,  imageCenterY_1,  7,  nnn);
					break;
				}
				case 80:
				{
					SetDeleteNewBufInteriorGenkan(nnn);
					imageCenterX_1 = 240;
					imageHeight_1 = 41;
					imageCenterY_1 = 119 - imageHeight_1 / 2 - 0;
					imageCenterY_1 -= 179;
					AppData.resFurniture_.DrawSeb(g,  imageGapX,  imageCenterY_1,  5,  nnn);
					break;
				}
				case 81:
				{
					SetDeleteNewBufInteriorKadan(nnn);
					imageCenterX_1 = 240;
					imageHeight_1 = 19;
					imageCenterY_1 = 119 - imageHeight_1 / 2 - 0;
					imageCenterY_1 -= 210;
					AppData.resFurniture_.DrawSeb(g,  imageGapX,  imageCenterY_1,  9,  nnn);
					break;
				}
				case 85:
				{
					SetDeleteNewBufInteriorShutter(nnn);
					imageCenterX_1 = 222;
					imageHeight_1 = 115;
					imageCenterY_1 = 119 - imageHeight_1 / 2 - 0;
					imageCenterY_1 -= 5;
					imageGapX = 18;
					AppData.resFurniture_.DrawSeb(g,  imageGapX,  imageCenterY_1,  10,  nnn);
					break;
				}
				case 86:
				{
					SetDeleteNewBufInteriorTable(nnn);
					imageCenterX_1 = 222;
					imageHeight_1 = 115;
					imageCenterY_1 = 119 - imageHeight_1 / 2 - 0;
					imageCenterY_1 -= 5;
					imageCenterY_1 += 50;
					// This type clears the clip first and then draws three copies at x 47, 107 and
					// 167.
					g.ClearClip();
					imageGapX = 107;
					AppData.resFurniture_.DrawSeb(g,  imageGapX,  imageCenterY_1,  11,  nnn);
					imageGapX = 47;
					AppData.resFurniture_.DrawSeb(g,  imageGapX,  imageCenterY_1,  11,  nnn);
					imageGapX = 167;
					AppData.resFurniture_.DrawSeb(g,  imageGapX,  imageCenterY_1,  11,  nnn);
					break;
				}
				case 87:
				{
					SetDeleteNewBufInteriorInnerShop(nnn);
					imageCenterX_1 = 204;
					imageHeight_1 = 75;
					imageCenterY_1 = 119 - imageHeight_1 / 2 - 0;
					imageCenterY_1 -= 84;
					AppData.resFurniture_.DrawSeb(g,  imageGapX,  imageCenterY_1,  12,  nnn);
					break;
				}
			}
			g.ClearClip();
			string interiorName_1 = string.Empty;
			switch (type)
			{
				case 78:
				{
					interiorName_1 = AppData.GetInteriorNameYane(nnn);
					break;
				}
				case 79:
				{
					interiorName_1 = AppData.GetInteriorNameHisashi(nnn);
					break;
				}
				case 80:
				{
					interiorName_1 = AppData.GetInteriorNameGenkan(nnn);
					break;
				}
				case 81:
				{
					interiorName_1 = AppData.GetInteriorNameKadan(nnn);
					break;
				}
				case 84:
				{
					interiorName_1 = AppData.GetInteriorNameHashira(nnn);
					break;
				}
				case 85:
				{
					interiorName_1 = AppData.GetInteriorNameShutter(nnn);
					break;
				}
				case 86:
				{
					interiorName_1 = AppData.GetInteriorNameTable(nnn);
					break;
				}
				case 87:
				{
					interiorName_1 = AppData.GetInteriorNameInnerShop(nnn);
					break;
				}
			}
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(interiorName_1,  240 / 2,  108 - 45,  2);
			int costInterior_1 = 0;
			switch (type)
			{
				case 78:
				{
					costInterior_1 = AppData.GetInteriorCostYane(nnn);
					break;
				}
				case 79:
				{
					costInterior_1 = AppData.GetInteriorCostHisashi(nnn);
					break;
				}
				case 80:
				{
					costInterior_1 = AppData.GetInteriorCostGenkan(nnn);
					break;
				}
				case 81:
				{
					costInterior_1 = AppData.GetInteriorCostKadan(nnn);
					break;
				}
				case 84:
				{
					costInterior_1 = AppData.GetInteriorCostHashira(nnn);
					break;
				}
				case 85:
				{
					costInterior_1 = AppData.GetInteriorCostShutter(nnn);
					break;
				}
				case 86:
				{
					costInterior_1 = AppData.GetInteriorCostTable(nnn);
					break;
				}
				case 87:
				{
					costInterior_1 = AppData.GetInteriorCostInnerShop(nnn);
					break;
				}
			}
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString("価格            枚",  240 / 2,  171,  2);
			// In the Jp() layout the medal icon and price digits sit 10 pixels further right.
			if (Jp())
			{
				AppData.resEffect_.DrawSeb(g,  109,  170,  5,  0);
				AppData.GetInstance().DrawNumImage(g,  93,  costInterior_1,  140,  171,  2);
			}
			else
			{
				AppData.resEffect_.DrawSeb(g,  99,  170,  5,  0);
				AppData.GetInstance().DrawNumImage(g,  93,  costInterior_1,  130,  171,  2);
			}
			g.SetColor(AppData.COLOR_SELECT_FILL);
			g.FillRect(84,  201,  70,  15);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString("決定する",  240 / 2,  203,  2);

			AppData.resCom_.seb[6].Draw(g,  157,  (198 + 11),  AppData.resCom_.img, -1);
			int hbtnSizeX = 40;
			int hbtnSizeY = 30;
			// The decide button's touch area is 80 by 30 pixels centred on (120, 209), covering x
			// 80 to 160 and y 194 to 224.
			surface.GameView.AddTouch(g, 2, 120 - hbtnSizeX,
			                  209 - hbtnSizeY / 2,
			                  hbtnSizeX * 2,
			                  hbtnSizeY);
		}

		public void DrawReformLoop(kairo.unity.ui.Graphics g)
		{
			// The tile offset grows by one pixel every 5 frames and wraps after 20, so the pattern
			// drifts up and to the left.
			int frame_5 = this.frame_ / 5 % 20;
			int[] frame_val_ = AppData.resCom_.seb[260].GetSprite(0, 0);
			// Entries 4 and 5 of the sprite data set the horizontal and vertical tile steps, and
			// the tiles cover the whole game area.
			for (int x = 0; x < view_.GetGameWidth(); x += frame_val_[4])
			{
				for (int y = 0; y < view_.GetGameHeight(); y += frame_val_[5])
				{
					g.DrawImage(AppData.resCom_.img[frame_val_[1]], x - frame_5, y - frame_5, frame_val_[2], frame_val_[3], frame_val_[4], frame_val_[5]);
				}
			}
		}

		public static int GetClerkSelectNowFromHumanId(int humanId)
		{
			int r = 0;
			// Only the first 6 clerk slots are searched. A humanId that is not found, or is −1,
			// returns 0, the same as a match in slot 0.
			for (int i = 0; i < 6; i++)
			{
				if (GameForm.clerkManage_[i] == humanId && humanId != -1)
				{
					r = i;
					break;
				}
			}
			return r;
		}

		public static void DrawRareGauge(kairo.unity.ui.Graphics g, int val, int x, int y)
		{
			int loop = val;
			// Draws one icon every 6 pixels, val icons in all. A val of zero or less draws
			// nothing.
			for (int i = 0; i < loop; i++)
			{
				AppData.resCom_.DrawSeb(g,  x + i * 6,  y,  278, 1);
			}
		}

		public static void DrawBonusObi(kairo.unity.ui.Graphics g, int x, int y, int width, int height, int color1, int color2, int color3)
		{
			// The band is layered: 5 pixels of color1, 1 pixel of color2, a color3 middle of
			// height − 12, then 1 pixel of color2 and 5 pixels of color1. For a height of 20 the
			// middle spans y + 6 to y + 13. A height of 6 draws only the two color1 bands, which
			// overlap.
			if (height > 5)
			{
				FillRect(g,  x,  y,  width,  5,  color1);
			}
			if (height > 6)
			{
				FillRect(g,  x,  y + 5,  width,  1,  color2);
			}
			if (height > 12)
			{
				FillRect(g,  x,  y + 6,  width,  height - 12,  color3);
			}
			if (height > 6)
			{
				FillRect(g,  x,  y + height - 6,  width,  1,  color2);
			}
			if (height > 5)
			{
				FillRect(g,  x,  y + height - 5,  width,  5,  color1);
			}
		}
	}
}
