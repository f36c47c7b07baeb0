/*
 * Draws two selection windows for a sale plan, one for how long to run it (five durations) and one
 * for which tactic to use (eight tactics), and holds the lookup tables that fill those windows
 * with names, skill names, values and trigger texts. Both draw methods read shared static
 * selection indices, `thisPlanTimeSelectId_` and `planSelect_`. Each compares its index with an
 * unlocked count taken from `GameForm` for `GetMoveSaleLv() + 1`. An index at or above that count
 * shows a lock message; a lower one shows details. Each draw call also registers one touch region
 * per button with `GameView.AddTouch`. The tactic lookups are switches over ids 0–7 that give an
 * empty string, or leave the shared array unchanged, for any other id.
 */
using kairo;
using main;
using surface;


namespace form {
    public partial class SubForm:MyFormBase,java.lang.JRunnable{
        
		
		
		
		public const int TYPE_GET_CONCOUR_TRESURE_RESULT = 97;
		
		
		
		
		/// <summary>
		/// Buffer that `GetTacticsSkillName` fills in place and returns. Every caller gets the same
		/// array instance, so a later call overwrites the names from an earlier one. It must
		/// already hold at least two elements before that method runs.
		/// </summary>
		internal string[] skillNameRet;
		
		/// <summary>
		/// Index of the highlighted tactic slot, 0–7 in the plan window. A value at or above the
		/// unlocked plan count selects the lock message instead of the details. Values outside 0–7
		/// draw no highlight and no lock text.
		/// </summary>
		public static int planSelect_;
		
		/// <summary>
		/// Time value that `GetPlanNeedTime` returns unchanged for every id except -1.
		/// </summary>
		public static int thisPlanTime_;
		
