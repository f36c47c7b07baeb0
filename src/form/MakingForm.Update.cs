/*
 * Runs one frame of the sweets-making screen, both the normal making flow (mode 0) and the judged
 * dendou challenge (modes 1 and 2). Each frame it advances timers and effects, consumes any
 * pending dialog result, reads keys to scroll material lists and place materials, then checks the
 * end-of-making conditions. It works almost entirely on shared state: this form's fields, the
 * Sweets singleton, static GameForm lists and flags, and save flags in
 * MyFormBase.apdat_.save_.ints. It hands control elsewhere by returning the result of base.Push or
 * formMan_.ChangeCurrentForm, and each such early return skips the rest of that frame's steps.
 */
namespace form {
    using main.appControl;
    using bgm;
    using data;
    using game;
    using java.util;
    using System;
    using kairo.common.cfg;
    using kairo.unity.form;

    public partial class MakingForm : MyFormBase {

        /// <summary>
        /// Returns true after a normal frame. Otherwise it returns whatever Push or
        /// ChangeCurrentForm returns, so any step below that returns early also stops the later
        /// timers, input handling and slide animations for that frame.
        /// </summary>
        public bool _update() {
            // dendouSaitenFrame_ is -1 from dendou first setup until the bottom slide finishes
            // (set to 0 further down), and for that whole span making-form frame skipping is
            // pinned to 1.
            if (dendouSaitenFrame_ == -1) {
                frameSkipMakingForm_ = 1;
            }

            GameForm.UpdateShowMakePointTime();

            SetListShowAmount();

            // The skill counter on Human is cleared on every frame in which CantSelectNowIs()
            // reports that selection is allowed.
            if (CantSelectNowIs() == false) {
                game.Human.sousouCount_ = 0;
            }

            SetDendouSoftLabel();

            // One-shot request: the log camera moves to -(scrollValue_*23), so scrollValue_ 3
            // gives logCameraY -69, and the flag is cleared so the jump is applied once.
            if (adjustLogCamera_ == true) {
                logCameraY = -(scrollValue_*23);
                adjustLogCamera_ = false;
            }
            // The usable view size is recomputed every frame from the current game size minus the
            // fixed offsets, so a resized view is picked up straight away.
            VIEW_W = view_.GetGameWidth()-VIEW_X;
            VIEW_H = view_.GetGameHeight()-VIEW_Y;
            // The modulo wraps the counter before int overflow: at 2147483646 the next value is
            // 2147483647 % 2147483647 = 0.
            frame_ = (frame_+1) % 2147483647;
            texSweetFrame_ = (texSweetFrame_+1) % 2147483647;

            // Frame skipping is re-enabled on every frame of this form.
            GameForm.frameSkipEnable_ = true;

            // Debug slow motion while key state 128 is held: base.Update still runs, but the rest
            // of this method runs only on frames where slowFrame_ is a multiple of slowStep_. With
            // slowStep_ 4, three of every four frames return here.
            if (canvas_.CheckKeyState(128) && Config.DEBUG){
                base.Update();


                GameForm.slowFrame_ = (GameForm.slowFrame_+1) % 2147483647;
                if (GameForm.slowFrame_ % GameForm.slowStep_ != 0){
                    return true;
                }

            }
            // mode_ caches the current mode for the rest of the frame. 0 is normal making and 1 or
            // 2 is the dendou challenge.
            mode_ = GetNowMode();

            UpdateUpEffectAll();
            UpdateUpHanabiEffectAll();




            // In mode 0, once the result is showing, no advance wait is pending and every sweets
            // effect has ended, the talk for choosing the finishing clerk is pushed and the detail
            // view is turned off.
            if (mode_ == 0 && resultNow_ == true && okashiSetWaitAdvance_ == false && Sweets.GetInstance().CheckAllEffectEnd() == true){
                base.Push(SubForm.MakeTalkAndClerkForm("最後に仕上げをする店員さんを選びます、どの創作スキルを使いましょう。"));

                show_detail = false;
                notUseBigMaterial = false;
            }
            // Dendou finish check. clear_judge stays 1 only when every held material has emitted
            // its effect, no burst effect exists, no combo is pending and forceEndWait_ is zero.
            // Any of these sets it to 2, which means wait another frame.
            if (mode_ == 1 || mode_ == 2){
                bool flagWaitforAddNewLike1 = false;
                if (D_Chara_1.CheckWaitAddNewLike() == true){
                    flagWaitforAddNewLike1 = true;
                }


                int clear_judge = 1;
                if (clear_judge == 1){
                    {
                        for (int i = 0; i < Sweets.GetInstance().haveMaterial_.Size(); i++) {
                            if (((Material)(Sweets.GetInstance().haveMaterial_.ElementAt(i))).emitEffect_ == false){
                                clear_judge = 2;
                            }
                        }
                    }

                }

                if (D_Chara_1.CheckBurstEffectExist() == true){
                    clear_judge = 2;
                }
                if (GetComboAmount() > 0){
                    clear_judge = 2;
                }
                // forceEndWait_ holds the finish by one frame per tick, so a value of 5 delays it
                // by five frames.
                if (forceEndWait_ > 0){
                    clear_judge = 2;
                    forceEndWait_--;
                }

                if (clear_judge == 1 && flagWaitforAddNewLike1 == false){
                    // resultDendou_ guards DendouOkashiFinish so it runs once per challenge. It is
                    // cleared again only by the dendou first-time setup below.
                    if (resultNow_ == true && okashiSetWaitAdvance_ == false && resultDendou_ == false){
                        DendouOkashiFinish();

                        redFlash_ = false;
                        D_Chara_1.SetDendouFukidashi(-1, -1, -1);
                        show_detail = false;

                        resultDendou_ = true;
                    }
                }
            }

            // Counts the combo slots that are pending, meaning any entry not equal to -1.
            int combo_now_amount = 0;
            int combo_first_recipe_id = -1;
            for (int i = 0; i < Sweets.GetInstance().NowComboKindAll_.Length; i++) {
                if (Sweets.GetInstance().NowComboKindAll_[i] != -1){
                    combo_now_amount++;
                }
            }

            // When combos are pending and the cooldown is zero, every pending slot becomes a popup
            // in the same frame. comboNowAmount is the popup's order in that batch. For slots [-1,
            // 5, -1, 2], slots 1 and 3 become popups 0 and 1.
            if (combo_now_amount != 0 && comboMakeWait_ == 0){
                int comboNowAmount = 0;
                for (int i = 0; i < Sweets.GetInstance().NowComboKindAll_.Length; i++) {
                    if (Sweets.GetInstance().NowComboKindAll_[i] != -1){
                        //コンボポップアップ登録
                        {
                            // Before each popup, every held material's checkedComp_ flag is
                            // cleared.
                            for (int tmpi = 0; tmpi < Sweets.GetInstance().haveMaterial_.Size(); tmpi++) {
                                ((Material)(Sweets.GetInstance().haveMaterial_.ElementAt(tmpi))).checkedComp_ = false;
                            }
                        }
                        // The slot index i is what is passed for the caption and the combo, not
                        // the value stored in the slot.
                        Sweets.GetInstance().AddComboPopup(SubForm.GetRecipeCaptionId(i), comboNowAmount, i);

                        // Clearing the slot stops it from being registered again. The 30-frame
                        // cooldown then blocks the next batch.
                        Sweets.GetInstance().NowComboKindAll_[i] = -1;

                        comboMakeWait_ = 30;

                        comboNowAmount++;
                    }

                }
            }

            if (comboMakeWait_ > 0){
                comboMakeWait_--;
            }

            // Delayed sauce placement. While nowSauceWaitTime_ counts down, nowSauceTimeEla_ is
            // held at 1. After the wait it counts 2..31 and then returns to 0, giving about 30
            // more frames of elapsed state.
            if (nowSauceWaitTime_ > 0){
                nowSauceWaitTime_--;
                if (nowSauceWaitTime_ == 0){

                    Material tmpMaterial = new Material();
                    // The sauce id from availSauce_ is used directly as an index into
                    // materialAll_, so that list must be ordered by material id. The copy goes
                    // into a fresh Material rather than the shared entry.
                    int sauceId = ((Material)(GameForm.availSauce_.ElementAt(nowSauceElementAt_))).id_;
                    ((Material)(GameForm.materialAll_.ElementAt(sauceId))).CopyMaterial(tmpMaterial);

                    // Sauce ids 31, 32, 33 and 76 are added with the -22 argument and also start
                    // the four-frame sause_water_visible display. Every other sauce uses -32. Both
                    // paths recompute the price and restart the price-tag change at its end frame.
                    if (tmpMaterial.id_ == 31 || tmpMaterial.id_ == 33 || tmpMaterial.id_ == 32 || tmpMaterial.id_ == 76){
                        Sweets.GetInstance().AddMaterial(tmpMaterial.id_, tmpMaterial.appearance_, tmpMaterial.taste_, -22);
                        sause_water_visible = 4;
                        Sweets.GetInstance().CulcPrice();

                        nehudaChangeFrame_ = NEHUDA_CHANGE_END_FRAME;
                    }else{
                        Sweets.GetInstance().AddMaterial(tmpMaterial.id_, tmpMaterial.appearance_, tmpMaterial.taste_, -32);
                        Sweets.GetInstance().CulcPrice();
                        nehudaChangeFrame_ = NEHUDA_CHANGE_END_FRAME;
                    }

                    // Once placed, the sauce is no longer flagged as new in GameForm.newList_.
                    GameForm.newList_[tmpMaterial.id_] = false;

                }
                nowSauceTimeEla_ = 1;
            }else if (nowSauceTimeEla_ > 0){
                nowSauceTimeEla_++;
                if (nowSauceTimeEla_ > 30){
                    nowSauceTimeEla_ = 0;
                }
            }

            // Soft labels are chosen from the category, the detail toggle and the mode. Category 4
            // is clerk selection (handled near the end of this method) and always turns the detail
            // view off. Categories 0 and 1 use label 3 (return to shop) in mode 0. Categories 2
            // and 3 use label 12.
            if (selectCategory_ == 4){
                base.SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[0], null, null);
                show_detail = false;
            }else if (selectCategory_ == 0 || selectCategory_ == 1){

                if (show_detail == true){
                    if (mode_ == 0){
                        base.SetSoftLabel(main.AppData.softLabels_[20], main.AppData.softLabels_[3], main.AppData.softLabels_[15], null);
                    }
                    if (mode_ == 1 || mode_ == 2){
                        base.SetSoftLabel(main.AppData.softLabels_[39], main.AppData.softLabels_[0], null, null);
                    }
                }

                if (show_detail == false){
                    if (mode_ == 0){
                        base.SetSoftLabel(main.AppData.softLabels_[19], main.AppData.softLabels_[3], main.AppData.softLabels_[15], null);
                    }
                    if (mode_ == 1 || mode_ == 2){
                        base.SetSoftLabel(main.AppData.softLabels_[39], main.AppData.softLabels_[0], null, null);
                    }
                }
            }else if (selectCategory_ == 2 || selectCategory_ == 3){

                if (show_detail == true){
                    if (mode_ == 0){
                        base.SetSoftLabel(main.AppData.softLabels_[20], main.AppData.softLabels_[12], main.AppData.softLabels_[15], null);
                    }
                    if (mode_ == 1 || mode_ == 2){
                        base.SetSoftLabel(main.AppData.softLabels_[39], main.AppData.softLabels_[12], null, null);
                    }
                }

                if (show_detail == false){
                    if (mode_ == 0){
                        base.SetSoftLabel(main.AppData.softLabels_[19], main.AppData.softLabels_[12], main.AppData.softLabels_[15], null);
                    }
                    if (mode_ == 1 || mode_ == 2){
                        base.SetSoftLabel(main.AppData.softLabels_[39], main.AppData.softLabels_[12], null, null);
                    }
                }

                // SetDendouSoftLabel runs after the category labels here and again after the
                // detail toggles below, so its label update comes after theirs in the frame.
                SetDendouSoftLabel();

            }



