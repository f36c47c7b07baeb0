/*
 * Draws and advances the small indicators of the making screen: the banner that asks for the next
 * pick or shows the topping cost left, the closing remark, best-score flashes, the
 * recipe-discovery smoke, the combo counter, the calorie readout, the satisfaction gauge of the
 * judging phase and the sliding cloth. Most state lives in static fields of MakingForm and in the
 * Sweets singleton, so each Draw method reads what its matching Update or Set method changes.
 * Update methods count their timers down or up by one per call. Draw methods use the form's frame_
 * counter to blink or cycle sprite patterns. Some Draw methods also change state, such as saved
 * best scores, the combo count or calory_over.
 */
namespace form
{

    using System;
    using kairo.unity.ui;
    using kairo.unity.form;
    using kairo.unity.graph;
    using kairo.unity.util;
    using data;
    using game;
    using java.util;
    using main;

    public partial class MakingForm : MyFormBase
    {
        /// <summary>
        /// Draws the banner that asks for the next pick or shows the cost left. In category 1 and
        /// in the other categories it draws only when mode_ is 0. Category 4 draws whatever the
        /// mode.
        /// </summary>
        public void DrawNowToppingInfo(Graphics g)
        {
            // While dontShowTiyokoMessage_ is positive, the banner stays hidden unless
            // NoRestTopping returns true.
            if (dontShowTiyokoMessage_ > 0)
            {
                if (!this.NoRestTopping())
                {
                    return;
                }
            }
            // The font size is saved so it can be restored at the end. When Jp() is false the size
            // drops to 10 for the banner text.
            Font font = g.GetFont(null);
            int size = font.GetSize();
            if (!MyFormBase.Jp())
            {
                font.SetSize(10, true);
                g.SetFont(font);
            }
            int x = 122;
            int y = 168 + Y_ADJUST[12];
            // The unused part of the cost budget. For example, costMax_ 30 and costNow_ 12 give
            // 18. It is drawn only in the last branch, as a number image next to the label.
            int restCost = MakingForm.costMax_ - MakingForm.costNow_;
            if (MakingForm.selectCategory_ == 1)
            {
                if (this.mode_ == 0)
                {
                    AppData.resCom_.DrawSeb(g, (float)x, (float)y, 166, 1);
                    // With item 39 owned, at most one material on the sweet and no dish sauce yet,
                    // the label switches between two messages every 50 frames. frame_ 0 to 49
                    // shows the first message and 50 to 99 the second.
                    if (GameForm.CheckHaveItem(39) && Sweets.GetInstance().haveMaterial_.Size() <= 1 && !MakingForm.dishSauce_)
                    {
                        g.SetColor(AppData.COLOR_TEXT_BLACK);
                        if (this.frame_ / 50 % 2 == 0)
                        {
                            g.DrawString("ﾍﾞｰｽ菓子を選択", 126f, (float)(y + 4), 1);
                        }
                        else
                        {
                            g.DrawString("皿にｼﾛｯﾌﾟ可能", 126f, (float)(y + 4), 1);
                        }
                    }
                    else
                    {
                        g.SetColor(AppData.COLOR_TEXT_BLACK);
                        g.DrawString("ﾍﾞｰｽ菓子を選択", 126f, (float)(y + 4), 1);
                    }
                }
            }
            else if (MakingForm.selectCategory_ == 4)
            {
                // Category 4 draws a fixed label with sprite pattern 1, whatever mode_ is.
                AppData.resCom_.DrawSeb(g, (float)x, (float)y, 166, 1);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString("最後の仕上げ", 126f, (float)(y + 4), 1);
            }
            else if (this.mode_ == 0)
            {
                AppData.resCom_.DrawSeb(g, (float)x, (float)y, 166, 0);
                AppData.GetInstance().DrawNumImage(g, 120, (long)restCost, x + 71, y + 5);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString("ﾄｯﾋﾟﾝｸﾞ残り", 126f, (float)(y + 4), 1);
            }
            // Restores the saved size, so later text is not left at size 10.
            font.SetSize(size, true);
            g.SetFont(font);
        }

