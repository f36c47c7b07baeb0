/*
 * Runs a falling medal and treasure-box pickup animation with per-round counters, works out the
 * round's medal rewards, and drives a touch-scrolled item list on the making screen. Queued medal
 * and box counts spawn one effect of each kind per UpdateBurstMedal call; an effect that falls to
 * y 241 is removed, counted into a static counter and marked with effects and a sound, and the
 * Draw methods show those counters. AddGetMedalToHaveMedalSuccess then moves the medal count into
 * GameForm.getDendouMedal_. For the list, OnTouchCamera turns touch events into the camera offset
 * logCameraY, a fling speed and a selection; AdjustLogCameraLimit clamps the offset and derives
 * scrollValue_, SlideLogScroll decays the fling, and SetScrollSetting sets the clip and part-row
 * origin that DrawListString draws through. select_, scrollValue_ and logCameraY are shared by all
 * of these and by the touch value getters and setters.
 */
using UnityEngine;
using System;
using java.util;
using kairo.unity.util;
using kairo.unity.ui;
using kairo.unity.surface;
using kairo.common.cfg;

namespace form
{
    //------------------------------------------------------
    // extend - dendou
    public partial class MakingForm : MyFormBase
    {
        //----------------------------------------------
        /* バーストゲージ */
        public void UpdateBurstMedal()
        {
            // Counts down once per call and stops at 0; AddBurstMedal sets it to 42, so it stays
            // nonzero for 42 calls after the last medal spawns.
            if(drawMedalFrame_ > 0) {
                drawMedalFrame_--;
            }
            
            // A pickup sets the shake to 3, and the next call clears it, so the jitter in
            // DrawNowGetMedal and DrawNowGetBox only lasts until the following update.
            if(drawMedalFrameBure_ > 0) {
                drawMedalFrameBure_ = 0; // 揺れは無し
            }

            /* メダル追加 */
            if(addBurstMedal_1 > 0) {
                // Each queue counter releases at most one spawn per call, so a queued count of 3
                // becomes medals on three calls in a row rather than all at once.
                addBurstMedal_1--;
                AddBurstMedal(1);
            }
            if(addBurstMedal_2 > 0) {
                addBurstMedal_2--;
                AddBurstMedal(2);
            }
            
            /* 報酬追加 */
            if(addBurstBox_blond > 0) {
                // Box queues drain the same way, with at most one box of each colour per call.
                addBurstBox_blond--;
                AddBurstBoxBlond();
            }
            if(addBurstBox_silver > 0) {
                addBurstBox_silver--;
                AddBurstBoxSilver();
            }
            if(addBurstBox_gold > 0) {
                addBurstBox_gold--;
                AddBurstBoxGold();
            }

            // a is shared by both loops: the first advances every effect, and the second looks for
            // one to collect.
            int a;

            /* メダルのパタパタ */
            for(a = 0;a < effectDendouBurstMedal_.Size();a++) {
                ((data.Effect)effectDendouBurstMedal_.ElementAt(a)).UpdateDendouMedal();
            }

            /* メダル触れたら削除 */
            for(a = 0;a < effectDendouBurstMedal_.Size();a++) {
                // An effect is collected once its y_ reaches 241. Both branches below break after
                // removing it, so at most one effect is collected per call, and others already
                // past the line wait for later calls.
                if(((data.Effect)effectDendouBurstMedal_.ElementAt(a)).y_ >= 241) {
                    
                    // メダルだったら get kaisuu++;
                    if(((data.Effect)effectDendouBurstMedal_.ElementAt(a)).id_ == 3) {
                        // effect
                        const int x_eff_base = 60;
                        const int y_eff_base = 50;
                        // The medal effect sits at x (60 + 126) / 2 = 93 and y 228, with the
                        // fireworks 8 lower at 236. An id 3 effect whose size_ is neither 1 nor 2
                        // adds nothing to the count but is still removed, still shakes the counter
                        // and still plays the sound.
                        if(((data.Effect)effectDendouBurstMedal_.ElementAt(a)).size_ == 1) {
                            dendouNowGetMedal_ += 1;
                            SetUpEffect(0, 1, (x_eff_base + 126) / 2, y_eff_base + 178);
                            SetUpHanabiEffect((x_eff_base + 126) / 2, y_eff_base + 186); // y + 8;
                        }
                        else
                        if(((data.Effect)effectDendouBurstMedal_.ElementAt(a)).size_ == 2) {
                            dendouNowGetMedal_ += 2;
                            SetUpEffect(0, 2, (x_eff_base + 126) / 2, y_eff_base + 178);
                            SetUpHanabiEffect((x_eff_base + 126) / 2, y_eff_base + 186); // y + 8;
                        }

                        // Starts the counter shake that UpdateBurstMedal's next call resets to 0.
                        drawMedalFrameBure_ = 3;

                        // effect KILL
                        effectDendouBurstMedal_.RemoveElementAt(a);
                        
                        MyFormBase.apdat_.PlaySe(21); // 獲得メダル音

                        // The break is needed because RemoveElementAt shifts later elements down,
                        // so continuing with a++ would step past the element that moved into slot
                        // a.
                        break;
                    }
                    else {
                        /* 宝箱になおせ */
                        const int x_eff_base = 108;
                        const int y_eff_base = 50;
                        // Boxes use base x 108, which gives (108 + 126) / 2 = 117 for blue, 167
                        // for silver and 217 for gold. Each is 22 pixels right of its counter
                        // drawn at 95, 145 or 195 in DrawNowGetBox. Any other id gets no effect
                        // and no count, but is still removed with the sound.
                        switch(((data.Effect)effectDendouBurstMedal_.ElementAt(a)).id_) {
                            case 5: // 宝箱青
                                SetUpEffect(1, 1, (x_eff_base + 126) / 2, y_eff_base + 178);
                                SetUpHanabiEffect((x_eff_base + 126) / 2, y_eff_base + 186); // y + 8;
                                dendouNowGetBoxBlond_ += 1;
                                break;
                            case 6: // 宝箱シルバー
                                SetUpEffect(2, 1, (x_eff_base + 126) / 2 + 50, y_eff_base + 178);
                                SetUpHanabiEffect((x_eff_base + 126) / 2 + 50, y_eff_base + 186); // y + 8;
                                dendouNowGetBoxSilver_ += 1;
                                break;
                            case 7: // 宝箱ゴールド
                                SetUpEffect(3, 1, (x_eff_base + 126) / 2 + 100, y_eff_base + 178);
                                SetUpHanabiEffect((x_eff_base + 126) / 2 + 100, y_eff_base + 186); // y + 8;
                                dendouNowGetBoxGold_ += 1;
                                break;
                        }

                        drawMedalFrameBure_ = 3;
                        
                        // effect KILL
                        effectDendouBurstMedal_.RemoveElementAt(a);
                        
                        MyFormBase.apdat_.PlaySe(21); // 獲得メダル音
                        
                        break;
                    }//id==3
                }
            }
        }

