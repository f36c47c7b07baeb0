/*
 * Draws the setup screen for a timed travelling-sale run and maps caption and page data for sweets
 * combos. DrawMoveOrderSelect runs once per frame. It reads the selection fields (place, time,
 * tactics plan, equipped items, chosen sweets) and the stat getters, and paints six selectable
 * rows plus a stats footer. When setTouch is true it also registers a touch area for each row, so
 * input and drawing share one layout. The cursor, blinking effects and background scroll all
 * derive from mailOrderFrame_, so that counter must advance between calls for anything to animate.
 */
using UnityEngine;
using java.io;
using surface;
using kairo.unity.surface;
using kairo.unity.form;
using kairo.unity.ui;
using kairo.unity.util;
using form;
using data;
using main;


namespace form
{
    public partial class SubForm : MyFormBase, java.lang.JRunnable
    {
        /// <summary>
        /// Paints the setup screen from SubForm and GameForm state and changes no selection. Its
        /// only side effects are the one-time tutorial push, soft-label updates and, when setTouch
        /// is true, touch registration. The rows are indexed by select_ 0 to 5 from top to bottom:
        /// place, time, plan, item slots, sweets, depart. The cursor code near the end depends on
        /// that order.
        /// </summary>
        public void DrawMoveOrderSelect(kairo.unity.ui.Graphics g, bool setTouch)
        {
            // The default soft labels are set only on a touch-registering pass, but later steps
            // may override them on any pass when a filled item or sweets slot is selected.
            if (setTouch)
            {
                base.SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3]);
            }
            // This one-time introduction is keyed on GameForm.flag_list[150]. The flag is set
            // right after the push, so later frames skip it and the message appears once per saved
            // flag state.
            if (GameForm.flag_list[150] == false)
            {
                base.Push(MakeTalkForm("行商ではリアル時間を使って商品を販売していきます。<br>売上アップのためにはとても有益な手段ですよ。" + '\t' + "スタミナの回復待ちや、お布団に入る前には欠かさずセットしたいものですね!!"));
                GameForm.flag_list[150] = true;
            }

            // PlusPos shifts the whole stats footer vertically. The footer sprites and every
            // number drawn in it add this offset to their y positions.
            int PlusPos = 5;
            bool weightOver = false;

            // The clip restricts the tiled background to the area below the 24 px header, from y
            // 24 to 240.
            g.SetClip(0.0f, 24f, 240f, 216f);
            // The C# remainder keeps the sign of the dividend, so bgScroll runs from 0 down to -35
            // and wraps every 36 px, moving one pixel every 4 frames. For example, frame 8 gives
            // -2 % 36 = -2, and frame 144 gives -36 % 36 = 0.
            int bgScroll = (-mailOrderFrame_ / 4) % 36;
            AppData.resEffect_.DrawSeb(g, (float)bgScroll, (float)bgScroll, 44, 0);
            g.ClearClip();


            AppData.resEffect_.DrawSeb(g, 0.0f, 232f, 47, 0);
            AppData.resCom_.DrawSeb(g, 227f, 231f, 3, mailOrderFrame_ % AppData.resCom_.seb[3].GetMaxFrame());
            // mailOrderFrame_ / 10 % 2 toggles every 10 frames. It moves this sprite between y 223
            // and 224 and switches its frame between 0 and 1 at the same time.
            AppData.resCom_.DrawSeb(g, 4f, 223 + (mailOrderFrame_ / 10 % 2), 53, (mailOrderFrame_ / 10 % 2));
            AppData.resEffect_.DrawSeb(g, 0.0f, 0.0f, 43, 0);
            // The divider lines sit 28 px apart, from y 30 to 170, and bound the five labelled
            // rows.
            apdat_.DrawHasen(g, 6, 30, 228, 1);
            apdat_.DrawHasen(g, 6, 58, 228, 1);
            apdat_.DrawHasen(g, 6, 86, 228, 1);
            apdat_.DrawHasen(g, 6, 114, 228, 1);
            apdat_.DrawHasen(g, 6, 142, 228, 1);
            apdat_.DrawHasen(g, 6, 170, 228, 1);
            AppData.resEffect_.DrawSeb(g, 12f, 32f, 35, 0);
            AppData.resEffect_.DrawSeb(g, 12f, 60f, 35, 1);
            AppData.resEffect_.DrawSeb(g, 12f, 88f, 35, 2);
            AppData.resEffect_.DrawSeb(g, 12f, 116f, 35, 3);
            AppData.resEffect_.DrawSeb(g, 12f, 144f, 35, 4);

