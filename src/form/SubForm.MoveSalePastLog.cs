/*
 * Draws a screen of past traveling-sale logs on a 240x208 canvas from lists held statically on
 * GameForm. Four log lists each fill one row, with a place name, a departure date and time, and a
 * success or failure mark. Each non-empty row also gets a touch area. Each draw reads SubForm's
 * scrollLog_ and select_ fields. Later fills paint over earlier ones, so the title bar is drawn
 * last and stays on top.
 */
using kairo;
using kairo.unity.ui;
using surface;
using System;
using System.Linq;
using UnityEngine;
using Object = System.Object;

namespace form
{
    public partial class SubForm : MyFormBase, java.lang.JRunnable
    {
        //過去の行商ログ
        public void DrawMoveSalesPastLog(Graphics g)
        {
            //背景
            g.SetColor(255, 255, 255);
            // The canvas is 120x104 scaled by two, which gives the same 240x208 area that the
            // later full-screen fills use.
            g.FillRect(0, 0, 120 * 2, 104 * 2);
            // A log counts as a success only when its last entry's kind_ equals this value.
            const int OPTION_NUMBER = 35;

            // These four stats start from fixed defaults when scrollLog_ is 0, with stamina 50 and
            // the other three 0. Otherwise they are copied from one MoveSellOccurence chosen by
            // scrollLog_.
            int sutamina = 0, katyarisuma = 0, kutikomi = 0, okane = 0;
            // scrollLog_ is used as a one-based position into allMoveSellOccurenece_. The value 0
            // means no entry is selected.
            if (scrollLog_ == 0)
            {
                sutamina = 50; //スタミナ
                katyarisuma = 0; //魅力と技術
                kutikomi = 0; //口コミ
                okane = 0; //お金
            }
            else if (scrollLog_ - 1 < 0)
            {
                // This branch is reached only when scrollLog_ is negative, because 0 was handled
                // above. In that case it reads the first occurrence.
                var moveSelloOccurence = (data.MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(0);
                sutamina = moveSelloOccurence.nowStamina_;
                katyarisuma = moveSelloOccurence.nowCharm_;
                kutikomi = moveSelloOccurence.nowKutikomi_;
                okane = moveSelloOccurence.nowMoney_;
            }
            else if (scrollLog_ - 1 >= GameForm.allMoveSellOccurenece_.Size())
            {
                // When scrollLog_ points past the end, for example 7 with only 5 entries, the
                // index comes from GetNowLogReleasedEvent() minus one. That count must be at least
                // 1 for ElementAt to get a valid index.
                int logNum = GameForm.GetNowLogReleasedEvent();
                var moveSelloOccurence = (data.MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(logNum - 1);
                sutamina = moveSelloOccurence.nowStamina_;
                katyarisuma = moveSelloOccurence.nowCharm_;
                kutikomi = moveSelloOccurence.nowKutikomi_;
                okane = moveSelloOccurence.nowMoney_;
            }
            else
            {
                // In range, scrollLog_ 3 reads the element at index 2.
                var moveSelloOccurence = (data.MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(scrollLog_ - 1);
                sutamina = moveSelloOccurence.nowStamina_;
                katyarisuma = moveSelloOccurence.nowCharm_;
                kutikomi = moveSelloOccurence.nowKutikomi_;
                okane = moveSelloOccurence.nowMoney_;
            }

            // Each of the four lists is one past trip. Its first entry supplies the place and
            // departure time, and its last entry supplies the outcome.
            var moveSellLogList1 = GameForm.movePastLog1_;
            var moveSellLogList2 = GameForm.movePastLog2_;
            var moveSellLogList3 = GameForm.movePastLog3_;
            var moveSellLogList4 = GameForm.movePastLog4_;

            //選択項目
            g.SetColor(main.AppData.COLOR_SELECT_FILL);
            // The highlight band is 40 pixels tall and moves 40 pixels per select_ step. For
            // example, select_ 0 puts its top at y=30 and select_ 1 at y=70.
            g.FillRect(0, 40 + 40 * select_ - 10, 240, 40);
            {
                const int PADDING = 15;
                // An empty list draws nothing, so its slot stays blank.
                if (moveSellLogList1.Size() > 0)
                {
                    g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                    // The place name goes at x=100 on the row line, which is y=40 for the first
                    // slot. The slots sit 40 pixels apart, at 40, 80, 120 and 160.
                    g.DrawString(data.MoveSellOccurence.GetPlaceName(((data.MoveSellOccurence)moveSellLogList1.ElementAt(0)).placeID_), 100, 40);
                    // Month and day are passed to LT as one tab-joined string for the <0> and <1>
                    // placeholders. The date is drawn 15 pixels below the row line at x=50, and
                    // the departure time sits beside it at x=100.
                    g.DrawString(LT("<0>/<1>", ((data.MoveSellOccurence)moveSellLogList1.ElementAt(0)).releaseTimeMonth_ + "\t" + ((data.MoveSellOccurence)moveSellLogList1.ElementAt(0)).releaseTimeDay_), 50, 40 + PADDING);
                    g.DrawString(LT("<0>:<1>出発", ((data.MoveSellOccurence)moveSellLogList1.ElementAt(0)).releaseTimeHour_ + "\t" + ((data.MoveSellOccurence)moveSellLogList1.ElementAt(0)).releaseTimeMinute_), 100, 40 + PADDING);
                    // The outcome comes from the list's last entry, drawn in blue for success and
                    // red for failure at x=40.
                    if (((data.MoveSellOccurence)moveSellLogList1.ElementAt(moveSellLogList1.Size() - 1)).kind_ == OPTION_NUMBER)
                    {
                        g.SetColor(0, 0, 255);
                        g.DrawString("成功", 40, 40);
                    }
                    else
                    {
                        g.SetColor(255, 0, 0);
                        g.DrawString("失敗", 40, 40);
                    }
                }
                // The second to fourth lists repeat the first block, each moved down by another 40
                // pixels.
                if (moveSellLogList2.Size() > 0)
                {
                    g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                    g.DrawString(data.MoveSellOccurence.GetPlaceName(((data.MoveSellOccurence)moveSellLogList2.ElementAt(0)).placeID_), 100, 80);
                    g.DrawString(LT("<0>/<1>", ((data.MoveSellOccurence)moveSellLogList2.ElementAt(0)).releaseTimeMonth_ + "\t" + ((data.MoveSellOccurence)moveSellLogList2.ElementAt(0)).releaseTimeDay_), 50, 80 + PADDING);
                    g.DrawString(LT("<0>:<1>出発", ((data.MoveSellOccurence)moveSellLogList2.ElementAt(0)).releaseTimeHour_ + "\t" + ((data.MoveSellOccurence)moveSellLogList2.ElementAt(0)).releaseTimeMinute_), 100, 80 + PADDING);
                    if (((data.MoveSellOccurence)moveSellLogList2.ElementAt(moveSellLogList2.Size() - 1)).kind_ == OPTION_NUMBER)
                    {
                        g.SetColor(0, 0, 255);
                        g.DrawString("成功", 40, 80);
                    }
                    else
                    {
                        g.SetColor(255, 0, 0);
                        g.DrawString("失敗", 40, 80);
                    }
                }
                if (moveSellLogList3.Size() > 0)
                {
                    g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                    g.DrawString(data.MoveSellOccurence.GetPlaceName(((data.MoveSellOccurence)moveSellLogList3.ElementAt(0)).placeID_), 100, 120);
                    g.DrawString(LT("<0>/<1>", ((data.MoveSellOccurence)moveSellLogList3.ElementAt(0)).releaseTimeMonth_ + "\t" + ((data.MoveSellOccurence)moveSellLogList3.ElementAt(0)).releaseTimeDay_), 50, 120 + PADDING);
                    g.DrawString(LT("<0>:<1>出発", ((data.MoveSellOccurence)moveSellLogList3.ElementAt(0)).releaseTimeHour_ + "\t" + ((data.MoveSellOccurence)moveSellLogList3.ElementAt(0)).releaseTimeMinute_), 100, 120 + PADDING);
                    if (((data.MoveSellOccurence)moveSellLogList3.ElementAt(moveSellLogList3.Size() - 1)).kind_ == OPTION_NUMBER)
                    {
                        g.SetColor(0, 0, 255);
                        g.DrawString("成功", 40, 120);
                    }
                    else
                    {
                        g.SetColor(255, 0, 0);
                        g.DrawString("失敗", 40, 120);
                    }
                }
                if (moveSellLogList4.Size() > 0)
                {
                    g.SetColor(main.AppData.COLOR_TEXT_BLACK);
                    g.DrawString(data.MoveSellOccurence.GetPlaceName(((data.MoveSellOccurence)moveSellLogList4.ElementAt(0)).placeID_), 100, 160);
                    g.DrawString(LT("<0>/<1>", ((data.MoveSellOccurence)moveSellLogList4.ElementAt(0)).releaseTimeMonth_ + "\t" + ((data.MoveSellOccurence)moveSellLogList4.ElementAt(0)).releaseTimeDay_), 50, 160 + PADDING);
                    g.DrawString(LT("<0>:<1>出発", ((data.MoveSellOccurence)moveSellLogList4.ElementAt(0)).releaseTimeHour_ + "\t" + ((data.MoveSellOccurence)moveSellLogList4.ElementAt(0)).releaseTimeMinute_), 100, 160 + PADDING);
                    if (((data.MoveSellOccurence)moveSellLogList4.ElementAt(moveSellLogList4.Size() - 1)).kind_ == OPTION_NUMBER)
                    {
                        g.SetColor(0, 0, 255);
                        g.DrawString("成功", 40, 160);
                    }
                    else
                    {
                        g.SetColor(255, 0, 0);
                        g.DrawString("失敗", 40, 160);
                    }
                }
            }

            g.SetColor(156, 206, 255); //水色
            // This fill covers the whole 240x208 area in light blue as the base for the frames
            // drawn next.
            g.FillRect(0, 0, 240, 208);
            const int NOW_TRADE_FRAME_HEIGHT = 39; //本文のフレーム
            // Frames are 39 pixels tall and start at y=48, so the four tops are 48, 87, 126 and
            // 165.
            DrawMoveSalePastLogFrame(g, moveSellLogList1, 0, 48 + NOW_TRADE_FRAME_HEIGHT * 0);
            DrawMoveSalePastLogFrame(g, moveSellLogList2, 0, 48 + NOW_TRADE_FRAME_HEIGHT * 1);
            DrawMoveSalePastLogFrame(g, moveSellLogList3, 0, 48 + NOW_TRADE_FRAME_HEIGHT * 2);
            DrawMoveSalePastLogFrame(g, moveSellLogList4, 0, 48 + NOW_TRADE_FRAME_HEIGHT * 3);
            //これは一覧があるてんだけ
            if (moveSellLogList1.Size() > 0) GameView.AddTouch(g, 2, 0, 48 + NOW_TRADE_FRAME_HEIGHT * 0, 240, NOW_TRADE_FRAME_HEIGHT, 131072);
            // A touch area is registered only for a non-empty list. Each one matches its frame
            // rectangle exactly and uses consecutive ids, one higher per row starting from the
            // first row's id.
            if (moveSellLogList2.Size() > 0) GameView.AddTouch(g, 2, 0, 48 + NOW_TRADE_FRAME_HEIGHT * 1, 240, NOW_TRADE_FRAME_HEIGHT, 131073);
            if (moveSellLogList3.Size() > 0) GameView.AddTouch(g, 2, 0, 48 + NOW_TRADE_FRAME_HEIGHT * 2, 240, NOW_TRADE_FRAME_HEIGHT, 131074);
            if (moveSellLogList4.Size() > 0) GameView.AddTouch(g, 2, 0, 48 + NOW_TRADE_FRAME_HEIGHT * 3, 240, NOW_TRADE_FRAME_HEIGHT, 131075);

            //Title
            g.SetColor(19, 149, 182);
            // Three nested rectangles, each inset one pixel, form a 42-pixel border and fill for
            // the title bar drawn over the top of the screen.
            g.FillRect(0, 0, 240, 42);
            g.SetColor(85, 160, 255);
            g.FillRect(1, 1, 238, 40);
            g.SetColor(47, 105, 236);
            g.FillRect(2, 2, 236, 38);
            g.SetColor(main.AppData.COLOR_TEXT_WHITE);
            // The title is drawn at x=120, the horizontal midpoint of the 240-pixel width, in
            // white over the bar.
            g.DrawString("過去の行商ログ", 120, 16, 2);
        }

    }
}