        /// <summary>
        /// Medals are drawn only inside a clip 124 pixels wide that starts at y 40, with a height
        /// set by Y_ADJUST[5]. The clip is cleared afterwards so later drawing is not cut off.
        /// </summary>
        public void DrawBurstMedal(kairo.unity.ui.Graphics g)
        {
            /* draw */
            g.SetClip(0, 40, 124, 147 + Y_ADJUST[5]);
            int a;
            for(a = 0;a < effectDendouBurstMedal_.Size();a++) {
                ((data.Effect)effectDendouBurstMedal_.ElementAt(a)).DrawDendouMedal(g);
            }
            g.ClearClip();
        }

        public void AddBurstMedal(int size)
        {
            // 多投げ回避
            if(size == 1 || size == 2) {
                // Only sizes 1 and 2 spawn a medal, which matches the two sizes that
                // UpdateBurstMedal adds to the count.
                effectDendouBurstMedal_.AddElement(new data.Effect(3/*id - meiten medal*/, size, 30 * 2, 50 + Y_ADJUST[16], 240 + 20, false, main.AppData.Random(7) - 3));
            }
            // This is set even when no medal spawned, so a call with any size restarts the 42-call
            // countdown in UpdateBurstMedal.
            drawMedalFrame_ = 42; // = 14 * 3
        }

        public void AddBurstBoxBlond()
        {
            // All three box kinds pass the same start arguments as a medal and differ only in id,
            // which UpdateBurstMedal maps to the counter it increments.
            effectDendouBurstMedal_.AddElement(new data.Effect(5/*id - blond box*/, 1, 30 * 2, 50 + Y_ADJUST[16], 240 + 20, false, main.AppData.Random(7) - 3));
        }

        public void AddBurstBoxSilver()
        {
            effectDendouBurstMedal_.AddElement(new data.Effect(6/*id - silver box*/, 1, 30 * 2, 50 + Y_ADJUST[16], 240 + 20, false, main.AppData.Random(7) - 3));
        }

        public void AddBurstBoxGold()
        {
            effectDendouBurstMedal_.AddElement(new data.Effect(7/*id - gold box*/, 1, 30 * 2, 50 + Y_ADJUST[16], 240 + 20, false, main.AppData.Random(7) - 3));
        }

        public void DrawNowGetMedal(kairo.unity.ui.Graphics g)
        {
            /* MB中、ゲットメダル数の表示 */
            int posX = 44;
            // In C#, 044 is plain decimal 44, not octal, so posY is 44 + 128 + 41 = 213 plus
            // Y_ADJUST[16].
            int posY = (044 + 128) + 0/*fix*/ + Y_ADJUST[16] + 41;
            if(drawMedalFrameBure_ > 0) {
                // While a pickup shake is pending, the digit row is raised by a random amount
                // taken from Random(2).
                posY -= main.AppData.Random(2);
            }

            /* 3桁表示 */
            int num = dendouNowGetMedal_;
            // The digit split works like this: 257 gives hundreds 2 and remainder 57, then tens 5
            // and ones 7, drawn 11 pixels apart. For a count above 999, everything above the last
            // two digits goes into hundredsDigit, so 1234 gives 12.
            int restDigits = num;
            int hundredsDigit;
            int tensDigit;
            hundredsDigit = restDigits / 100;
            restDigits -= hundredsDigit * 100;
            tensDigit = restDigits / 10;
            restDigits -= tensDigit * 10;

            int dist = 11;
            main.AppData.GetInstance().DrawNumImage(g, 230, hundredsDigit, posX + 1 + dist * 0, posY + 9, 1);
            main.AppData.GetInstance().DrawNumImage(g, 230, tensDigit, posX + 1 + dist, posY + 9, 1);
            main.AppData.GetInstance().DrawNumImage(g, 230, restDigits, posX + 1 + dist * 2, posY + 9, 1);
        }

        public void DrawNowGetBox(kairo.unity.ui.Graphics g)
        {
            /* MB中、ゲットメダル数の表示 */
            int posX = 44;
            int posY = (044 + 128) + 0/*fix*/ + Y_ADJUST[16] + 41;
            if(drawMedalFrameBure_ > 0) {
                posY -= main.AppData.Random(2);
            }
            // Counter x positions are 50 apart, the same spacing as the box pickup effects in
            // UpdateBurstMedal.
            int posBlondX = 95;
            int posSilverX = 145;
            int posGoldX = 195;

            /* 3桁表示 */
            int num = 0;
            int restDigits = 0;
            int hundredsDigit = 0;
            int tensDigit = 0;
            int dist = 11;

            num = dendouNowGetBoxBlond_;
            restDigits = num;
            hundredsDigit = restDigits / 100;
            restDigits -= hundredsDigit * 100;
            tensDigit = restDigits / 10;
            restDigits -= tensDigit * 10;
            // Only the tens and ones digits are drawn for each box count, so 7 shows as 0 and 7,
            // and 123 shows as 2 and 3.
            main.AppData.GetInstance().DrawNumImage(g, 230, tensDigit, posBlondX + 1 + dist, posY + 9, 1);
            main.AppData.GetInstance().DrawNumImage(g, 230, restDigits, posBlondX + 1 + dist * 2, posY + 9, 1);

            // The silver count uses the same split, with its digits drawn from x 145.
            num = dendouNowGetBoxSilver_;
            restDigits = num;
            hundredsDigit = restDigits / 100;
            restDigits -= hundredsDigit * 100;
            tensDigit = restDigits / 10;
            restDigits -= tensDigit * 10;
            main.AppData.GetInstance().DrawNumImage(g, 230, tensDigit, posSilverX + 1 + dist, posY + 9, 1);
            main.AppData.GetInstance().DrawNumImage(g, 230, restDigits, posSilverX + 1 + dist * 2, posY + 9, 1);

            // The gold count uses the same split, with its digits drawn from x 195.
            num = dendouNowGetBoxGold_;
            restDigits = num;
            hundredsDigit = restDigits / 100;
            restDigits -= hundredsDigit * 100;
            tensDigit = restDigits / 10;
            restDigits -= tensDigit * 10;
            main.AppData.GetInstance().DrawNumImage(g, 230, tensDigit, posGoldX + 1 + dist, posY + 9, 1);
            main.AppData.GetInstance().DrawNumImage(g, 230, restDigits, posGoldX + 1 + dist * 2, posY + 9, 1);
        }

