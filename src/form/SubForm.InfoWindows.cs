/*
 * Draws three information windows and rebuilds two item lists. DrawUseItemClerk animates rising
 * item icons and applies each item's make, speed and charge gains to the chosen clerk, each capped
 * by a per-item limit. It also previews the capped gain for the selected item and amount. The
 * gains and limits it uses are the fields it sets at its own end, so each frame's boost step reads
 * the values from the previous frame. DrawShelfInfo and DrawCustomerData page through shelves and
 * customers by page_. SortShowMoveItem rebuilds haveEquipItemTemp_ and clamps equipSelect_, the
 * index DrawUseItemClerk reads from that list.
 */
namespace form {
	using kairo.unity.surface;
	using kairo.unity.ui;
	using kairo.unity.util;
	using main;
	using surface;

	public partial class SubForm : MyFormBase, java.lang.JRunnable {
		private void DrawUseItemClerk(Graphics g) {
			var originX = g.GetOriginX();
			var originY = g.GetOriginY();

			// Centers a window of height ITEM_USE_WINDOW_H vertically, e.g. a height of 320 with a
			// window of 240 gives 40. A screen shorter than the window gives a negative value,
			// which is clamped to 0 so the window sits at the top.
			var baseOffsetY = (view_.GetGameHeight() - ITEM_USE_WINDOW_H) / 2;
			if (baseOffsetY < 0) baseOffsetY = 0;

			g.SetOrigin(0, baseOffsetY);

			// c is the live clerk object, and the boost step below adds to its stats and
			// item_boost_* totals directly.
			var c = GameForm.SeekClerkFromId(GameForm.clerkManage_[itemUseClerkNo_]);

			const int Param = 4;

			g.DrawImage(AppData.resBack_.img[58], 10, 23);
			DrawSelectEquipWindow(g, 48 + Param, true);

			//表示オフセット値
			int KyakuX = -10;
			int KyakuY = -88;

			//見本みせる
			g.SetColor(0, 0, 0);
			int i = c.id_;
			var cp = (data.Character) GameForm.charas_.ElementAt(i);
			// tempItemClerk is a reused preview figure: only the appearance fields are copied from
			// c, and it is drawn facing direction 2 in state 0.
			tempItemClerk.bodyUpper_ = c.bodyUpper_;
			tempItemClerk.bodyLower_ = c.bodyLower_;
			tempItemClerk.male_ = c.male_;
			tempItemClerk.head_ = c.head_;
			tempItemClerk.exist_ = true;
			tempItemClerk.flagClerk_ = true;
			tempItemClerk.direction_ = 2;
			tempItemClerk.state_ = 0;

			// Reset to 0 on every frame this window draws.
			availableClerkSelect_ = 0;
			tempItemClerk.Draw(g, 71 + KyakuX - 5, 119 + KyakuY + 32 + 13);
			if (useItemEffectFrame_ > 0) {
				var risingItemCount = nowUseItemAmount_;
				// n is the vertical spacing between rising icons, 100 / count with a minimum of 1.
				// With 4 items n is 25; with 20 items n is 5, which selects the ten-per-row layout
				// below.
				var n = 100 / risingItemCount;
				if (n <= 0) n = 1;
				// effectElapsed grows by one for each step useItemEffectFrame_ falls below 60, and
				// every icon rises 3 px per step.
				var effectElapsed = 60 - useItemEffectFrame_;
				if (useItemEffectFrame_ > 0 && !useItemKeyWait_) {
					// The glow shows only while mowamowaOn_ is positive and none of the three
					// changed flags is set. Its frame is 4 - (mowamowaOn_ / 2 % 5): 10 gives frame
					// 4 and 8 gives frame 0.
					if (!makeChanged_ && !speedChanged_ && !chargeChanged_ && mowamowaOn_ > 0) AppData.resEffect_.DrawSeb(g, 38, 47, TYPE_RECIPE_LABO, 4 - mowamowaOn_ / 2 % 5);
				}
				// Icons are visible only inside the strip from y 23 to 61.
				g.SetClip(0, 23, 240, 39);
				for (int j = 0; j < risingItemCount; j++) {
					var riseIconX = 48;
					var riseIconY = 0;
					if (n >= 10) {
						// Example: n = 25, j = 1, effectElapsed = 0 gives 80 - 25 - 0 + 85 = 140.
						riseIconY = 80 - j * n - effectElapsed * 3 + 15 + 70;
					} else {
						// When n is below 10 (more than 10 items), positions repeat every ten
						// items at 10 px apart. Only items 0 to 9 get an icon drawn.
						riseIconY = 80 - j % 10 * 10 - effectElapsed * 3 + 15 + 70;
					}
					if (j <= 9) AppData.resEffect_.DrawSeb(g, riseIconX, riseIconY, 52, 0);
					var arriveY = 80 - j * n - effectElapsed * 3 + 15 + 70;
					// arriveY is the item's position before the j % 10 spacing. Once it reaches 65
					// the item counts as arrived, and its boost is applied exactly once. The
					// itemExpUp_ flag blocks a second application on later frames.
					if (arriveY >= 65) {
						// Only the pass where k equals j acts, so this reads itemExpUp_[j]. An
						// item index at or beyond the array length never gets a boost. With
						// effectElapsed at 0 and up to 100 items, j * n stays below 100, so
						// arriveY is above 65 for every item.
						for (var k = 0; k < itemExpUp_.Length; k++) {
							if (k == j) {
								if (!itemExpUp_[k]) {
									itemExpUp_[k] = true;
									// The item's make gain is trimmed so item_boost_make never
									// passes nowItemMake_Limit. Example: limit 50, current 45,
									// gain 10 gives temp 5, and the total becomes 50. Once the
									// limit is reached nothing is added and no sound plays.
									var temp = nowItemMake;
									if (c.item_boost_make < nowItemMake_Limit) {
										if (temp + c.item_boost_make > nowItemMake_Limit) {
											temp = nowItemMake_Limit - c.item_boost_make;
										}
										c.makingSpeed_ += temp;
										c.item_boost_make += temp;
										itemUpMakeTempSum_ += temp;
										AppData.GetInstance().PlaySe(27);
									}
									// The speed and charge gains below follow the same capping
									// rule, each against its own limit and total. Sound 27 can
									// play up to three times for one item.
									var temp2 = nowItemSpeed;
									if (c.item_boost_speed < nowItemSpeed_Limit) {
										if (temp2 + c.item_boost_speed > nowItemSpeed_Limit) {
											temp2 = nowItemSpeed_Limit - c.item_boost_speed;
										}
										c.speed_ += temp2;
										c.item_boost_speed += temp2;
										itemUpSpeedTempSum_ += temp2;
										AppData.GetInstance().PlaySe(27);
									}
									var temp3 = nowItemCharge;
									if (c.item_boost_charge < nowItemCharge_Limit) {
										if (temp3 + c.item_boost_charge > nowItemCharge_Limit) {
											temp3 = nowItemCharge_Limit - c.item_boost_charge;
										}
										c.charge_ += temp3;
										c.item_boost_charge += temp3;
										itemUpChargeTempSum_ += temp3;
										AppData.GetInstance().PlaySe(27);
									}
								}
							} else {
							}
						}
					}
					// Starts the glow at 10 once for each item index; itemMowa_ keeps it from
					// restarting on later frames.
					if (arriveY >= 45) {
						for (var l = 0; l < itemMowa_.Length; l++) {
							if (l == j) {
								if (!itemMowa_[l]) {
									itemMowa_[l] = true;
									mowamowaOn_ = 10;
								}
							} else {
							}
						}
					}
				}
				g.ClearClip();
			}
			var num6 = 1;

			//表示
			var num7 = -14;
			var num8 = -10;
			var num9 = -6;
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			// A stat of 1000 or more is drawn 2 px further right with an extra -1 argument; the
			// same applies to speed and charge.
			if (c.makingSpeed_ >= 1000) {
				AppData.GetInstance().DrawNumImage(g, 183, (long) c.makingSpeed_, 211 + KyakuX, 130 - num6 + KyakuY + num7 + 5, -1, 2);
			} else {
				AppData.GetInstance().DrawNumImage(g, 183, (long) c.makingSpeed_, 209 + KyakuX, 130 - num6 + KyakuY + num7 + 5, 2);
			}
			if (c.speed_ >= 1000) {
				AppData.GetInstance().DrawNumImage(g, 183, (long) c.speed_, 211 + KyakuX, 153 - num6 + KyakuY + num8 + 5, -1, 2);
			} else {
				AppData.GetInstance().DrawNumImage(g, 183, (long) c.speed_, 209 + KyakuX, 153 - num6 + KyakuY + num8 + 5, 2);
			}
			if (c.charge_ >= 1000) {
				AppData.GetInstance().DrawNumImage(g, 183, (long) c.charge_, 211 + KyakuX, 176 - num6 + KyakuY + num9 + 5, -1, 2);
			} else {
				AppData.GetInstance().DrawNumImage(g, 183, (long) c.charge_, 209 + KyakuX, 176 - num6 + KyakuY + num9 + 5, 2);
			}

			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(c.name_, 120, TYPE_SPECIAL_MINI_USE_ITEM_BONUS + KyakuY, 2);
			// With no equipment items there is nothing to preview, so the method ends here.
			if (GameForm.haveEquipItemTemp_.Size() <= 0) return;
			var mi = (data.MoveItem) GameForm.haveEquipItemTemp_.ElementAt(equipSelect_);
			// The effect array is read as pairs: [0],[1] make gain and limit, [2],[3] speed gain
			// and limit, [4],[5] charge gain and limit. The boost step above uses these values on
			// the next frame.
			nowItemEffClerk = data.MoveItem.GetUseItemEffect_Clerk(mi.id_);
			nowClerkEffected[0] = c.item_boost_make;
			nowClerkEffected[1] = c.item_boost_speed;
			nowClerkEffected[2] = c.item_boost_charge;
			nowEffMake = 0;
			nowEffSpeed = 0;
			nowEffCharge = 0;
			nowItemMake = nowItemEffClerk[0];
			nowItemSpeed = nowItemEffClerk[2];
			nowItemCharge = nowItemEffClerk[4];
			nowItemMake_Limit = nowItemEffClerk[1];
			nowItemSpeed_Limit = nowItemEffClerk[3];
			nowItemCharge_Limit = nowItemEffClerk[5];
			// The preview is gain × nowUseItemAmount_, trimmed to the room left under the limit.
			// Example: gain 3, amount 5, current 10, limit 20 gives 15, trimmed to 10. It stays 0
			// when the limit is 0 or already reached.
			if (nowItemEffClerk[1] > 0 && nowClerkEffected[0] < nowItemEffClerk[1]) {
				var num10 = nowItemEffClerk[0] * nowUseItemAmount_;
				if (nowClerkEffected[0] + num10 > nowItemEffClerk[1]) {
					num10 = nowItemEffClerk[1] - nowClerkEffected[0];
				}
				nowEffMake = num10;
			}
			if (nowItemEffClerk[3] > 0 && nowClerkEffected[1] < nowItemEffClerk[3]) {
				var num12 = nowItemEffClerk[2] * nowUseItemAmount_;
				if (nowClerkEffected[1] + num12 > nowItemEffClerk[3]) {
					num12 = nowItemEffClerk[3] - nowClerkEffected[1];
				}
				nowEffSpeed = num12;
			}
			if (nowItemEffClerk[5] > 0 && nowClerkEffected[2] < nowItemEffClerk[5]) {
				var num14 = nowItemEffClerk[4] * nowUseItemAmount_;
				if (nowClerkEffected[2] + num14 > nowItemEffClerk[5]) {
					num14 = nowItemEffClerk[5] - nowClerkEffected[2];
				}
				nowEffCharge = num14;
			}

			int tempEdit = 0;
			int num19 = 211 + KyakuX;
			int num20 = 41;
			int num21 = 68;
			int num22 = 95;
			// Image set 292 for a positive preview, 293 otherwise. The plain preview shows only
			// while no effect runs. During the effect, the running totals itemUp*TempSum_ are
			// drawn with set 297 instead.
			if (nowEffMake > 0) {
				tempEdit = 292;
			} else {
				tempEdit = 293;
			}
			if (nowEffMake != 0 && useItemEffectFrame_ == 0) {
				AppData.GetInstance().DrawNumImage(g, tempEdit, nowEffMake, num19, num20, 2);
			}
			if (makeChanged_) {
				AppData.GetInstance().DrawNumImage(g, 297, nowEffMake, num19, num20, 2);
			}
			if (useItemEffectFrame_ != 0 && itemUpMakeTempSum_ > 0) {
				AppData.GetInstance().DrawNumImage(g, 297, itemUpMakeTempSum_, num19, num20, 2);
			}
			if (nowEffSpeed > 0) {
				tempEdit = 292;
			} else {
				tempEdit = 293;
			}
			if (nowEffSpeed != 0 && useItemEffectFrame_ == 0) {
				AppData.GetInstance().DrawNumImage(g, tempEdit, nowEffSpeed, num19, num21, 2);
			}
			if (speedChanged_) {
				AppData.GetInstance().DrawNumImage(g, 297, nowEffSpeed, num19, num21, 2);
			}
			if (useItemEffectFrame_ != 0 && itemUpSpeedTempSum_ > 0) {
				AppData.GetInstance().DrawNumImage(g, 297, itemUpSpeedTempSum_, num19, num21, 2);
			}
			if (nowEffCharge > 0) {
				tempEdit = 292;
			} else {
				tempEdit = 293;
			}
			if (nowEffCharge != 0 && useItemEffectFrame_ == 0) {
				AppData.GetInstance().DrawNumImage(g, tempEdit, nowEffCharge, num19, num22, 2);
			}
			if (chargeChanged_) {
				AppData.GetInstance().DrawNumImage(g, 297, nowEffCharge, num19, num22, 2);
			}
			if (useItemEffectFrame_ != 0 && itemUpChargeTempSum_ > 0) {
				AppData.GetInstance().DrawNumImage(g, 297, itemUpChargeTempSum_, num19, num22, 2);
			}

			if (itemAmountSelect_) {
				AppData.resCom_.DrawSeb(g, 0, 112, 290, 0);
				var num23 = 80;
				// newWindowFrame_ % 55 scrolls the image inside the 25 px clip. The arrows below
				// bob by newWindowFrame_ % 20 / 5, which is 0 to 3 px.
				var num24 = newWindowFrame_ % 55;
				
				g.SetClip(0, num23 + 30, 240, 25);
				AppData.resCom_.DrawSeb(g, 103, num23 + 50 - num24, 287);
				g.ClearClip();
				// Touch 26 lies left of center and touch 25 right of it, each with its own extend
				// value and margin.
				GameView.AddTouch(g, 26, 120 - ARROR_WIDTH - 6 - newWindowFrame_ % 20 / 5 + 25 - 14, 163, 60, 36, 131072, kairo.unity.surface.TouchOption.Create(4).ExtendValues(65552).Margin(50, -10, 0, 0));
				GameView.AddTouch(g, 25, 120 + ARROR_WIDTH + 3 + newWindowFrame_ % 20 / 5 - 25 - 14, 163, 60, 36, 131072, kairo.unity.surface.TouchOption.Create(4).ExtendValues(65554).Margin(10, 50, 0, 0));

				mi = (data.MoveItem) GameForm.haveEquipItemTemp_.ElementAt(equipSelect_);
				var font = g.GetFont(null);

				string name = data.MoveItem.GetName(mi.id_);

				// The chosen amount is drawn at x 95 and the owned amount_ at x 141.
				AppData.GetInstance().DrawNumImage(g, 93, nowUseItemAmount_, 95, 176, 2);
				int num25 = mi.amount_;

				AppData.GetInstance().DrawNumImage(g, 93, num25, 141, 176, 2);
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString("使用する", 120, 215, 2);
				int num26 = 10;
				var buttonH = 6;
				GameView.AddTouch(g, 2, 120 - num26, 215 - buttonH / 2 + 5, num26 * 2, buttonH);
				int textW = font.StringWidth(name);
				
				g.DrawString(name, 120, 148, 2);
				// textW / 2 finds the left edge of the centered name, so the icon sits 20 px
				// before it and the rare gauge starts at that edge.
				AppData.resEffect_.DrawSeb(g, 120 - textW / 2 - 20, 147, 52, 0);

				int rare = data.MoveItem.GetRare(mi.id_);
				int num28 = 120 - textW / 2;
				int num29 = 142;
				DrawRareGauge(g, rare, num28, num29);
			}

			// A kind of -1 means no speech bubble, even while the timer is positive.
			if (itemClerkFukidashi_ > 0 && itemClerkFukidashiKind_ != -1) {
				var num30 = 57;
				var num31 = 48;
				apdat_.DrawFukidashi(g, num30, num31, itemClerkFukidashiKind_);
			}

			// The same text is drawn four times, shifted 1 px in each direction in orange, and
			// then once in the fill color on top, which gives an outline.
			if (useItemKeyWait_) {
				var offsetY = -26;
				g.SetColor(255, 111, 10);
				g.DrawString("パワーアップ完了!!", 119, 200 + offsetY, 2);
				g.DrawString("パワーアップ完了!!", 121, 200 + offsetY, 2);
				g.DrawString("パワーアップ完了!!", 120, 199 + offsetY, 2);
				g.DrawString("パワーアップ完了!!", 120, 201 + offsetY, 2);
				g.SetColor(255, 255, 186);
				g.DrawString("パワーアップ完了!!", 120, 200 + offsetY, 2);
			}
			g.SetOrigin(originX, originY);
		}