            // Display timers count down by one per frame and stop at 0.
            if (statusUpDrawTime_ > 0){
                statusUpDrawTime_--;
            }
            if (paramUpTime_ > 0){
                paramUpTime_--;
            }




            // Save flag 17 makes the opening making tutorial appear only once per save. It is set
            // before the talks are pushed.
            if (GetNowMode() == 0 && MyFormBase.apdat_.save_.ints[17] == 0){
                MyFormBase.apdat_.save_.ints[17] = 1;
                base.Push(SubForm.MakeTalkForm("ここでは新しいお菓子の開発を行います。"));
                base.Push(SubForm.MakeTalkForm("まずは<co=0066cc>お皿</co>を選びますが…<br>あ、このお皿が良さそうです。"));
            }

            // Mode 0 setup, run once: sorts the available dishes and opens the dish window.
            if (mode_ == 0 && first_init == true){
                GameForm.SortAvailDish();
                base.Push(SubForm.MakeSetDishWindow("ダミー"));
                first_init = false;
            }

            // Dendou setup on first_init: dish 12 is placed automatically and the category moves
            // on to main materials. nowTurn_ is 0 while SetMakeOrder runs and 1 afterwards.
            // costMax_ is raised to 9999.
            if (mode_ == 1 || mode_ == 2){
                if (first_init == true){
                    selectCategory_ = 0;
                    int dish_id = 12;
                    int sauce_id = 3;
                    Sweets.GetInstance().ResetDendouSweets();

                    Sweets.GetInstance().AddMaterial(dish_id);

                    selectCategory_ = 1;


                    nowTurn_ = 0;
                    SetMakeOrder(dish_id);
                    nowTurn_ = 1;

                    costMax_ = 9999;

                    MyFormBase.apdat_.PlayBgm((int)BGMStyle.BGM_TITLE);

					// The full dendou state reset is guarded separately by dendouFirstInit_, so
					// later passes through first_init keep the judge, border, gauge and camera
					// state.
					if (dendouFirstInit_ == true){

                        D_Chara_1.InitAllLikeFrame();
                        D_Chara_1.SetDendouFukidashi(-1, -1, -1);
                        D_Chara_1.InitDendouUpHanabi();

                        dendouNowBorder_ = 0;
                        dendou_manzoku_gauge = 0;
                        dendouResultNow_ = -1;
                        dendou_manzoku_gauge_bure = 0;
                        dendouShowResult_ = false;

                        dendouJudgeNowStage_ = 0;



                        dendouSaitenFrame_ = -1;

                        nunoZureX_ = 0;
                        nunoZureAccel_ = 0;
                        nunoOpenWait_ = -1;
                        nunoCloseWait_ = -1;

                        dendouJudge1_id = 0;
                        dendouJudge2_id = 0;
                        dendouJudge3_id = 0;
                        dendouJudge4_id = 0;
                        dendouJudge5_id = 0;

                        resultDendou_ = false;
                        dendouEndWaitCount_ = -1;

                        slide_x = 0;
                        slide_accel = 0;
                        bottom_slide_x = 0;
                        bottom_slide_accel = 0;

                        game.Human.dendou_bonus_amount_ = 0;

                        InitCameraAll();

                        {
                            // Every material's used_ flag is cleared for the new challenge.
                            for (int i = 0; i < GameForm.materialAll_.Size(); i++) {
                                ((Material)(GameForm.materialAll_.ElementAt(i))).used_ = false;
                            }
                        }

                        // The stage is set to 1 before the judge likes are computed. The switch
                        // then picks the judge id for the current stage, which is dendouJudge1_id
                        // unless CulcAllDendouJudgeLike changed the stage.
                        dendouJudgeNowStage_ = 1;
                        CulcAllDendouJudgeLike();

                        int chara_id = 0;
                        switch (dendouJudgeNowStage_){
                        case 1: chara_id = dendouJudge1_id;  break;
                        case 2: chara_id = dendouJudge2_id;  break;
                        case 3: chara_id = dendouJudge3_id;  break;
                        case 4: chara_id = dendouJudge4_id;  break;
                        case 5: chara_id = dendouJudge5_id;  break;
                        }
                        // The dendou judge id is mapped to a character id before the Character is
                        // built and assigned to D_Chara_1.
                        chara_id = GetCharacterFromDendouId(chara_id);
                        Character tmpChara = new Character(chara_id);
                        D_Chara_1.SetCharacter(tmpChara);

                        // The judge starts at x 172 and walks left to x 57 and then to 58 with y
                        // one lower. After that its script queues the three sound effects from
                        // dendouJudge1_like and ends.
                        D_Chara_1.x_ = 172f;
                        D_Chara_1.y_ = 210 + Y_ADJUST[16];
                        D_Chara_1.state_ = (int)Human.ANIM_MODE.ANIM_MODE_DENDOU_SAITEN;

                        D_Chara_1.exist_ = true;
                        D_Chara_1.eatReaction_ = 0;
                        D_Chara_1.direction_ = (int)Human.DIRECTION.DIRECTION_LEFT;
                        int judgeWalkX = 57;
                        D_Chara_1.ClearScript();
                        D_Chara_1.AddScript((int)HumanScript.SCRIPT_TYPE.SCRIPT_MOVE_TO, judgeWalkX, (int)D_Chara_1.y_, 150);
                        D_Chara_1.AddScript((int)HumanScript.SCRIPT_TYPE.SCRIPT_MOVE_TO, judgeWalkX+1, (int)D_Chara_1.y_+1, 150);

                        D_Chara_1.AddScript((int)HumanScript.SCRIPT_TYPE.SCRIPT_PLAY_SE_ONCE, dendouJudge1_like[0]);
                        D_Chara_1.AddScript((int)HumanScript.SCRIPT_TYPE.SCRIPT_PLAY_SE_ONCE, dendouJudge1_like[1]);
                        D_Chara_1.AddScript((int)HumanScript.SCRIPT_TYPE.SCRIPT_PLAY_SE_ONCE, dendouJudge1_like[2]);
                        D_Chara_1.AddScript((int)HumanScript.SCRIPT_TYPE.SCRIPT_END);

                        D_Chara_1.notBeHurry_ = false;
                        D_Chara_1.frame_ = 0;


                        // The cloth is opened with the close time computed for 3, and
                        // SetDendouEatLimit is applied after the judge's script is in place.
                        SetNunoOpen(CulcNunoCloseTime(3));

						D_Chara_1.SetDendouEatLimit();

                        manzokuFrame_ = -1;

                        CulcAndSetDendouBorder();

                        daimanzokuFlag_ = false;

                        // Available dendou sweets are checked against dendouJudgeMax_ with a
                        // second argument of 10.
                        GameForm.CheckAvailableDendouOkashi(dendouJudgeMax_, 10);

                        // Cleared so this reset happens only once. first_init is cleared
                        // separately below for both the first-time and the later paths.
                        dendouFirstInit_ = false;
                    }

                    GameForm.drawRealTimeData_ = false;

                    first_init = false;
                }
            }