        //----------------------------------------------
        // 獲得
        public static void InitDendouGetMedal()
        {
            // Static, so it can be reset before any form instance exists; InitDendou calls it at
            // the start of a round.
            dendouNowGetMedal_ = 0;
        }

        // 宝箱カウント init
        public static void InitDendouGetBox()
        {
            // Clears all three box counters together, so the box row restarts at 00.
            dendouNowGetBoxBlond_ = 0;
            dendouNowGetBoxSilver_ = 0;
            dendouNowGetBoxGold_ = 0;
        }

        //----------------------------------------------
        // def
        public static void InitDendou()
        {
            // Resets the round counters, the end flags, both pop-up effect pools, the combo
            // pop-ups, the end-check count and Human.sousouCount_ in one call.
            InitDendouGetMedal();
            InitDendouGetBox();

            yameruNow_ = false;
            yameruNow2_ = false;
            dendouFailedNow_ = false;
            
            InitUpEffectAll();
            InitUpHanabiEffectAll();
            
            /* コンボの表示内容クリア */
            data.Sweets.GetInstance().ClearComboPopup();
            
            InitDendouEndCheckCount();

            game.Human.sousouCount_ = 0;
        }

        /* 通常書き込みフロー */
        public void AddGetMedalToHaveMedalSuccess()
        {
            // A positive running total is added to, so 10 plus 5 gives 15. A total of zero or
            // below is replaced by this round's count instead of being added to.
            if(GameForm.getDendouMedal_ > 0) {
                GameForm.getDendouMedal_ += dendouNowGetMedal_;
                Log.Info("getDendouMedal_[ADD] "+dendouNowGetMedal_+" -> "+GameForm.getDendouMedal_, null);
            }
            else {
                GameForm.getDendouMedal_ = dendouNowGetMedal_;
                Log.Info("getDendouMedal_[SET] "+dendouNowGetMedal_+" -> "+GameForm.getDendouMedal_, null);
            }
            // Clearing after the transfer stops a second call from adding the same medals twice.
            dendouNowGetMedal_ = 0;
        }

        public void AddGetMedalToHaveMedalFailed()
        {
            // Discards the round's medals and leaves GameForm.getDendouMedal_ unchanged.
            dendouNowGetMedal_ = 0;
        }
        
        /// <summary>
        /// Returns the shared rewardDendouMedal array, so each call overwrites what an earlier
        /// caller received. The result is {0, 0} for any dendouJudgeMax_ other than 3, 4 or 5, and
        /// for a stage the switch does not list.
        /// </summary>
        public int[] GetRewardDendouMedal()
        {
            // 先に割
            rewardDendouMedal[0] = 0;
            rewardDendouMedal[1] = 0; // default:0

            // For example, with dendouJudgeMax_ 5, stage 3 and nowDendouDiff_ 4, the call is
            // SetRewMedal(2, 8), which gives {2, 8}.
            int mb = nowDendouDiff_; // 袋DIFF

            switch(dendouJudgeMax_) {
                case 3:
                    if(dendouJudgeNowStage_ == 1) {
                        SetRewMedal(1, 0);
                    }
                    else if(dendouJudgeNowStage_ == 2) {
                        SetRewMedal(1, mb);
                    }
                    else if(dendouJudgeNowStage_ == 3) {
                        SetRewMedal(1, mb * 2);
                    }
                    break;
                case 4:
                    if(dendouJudgeNowStage_ == 1) {
                        SetRewMedal(2, mb);
                    }
                    else if(dendouJudgeNowStage_ == 2) {
                        SetRewMedal(2, mb);
                    }
                    else if(dendouJudgeNowStage_ == 3) {
                        SetRewMedal(2, mb);
                    }
                    else if(dendouJudgeNowStage_ == 4) {
                        SetRewMedal(2, mb * 3);
                    }
                    break;
                case 5:
                    if(dendouJudgeNowStage_ == 1) {
                        SetRewMedal(1, mb);
                    }
                    else if(dendouJudgeNowStage_ == 2) {
                        SetRewMedal(1, mb);
                    }
                    else if(dendouJudgeNowStage_ == 3) {
                        SetRewMedal(2, mb * 2);
                    }
                    else if(dendouJudgeNowStage_ == 4) {
                        SetRewMedal(2, mb * 2);
                    }
                    else if(dendouJudgeNowStage_ == 5) {
                        SetRewMedal(3, mb * 3);
                    }
                    break;
            }
            return rewardDendouMedal;
        }

        /// <summary>
        /// Fills both slots of the shared reward array: a goes into element 0 and b into element 1.
        /// </summary>
        public void SetRewMedal(int a,int b)
        {
            rewardDendouMedal[0] = a;
            rewardDendouMedal[1] = b;
        }

        public int GetRewardDendouBigMedal()
        {
            int a = 0;
            // 袋diff
            int mbDiff = nowDendouDiff_;
            // Each listed maximum returns nowDendouDiff_ unchanged; any other dendouJudgeMax_
            // leaves a at 0.
            switch(dendouJudgeMax_) {
                case 3:
                    a = mbDiff;
                    break;
                case 4:
                    a = mbDiff;
                    break;
                case 5:
                    a = mbDiff;
                    break;
            }
            return a;
        }

