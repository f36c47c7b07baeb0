/*
 * Draws the sweets enhancement screen and the three-row list of enhancement courses, plus small
 * drawing helpers and setup for a fixed set of 30 explosion-effect slots. DrawKyoukaRecipe reads
 * the enhancement fields: the points already applied (firstKyouka*), the points being added
 * (recipeKyoukaGauge*) and tempKyoukaSweets. It draws gauges, previews and touch regions from
 * them, and stores the computed stat bonuses in kyoukaUpVolume, kyoukaUpTaste and kyoukaUpFlavor.
 * DrawSelectKyoukaCourse reads the static needPoint and needMakePoint arrays, so SetNP and SetNMP
 * must fill them before that screen is drawn. Touch regions are registered again on every draw
 * call, with their positions tied to frame_.
 */
namespace form
{
    using kairo.unity.surface;
    using kairo.unity.ui;
    using main;

    public partial class SubForm : MyFormBase, java.lang.JRunnable
    {
        /// <summary>
        /// Draws one frame of the enhancement screen and recomputes the kyoukaUp* bonus fields as a
        /// side effect. The caller's origin is saved first and restored just before EndWindow, so
        /// all coordinates in between are relative to the centered panel.
        /// </summary>
        public void DrawKyoukaRecipe(kairo.unity.ui.Graphics g)
        {
            int originX = g.GetOriginX();
            int originY = g.GetOriginY();
            // Centers the 0x111 (273) pixel tall panel vertically, with x left at 0 for the
            // background strip. For example, a game height of 320 gives (320 - 273) / 2 = 23.
            int num3 = (view_.GetGameHeight() - 0x111) / 2;
            g.SetOrigin(0f, (float)num3);
            int num4 = 6;
            // The clip extends num4 (6) pixels above and below the panel, so the scrolling
            // background covers a slightly taller band than the window.
            g.SetClip(0f, (float)-num4, 240f, (float)(0x111 + (2 * num4)));
            // Unary minus binds before the division, so for a non-negative frame_ the offset runs
            // from 0 down to -63 and moves one pixel every 3 frames. For example, frame_ 200 gives
            // -66 % 64 = -2.
            int num5 = -this.frame_ / 3 % 0x40;
            main.AppData.resEffect_.DrawSeb(g, (float)num5, (float)(num5 - num4), 0x5e, 0);
            g.ClearClip();
            view_.BeginWindow(g);
            // Second origin, taken after BeginWindow, centers a 240 by 273 panel. Every coordinate
            // from here to the end of the method is relative to this corner.
            int x = (view_.GetGameWidth() - 240) / 2;
            int y = (view_.GetGameHeight() - 0x111) / 2;
            g.SetOrigin((float)x, (float)y);
            int num9 = 0x2d;
            MyFormBase.apdat_.DrawWindow(g, 0xde, 190, 10 + num9, MyFormBase.LT("<0>の強化", tempKyoukaSweets.name_));
            int num10 = 0x23;
            main.AppData.resCom_.DrawSeb(g, 13f, (float)(0x40 + num10), 0x138);
            int num11 = 0x7b;
            int num12 = 0xc6;
            int num13 = 0x7b;
            int num14 = 0xc6;
            int num15 = 0x7b;
            int num16 = 0xc6;
            // Row baselines for the three stat gauges are at y 105, 135 and 165. num20 (126) is
            // the x anchor used for every number printed in the rows below.
            int num17 = 0x69;
            int num18 = 0x87;
            int num19 = 0xa5;
            int num20 = 0x7e;
            // Points already applied are drawn first with variant 1 of sprite 0x139, one cell
            // every 6 pixels starting at x 148.
            for (int i = 0; i < firstKyoukaVolume_; i++)
            {
                main.AppData.resCom_.DrawSeb(g, (float)(0x94 + (i * 6)), (float)(num17 + 1), 0x139, 1);
            }
            for (int j = 0; j < firstKyoukaTaste_; j++)
            {
                main.AppData.resCom_.DrawSeb(g, (float)(0x94 + (j * 6)), (float)(num18 + 1), 0x139, 1);
            }
            for (int k = 0; k < firstKyoukaFlavor_; k++)
            {
                main.AppData.resCom_.DrawSeb(g, (float)(0x94 + (k * 6)), (float)(num19 + 1), 0x139, 1);
            }
            // Points being added continue right after the applied ones, using the default variant.
            // For example, 2 applied and 3 added points give variant-1 cells at x 148 and 154 and
            // default cells at 160, 166 and 172.
            for (int m = firstKyoukaVolume_; m < (firstKyoukaVolume_ + recipeKyoukaGaugeVolume_); m++)
            {
                main.AppData.resCom_.DrawSeb(g, (float)(0x94 + (m * 6)), (float)(num17 + 1), 0x139);
            }
            for (int n = firstKyoukaTaste_; n < (firstKyoukaTaste_ + recipeKyoukaGaugeTaste_); n++)
            {
                main.AppData.resCom_.DrawSeb(g, (float)(0x94 + (n * 6)), (float)(num18 + 1), 0x139);
            }
            for (int num24 = firstKyoukaFlavor_; num24 < (firstKyoukaFlavor_ + recipeKyoukaGaugeFlavor_); num24++)
            {
                main.AppData.resCom_.DrawSeb(g, (float)(0x94 + (num24 * 6)), (float)(num19 + 1), 0x139);
            }
            // Arrow touch regions for the gauge rows sit at x 123 and 198. (frame_ % 20) / 5
            // cycles 0 to 3 and steps every 5 frames, so left arrows drift up to 3 pixels left and
            // right arrows up to 3 right. Both arrows in a row share one ID (0x20000 plus the
            // row), and only their ExtendValues argument tells them apart.
            surface.GameView.AddTouch(g, 0x1a, num11 - ((this.frame_ % 20) / 5), num17, 30, 15, 0x20000, kairo.unity.surface.TouchOption.Create(4).ExtendValues(0x10010).Margin(7, 7, 7, 7));
            surface.GameView.AddTouch(g, 0x19, num12 + ((this.frame_ % 20) / 5), num17, 30, 15, 0x20000, kairo.unity.surface.TouchOption.Create(4).ExtendValues(0x10012).Margin(7, 7, 7, 7));
            surface.GameView.AddTouch(g, 0x1a, num13 - ((this.frame_ % 20) / 5), num18, 30, 15, 0x20001, kairo.unity.surface.TouchOption.Create(4).ExtendValues(0x10010).Margin(7, 7, 7, 7));
            surface.GameView.AddTouch(g, 0x19, num14 + ((this.frame_ % 20) / 5), num18, 30, 15, 0x20001, kairo.unity.surface.TouchOption.Create(4).ExtendValues(0x10012).Margin(7, 7, 7, 7));
            surface.GameView.AddTouch(g, 0x1a, num15 - ((this.frame_ % 20) / 5), num19, 30, 15, 0x20002, kairo.unity.surface.TouchOption.Create(4).ExtendValues(0x10010).Margin(7, 7, 7, 7));
            surface.GameView.AddTouch(g, 0x19, num16 + ((this.frame_ % 20) / 5), num19, 30, 15, 0x20002, kairo.unity.surface.TouchOption.Create(4).ExtendValues(0x10012).Margin(7, 7, 7, 7));
            int num25 = 0x91;
            int num26 = 0x91;
            int num27 = 0x91;
            int num28 = 0xbf;
            int num29 = 0xda;
            int num30 = 0xf5;
            int num34 = 0xbf;
            int num35 = 0xda;
            int num36 = 0xf5;
            // The lower three rows register 20 by 20 regions 2 pixels above each row's y, with IDs
            // 0x20003 to 0x20005. Every left arrow uses num11 and every right arrow uses num12 for
            // its x.
            surface.GameView.AddTouch(g, 0x1a, num11 - ((this.frame_ % 20) / 5), num28 - 2, 20, 20, 0x20003, kairo.unity.surface.TouchOption.Create().ExtendValues(0x10010).Margin(7, 7, 7, 7));
            surface.GameView.AddTouch(g, 0x19, num12 + ((this.frame_ % 20) / 5), num34 - 2, 20, 20, 0x20003, kairo.unity.surface.TouchOption.Create().ExtendValues(0x10012).Margin(7, 7, 7, 7));
            surface.GameView.AddTouch(g, 0x1a, num11 - ((this.frame_ % 20) / 5), num29 - 2, 20, 20, 0x20004, kairo.unity.surface.TouchOption.Create().ExtendValues(0x10010).Margin(7, 7, 7, 7));
            surface.GameView.AddTouch(g, 0x19, num12 + ((this.frame_ % 20) / 5), num35 - 2, 20, 20, 0x20004, kairo.unity.surface.TouchOption.Create().ExtendValues(0x10012).Margin(7, 7, 7, 7));
            surface.GameView.AddTouch(g, 0x1a, num11 - ((this.frame_ % 20) / 5), num30 - 2, 20, 20, 0x20005, kairo.unity.surface.TouchOption.Create().ExtendValues(0x10010).Margin(7, 7, 7, 7));
            surface.GameView.AddTouch(g, 0x19, num12 + ((this.frame_ % 20) / 5), num36 - 2, 20, 20, 0x20005, kairo.unity.surface.TouchOption.Create().ExtendValues(0x10012).Margin(7, 7, 7, 7));
            // Track sprites for the sweetness, texture and temperature sliders start 1 pixel left
            // of and 4 pixels above each row's coordinates.
            main.AppData.resCom_.DrawSeb(g, (float)(num25 - 1), (float)(num28 - 4), 0x151, 0);
            main.AppData.resCom_.DrawSeb(g, (float)(num26 - 1), (float)(num29 - 4), 0x151, 0);
            main.AppData.resCom_.DrawSeb(g, (float)(num27 - 1), (float)(num30 - 4), 0x151, 0);
            // Marker position is the stored amount plus the pending change, at 6 pixels per step.
            // For example, kyoukaAmountSweet_ 3 and recipeKyoukaGaugeSweet_ -1 give 2, so x = 144
            // + 12 + 32 = 188 and y = 187 + 7 = 194.
            int num37 = tempKyoukaSweets.kyoukaAmountSweet_ + recipeKyoukaGaugeSweet_;
            int num38 = tempKyoukaSweets.kyoukaAmountTex_ + recipeKyoukaGaugeTex_;
            int num39 = tempKyoukaSweets.kyoukaAmountTemper_ + recipeKyoukaGaugeTemper_;
            // The marker uses variant 1 when that row has no pending change and variant 2 when it
            // has one.
            int num40 = 1;
            int num41 = 1;
            int num42 = 1;
            if (recipeKyoukaGaugeSweet_ != 0)
            {
                num40 = 2;
            }
            if (recipeKyoukaGaugeTex_ != 0)
            {
                num41 = 2;
            }
            if (recipeKyoukaGaugeTemper_ != 0)
            {
                num42 = 2;
            }
            main.AppData.resCom_.DrawSeb(g, (float)((num25 - 1) + (num37 * 6) + 0x20), (float)((num28 - 4) + 7), 0x151, num40);
            main.AppData.resCom_.DrawSeb(g, (float)((num26 - 1) + (num38 * 6) + 0x20), (float)((num29 - 4) + 7), 0x151, num41);
            main.AppData.resCom_.DrawSeb(g, (float)((num27 - 1) + (num39 * 6) + 0x20), (float)((num30 - 4) + 7), 0x151, num42);
            int appearance = tempKyoukaSweets.finalAppearance_;
            int taste = tempKyoukaSweets.finalTaste_;
            int flavor = tempKyoukaSweets.finalFlavor_;
            // The final stats are scaled by the product magnification and then capped at the
            // parameter limit before any bonus is added. The bonus below is therefore based on the
            // capped value.
            appearance = (int)(appearance * GameForm.GetProductMag());
            taste = (int)(taste * GameForm.GetProductMag());
            flavor = (int)(flavor * GameForm.GetProductMag());
            if (appearance > MyFormBase.apdat_.GetParamLimit())
            {
                appearance = MyFormBase.apdat_.GetParamLimit();
            }
            if (taste > MyFormBase.apdat_.GetParamLimit())
            {
                taste = MyFormBase.apdat_.GetParamLimit();
            }
            if (flavor > MyFormBase.apdat_.GetParamLimit())
            {
                flavor = MyFormBase.apdat_.GetParamLimit();
            }
            // These fields are overwritten on every draw, so they always hold the values of the
            // most recently drawn frame.
            kyoukaUpVolume = 0;
            kyoukaUpTaste = 0;
            kyoukaUpFlavor = 0;
            // The bonus rate is 3% per point, counting applied and pending points together. For
            // example, appearance 200 with 2 applied and 3 pending points gives (int)(200 * 0.15)
            // = 30.
            double num43 = 0.03 * (recipeKyoukaGaugeVolume_ + firstKyoukaVolume_);
            double num44 = 0.03 * (recipeKyoukaGaugeTaste_ + firstKyoukaTaste_);
            double num45 = 0.03 * (recipeKyoukaGaugeFlavor_ + firstKyoukaFlavor_);
            kyoukaUpVolume = (int)(appearance * num43);
            kyoukaUpTaste = (int)(taste * num44);
            kyoukaUpFlavor = (int)(flavor * num45);
            // The preview delta counts only the pending points, so with the same numbers it shows
            // (int)(200 * 0.09) = 18. Truncation can make it 0 even when points are pending, for
            // example 1 point on a stat of 10.
            double num52 = 0.03 * recipeKyoukaGaugeVolume_;
            double num53 = 0.03 * recipeKyoukaGaugeTaste_;
            double num54 = 0.03 * recipeKyoukaGaugeFlavor_;
            int num55 = (int)(appearance * num52);
            int num56 = (int)(taste * num53);
            int num57 = (int)(flavor * num54);
            // If the stat plus its bonus passes the limit, the bonus is cut by the overshoot so
            // the sum equals the limit exactly. For example, 200 + 30 with a limit of 220 leaves
            // kyoukaUpVolume at 20 and a shown value of 220.
            int num58 = appearance + kyoukaUpVolume;
            int num59 = taste + kyoukaUpTaste;
            int num60 = flavor + kyoukaUpFlavor;
            if (num58 > MyFormBase.apdat_.GetParamLimit())
            {
                kyoukaUpVolume -= num58 - MyFormBase.apdat_.GetParamLimit();
                num58 = MyFormBase.apdat_.GetParamLimit();
            }
            if (num59 > MyFormBase.apdat_.GetParamLimit())
            {
                kyoukaUpTaste -= num59 - MyFormBase.apdat_.GetParamLimit();
                num59 = MyFormBase.apdat_.GetParamLimit();
            }
            if (num60 > MyFormBase.apdat_.GetParamLimit())
            {
                kyoukaUpFlavor -= num60 - MyFormBase.apdat_.GetParamLimit();
                num60 = MyFormBase.apdat_.GetParamLimit();
            }
            int num61 = num55;
            int num62 = num56;
            int num63 = num57;
            // The delta labels are drawn only while (frame_ / 10) is even, so they blink 10 frames
            // on and 10 frames off.
            if ((this.frame_ / 10) % 2 == 0)
            {
                if (num61 != 0)
                {
                    g.SetColor(main.AppData.COLOR_TEXT_WHITE);
                    // Outlined text: four white copies offset by one pixel in each direction, then
                    // the blue text on top. The label sits 11 pixels below the value line.
                    g.DrawString("+" + num61, (float)(num20 + 1), (float)(num17 + 2 + 11), 4);
                    g.DrawString("+" + num61, (float)(num20 - 1), (float)(num17 + 2 + 11), 4);
                    g.DrawString("+" + num61, (float)num20, (float)((num17 + 2 + 11) + 1), 4);
                    g.DrawString("+" + num61, (float)num20, (float)((num17 + 2 + 11) - 1), 4);
                    g.SetColor(main.AppData.COLOR_TEXT_BLUE);
                    g.DrawString("+" + num61, (float)num20, (float)(num17 + 2 + 11), 4);
                }
                if (num62 != 0)
                {
                    g.SetColor(main.AppData.COLOR_TEXT_WHITE);
                    g.DrawString("+" + num62, (float)(num20 + 1), (float)(num18 + 2 + 11), 4);
                    g.DrawString("+" + num62, (float)(num20 - 1), (float)(num18 + 2 + 11), 4);
                    g.DrawString("+" + num62, (float)num20, (float)((num18 + 2 + 11) + 1), 4);
                    g.DrawString("+" + num62, (float)num20, (float)((num18 + 2 + 11) - 1), 4);
                    g.SetColor(main.AppData.COLOR_TEXT_BLUE);
                    g.DrawString("+" + num62, (float)num20, (float)(num18 + 2 + 11), 4);
                }
                if (num63 != 0)
                {
                    g.SetColor(main.AppData.COLOR_TEXT_WHITE);
                    g.DrawString("+" + num63, (float)(num20 + 1), (float)(num19 + 2 + 11), 4);
                    g.DrawString("+" + num63, (float)(num20 - 1), (float)(num19 + 2 + 11), 4);
                    g.DrawString("+" + num63, (float)num20, (float)((num19 + 2 + 11) + 1), 4);
                    g.DrawString("+" + num63, (float)num20, (float)((num19 + 2 + 11) - 1), 4);
                    g.SetColor(main.AppData.COLOR_TEXT_BLUE);
                    g.DrawString("+" + num63, (float)num20, (float)(num19 + 2 + 11), 4);
                }
            }
            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            // The stat value turns green only when the preview delta is non-zero. A row whose
            // pending points truncate to a zero delta keeps the plain black value.
            if (num61 != 0)
            {
                this.DrawGreenBoldString(g, num58 + "", num20, (num17 + 2) + 0, 4);
            }
            else
            {
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                g.DrawString((long)num58, (float)num20, (float)(num17 + 2), 4);
            }
            if (num62 != 0)
            {
                this.DrawGreenBoldString(g, num59 + "", num20, (num18 + 2) + 0, 4);
            }
            else
            {
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                g.DrawString((long)num59, (float)num20, (float)(num18 + 2), 4);
            }
            if (num63 != 0)
            {
                this.DrawGreenBoldString(g, num60 + "", num20, (num19 + 2) + 0, 4);
            }
            else
            {
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                g.DrawString((long)num60, (float)num20, (float)(num19 + 2), 4);
            }
            int num64 = 0;
            int num65 = -1;
            int num66 = 0xc2;
            int num67 = 0xdd;
            int num68 = 0xf8;
            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            // Fixed row labels at x 23, aligned with the three lower rows (0xc0, 0xdb, 0xf6).
            g.DrawString(LF("8,-3,+3"), "甘さ", 23f, (float)0xc0, 1);
            g.DrawString(LF("8,-3,+3"), "食感", 23f, (float)0xdb, 1);
            g.DrawString(LF("8,-3,+3"), "温度℃", 23f, (float)0xf6, 1);
            // The sweetness and texture shown are the stored values plus the pending change. These
            // sums select the descriptive text and icon.
            int num69 = tempKyoukaSweets.sweet_ + recipeKyoukaGaugeSweet_;
            int num70 = tempKyoukaSweets.tex_ + recipeKyoukaGaugeTex_;
            // The font size is set to 10 only for the two description strings. It is set back with
            // SetSize(0) before the icons and numbers are drawn.
            kairo.unity.ui.Font font = g.GetFont(null);
            font.SetSize(10, true);
            g.SetFont(font);
            g.DrawString(LF("8,+5,+1"), data.Sweets.GetSweetInfo(num69), 85f, (float)num66, 2);
            g.DrawString(LF("8,+5,+1"), data.Sweets.GetTexInfo(num70), 85f, (float)num67, 2);
            font.SetSize(0, true);
            g.SetFont(font);
            // The icon sits 2 pixels further right when MyFormBase.Jp() is false.
            if (MyFormBase.Jp())
            {
                data.Sweets.DrawSweetIcon(g, num69, 0x36, num66);
            }
            else
            {
                data.Sweets.DrawSweetIcon(g, num69, 0x38, num66);
            }
            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            if (recipeKyoukaGaugeSweet_ != 0)
            {
                this.DrawGreenBoldString(g, num69 + "", num20, ((num66 + num65) + 0), 4);
            }
            else
            {
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                // num65 (-1) lifts the value one pixel. The green branch uses the same position,
                // so both variants line up.
                g.DrawString(LF(",+2"), (long)num69, (float)num20, (float)(num66 + num65), 4);
            }
            if ((this.frame_ / 10) % 2 == 0)
            {
                // A positive change is shown as "+n" in blue. A negative change is drawn as a
                // number, so it carries its own minus sign, in red. A zero change draws nothing.
                if (recipeKyoukaGaugeSweet_ > 0)
                {
                    g.SetColor(main.AppData.COLOR_TEXT_WHITE);
                    g.DrawString("+" + recipeKyoukaGaugeSweet_, (float)(num20 + 1), (float)(((num66 + 11) + num64) + 0), 4);
                    g.DrawString("+" + recipeKyoukaGaugeSweet_, (float)(num20 - 1), (float)(((num66 + 11) + num64) + 0), 4);
                    g.DrawString("+" + recipeKyoukaGaugeSweet_, (float)num20, (float)((num66 + 11) - 1) + num64, 4);
                    g.DrawString("+" + recipeKyoukaGaugeSweet_, (float)num20, (float)((num66 + 11) + 1) + num64, 4);
                    g.SetColor(main.AppData.COLOR_TEXT_BLUE);
                    g.DrawString("+" + recipeKyoukaGaugeSweet_, (float)num20, (float)(((num66 + 11) + num64) + 0), 4);
                }
                else if (recipeKyoukaGaugeSweet_ < 0)
                {
                    g.SetColor(main.AppData.COLOR_TEXT_WHITE);
                    g.DrawString((long)recipeKyoukaGaugeSweet_, (float)(num20 + 1), (float)(((num66 + 11) + num64) + 0), 4);
                    g.DrawString((long)recipeKyoukaGaugeSweet_, (float)(num20 - 1), (float)(((num66 + 11) + num64) + 0), 4);
                    g.DrawString((long)recipeKyoukaGaugeSweet_, (float)num20, (float)((num66 + 11) - 1) + num64, 4);
                    g.DrawString((long)recipeKyoukaGaugeSweet_, (float)num20, (float)((num66 + 11) + 1) + num64, 4);
                    g.SetColor(main.AppData.COLOR_TEXT_RED);
                    g.DrawString((long)recipeKyoukaGaugeSweet_, (float)num20, (float)(((num66 + 11) + num64) + 0), 4);
                }
            }
            if (MyFormBase.Jp())
            {
                data.Sweets.DrawTexIcon(g, num70, 0x36, num67);
            }
            else
            {
                data.Sweets.DrawTexIcon(g, num70, 0x38, num67);
            }
            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            if (recipeKyoukaGaugeTex_ != 0)
            {
                this.DrawGreenBoldString(g, num70 + "", num20, ((num67 + num65) + 0), 4);
            }
            else
            {
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                g.DrawString(LF(",+2"), (long)num70, (float)num20, (float)(num67 + num65), 4);
            }
            if ((this.frame_ / 10) % 2 == 0)
            {
                if (recipeKyoukaGaugeTex_ > 0)
                {
                    g.SetColor(main.AppData.COLOR_TEXT_WHITE);
                    g.DrawString("+" + recipeKyoukaGaugeTex_, (float)(num20 + 1), (float)(((num67 + 11) + num64) + 0), 4);
                    g.DrawString("+" + recipeKyoukaGaugeTex_, (float)(num20 - 1), (float)(((num67 + 11) + num64) + 0), 4);
                    g.DrawString("+" + recipeKyoukaGaugeTex_, (float)num20, (float)((num67 + 11) - 1) + num64, 4);
                    g.DrawString("+" + recipeKyoukaGaugeTex_, (float)num20, (float)((num67 + 11) + 1) + num64, 4);
                    g.SetColor(main.AppData.COLOR_TEXT_BLUE);
                    g.DrawString("+" + recipeKyoukaGaugeTex_, (float)num20, (float)(((num67 + 11) + num64) + 0), 4);
                }
                else if (recipeKyoukaGaugeTex_ < 0)
                {
                    g.SetColor(main.AppData.COLOR_TEXT_WHITE);
                    g.DrawString((long)recipeKyoukaGaugeTex_, (float)(num20 + 1), (float)(((num67 + 11) + num64) + 0), 4);
                    g.DrawString((long)recipeKyoukaGaugeTex_, (float)(num20 - 1), (float)(((num67 + 11) + num64) + 0), 4);
                    g.DrawString((long)recipeKyoukaGaugeTex_, (float)num20, (float)((num67 + 11) - 1) + num64, 4);
                    g.DrawString((long)recipeKyoukaGaugeTex_, (float)num20, (float)((num67 + 11) + 1) + num64, 4);
                    g.SetColor(main.AppData.COLOR_TEXT_RED);
                    g.DrawString((long)recipeKyoukaGaugeTex_, (float)num20, (float)(((num67 + 11) + num64) + 0), 4);
                }
            }
            // The temperature row has only a number and its change label, with no description text
            // or icon.
            int num71 = tempKyoukaSweets.temperature_ + recipeKyoukaGaugeTemper_;
            if (recipeKyoukaGaugeTemper_ != 0)
            {
                this.DrawGreenBoldString(g, num71 + "", num20, ((num68 + num65) + 0), 4);
            }
            else
            {
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                g.DrawString((long)num71, (float)num20, (float)(num68 + num65), 4);
            }
            if ((this.frame_ / 10) % 2 == 0)
            {
                if (recipeKyoukaGaugeTemper_ > 0)
                {
                    g.SetColor(main.AppData.COLOR_TEXT_WHITE);
                    g.DrawString("+" + recipeKyoukaGaugeTemper_, (float)(num20 + 1), (float)(((num68 + 11) + num64) + 0), 4);
                    g.DrawString("+" + recipeKyoukaGaugeTemper_, (float)(num20 - 1), (float)(((num68 + 11) + num64) + 0), 4);
                    g.DrawString("+" + recipeKyoukaGaugeTemper_, (float)num20, (float)((num68 + 11) - 1) + num64, 4);
                    g.DrawString("+" + recipeKyoukaGaugeTemper_, (float)num20, (float)((num68 + 11) + 1) + num64, 4);
                    g.SetColor(main.AppData.COLOR_TEXT_BLUE);
                    g.DrawString("+" + recipeKyoukaGaugeTemper_, (float)num20, (float)(((num68 + 11) + num64) + 0), 4);
                }
                else if (recipeKyoukaGaugeTemper_ < 0)
                {
                    g.SetColor(main.AppData.COLOR_TEXT_WHITE);
                    g.DrawString((long)recipeKyoukaGaugeTemper_, (float)(num20 + 1), (float)(((num68 + 11) + num64) + 0), 4);
                    g.DrawString((long)recipeKyoukaGaugeTemper_, (float)(num20 - 1), (float)(((num68 + 11) + num64) + 0), 4);
                    g.DrawString((long)recipeKyoukaGaugeTemper_, (float)num20, (float)((num68 + 11) - 1) + num64, 4);
                    g.DrawString((long)recipeKyoukaGaugeTemper_, (float)num20, (float)((num68 + 11) + 1) + num64, 4);
                    g.SetColor(main.AppData.COLOR_TEXT_RED);
                    g.DrawString((long)recipeKyoukaGaugeTemper_, (float)num20, (float)(((num68 + 11) + num64) + 0), 4);
                }
            }
            // Points box is 109 by 72 at (123, 2). Four fills, each inset one more pixel, leave a
            // three-pixel graded border around a near-white center.
            int num72 = 0x7b;
            int num73 = 2;
            int num74 = 0x6d;
            int num75 = 0x48;
            g.SetColor(0xb0, 0x55, 0x2d);
            g.FillRect((float)num72, (float)num73, (float)num74, (float)num75);
            g.SetColor(0xf9, 160, 0x51);
            g.FillRect((float)(num72 + 1), (float)(num73 + 1), (float)(num74 - 2), (float)(num75 - 2));
            g.SetColor(0xff, 0xe5, 0x90);
            g.FillRect((float)(num72 + 2), (float)(num73 + 2), (float)(num74 - 4), (float)(num75 - 4));
            g.SetColor(0xff, 0xff, 0xf9);
            g.FillRect((float)(num72 + 3), (float)(num73 + 3), (float)(num74 - 6), (float)(num75 - 6));
            // The remaining enhancement points come from CulcTempRestKyoukaPoint on the working
            // sweets. The label is outlined in white like the stat labels.
            int num76 = this.CulcTempRestKyoukaPoint(tempKyoukaSweets);
            string str = "残り強化ﾎﾟｲﾝﾄ";
            int num77 = num72 + (num74 / 2);
            int num78 = num73 + 14;
            g.SetColor(0xff, 0xff, 0xff);
            g.DrawString(str, (float)(num77 + 1), (float)num78, 2);
            g.DrawString(str, (float)(num77 - 1), (float)num78, 2);
            g.DrawString(str, (float)num77, (float)(num78 + 1), 2);
            g.DrawString(str, (float)num77, (float)(num78 - 1), 2);
            g.SetColor(0, 0, 0);
            g.DrawString(str, (float)num77, (float)num78, 2);
            // The remaining points are drawn as an image number centered 0x17 pixels below the
            // label.
            MyFormBase.apdat_.DrawNumImage(g, 0x13a, (long)num76, num77, num78 + 0x17, 2);
            g.SetColor(0xff, 0xff, 0xff);
            // White panel with a brown outline in the top-left corner; the sweets' point display
            // is drawn over it.
            g.FillRect(10f, 3f, 108f, 71f);
            g.SetColor(150, 0x47, 0x25);
            g.DrawRect(10f, 2f, 107f, 71f);
            // These offsets are computed for a 240-pixel-tall area plus 0x15, not from the 0x111
            // panel height used for the origin. They are passed on while the panel origin is still
            // active.
            int num79 = (view_.GetGameWidth() - 240) / 2;
            int num80 = (view_.GetGameHeight() - 240) / 2;
            tempKyoukaSweets.DrawOkashiKyoukaPoint(g, num79, 0x15 + num80);
            // The effect plays while kyoukaEffectFrame_ is 5 to 14. 14 - frame runs 9 down to 0,
            // so the pattern index goes 4 down to 0. For example, frame 5 gives 9 / 2 = 4 and
            // frame 14 gives 0.
            if ((kyoukaEffectFrame_ > 4) && (kyoukaEffectFrame_ <= 14))
            {
                int num81 = 14 - kyoukaEffectFrame_;
                main.AppData.resEffect_.DrawSeb(g, 64f, 38f, 3, num81 / 2);
            }
            // Restores the caller's origin before EndWindow, the counterpart of the BeginWindow
            // call above.
            g.SetOrigin((float)originX, (float)originY);
            view_.EndWindow();
        }