            // One-shot jump to the test shop form, in mode 1 only.
            if (mode_ == 1 && gotoWairoShop == true){
                gotoWairoShop = false;
                return base.Push(SubForm.MakeTestWairoShopForm());
            }
            // dialog_ is read and set to null before branching, so each answer is handled exactly
            // once. Result 0 is the first button. Dialog id 100 is the return-to-shop dialog
            // created by soft label 3.
            if (dialog_ != null)
            {
                int result = dialog_.result_;
                int dialogId = dialog_.dialogId_;
                dialog_ = null;

                // In mode 0, OK on the shop dialog clears the making suspend, records the selected
                // dish and returns to the game form. OK on any other dialog resets the sweets and
                // all making state so building starts again from the dish. A non-zero result only
                // clears finishDialog_.
                if (mode_ == 0){
                    this.finishDialog_ = false;
                    if (result == 0)
                    {
                        //OKが選択されたときは次の状態へ
                        if (dialogId == 100)
                        {
                            GameForm.SetMakingSuspend(false);
                            MyFormBase.apdat_.SetBeforeSelectDish(SubForm.nowSelectThisId_);
                            return formMan_.ChangeCurrentForm(MyFormBase.apdat_.frmGame_, false);
                        }
                        else
                        {
                            resultNow_ = false;
                            Sweets.GetInstance().ResetSweets();
                            chance_ = 0;
                            okashiSetWait_ = false;
                            chanceMode_ = false;
                            redFlash_ = false;
                            selectCategory_ = 0;
                            okashiSetWaitAdvance_ = false;

                            nehudaTerminal_ = 0;
                            nehudaChanging_ = 0;

                            nowTurn_ = 0;

                            select_ = 0;

                            this.endPrepare_ = false;

                            ResetJudge();

                            if (state_ != 0){
                                ChangeState(0);
                            }
                        }
                    }
                }


                // Dendou dialog handling. yameruNow2_ is checked before yameruNow_ because both
                // are true while the second quit dialog (collect with a ticket) is open. OK on any
                // other dialog is the serve confirmation and calls DendouOkashiFinish.
                if (mode_ == 1 || mode_ == 2){
                    if (result == 0)
                    {
                        //OKが選択されたときは次の状態へ
                        if (dialogId == 100)
                        {
                            return formMan_.ChangeCurrentForm(MyFormBase.apdat_.frmGame_, false);
                        }

                        if (yameruNow2_ == true){
                            // Without enough platinum medals to pay the ticket rate, the earned
                            // medals and boxes are dropped (the Failed path) and the shop talk
                            // form is pushed. Otherwise the rate is subtracted, the earnings are
                            // kept through the Success path and the treasure result is shown.
                            if (MyFormBase.apdat_.GetPlatinumMedal() < main.AppData.TicketRate((int)Ticket.TICKET_TYPE.TICKET_TYPE_PLATINUM) ){
                                yameruNow_ = false;
                                yameruNow2_ = false;

                                InitBurstMedal();
                                InitBurstBox();
                                AddGetMedalToHaveMedalFailed();

                                GameForm.SetDendouSuspend(false);
                                return base.Push(SubForm.MakeTalkAndGoShopForm("ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません…。お店に戻ります。"));
                            }
                            MyFormBase.apdat_.SubPlatinumMedal(main.AppData.TicketRate((int)Ticket.TICKET_TYPE.TICKET_TYPE_PLATINUM));
                            InitBurstMedal();
                            InitBurstBox();

                            yameruNow_ = false;
                            yameruNow2_ = false;

                            dropOut_ = true;

                            AddGetMedalToHaveMedalSuccess();

                            CulcNowDendouGetAllTresure();
                            return base.Push(SubForm.MakeGetDendouTresureResultForm());
                        }

                        // First quit confirmation: arms the second stage. If nothing was earned
                        // (no medals and no boxes of any tier), the game quits straight away with
                        // a save. Otherwise it asks whether to collect with a ticket.
                        if (yameruNow_ == true){
                            yameruNow2_ = true;
                            if (dendouNowGetMedal_ == 0 && dendouNowGetBoxBlond_ == 0 && dendouNowGetBoxSilver_ == 0 && dendouNowGetBoxGold_ == 0){
                                yameruNow_ = false;
                                yameruNow2_ = false;

                                InitBurstMedal();
                                InitBurstBox();
                                AddGetMedalToHaveMedalFailed();

                                GameForm.SetMakingSuspend(false);
                                GameForm.SetDendouSuspend(false);
                                MyFormBase.apdat_.SaveGame(true);
                                return formMan_.ChangeCurrentForm(MyFormBase.apdat_.frmGame_, false);
                            }
                            dialog_ = SubForm.MakeDialog("ﾌﾟﾚﾐｱﾁｹｯﾄを使って<br><co=FF0000>獲得ﾒﾀﾞﾙ・宝箱を回収しますか？</co>", "はい\tいいえ");
                            return base.Push(dialog_);
                        }

                        DendouOkashiFinish();
                    }
                    else
                    {
                        // Declining the shop dialog does nothing. Declining the ticket dialog
                        // forfeits the earnings, marks the dendou as failed, saves and returns to
                        // the game form. Declining the first quit dialog only cancels the quit.
                        if (dialogId == 100){
                            ;
                        }else if (yameruNow2_ == true){
                            yameruNow2_ = false;

                            InitBurstMedal();
                            InitBurstBox();
                            yameruNow_ = false;

                            AddGetMedalToHaveMedalFailed();

                            GameForm.dendouFailed_ = true;

                            GameForm.SetMakingSuspend(false);
                            GameForm.SetDendouSuspend(false);

                            MyFormBase.apdat_.SetBeforeSelectDish(SubForm.nowSelectThisId_);

                            MyFormBase.apdat_.SaveGame(true);
                            return formMan_.ChangeCurrentForm(MyFormBase.apdat_.frmGame_, false);
                        }else if (yameruNow_ == true){
                            yameruNow_ = false;
                        }

                    }
                }
            }