        public void DrawDendouDebug(kairo.unity.ui.Graphics g)
        {
            // Draws nothing unless Config.DEBUG is set and mode_ is 1 or 2. Values are drawn in a
            // column at x 235, and forceEndWait_ is placed at y 20, above the rest.
            if(Config.DEBUG) {
                if(mode_ == 1 || mode_ == 2) {
                int size = 4;
                    main.AppData.GetInstance().DrawNumImage(g, 27, D_Chara_1.state_, 235, 60, size);
                    main.AppData.GetInstance().DrawNumImage(g, 27, D_Chara_1.frame_, 235, 70, size);
                    main.AppData.GetInstance().DrawNumImage(g, 27, dendouJudgeNowStage_, 235, 80, size);
                    main.AppData.GetInstance().DrawNumImage(g, 27, dendouEndWaitCount_, 235, 90, size);
                    main.AppData.GetInstance().DrawNumImage(g, 27, D_Chara_1.effectBurst_.Size(), 235, 100, size);
                    main.AppData.GetInstance().DrawNumImage(g, 27, dendouJudgeMax_, 235, 110, size);
                    main.AppData.GetInstance().DrawNumImage(g, 27, dendou_manzoku_gauge, 235, 120, size);
                    main.AppData.GetInstance().DrawNumImage(g, 27, dendouNowBorder_, 235, 130, size);
                    main.AppData.GetInstance().DrawNumImage(g, 27, nunoCloseWait_, 235, 140, size);
                    main.AppData.GetInstance().DrawNumImage(g, 27, dendou_err_type, 235, 150, size);
                    main.AppData.GetInstance().DrawNumImage(g, 27, dendou_err_1, 235, 190, size);
                    main.AppData.GetInstance().DrawNumImage(g, 27, dendou_err_2, 235, 200, size);
                    main.AppData.GetInstance().DrawNumImage(g, 27, forceEndWait_, 235, 20, size);
                    main.AppData.GetInstance().DrawNumImage(g, 27, game.Human.sousouCount_, 235, 220, size);
                }
            }
        }

        ///
        // def
        public int GetGameWidth()
        {
            // Multiplies by 100 before dividing by scale_. A 480-pixel view with VIEW_X 0 and
            // scale_ 200 gives 240. Integer division truncates, and a scale_ of 0 throws
            // DivideByZeroException.
            return (view_.GetGameWidth() - VIEW_X) * 100 / scale_;
        }

        public int GetGameHeight()
        {
            // Applies the same conversion to the vertical axis, using VIEW_Y.
            return (view_.GetGameHeight() - VIEW_Y) * 100 / scale_;
        }

        ///
        // 余白
        public void DrawYohaku(kairo.unity.ui.Graphics g)
        {
            // 余白補佐
            int h = view_.GetGameHeight();
            // Takes half the height left over outside the 240-pixel area and fills it with
            // 19-pixel tiles. A 480-pixel view with Y_ADJUST[16] 0 gives 120, which is 6 tiles
            // above and 6 below.
            int hUnder240 = (h - (240 + Y_ADJUST[16])) / 2;
            int hUnder240_19 = hUnder240 / 19;

            int a;
            for(a = 0;a < hUnder240_19;a++) {
                // Upper tiles start at y -19 - 59 = -78 and step upward 19 pixels at a time.
                main.AppData.resEffect_.DrawSeb(g, 0, -((a + 1) * 19) + (-19-19-19-2), 88);
            }
            for(a = 0;a < hUnder240_19;a++) {
                // Lower tiles start at 298 plus Y_ADJUST[16] and step down 19 pixels at a time.
                main.AppData.resEffect_.DrawSeb(g, 0, 240 + a * 19 + (19+18+19+2) + Y_ADJUST[16], 88);
            }

            // Sprite 87 caps both edges, at y -60 and at the bottom of the play area, with final
            // arguments 1 and 0.
            main.AppData.resEffect_.DrawSeb(g, 0, -60, 87, 1);
            main.AppData.resEffect_.DrawSeb(g, 0, 240 + Y_ADJUST[16], 87, 0);
        }

        ///
        public override int GetTouchValue(int type, int index)
        {
            // Only the upper 16 bits choose the value, so 0x20003 reads the same field as 0x20000.
            // The masked type, not the original, is what gets passed to the base class.
            type = (int)(type & 0xFFFF0000);
            switch(type) {
            case 0x20000:
                return select_;
            case 0x40000:
                return scrollValue_;
            case 0x100000:
                return listDecoNow_;
                case 0x110000:
                    return listSauceNow_;
                case 0x120000:
                    return listMainNow_;
            // 0x190000 reads select_, the same field as 0x20000.
            case 0x190000:
                return select_;
            default:
                return base.GetTouchValue(type, index);
            }
        }

        public override void SetTouchValue(int type, int value)
        {
          // Uses the same mask as GetTouchValue, so a value set under any low bits lands in the
          // same field a later read returns.
          type = (int)(type & 0xFFFF0000);
            switch(type) {
                case 0x20000:
                    select_ = value;
                    break;
                case 0x40000:
                    scrollValue_ = value; // カテゴリスクロール = camera
                    break;
                case 0x100000:
                    listDecoNow_ = value;
                    break;
                case 0x110000:
                    listSauceNow_ = value;
                    break;
                case 0x120000:
                    listMainNow_ = value;
                    break;
                // Unlike 0x20000, this key also sets invalidTouchArrow_; OnTouchCamera clears it
                // again on its next touch that is not blocked.
                case 0x190000:
                    select_ = value;
                    invalidTouchArrow_ = true;
                    break;
                default:
                    base.SetTouchValue(type, value);
                    break;
            }
        }