        /// <summary>
        /// Draws only the titled window frame and an empty box; nothing here reads or changes
        /// state.
        /// </summary>
        public void DrawRecipeLabo(kairo.unity.ui.Graphics g)
        {
            MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, "レシピラボ");
            MyFormBase.apdat_.DrawBox(g, 0x12, 0x4e, 220, 0xc7);
        }

        /// <summary>
        /// Draws the course list. Course i sits 44 * i pixels above the bottom row, so course 0 is
        /// the lowest row and course 2 the highest.
        /// </summary>
        public void DrawSelectKyoukaCourse(kairo.unity.ui.Graphics g)
        {
            MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, "強化コース一覧");
            MyFormBase.apdat_.DrawBox(g, 13, 60, 0xe1, 0xd7);
            int rowPitch = 0x2c;
            int needPointX = 0x7d;
            int needMakePointX = 0xcb;
            int cursorY = 0;
            // Variant 0 is the base list. Variants 1 to 3 are drawn over it as the highlight for
            // select_ 0 to 2.
            main.AppData.resCom_.DrawSeb(g, 0f, 82f, 0x163, 0);
            // The highlight variant and the cursor y (cursorY) follow the same reversed row order.
            // For example, select_ 0 gives 0x66 + 88.
            if (this.select_ == 0)
            {
                main.AppData.resCom_.DrawSeb(g, 0f, 82f, 0x163, 1);
                cursorY = 0x66 + (rowPitch * 2);
            }
            else if (this.select_ == 1)
            {
                main.AppData.resCom_.DrawSeb(g, 0f, 82f, 0x163, 2);
                cursorY = 0x66 + rowPitch;
            }
            else if (this.select_ == 2)
            {
                main.AppData.resCom_.DrawSeb(g, 0f, 82f, 0x163, 3);
                cursorY = 0x66 + (rowPitch * 0);
            }
            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            // For i 0, 1 and 2 the numbers sit at y 194, 150 and 106, and the touch rows start at
            // y 170, 126 and 82, each 44 pixels tall. Since i never exceeds 2, 0x20000 | i equals
            // 0x20000 + i.
            for (int i = 0; i < 3; i++)
            {
                MyFormBase.apdat_.DrawNumImage(g, 0xd6, (long)needPoint[i], needPointX, (0xbe - (rowPitch * i)) + 4, 2);
                MyFormBase.apdat_.DrawNumImage(g, 0xd6, (long)needMakePoint[i], needMakePointX, (0xbe - (rowPitch * i)) + 4, 2);
                surface.GameView.AddTouch(g, 10, 0x12, (0xaa - (rowPitch * i)) + 0, 0xcc, rowPitch, 0x20000 | i);
            }
            g.SetColor(0, 0, 0);
            // Rows whose required make points exceed GetMakePointLimit are covered with a
            // translucent dark rectangle at the same y as their touch row. The touch region for
            // such a row is still registered above.
            g.SetRenderMode(1, 50, 0xcd);
            if (needMakePoint[0] > GameForm.GetMakePointLimit())
            {
                g.FillRect(18f, (float)(0x52 + (rowPitch * 2)), 204f, 41f);
            }
            if (needMakePoint[1] > GameForm.GetMakePointLimit())
            {
                g.FillRect(18f, (float)(0x52 + rowPitch), 204f, 41f);
            }
            if (needMakePoint[2] > GameForm.GetMakePointLimit())
            {
                g.FillRect(18f, (float)(0x52 + (rowPitch * 0)), 204f, 41f);
            }
            // SetRenderMode() with no arguments restores the normal mode, so the text and sprites
            // after this are drawn without the dimming.
            g.SetRenderMode();
            // The cursor is drawn at x 222 only when select_ is 0, 1 or 2. Any other value leaves
            // no cursor and no highlight.
            if ((this.select_ == 0) || (this.select_ == 1))
            {
                main.AppData.resCom_.seb[6].Draw(g, 222f, (float)cursorY, main.AppData.resCom_.img, -1);
            }
            else if (this.select_ == 2)
            {
                main.AppData.resCom_.seb[6].Draw(g, 222f, (float)cursorY, main.AppData.resCom_.img, -1);
            }
            // Two full-width regions, one just below the list (y 214) and one above it (y -6),
            // both report ID 0x20004.
            surface.GameView.AddTouch(g, 10, 0, (0xaa - (rowPitch * -1)) + 0, 240, rowPitch, 0x20004);
            surface.GameView.AddTouch(g, 10, 0, (0xaa - (rowPitch * 4)) + 0, 240, rowPitch, 0x20004);
            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            // The title shows the sweets' name and the next enhancement count
            // (kyoukaAmountNowRecipe_ + 1) inside a color tag. It is centered at x 120 when Jp()
            // is true; otherwise it is laid out in a 200-pixel box from x 20.
            if (MyFormBase.Jp())
            {
                g.DrawString2(MyFormBase.LT("<0>の強化 <1>回目", infoSweets_.name_ + "\t<co=00000FF>" + (kyoukaAmountNowRecipe_ + 1) + "</co>"), 120f, 66f, 2);
            }
            else
            {
                TextLayout.Draw(LF("12"), g, MyFormBase.LT("<0>の強化 <1>回目", infoSweets_.name_ + "\t<co=00000FF>" + (kyoukaAmountNowRecipe_ + 1) + "</co>"), 20f, 66f, 200f, 12f, g.GetColor(), 1, 0x22);
            }
            // While weekly bonus 2 is active, a banner alternates between two yellow tones every
            // 14 frames behind the day-of-week info.
            if (AppData.WeeklyBonusNow(2))
            {
                int num6 = 10;
                int num7 = 10;
                if (((this.frame_ / 14) % 2) == 0)
                {
                    g.SetColor(0xff, 0xc6, 0x41);
                }
                else
                {
                    g.SetColor(0xff, 0xfd, 150);
                }
                if (MyFormBase.Jp())
                {
                    g.FillRect((float)(46 - num6), (float)(0xe9 - num7), (float)(0x93 + (num6 * 2)), 19f);
                }
                else
                {
                    // When Jp() is false, the banner is 10 pixels wider than the Japanese layout.
                    g.FillRect((float)(46 - num6), (float)(0xe9 - num7), (float)((0x93 + (num6 * 2)) + 10), 19f);
                }
                GameForm.DrawYoubiInfo2(g, 0x2e, 0xe1, 3);
            }
            g.SetColor(main.AppData.COLOR_TEXT_BLACK);
        }
        /// <summary>
        /// Fills the static make-point requirements read by DrawSelectKyoukaCourse. Index 0 is the
        /// lowest row. The values are shared by every SubForm instance.
        /// </summary>
        public static void SetNMP(int a, int b, int c)
        {
            needMakePoint[0] = a;
            needMakePoint[1] = b;
            needMakePoint[2] = c;
        }

        /// <summary>
        /// Fills the static point requirements shown in the course list, with the same row order as
        /// SetNMP.
        /// </summary>
        public static void SetNP(int a, int b, int c)
        {
            needPoint[0] = a;
            needPoint[1] = b;
            needPoint[2] = c;
        }

        /// <summary>
        /// Draws light green text at the four one-pixel offsets, then dark green text on top,
        /// giving an outlined look. The graphics color is left dark green, so callers set their own
        /// color afterward.
        /// </summary>
        public void DrawGreenBoldString(kairo.unity.ui.Graphics g, string str, int x, int y, int anchor)
        {
            g.SetColor(0xd0, 0xff, 0xca);
            g.DrawString(str, (float)(x - 1), (float)y, anchor);
            g.DrawString(str, (float)(x + 1), (float)y, anchor);
            g.DrawString(str, (float)x, (float)(y - 1), anchor);
            g.DrawString(str, (float)x, (float)(y + 1), anchor);
            g.SetColor(40, 0x86, 40);
            g.DrawString(str, (float)x, (float)y, anchor);
        }

        /// <summary>
        /// Sets only recipeId_ on the shared working sweets to -1; every other field of that object
        /// is left as it was.
        /// </summary>
        public static void InitKyoukaSweets()
        {
            tempKyoukaSweets.recipeId_ = -1;
        }

        /// <summary>
        /// Sets only the concours sweets' recipeId_ to -1; every other field of that object is left
        /// as it was.
        /// </summary>
        public static void InitConcourSweets()
        {
            GameForm.concour_sweets.recipeId_ = -1;
        }
        /// <summary>
        /// Draws variant 0 of the rank gauge sprite as the base that DrawItemRankGauge draws on.
        /// </summary>
        public void DrawItemRankGaugeSitazi(kairo.unity.ui.Graphics g, int x, int y)
        {
            main.AppData.resCom_.DrawSeb(g, (float)x, (float)y, 0x158, 0);
        }

        /// <summary>
        /// val is used directly as the sprite variant, so a val of 0 draws the same image as the
        /// base gauge.
        /// </summary>
        public void DrawItemRankGauge(kairo.unity.ui.Graphics g, int x, int y, int val)
        {
            main.AppData.resCom_.DrawSeb(g, (float)x, (float)y, 0x158, val);
        }

        /// <summary>
        /// Resets slots 0 to 29, so every effExplode array must hold at least 30 entries.
        /// </summary>
        public static void InitEffExplodeAll()
        {
            for (int i = 0; i < 30; i++)
            {
                InitEffExplode(i);
            }
        }

        /// <summary>
        /// Marks the slot with -1 for its kind, frame and both coordinates, and sets its direction
        /// to 0.
        /// </summary>
        public static void InitEffExplode(int id)
        {
            effExplode_[id] = -1;
            effExplodeFrame_[id] = -1;
            effExplodeX_[id] = -1.0;
            effExplodeY_[id] = -1.0;
            effExplodeDir_[id] = 0;
        }

        /// <summary>
        /// Advances each of the 30 slots in index order by calling UpdateEffExplode on it.
        /// </summary>
        public static void UpdateEffExplodeAll()
        {
            for (int i = 0; i < 30; i++)
            {
                UpdateEffExplode(i);
            }
        }
    }
}