		public void DrawShelfInfo(Graphics g) {
			apdat_.DrawWindow(g, 220, 180, 10, "棚の情報");
			
			apdat_.DrawBox(g, 18, 62, 220, 197);
			g.SetColor(0, 0, 0);
			// An unavailable shelf shows NotAvailDraw and nothing else.
			if (!((data.Shelf) GameForm.shelf_.ElementAt(page_)).available_) {
				NotAvailDraw(g);
				return;
			}

			AppData.resCom_.DrawSeb(g, 28, 67, 173);
			data.Shelf shelf = (data.Shelf) GameForm.shelf_.ElementAt(page_);
			shelf.Draw(g, 50, 103, 0);
			string name_ = data.Shelf.GetName(shelf.kind_);

			g.DrawString(name_, 69, 110, 2);
			int tmpy = 66;
			int tmph = 57;

			g.SetColor(227, 243, 255);
			g.FillRect(119, tmpy, 99, tmph);
			g.SetColor(227, 243, 255);
			g.DrawRect2(119, tmpy, 99, tmph);
			g.SetColor(245, 253, 255);
			g.DrawRect(120, tmpy + 1, 96, tmph - 3);
			g.SetColor(AppData.COLOR_TEXT_BLUE);
			g.DrawString("維持費", 123, 72);
			g.DrawString("注目度", 123, 90);
			g.DrawString("収納", 123, 108);

			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(AppData.CommaSeparate(shelf.upkeepCost_) + apdat_.GetCurrncy(), 216, 72, 4);
			g.DrawString(shelf.atract_, 216, 90, 4);
			if (Jp()) {
				g.DrawString(shelf.maxAmountsOfGoods_ + "個", 216, 108, 4);
			} else {
				g.DrawString(shelf.maxAmountsOfGoods_, 216, 108, 4);
			}

			AppData.GetInstance().DrawHasen(g, 25, 125, 190, 1);
			// dataY centers a 240 px block in the game height. DrawParamData and
			// DrawOkashiShelfInfo both use it.
			int dataY = (view_.GetGameHeight() - 240) / 2;
			var sw = new data.Sweets();
			shelf.goods_.CopySweets(sw);
			DrawParamData(g, sw, 0, 34 + dataY);

			//棚の上に商品画像を描画
			int shelfOffsetX = 4;//商品画像の表示が下寄りになっているので調整
			int shelfOffsetY = 15;
			g.SetColor(231, 172, 121);
			g.DrawRect(18 + shelfOffsetX, 114 + shelfOffsetY, 95, 65);
			// The clip keeps the goods image inside the framed box below the shelf.
			g.SetClip(20 + shelfOffsetX, 70 + shelfOffsetY - 10 + 55, 92, 63);
			AppData.resCom_.DrawSeb(g, 20 + shelfOffsetX, 70 + shelfOffsetY, 72);
			sw.DrawOkashiShelfInfo(g, dataY);
			g.ClearClip();

			g.SetColor(0, 0, 0);
			g.SetColor(AppData.COLOR_SELECT_FILL);

			if (Jp()) {
				// The highlight moves 78 px per select_ step across the two options and is wider
				// when Jp() is false.
				g.FillRect(50 + 78 * select_, 201, 60, 15);
			} else {
				g.FillRect(40 + 78 * select_, 201, 80, 15);
			}

			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(LF("10"), "棚を変更", 81, 203, 2);
			g.DrawString(LF("10"), "商品変更", 159, 203, 2);

			var buttonW = 40;
			var buttonH = 30;
			// One touch area is placed over each button, with values 131072 and 131073. The cursor
			// below moves 82 px per select_.
			GameView.AddTouch(g, 2, 120 - buttonW - 40, 209 - buttonH / 2, buttonW * 2, buttonH, 131072);
			GameView.AddTouch(g, 2, 120 - buttonW + 40, 209 - buttonH / 2, buttonW * 2, buttonH, 131073);
			AppData.resCom_.seb[6].Draw(g, 45 + 82 * select_ + 68, 209, AppData.resCom_.img, -1);
		}