        ///
        public void CheckCategoryChange()
        {
            // beforeSelectCategory_ is updated on every call, so the reset below runs only on the
            // first call after selectCategory_ changes.
            nowSelectCategory_ = selectCategory_;

            // 変化した場合
            if(nowSelectCategory_ != beforeSelectCategory_) {
                // キャンセル
                readyToDecide_ = false;
                // Changing category cancels a pending confirm and zeroes the scroll offset, fling,
                // scroll row and selection, so the new list starts at its top.
                InitEffect();
                
                // カメラ消去
                logTouchScrollSlide_ = 0;
                logSlideOn_ = false;
                logCameraY = 0;
                scrollValue_ = 0;
                listDecoNow_ = 0;
                listSauceNow_ = 0;
                select_ = 0;
            }
            
            beforeSelectCategory_ = nowSelectCategory_;
        }

        ///
        //170209(HARD)
        public static void InitSurvivalScore()
        {
            // Static, so the score can be reset without a form instance.
            nowSuvScore_ = 0;
        }

        public static void AddSurvivalScore(int add)
        {
            // Adds to the running score that DrawSurvivalScore shows; a negative add lowers it.
            nowSuvScore_ += add;
        }
        
        public void DrawSurvivalScore(kairo.unity.ui.Graphics g)
        {
            // Panel sprite 250 is drawn at (17, 33), and the score number at x 106, one pixel
            // above the panel's top.
            int drawx = 17;
            int drawy = 33;
            
            // panel
            main.AppData.resCom_.DrawSeb(g, drawx, drawy, 250);
            
            // number
            main.AppData.GetInstance().DrawNumImage(g, 58, nowSuvScore_, 106, drawy - 1, 4);
        }

        public void AddSurviveTime(int add)
        {
            // dendouLimit
            dendouSurvivalRestTime_ += add;
        }

        ///
        // def ie 170307(MON)
        public void DrawListString(kairo.unity.ui.Graphics g)
        {
            int offX = 177;
            int num = 4;
            
            // origin
            int gOriginX = 129;
            int x = 148;
            int y = 36;
            int shideiy = 141 + 6 * 0;
            int sh = 23;
            int offY = 60 + 7;
            int listShowMoveAmountOffX = -167;
            int logoutMenuSizeWidth = 236;
            int logoutMenuSizeHeight = 139;
            int logoutMenuSizeIconBake = 4;
            int count = (frame_ / 2) % fuwafuwa.Length;
            int fuwa = fuwafuwa[count];
            int kakure = 68;
            // The text width given to TextLayout is kakure - 4, which is 64 when Jp() is true and
            // 81 otherwise.
            if(!Jp()) {
                kakure = 85;
            }

            int ii = 0;
            
            // Every row is shifted by Y_ADJUST[4]; rows land at y 36 + 23 * ii + Y_ADJUST[4] - 3,
            // which is 33, 56, 79 and so on when Y_ADJUST[4] is 0.
            int __argVarAdjY = -1 + Y_ADJUST[4];

            /***/
            tempMaterialName_ = new data.Material();
            
            // The caller's origin is saved here because SetScrollSetting moves it; it is restored
            // at the end of the method.
            int cOriginX = g.GetOriginX();
            int cOriginY = g.GetOriginY();

            // scroll
            SetScrollSetting(g);
            
            // deco
            if(selectCategory_ == 2) {
                
                // Draws rows from scrollValue_ up to listShowAmount_ + 1 past it. For example,
                // scrollValue_ 3 with listShowAmount_ 5 covers items 3 to 9, so a part-scrolled
                // list has no empty gap at the bottom.
                int start = scrollValue_;
                int end = scrollValue_ + listShowAmount_ + 2;
                
                for(int i = start;i < end;i++) {
                    
                    // Rows past the end of the list are skipped, and ii only counts drawn rows, so
                    // a short list just ends early.
                    if(i >= GameForm.availDeco_.Size()) {
                        continue;
                    }
                    int adjustX = 0;
                    // i - listDecoNow_ == select_ marks the highlighted item. It moves 6 pixels
                    // left unless a result, an eat wait, a cloth that is not fully open, or
                    // CantSelectNowIs blocks it.
                    if(i - listDecoNow_ == select_) {
                        adjustX = -6;
                        
                        // kuri
                        if(resultNow_ || dendou_eat_wait || !CheckNunoFullOpen()) {
                            adjustX = 0;
                        }
                        
                        g.SetColor(0, 0, 0);

                        if(CantSelectNowIs()) {
                            adjustX = 0;
                        }
                    }
                    // The shift is also cancelled for every row while either okashiSetWait flag is
                    // set.
                    if(!(!okashiSetWaitAdvance_ && !okashiSetWait_ && !dendou_eat_wait && CheckNunoFullOpen())) {
                        adjustX = 0;
                    }
                        
                    // 詳細
                    if(((i - listDecoNow_) == (select_))
                    && !dendou_eat_wait && CheckNunoFullOpen()
                    && !okashiSetWaitAdvance_ && !okashiSetWait_
                    && show_detail) {
                        // The detail panel is drawn with the list clip removed. SetScrollSetting
                        // then restores the list's clip and origin before the row's name is drawn.
                        g.ClearClip();
                        ShowOkashiDetail(g, tempMaterialList_);
                        SetScrollSetting(g);
                    }

                    // After any drawn row, tempMaterialName_ holds the item at select_, whichever
                    // rows were visible.
                    tempMaterialName_ = (data.Material)GameForm.availDeco_.ElementAt(select_);
                    TextLayout.Draw(LF("10"), g, ((data.Material)GameForm.availDeco_.ElementAt(i)).name_, x + adjustX,
                        y + sh * ii + (__argVarAdjY-2), kakure - 4, 14, kairo.unity.ui.Graphics.GetColorOfRGB(0x00,0x00,0x00), 4, 33);
                    
                    ii++;
                }
            }
            
            // main
            if(selectCategory_ == 1) {
                
                // Same layout as the deco list, but over GameForm.availMain_, with listMainNow_ as
                // the selection offset.
                int start = scrollValue_;
                int end = scrollValue_ + listShowAmount_ + 2;
                
                for(int i = start;i < end;i++) {
                    
                    if(i >= GameForm.availMain_.Size()) {
                        continue;
                    }
                    int adjustX = 0;
                    if(i - listMainNow_ == select_) {
                        adjustX = -6;

                        // kuri
                        if(resultNow_ || dendou_eat_wait || !CheckNunoFullOpen()) {
                            adjustX = 0;
                        }
                        
                        g.SetColor(0, 0, 0);
                        
                        if(CantSelectNowIs()) {
                            adjustX = 0;
                        }
                    }
                    if(!(!okashiSetWaitAdvance_ && !okashiSetWait_ && !dendou_eat_wait && CheckNunoFullOpen())) {
                        adjustX = 0;
                    }
                        
                    // 詳細
                    if(((i - listMainNow_) == (select_))
                    && !dendou_eat_wait && CheckNunoFullOpen()
                    && !okashiSetWaitAdvance_ && !okashiSetWait_
                    && show_detail) {
                        g.ClearClip();
                        ShowOkashiDetail(g, tempMaterialList_);
                        SetScrollSetting(g);
                    }

                    tempMaterialName_ = (data.Material)GameForm.availMain_.ElementAt(select_);
                    TextLayout.Draw(LF("10"), g, ((data.Material)GameForm.availMain_.ElementAt(i)).name_, x + adjustX,
                        y + sh * ii + (__argVarAdjY-2), kakure - 4, 14, kairo.unity.ui.Graphics.GetColorOfRGB(0x00,0x00,0x00), 4, 33);
                    
                    ii++;
                }
            }
            
            // sauce
            if(selectCategory_ == 3) {
                
                // Same layout again, over GameForm.availSauce_, with listSauceNow_ as the
                // selection offset.
                int start = scrollValue_;
                int end = scrollValue_ + listShowAmount_ + 2;
                
                for(int i = start;i < end;i++) {
                    
                    if(i >= GameForm.availSauce_.Size()) {
                        continue;
                    }
                    int adjustX = 0;
                    if(i - listSauceNow_ == select_) {
                        adjustX = -6;

                        // kuri
                        if(resultNow_ || dendou_eat_wait || !CheckNunoFullOpen()) {
                            adjustX = 0;
                        }
                        
                        g.SetColor(0, 0, 0);
                        
                        if(CantSelectNowIs()) {
                            adjustX = 0;
                        }
                    }
                    if(!(!okashiSetWaitAdvance_ && !okashiSetWait_ && !dendou_eat_wait && CheckNunoFullOpen())) {
                        adjustX = 0;
                    }
                        
                    // 詳細
                    if(((i - listSauceNow_) == (select_))
                    && !dendou_eat_wait && CheckNunoFullOpen()
                        && !okashiSetWaitAdvance_ && !okashiSetWait_
                        && show_detail) {
                        g.ClearClip();
                        ShowOkashiDetail(g, tempMaterialList_);
                        SetScrollSetting(g);
                    }
                    
                    tempMaterialName_ = (data.Material)GameForm.availSauce_.ElementAt(select_);
                    TextLayout.Draw(LF("10"), g, ((data.Material)GameForm.availSauce_.ElementAt(i)).name_,
                                x + adjustX, y + sh * ii + (__argVarAdjY-2), kakure - 4, 14, kairo.unity.ui.Graphics.GetColorOfRGB(0x00,0x00,0x00), 4, 33);
                    
                    ii++;
                }
            }

            // 170209(HARD)
            if(selectCategory_ == 4) {
                // Clerk rows use six fixed slots, and -1 marks an empty slot. Because y is
                // computed from i rather than from a count of drawn rows, an empty slot leaves a
                // gap.
                for(int i = 0;i < 6;i++) {
                    if(GameForm.clerkManage_[i] == -1) {
                        continue;
                }
                    
                    int adjustX = 0;
                    // clerkManage_ holds 1-based positions in GameForm.clerk_, hence the - 1.
                    game.Human man = (game.Human)GameForm.clerk_.ElementAt(GameForm.clerkManage_[i] - 1);

                    if(selectClerk_ == i) {
                        g.SetColor(main.AppData.COLOR_MENU_SELECT_FILL);
                        // The selected clerk gets a 78 by 14 fill that starts 6 pixels left of x,
                        // and its name then moves 6 pixels left onto it.
                        g.FillRect(x + adjustX - 8 + 2, y + sh * i - 2 - 1 + 2, 78, 14);
                        
                        // move
                        adjustX = -6;
                    }
                    g.SetColor(0, 0, 0);

                    g.DrawString(man.name_, x + adjustX + 3, y + sh * i - 1 + 2);
                }
            }
            
            /* init */
            g.SetOrigin(cOriginX, cOriginY);
            // The clip is cleared after the origin is restored, so later drawing is not held to
            // the list window.
            g.ClearClip(); // sousa
        }