            // Per-frame updates of the preview sweets, chance state, sauce display timer and the
            // four judges. These run even while main input is blocked below.
            temp_sweets.Update();
            CheckChance();

            if (sause_water_visible > 0){
                sause_water_visible--;
            }
            judgeMan.Update();
            judgeWoman.Update();
            judgeChild.Update();
            judgeChiyoko.Update();


            // While the sweets is over height, nothing after this point runs. Enter clears the
            // state and resets the sweets.
            if (Sweets.GetInstance().OverHeight_ > 0){
                if (canvas_.CheckKeyPulse(surface.GameView.KEY_ENT)){
                    Sweets.GetInstance().OverHeight_ = 0;
                    Sweets.GetInstance().ResetSweets();
                }
                return true;
            }

            // In dendou modes, main input is blocked while the judge is in its eating wait or the
            // cloth is not fully open.
            bool nunoOverflow = false;

            if (GetNowMode() == 1 || mode_ == 2) {
                if (dendou_eat_wait == true){
                    nunoOverflow = true;
                }
                if (CheckNunoFullOpen() == false){
                    nunoOverflow = true;
                }
            }

            // Soft label 39 is the dendou quit key. yameruNow_ is set before the dialog opens so
            // its answer is routed through the quit path above.
            if (MyFormBase.apdat_.IsPushSoftLabel(39) == true)
            {
                if (mode_ == 1 || mode_ == 2){
                    yameruNow_ = true;
                    dialog_ = SubForm.MakeDialog("ここでﾁｬﾚﾝｼﾞを終了しますか？<br><co=FF0000>獲得ﾒﾀﾞﾙ・宝箱は無くなります</co>", "はい\tいいえ");
                    return base.Push(dialog_);
                }
            }