		public void DrawCustomerData(Graphics g) {
			int offsetY = 6;
			// humanId_ of -1 means paging mode: page_ indexes nowAvailCustomerList_ and the title
			// shows page_ + 1 out of num. Otherwise the one human humanId_ is shown.
			int num = GameForm.GetAvailableCustomerAmount();

			if (humanId_ != -1) {
				apdat_.DrawWindow(g, 220, 180, 10, "お客情報");
			} else {
				apdat_.DrawWindow(g, 220, 180, 10, LT("お客情報 <0>/<1>", (page_ + 1) + "\t" + num));
			}

			apdat_.DrawBox(g, 18, 78, 220, 216);
			g.SetColor(0, 0, 0);
			game.Human human = null;
			if (humanId_ != -1) {
				human = (game.Human) GameForm.humans_.ElementAt(humanId_);
			} else {
				human = (game.Human) GameForm.humans_.ElementAt(
					nowAvailCustomerList_[page_]);
			}

			g.SetColor(0, 0, 0);

			g.SetColor(181, 162, 85);
			g.FillRect(25, 88 - offsetY, 72, 37);

			g.SetClip(26, 83, 70, 35);
			g.DrawImage(AppData.resBack_.img[25], -62, 45 - offsetY);
			g.ClearClip();

			availableClerkSelect_ = 0;
			// Skips negative entries (hired clerks) to find the first valid clerk, up to the end of the list.
			if (availableClerkSelect_ < GameForm.availableClerkList_.Length) {
				while (availableClerkSelect_ < GameForm.availableClerkList_.Length && GameForm.availableClerkList_[availableClerkSelect_] < 0) {
					availableClerkSelect_++;
				}
			}

			//表示
			int k = human.id_;
			var temp = ((data.Character) GameForm.charas_.ElementAt(k));
			temp.Draw(g, 61, 119 - offsetY);

			if (human.CheckFriend()) {
				AppData.resCom_.DrawSeb(g, 63, 119 - offsetY - 27, 264, frame_ / 10 % 2);
			}

			if (human.CheckFriend()) {
				AppData.resCom_.DrawSeb(g, 16, 62, 265);
			}

			//New!マーク描画追加
			if (GameForm.CheckNewKyakuId(k)) {
				// frame_ / 10 % 2 alternates 0 and 1 every 10 frames, so the mark bounces by 1 px.
				int num2 = frame_ / 10 % 2;
				AppData.resCom_.DrawSeb(g, 15, 61 + num2, 148, 0);
			}

			SetDeleteNewBufKyaku(k);

			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(LF(",-20"), human.name_, 120, 63, 2);
			data.Sweets temp_sweet = human.likeSweets_;

			//使用した感想姿勢の取得
			var temp_money_lv = human.money_lv_;
			var temp_shousan = data.Character.GetCharaLikeType(human.id_);
			var presentAmount = human.GetGivePresentAmount();

			for (int p = 0; p < 4; p++) {
				var presentType = 0;
				// Four slots, filled while presentAmount ≥ p + 1; a count of 2 fills the first
				// two.
				if (presentAmount >= (p + 1)) presentType = 1;

				AppData.resCom_.DrawSeb(g, 170 + (15 * p) - 10 + 3, 59, 181, presentType);
			}

			DrawParamWaku(g, 102, 88 - offsetY);
			DrawParamWaku(g, 102, 106 - offsetY);

			AppData.GetInstance().DrawNumImage(g, 58, temp_money_lv, 167, 111 - offsetY, 2);

			g.SetColor(AppData.COLOR_TEXT_BLUE);
			g.DrawString("所持金", 126, TYPE_SPECIAL_MINI_USE_ITEM_BONUS - offsetY, 2);
			g.DrawString("満足Lv.", 126, 110 - offsetY, 2);

			// Money is boost × defaultMoney_ plus 200 for each level above 1, then plus RoundNum
			// of that sum, capped at 9,999,999. Example: 1.5 × 1000 at level 3 gives 1500 + 400 =
			// 1900 before rounding.
			int num6 = (int) (human.GetLevelMoneyBoost() * human.defaultMoney_);
			num6 += human.money_lv_ * 200 - 200;
			num6 += AppData.RoundNum(num6);
			if (num6 > 9999999) num6 = 9999999;

			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(num6 + apdat_.GetCurrncy(), 209, TYPE_SPECIAL_MINI_USE_ITEM_BONUS - offsetY, 4);

			var frameW = 30;
			var frameH = 6;
			var frameX = 180;
			var frameY = 108;
			// Integer bar width of satisfaction × 26 / 1000, clamped to 0 to 26; 500 gives 13 px.
			var expRate = human.satisfaction_ * 1000 / 1000  * 26 / 1000;

			if (expRate > 26) expRate = 26;
			if (expRate < 0) expRate = 0;

			g.SetColor(218, 196, 211);
			g.FillRect(frameX - 1, frameY - 1, frameW, frameH);
			
			g.SetColor(86, 0, 8);
			g.FillRect(frameX, frameY, frameW - 2, frameH - 2);
			g.SetColor(255, 190, 75);
			g.FillRect(frameX + 1, frameY + 1, expRate, 1);
			g.SetColor(255, 73, 48);
			g.FillRect(frameX + 1, frameY + 2, expRate, 1);

			// The page arrows appear only in paging mode.
			if (humanId_ == -1) {
				surface.GameView.AddTouch(
					g,
					1,
					120 - ARROR_WIDTH - 6 - frame_ % 20 / 5,
					47,
					AppData.resCom_.seb[16],
					3,
					16
				);
				surface.GameView.AddTouch(
					g,
					1,
					120 + ARROR_WIDTH + 3 + frame_ % 20 / 5,
					47,
					AppData.resCom_.seb[16],
					2,
					18
				);
			}

			g.SetColor(0, 0, 0);
			data.Sweets temppp = new data.Sweets();
			human.GetMostLikeOkashiFromRecipe().CopySweets(temppp);

// -------------------- 好きなタイプ ---------------------------

			AppData.resEffect_.DrawSeb(g, 21, 117, 17, 0);

			var typeOffsetY = 9;

			var typeOffsetX = -2;
			AppData.resCom_.DrawSeb(g, 135, 140, 189);
			AppData.resBox_.DrawSeb(g, 144 + typeOffsetX, 149 + typeOffsetY, 0, temp_shousan);

			var charaTypeText = data.Character.GetNameFromKind(temp_shousan);
			if (Jp()) { //★型テキスト
				g.SetColor(160, 140, 119);
				g.DrawString(charaTypeText, 182, 157, 2);
				g.SetColor(42, 37, 33);
				g.DrawString(charaTypeText, 182, 156, 2);
			} else { //★型テキスト
				g.SetColor(160, 140, 119);
				TextLayout.Draw(LF("8"), g, charaTypeText, 156, 154, 50, 18, g.GetColor(), 0, 34);
				g.SetColor(42, 37, 33);
				TextLayout.Draw(LF("8"), g, charaTypeText, 156, 153, 50, 18, g.GetColor(), 0, 34);
			}

			g.SetColor(AppData.COLOR_TEXT_BLUE);

			data.Sweets.DrawSweetIcon(g, temp_sweet.sweet_, 145 + typeOffsetX, 165 + typeOffsetY);
			data.Sweets.DrawTexIcon(g, temp_sweet.tex_, 145 + typeOffsetX, 182 + typeOffsetY);
			int num13 = data.Sweets.GetSweetSeb(temp_sweet.sweet_);
			int num14 = data.Sweets.GetTexSeb(temp_sweet.tex_);
			AppData.resCom_.DrawSeb(g, 167, 165 + typeOffsetY, 141, num13);
			AppData.resCom_.DrawSeb(g, 167, 182 + typeOffsetY, 142, num14);

			var typeWindowOffsetY = 8;
			g.SetColor(180, 94, 53);
			g.FillRect(29, 136 + typeWindowOffsetY, 103, 62);
			g.SetColor(255, 255, 255);
			g.FillRect(30, 137 + typeWindowOffsetY, 101, 60);
			// The favorite text shows only when nowLookOkashiUpSatisfaction / 10 is at least 10,
			// that is, a value of 100 or more. Otherwise a "none" message is drawn.
			if (human.nowLookOkashiUpSatisfaction / 10 >= 10) {
				
				var cacheOY = g.GetOriginY();
				temppp.DrawOkashiDetailCustomerLike(g, 19, 34 + typeWindowOffsetY + cacheOY);
				Font font = g.GetFont(null);
				int num16 = font.StringWidth(" が好き");
				int num17 = font.StringWidth(temppp.name_);
				// Outside en-US the name and its suffix are placed side by side from measured
				// widths; en-US uses a right-aligned suffix and a laid-out name.
				if (Language.GetLanguageCode() != "en-US") {
					g.SetColor(22, 22, 22);
					g.DrawString(temppp.name_, 150 - num16 - 8, 128, 2);
					g.SetColor(AppData.COLOR_TEXT_BLUE);
					g.DrawString(" が好き", 150 - num16 + num17 / 2 - 8, 128, 1);
				} else {
					g.SetColor(AppData.COLOR_TEXT_BLUE);
					g.DrawString(LF("11,,+1"), " が好き", 58, 128, 4);
					g.SetColor(22, 22, 22);
					TextLayout.Draw(LF("11,,+1"), g, temppp.name_, 59, 128, 160, 12, g.GetColor(), 33);
				}
			} else {
				g.SetColor(22, 22, 22);
				g.DrawString(LF("11,,+1"), LT("好きな<0>がありません", "商品ﾚｼﾋﾟ"), 120, 128, 2);
			}
			g.SetColor(0, 0, 255);
			if (humanId_ != -1) {
				// This touch is added only when a single customer is shown.
				surface.GameView.AddTouch(4, 22, TouchOption.Create(4));
			}
		}