        //
        public void InitCameraAll()
        {
            // Resets the camera, fling, drag and confirm state and scrollValue_. Unlike
            // CheckCategoryChange, it leaves select_ and the per-list offsets as they are.
            logTouchScroll_ = 0;
            logTouchScrollSlide_ = 0;
            logTouchScrollSlideFrame_ = 0;
            logSlideOn_ = false;
            logCameraY = 0;
            
            invalidDragInTouch = 0; // jamatashi
            dragNow_ = false;
            
            moveSelect_ = false;
            moveSelectStack = 0; // jmtshistck
            touchAndStop_ = false;
            readyToDecide_ = false;
            scrollValue_ = 0;
        }

        //override -- x
        public override bool OnTouchEvent(TouchEvent e)
        {
            // Only component 17 is handled here, and it returns false; every other component
            // returns true without any action.
            switch(e.component.id) {
                case 17:
                    OnTouchCamera(e.type, e.component.value, e);
                    return false;
                default:
                    break;
            }
            return true;
        }

        public void OnTouchCamera(int type, int v, kairo.unity.surface.TouchEvent e)
        {
            kairo.unity.surface.TouchComponent c = e.component;
            int[] values = null;

            // Every touch here delays the tiyoko message by DONT_SHOW_TIYOKO_COUNT.
            SetDontShowTiyokoMessage(DONT_SHOW_TIYOKO_COUNT);

            float f = e.dx;
            float f2 = e.dy;
            int x = e.x;
            int y = e.y;
            // y2 moves the touch into list space. For a 480-pixel view, (480 - 354) / 2 + 36 = 99,
            // so y2 = y - 69.
            int y2 = y - ((view_.GetGameHeight() - 24 - 330) / 2 + 24 + 17 - 5) + 30;
        
            switch(type) {
            case 2:
                if(CantSelectNowIs()) {
                    break;
                }
                invalidTouchArrow_ = false;
                break;
        case 0:
                if(dendouSaitenFrame_ > 0) {
                    frameSkipMakingForm_ = 2;
                }
                // A blocked touch still stops the fling, and touchAndStop_ records that a moving
                // list was halted so the later type 1 event does not select. It returns before the
                // selection check.
                if(CantSelectNowIs()) {
                    invalidTouchArrow_ = false;
                    invalidDragInTouch = 5;
                    dragNow_ = false;
                    if(logTouchScrollSlide_ != 0) {
                        touchAndStop_ = true;
                    }
                    logSlideOn_ = false;
                    logTouchScrollSlide_ = 0;
                    logTouchScrollSlideFrame_ = 0;
                    return;
                }
                invalidTouchArrow_ = false;
                invalidDragInTouch = 5;
                dragNow_ = false;
                if(logTouchScrollSlide_ != 0) {
                    touchAndStop_ = true;
                }
                logSlideOn_ = false;
                logTouchScrollSlide_ = 0;
                logTouchScrollSlideFrame_ = 0;
                // Touching a row other than the selected one cancels any pending confirm.
                if(select_ != GetListTouchSelect(x, y2)) {
                    readyToDecide_ = false;
                    InitEffect();
                }
                break;
            case 8:
                // When NoRestTopping is true, moves are ignored and the fling is turned off.
                if(NoRestTopping()) { // 汎用化
                    logSlideOn_ = false; // ここから有効に touch dragg
                    return;
                }
                // Vertical moves smaller than 3 pixels either way are dropped entirely, so small
                // jitter neither scrolls nor cancels a pending confirm.
                if(f2 < 3.0f && f2 > -3.0f) {
                    // jump
                    break;
                } else {
                    // A larger move clears the 5 that type 0 set, so the camera check below can
                    // pass.
                    invalidDragInTouch = 0; // kaifuku
                }
                // catset
                int h = view_.GetGameHeight() - 40;
                // A drag moves the camera only when the touch is above the bottom 40 pixels of the
                // view. The fling speed becomes 82% of the last move, so dy 10 gives 8.2, and the
                // offset is then clamped.
                if(y >= 0 && y < h && invalidDragInTouch == 0 && !moveSelect_) {
                    logCameraY += f2;
                    logTouchScrollSlide_ = f2;
                    logTouchScrollSlide_ *= 0.82;
                    logTouchScrollSlideFrame_ = 0;
                    AdjustLogCameraLimit();

                    dragNow_ = true;
                }
                // moveselect
                if(moveSelect_) {
                    // In move-select mode, moves are summed, and each time the total passes 23
                    // select_ changes by one. A total of 30 raises select_ by one and keeps 7; a
                    // negative total lowers it.
                    moveSelectStack += (int)f2;
                    
            // kansie
            readyToDecide_ = false;
            InitEffect();

            // next item , back item
            // yoko
            if(moveSelectStack > 23) {
                moveSelectStack -= 23;
                select_++;
            } else
            if(moveSelectStack < -23) {
                moveSelectStack += 23;
                select_--;
            }

                    if(f2 != 0) {
                        dragNow_ = true;
                    }
                }

        // kansie
        readyToDecide_ = false;
        // Every move past the threshold cancels a pending confirm, including plain camera drags.
        InitEffect();
                break;
                case 5:
                    // Type 5 does nothing, whether or not selection is blocked.
                    if(CantSelectNowIs()) {
                    break;
                }
                break;
            case 3:
                // Types 3 and 10 request one skipped frame and clear the drag and move-select
                // state identically, unless selection is blocked.
                frameSkipMakingForm_ = 1;
                if(CantSelectNowIs()) {
                    break;
                }
                invalidTouchArrow_ = false;
                dragNow_ = false;
                moveSelect_ = false;
                moveSelectStack = 0;
                touchAndStop_ = false;
                break;
            case 10:
                frameSkipMakingForm_ = 1;
                if(CantSelectNowIs()) {
                    break;
                }
                invalidTouchArrow_ = false;
                dragNow_ = false;
                moveSelect_ = false;
                moveSelectStack = 0;
                touchAndStop_ = false;
                break;
            case 1:

                // Blocked or not, type 1 turns logSlideOn_ on, which lets SlideLogScroll keep
                // moving the list with its slow decay.
                if(CantSelectNowIs()) {
                    invalidTouchArrow_ = false;

                    logSlideOn_ = true;
                    dragNow_ = false;
                    moveSelect_ = false;
                    moveSelectStack = 0;
                    touchAndStop_ = false;
                    break;
                }
                invalidTouchArrow_ = false;

                logSlideOn_ = true;
        
            // catset if
            if(!dragNow_ && !touchAndStop_ && !readyToDecide_) {
                // A plain tap with nothing pending selects a row, and a second plain tap while
                // readyToDecide_ is set sends KEY_ENT to confirm. A tap that ended a drag or
                // stopped a fling does neither.
                SetListTouchSelect(x, y2, y);
            } else
                if(!dragNow_ && !touchAndStop_ && readyToDecide_) {
                canvas_.KeyClick(surface.GameView.KEY_ENT);
                readyToDecide_ = false;
                InitEffect();
            }
            // catset
            dragNow_ = false;
            // Gesture state is cleared so the next touch starts fresh.
            moveSelect_ = false;
            moveSelectStack = 0;
            touchAndStop_ = false;
                break;
            }
        }