            //メイン画面中
            if (resultNow_ == false && nunoOverflow == false)
            {
                // Tutorial hint countdowns fire their talk when they reach 1, not 0. A wait of N
                // therefore shows the hint after N-1 frames. While either countdown is above 0,
                // placement is refused below.
                if (waitHelpFirstSet_ > 0){
                    waitHelpFirstSet_--;
                    if (waitHelpFirstSet_ == 1){
                        base.Push(SubForm.MakeTalkForm("さて次はベースとなる材料を選びますが、まずはスポンジケーキを使ってみましょうか。"));
                    }
                }
                if (waitHelpFirstSetOther_ > 0){
                    waitHelpFirstSetOther_--;
                    if (waitHelpFirstSetOther_ == 1){
                        base.Push(SubForm.MakeTalkForm("次にトッピング素材を乗せていきます。"));
                        base.Push(SubForm.MakeTalkForm("相性が良いとコンボが発生しておいしく仕上がりますよ。"));
                    }
                }


                if (okashiSetWait_ == false && okashiSetWaitAdvance_ == false)
                {
                    if (mode_ == 0){
                        // Save flags 18, 19 and 24 gate the first-placement tutorial
                        // hints at 1, 2 and 3 materials. The first two are delayed by
                        // MAKING_HELP_WAIT frames and fire when the countdown hits 1.
                        if (Sweets.GetInstance().haveMaterial_.Size() == 1 && MyFormBase.apdat_.save_.ints[18] == 0){
                            MyFormBase.apdat_.save_.ints[18] = 1;
                            waitHelpFirstSet_ = MAKING_HELP_WAIT;

                        }
                        if (Sweets.GetInstance().haveMaterial_.Size() == 2 && MyFormBase.apdat_.save_.ints[19] == 0){
                            MyFormBase.apdat_.save_.ints[19] = 1;

                            waitHelpFirstSetOther_ = MAKING_HELP_WAIT;

                        }
                        if (Sweets.GetInstance().haveMaterial_.Size() == 3 && MyFormBase.apdat_.save_.ints[24] == 0){
                            MyFormBase.apdat_.save_.ints[24] = 1;
                            //ヘルプの表示

                            base.Push(SubForm.MakeTalkForm("いい感じですね。<br>置いた材料により、右下のカロリーが上昇していきます。"));
                            base.Push(SubForm.MakeTalkForm("これで出来上がり、という時は右ソフトキーの｢<co=0066cc>完成</co>｣を押しましょう。"));
                        }
                    }

                    // Placement is triggered by an Enter press or while key state 2048 is held, in
                    // any list category but clerk selection. A refused placement still lets the
                    // rest of the frame run.
                    if (selectCategory_ != 4 && (canvas_.CheckKeyPulse(surface.GameView.KEY_ENT) || canvas_.CheckKeyState(2048)))
                    {
                        bool canPlace = true;

                        if (waitHelpFirstSet_ > 0 || waitHelpFirstSetOther_ > 0){
                            canPlace = false;
                        }

                        if (endPrepare_){
                            canPlace = false;
                        }

                        if (canPlace == true){
                            // The absolute list index is the window offset plus select_, and it is
                            // bounds-checked against the category's list before SetOkashi.
                            if (selectCategory_ == 0 && select_ + listDishNow_ < GameForm.availDish_.Size()){
                                SetOkashi();
                            }
                            if (selectCategory_ == 2 && select_ + listDecoNow_ < GameForm.availDeco_.Size()){
                                // In mode 0, when the first held material has size_ 2 and the
                                // chosen decoration has size_ 3, the press is ignored and the
                                // frame ends early.
                                if (mode_ == 0 && Sweets.GetInstance().haveMaterial_.Size() > 0 && ((Material)(Sweets.GetInstance().haveMaterial_.ElementAt(0))).size_ == 2 &&
                                    ((Material)(GameForm.availDeco_.ElementAt(select_ + listDecoNow_))).size_ == 3){
                                        return true;
                                }
                                SetOkashi();
                            }

                            // Only one main material is allowed per sweets. mainOkashiUse is set
                            // even when the index was out of range, and with MAIN_ONLY_FLAG the
                            // category then moves from 1 to 2.
                            if (selectCategory_ == 1){
                                if (mainOkashiUse == false){
                                    if (select_ + listMainNow_ < GameForm.availMain_.Size()){
                                        if (mode_ == 0){
                                            if (Sweets.GetInstance().haveMaterial_.Size() > 0 && ((Material)(Sweets.GetInstance().haveMaterial_.ElementAt(0))).size_ == 2 &&
                                                ((Material)(GameForm.availMain_.ElementAt(select_ + listMainNow_))).size_ == 3){
                                                    return true;
                                            }

                                            //クーポンが必要な素材は、クーポンを消費する
                                            int chooseMaterialId = ((Material)(GameForm.availMain_.ElementAt(select_ + listMainNow_))).id_;
                                            // In mode 0, a material tied to a coupon uses up that
                                            // coupon item before it is placed. A coupon id of -1
                                            // means none is needed.
                                            int couponId = Material.GetCouponIdFromMaterialId(chooseMaterialId);
                                            if (couponId != -1){
                                                GameForm.SubHaveItem(couponId);
                                            }

                                        }
                                        SetOkashi();
                                    }

                                    if (MAIN_ONLY_FLAG == true){
                                        selectCategory_++;
                                    }
                                    mainOkashiUse = true;
                                }
                            }

                            if (selectCategory_ == 3 && select_ + listSauceNow_ < GameForm.availSauce_.Size()){
				                SetOkashi();

				                // If the sauce is the only thing on the dish, the category returns
				                // to main materials and dishSauce_ is set, which later disables
				                // the main/sauce toggle.
				                if (Sweets.GetInstance().haveMaterial_.Size() == 1){
					                selectCategory_ = 1;
					                dishSauce_ = true;
				                }
			                }

                            // The turn-change timer restarts on every accepted press, even if no
                            // material was placed.
                            turnChangeFrame_ = 20;
                        }
                    }
                }
                // listMax_ follows the current category, and select_ is clamped into it. With 3
                // entries and select_ 5 it becomes 2. An empty list forces 0.
                if (selectCategory_ == 0){
                    listMax_ = GameForm.availDish_.Size();
                }
                if (selectCategory_ == 2){
                    listMax_ = GameForm.availDeco_.Size();
                }
                if (selectCategory_ == 1){
                    listMax_ = GameForm.availMain_.Size();
                }
                if (selectCategory_ == 3){
                    listMax_ = GameForm.availSauce_.Size();
                }
                if (select_ >= listMax_){
                    select_ = listMax_-1;
                }
                if (listMax_ == 0){
                    select_ = 0;
                }

                // Each list shows a window of DISPLAY_MAX rows. select_ is the row inside the
                // window and the list*Now_ fields hold the window's top offset. sizeCheck is the
                // last visible row and sizeCheck2 is the number of rows shown.
                int DISPLAY_MAX = 6;
                int sizeCheck = 0;
                int sizeCheck2 = 0;

                if (canvas_.CheckKeyRepeat(surface.GameView.KEY_DOWN))
                {
                    // Down on the last visible row scrolls the window, and scrolling past the end
                    // wraps to the top. With 8 dishes, row 5 at offset 2 gives offset 3, and 3 + 6
                    // > 8 resets both to 0. With 4 dishes, row 3 gives offset 1, and 1 + 4 > 4
                    // wraps.
                    if (selectCategory_ == 0) {

                        sizeCheck = GameForm.availDish_.Size()-1;
                        if (sizeCheck > DISPLAY_MAX-1){
                            sizeCheck = DISPLAY_MAX-1;
                        }

                        if (select_ == sizeCheck){
                            listDishNow_++;
                        }else{
                            select_++;
                        }

                        sizeCheck2 = GameForm.availDish_.Size();
                        if (sizeCheck2 > DISPLAY_MAX){
                            sizeCheck2 = DISPLAY_MAX;
                        }
                        if (listDishNow_ + sizeCheck2 > listMax_){
                            select_ = 0;
                            listDishNow_ = 0;
                        }
                    }else if (selectCategory_ == 2) {

                        sizeCheck = GameForm.availDeco_.Size()-1;
                        if (sizeCheck > DISPLAY_MAX-1){
                            sizeCheck = DISPLAY_MAX-1;
                        }

                        if (select_ == sizeCheck){
                            listDecoNow_++;
                        }else{
                            select_++;
                        }

                        sizeCheck2 = GameForm.availDeco_.Size();
                        if (sizeCheck2 > DISPLAY_MAX){
                            sizeCheck2 = DISPLAY_MAX;
                        }
                        if (listDecoNow_ + sizeCheck2 > listMax_)
                        {
                            select_ = 0;
                            listDecoNow_ = 0;
                        }
                        // Moving in the decoration list restarts texSweetFrame_. The main and
                        // sauce branches do the same.
                        texSweetFrame_ = 0;
                    }else if (selectCategory_ == 1){

                        sizeCheck = GameForm.availMain_.Size()-1;
                        if (sizeCheck > DISPLAY_MAX-1){
                            sizeCheck = DISPLAY_MAX-1;
                        }

                        if (select_ == sizeCheck){
                            listMainNow_++;
                        }else{
                            select_++;
                        }

                        sizeCheck2 = GameForm.availMain_.Size();
                        if (sizeCheck2 > DISPLAY_MAX){
                            sizeCheck2 = DISPLAY_MAX;
                        }

                        if (listMainNow_ + sizeCheck2 > listMax_){
                            select_ = 0;
                            listMainNow_ = 0;
                        }
                        texSweetFrame_ = 0;
                    }else if (selectCategory_ == 3){

                        sizeCheck = GameForm.availSauce_.Size()-1;
                        if (sizeCheck > DISPLAY_MAX-1){
                            sizeCheck = DISPLAY_MAX-1;
                        }

                        if (select_ == sizeCheck){
                            listSauceNow_++;
                        }else{
                            select_++;
                        }

                        sizeCheck2 = GameForm.availSauce_.Size();
                        if (sizeCheck2 > DISPLAY_MAX){
                            sizeCheck2 = DISPLAY_MAX;
                        }
                        if (listSauceNow_ + sizeCheck2 > listMax_){
                            select_ = 0;
                            listSauceNow_ = 0;
                        }
                        texSweetFrame_ = 0;
                    }
                }
                if (canvas_.CheckKeyRepeat(surface.GameView.KEY_UP))
                {
                    // Up on row 0 scrolls back, and going above the top wraps to the end. The
                    // window moves to size-6 (at least 0) and the cursor to the last visible row,
                    // so with 8 dishes it lands on offset 2, row 5, which is item 7.
                    if (selectCategory_ == 0){

                        sizeCheck = GameForm.availDish_.Size()-1;
                        if (sizeCheck > DISPLAY_MAX-1){
                            sizeCheck = DISPLAY_MAX-1;
                        }

                        if (select_ == 0){
                            listDishNow_--;
                        }else{
                            select_--;
                        }
                        if (listDishNow_ < 0){
                            listDishNow_ = 0;
                            select_ = sizeCheck;
                            listDishNow_ = GameForm.availDish_.Size() - DISPLAY_MAX;
                            if (listDishNow_ < 0){
                                listDishNow_ = 0;
                            }
                        }
                    }else if (selectCategory_ == 2){

                        sizeCheck = GameForm.availDeco_.Size()-1;
                        if (sizeCheck > DISPLAY_MAX-1){
                            sizeCheck = DISPLAY_MAX-1;
                        }

                        if (select_ == 0){
                            listDecoNow_--;
                        }else{
                            select_--;
                        }
                        if (listDecoNow_ < 0)
                        {
                            listDecoNow_ = 0;
                            select_ = sizeCheck;
                            listDecoNow_ = GameForm.availDeco_.Size() - DISPLAY_MAX;
                            if (listDecoNow_ < 0)
                            {
                                listDecoNow_ = 0;
                            }
                        }
                        texSweetFrame_ = 0;
                    }else if (selectCategory_ == 1){

                        sizeCheck = GameForm.availMain_.Size()-1;
                        if (sizeCheck > DISPLAY_MAX-1){
                            sizeCheck = DISPLAY_MAX-1;
                        }

                        if (select_ == 0){
                            listMainNow_--;
                        }else{
                            select_--;
                        }
                        if (listMainNow_ < 0){
                            listMainNow_ = 0;
                            select_ = sizeCheck;
                            listMainNow_ = GameForm.availMain_.Size() - DISPLAY_MAX;
                            if (listMainNow_ < 0){
                                listMainNow_ = 0;
                            }
                        }
                        texSweetFrame_ = 0;
                    }else if (selectCategory_ == 3){

                        sizeCheck = GameForm.availSauce_.Size()-1;
                        if (sizeCheck > DISPLAY_MAX-1){
                            sizeCheck = DISPLAY_MAX-1;
                        }

                        if (select_ == 0){
                            listSauceNow_--;
                        }else{
                            select_--;
                        }
                        if (listSauceNow_ < 0){
                            listSauceNow_ = 0;
                            select_ = sizeCheck;
                            listSauceNow_ = GameForm.availSauce_.Size() - DISPLAY_MAX;
                            if (listSauceNow_ < 0){
                                listSauceNow_ = 0;
                            }
                        }
                        texSweetFrame_ = 0;
                    }
                }

                // During dendou, the previous and current category and absolute index are tracked.
                // A category change resets all trackers to -1, so the first index seen in the new
                // category counts as a change.
                if (dendouNow_ == true){
                    beforeSelectCategory = nowSelectCategory;
                    nowSelectCategory = selectCategory_;

                    if (beforeSelectCategory != nowSelectCategory){
                        beforeMainSelect = -1;
                        nowMainSelect = -1;
                        beforeDecoSelect = -1;
                        nowDecoSelect = -1;
                        beforeSauceSelect = -1;
                        nowSauceSelect = -1;

                    }
                    if (selectCategory_ == 1){
                        beforeMainSelect = nowMainSelect;
                        nowMainSelect = listMainNow_ + select_;

                        // When the highlighted main material changes and the judge is not waiting
                        // to add a like, its like level sets the judge's comment and the material
                        // id shown in the speech bubble. The deco and sauce branches work the same
                        // way.
                        if (beforeMainSelect != nowMainSelect && D_Chara_1.CheckWaitAddNewLike() == false && GameForm.availMain_.Size() > 0){
                            if (listMainNow_ + select_ < GameForm.availMain_.Size()){
                                int nowLikeLevel = D_Chara_1.CheckDendouMaterialLike(((Material)(GameForm.availMain_.ElementAt(listMainNow_ + select_))));
                                D_Chara_1.SetDendouLikeComment(nowLikeLevel);

                                D_Chara_1.dendouFukidashiMaterialId_ = ((Material)(GameForm.availMain_.ElementAt(listMainNow_ + select_))).id_;
                            }
                        }
                    }
                    else if (selectCategory_ == 2){
                        beforeDecoSelect = nowDecoSelect;
                        nowDecoSelect = listDecoNow_ + select_;

                        if (beforeDecoSelect != nowDecoSelect && D_Chara_1.CheckWaitAddNewLike() == false && GameForm.availDeco_.Size() > 0){
                            if (listDecoNow_ + select_ < GameForm.availDeco_.Size()){
                                int nowLikeLevel = D_Chara_1.CheckDendouMaterialLike(((Material)(GameForm.availDeco_.ElementAt(listDecoNow_ + select_))));
                                D_Chara_1.SetDendouLikeComment(nowLikeLevel);

                                D_Chara_1.dendouFukidashiMaterialId_ = ((Material)(GameForm.availDeco_.ElementAt(listDecoNow_ + select_))).id_;
                            }
                        }

                    }
                    else if (selectCategory_ == 3){
                        beforeSauceSelect = nowSauceSelect;
                        nowSauceSelect = listSauceNow_ + select_;

                        if (beforeSauceSelect != nowSauceSelect && D_Chara_1.CheckWaitAddNewLike() == false && GameForm.availSauce_.Size() > 0){
                            if (listSauceNow_ + select_ < GameForm.availSauce_.Size()){
                                int nowLikeLevel = D_Chara_1.CheckDendouMaterialLike(((Material)(GameForm.availSauce_.ElementAt(listSauceNow_ + select_))));
                                D_Chara_1.SetDendouLikeComment(nowLikeLevel);

                                D_Chara_1.dendouFukidashiMaterialId_ = ((Material)(GameForm.availSauce_.ElementAt(listSauceNow_ + select_))).id_;
                            }
                        }
                    }
                }




                if (Sweets.GetInstance().haveMaterial_.Size() == 0)
                {

                }else{
                    // Left or right switches categories only once materials exist and outside
                    // clerk selection. After the main material is used it flips between 2 and 3
                    // (anything but 3 goes to 3) and resets the cursor, scroll and log camera.
                    // Before that, with item 39 held, it flips between 1 and 3.
                    if (selectCategory_ != 4){
                        if (MAIN_ONLY_FLAG == true){
                            if (mainOkashiUse == true){
                                if (canvas_.CheckKeyRepeat(surface.GameView.KEY_RIGHT) || canvas_.CheckKeyRepeat(surface.GameView.KEY_LEFT)){
                                    if (selectCategory_ == 3){
                                        selectCategory_ = 2;
                                    }else{
                                        selectCategory_ = 3;
                                    }
                                    select_ = 0;
                                    scrollValue_ = 0;
                                    texSweetFrame_ = 0;
                                    logCameraY = 0;
                                }
                            }else if (GameForm.CheckHaveItem(39) == true && dishSauce_ == false && Sweets.GetInstance().haveMaterial_.Size() <= 1){
                                //追加素材ではなく、最初の材料から存在している（追加素材がひとつもない）ときしか反映しない

						        if (canvas_.CheckKeyRepeat(surface.GameView.KEY_RIGHT) || canvas_.CheckKeyRepeat(surface.GameView.KEY_LEFT)){
                                    if (selectCategory_ == 1){
                                        selectCategory_ = 3;
                                    }else{
                                        selectCategory_ = 1;
                                    }
                                }
                            }
                        }

				    }
                }



                // Soft-label actions each hand control to another form or dialog and end the
                // frame. Label 12 opens the info window in mode 0 and the serve confirmation in
                // dendou modes.
                if (MyFormBase.apdat_.IsPushSoftLabel(8) == true)
                {
                    return base.Push(SubForm.MakeOkashiInfoWindow("ダミー"));
                }
                if (MyFormBase.apdat_.IsPushSoftLabel(12) == true)
                {
                    if (mode_ == 0)
                    {
                        return base.Push(SubForm.MakeOkashiInfoWindow("ダミー"));
                    }else if (mode_ == 1 || mode_ == 2){
                        dialog_ = SubForm.MakeDialog("このお菓子を提供しますか？", "はい\tいいえ");
                        return base.Push(dialog_);
                    }
                }



                // The return-to-shop dialog is tagged with id 100 so the handler above recognises
                // it in both modes.
                if (  (selectCategory_ == 0 || selectCategory_ == 1) && MyFormBase.apdat_.IsPushSoftLabel(3) == true)
                {
                    dialog_ = SubForm.MakeDialog("お店に戻りますか？<br><co=FF0000>創作ﾎﾟｲﾝﾄは戻りません</co>", "はい\tいいえ");
                    dialog_.dialogId_ = 100;
                    return base.Push(dialog_);
                }

                if (MyFormBase.apdat_.IsPushSoftLabel(14) == true)
                {
                    return formMan_.ChangeCurrentForm(MyFormBase.apdat_.frmGame_, false);
                }

                if (MyFormBase.apdat_.IsPushSoftLabel(15) == true){
                    return base.Push(SubForm.MakeSortForm());
                }

                    // Labels 19 and 20 turn the detail view on and off and swap to the opposite
                    // label. The second label follows the category in the same way as the labels
                    // set earlier in the frame.
                    if ((selectCategory_ == 0 || selectCategory_ == 1) && MyFormBase.apdat_.IsPushSoftLabel(19) == true){
                        show_detail = true;
                        base.SetSoftLabel(main.AppData.softLabels_[20], main.AppData.softLabels_[3], null, null);
                    }
                    if ((selectCategory_ == 0 || selectCategory_ == 1) && MyFormBase.apdat_.IsPushSoftLabel(20) == true){
                        show_detail = false;
                        base.SetSoftLabel(main.AppData.softLabels_[19], main.AppData.softLabels_[3], null, null);
                    }
                    if ((selectCategory_ != 0 && selectCategory_ != 1) && MyFormBase.apdat_.IsPushSoftLabel(19) == true){
                        show_detail = true;
                        base.SetSoftLabel(main.AppData.softLabels_[20], main.AppData.softLabels_[12], null, null);
                    }
                    if ((selectCategory_ != 0 && selectCategory_ != 1) && MyFormBase.apdat_.IsPushSoftLabel(20) == true){
                        show_detail = false;
                        base.SetSoftLabel(main.AppData.softLabels_[19], main.AppData.softLabels_[12], null, null);
                    }


                        SetDendouSoftLabel();


            }