		/// <summary>
		/// Index of the highlighted duration button, 0–4. It picks the minutes added to the current
		/// time (30, 60, 120, 240 or 480), the description texts, the highlighted button and the
		/// marker x position (60 + id * 40 + 1).
		/// </summary>
		public static int thisPlanTimeSelectId_;
        /// <summary>
        /// Draws the duration window. It shows the current time, the projected end time and a
        /// description for the selected duration when that duration is unlocked, or a lock message
        /// when it is not. It always draws the five duration buttons, their second-row sprites, a
        /// selection marker and a touch region for each button.
        /// </summary>
        public void DrawSelectTimeWindow(kairo.unity.ui.Graphics g) {
            // Number of unlocked durations for the next sale level. Slots whose index is at or
            // above it count as locked. For example, a count of 3 shows times for ids 0–2 and the
            // lock message for ids 3 and 4.
            int availTimeAmount = GameForm.GetMoveAvailTimeAmount(GameForm.GetMoveSaleLv() + 1);
            SubForm.apdat_.DrawWindow(g, 220, 180, 10, "時間選択");
            SubForm.apdat_.DrawBox(g, 18, 66, 220, 211);
            if (thisPlanTimeSelectId_ < availTimeAmount) {
                AppData.resEffect_.DrawSeb(g, 26f, 70f, 97);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                string hourStr = string.Empty;
                string minuteStr = string.Empty;
                // The hour is padded to two characters with a leading space and the minute with a
                // leading zero, so 9:05 is rendered as " 9" and "05".
                if (AppData.appliTimeHour_ <= 9) {
                    hourStr = " " + AppData.appliTimeHour_;
                } else {
                    hourStr = string.Empty + AppData.appliTimeHour_;
                }
                if (AppData.appliTimeMinute_ <= 9) {
                    minuteStr = "0" + AppData.appliTimeMinute_;
                } else {
                    minuteStr = string.Empty + AppData.appliTimeMinute_;
                }
                // The four values are joined by tab characters in placeholder order: month, day,
                // hour, then minute.
                string timeText = LT("現在時刻 <0>月<1>日 <2>:<3>", AppData.appliTimeMonth_ + "\t" + AppData.appliTimeDay_ + "\t" + hourStr + "\t" + minuteStr);
                g.DrawString(timeText, 120f, 79f, 2);
                int addMinutes = 0;
                // Maps the selected button to the minutes added to the current time. The minutes
                // double from slot to slot after the first.
                switch(thisPlanTimeSelectId_) {
                    case 0:
                    {
                        addMinutes = 30;
                        break;
                    }
                    case 1:
                    {
                        addMinutes = 60;
                        break;
                    }
                    case 2:
                    {
                        addMinutes = 120;
                        break;
                    }
                    case 3:
                    {
                        addMinutes = 240;
                        break;
                    }
                    case 4:
                    {
                        addMinutes = 480;
                        break;
                    }
                    // Any id outside 0–4 adds nothing, so the end time shown equals the current
                    // time.
                    default:
                    {
                        break;
                    }
                }
                // The end time is worked out in minutes since midnight. For example, at 23:10 with
                // id 2: 1390 + 120 = 1510, so endHour = 25 and endMinute = 1510 - 1500 = 10. That
                // sets nextDay, and the hour wraps to 1, giving " 1:10" on the next day's date.
                int totalMinutes = (int)AppData.appliTimeHour_ * 60 + (int)AppData.appliTimeMinute_;
                totalMinutes = totalMinutes + addMinutes;
                int endHour = totalMinutes / 60;
                int endMinute = totalMinutes - endHour * 60;
                bool nextDay = false;
                // Only a single day rollover can occur, because 23:59 plus the largest addition
                // (480 minutes) is still below 48 hours. That is why one flag and the
                // `appliTimeNextMonth_`/`appliTimeNextDay_` pair are enough.
                if (endHour >= 24) {
                    nextDay = true;
                }
                // The hour wraps after the flag is set, so the date and the hour both reflect the
                // rollover.
                endHour = endHour % 24;
                hourStr = string.Empty;
                minuteStr = string.Empty;
                if (endHour <= 9) {
                    hourStr = " " + endHour;
                } else {
                    hourStr = string.Empty + endHour;
                }
                if (endMinute <= 9) {
                    minuteStr = "0" + endMinute;
                } else {
                    minuteStr = string.Empty + endMinute;
                }
                if (nextDay) {
                    timeText = LT("終了予定 <0>月<1>日 <2>:<3>", AppData.appliTimeNextMonth_ + "\t" + AppData.appliTimeNextDay_ + "\t" + hourStr + "\t" + minuteStr);
                } else {
                    timeText = LT("終了予定 <0>月<1>日 <2>:<3>", AppData.appliTimeMonth_ + "\t" + AppData.appliTimeDay_ + "\t" + hourStr + "\t" + minuteStr);
                }
                g.DrawString(timeText, 120f, 104f, 2);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                string descText = string.Empty;
                string actionText = string.Empty;
                // Each duration has a description line and an action-interval line. Both are plain
                // literals drawn with `DrawString2` below, and the interval grows with the
                // duration: about 3, 4, 6, 8 and 12 minutes per action.
                switch(thisPlanTimeSelectId_) {
                    case 0:
                    {
                        descText = "急いで30分営業します。";
                        actionText = "<co=0000ff>約３分</co>に一回行動します。";
                        break;
                    }
                    case 1:
                    {
                        descText = "急ぎ気味に1時間営業します。";
                        actionText = "<co=0000ff>約４分</co>に一回行動します。";
                        break;
                    }
                    case 2:
                    {
                        descText = "慌てず急がず2時間営業します。";
                        actionText = "<co=0000ff>約６分</co>に一回行動します。";
                        break;
                    }
                    case 3:
                    {
                        descText = "余裕を持って4時間営業します。";
                        actionText = "<co=0000ff>約８分</co>に一回行動します。";
                        break;
                    }
                    case 4:
                    {
                        descText = "ゆったりと8時間営業します。";
                        actionText = "<co=0000ff>約１２分</co>に一回行動します。";
                        break;
                    }
                    default:
                    {
                        break;
                    }
                }
                g.DrawString2(LF("9"), descText, 120f, 132f, 2);
                g.DrawString2(LF("9"), actionText, 120f, 154f, 2);
            } else {
                // Locked duration: the message is built from an empty string and a per-slot number
                // (1, 2, 6, 12, 19). An id outside 0–4 leaves the text empty.
                string lockText = string.Empty;
                switch(thisPlanTimeSelectId_) {
                    case 0:
                    {
                        lockText = LT("", 1);
                        break;
                    }
                    case 1:
                    {
                        lockText = LT("", 2);
                        break;
                    }
                    case 2:
                    {
                        lockText = LT("", 6);
                        break;
                    }
                    case 3:
                    {
                        lockText = LT("", 12);
                        break;
                    }
                    case 4:
                    {
                        lockText = LT("", 19);
                        break;
                    }
                    default:
                    {
                        break;
                    }
                }
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString2(lockText, 120f, 116f, 2);
            }
            // The five buttons sit 39 px apart on one row at y 181. Each is 37 px wide, which
            // matches the touch regions registered at the end of the method.
            int button0X = 23;
            int button1X = 62;
            int button2X = 101;
            int button3X = 140;
            int button4X = 179;
            int buttonY = 181;
            // The selected button is drawn with variant 1 and every other button with variant 0.
            if (thisPlanTimeSelectId_ == 0) {
                AppData.resCom_.DrawSeb(g, (float)button0X, (float)buttonY, 257, 1);
            } else {
                AppData.resCom_.DrawSeb(g, (float)button0X, (float)buttonY, 257, 0);
            }
            if (thisPlanTimeSelectId_ == 1) {
                AppData.resCom_.DrawSeb(g, (float)button1X, (float)buttonY, 257, 1);
            } else {
                AppData.resCom_.DrawSeb(g, (float)button1X, (float)buttonY, 257, 0);
            }
            if (thisPlanTimeSelectId_ == 2) {
                AppData.resCom_.DrawSeb(g, (float)button2X, (float)buttonY, 257, 1);
            } else {
                AppData.resCom_.DrawSeb(g, (float)button2X, (float)buttonY, 257, 0);
            }
            if (thisPlanTimeSelectId_ == 3) {
                AppData.resCom_.DrawSeb(g, (float)button3X, (float)buttonY, 257, 1);
            } else {
                AppData.resCom_.DrawSeb(g, (float)button3X, (float)buttonY, 257, 0);
            }
            if (thisPlanTimeSelectId_ == 4) {
                AppData.resCom_.DrawSeb(g, (float)button4X, (float)buttonY, 257, 1);
            } else {
                AppData.resCom_.DrawSeb(g, (float)button4X, (float)buttonY, 257, 0);
            }
            // A second sprite is drawn 6 px lower on each button. Unlocked slots use a variant
            // equal to their index, and locked slots use variant 5. An `availTimeAmount` outside
            // 1–5 draws no second sprite at all.
            if (availTimeAmount == 1) {
                AppData.resCom_.DrawSeb(g, (float)button0X, (float)(buttonY + 6), 258, 0);
                AppData.resCom_.DrawSeb(g, (float)button1X, (float)(buttonY + 6), 258, 5);
                AppData.resCom_.DrawSeb(g, (float)button2X, (float)(buttonY + 6), 258, 5);
                AppData.resCom_.DrawSeb(g, (float)button3X, (float)(buttonY + 6), 258, 5);
                AppData.resCom_.DrawSeb(g, (float)button4X, (float)(buttonY + 6), 258, 5);
            } else if (availTimeAmount == 2) {
                AppData.resCom_.DrawSeb(g, (float)button0X, (float)(buttonY + 6), 258, 0);
                AppData.resCom_.DrawSeb(g, (float)button1X, (float)(buttonY + 6), 258, 1);
                AppData.resCom_.DrawSeb(g, (float)button2X, (float)(buttonY + 6), 258, 5);
                AppData.resCom_.DrawSeb(g, (float)button3X, (float)(buttonY + 6), 258, 5);
                AppData.resCom_.DrawSeb(g, (float)button4X, (float)(buttonY + 6), 258, 5);
            } else if (availTimeAmount == 3) {
                AppData.resCom_.DrawSeb(g, (float)button0X, (float)(buttonY + 6), 258, 0);
                AppData.resCom_.DrawSeb(g, (float)button1X, (float)(buttonY + 6), 258, 1);
                AppData.resCom_.DrawSeb(g, (float)button2X, (float)(buttonY + 6), 258, 2);
                AppData.resCom_.DrawSeb(g, (float)button3X, (float)(buttonY + 6), 258, 5);
                AppData.resCom_.DrawSeb(g, (float)button4X, (float)(buttonY + 6), 258, 5);
            } else if (availTimeAmount == 4) {
                AppData.resCom_.DrawSeb(g, (float)button0X, (float)(buttonY + 6), 258, 0);
                AppData.resCom_.DrawSeb(g, (float)button1X, (float)(buttonY + 6), 258, 1);
                AppData.resCom_.DrawSeb(g, (float)button2X, (float)(buttonY + 6), 258, 2);
                AppData.resCom_.DrawSeb(g, (float)button3X, (float)(buttonY + 6), 258, 3);
                AppData.resCom_.DrawSeb(g, (float)button4X, (float)(buttonY + 6), 258, 5);
            } else if (availTimeAmount == 5) {
                AppData.resCom_.DrawSeb(g, (float)button0X, (float)(buttonY + 6), 258, 0);
                AppData.resCom_.DrawSeb(g, (float)button1X, (float)(buttonY + 6), 258, 1);
                AppData.resCom_.DrawSeb(g, (float)button2X, (float)(buttonY + 6), 258, 2);
                AppData.resCom_.DrawSeb(g, (float)button3X, (float)(buttonY + 6), 258, 3);
                AppData.resCom_.DrawSeb(g, (float)button4X, (float)(buttonY + 6), 258, 4);
            }
            // The marker x follows the selection: id 0 draws at 61, and id 4 draws at 60 + 160 + 1
            // = 221.
            AppData.resCom_.seb[6].Draw(g, (float)(60 + thisPlanTimeSelectId_ * 40 + 1), 193f, AppData.resCom_.img, -1);
            SubForm.apdat_.DrawHasen(g, 22, 175, 196, 1);
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            // Registers one 37×23 touch region per button. The ids are consecutive, 1900544 to
            // 1900548, in button order, so the button index equals the id minus 1900544. The
            // margins extend each region beyond the drawn button.
            GameView.AddTouch(g, 10, button0X, buttonY, 37, 23, 1900544, kairo.unity.surface.TouchOption.Create(16).Margin(1, 1, 10, 10));
            GameView.AddTouch(g, 10, button1X, buttonY, 37, 23, 1900545, kairo.unity.surface.TouchOption.Create(16).Margin(1, 1, 10, 10));
            GameView.AddTouch(g, 10, button2X, buttonY, 37, 23, 1900546, kairo.unity.surface.TouchOption.Create(16).Margin(1, 1, 10, 10));
            GameView.AddTouch(g, 10, button3X, buttonY, 37, 23, 1900547, kairo.unity.surface.TouchOption.Create(16).Margin(1, 1, 10, 10));
            GameView.AddTouch(g, 10, button4X, buttonY, 37, 23, 1900548, kairo.unity.surface.TouchOption.Create(16).Margin(1, 1, 10, 10));
            return;
        }
		