        public static void SetAdjustLogCameraY()
        {
            // Only sets the static adjustLogCamera_ flag; this method moves no camera values
            // itself.
            adjustLogCamera_ = true;
        }
            
        public void AdjustLogCameraLimit()
        {
            int sh = 23;
            
            // logCameraY runs from 0 at the top into negative values. Hitting either bound zeroes
            // the fling speed so it stops there.
            if(logCameraY >= 0) {
                logCameraY = 0;
                logTouchScrollSlide_ = 0;
            }
            
        // deco
        if(selectCategory_ == 2) {
            // The lowest offset is -23 * (count - listShowAmount_ - 1), with the row count floored
            // at 0. For example, 10 items with listShowAmount_ 5 allow an offset down to -92.
            int l = GameForm.availDeco_.Size() - listShowAmount_ - 1;
            if(l < 0) {
                l = 0;
            }
                if(logCameraY <= -((sh) * (l))) {
                logCameraY = -((sh) * (l));
                logTouchScrollSlide_ = 0;
            }
            }
            // main
            if(selectCategory_ == 1) {
                int l = GameForm.availMain_.Size() - listShowAmount_ - 1;
            if(l < 0) {
                    l = 0;
                }
                if(logCameraY <= -((sh) * (l))) {
                logCameraY = -((sh) * (l));
                logTouchScrollSlide_ = 0;
            }
            }
            //sauce
            if(selectCategory_ == 3) {
                int l = GameForm.availSauce_.Size() - listShowAmount_ - 1;
            if(l < 0) {
                l = 0;
            }
                if(logCameraY <= -((sh) * (l))) {
                logCameraY = -((sh) * (l));
                logTouchScrollSlide_ = 0;
            }
            }
            
            beforeScrollValue_ = scrollValue_;
            // scrollValue_ is the number of whole rows scrolled, truncated; an offset of -50 gives
            // 50 / 23 = 2.
            scrollValue_ = (int)((-1 * logCameraY) / (sh));

            // Moving the first visible row restarts texSweetFrame_.
            if(beforeScrollValue_ != scrollValue_) {
                // animation kakugi
                texSweetFrame_ = 0;
            }

            // select_ moves by the same number of rows as the scroll, so scrolling from 2 to 3
            // moves select_ from 4 to 5. It is clamped at 0 but has no upper clamp here.
            select_ += scrollValue_ - beforeScrollValue_; // kansieyoko
            if(select_ < 0) {
                select_ = 0;
            }
        }