            // Clerk selection. Up and down wrap over the employee count and are locked while an
            // attack runs or a skill countdown is active (-1 means idle).
            if (selectCategory_ == 4)
            {
                if (canvas_.CheckKeyRepeat(surface.GameView.KEY_UP) && clerkAttackNow_ == false && useSkillBeforeWait_ == -1)
                {
                    selectClerk_--;
                    if (selectClerk_ < 0)
                    {
                        selectClerk_ = GameForm.GetNowEmployeeAmount() - 1;
                    }
                }
                if (canvas_.CheckKeyRepeat(surface.GameView.KEY_DOWN) && clerkAttackNow_ == false && useSkillBeforeWait_ == -1)
                {
                    selectClerk_++;
                    if (selectClerk_ > GameForm.GetNowEmployeeAmount() - 1)
                    {
                        selectClerk_ = 0;
                    }
                }

                // From here on the clerk index comes from SubForm.clerkSelectNow_, and this value
                // decides which clerk the skill countdown and SelectClerkAttack use.
                selectClerk_ = SubForm.clerkSelectNow_;
                // Skill use countdown: at 22 the clerk's skill line is pushed as talk, and at 8
                // the attack flag is set. The clerk is found through clerkManage_, whose entries
                // are one-based indexes into GameForm.clerk_.
                if (useSkillBeforeWait_ > 0){
                    useSkillBeforeWait_--;
                    if (useSkillBeforeWait_ == 22){

                        Human cleak = (Human)(GameForm.clerk_.ElementAt(GameForm.clerkManage_[selectClerk_]-1));
                        base.Push(SubForm.MakeTalkForm(cleak.id_, true, cleak.UseSkillString()));
                    }
                    if (useSkillBeforeWait_ == 8){
                        clerkAttackNow2_ = true;
                    }
                }

                if (clerkAttackNow2_ == true){
                    SelectClerkAttack(selectClerk_);
                }

            }
            // Once the sweets has been set in the game form, every material loses its new flag and
            // control returns to the game form.
            if (GameForm.setSweetsNow_ == true){
                GameForm.AllMaterialNewToFalse();
                return formMan_.ChangeCurrentForm(MyFormBase.apdat_.frmGame_, false);
            }
            // End sequence. When endCount_ reaches 1, any held material with a POWER effect pushes
            // it back to 2, holding the end for as long as such an effect exists.
            if (endCount_ > 0)
            {
                endCount_--;
                if (endCount_ == 1){
                    for (int i = 0; i < Sweets.GetInstance().haveMaterial_.Size(); i++) {

                        object tmp = Sweets.GetInstance().haveMaterial_.ElementAt(i);
                        for (int j = 0; j < ((Material)tmp).effect_.Size(); j++) {
                            Effect tmpEffect = (Effect)(((Material)tmp).effect_.ElementAt(j));
                            if (tmpEffect.addThisParam_ == (int)Effect.ADD_THIS_PARAM.POWER){
                                endCount_ = 2;
                            }
                        }
                    }
                }

                // Then a 30-frame wait starts. endCount_ stays at 2 while endWaitCount_ counts 30
                // down to 1, so the result is finalized on the frame after it reaches 1, about 31
                // frames after endCount_ first hit 1.
                if (endCount_ == 1){
                    if (endWaitCount_ == -1){
                        endWaitCount_ = 30;
                        endCount_ = 2;
                    }else if (endWaitCount_ > 1){
                        endWaitCount_--;
                        endCount_ = 2;
                    }
                    chanceMode_ = false;
                    redFlash_ = false;
                }
                // Finalize: the result is shown, the calorie overage and name are set, and a popup
                // reports the recipe added. endWaitCount_ goes back to -1 so a later end sequence
                // waits again.
                if (endCount_ == 1){
                    endWaitCount_ = -1;

                    resultNow_ = true;
                    selectResult_ = 0;

                    Sweets.GetInstance().SetCaloryOverAmount();
                    Sweets.GetInstance().SetName(false);
                    MyFormBase.apdat_.AddPopup(MyFormBase.LT("<0>をﾚｼﾋﾟに追加", Sweets.GetInstance().name_), 80);

                    // Random(5) chooses which branch pushes the naming talk, which pairs the end
                    // comment with the sweets name. Branches exist for 0 through 4.
                    int nameAddRandomNum = main.AppData.Random(5);
                    string nameAdd = MyFormBase.LT(GetEndComment(Sweets.GetInstance()));
                    string nameAdd2 = String.Empty;

                    // Save flag 23 marks the first finished sweets. That path pushes its naming
                    // talk and then the sampling talk, and returns before the general branches.
                    if (MyFormBase.apdat_.save_.ints[23] == 0){
                        MyFormBase.apdat_.save_.ints[23] = 1;

                        if (nameAddRandomNum == 0 || nameAddRandomNum == 1){
                            nameAdd2 = MyFormBase.LT( "｢<co=0066cc><0></co>｣と名づけましょう!!", Sweets.GetInstance().name_);
                            base.Push(SubForm.MakeTalkForm(nameAdd + "<br>" + nameAdd2));
                        }
                        if (nameAddRandomNum == 2 || nameAddRandomNum == 3){
                            nameAdd2 = MyFormBase.LT( "｢<co=0066cc><0></co>｣と名づけましょう!!", Sweets.GetInstance().name_);
                            base.Push(SubForm.MakeTalkForm(nameAdd + "<br>" + nameAdd2));
                        }
                        if (nameAddRandomNum == 4){
                            nameAdd2 = MyFormBase.LT( "｢<co=0066cc><0></co>｣と名づけましょう!!", Sweets.GetInstance().name_);
                            base.Push(SubForm.MakeTalkForm(nameAdd + "<br>" + nameAdd2));
                        }

                        return base.Push(SubForm.MakeTalkAndSamplingForm("では、試食会を開いてお客さんの<co=0066cc>人気</co>を見てみましょう。<br>緊張のひと時です…"));
                    }
                    if (nameAddRandomNum == 0){
                        nameAdd2 = MyFormBase.LT( "｢<co=0066cc><0></co>｣と名づけましょう!!", Sweets.GetInstance().name_);
                        base.Push(SubForm.MakeTalkForm(nameAdd + "<br>" + nameAdd2));
                    }
                    if (nameAddRandomNum == 1){
                        nameAdd2 = MyFormBase.LT( "｢<co=0066cc><0></co>｣と名づけましょう!!", Sweets.GetInstance().name_);
                        base.Push(SubForm.MakeTalkForm(nameAdd + "<br>" + nameAdd2));
                    }
                    if (nameAddRandomNum == 2){
                        nameAdd2 = MyFormBase.LT( "｢<co=0066cc><0></co>｣と名づけましょう!!", Sweets.GetInstance().name_);
                        base.Push(SubForm.MakeTalkForm(nameAdd + "<br>" + nameAdd2));
                    }
                    if (nameAddRandomNum == 3){
                        nameAdd2 = MyFormBase.LT( "｢<co=0066cc><0></co>｣と名づけましょう!!", Sweets.GetInstance().name_);
                        base.Push(SubForm.MakeTalkForm(nameAdd + "<br>" + nameAdd2));
                    }
                    if (nameAddRandomNum == 4){
                        nameAdd2 = MyFormBase.LT( "｢<co=0066cc><0></co>｣と名づけましょう!!", Sweets.GetInstance().name_);
                        base.Push(SubForm.MakeTalkForm(nameAdd + "<br>" + nameAdd2));
                    }

                    return base.Push(SubForm.MakeTalkAndSamplingForm("では、試食会を開いてお客さんの<co=0066cc>人気</co>を見てみましょう。<br>緊張のひと時です…"));

                }
            }
            // The price tag offset slides toward 0 by 2 per frame while nehuda_off_frame is under
            // 20, and is held at 20 otherwise. From 20 it reaches 0 in ten frames.
            if (nehuda_off_frame < 20){
                nehuda_off_y -= 2;
                if (nehuda_off_y < 0){
                    nehuda_off_y = 0;
                }
            }else{
                nehuda_off_y = 20;
            }