            // Each label is drawn twice: first in a light colour one pixel lower, then in dark
            // brown on top, which gives a drop-shadow effect.
            g.SetColor(235, 170, 130);
            g.DrawString("販売場所", 44f, 40f);
            g.DrawString("営業時間", 44f, 68f);
            g.DrawString("戦略ﾌﾟﾗﾝ", 44f, 96f);
            g.DrawString("装備ｱｲﾃﾑ", 44f, 124f);
            g.DrawString("商品", 44f, 152f);

            g.SetColor(59, 33, 11);
            g.DrawString("販売場所", 44f, 39f);
            g.DrawString("営業時間", 44f, 67f);
            g.DrawString("戦略ﾌﾟﾗﾝ", 44f, 95f);
            g.DrawString("装備ｱｲﾃﾑ", 44f, 123f);
            g.DrawString("商品", 44f, 151f);

            // A value of -1 marks an unselected place and draws the empty button frame (frame 0).
            // Once a place is chosen, frame 1 is drawn with the name centred at x 176. Both
            // branches register the same touch id, so the row stays tappable either way.
            if (thisPlaceId_ == -1)
            {
                AppData.resEffect_.DrawSeb(g, 124f, 34f, 38, 0);
                if (setTouch)
                {
                    // Touch ids for the rows run consecutively from 131072 (place) to 131077
                    // (depart button); 131076 is not registered in this method.
                    surface.GameView.AddTouch(g, 2, 124, 34, 106, 21, 131072, TouchOption.Create(16).Margin(20, 20, 20, 20));
                }
            }
            else
            {
                AppData.resEffect_.DrawSeb(g, 124f, 34f, 38, 1);
                string FT_Str = data.MoveSellOccurence.GetPlaceName(thisPlaceId_);
                // Place id 10 does not use the text returned by GetPlaceName and shows a fixed
                // name instead.
                if (thisPlaceId_ == 10)
                {
                    FT_Str = "宇宙ｽﾃｰｼｮﾝ";
                }
                g.DrawString(FT_Str, 176f, 39f, 2);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 124, 34, 106, 21, 131072, TouchOption.Create(16).Margin(20, 20, 20, 20));
                }
            }

            if (thisPlanTime_ == -1)
            {
                AppData.resEffect_.DrawSeb(g, 124f, 62f, 38, 0);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 124, 62, 106, 21, 131073, TouchOption.Create(16).Margin(20, 20, 20, 20));
                }
            }
            else
            {
                AppData.resEffect_.DrawSeb(g, 124f, 62f, 38, 1);
                // Values of 60 or more are shown as whole hours by integer division; for example,
                // 180 shows 3 and 150 also shows 2. Values below 60 go through the second LT call
                // with the raw value.
                if (thisPlanTime_ >= 60)
                {
                    g.DrawString(MyFormBase.LT("<0>時間", (long)thisPlanTime_ / 60L), 176f, 67f, 2);
                }
                else
                {
                    g.DrawString(MyFormBase.LT("", (long)thisPlanTime_), 176f, 67f, 2);
                }
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 124, 62, 106, 21, 131073, TouchOption.Create(16).Margin(20, 20, 20, 20));
                }
            }

            // Only the first entry of planNow_ is read here; -1 means no tactics plan is chosen
            // yet.
            if (planNow_[0] == -1)
            {
                AppData.resEffect_.DrawSeb(g, 124f, 90f, 38, 0);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 124, 90, 106, 21, 131074, TouchOption.Create(16).Margin(20, 20, 20, 5));
                }
            }
            else
            {
                AppData.resEffect_.DrawSeb(g, 124f, 90f, 38, 1);
                g.DrawString(GetTacticsName(planNow_[0]), 176f, 95f, 2);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 124, 90, 106, 21, 131074, TouchOption.Create(16).Margin(20, 20, 20, 5));
                }
            }

            // The slot count returned by GetNowItemSlotAmount picks one of three hard-coded
            // layouts (5, 4 or 3 slots). Any other count draws no slots and registers no slot
            // touches. Slot touch ids are 0x00C0000 plus the slot index.
            int NowItemSlot = GameForm.GetNowItemSlotAmount();
            int wei = 0;
            int fontType = 0;
            if (NowItemSlot == 5)
            {
                AppData.resEffect_.DrawSeb(g, 120f, 118f, 40, 0);
                AppData.resEffect_.DrawSeb(g, 143f, 118f, 40, 0);
                AppData.resEffect_.DrawSeb(g, 166f, 118f, 40, 0);
                AppData.resEffect_.DrawSeb(g, 189f, 118f, 40, 0);
                AppData.resEffect_.DrawSeb(g, 212f, 118f, 40, 0);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 120, 118, 21, 21, 0x00C0000, TouchOption.Create(16).Margin(10, 10, 5, 5));
                    surface.GameView.AddTouch(g, 2, 143, 118, 21, 21, 0x00C0001, TouchOption.Create(16).Margin(10, 10, 5, 5));
                    surface.GameView.AddTouch(g, 2, 166, 118, 21, 21, 0x00C0002, TouchOption.Create(16).Margin(10, 10, 5, 5));
                    surface.GameView.AddTouch(g, 2, 189, 118, 21, 21, 0x00C0003, TouchOption.Create(16).Margin(10, 10, 5, 5));
                    surface.GameView.AddTouch(g, 2, 212, 118, 21, 21, 0x00C0004, TouchOption.Create(16).Margin(10, 10, 5, 5));
                }
                // Five slots are 23 px apart, starting at x 120, so they land at 120, 143, 166,
                // 189 and 212. The icon sits 2 px inside the frame (x = 122 + 23x), and the weight
                // number is drawn at 130 + 23x.
                for (int x = 0; x < 5; x++)
                {
                    if (SubForm.equipItemNow_[x] != -1)
                    {
                        AppData.resEffect_.DrawSeb(g, (float)(120 + 23 * x), 118f, 40, 1);

                        AppData.resCom_.DrawSeb(g, (float)((120 + 23 * x) + 12) + 2f - 12f, (float)(118 + 11), 239);
                        wei = data.MoveItem.GetWeight(SubForm.equipItemNow_[x]);

                        // The sign of the weight is shown through the font, not a minus sign.
                        // Positive weights use font 192. Zero and negative weights are negated and
                        // drawn in font 162, so a weight of -3 draws "3" in font 162.
                        fontType = 0;
                        if (wei > 0)
                        {
                            fontType = 192;
                        }
                        else
                        {
                            wei *= -1;
                            fontType = 162;
                        }
                        AppData.GetInstance().DrawNumImage(g, fontType, (long)wei, (120 + 23 * x) + 12 + 8 + 2 - 12, 119, 2);

                        // While row 3 is active and the cursor rests on a filled slot, the soft
                        // labels are replaced. This happens on every draw, not only on touch
                        // passes, and it is skipped when type_ is 68.
                        if (SubForm.equipItemSelect_ == x && this.select_ == 3 && this.type_ != 68)
                        {
                            base.SetSoftLabel(AppData.softLabels_[33], AppData.softLabels_[3]);
                        }
                    }
                }
            }
            else if (NowItemSlot == 4)
            {
                AppData.resEffect_.DrawSeb(g, 129f, 118f, 40, 0);
                AppData.resEffect_.DrawSeb(g, 154f, 118f, 40, 0);
                AppData.resEffect_.DrawSeb(g, 179f, 118f, 40, 0);
                AppData.resEffect_.DrawSeb(g, 204f, 118f, 40, 0);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 129, 118, 21, 21, 0x00C0000, TouchOption.Create(16).Margin(10, 10, 5, 5));
                    surface.GameView.AddTouch(g, 2, 154, 118, 21, 21, 0x00C0001, TouchOption.Create(16).Margin(10, 10, 5, 5));
                    surface.GameView.AddTouch(g, 2, 179, 118, 21, 21, 0x00C0002, TouchOption.Create(16).Margin(10, 10, 5, 5));
                    surface.GameView.AddTouch(g, 2, 204, 118, 21, 21, 0x00C0003, TouchOption.Create(16).Margin(10, 10, 5, 5));
                }
                // Four slots are 25 px apart, starting at x 129: 129, 154, 179 and 204.
                for (int x = 0; x < 4; x++)
                {
                    if (SubForm.equipItemNow_[x] != -1)
                    {
                        AppData.resEffect_.DrawSeb(g, (float)(129 + 25 * x), 118f, 40, 1);
                        AppData.resCom_.DrawSeb(g, (float)((129 + 25 * x) + 12) + 2f - 12f, (float)(118 + 11), 239);
                        wei = data.MoveItem.GetWeight(SubForm.equipItemNow_[x]);
                        fontType = 0;
                        if (wei > 0)
                        {
                            fontType = 192;
                        }
                        else
                        {
                            wei *= -1;
                            fontType = 162;
                        }
                        AppData.GetInstance().DrawNumImage(g, fontType, (long)wei, (129 + 25 * x) + 12 + 8 + 2 - 12, 119, 2);
                        if (SubForm.equipItemSelect_ == x && this.select_ == 3 && this.type_ != 68)
                        {
                            base.SetSoftLabel(AppData.softLabels_[33], AppData.softLabels_[3]);
                        }
                    }
                }
            }
            else if (NowItemSlot == 3)
            {
                AppData.resEffect_.DrawSeb(g, 141f, 118f, 40, 0);
                AppData.resEffect_.DrawSeb(g, 166f, 118f, 40, 0);
                AppData.resEffect_.DrawSeb(g, 191f, 118f, 40, 0);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 141, 118, 21, 21, 0x00C0000, TouchOption.Create(16).Margin(10, 10, 5, 5));
                    surface.GameView.AddTouch(g, 2, 166, 118, 21, 21, 0x00C0001, TouchOption.Create(16).Margin(10, 10, 5, 5));
                    surface.GameView.AddTouch(g, 2, 191, 118, 21, 21, 0x00C0002, TouchOption.Create(16).Margin(10, 10, 5, 5));
                }
                // Three slots add 12 px to the four-slot formula. Frames land at 141, 166 and 191,
                // matching the frames drawn above, and here the icon and number offsets omit the
                // -12.
                for (int x = 0; x < 3; x++)
                {
                    if (SubForm.equipItemNow_[x] != -1)
                    {
                        AppData.resEffect_.DrawSeb(g, (float)((129 + 25 * x) + 12), 118f, 40, 1);
                        AppData.resCom_.DrawSeb(g, (float)((129 + 25 * x) + 12) + 2f, (float)(118 + 11), 239);

                        wei = data.MoveItem.GetWeight(SubForm.equipItemNow_[x]);
                        fontType = 0;
                        if (wei > 0)
                        {
                            fontType = 192;
                        }
                        else
                        {
                            wei *= -1;
                            fontType = 162;
                        }
                        AppData.GetInstance().DrawNumImage(g, fontType, (long)wei, (129 + 25 * x) + 12 + 8 + 2, 119, 2);

                        if (SubForm.equipItemSelect_ == x && this.select_ == 3 && this.type_ != 68)
                        {
                            base.SetSoftLabel(AppData.softLabels_[33], AppData.softLabels_[3]);
                        }
                    }
                }
            }

            // There are three fixed sweets slots at x 141, 166 and 191, each shown filled when its
            // haveMaterial_ list is non-empty. Touch ids are 0x00D0000 plus the slot index, and
            // are registered whether the slot is filled or empty.
            if (GameForm.moveSaleSweets_1.haveMaterial_.Size() != 0)
            {
                AppData.resEffect_.DrawSeb(g, 141f, 146f, 40, 1);
                GameForm.moveSaleSweets_1.DrawMiniIcon(g, 143, 148);
                // As with item slots, a selected filled sweets slot on row 4 switches the soft
                // labels, except when type_ is 68.
                if (SubForm.moveSellSweetsSelect_ == 0 && this.select_ == 4 && this.type_ != 68)
                {
                    base.SetSoftLabel(AppData.softLabels_[33], AppData.softLabels_[3]);
                }
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 141, 146, 21, 21, 0x00D0000, TouchOption.Create(16).Margin(10, 10, 5, 5));
                }
            }
            else
            {
                AppData.resEffect_.DrawSeb(g, 141f, 146f, 40, 0);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 141, 146, 21, 21, 0x00D0000, TouchOption.Create(16).Margin(10, 10, 5, 5));
                }
            }
            if (GameForm.moveSaleSweets_2.haveMaterial_.Size() != 0)
            {
                AppData.resEffect_.DrawSeb(g, 166f, 146f, 40, 1);
                GameForm.moveSaleSweets_2.DrawMiniIcon(g, 168, 148);
                if (SubForm.moveSellSweetsSelect_ == 1 && this.select_ == 4 && this.type_ != 68)
                {
                    base.SetSoftLabel(AppData.softLabels_[33], AppData.softLabels_[3]);
                }
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 166, 146, 21, 21, 0x00D0001, TouchOption.Create(16).Margin(10, 10, 5, 5));
                }
            }
            else
            {
                AppData.resEffect_.DrawSeb(g, 166f, 146f, 40, 0);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 166, 146, 21, 21, 0x00D0001, TouchOption.Create(16).Margin(10, 10, 5, 5));
                }
            }
            if (GameForm.moveSaleSweets_3.haveMaterial_.Size() != 0)
            {
                AppData.resEffect_.DrawSeb(g, 191f, 146f, 40, 1);
                GameForm.moveSaleSweets_3.DrawMiniIcon(g, 193, 148);
                if (SubForm.moveSellSweetsSelect_ == 2 && this.select_ == 4 && this.type_ != 68)
                {
                    base.SetSoftLabel(AppData.softLabels_[33], AppData.softLabels_[3]);
                }
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 191, 146, 21, 21, 0x00D0002, TouchOption.Create(16).Margin(10, 10, 5, 5));
                }
            }
            else
            {
                AppData.resEffect_.DrawSeb(g, 191f, 146f, 40, 0);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 191, 146, 21, 21, 0x00D0002, TouchOption.Create(16).Margin(10, 10, 5, 5));
                }
            }
            AppData.resEffect_.DrawSeb(g, 28f, (float)(199 + PlusPos), 42, 0);
            AppData.resCom_.DrawSeb(g, 28f, (float)(199 + PlusPos) + 2f, 382);
            // Each of stamina, charm and word-of-mouth combines a base or bonus value with an
            // equipment value and is clamped at 0 below.
            int staminaValue = GameForm.GetNowDefaultHp() + GetEquipStamina();
            int charmValue = GetEquipCharm() + GetBonusCharm();
            int kutikomiValue = GetEquipKutikomi() + GetBonusKutikomi();
            // Free cargo equals the equipment treasure bonus plus max cargo, minus the equipped
            // weight. For example, 2 + 10 - 15 gives -3.
            int cargoSpace = GetEquipTresure() + GameForm.GetNowMaxCargo();
            cargoSpace -= GetEquipWeight();
            int cargoFontType = 0;
            // A negative result is turned into its magnitude and drawn in font 192 instead of 120,
            // so the -3 example shows "3" in the alternate font.
            if (cargoSpace < 0)
            {
                cargoSpace *= -1;
                cargoFontType = 192;
            }
            else
            {
                cargoFontType = 120;
            }
            // The cap of 50 applies to the magnitude after negation, so both surplus and shortfall
            // display at most 50.
            if (cargoSpace > 50)
            {
                cargoSpace = 50;
            }
            if (staminaValue < 0)
            {
                staminaValue = 0;
            }
            if (charmValue < 0)
            {
                charmValue = 0;
            }
            if (kutikomiValue < 0)
            {
                kutikomiValue = 0;
            }

            // The charm and word-of-mouth numbers move 3 px right when Jp() is false; the stamina
            // position is the same in both.
            if (MyFormBase.Jp())
            {
                apdat_.DrawNumImage(g, 58, (long)staminaValue, 77, 204 + PlusPos + 1, 2);
                apdat_.DrawNumImage(g, 58, (long)charmValue, 135, 204 + PlusPos + 1, 2);
                apdat_.DrawNumImage(g, 58, (long)kutikomiValue, 196, 204 + PlusPos + 1, 2);
            }
            else
            {
                apdat_.DrawNumImage(g, 58, (long)staminaValue, 77, 204 + PlusPos + 1, 2);
                apdat_.DrawNumImage(g, 58, (long)charmValue, 138, 204 + PlusPos + 1, 2);
                apdat_.DrawNumImage(g, 58, (long)kutikomiValue, 199, 204 + PlusPos + 1, 2);
            }

            apdat_.DrawNumImage(g, 120, (long)GameForm.GetNowTresureAmount(), 92, 204 + PlusPos + 1 + 12, 4);
            if (cargoSpace < 0)
            {
                apdat_.DrawNumImage(g, cargoFontType, 0L, 115, 204 + PlusPos + 1 + 12, 4);
            }
            else
            {
                apdat_.DrawNumImage(g, cargoFontType, (long)cargoSpace, 115, 204 + PlusPos + 1 + 12, 4);
            }

            // The equipped weight is always drawn in font 192 at x 196 on the second footer line.
            apdat_.DrawNumImage(g, 192, (long)GetEquipWeight(), 196, 204 + PlusPos + 1 + 12, 4);
            // Overload is judged from max cargo alone against the equipped weight. The equipment
            // treasure bonus used in cargoSpace is not added here. The flag drives the blinking
            // marker at the end of the method.
            if (GameForm.GetNowMaxCargo() < GetEquipWeight())
            {
                weightOver = true;
            }

            // The depart button is drawn highlighted, with white text, when row 5 is selected or
            // when drawMoveSaleWindow_ is set. Otherwise it uses the plain frame and black text.
            // Both states register touch id 131077.
            if (this.select_ == 5 || SubForm.drawMoveSaleWindow_ == true)
            {
                AppData.resEffect_.DrawSeb(g, 67f, 173f, 39, 1);
                g.SetColor(AppData.COLOR_TEXT_WHITE);
                g.DrawString("出発する", 120f, 179f, 2);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 67, 173, 106, 21, 131077, TouchOption.Create(16).Margin(20, 20, 20, 20));
                }
            }
            else
            {
                AppData.resEffect_.DrawSeb(g, 67f, 173f, 39, 0);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString("出発する", 120f, 179f, 2);
                if (setTouch)
                {
                    surface.GameView.AddTouch(g, 2, 67, 173, 106, 21, 131077, TouchOption.Create(16).Margin(20, 20, 20, 20));
                }
            }
            AppData.resCom_.DrawSeb(g, 1f, 203f, 369);
            // The stored level is drawn plus one, so a level of 0 shows as 1.
            apdat_.DrawNumImage(g, 58, (long)GameForm.GetMoveSaleLv() + 1L, 14, 210, 2);

            // The banner colour alternates every 14 frames. With MPosX and MPosY both 10, the
            // filled rectangle starts at (36, 0) and is 167 px wide. When Jp() is false it is 15
            // px wider, and DrawYoubiInfo2 starts 8 px further right.
            if (AppData.WeeklyBonusNow(5))
            {
                int MPosX = 10;
                int MPosY = 10;
                if (mailOrderFrame_ / 14 % 2 == 0)
                {
                    g.SetColor(255, 198, 65);
                }
                else
                {
                    g.SetColor(255, 253, 150);
                }
                if (Jp())
                {
                    g.FillRect(46 - MPosX, -MPosY + 8 + 2, 147 + MPosX * 2, 19f);
                    GameForm.DrawYoubiInfo2(g, 46, 2, 5);
                }
                else
                {
                    g.FillRect(46 - MPosX, -MPosY + 8 + 2, 147 + MPosX * 2 + 15, 19f);
                    GameForm.DrawYoubiInfo2(g, 54, 2, 5);
                }
            }

            // The cursor is drawn only on screen type 20 and only while neither sale window flag
            // is set. Its y position is 31 + 28 * select_ + 1, giving 32, 60, 88, 116, 144 and 172
            // for rows 0 to 5. Its three-frame animation advances every 2 frames.
            if (this.type_ == 20 && SubForm.drawMoveSaleWindow_ == false && SubForm.drawMoveSaleWindow_noitem_ == false)
            {
                if (this.select_ == 0 || this.select_ == 1 || this.select_ == 2)
                {
                    AppData.resEffect_.DrawSeb(g, 122f, (float)(31 + 28 * this.select_ + 1), 36, mailOrderFrame_ / 2 % 3);
                }
                else if (this.select_ == 5)
                {
                    AppData.resEffect_.DrawSeb(g, 65f, (float)(31 + 28 * this.select_ + 1), 36, mailOrderFrame_ / 2 % 3);
                }
                else if (this.select_ == 3)
                {
                    // The slot cursor sits 2 px left of each frame. With 4 slots, x = 127 + 25 *
                    // index, against frames at 129 + 25x. With 3 slots the +12 shift gives 139
                    // against 141. With 5 slots the pitch becomes 23 and the shift -9, giving 118
                    // against 120.
                    int cursorShiftX = 0;
                    int slotPitch = 25;
                    if (NowItemSlot == 3)
                    {
                        cursorShiftX = 12;
                    }
                    if (NowItemSlot == 5)
                    {
                        slotPitch = 23;
                        cursorShiftX = -9;
                    }
                    AppData.resEffect_.DrawSeb(g, (float)(127 + slotPitch * SubForm.equipItemSelect_ + cursorShiftX), (float)(31 + 28 * this.select_ + 1), 41, mailOrderFrame_ / 2 % 3);
                }
                else if (this.select_ == 4)
                {
                    // The sweets cursor uses the fixed pitch of 25 from x 139, 2 px left of the
                    // frames at 141, 166 and 191.
                    AppData.resEffect_.DrawSeb(g, (float)(139 + 25 * SubForm.moveSellSweetsSelect_), (float)(31 + 28 * this.select_ + 1), 41, mailOrderFrame_ / 2 % 3);
                }
            }

            // The overload marker blinks on the same 14-frame half period as the weekly bonus
            // banner.
            if (weightOver && mailOrderFrame_ / 14 % 2 == 0)
            {
                AppData.resCom_.DrawSeb(g, 154f, 122f, 241);
            }
        }

        /// <summary>
        /// Maps a combo id to its display caption through a fixed switch. Ids 0 to 22 all have a
        /// case, and ids 1, 9 and 18 share the same caption. Any id outside 0 to 22, including
        /// negative ones, returns string.Empty.
        /// </summary>
        public static string GetRecipeCaptionId(int id)
        {
            string result = string.Empty;
            switch (id)
            {
                case 0:
                    result = "ﾌﾙｰﾂｺﾝﾎﾞ";
                    break;
                case 1:
                    result = "未使用です";
                    break;
                case 2:
                    result = "ｺﾞｰｼﾞｬｽｵｻｰﾗ";
                    break;
                case 3:
                    result = "ｽｲｰﾂｺﾝﾎﾞ";
                    break;
                case 4:
                    result = "連続ﾃﾞｺ";
                    break;
                case 5:
                    result = "ﾊﾞﾗﾝｽｺﾝﾎﾞ";
                    break;
                case 6:
                    result = "ｼﾛｯﾌﾟｺﾝﾎﾞ";
                    break;
                case 7:
                    result = "ｸｰﾙｺﾝﾎﾞ";
                    break;
                case 8:
                    result = "ﾋﾞｯｸﾞｶﾛﾘｰ";
                    break;
                case 9:
                    result = "未使用です";
                    break;
                case 10:
                    result = "ﾋﾟﾗﾐｯﾄﾞｺﾝﾎﾞ";
                    break;
                case 11:
                    result = "ﾊﾟｰﾌｪｸﾄｶﾗｰ";
                    break;
                case 12:
                    result = "ﾅｲｽﾊｺﾞﾀｴ";
                    break;
                case 13:
                    result = "ｱｸｾﾝﾄｶﾗｰ";
                    break;
                case 14:
                    result = "ﾅｲｽｶﾗｰ";
                    break;
                case 15:
                    result = "ﾜﾋﾞｻﾋﾞｺﾝﾎﾞ";
                    break;
                case 16:
                    result = "ｸﾞﾚｲﾄｱﾗﾓｰﾄﾞ";
                    break;
                case 17:
                    result = "ｻﾞ･ｷﾝﾄｷ";
                    break;
                case 18:
                    result = "未使用です";
                    break;
                case 19:
                    result = "ﾓﾝﾌﾞﾗﾝｺﾝﾎﾞ";
                    break;
                case 20:
                    result = "ﾀﾞｲﾅﾐｯｸﾃﾞｺ";
                    break;
                case 21:
                    result = "ﾃﾞｺﾃﾞｺｼﾛｯﾌﾟ";
                    break;
                case 22:
                    result = "ﾌﾝﾜｰﾘｺﾝﾎﾞ";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Counts the nonzero entries of tempSweets.haveCombo_ and turns that count into a page
        /// total at five combos per page. The result is stored in the static
        /// SubForm.comboPageAmount_ instead of being returned.
        /// </summary>
        public static void CheckComboPageAmount(Sweets tempSweets)
        {
            int ownedComboCount = 0;
            int comboPages = 0;
            for (int i = 0; i < tempSweets.haveCombo_.Length; i++)
            {
                if (tempSweets.haveCombo_[i] != 0)
                {
                    ownedComboCount++;
                }
            }
            // This is ceiling division by five. For example, 12 owned combos give 12 / 5 = 2 with
            // remainder 2, so 3 pages, while 10 give exactly 2.
            comboPages = ownedComboCount / 5;
            if (ownedComboCount % 5 > 0)
            {
                comboPages++;
            }
            SubForm.comboPageAmount_ = comboPages;
            // An empty haveCombo_ or one with no owned combos yields 0 pages, and this check
            // raises it to 1.
            if (SubForm.comboPageAmount_ == 0)
            {
                SubForm.comboPageAmount_ = 1;
            }
            SubForm.comboPageAmount_ = 1;
        }
    }
}
