/*
 * Renders the production-region selection window and computes the six popularity gauge targets for
 * a sampled sweet. DrawDevelopWindow reads the selection index proSelect_ and the page index
 * scrollValue_, and looks up the real region id through GameForm's list of available ids. It then
 * draws either the overview page (0) or the skills page (1) and registers touch areas with
 * GameView: id 2 for the choose button and id 1 for the arrows. CulcPopGauge is static. It maps
 * attributes of samplingSweets_ to per-gauge multipliers, scales the final taste, appearance and
 * flavor scores into gauge ends, applies a calorie discount and clamps each end to 0–100.
 */
namespace form {
using kairo;
using java.lang;
using data;
using main;
using surface;
using java.util;
public partial class SubForm : MyFormBase, JRunnable {
	/// <summary>
	/// The window is redrawn fully on each call, so the blinking badge and the arrow drift both
	/// come from frame_. proSelect_ must be a valid index into the available-id list.
	/// </summary>
	public void DrawDevelopWindow(kairo.unity.ui.Graphics g) {
		// With more than one region the title carries a position counter, so proSelect_ 0 of 3
		// shows "1/3". The arrow touch areas at the end are registered only in this same case.
		if (GameForm.GetAvailProductAmount() > 1) {
			apdat_.DrawWindow(g, 220, 180, 10, LT("産地の選択") + " " + (proSelect_ + 1) + "/" + GameForm.GetAvailProductAmount());
		} else {
			apdat_.DrawWindow(g, 220, 180, 10, "産地の選択");
		}
		apdat_.DrawBox(g, 18, 78, 220, 199);
		int[] availIdArray = GameForm.GetAvailProductAmountList();
		// proSelect_ indexes the list of available region ids, not the ids themselves.
		// productionId is the real id used for every GameForm lookup below.
		int productionId = availIdArray[proSelect_];
		g.SetColor(AppData.COLOR_TEXT_BLACK);
		g.DrawString(GameForm.GetProductionName(productionId), 79f, 62f, 2);
		AppData.resCom_.DrawSeb(g, 168f, 65f, 155, 0);
		// Stored levels are zero-based, so a stored 0 is displayed as 1.
		AppData.GetInstance().DrawNumImage(g, 120, (long)(GameForm.productionLv_[productionId] + 1), 220, 
			63, 4);
		if (scrollValue_ == 0) {
			AppData.resCom_.DrawSeb(g, 100f, 98f, 295, 0);
			g.DrawString(GameForm.GetProductionCaption(productionId), 120f, 183f, 2);
			apdat_.DrawHasen(g, 30, 178, 180, 1);
			// save_.ints[38] holds the currently chosen region id. Only a different region gets
			// the highlighted button and its touch area.
			if (apdat_.save_.ints[38] == availIdArray[proSelect_]) {
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString("現在の産地です", 120f, 203f, 2);
			} else {
				g.SetColor(AppData.COLOR_SELECT_FILL);
				if (Jp()) {
					g.FillRect(70f, 202f, 100f, 14f);
				} else {
					g.FillRect(60f, 202f, 120f, 14f);
				}
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				g.DrawString("この産地にする", 120f, 203f, 2);
				int half_width = 40;
				int touch_height = 30;
				// Touch id 2 covers an 80 by 30 box centered on (120, 209), which spans x 80–160
				// and y 194–224.
				GameView.AddTouch(g, 2, 120 - half_width, 209 - (touch_height / 2), half_width * 2, touch_height);
				if (Jp()) {
					AppData.resCom_.seb[6].Draw(g, 173f, 209f, AppData.resCom_.img, -1);
				} else {
					AppData.resCom_.seb[6].Draw(g, 183f, 209f, AppData.resCom_.img, -1);
				}
			}
			if (GameForm.CheckNewProductionId(productionId)) {
				// frame_ / 10 % 2 flips between 0 and 1 every 10 frames, shifting the new badge by
				// one pixel so it blinks.
				int frame = frame_ / 10 % 2;
				AppData.resCom_.DrawSeb(g, 15f, (float)(TYPE_SHOP_RANKING + frame), 148, 0);
			}
			// This runs on every draw of page 0, so the region is cleared from the new-item buffer
			// once it has been shown here.
			SetDeleteNewBufProduction(productionId);
			g.SetColor(AppData.COLOR_TEXT_BLUE);
			// Stored level 9 is the cap. Level 0 with an id below 10 gets a different prompt from
			// the ordinary level-up text.
			if (GameForm.productionLv_[productionId] == 9) {
				g.DrawString("最高レベルです", 162f, 84f, 2);
			} else if (GameForm.productionLv_[productionId] == 0 && productionId < 10) {
				g.DrawString("次の産地まであと", 162f, 84f, 2);
			} else {
				g.DrawString("ﾚﾍﾞﾙｱｯﾌﾟまであと", 162f, 84f, 2);
			}
			int y_offset = 18;
			g.SetColor(AppData.COLOR_TEXT_BLUE);
			g.DrawString(LF(",-5"), "品質", 28f, 142f);
			int quarity = GameForm.GetProductionQuality(productionId);
			if (Jp()) {
				AppData.GetInstance().DrawNumImage(g, 120, (long)quarity, 91, 143, 4);
			} else {
				AppData.GetInstance().DrawNumImage(g, 120, (long)quarity, 97, 143, 
					4);
			}
			int contract = GameForm.GetProductionContract(productionId);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString2("<co=0000FF>" + LT("月間契約金") + "</co>" + AppData.CommaSeparate(contract) + apdat_.GetCurrncy(), 
				120f, 164f, 2);
			// Below the cap, DrawProductionNeedExp draws the remaining requirement. At the cap,
			// three zeros fill the same column, 20 pixels apart.
			if (GameForm.productionLv_[productionId] < 9) {
				DrawProductionNeedExp(g, productionId);
			} else {
				int num_x = 185;
				int num_y = 101;
				g.SetColor(AppData.COLOR_TEXT_BLACK);
				AppData.GetInstance().DrawNumImage(g, 120, 0L, num_x, num_y, 2);
				AppData.GetInstance().DrawNumImage(g, 120, 0L, num_x, num_y + 20, 2);
				AppData.GetInstance().DrawNumImage(g, 120, 0L, num_x, num_y + 40, 2);
			}
			int descriptionImgFrame = 0;
			// Region ids 0 to 10 map to image frames 14 to 24 (frame = id + 14). Any other id
			// falls back to frame 0.
			switch (productionId) {
			case 0:
				descriptionImgFrame = 14;
				break;
			case 1:
				descriptionImgFrame = 15;
				break;
			case 2:
				descriptionImgFrame = 16;
				break;
			case 3:
				descriptionImgFrame = 17;
				break;
			case 4:
				descriptionImgFrame = 18;
				break;
			case 5:
				descriptionImgFrame = 19;
				break;
			case 6:
				descriptionImgFrame = 20;
				break;
			case 7:
				descriptionImgFrame = 21;
				break;
			case 8:
				descriptionImgFrame = 22;
				break;
			case 9:
				descriptionImgFrame = 23;
				break;
			case 10:
				descriptionImgFrame = 24;
				break;
			default:
				break;
			}
			g.DrawImage(AppData.resBack_.img[descriptionImgFrame], 25f, 88f);
		} else if (scrollValue_ == 1) {
			// Skills page: three rows spaced sz = 39 pixels apart, starting at y 81.
			int sz = 39;
			string skill_a = GameForm.GetProductionSkill_A(productionId);
			string skill_b = GameForm.GetProductionSkill_B(productionId);
			string skill_c = GameForm.GetProductionSkill_C(productionId);
			string string_a = GameForm.GetProductionSkill_A_String(productionId);
			string string_b = GameForm.GetProductionSkill_B_String(productionId);
			string string_c = GameForm.GetProductionSkill_C_String(productionId);
			// Skills A, B and C unlock at displayed level 2, 5 and 10, which are stored levels 1,
			// 4 and 9. A locked row uses sprite frame 3 and placeholder text instead of the skill.
			int lv = GameForm.productionLv_[productionId] + 1;
			if (lv >= 2) {
				AppData.resCom_.DrawSeb(g, 22f, (float)(81 + sz * 0), 272, 0);
				g.DrawString(skill_a, 120f, (float)(81 + sz * 0 + 22), 2);
				g.DrawString(string_a, 147f, (float)(85 + sz * 0), 2);
			} else {
				AppData.resCom_.DrawSeb(g, 22f, (float)(81 + sz * 0), 272, 3);
				g.DrawString("未習得", 120f, (float)(81 + sz * 0 + 22), 2);
				g.DrawString("？？？？", 147f, (float)(85 + sz * 0), 2);
			}
			if (lv >= 5) {
				AppData.resCom_.DrawSeb(g, 22f, (float)(81 + sz), 272, 1);
				g.DrawString(skill_b, 120f, (float)(81 + sz + 22), 2);
				g.DrawString(string_b, 147f, (float)(85 + sz), 2);
			} else {
				AppData.resCom_.DrawSeb(g, 22f, (float)(81 + sz), 272, 3);
				g.DrawString("未習得", 120f, (float)(81 + sz + 22), 2);
				g.DrawString("？？？？", 147f, (float)(85 + sz), 2);
			}
			if (lv >= 10) {
				AppData.resCom_.DrawSeb(g, 22f, (float)(81 + sz * 2), 272, 2);
				g.DrawString(skill_c, 120f, (float)(81 + sz * 2 + 22), 2);
				g.DrawString(string_c, 147f, (float)(85 + sz * 2), 2);
			} else {
				AppData.resCom_.DrawSeb(g, 22f, (float)(81 + sz * 2), 272, 3);
				g.DrawString("未習得", 120f, (float)(81 + sz * 2 + 22), 2);
				g.DrawString("？？？？", 147f, (float)(85 + sz * 2), 2);
			}
			// The row icons (frames 4–6) are drawn over the row backgrounds whether the skill is
			// locked or not.
			AppData.resCom_.DrawSeb(g, 29f, (float)(86 + sz * 0), 272, 4);
			AppData.resCom_.DrawSeb(g, 29f, (float)(86 + sz), 272, 5);
			AppData.resCom_.DrawSeb(g, 29f, (float)(86 + sz * 2), 272, 6);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString("この産地で創作すると得られる効果", 120f, 203f, 2);
		}
		if (GameForm.GetAvailProductAmount() > 1) {
			// Both arrows share touch id 1. frame_ % 20 / 5 runs 0 to 3, so each arrow drifts
			// outward up to 3 pixels and snaps back every 20 frames.
			GameView.AddTouch(g, 1, 120 - ARROR_WIDTH - 6 - (frame_ % 20 / 5), 47, AppData.resCom_.seb[16], 
				3, 16);
			GameView.AddTouch(g, 1, 120 + ARROR_WIDTH + 3 + (frame_ % 20 / 5), 47, AppData.resCom_.seb[16], 
				2, 18);
		}
		int x = 223;
		int y = 79;
		int scroll_height = 120;
		int scroll_width = 4;
		// The scrollbar at the right edge mirrors scrollValue_. Only pages 0 and 1 draw content
		// above.
		apdat_.DrawVerticalScroll2(g, x, y, scroll_width, scroll_height, scrollValue_, 1, 1);
	}
	/// <summary>
	/// Sprite 160 holds one frame per star count, so starAmount selects the frame directly.
	/// </summary>
	public void DrawProductionStars(kairo.unity.ui.Graphics g, int starAmount, int x, int y) {
		AppData.resCom_.DrawSeb(g, (float)x, (float)y, 160, starAmount);
	}
	/// <summary>
	/// Both materials are looked up by position in materialAll_. The result is true only when both
	/// have lv_ of at least 30.
	/// </summary>
	public bool CheckDevelopAvailable(int id_1, int id_2) {
		if (((Material)(GameForm.materialAll_.ElementAt(id_1))).lv_ >= 30 && ((Material)(GameForm.materialAll_.ElementAt(id_2))).lv_ >= 
			30) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Call this once samplingSweets_ holds its final scores. It overwrites the shared static
	/// gauge*_mag, gauge*_end and caloryOver_ fields.
	/// </summary>
	public static void CulcPopGauge() {
		int calory = SubForm.samplingSweets_.calory_;
		int fruit = SubForm.samplingSweets_.fruit_;
		int richi = SubForm.samplingSweets_.chocolate_;
		int sweet = SubForm.samplingSweets_.sweet_;
		int soft = SubForm.samplingSweets_.tex_;
		// Calorie tiers are 1200+ → 2, 800+ → HIGH, 600+ → MIDDLE and 0–599 → LOW. A negative
		// calory leaves gauge1_mag at its previous value. Fruit, chocolate and sweet follow the
		// same pattern with thresholds 5/3/1/0.
		if (calory >= 1200) {
			SubForm.gauge1_mag = 2;
		} else {
			if (calory >= 800) {
				SubForm.gauge1_mag = GAUGE_MAG_BONUS_HIGH;
			} else {
				if (calory >= 600) {
					SubForm.gauge1_mag = GAUGE_MAG_BONUS_MIDDLE;
				} else {
					if (calory >= 0) {
						SubForm.gauge1_mag = GAUGE_MAG_BONUS_LOW;
					}
				}
			}
		}
		if (fruit >= 5) {
			SubForm.gauge2_mag = 2;
		} else {
			if (fruit >= 3) {
				SubForm.gauge2_mag = GAUGE_MAG_BONUS_HIGH;
			} else {
				if (fruit >= 1) {
					SubForm.gauge2_mag = GAUGE_MAG_BONUS_MIDDLE;
				} else {
					if (fruit >= 0) {
						SubForm.gauge2_mag = GAUGE_MAG_BONUS_LOW;
					}
				}
			}
		}
		if (richi >= 5) {
			SubForm.gauge3_mag = 2;
		} else {
			if (richi >= 3) {
				SubForm.gauge3_mag = GAUGE_MAG_BONUS_HIGH;
			} else {
				if (richi >= 1) {
					SubForm.gauge3_mag = GAUGE_MAG_BONUS_MIDDLE;
				} else {
					if (richi >= 0) {
						SubForm.gauge3_mag = GAUGE_MAG_BONUS_LOW;
					}
				}
			}
		}
		// Gauge 4 uses the calorie tiers in reverse, so lower calories earn the larger multiplier.
		if (calory >= 1200) {
			SubForm.gauge4_mag = GAUGE_MAG_BONUS_LOW;
		} else {
			if (calory >= 800) {
				SubForm.gauge4_mag = GAUGE_MAG_BONUS_MIDDLE;
			} else {
				if (calory >= 600) {
					SubForm.gauge4_mag = GAUGE_MAG_BONUS_HIGH;
				} else {
					if (calory >= 0) {
						SubForm.gauge4_mag = 2;
					}
				}
			}
		}
		if (sweet >= 5) {
			SubForm.gauge5_mag = 2;
		} else {
			if (sweet >= 3) {
				SubForm.gauge5_mag = GAUGE_MAG_BONUS_HIGH;
			} else {
				if (sweet >= 1) {
					SubForm.gauge5_mag = GAUGE_MAG_BONUS_MIDDLE;
				} else {
					if (sweet >= 0) {
						SubForm.gauge5_mag = GAUGE_MAG_BONUS_LOW;
					}
				}
			}
		}
		// Texture is also reversed. It has no lower-bound check, so gauge6_mag is always assigned,
		// and any value below 3 gets 2.
		if (soft >= 8) {
			SubForm.gauge6_mag = GAUGE_MAG_BONUS_LOW;
		} else {
			if (soft >= 6) {
				SubForm.gauge6_mag = GAUGE_MAG_BONUS_MIDDLE;
			} else {
				if (soft >= 3) {
					SubForm.gauge6_mag = GAUGE_MAG_BONUS_HIGH;
				} else {
					SubForm.gauge6_mag = 2;
				}
			}
		}
		// Scores up to 999 are divided by 14 in integer division (700 → 50). Above that, the base
		// is 70 plus one per full 300 over 1000 (1600 → 72). The base is multiplied by the gauge's
		// mag and truncated, and each score feeds two gauges.
		if (SubForm.samplingSweets_.finalTaste_ <= 999) {
			SubForm.gauge1_end = (int)(SubForm.gauge1_mag * (SubForm.samplingSweets_.finalTaste_ / 14));
			SubForm.gauge2_end = (int)(SubForm.gauge2_mag * (SubForm.samplingSweets_.finalTaste_ / 14));
		} else {
			SubForm.gauge1_end = (int)(SubForm.gauge1_mag * ((SubForm.samplingSweets_.finalTaste_ - 1000) / 300 + 70));
			SubForm.gauge2_end = (int)(SubForm.gauge2_mag * ((SubForm.samplingSweets_.finalTaste_ - 1000) / 300 + 70));
		}
		if (SubForm.samplingSweets_.finalAppearance_ <= 999) {
			SubForm.gauge3_end = (int)(SubForm.gauge3_mag * (SubForm.samplingSweets_.finalAppearance_ / 14));
			SubForm.gauge4_end = (int)(SubForm.gauge4_mag * (SubForm.samplingSweets_.finalAppearance_ / 14));
		} else {
			SubForm.gauge3_end = (int)(SubForm.gauge3_mag * 
				((SubForm.samplingSweets_.finalAppearance_ - 1000) / 300 + 70));
			SubForm.gauge4_end = (int)(SubForm.gauge4_mag * 
				((SubForm.samplingSweets_.finalAppearance_ - 1000) / 300 + 70));
		}
		if (SubForm.samplingSweets_.finalFlavor_ <= 999) {
			SubForm.gauge5_end = (int)(SubForm.gauge5_mag * (SubForm.samplingSweets_.finalFlavor_ / 14));
			SubForm.gauge6_end = (int)(SubForm.gauge6_mag * (SubForm.samplingSweets_.finalFlavor_ / 14));
		} else {
			SubForm.gauge5_end = (int)(SubForm.gauge5_mag * ((SubForm.samplingSweets_.finalFlavor_ - 1000) / 300 + 70));
			SubForm.gauge6_end = (int)(SubForm.gauge6_mag * ((SubForm.samplingSweets_.finalFlavor_ - 1000) / 300 + 70));
		}
		// This call must come before the checks below, which read the calory_over_amount it sets.
		// caloryOver_ is reset first, so amounts outside 1–5 leave it false with no discount.
		SubForm.samplingSweets_.SetCaloryOverAmount();
		SubForm.caloryOver_ = false;
		double discount = 1;
		// Over-amounts 1 to 5 map to discounts 0.8, 0.6, 0.4, 0.3 and 0.2.
		if (SubForm.samplingSweets_.calory_over_amount == 5) {
			discount = 0.2;
			SubForm.caloryOver_ = true;
		} else {
			if (SubForm.samplingSweets_.calory_over_amount == 4) {
				discount = 0.3;
				SubForm.caloryOver_ = true;
			} else {
				if (SubForm.samplingSweets_.calory_over_amount == 3) {
					discount = 0.4;
					SubForm.caloryOver_ = true;
				} else {
					if (SubForm.samplingSweets_.calory_over_amount == 2) {
						discount = 0.6;
						SubForm.caloryOver_ = true;
					} else {
						if (SubForm.samplingSweets_.calory_over_amount == 1) {
							discount = 0.8;
							SubForm.caloryOver_ = true;
						}
					}
				}
			}
		}
		// Three is added before discounting. For example, an end of 50 with over-amount 2 becomes
		// 53 × 0.6 = 31.8, truncated to 31.
		SubForm.gauge1_end += 3;
		SubForm.gauge2_end += 3;
		SubForm.gauge3_end += 3;
		SubForm.gauge4_end += 3;
		SubForm.gauge5_end += 3;
		SubForm.gauge6_end += 3;
		SubForm.gauge1_end = (int)(SubForm.gauge1_end * discount);
		SubForm.gauge2_end = (int)(SubForm.gauge2_end * discount);
		SubForm.gauge3_end = (int)(SubForm.gauge3_end * discount);
		SubForm.gauge4_end = (int)(SubForm.gauge4_end * discount);
		SubForm.gauge5_end = (int)(SubForm.gauge5_end * discount);
		SubForm.gauge6_end = (int)(SubForm.gauge6_end * discount);
		// Each gauge end is clamped to the range 0–100.
		if (SubForm.gauge1_end < 0) {
			SubForm.gauge1_end = 0;
		}
		if (SubForm.gauge1_end > 100) {
			SubForm.gauge1_end = 100;
		}
		if (SubForm.gauge2_end < 0) {
			SubForm.gauge2_end = 0;
		}
		if (SubForm.gauge2_end > 100) {
			SubForm.gauge2_end = 100;
		}
		if (SubForm.gauge3_end < 0) {
			SubForm.gauge3_end = 0;
		}
		if (SubForm.gauge3_end > 100) {
			SubForm.gauge3_end = 100;
		}
		if (SubForm.gauge4_end < 0) {
			SubForm.gauge4_end = 0;
		}
		if (SubForm.gauge4_end > 100) {
			SubForm.gauge4_end = 100;
		}
		if (SubForm.gauge5_end < 0) {
			SubForm.gauge5_end = 0;
		}
		if (SubForm.gauge5_end > 100) {
			SubForm.gauge5_end = 100;
		}
		if (SubForm.gauge6_end < 0) {
			SubForm.gauge6_end = 0;
		}
		if (SubForm.gauge6_end > 100) {
			SubForm.gauge6_end = 100;
		}
	}
}
}