            if (nehuda_off_frame > 0){
                nehuda_off_frame--;
            }

            // Completion by cost. In mode 0, cost must equal a non-zero max while no clerk step
            // has started. In mode 1, cost must reach or pass the max.
            if ((costMax_ == costNow_ && costMax_ != 0 && nowSelectCleak == 0) || (mode_ == 1 && costNow_ >= costMax_))
            {
                int clear_judge = 1;
                if (clear_judge == 1){
                    //カロリー達成時にカロリーが減少する状況だったら、max更新を遅らせる
                    {
                        for (int i = 0; i < Sweets.GetInstance().haveMaterial_.Size(); i++) {
                            if (((Material)(Sweets.GetInstance().haveMaterial_.ElementAt(i))).emitEffect_ == false){
                                clear_judge = 2;
                            }
                        }
                    }
                }

                // Once every material has emitted its effect, a 30-frame countdown starts. At 1
                // the result is shown, the sweets' height is fixed with SetMostHeight and the
                // detail view is closed. nowSelectCleak = 1 keeps the mode 0 condition from firing
                // again.
                if (clear_judge == 1){
                    if (endWaitCountAllSet_ > 0){
                        endWaitCountAllSet_--;
                        if (mode_ == 0){
                            if (endWaitCountAllSet_ == 1){
                                nowSelectCleak = 1;
                                resultNow_ = true;
                                selectResult_ = 0;

                                Sweets.GetInstance().SetMostHeight();

                                show_detail = false;
                            }
                        }else if (mode_ == 1 || mode_ == 2){
                            if (endWaitCountAllSet_ == 1){
                                nowSelectCleak = 1;
                                resultNow_ = true;
                                selectResult_ = 0;

                                Sweets.GetInstance().SetMostHeight();

                                show_detail = false;
                            }
                        }
                    }else if (endWaitCountAllSet_ == 0){
                        endWaitCountAllSet_ = 30;
                    }
                }
            }