		public static void SortShowItem() {
			// The seen table has 95 slots, so item ids must be 0 to 94. Each id is listed once,
			// and haveItemAmount[id] records GetKindItem for it.
			int[] array = new int[95];
			GameForm.showHaveItem.RemoveAllElements();
			for (int i = 0; i < GameForm.haveItem_.Size(); i++) {
				int num = ((data.ItemData) GameForm.haveItem_.ElementAt(i)).id_;
				if (array[num] == 0) {
					array[num] = 1;
					GameForm.showHaveItem.AddElement(new data.ItemData(num));
					int kindItem = GameForm.GetKindItem(num);
					haveItemAmount[num] = kindItem;
				}
			}
		}
		
// -------------------------------- お手伝い用アイテム --------------------------------

		public static void SortShowMoveItem() {
			GameForm.haveEquipItemTemp_.RemoveAllElements();
			// An index with a count above 0 becomes a MoveItem with that id and that count as
			// amount_.
			for (int i = 0; i < GameForm.haveEquipItemAll_.Length; i++) {
				if (GameForm.haveEquipItemAll_[i] > 0) {
					GameForm.haveEquipItemTemp_.AddElement(new data.MoveItem(i));
					((data.MoveItem) GameForm.haveEquipItemTemp_.LastElement()).amount_ = GameForm.haveEquipItemAll_[i];
				}
			}
			// Clamps the selection to the last entry; an empty list leaves equipSelect_ at -1.
			if (equipSelect_ > GameForm.haveEquipItemTemp_.Size() - 1) {
				equipSelect_ = GameForm.haveEquipItemTemp_.Size() - 1;
			}
		}
	}
}