		/// <summary>
		/// Returns the fixed name of tactic 0–7, or an empty string for any other id. It is static
		/// and returns the literal unchanged. `GetTacticsString_1` holds the same names but also
		/// passes them through `LT`.
		/// </summary>
		public static string GetTacticsName(int id) {
			string ret = string.Empty;
			switch(id) {
                case 0:
                    {
                        ret = "通常";
                        break;
                    }
                case 1:
                    {
                        ret = "品質";
                        break;
                    }
                case 2:
                    {
                        ret = "宣伝";
                        break;
                    }
                case 3:
                    {
                        ret = "集客";
                        break;
                    }
                case 4:
                    {
                        ret = "ｻｰﾋﾞｽ";
                        break;
                    }
                case 5:
                    {
                        ret = "休憩";
                        break;
                    }
                case 6:
                    {
                        ret = "情熱";
                        break;
                    }
                case 7:
                    {
                        ret = "忍耐";
                        break;
                    }
            }
			return ret;
			
		}
		
		/// <summary>
		/// Draws the tactic window: a 4×2 grid of eight tactic buttons with labels, a highlight and
		/// cursor on `planSelect_`, and above the grid either the selected tactic's details or its
		/// lock message. It also registers a touch region for each slot.
		/// </summary>
		public void DrawSelectPlanWindow(kairo.unity.ui.Graphics g) {
            // Number of unlocked tactics for the next sale level. Slot indices at or above it are
            // locked and are labelled "????".
            int availPlanAmount = GameForm.GetMoveAvailPlanAmount(GameForm.GetMoveSaleLv() + 1);
            SubForm.apdat_.DrawWindow(g, 220, 180, 10, "戦略選択");
            SubForm.apdat_.DrawBox(g, 13, 60, 225, 216);
            // The two detail panels and the header sprite are drawn only for an unlocked
            // selection. The empty branch means a locked selection shows none of them.
            if (planSelect_ >= availPlanAmount) {
            } else {
                AppData.resCom_.DrawSeb(g, 18f, 93f, 251);
                AppData.resCom_.DrawSeb(g, 18f, 128f, 251);
                AppData.resEffect_.DrawSeb(g, 26f, 64f, 32, 13);
            }
            // Grid layout with a 48 px pitch: columns at x 25, 73, 121 and 169. Slots 0–3 form the
            // row at y 165 and slots 4–7 the row at y 190.
            int buttonPitch = 48;
            int plan0X = 25 + buttonPitch * 0;
            int plan0Y = 165;
            int plan1X = 25 + buttonPitch;
            int plan1Y = 165;
            int plan2X = 25 + buttonPitch * 2;
            int plan2Y = 165;
            int plan3X = 25 + buttonPitch * 3;
            int plan3Y = 165;
            int plan4X = 25 + buttonPitch * 0;
            int plan4Y = 190;
            int plan5X = 25 + buttonPitch;
            int plan5Y = 190;
            int plan6X = 25 + buttonPitch * 2;
            int plan6Y = 190;
            int plan7X = 25 + buttonPitch * 3;
            int plan7Y = 190;
            AppData.resCom_.DrawSeb(g, (float)plan0X, (float)plan0Y, 252);
            AppData.resCom_.DrawSeb(g, (float)plan1X, (float)plan1Y, 252);
            AppData.resCom_.DrawSeb(g, (float)plan2X, (float)plan2Y, 252);
            AppData.resCom_.DrawSeb(g, (float)plan3X, (float)plan3Y, 252);
            AppData.resCom_.DrawSeb(g, (float)plan4X, (float)plan4Y, 252);
            AppData.resCom_.DrawSeb(g, (float)plan5X, (float)plan5Y, 252);
            AppData.resCom_.DrawSeb(g, (float)plan6X, (float)plan6Y, 252);
            AppData.resCom_.DrawSeb(g, (float)plan7X, (float)plan7Y, 252);
            int cursorOffsetX = 46;
            int cursorOffsetY = 13;
            // The selected slot is drawn again with variant 1 over the base sprite, and the cursor
            // is placed 46 px right and 13 px down from its corner. For example, slot 5 puts the
            // cursor at (119, 203).
            switch(planSelect_) {
                case 0:
                {
                    AppData.resCom_.DrawSeb(g, (float)plan0X, (float)plan0Y, 252, 1);
                    AppData.resCom_.seb[6].Draw(g, (float)(plan0X + cursorOffsetX), (float)(plan0Y + cursorOffsetY), AppData.resCom_.img, -1);
                    break;
                }
                case 1:
                {
                    AppData.resCom_.DrawSeb(g, (float)plan1X, (float)plan1Y, 252, 1);
                    AppData.resCom_.seb[6].Draw(g, (float)(plan1X + cursorOffsetX), (float)(plan1Y + cursorOffsetY), AppData.resCom_.img, -1);
                    break;
                }
                case 2:
                {
                    AppData.resCom_.DrawSeb(g, (float)plan2X, (float)plan2Y, 252, 1);
                    AppData.resCom_.seb[6].Draw(g, (float)(plan2X + cursorOffsetX), (float)(plan2Y + cursorOffsetY), AppData.resCom_.img, -1);
                    break;
                }
                case 3:
                {
                    AppData.resCom_.DrawSeb(g, (float)plan3X, (float)plan3Y, 252, 1);
                    AppData.resCom_.seb[6].Draw(g, (float)(plan3X + cursorOffsetX), (float)(plan3Y + cursorOffsetY), AppData.resCom_.img, -1);
                    break;
                }
                case 4:
                {
                    AppData.resCom_.DrawSeb(g, (float)plan4X, (float)plan4Y, 252, 1);
                    AppData.resCom_.seb[6].Draw(g, (float)(plan4X + cursorOffsetX), (float)(plan4Y + cursorOffsetY), AppData.resCom_.img, -1);
                    break;
                }
                case 5:
                {
                    AppData.resCom_.DrawSeb(g, (float)plan5X, (float)plan5Y, 252, 1);
                    AppData.resCom_.seb[6].Draw(g, (float)(plan5X + cursorOffsetX), (float)(plan5Y + cursorOffsetY), AppData.resCom_.img, -1);
                    break;
                }
                case 6:
                {
                    AppData.resCom_.DrawSeb(g, (float)plan6X, (float)plan6Y, 252, 1);
                    AppData.resCom_.seb[6].Draw(g, (float)(plan6X + cursorOffsetX), (float)(plan6Y + cursorOffsetY), AppData.resCom_.img, -1);
                    break;
                }
                case 7:
                {
                    AppData.resCom_.DrawSeb(g, (float)plan7X, (float)plan7Y, 252, 1);
                    AppData.resCom_.seb[6].Draw(g, (float)(plan7X + cursorOffsetX), (float)(plan7Y + cursorOffsetY), AppData.resCom_.img, -1);
                    break;
                }
                default:
                {
                    break;
                }
            }
            // Each label sits at its button's x + 23 and y + 6. For example, slot 0 at (25, 165)
            // has its label at (48, 171).
            int label0X = 48;
            int label1X = 96;
            int label2X = 144;
            int label3X = 192;
            int label4X = 48;
            int label5X = 96;
            int label6X = 144;
            int label7X = 192;
            int label0Y = 171;
            int label1Y = 171;
            int label2Y = 171;
            int label3Y = 171;
            int label4Y = 196;
            int label5Y = 196;
            int label6Y = 196;
            int label7Y = 196;
            // The current font size is saved before it is changed to 10 when `SubForm.Jp()` is
            // false. It is restored after all text is drawn, so later drawing through `g` gets the
            // original size back.
            kairo.unity.ui.Font font = g.GetFont((kairo.unity.ui.Font)null);
            int fontSize = font.GetSize();
            if (!SubForm.Jp()) {
                font.SetSize(10, true);
                g.SetFont(font);
            }
            int labelOffsetX = 0;
            int labelOffsetY = 0;
            g.SetColor(AppData.COLOR_TEXT_BLACK);
            // The first `availPlanAmount` slots show tactic names and the rest show "????". For
            // example, 3 names slots 0–2 and hides slots 3–7. An amount outside 1–8 draws no
            // labels.
            if (availPlanAmount == 1) {
                g.DrawString(GetTacticsName(0), (float)(label0X + labelOffsetX), (float)(label0Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label1X + labelOffsetX), (float)(label1Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label2X + labelOffsetX), (float)(label2Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label3X + labelOffsetX), (float)(label3Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label4X + labelOffsetX), (float)(label4Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label5X + labelOffsetX), (float)(label5Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label6X + labelOffsetX), (float)(label6Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label7X + labelOffsetX), (float)(label7Y + labelOffsetY), 2);
            } else if (availPlanAmount == 2) {
                g.DrawString(GetTacticsName(0), (float)(label0X + labelOffsetX), (float)(label0Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(1), (float)(label1X + labelOffsetX), (float)(label1Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label2X + labelOffsetX), (float)(label2Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label3X + labelOffsetX), (float)(label3Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label4X + labelOffsetX), (float)(label4Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label5X + labelOffsetX), (float)(label5Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label6X + labelOffsetX), (float)(label6Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label7X + labelOffsetX), (float)(label7Y + labelOffsetY), 2);
            } else if (availPlanAmount == 3) {
                g.DrawString(GetTacticsName(0), (float)(label0X + labelOffsetX), (float)(label0Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(1), (float)(label1X + labelOffsetX), (float)(label1Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(2), (float)(label2X + labelOffsetX), (float)(label2Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label3X + labelOffsetX), (float)(label3Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label4X + labelOffsetX), (float)(label4Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label5X + labelOffsetX), (float)(label5Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label6X + labelOffsetX), (float)(label6Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label7X + labelOffsetX), (float)(label7Y + labelOffsetY), 2);
            } else if (availPlanAmount == 4) {
                g.DrawString(GetTacticsName(0), (float)(label0X + labelOffsetX), (float)(label0Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(1), (float)(label1X + labelOffsetX), (float)(label1Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(2), (float)(label2X + labelOffsetX), (float)(label2Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(3), (float)(label3X + labelOffsetX), (float)(label3Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label4X + labelOffsetX), (float)(label4Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label5X + labelOffsetX), (float)(label5Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label6X + labelOffsetX), (float)(label6Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label7X + labelOffsetX), (float)(label7Y + labelOffsetY), 2);
            } else if (availPlanAmount == 5) {
                g.DrawString(GetTacticsName(0), (float)(label0X + labelOffsetX), (float)(label0Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(1), (float)(label1X + labelOffsetX), (float)(label1Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(2), (float)(label2X + labelOffsetX), (float)(label2Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(3), (float)(label3X + labelOffsetX), (float)(label3Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(4), (float)(label4X + labelOffsetX), (float)(label4Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label5X + labelOffsetX), (float)(label5Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label6X + labelOffsetX), (float)(label6Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label7X + labelOffsetX), (float)(label7Y + labelOffsetY), 2);
            } else if (availPlanAmount == 6) {
                g.DrawString(GetTacticsName(0), (float)(label0X + labelOffsetX), (float)(label0Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(1), (float)(label1X + labelOffsetX), (float)(label1Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(2), (float)(label2X + labelOffsetX), (float)(label2Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(3), (float)(label3X + labelOffsetX), (float)(label3Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(4), (float)(label4X + labelOffsetX), (float)(label4Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(5), (float)(label5X + labelOffsetX), (float)(label5Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label6X + labelOffsetX), (float)(label6Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label7X + labelOffsetX), (float)(label7Y + labelOffsetY), 2);
            } else if (availPlanAmount == 7) {
                g.DrawString(GetTacticsName(0), (float)(label0X + labelOffsetX), (float)(label0Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(1), (float)(label1X + labelOffsetX), (float)(label1Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(2), (float)(label2X + labelOffsetX), (float)(label2Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(3), (float)(label3X + labelOffsetX), (float)(label3Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(4), (float)(label4X + labelOffsetX), (float)(label4Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(5), (float)(label5X + labelOffsetX), (float)(label5Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(6), (float)(label6X + labelOffsetX), (float)(label6Y + labelOffsetY), 2);
                g.DrawString("????", (float)(label7X + labelOffsetX), (float)(label7Y + labelOffsetY), 2);
            } else if (availPlanAmount == 8) {
                g.DrawString(GetTacticsName(0), (float)(label0X + labelOffsetX), (float)(label0Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(1), (float)(label1X + labelOffsetX), (float)(label1Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(2), (float)(label2X + labelOffsetX), (float)(label2Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(3), (float)(label3X + labelOffsetX), (float)(label3Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(4), (float)(label4X + labelOffsetX), (float)(label4Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(5), (float)(label5X + labelOffsetX), (float)(label5Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(6), (float)(label6X + labelOffsetX), (float)(label6Y + labelOffsetY), 2);
                g.DrawString(GetTacticsName(7), (float)(label7X + labelOffsetX), (float)(label7Y + labelOffsetY), 2);
            }
            // Locked tactic: the message is built from an empty string and a per-slot number (1,
            // 4, 10, 17, 23, 30, 38, 46). A value outside 0–7 leaves it empty.
            if (planSelect_ >= availPlanAmount) {
                string lockText = string.Empty;
                switch(planSelect_) {
                    case 0:
                    {
                        lockText = LT("", 1);
                        break;
                    }
                    case 1:
                    {
                        lockText = LT("", 4);
                        break;
                    }
                    case 2:
                    {
                        lockText = LT("", 10);
                        break;
                    }
                    case 3:
                    {
                        lockText = LT("", 17);
                        break;
                    }
                    case 4:
                    {
                        lockText = LT("", 23);
                        break;
                    }
                    case 5:
                    {
                        lockText = LT("", 30);
                        break;
                    }
                    case 6:
                    {
                        lockText = LT("", 38);
                        break;
                    }
                    case 7:
                    {
                        lockText = LT("", 46);
                        break;
                    }
                    default:
                    {
                        break;
                    }
                }
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString2(lockText, 120f, 106f, 2);
            } else {
                // Unlocked tactic: draws a header with the translated tactic name, then the value
                // text and the trigger text at x 156 in the two panel rows (y 95 and 130). The two
                // icons use frame `planSelect_` and frame `planSelect_ + 8`, so the first row uses
                // frames 0–7 and the second row frames 8–15.
                AppData.resCom_.DrawSeb(g, 59f, 67f, 253);
                g.SetColor(AppData.COLOR_TEXT_BLACK);
                g.DrawString(LT("<0>の内容", GetTacticsString_1(planSelect_)), 120f, 72f, 2);
                string effectText = GetTacticsString_a_1(planSelect_);
                string triggerText = GetTacticsString_b_1(planSelect_);
                g.DrawString(effectText, 156f, 95f, 2);
                g.DrawString(triggerText, 156f, 130f, 2);
                AppData.resEffect_.DrawSeb(g, 28f, 112f, 83, planSelect_);
                AppData.resEffect_.DrawSeb(g, 28f, 147f, 83, planSelect_ + 8);
                // The colour switches to white for the two skill names drawn over the left side of
                // the panels.
                g.SetColor(255, 255, 255);
                // `skillNames` is the shared `skillNameRet` buffer, freshly filled for this slot.
                // Element 0 goes with the first row and element 1 with the second.
                string[] skillNames = GetTacticsSkillName(planSelect_);
                g.DrawString(skillNames[0], 54f, 95f, 2);
                g.DrawString(skillNames[1], 54f, 130f, 2);
            }
            // Restores the size saved before the labels. This runs on both the Japanese and
            // non-Japanese paths.
            font.SetSize(fontSize, true);
            g.SetFont(font);
            SubForm.apdat_.DrawHasen(g, 19, 162, 201, 1);
            // Registers one 45×23 touch region per slot. The ids are consecutive, 1572864 to
            // 1572871, in slot order, so the slot index equals the id minus 1572864. Locked slots
            // still get a region.
            GameView.AddTouch(g, 10, plan0X, plan0Y, 45, 23, 1572864, kairo.unity.surface.TouchOption.Create(16).Margin(1, 1, 1, 1));
            GameView.AddTouch(g, 10, plan1X, plan1Y, 45, 23, 1572865, kairo.unity.surface.TouchOption.Create(16).Margin(1, 1, 1, 1));
            GameView.AddTouch(g, 10, plan2X, plan2Y, 45, 23, 1572866, kairo.unity.surface.TouchOption.Create(16).Margin(1, 1, 1, 1));
            GameView.AddTouch(g, 10, plan3X, plan3Y, 45, 23, 1572867, kairo.unity.surface.TouchOption.Create(16).Margin(1, 1, 1, 1));
            GameView.AddTouch(g, 10, plan4X, plan4Y, 45, 23, 1572868, kairo.unity.surface.TouchOption.Create(16).Margin(1, 1, 1, 1));
            GameView.AddTouch(g, 10, plan5X, plan5Y, 45, 23, 1572869, kairo.unity.surface.TouchOption.Create(16).Margin(1, 1, 1, 1));
            GameView.AddTouch(g, 10, plan6X, plan6Y, 45, 23, 1572870, kairo.unity.surface.TouchOption.Create(16).Margin(1, 1, 1, 1));
            GameView.AddTouch(g, 10, plan7X, plan7Y, 45, 23, 1572871, kairo.unity.surface.TouchOption.Create(16).Margin(1, 1, 1, 1));
            return;
        }
		
		/// <summary>
		/// Same name table as `GetTacticsName`, but the result is passed through `LT` with an empty
		/// first argument. For an id outside 0–7, the empty string is what gets passed.
		/// </summary>
		public string GetTacticsString_1(int id) {
			string ret = string.Empty;
			switch(id) {
                case 0:
                    {
                        ret = "通常";
                        break;
                    }
                case 1:
                    {
                        ret = "品質";
                        break;
                    }
                case 2:
                    {
                        ret = "宣伝";
                        break;
                    }
                case 3:
                    {
                        ret = "集客";
                        break;
                    }
                case 4:
                    {
                        ret = "ｻｰﾋﾞｽ";
                        break;
                    }
                case 5:
                    {
                        ret = "休憩";
                        break;
                    }
                case 6:
                    {
                        ret = "情熱";
                        break;
                    }
                case 7:
                    {
                        ret = "忍耐";
                        break;
                    }
            }
			
			ret =  LT("", ret);
			return ret;
			
		}
		
		/// <summary>
		/// Writes the two skill names for tactic `id` into the shared `skillNameRet` array and
		/// returns that array. For an id outside 0–7 nothing is written, so the array comes back
		/// holding whatever names the previous call left there.
		/// </summary>
		public string[] GetTacticsSkillName(int id) {
			switch(id) {
                case 0:
                    {
                        skillNameRet[0] = "小休止";
                        skillNameRet[1] = "初心の心得";
                        break;
                    }
                case 1:
                    {
                        skillNameRet[0] = "魅力ｱﾋﾟｰﾙ";
                        skillNameRet[1] = "ｴｷｽﾄﾗｱﾋﾟｰﾙ";
                        break;
                    }
                case 2:
                    {
                        skillNameRet[0] = "大声で宣伝";
                        skillNameRet[1] = "宣伝力";
                        break;
                    }
                case 3:
                    {
                        skillNameRet[0] = "呼込み";
                        skillNameRet[1] = "客層開拓";
                        break;
                    }
                case 4:
                    {
                        skillNameRet[0] = "ｻｰﾋﾞｽ精神";
                        skillNameRet[1] = "改善策";
                        break;
                    }
                case 5:
                    {
                        skillNameRet[0] = "休憩";
                        skillNameRet[1] = "超休憩";
                        break;
                    }
                case 6:
                    {
                        skillNameRet[0] = "積極営業";
                        skillNameRet[1] = "情熱の炎";
                        break;
                    }
                case 7:
                    {
                        skillNameRet[0] = "耐え忍ぶ心";
                        skillNameRet[1] = "忍耐ﾌﾞｰｽﾄ";
                        break;
                    }
            }
			return skillNameRet;
			
		}
		
		/// <summary>
		/// Returns a full-width numeral per tactic, passed through `LT`. The values are 3, 4, 6, 5,
		/// 6, 5, 8 and 12 for ids 0–7, and an empty string goes through `LT` for any other id. The
		/// plan window draws this text beside the first skill row.
		/// </summary>
		public string GetTacticsString_a_1(int id) {
			string ret = string.Empty;
			switch(id) {
                case 0:
                    {
                        ret = "３";
                        break;
                    }
                case 1:
                    {
                        ret = "４";
                        break;
                    }
                case 2:
                    {
                        ret = "６";
                        break;
                    }
                case 3:
                    {
                        ret = "５";
                        break;
                    }
                case 4:
                    {
                        ret = "６";
                        break;
                    }
                case 5:
                    {
                        ret = "５";
                        break;
                    }
                case 6:
                    {
                        ret = "８";
                        break;
                    }
                case 7:
                    {
                        ret = "１２";
                        break;
                    }
            }
			
			ret =  LT("", ret);
			return ret;
			
		}
		
		/// <summary>
		/// Returns the trigger condition text per tactic as a plain literal, without passing it
		/// through `LT`. Ids 1, 2 and 3 share the same text, and any other id gives an empty
		/// string. The plan window draws it beside the second skill row.
		/// </summary>
		public string GetTacticsString_b_1(int id) {
			string ret = string.Empty;
			switch(id) {
                case 0:
                    {
                        ret = "出発時に１度のみ";
                        break;
                    }
                case 1:
                    {
                        ret = "ｸﾁｺﾐLv変化時";
                        break;
                    }
                case 2:
                    {
                        ret = "ｸﾁｺﾐLv変化時";
                        break;
                    }
                case 3:
                    {
                        ret = "ｸﾁｺﾐLv変化時";
                        break;
                    }
                case 4:
                    {
                        ret = "客が何もくれない時";
                        break;
                    }
                case 5:
                    {
                        ret = "ﾛｸﾞが40行たまる毎";
                        break;
                    }
                case 6:
                    {
                        ret = "銀・金のお宝を獲得時";
                        break;
                    }
                case 7:
                    {
                        ret = "荷台に宝を積めない時";
                        break;
                    }
            }
			return ret;
			
		}

		
		/// <summary>
		/// Returns 0 for id -1. Every other id, including ones outside 0–7, gets the current
		/// `thisPlanTime_`; the id plays no other part in the result.
		/// </summary>
		public static int GetPlanNeedTime(int id) {
			if (id == -1) {
				return 0;
			}
			int ret = SubForm.thisPlanTime_;
			
			return ret;
			
		}
	}
}