            UpdateEvolvedSmoke();
            CheckOkashiWait();



            UpdateSkillUseHuman();

            // setAfterWait_ counts down by one per frame while it is positive.
            if (setAfterWait_ > 0){
                setAfterWait_--;
                if (setAfterWait_ < 0){
                    setAfterWait_ = 0;
                }
            }

            // The trend-material hint fires when the countdown reaches 1, and only once per
            // flag_list[15].
            if (first_trend_draw > 0){
                first_trend_draw--;
                if (first_trend_draw == 1){
                    if (GameForm.flag_list[15] == false){
                        base.Push(SubForm.MakeTalkForm("あ、流行の食材がありますね。今の時期に人気が高まる食材ですよ。"));
                        GameForm.flag_list[15] = true;
                    }
                }
            }

            // Top slide: slide_x grows by slide_accel, which rises each frame until it passes 20
            // (from 1 that is 1+2+…+20 = 210). The bottom slide then starts at 11 and slows to 0,
            // adding 66 in total.
            if (slide_accel > 0){
                slide_x = slide_x + slide_accel;
                slide_accel++;
                if (slide_accel > 20){
                    slide_accel = 0;
                    bottom_slide_accel = 11;
                }
            }else if (bottom_slide_accel > 0){
                bottom_slide_x = bottom_slide_x + bottom_slide_accel;
                bottom_slide_accel--;
                if (bottom_slide_accel <= 0){
                    bottom_slide_accel = 0;

                    // When the bottom slide stops, the judge's script becomes a single wait and
                    // dendouSaitenFrame_ moves from -1 to 0, which releases the frame-skip pin set
                    // at the top of this method.
                    D_Chara_1.ClearScript();
                    D_Chara_1.AddScript((int)HumanScript.SCRIPT_TYPE.SCRIPT_WAIT);
                    D_Chara_1.frame_ = 0;
                    dendouSaitenFrame_ = 0;
                }
            }

            // The dendou-specific update runs only in modes 1 and 2, before the log scroll is
            // advanced.
            if (mode_ == 1 || mode_ == 2){
                UpdateDendouAll();
            }
            SlideLogScroll();



            // Short message and touch-drag suppression timers count down to 0.
            if (dontShowTiyokoMessage_ > 0){
                dontShowTiyokoMessage_--;
            }

            if (invalidDragInTouch > 0){
                invalidDragInTouch--;
            }

            // The category change check runs last, after every step above could have changed
            // selectCategory_ this frame.
            CheckCategoryChange();

            return true;
        }
    }
}