        /// <summary>
        /// Picks a closing remark from whichever of the three final scores is highest. A later
        /// score must be strictly greater to win, so ties go to the earlier one in the order
        /// appearance, taste, flavor.
        /// </summary>
        public string GetEndComment(Sweets sweets)
        {
            string result = string.Empty;
            int best = 0;
            int kind = 0;
            best = sweets.finalAppearance_;
            if (sweets.finalTaste_ > best)
            {
                best = sweets.finalTaste_;
                kind = 1;
            }
            if (sweets.finalFlavor_ > best)
            {
                best = sweets.finalFlavor_;
                kind = 2;
            }
            // Each kind has three tiers: 600 and up, 300 to 599, and below 300. For example,
            // appearance 250, taste 450 and flavor 450 pick taste, because flavor does not beat
            // 450, and use taste's middle message.
            switch (kind)
            {
                case 0:
                    if (best >= 600)
                    {
                        result = "はっ…うっとりしてしまいました。";
                    }
                    else if (best >= 300)
                    {
                        result = "見栄えが素晴らしいですね!!";
                    }
                    else
                    {
                        result = "なかなかのいい感じですね。";
                    }
                    break;
                case 1:
                    if (best >= 600)
                    {
                        result = "これはよだれが止まりません!!早く食べたいです。";
                    }
                    else if (best >= 300)
                    {
                        result = "とてもおいしそうですね!!";
                    }
                    else
                    {
                        result = "おいしそうですね。";
                    }
                    break;
                case 2:
                    if (best >= 600)
                    {
                        result = "ほぅ…芳醇な香りですね!!";
                    }
                    else if (best >= 300)
                    {
                        result = "ふんわり優しい香り…!!";
                    }
                    else
                    {
                        result = "甘い匂いがします。";
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Blinks the record sprite in 12-frame halves: frames 0 to 11 draw it and frames 12 to 23
        /// do not. Nothing is drawn while GetAllCookAmount returns 0.
        /// </summary>
        public static void DrawNewRecord(Graphics g, int x, int y, int frame)
        {
            if (AppData.GetInstance().GetAllCookAmount() == 0)
            {
                return;
            }
            if (frame / 12 % 2 == 0)
            {
                AppData.resCom_.DrawSeb(g, (float)x, (float)y, 171, 0);
            }
        }

        /// <summary>
        /// Compares the sweet's final scores with the bests kept in save ints 62, 63 and 64. When a
        /// score beats its best, the method raises the best and sets that score's static newRecord
        /// flag. It then flashes a marker beside each flagged row, 15 pixels apart. The saved best
        /// is raised here, so later frames no longer see the score as greater. Only the static
        /// flags keep the marker showing.
        /// </summary>
        public void DrawStatusNewRecord(Graphics g)
        {
            // In modes 1 and 2 the saved bests are neither compared nor updated.
            if (this.mode_ == 1)
            {
                return;
            }
            if (this.mode_ == 2)
            {
                return;
            }
            if (Sweets.GetInstance().finalAppearance_ > MyFormBase.apdat_.save_.ints[62])
            {
                MyFormBase.apdat_.save_.ints[62] = Sweets.GetInstance().finalAppearance_;
                MakingForm.newRecord_app = true;
            }
            if (Sweets.GetInstance().finalTaste_ > MyFormBase.apdat_.save_.ints[63])
            {
                MyFormBase.apdat_.save_.ints[63] = Sweets.GetInstance().finalTaste_;
                MakingForm.newRecord_tas = true;
            }
            if (Sweets.GetInstance().finalFlavor_ > MyFormBase.apdat_.save_.ints[64])
            {
                MyFormBase.apdat_.save_.ints[64] = Sweets.GetInstance().finalFlavor_;
                MakingForm.newRecord_fla = true;
            }
            if (MakingForm.newRecord_app)
            {
                MakingForm.DrawNewRecord(g, 27, 193 + MakingForm.Y_ADJUST[16], this.frame_);
            }
            if (MakingForm.newRecord_tas)
            {
                MakingForm.DrawNewRecord(g, 27, 208 + MakingForm.Y_ADJUST[16], this.frame_);
            }
            if (MakingForm.newRecord_fla)
            {
                MakingForm.DrawNewRecord(g, 27, 223 + MakingForm.Y_ADJUST[16], this.frame_);
            }
        }

        /// <summary>
        /// Each smoke puff is drawn three times: centred, and 30 pixels to the left and to the
        /// right, raised by 10. The pattern index changes every 5 counts as the timer falls. Timer
        /// 20 gives 3 - (19/5 % 4) = 0, timer 6 gives 2, and timer 1 gives 3.
        /// </summary>
        public void DrawEvolvedSmoke(Graphics g)
        {
            if (MakingForm.drawEvolvedSmoke_ > 0)
            {
                for (int i = 0; i < MakingForm.SMOKE_AMOUNT; i++)
                {
                    AppData.resEffect_.DrawSeb(g, (float)(MakingForm.evolvedSmoke_[i][0] - 30), (float)(MakingForm.evolvedSmoke_[i][1] - 10), 20, 3 - (MakingForm.drawEvolvedSmoke_ - 1) / 5 % 4);
                    AppData.resEffect_.DrawSeb(g, (float)(MakingForm.evolvedSmoke_[i][0] + 30), (float)(MakingForm.evolvedSmoke_[i][1] - 10), 20, 3 - (MakingForm.drawEvolvedSmoke_ - 1) / 5 % 4);
                    AppData.resEffect_.DrawSeb(g, (float)MakingForm.evolvedSmoke_[i][0], (float)MakingForm.evolvedSmoke_[i][1], 20, 3 - (MakingForm.drawEvolvedSmoke_ - 1) / 5 % 4);
                }
                // On the effect's last frame (timer 1), an explanation talk is pushed.
                // flag_list[47] then stays true, so the talk appears only the first time.
                if (MakingForm.drawEvolvedSmoke_ <= 1)
                {
                    if (!GameForm.flag_list[47])
                    {
                        base.Push(SubForm.MakeTalkForm("やりましたね!!<br>新しいレシピの発見ですよ!!\u0009いくつかの食材の組み合せで、新しいレシピを見つけることがあります。\u0009お菓子のおいしさもググっとアップして完成が楽しみですね!!"));
                        GameForm.flag_list[47] = true;
                    }
                }
            }
        }

        /// <summary>
        /// DrawEvolvedSmoke draws only while this timer is positive, so the effect lasts as many
        /// frames as the value the timer was set to.
        /// </summary>
        public void UpdateEvolvedSmoke()
        {
            if (MakingForm.drawEvolvedSmoke_ > 0)
            {
                MakingForm.drawEvolvedSmoke_--;
            }
        }

        /// <summary>
        /// Moves every smoke puff back to the same starting point, (34, 110).
        /// </summary>
        public static void ResetEvolvedSmoke()
        {
            for (int i = 0; i < MakingForm.SMOKE_AMOUNT; i++)
            {
                MakingForm.evolvedSmoke_[i][0] = 34;
                MakingForm.evolvedSmoke_[i][1] = 110;
            }
        }

        /// <summary>
        /// Draws useSkillHuman_ at its own position and frame, but only while useSkillBeforeWait_
        /// is 0 or more.
        /// </summary>
        public static void DrawSkillUseHuman(Graphics g)
        {
            if (MakingForm.useSkillBeforeWait_ >= 0)
            {
                Human human = MakingForm.useSkillHuman_;
                MakingForm.useSkillHuman_.Draw(g, (int)human.x_, (int)human.y_, human.frame_);
            }
        }

        /// <summary>
        /// Advances useSkillHuman_ only while exist_ is set. An exception from its Update is logged
        /// and not rethrown, so the frame goes on.
        /// </summary>
        public static void UpdateSkillUseHuman()
        {
            if (MakingForm.useSkillHuman_.exist_)
            {
                try
                {
                    MakingForm.useSkillHuman_.Update();
                }
                catch (Exception e)
                {
                    Log.Info(e);
                }
            }
        }

        /// <summary>
        /// Shows the combo count as a number image with a sprite beside it. Counts of 10 or more
        /// shift both 5 pixels to the right.
        /// </summary>
        public void DrawComboAmount(Graphics g)
        {
            if (MakingForm.comboAmountNow_ == 0)
            {
                return;
            }
            int drawYadjustPerMode = MakingForm.Y_ADJUST[11];
            if (MakingForm.comboAmountNow_ <= 9)
            {
                AppData.GetInstance().DrawNumImage(g, 93, (long)MakingForm.comboAmountNow_, 52, 66 + drawYadjustPerMode, 4);
                AppData.resEffect_.DrawSeb(g, 53f, (float)(67 + drawYadjustPerMode), 26, 0);
            }
            else
            {
                AppData.GetInstance().DrawNumImage(g, 93, (long)MakingForm.comboAmountNow_, 57, 66 + drawYadjustPerMode, 4);
                AppData.resEffect_.DrawSeb(g, 58f, (float)(67 + drawYadjustPerMode), 26, 0);
            }
            // The count is cleared only after it has been drawn this frame, once no combo popup
            // still exists. The number therefore stays up until its last popup is gone.
            if (this.GetComboAmount() == 0)
            {
                MakingForm.comboAmountNow_ = 0;
            }
        }

        /// <summary>
        /// okashiSetWaitAdvance_ is true while any material has not yet emitted its effect, while
        /// any combo popup exists, or while setAfterWait_ is positive. It is false only when none
        /// of these hold.
        /// </summary>
        public void CheckOkashiWait()
        {
            int count = 0;
            for (int i = 0; i < Sweets.GetInstance().haveMaterial_.Size(); i++)
            {
                if (!((Material)Sweets.GetInstance().haveMaterial_.ElementAt(i)).emitEffect_)
                {
                    count++;
                }
            }
            if (count > 0)
            {
                MakingForm.okashiSetWaitAdvance_ = true;
            }
            else
            {
                if (this.GetComboAmount() > 0)
                {
                    MakingForm.okashiSetWaitAdvance_ = true;
                }
                else
                {
                    MakingForm.okashiSetWaitAdvance_ = false;
                }
            }
            if (MakingForm.setAfterWait_ > 0)
            {
                MakingForm.okashiSetWaitAdvance_ = true;
            }
        }

        public void DrawCalory(Graphics g)
        {
            // calory_frame grows on every call, even in modes 1 and 2 where nothing is drawn, so
            // the easing time keeps running.
            MakingForm.calory_frame++;
            if (this.mode_ == 1)
            {
                return;
            }
            if (this.mode_ == 2)
            {
                return;
            }
            int yAdjust = MakingForm.Y_ADJUST[16];
            // With one material or none, the readout shows 0 and no warning text appears.
            if (Sweets.GetInstance().haveMaterial_.Size() <= 1)
            {
                AppData.GetInstance().DrawNumImage(g, 168, (long)0, 196, 209 + yAdjust, 4);
                return;
            }
            int currentCalory = Sweets.GetInstance().calory_;
            // The number drawn comes from Graph.Easing between before_calory and the current
            // calory_, driven by calory_frame.
            int shownCalory = Graph.Easing(MakingForm.before_calory, currentCalory, 10, MakingForm.calory_frame, 80);
            AppData.GetInstance().DrawNumImage(g, 168, (long)shownCalory, 196, 209 + yAdjust, 4);
            // The warning text appears only when a material of genre 3 is on the sweet.
            bool haveSpecialTopping = false;
            for (int i = 0; i < Sweets.GetInstance().haveMaterial_.Size(); i++)
            {
                if (((Material)Sweets.GetInstance().haveMaterial_.ElementAt(i)).genre_ == 3)
                {
                    haveSpecialTopping = true;
                    break;
                }
            }
            if (!haveSpecialTopping)
            {
                return;
            }
            // Warning tiers come from the remaining allowance. The casts truncate, so a limit of
            // 1005 gives thresholds 100, 201 and 301. With limit 1000, rest 150 falls under 200
            // and picks the third text, and rest 500 keeps the default text.
            string text = "まだいけます";
            int rest = Sweets.GetInstance().GetCaloryLimit() - currentCalory;
            int caloryLimit = Sweets.GetInstance().GetCaloryLimit();
            int limit10 = (int)((double)caloryLimit * 0.1);
            int limit20 = (int)((double)caloryLimit * 0.2);
            int limit30 = (int)((double)caloryLimit * 0.3);
            if (rest < 0)
            {
                // calory_over is set here when the limit is exceeded and is never cleared by this
                // method.
                Sweets.GetInstance().calory_over = true;
                text = "<co=ff0000>高ｶﾛﾘｰです";
            }
            else if (rest < limit10)
            {
                text = "そろそろ限界";
            }
            else if (rest < limit20)
            {
                text = "高ｶﾛﾘｰ注意";
            }
            else if (rest < limit30)
            {
                text = "まだいけます";
            }
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            // When Jp() is true the text is drawn at a point. Otherwise it is laid out in a 73 by
            // 11 box starting at x 145.
            if (MyFormBase.Jp())
            {
                g.DrawString2(MyFormBase.LF("10"), text, 183f, (float)(225 + yAdjust), 2);
            }
            else
            {
                TextLayout.Draw(MyFormBase.LF("10"), g, text, 145f, (float)(225 + yAdjust), 73f, 11f, AppData.COLOR_TEXT_BLACK, 0, 34);
            }
        }

        /// <summary>
        /// Draws the calorie limit at a fixed spot, without the Y_ADJUST offset that DrawCalory
        /// uses.
        /// </summary>
        public void DrawCaloryLimit(Graphics g)
        {
            int caloryLimit = Sweets.GetInstance().GetCaloryLimit();
            AppData.GetInstance().DrawNumImage(g, 168, (long)caloryLimit, 235, 220, 4);
        }

        /// <summary>
        /// Counts the combo popups whose exist_ is set. DrawComboAmount and CheckOkashiWait treat 0
        /// as meaning no combo is still on screen.
        /// </summary>
        public int GetComboAmount()
        {
            int count = 0;
            for (int i = 0; i < Sweets.GetInstance().comboPop_.Size(); i++)
            {
                if (((ComboPopup)Sweets.GetInstance().comboPop_.ElementAt(i)).exist_)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// makingMode_ is static, so every MakingForm shares it. CheckNunoFullOpen treats mode 0 as
        /// fully open.
        /// </summary>
        public static void ChangeMakingMode(int mode)
        {
            MakingForm.makingMode_ = mode;
        }

        public static int GetNowMode()
        {
            return MakingForm.makingMode_;
        }

        /// <summary>
        /// Clears used_ on every material in GameForm's deco, main, sauce and dish lists, so each
        /// one counts as unused again.
        /// </summary>
        public void AllMaterialUsedInit()
        {
            for (int i = 0; i < GameForm.availDeco_.Size(); i++)
            {
                ((Material)GameForm.availDeco_.ElementAt(i)).used_ = false;
            }
            for (int j = 0; j < GameForm.availMain_.Size(); j++)
            {
                ((Material)GameForm.availMain_.ElementAt(j)).used_ = false;
            }
            for (int k = 0; k < GameForm.availSauce_.Size(); k++)
            {
                ((Material)GameForm.availSauce_.ElementAt(k)).used_ = false;
            }
            for (int l = 0; l < GameForm.availDish_.Size(); l++)
            {
                ((Material)GameForm.availDish_.ElementAt(l)).used_ = false;
            }
        }

        /// <summary>
        /// Dims the screen area with a translucent black rectangle while the speech bubble is up.
        /// This happens only if save int 56 is 1 and alpha rectangles are supported.
        /// </summary>
        public void DrawBlindOrderNow(Graphics g)
        {
            // The fill between SetRenderMode(1, 80, 175) and SetRenderMode(0, 255, 0) is drawn
            // blended. The reset keeps later drawing on this Graphics opaque.
            if (MakingForm.D_Chara_1.dendouFukidashiFrame_ > 0 && AppData.GetInstance().save_.ints[56] == 1 && AppData.alphaRectPossible_)
            {
                if (AppData.GetInstance().save_.ints[56] == 1 && AppData.alphaRectPossible_)
                {
                    g.SetRenderMode(1, 80, 175);
                }
                g.SetColor(0, 0, 0);
                g.FillRect(0f, (float)(29 + MakingForm.Y_ADJUST[16]), 124f, 147f);
                if (AppData.GetInstance().save_.ints[56] == 1 && AppData.alphaRectPossible_)
                {
                    g.SetRenderMode(0, 255, 0);
                }
            }
        }

        /// <summary>
        /// Ends the judged sweet's display. The slide returns to 0 with accel 1, the eating wait
        /// turns on, the red flash and effect drawing turn off, and the bubble is cleared by
        /// passing -1 three times.
        /// </summary>
        public void DendouOkashiFinish()
        {
            this.slide_x = 0;
            this.slide_accel = 1;
            MakingForm.dendou_eat_wait = true;
            MakingForm.redFlash_ = false;
            MakingForm.D_Chara_1.SetDendouFukidashi(-1, -1, -1);
            this.drawEffect_ = false;
            MakingForm.eraseDendouSweets_ = false;
        }

        /// <summary>
        /// Draws the satisfaction gauge as a framed bar whose fill is proportional to
        /// dendou_manzoku_gauge out of 396, with a red line at dendouNowBorder_. Nothing is drawn
        /// while dendouSaitenFrame_ is -1.
        /// </summary>
        public void DrawManzokuGauge(Graphics g)
        {
            if (MakingForm.dendouSaitenFrame_ == -1)
            {
                return;
            }
            int originX = g.GetOriginX();
            int originY = g.GetOriginY();
            // x is set absolutely to 3, and y is offset from the caller's origin. The saved origin
            // is restored at the end, so drawing after this call is unaffected.
            g.SetOrigin(3f, (float)(originY + 12 + MakingForm.Y_ADJUST[16]));
            int shakeX = 0;
            int shakeY = 0;
            // While the shake counter is positive, the bar is offset by values from
            // AppData.Random(2).
            if (MakingForm.dendou_manzoku_gauge_bure > 0)
            {
                shakeX = AppData.Random(2);
                shakeY = AppData.Random(2);
            }
            int width = 78;
            int height = 123;
            int left = 20 + shakeX;
            int top = 32 + shakeY;
            g.SetColor(121, 57, 55);
            g.FillRect((float)left, (float)top, (float)width, (float)height);
            g.SetColor(243, 242, 227);
            g.FillRect((float)(left + 2), (float)(top + 2), (float)(width - 4), (float)(height - 4));
            int fillX = left + 2;
            int bottom = top + height - 2;
            int fillWidth = width - 4;
            // Worked example: gauge 198 gives 119*100*198/396/100 = 59 pixels, half of the
            // 119-pixel inner height, and percent = 50.
            int fillHeight = (height - 4) * 100 * MakingForm.dendou_manzoku_gauge / 396 / 100;
            int percent = 100 * MakingForm.dendou_manzoku_gauge / 396;
            // As percent goes from 0 to 100, the hue argument falls from 200 to 50 and the value
            // rises from 155 to 255. At 50 percent they are 125 and 205.
            double[] rgb = MyFormBase.apdat_.HSV2RGB(200.0 - (double)percent * 1.5, 200.0, (double)(155 + percent));
            int red = (int)rgb[0];
            int green = (int)rgb[1];
            int blue = (int)rgb[2];
            // While shaking, each channel rises by 30 per remaining count, up to 90 right after
            // AddDendouManzokuGauge sets 3. The channels are then clamped to 255.
            if (MakingForm.dendou_manzoku_gauge_bure > 0)
            {
                red += MakingForm.dendou_manzoku_gauge_bure * 30;
                green += MakingForm.dendou_manzoku_gauge_bure * 30;
                blue += MakingForm.dendou_manzoku_gauge_bure * 30;
            }
            if (red > 255)
            {
                red = 255;
            }
            if (green > 255)
            {
                green = 255;
            }
            if (blue > 255)
            {
                blue = 255;
            }
            g.SetColor(red, green, blue);
            // borderHeight scales the full 123 height, not the inner 119. Once the gauge reaches
            // the border, the fill is raised to at least the line's height so it never shows below
            // it.
            int borderHeight = height * MakingForm.dendouNowBorder_ / 396;
            if (MakingForm.dendouNowBorder_ <= MakingForm.dendou_manzoku_gauge && fillHeight < borderHeight)
            {
                fillHeight = borderHeight;
            }
            // At the cap of 396 the fill covers the whole inner height, whatever the rounding
            // above gave.
            if (MakingForm.dendou_manzoku_gauge >= 396)
            {
                fillHeight = height - 4;
            }
            g.FillRect((float)fillX, (float)(bottom - fillHeight), (float)fillWidth, (float)fillHeight);
            int y = bottom - borderHeight;
            g.SetColor(255, 0, 0);
            g.DrawLine(10f, (float)(y + 1), 108f, (float)(y + 1), 1f);
            // Past the border, a sprite bobs 0, 1, 2, 1 pixels in 20-frame steps. Its pattern is 2
            // when manzokuFrame_ is below 1, 1 when below 2, and 3 otherwise. At the cap a
            // different sprite is used. Three sparkles switch pattern every 6 frames.
            if (MakingForm.dendou_manzoku_gauge >= MakingForm.dendouNowBorder_)
            {
                int theta = 0;
                if (MakingForm.manzokuFrame_ < 1)
                {
                    theta = 2;
                }
                else if (MakingForm.manzokuFrame_ < 2)
                {
                    theta = 1;
                }
                else
                {
                    theta = 3;
                }
                int bounce = 0;
                if (this.frame_ / 20 % 4 == 0)
                {
                    bounce = 0;
                }
                else if (this.frame_ / 20 % 4 == 1)
                {
                    bounce = 1;
                }
                else if (this.frame_ / 20 % 4 == 2)
                {
                    bounce = 2;
                }
                else if (this.frame_ / 20 % 4 == 3)
                {
                    bounce = 1;
                }
                if (MakingForm.dendou_manzoku_gauge >= 396)
                {
                    AppData.resEffect_.DrawSeb(g, -3f, (float)(73 + bounce), 74, 0);
                }
                else
                {
                    AppData.resEffect_.DrawSeb(g, 16f, (float)(73 + bounce), 67, theta);
                }
                AppData.resEffect_.DrawSeb(g, 30f, 40f, 0, this.frame_ / 6 % 2);
                AppData.resEffect_.DrawSeb(g, 100f, 100f, 0, this.frame_ / 6 % 2);
                AppData.resEffect_.DrawSeb(g, 10f, 130f, 0, this.frame_ / 6 % 2);
            }
            g.SetOrigin((float)originX, (float)originY);
        }

        /// <summary>
        /// Lowers the shake counter by one per call, down to 0. Each count left shakes and
        /// brightens the gauge bar.
        /// </summary>
        public static void UpdateDendouManzokuGauge()
        {
            if (MakingForm.dendou_manzoku_gauge_bure > 0)
            {
                MakingForm.dendou_manzoku_gauge_bure--;
            }
        }

        /// <summary>
        /// Adds to the gauge, clamps it at 396, starts a 3-count shake and records an up effect.
        /// For example, gauge 380 plus 30 stores 396.
        /// </summary>
        public static void AddDendouManzokuGauge(int add)
        {
            MakingForm.dendou_manzoku_gauge += add;
            MakingForm.dendou_manzoku_gauge_bure = 3;
            if (MakingForm.dendou_manzoku_gauge >= 396)
            {
                MakingForm.dendou_manzoku_gauge = 396;
            }
            MakingForm.SetDendouUpEffect(add);
        }

        /// <summary>
        /// Takes the first free slot (value -1), starts its timer at 1 and stores the amount. When
        /// no slot is free, the effect is not recorded.
        /// </summary>
        public static void SetDendouUpEffect(int add)
        {
            for (int i = 0; i < MakingForm.dendouUpEffect_.Length; i++)
            {
                if (MakingForm.dendouUpEffect_[i] == -1)
                {
                    MakingForm.dendouUpEffect_[i] = 1;
                    MakingForm.dendouUpSize_[i] = add;
                    break;
                }
            }
        }

        /// <summary>
        /// Advances each active slot and frees both arrays' entries when the timer reaches 30. A
        /// slot started at 1 therefore lives for 29 updates.
        /// </summary>
        public static void UpdateDendouUpEffect()
        {
            for (int i = 0; i < MakingForm.dendouUpEffect_.Length; i++)
            {
                if (MakingForm.dendouUpEffect_[i] != -1)
                {
                    MakingForm.dendouUpEffect_[i]++;
                }
                if (MakingForm.dendouUpEffect_[i] >= 30)
                {
                    MakingForm.dendouUpEffect_[i] = -1;
                    MakingForm.dendouUpSize_[i] = -1;
                }
            }
        }

        public static void DrawDendouUpEffect(Graphics g)
        {
        }

        /// <summary>
        /// The blend arguments depend on the shake counter. Count 1 passes 170 and 85, and count 0
        /// passes 85 and 170. The background is drawn at most once, when any slot is active,
        /// clipped to the screen area, with its pattern changing every 2 frames.
        /// </summary>
        public void DrawDendouUpBack(Graphics g)
        {
            g.SetRenderMode(1, 255 - (2 - MakingForm.dendou_manzoku_gauge_bure) * 85, (2 - MakingForm.dendou_manzoku_gauge_bure) * 85);
            for (int i = 0; i < MakingForm.dendouUpEffect_.Length; i++)
            {
                if (MakingForm.dendouUpEffect_[i] != -1)
                {
                    int pattern = this.frame_ / 2 % 4;
                    g.SetClip(0f, (float)(29 + MakingForm.Y_ADJUST[11]), 124f, 152f);
                    AppData.resEffect_.DrawSeb(g, 0f, 29f, 72, pattern);
                    g.ClearClip();
                    break;
                }
            }
            g.SetRenderMode(0, 255, 0);
        }

        /// <summary>
        /// Resets only the fill level. The shake counter and up-effect slots keep their values.
        /// </summary>
        public static void InitDendouManzokuGauge()
        {
            MakingForm.dendou_manzoku_gauge = 0;
        }

        /// <summary>
        /// The cloth is drawn further left as nunoZureX_ grows: 0 covers the screen, and 130 counts
        /// as fully open.
        /// </summary>
        public static void DrawScreenNuno(Graphics g)
        {
            AppData.resCom_.DrawSeb(g, (float)(-36 - MakingForm.nunoZureX_), (float)(29 + MakingForm.Y_ADJUST[16]), 229);
        }

        /// <summary>
        /// Both waits are countdowns. Values above 1 drop by one per call. At 1 the cloth moves by
        /// an accelerating step each call until it passes its end (130 open, 0 closed). It is then
        /// clamped, the wait is set to -1 to stop, and the acceleration is reset. Starting from
        /// accel 0, the steps 0+1+...+16 = 136 pass 130 on the 17th moving call. The acceleration
        /// wraps to 0 after exceeding 20.
        /// </summary>
        public static void UpdateScreenNuno()
        {
            if (MakingForm.nunoOpenWait_ > 0)
            {
                if (MakingForm.nunoOpenWait_ == 1)
                {
                    MakingForm.nunoZureX_ += MakingForm.nunoZureAccel_;
                    MakingForm.nunoZureAccel_++;
                    if (MakingForm.nunoZureAccel_ > 20)
                    {
                        MakingForm.nunoZureAccel_ = 0;
                    }
                    if (MakingForm.nunoZureX_ > 130)
                    {
                        MakingForm.nunoZureX_ = 130;
                        MakingForm.nunoOpenWait_ = -1;
                        MakingForm.nunoZureAccel_ = 0;
                    }
                }
                else
                {
                    MakingForm.nunoOpenWait_--;
                }
            }
            if (MakingForm.nunoCloseWait_ > 0)
            {
                if (MakingForm.nunoCloseWait_ == 1)
                {
                    MakingForm.nunoZureX_ -= MakingForm.nunoZureAccel_;
                    MakingForm.nunoZureAccel_++;
                    if (MakingForm.nunoZureAccel_ > 20)
                    {
                        MakingForm.nunoZureAccel_ = 0;
                    }
                    if (MakingForm.nunoZureX_ < 0)
                    {
                        MakingForm.nunoZureX_ = 0;
                        MakingForm.nunoCloseWait_ = -1;
                        MakingForm.nunoZureAccel_ = 0;
                    }
                }
                else
                {
                    MakingForm.nunoCloseWait_--;
                }
            }
        }

        public bool CheckNunoFullOpen()
        {
            // In mode 0 the cloth counts as open regardless of nunoZureX_.
            return MakingForm.GetNowMode() == 0 || MakingForm.nunoZureX_ >= 130;
        }

        /// <summary>
        /// A wait of 1 starts moving on the next update, and larger values delay the start. 0 or
        /// less starts nothing.
        /// </summary>
        public static void SetNunoOpen(int wait)
        {
            MakingForm.nunoOpenWait_ = wait;
        }

        /// <summary>
        /// Closing is refused once dendouJudgeNowStage_ has reached dendouJudgeMax_.
        /// </summary>
        public static void SetNunoClose(int wait)
        {
            if (MakingForm.dendouJudgeNowStage_ >= MakingForm.dendouJudgeMax_)
            {
                return;
            }
            MakingForm.nunoCloseWait_ = wait;
        }
    }

}