        public int GetLogViewHeight()
        {
            // One row more than listShowAmount_; for example, 5 gives 138 pixels.
            return 23 * (listShowAmount_ + 1);
        }
        
        public void SlideLogScroll()
        {
            // While logSlideOn_ is set, the fling keeps moving the camera, with decay that gets
            // stronger over time. A speed of 10 becomes 9.8, then 9.6 in the first frames.
            if(logTouchScrollSlide_ != 0 && logSlideOn_) {
                logCameraY += logTouchScrollSlide_;
                AdjustLogCameraLimit();
                logTouchScrollSlideFrame_++;
                if(logTouchScrollSlideFrame_ < 6) {
                    logTouchScrollSlide_ *= 0.98;
                }
                else if(logTouchScrollSlideFrame_ < 12) {
                    logTouchScrollSlide_ *= 0.96;
                }
                else if(logTouchScrollSlideFrame_ < 20) {
                    logTouchScrollSlide_ *= 0.94;
                }
                else if(logTouchScrollSlideFrame_ < 28) {
                    logTouchScrollSlide_ *= 0.92;
                }
                else {
                    logTouchScrollSlide_ *= 0.90;
                }
                // Once the speed falls to 0.95 or less in either direction it is zeroed, so the
                // fling ends.
                if(logTouchScrollSlide_ <= 0.95 && logTouchScrollSlide_ >= (-0.95)) {
                    logTouchScrollSlide_ = 0;
                }
            }
            // iribi-
            else {
                // When logSlideOn_ is off, the speed decays fast without moving the camera, so 10
                // becomes 2.5, then 0.625, then 0.
                if(logTouchScrollSlide_ != 0) {
                    logTouchScrollSlideFrame_++;
                    if(logTouchScrollSlideFrame_ < 6) {
                        logTouchScrollSlide_ *= 0.25;
                    }
                    else if(logTouchScrollSlideFrame_ < 12) {
                        logTouchScrollSlide_ *= 0.20;
                    }
                    else if(logTouchScrollSlideFrame_ < 20) {
                        logTouchScrollSlide_ *= 0.10;
                    }
                    else if(logTouchScrollSlideFrame_ < 28) {
                        logTouchScrollSlide_ *= 0.10;
                    }
                    else {
                        logTouchScrollSlide_ *= 0.05;
                    }
                    if(logTouchScrollSlide_ <= 0.95 && logTouchScrollSlide_ >= (-0.95)) {
                        logTouchScrollSlide_ = 0;
                    }
                }
            }
        }

        // all
        public void SetScrollSetting(kairo.unity.ui.Graphics g)
        {
            int sh = 23; // jumpeh
            // yohakuChu and oY below are the same value: half the height beyond 240 pixels.
            int yohakuChu = (view_.GetGameHeight() - 240) / 2;
            // log_amari is the part-row remainder. An offset of -50 gives -50 - (-46) = -4, so
            // rows are drawn 4 pixels higher while scrollValue_ supplies the 2 whole rows.
            double log_amari = logCameraY - (int)logCameraY / sh * sh; // hasuu
            // The clerk list does not scroll, so the camera is forced to 0 and the tiyoko delay is
            // cleared.
            if(selectCategory_ == 4) {
                // kerai be
                log_amari = 0;
                logCameraY = 0;
                SetDontShowTiyokoMessage(0);
            }
            
            /* zokei as */
            int oY = (view_.GetGameHeight() - 240) / 2;
            // The origin is reset first so the clip is given in screen coordinates.
            g.SetOrigin(0, 0);
            g.SetClip(0, 28 + oY + Y_ADJUST[4], 240, GetLogViewHeight() + 1);
            
            // The final origin includes the remainder, so rows slide smoothly between whole-row
            // steps of scrollValue_.
            g.SetOrigin(0, screenAllOffSet + yohakuChu - (480-379) + (int)log_amari + 40 + 23);
        }

        public void SetHasuuFlat()
        {
            // Snapping to a whole row sets SetScrollSetting's remainder to 0, so rows draw
            // aligned.
            int sh = 23;
            // C# % keeps the sign, so -50 snaps to -46, toward zero. scrollValue_ is then set from
            // the negated value, giving 2 in that case.
            logCameraY -= logCameraY % sh;
            scrollValue_ = (int)((-1 * logCameraY) / sh);
        }
    }
}
