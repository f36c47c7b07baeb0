/*
 * Runs one frame of input and state updates for the sub-form, choosing a branch by type_. The
 * branches cover clerk training and its result, the shop ranking award, item composition (the
 * recipe list and the detail screen), equipment choice, the special mini windows, place, time and
 * plan choice for a trip, and the trip, dendou, concour and treasure results; any other type goes
 * to Update4. Each branch usually advances frame_, reads key pulses or repeats from canvas_, and
 * changes shared state in GameForm and apdat_. Training runs as three countdowns in a row:
 * educateNow_, then educateDrawUpStatus_, then educateDrawFukidashi_. Cursor moves and starting a
 * new course are only accepted while all three are 0.
 */
namespace form
{
	using data;
	using game;
	using main;
	using system;
	using UnityEngine;
	using kairo.unity;
	using kairo.unity.form;
    using java.util;
    using java.lang;
    using java.io;
    using java;

    public partial class SubForm : MyFormBase, java.lang.JRunnable
    {
        /// <summary>
        /// Returns the value of Push, Pop or ChangeCurrentForm when the branch opens or leaves a
        /// form. Otherwise it returns true, including after Update4 runs.
        /// </summary>
        public bool Update3()
        {
            if (type_ == TYPE_EDUCATE)
            {
                // The modulo wraps the counter back to 0 instead of letting it overflow. When
                // frame_ is int.MaxValue - 1, the next value is int.MaxValue % int.MaxValue, which
                // is 0. Every branch below advances frame_ the same way.
                frame_ = (frame_ + 1) % ((int)int.MaxValue);
                // The speech bubble of the training clerk is updated on every frame of this
                // screen, whatever phase the countdowns are in.
                educateHuman_.UpdateFukidashi(true);
                // A nonzero educateNow_ means a course is playing. It counts down by one each
                // frame, and the growth is worked out and applied once, on the frame it reaches 0.
                if (educateNow_ > 0)
                {
                    educateHuman_.Update();
                    educateNow_--;
                    if (educateNow_ == 0)
                    {
                        // clerkSelectNow_ is a slot index into clerkManage_, and the id stored in
                        // that slot is turned into the Human whose stats change.
                        Human human = GameForm.SeekClerkFromId(GameForm.clerkManage_[clerkSelectNow_]);
                        // The course index is the highlighted row plus the scroll offset. For
                        // example, select_ 2 with scrollPageNow_ 3 picks course 5. The array holds
                        // three base values, used in order for the making, speed and charge stats
                        // below.
                        int[] educateParamGrowth = GetEducateParamGrowth(select_ + scrollPageNow_);
                        int param = educateParamGrowth[0];
                        int p2 = educateParamGrowth[1];
                        int p3 = educateParamGrowth[2];
                        int up_ = 0;
                        int up_2 = 0;
                        int up_3 = 0;
                        // Each base value goes through GetEducateGrowth before any bonus or
                        // reduction is applied. The three results are the raw gains that the rest
                        // of this block scales.
                        up_ = GetEducateGrowth(param);
                        up_2 = GetEducateGrowth(p2);
                        up_3 = GetEducateGrowth(p3);
                        // The before values subtract the item boosts. The bands and the 9999
                        // ceiling below are therefore judged on the trained stat alone, without
                        // what equipped items add.
                        educateBefore_make_ = human.makingSpeed_ - human.item_boost_make;
                        educateBefore_speed_ = human.speed_ - human.item_boost_speed;
                        educateBefore_charge_ = human.charge_ - human.item_boost_charge;
                        // The difficulty of the course sets the range of the roll. A great success
                        // needs Random(work_rare_) to return exactly 1.
                        int work_rare_ = GetEducateDifficult(select_ + scrollPageNow_);
                        if (main.AppData.Random(work_rare_) == 1)
                        {
                            // After more than 12 great successes, a second roll, Random(2), must
                            // also return 1. Up to 12, the first roll alone is enough.
                            if (human.greatSuccessAmount_ > 12)
                            {
                                if (main.AppData.Random(2) == 1)
                                {
                                    educateGreatSuccess_ = true;
                                }
                                else
                                {
                                    educateGreatSuccess_ = false;
                                }
                            }
                            else
                            {
                                educateGreatSuccess_ = true;
                            }
                        }
                        else
                        {
                            educateGreatSuccess_ = false;
                        }
                        if (educateGreatSuccess_)
                        {
                            // A great success multiplies each gain by 2.2 and truncates the
                            // result. A base of 10 becomes 22, and 7 becomes 15 because 15.4 is
                            // cut down.
                            up_ = (int)(up_ * 2.2);
                            up_2 = (int)(up_2 * 2.2);
                            up_3 = (int)(up_3 * 2.2);
                            // The count of great successes is kept per clerk, and it feeds the
                            // more-than-12 check above on later courses.
                            human.greatSuccessAmount_++;
                        }
                        // Gains shrink as the stat before training gets higher. The bands do not
                        // overlap, so each stat gets at most one divisor: 200 or less is left
                        // unchanged, 201–300 divides by 1.6, 301–400 by 3, 401–480 by 6, 481–580
                        // by 12, 581–650 by 16, and above 650 by 20. For example, a gain of 22 at
                        // stat 250 becomes 13, since 22 / 1.6 is 13.75.
                        if (educateBefore_make_ > 200 && educateBefore_make_ <= 300)
                        {
                            up_ = (int)(up_ / 1.6);
                        }
                        if (educateBefore_speed_ > 200 && educateBefore_speed_ <= 300)
                        {
                            up_2 = (int)(up_2 / 1.6);
                        }
                        if (educateBefore_charge_ > 200 && educateBefore_charge_ <= 300)
                        {
                            up_3 = (int)(up_3 / 1.6);
                        }
                        // This is integer division, so it rounds down. A gain of 22 at stat 350
                        // becomes 7, and a gain of 2 at stat 500 becomes 0.
                        if (educateBefore_make_ > 300 && educateBefore_make_ <= 400)
                        {
                            up_ /= 3;
                        }
                        if (educateBefore_speed_ > 300 && educateBefore_speed_ <= 400)
                        {
                            up_2 /= 3;
                        }
                        if (educateBefore_charge_ > 300 && educateBefore_charge_ <= 400)
                        {
                            up_3 /= 3;
                        }
                        if (educateBefore_make_ > 400 && educateBefore_make_ <= 480)
                        {
                            up_ /= 6;
                        }
                        if (educateBefore_speed_ > 400 && educateBefore_speed_ <= 480)
                        {
                            up_2 /= 6;
                        }
                        if (educateBefore_charge_ > 400 && educateBefore_charge_ <= 480)
                        {
                            up_3 /= 6;
                        }
                        if (educateBefore_make_ > 480 && educateBefore_make_ <= 580)
                        {
                            up_ /= 12;
                        }
                        if (educateBefore_speed_ > 480 && educateBefore_speed_ <= 580)
                        {
                            up_2 /= 12;
                        }
                        if (educateBefore_charge_ > 480 && educateBefore_charge_ <= 580)
                        {
                            up_3 /= 12;
                        }
                        if (educateBefore_make_ > 580 && educateBefore_make_ <= 650)
                        {
                            up_ /= 16;
                        }
                        if (educateBefore_speed_ > 580 && educateBefore_speed_ <= 650)
                        {
                            up_2 /= 16;
                        }
                        if (educateBefore_charge_ > 580 && educateBefore_charge_ <= 650)
                        {
                            up_3 /= 16;
                        }
                        // This last band has no upper bound, so every stat above 650 divides its
                        // gain by 20. Any gain under 20 becomes 0.
                        if (educateBefore_make_ > 650)
                        {
                            up_ /= 20;
                        }
                        if (educateBefore_speed_ > 650)
                        {
                            up_2 /= 20;
                        }
                        if (educateBefore_charge_ > 650)
                        {
                            up_3 /= 20;
                        }
                        // The gain is trimmed so that the stat without boosts does not pass 9999.
                        // With a before value of 9995 and a gain of 10, the gain becomes 4.
                        if (educateBefore_make_ + up_ > 9999)
                        {
                            up_ = 9999 - educateBefore_make_;
                        }
                        if (educateBefore_speed_ + up_2 > 9999)
                        {
                            up_2 = 9999 - educateBefore_speed_;
                        }
                        if (educateBefore_charge_ + up_3 > 9999)
                        {
                            up_3 = 9999 - educateBefore_charge_;
                        }
                        // The gains are added to the stored stats, which still include the item
                        // boosts, so the totals can go past 9999 here.
                        human.makingSpeed_ += up_;
                        human.speed_ += up_2;
                        human.charge_ += up_3;
                        // This clamps the full stat, boost included, to 9999. It can therefore
                        // take back part of a gain that passed the check on the unboosted value.
                        if (human.makingSpeed_ > 9999)
                        {
                            human.makingSpeed_ = 9999;
                        }
                        if (human.speed_ > 9999)
                        {
                            human.speed_ = 9999;
                        }
                        if (human.charge_ > 9999)
                        {
                            human.charge_ = 9999;
                        }
                        // The educateUp_ fields keep the gains as they stood before the clamp on
                        // the full stat just above.
                        educateUp_make_ = up_;
                        educateUp_speed_ = up_2;
                        educateUp_charge_ = up_3;
                        // Sound 27 plays only when at least one stat grew. A course where every
                        // gain truncated to 0 ends silently.
                        if (up_ > 0 || up_2 > 0 || up_3 > 0)
                        {
                            AppData.GetInstance().PlaySe(27);
                        }
                        // Resetting the clerk's animation frame and setting 110 starts the second
                        // phase. During that phase the stat increase is shown while educateNow_
                        // stays 0.
                        educateHuman_.frame_ = 0;
                        educateDrawUpStatus_ = 110;
                        // Save slot 65 goes up by one for each completed course, on the same frame
                        // the growth is applied.
                        apdat_.save_.ints[65]++;
                    }
                }
                else if (educateDrawUpStatus_ > 0)
                {
                    // 46 - 7 is 39. Sound 21 plays once, when this countdown reads 39, which is 71
                    // frames after it starts at 110.
                    if (educateDrawUpStatus_ == 46 - 7)
                    {
                        AppData.GetInstance().PlaySe(21);
                    }
                    educateDrawUpStatus_--;
                    // When the stat display finishes, the third phase starts with its counter at
                    // 50.
                    if (educateDrawUpStatus_ == 0)
                    {
                        educateDrawFukidashi_ = 50;
                    }
                }
                else if (educateDrawFukidashi_ > 0)
                {
                    // At 50 the counter only drops to 49, so a press of the select key on that
                    // first frame is ignored. From then on the counter stays where it is until
                    // select is pressed. That press restores the soft labels, clears the counter
                    // and the great success flag, and allows a new course.
                    if (educateDrawFukidashi_ < 50)
                    {
                        if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
                        {
                            SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
                            educateDrawFukidashi_ = 0;
                            educateGreatSuccess_ = false;
                        }
                    }
                    else
                    {
                        educateDrawFukidashi_--;
                        if (educateDrawFukidashi_ <= 0)
                        {
                            SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
                        }
                    }
                }
                else if ((((((canvas_.CheckKeyPulse(KEY_MASK_SELECT) && educateNow_ == 0)
                    && educateDrawUpStatus_ == 0)
                    && educateDrawFukidashi_ == 0))))
                {
                    // Starting a course costs medals, and the cost depends on the course index.
                    // Nothing starts unless SubMedal returns true; otherwise a dialog says there
                    // are not enough medals.
                    int needMedalAmount_ = GetEducateMedal(select_ + scrollPageNow_);
                    if (apdat_.SubMedal(needMedalAmount_))
                    {
                        // 46 is the same length that the sound timing at 39 in the second phase is
                        // measured from.
                        educateNow_ = 46;
                        // While the course plays, both soft keys show softLabels_[0]. The labels
                        // with softLabels_[3] are only restored when the bubble phase ends.
                        SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[0], null, null);
                        // commentId becomes 0 when Random(2) returns 0 and 1 for any other result.
                        // It picks between two clerk comments.
                        if (main.AppData.Random(2) == 0)
                        {
                            commentId = 0;
                        }
                        else
                        {
                            commentId = 1;
                        }
                        // An auto-save is requested right after the medals are spent, before the
                        // course has finished.
                        GameForm.SetAutoSave();
                    }
                    else
                    {
                        Push(MakeDialog("満足ﾒﾀﾞﾙが足りません"));
                    }
                }
                // Holding item 3 unlocks more courses. With it, select_ and scrollPageNow_ each
                // run from 0 to 4, so the course index runs from 0 to 8. Without it, only select_
                // moves, wrapping within 0 to 4 over whatever scroll offset is already set.
                bool hasExtraCourses = false;
                if (GameForm.CheckHaveItem(3))
                {
                    hasExtraCourses = true;
                }
                if (((((((canvas_.CheckKeyRepeat(KEY_MASK_UP) && educateNow_ == 0)
                    && educateDrawUpStatus_ == 0)
                    && educateDrawFukidashi_ == 0)))))
                {
                    if (hasExtraCourses)
                    {
                        if (select_ == 0)
                        {
                            // Moving up from the top row of the first page jumps to row 4 of page
                            // 4, which is course index 8, the last one.
                            if (scrollPageNow_ == 0)
                            {
                                scrollPageNow_ = 4;
                                select_ = 4;
                            }
                            else
                            {
                                // Moving up from the top row of a later page scrolls the list by
                                // one and keeps the cursor at row 0, so the course index still
                                // drops by one.
                                scrollPageNow_--;
                            }
                        }
                        else
                        {
                            select_--;
                        }
                    }
                    else
                    {
                        select_--;
                        if (select_ < 0)
                        {
                            select_ = 4;
                        }
                    }
                }
                else if (((((((canvas_.CheckKeyRepeat(KEY_MASK_DOWN) && educateNow_ == 0)
                    && educateDrawUpStatus_ == 0)
                    && educateDrawFukidashi_ == 0)))))
                {
                    if (hasExtraCourses)
                    {
                        if (select_ == 4)
                        {
                            // Moving down from row 4 of page 4, which is course 8, wraps to course
                            // 0. On an earlier page, moving down from row 4 scrolls instead, so
                            // the index goes up by one.
                            if (scrollPageNow_ == 4)
                            {
                                select_ = 0;
                                scrollPageNow_ = 0;
                            }
                            else
                            {
                                scrollPageNow_++;
                            }
                        }
                        else
                        {
                            select_++;
                        }
                    }
                    else
                    {
                        select_++;
                        if (select_ > 4)
                        {
                            select_ = 0;
                        }
                    }
                }
                // Counts the occupied clerk slots, meaning ids of 0 or more. This count bounds
                // clerkSelectNow_ when it wraps below.
                int clerkAmount_ = 0;
                for (int i = 0; i < GameForm.clerkManage_.Length; i++)
                {
                    if (GameForm.clerkManage_[i] >= 0)
                    {
                        clerkAmount_++;
                    }
                }
                if (((((((canvas_.CheckKeyRepeat(KEY_MASK_LEFT) && educateNow_ == 0)
                    && educateDrawUpStatus_ == 0)
                    && educateDrawFukidashi_ == 0)))))
                {
                    clerkSelectNow_--;
                }
                else if (((((((canvas_.CheckKeyRepeat(KEY_MASK_RIGHT) && educateNow_ == 0)
                    && educateDrawUpStatus_ == 0)
                    && educateDrawFukidashi_ == 0)))))
                {
                    clerkSelectNow_++;
                }
                // Left and right wrap the clerk choice. With 3 clerks, index 3 becomes 0 and -1
                // becomes 2.
                if (clerkSelectNow_ > clerkAmount_ - 1)
                {
                    clerkSelectNow_ = 0;
                }
                if (clerkSelectNow_ < 0)
                {
                    clerkSelectNow_ = clerkAmount_ - 1;
                }
                // Soft key 3 leaves the training screen in any phase, including while a countdown
                // is still running. It clears the great success flag on the way out.
                if (apdat_.IsPushSoftLabel(3))
                {
                    educateGreatSuccess_ = false;
                    return Pop();
                }
            }
            else if (type_ == TYPE_EDUCATE_RESULT)
            {
                // On the training result screen, the first press of select in the first 200 frames
                // jumps frame_ to 200, which skips ahead. Any press after that closes the screen.
                frame_ = (frame_ + 1) % ((int)int.MaxValue);
                if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
                {
                    if (frame_ < 20 * 10)
                    {
                        frame_ = 20 * 10;
                    }
                    else
                    {
                        return Pop();
                    }
                }
            }
            else if (type_ == TYPE_SHOP_RANKING)
            {
                frame_ = (frame_ + 1) % ((int)int.MaxValue);
                // After frame 150, all four clapping clerks are set to state 15 on every frame,
                // before their Update calls run.
                if (frame_ > 150)
                {
                    clap_rank_clerk_1.state_ = 15;
                    clap_rank_clerk_2.state_ = 15;
                    clap_rank_clerk_3.state_ = 15;
                    clap_rank_clerk_4.state_ = 15;
                }
                clap_rank_clerk_1.Update();
                clap_rank_clerk_2.Update();
                clap_rank_clerk_3.Update();
                clap_rank_clerk_4.Update();
                if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
                {
                    // Select is ignored until frame 220. Save slot 102 holds the id of the current
                    // award, and the rank and score are stored under that id.
                    if (frame_ > 220)
                    {
                        AppData.allAwardResult_[apdat_.save_.ints[102]] = nowRank;
                        AppData.allAwardResultScore_[apdat_.save_.ints[102]] = award_point;
                        int getMedalAmount_ = 0;
                        // First place pays out in one of two ways. Award ids 1 to 12 each have a
                        // flag in save slots 125 to 136, in the order 1, 4, 7, 10, 3, 6, 9, 12, 2,
                        // 5, 8, 11. For example, award 3 uses slot 129.
                        if (nowRank == 1)
                        {
                            // onlyGet becomes true when the flag for this award is already 1. An
                            // award id outside 1 to 12 leaves it false.
                            bool onlyGet = false;
                            switch (apdat_.save_.ints[102])
                            {
                                case 1:
                                    {
                                        if (apdat_.save_.ints[125] == 1)
                                        {
                                            onlyGet = true;
                                        }
                                    }
                                    break;
                                case 4:
                                    {
                                        if (apdat_.save_.ints[126] == 1)
                                        {
                                            onlyGet = true;
                                        }
                                    }
                                    break;
                                case 7:
                                    {
                                        if (apdat_.save_.ints[127] == 1)
                                        {
                                            onlyGet = true;
                                        }
                                    }
                                    break;
                                case 10:
                                    {
                                        if (apdat_.save_.ints[128] == 1)
                                        {
                                            onlyGet = true;
                                        }
                                    }
                                    break;
                                case 3:
                                    {
                                        if (apdat_.save_.ints[129] == 1)
                                        {
                                            onlyGet = true;
                                        }
                                    }
                                    break;
                                case 6:
                                    {
                                        if (apdat_.save_.ints[130] == 1)
                                        {
                                            onlyGet = true;
                                        }
                                    }
                                    break;
                                case 9:
                                    {
                                        if (apdat_.save_.ints[131] == 1)
                                        {
                                            onlyGet = true;
                                        }
                                    }
                                    break;
                                case 12:
                                    {
                                        if (apdat_.save_.ints[132] == 1)
                                        {
                                            onlyGet = true;
                                        }
                                    }
                                    break;
                                case 2:
                                    {
                                        if (apdat_.save_.ints[133] == 1)
                                        {
                                            onlyGet = true;
                                        }
                                    }
                                    break;
                                case 5:
                                    {
                                        if (apdat_.save_.ints[134] == 1)
                                        {
                                            onlyGet = true;
                                        }
                                    }
                                    break;
                                case 8:
                                    {
                                        if (apdat_.save_.ints[135] == 1)
                                        {
                                            onlyGet = true;
                                        }
                                    }
                                    break;
                                case 11:
                                    {
                                        if (apdat_.save_.ints[136] == 1)
                                        {
                                            onlyGet = true;
                                        }
                                    }
                                    break;
                            }
                            // When the flag is already set, first place pays medals through
                            // GetAwardRewardMedal and AddMedal.
                            if (onlyGet)
                            {
                                getMedalAmount_ = GetAwardRewardMedal(apdat_.save_.ints[102], nowRank);
                                Push(MakeEventForm(LT("", getMedalAmount_)));
                                apdat_.AddMedal(getMedalAmount_);
                            }
                            else
                            {
                                // When the flag is not set, first place pays the premium amount,
                                // scaled by TicketRate and added with AddPlatinumMedal. The
                                // award's flag is then set to 1, so winning this award again pays
                                // medals. An id outside 1 to 12 sets no flag and pays the premium
                                // amount every time.
                                getMedalAmount_ = GetAwardRewardPremium(apdat_.save_.ints[102], nowRank);
                                getMedalAmount_ = AppData.TicketRate(getMedalAmount_);
                                Push(MakeEventForm(LT("", getMedalAmount_)));
                                apdat_.AddPlatinumMedal(getMedalAmount_);
                                switch (apdat_.save_.ints[102])
                                {
                                    case 1:
                                        {
                                            apdat_.save_.ints[125] = 1;
                                        }
                                        break;
                                    case 4:
                                        {
                                            apdat_.save_.ints[126] = 1;
                                        }
                                        break;
                                    case 7:
                                        {
                                            apdat_.save_.ints[127] = 1;
                                        }
                                        break;
                                    case 10:
                                        {
                                            apdat_.save_.ints[128] = 1;
                                        }
                                        break;
                                    case 3:
                                        {
                                            apdat_.save_.ints[129] = 1;
                                        }
                                        break;
                                    case 6:
                                        {
                                            apdat_.save_.ints[130] = 1;
                                        }
                                        break;
                                    case 9:
                                        {
                                            apdat_.save_.ints[131] = 1;
                                        }
                                        break;
                                    case 12:
                                        {
                                            apdat_.save_.ints[132] = 1;
                                        }
                                        break;
                                    case 2:
                                        {
                                            apdat_.save_.ints[133] = 1;
                                        }
                                        break;
                                    case 5:
                                        {
                                            apdat_.save_.ints[134] = 1;
                                        }
                                        break;
                                    case 8:
                                        {
                                            apdat_.save_.ints[135] = 1;
                                        }
                                        break;
                                    case 11:
                                        {
                                            apdat_.save_.ints[136] = 1;
                                        }
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Every rank other than first pays medals, and the message fills the
                            // count into <0>.
                            getMedalAmount_ = GetAwardRewardMedal(apdat_.save_.ints[102], nowRank);
                            Push(MakeEventForm(LT("賞金として満足ﾒﾀﾞﾙを<br><0>枚もらいました!!", string.Empty + getMedalAmount_)));
                            apdat_.AddMedal(getMedalAmount_);
                        }
                        // Slot 102 is cleared to 0 after the reward is paid and before the screen
                        // closes.
                        apdat_.save_.ints[102] = 0;
                        return Pop();
                    }
                }
            }
            else if (type_ == TYPE_ITEM_COMPOTISION_INFO)
            {
                // Left and right cycle equipSelect_ through the list of recipes that can be made,
                // wrapping at both ends. Each move reloads compInfoItemId_ from the list.
                frame_ = (frame_ + 1) % ((int)int.MaxValue);
                int[] estimateList = data.MoveItem.GetCompositionEstimateList();
                if (canvas_.CheckKeyPulse(KEY_MASK_LEFT))
                {
                    equipSelect_--;
                    if (equipSelect_ < 0)
                    {
                        equipSelect_ = data.MoveItem.GetCompositionEstimateListAmount() - 1;
                    }
                    compInfoItemId_ = estimateList[equipSelect_];
                    // The list shows six entries per page, so this records the page that holds the
                    // current entry. For example, index 13 gives page 2. The list screen, type 75,
                    // applies this value once when it next updates.
                    pageAdjust_ = equipSelect_ / 6;
                }
                else if (canvas_.CheckKeyPulse(KEY_MASK_RIGHT))
                {
                    equipSelect_++;
                    if (equipSelect_ >= data.MoveItem.GetCompositionEstimateListAmount())
                    {
                        equipSelect_ = 0;
                    }
                    compInfoItemId_ = estimateList[equipSelect_];
                    pageAdjust_ = equipSelect_ / 6;
                }
                else if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
                {
                    // comp holds up to three ingredient pairs: the id at positions 0, 2 and 4, and
                    // the needed count at 1, 3 and 5. A pair is checked only when its id is 0 or
                    // more and its count is above 0. Any pair with fewer held items than needed
                    // blocks the build, and nothing is shown when that happens.
                    int[] comp = data.MoveItem.GetComposition(compInfoItemId_);
                    bool canBuild = true;
                    if (comp[0] >= 0 && comp[1] > 0)
                    {
                        if (comp[1] <= GameForm.haveEquipItemAll_[comp[0]])
                        {
                        }
                        else
                        {
                            canBuild = false;
                        }
                    }
                    if (comp[2] >= 0 && comp[3] > 0)
                    {
                        if (comp[3] <= GameForm.haveEquipItemAll_[comp[2]])
                        {
                        }
                        else
                        {
                            canBuild = false;
                        }
                    }
                    if (comp[4] >= 0 && comp[5] > 0)
                    {
                        if (comp[5] <= GameForm.haveEquipItemAll_[comp[4]])
                        {
                        }
                        else
                        {
                            canBuild = false;
                        }
                    }
                    if (canBuild)
                    {
                        // When the held count of the result reaches TYPE_RECIPE_LABO or more, a
                        // talk form reports that the carry limit has been reached. Nothing is
                        // built or used up.
                        if (GetEquipHaveAmount(compInfoItemId_) >= TYPE_RECIPE_LABO)
                        {
                            string talkStr_ = "<co=0066cc><0></co>は所持数限界に達しています!!";
                            talkStr_ = kairo.unity.util.StringUtil.Replace(LT(talkStr_), "<0>", data.MoveItem.GetCompName(compInfoItemId_));
                            return Push(MakeTalkForm(talkStr_));
                        }
                        // The result is added first. Then each pair with a count above 0 has that
                        // count taken from the held items.
                        GameForm.AddNewMoveItem(compInfoItemId_);
                        if (comp[1] > 0)
                        {
                            GameForm.SubNewMoveItem(comp[0], comp[1]);
                        }
                        if (comp[3] > 0)
                        {
                            GameForm.SubNewMoveItem(comp[2], comp[3]);
                        }
                        if (comp[5] > 0)
                        {
                            GameForm.SubNewMoveItem(comp[4], comp[5]);
                        }
                        string compInfo_ = LT("<0><br>を合成しました！", data.MoveItem.GetCompName(compInfoItemId_));
                        return Push(MakeEventForm(compInfo_));
                    }
                }
                if (apdat_.IsPushSoftLabel(3))
                {
                    return Pop();
                }
            }
            else if (type_ == 75)
            {
                frame_ = (frame_ + 1) % ((int)int.MaxValue);
                // pageAdjust_ uses -1 to mean that nothing is pending. A page left by the
                // composition screen is applied on the next frame and then cleared.
                if (pageAdjust_ != -1)
                {
                    page_ = pageAdjust_;
                    pageAdjust_ = -1;
                }
                // Paging only works when there is more than one page, that is, when pageMaxNow_ is
                // above 0. Page 0 wraps to pageMaxNow_ and back again.
                if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
                {
                    if (pageMaxNow_ > 0)
                    {
                        page_--;
                        if (page_ < 0)
                        {
                            page_ = pageMaxNow_;
                        }
                    }
                }
                else if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
                {
                    if (pageMaxNow_ > 0)
                    {
                        page_++;
                        if (page_ > pageMaxNow_)
                        {
                            page_ = 0;
                        }
                    }
                }
                // Select opens the detail screen for the entry at equipSelect_. It is ignored when
                // the list of recipes that can be made is empty.
                if (canvas_.CheckKeyPulse(KEY_MASK_SELECT) && data.MoveItem.GetCompositionEstimateListAmount() > 0)
                {
                    int[] availableItem = data.MoveItem.GetCompositionEstimateList();
                    var temp = MakeItemCompositionInfoForm(availableItem[equipSelect_]);
                    return Push(temp);
                }
                if (apdat_.IsPushSoftLabel(3))
                {
                    if (type_ == TYPE_SELECT_EQUIP)
                    {
                        GameForm.CheckMoveSalesBackBlack();
                    }
                    return Pop();
                }
            }
            else if (type_ == TYPE_SELECT_EQUIP)
            {
                frame_ = (frame_ + 1) % ((int)int.MaxValue);
                if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
                {
                    if (pageMaxNow_ > 0)
                    {
                        page_--;
                        if (page_ < 0)
                        {
                            page_ = pageMaxNow_;
                        }
                    }
                }
                else if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
                {
                    if (pageMaxNow_ > 0)
                    {
                        page_++;
                        if (page_ > pageMaxNow_)
                        {
                            page_ = 0;
                        }
                    }
                }
                if (type_ == TYPE_SELECT_EQUIP && canvas_.CheckKeyPulse(KEY_MASK_SELECT))
                {
                    // The item at equipSelect_ in haveEquipItemTemp_ is checked first. If it is
                    // already equipped, a dialog is shown and the screen stays open. Otherwise the
                    // item is placed in slot equipItemSelect_ and the screen closes.
                    bool alreadyEquipped = CheckItemEquip(((data.MoveItem)GameForm.haveEquipItemTemp_.ElementAt(equipSelect_)).id_);
                    if (alreadyEquipped)
                    {
                        drawMoveSaleWindow_ = true;
                        dialog_ = MakeDialog("そのアイテムは装備されています");
                        Push(dialog_);
                        // CheckMoveSalesBackBlack runs on every way out of this screen, and on
                        // every way out of the place, time and plan screens below.
                        GameForm.CheckMoveSalesBackBlack();
                    }
                    else
                    {
                        ((data.MoveItem)GameForm.haveEquipItemTemp_.ElementAt(equipSelect_)).EquipTargetSlot(equipItemSelect_);
                        GameForm.CheckMoveSalesBackBlack();
                        return Pop();
                    }
                }
                if (apdat_.IsPushSoftLabel(3))
                {
                    if (type_ == TYPE_SELECT_EQUIP)
                    {
                        GameForm.CheckMoveSalesBackBlack();
                    }
                    return Pop();
                }
            }
            else if (type_ == TYPE_SPECIAL_MINI_MAKE_HEAL || type_ == TYPE_SPECIAL_MINI_MAKE_LIMIT_UP || type_ == TYPE_SPECIAL_MINI_USE_ITEM_BONUS || type_ == TYPE_SPECIAL_WEEKLY_BONUS || type_ == 96 || type_ == TYPE_SPECIAL_MINI_WINDOW_GET_TICKET)
            {
                if (type_ == TYPE_SPECIAL_MINI_MAKE_HEAL)
                {
                    // The check on frame_ 0 comes before the increment, so the full heal and the
                    // save run only on the first update of this window.
                    if (frame_ == 0)
                    {
                        GameForm.FullHealMakePoint();
                        apdat_.SaveGame(true);
                    }
                    frame_ = (frame_ + 1) % ((int)int.MaxValue);
                }
                else if (type_ == TYPE_SPECIAL_WEEKLY_BONUS)
                {
                    frame_ = (frame_ + 1) % ((int)int.MaxValue);
                    // The weekly bonus window runs animation 399 on every frame, and it sets soft
                    // labels 45 and 3 again on every frame.
                    AppData.resCom_.seb[399].Frame();
                    SetSoftLabel(AppData.softLabels_[45], AppData.softLabels_[3], null, null);
                    // In this window, select or soft key 3 closes at once. The shared select
                    // handling further down therefore only acts on the other window types.
                    if (canvas_.CheckKeyPulse(KEY_MASK_SELECT) || apdat_.IsPushSoftLabel(3))
                    {
                        return Pop();
                    }
                    if (apdat_.IsPushSoftLabel(45))
                    {
                        // The first press of soft key 45, while flag 167 is false, pushes four
                        // talk forms and sets the flag. Later presses push the install form and
                        // then pop; the return value of that Pop is dropped and the update carries
                        // on.
                        if (!GameForm.flag_list[167])
                        {
                            Push(MakeTalkForm(-1, "ここでは…<br>大量にチケットがゲットできるチャンスがありそうです！"));
                            Push(MakeTalkForm(-1, "どうやら、指定のゲームをインストールして、また創作♪パティシエ部を起動し、この画面に戻ることで…"));
                            Push(MakeTalkForm(-1, "チケットゲット！<br>となるようですね。"));
                            Push(MaketalkInstallBonusform("まずは<co=ff0000>無料のゲーム</co>で受け取れるかを確認してみるのをおすすめいたします。"));
                            GameForm.flag_list[167] = true;
                        }
                        else
                        {
                            Push(new system.form.InstallForm(0));
                            Pop();
                        }
                    }
                }
                else
                {
                    frame_ = (frame_ + 1) % ((int)int.MaxValue);
                }
                // For the other window types, select in the first 100 frames (20 * 5) jumps frame_
                // to 100. A press after that closes the window.
                if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
                {
                    if (frame_ < 20 * 5)
                    {
                        frame_ = 20 * 5;
                    }
                    else
                    {
                        return Pop();
                    }
                }
                if (apdat_.IsPushSoftLabel(3))
                {
                    // For a window opened with the SPECIAL_TOP_GET_NEW_PRODUCT_SKILL header, soft
                    // key 3 pops this form and then makes the game form current.
                    if (header_ == SPECIAL_TOP_GET_NEW_PRODUCT_SKILL)
                    {
                        Pop();
                        return formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
                    }
                    return Pop();
                }
            }
            else if (type_ == TYPE_SELECT_PLACE)
            {
                frame_ = (frame_ + 1) % ((int)int.MaxValue);
                // Subtracting 1 and then adding it back leaves availAmount_ equal to the place
                // count for the next trip level. The next two checks turn 10 into 9 and any value
                // of 11 or more into 10. The result is the highest place index allowed: a count of
                // 5 allows indices 0 to 5, and a count of 12 allows 0 to 10.
                int availAmount_ = GameForm.GetMoveAvailPlaceAmount(GameForm.GetMoveSaleLv() + 1) - 1;
                availAmount_++;
                if (availAmount_ == 10)
                {
                    availAmount_ = 9;
                }
                if (availAmount_ >= 11)
                {
                    availAmount_ = 10;
                }
                if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
                {
                    thisPlaceIdSelect_--;
                    if (thisPlaceIdSelect_ < 0)
                    {
                        thisPlaceIdSelect_ = availAmount_;
                    }
                    // Changing the place resets the scroll to the top and runs
                    // SetNowAppearCustomer again for the new place.
                    scrollPageNow_ = 0;
                    scrollValue_ = 0;
                    SetNowAppearCustomer();
                }
                else if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
                {
                    thisPlaceIdSelect_++;
                    if (thisPlaceIdSelect_ > availAmount_)
                    {
                        thisPlaceIdSelect_ = 0;
                    }
                    scrollPageNow_ = 0;
                    scrollValue_ = 0;
                    SetNowAppearCustomer();
                }
                // Up and down scroll through 0 to scrollMax_ and wrap at both ends.
                if (canvas_.CheckKeyRepeat(KEY_MASK_UP))
                {
                    scrollPageNow_--;
                    if (scrollPageNow_ < 0)
                    {
                        scrollPageNow_ = scrollMax_;
                    }
                }
                else if (canvas_.CheckKeyRepeat(KEY_MASK_DOWN))
                {
                    scrollPageNow_++;
                    if (scrollPageNow_ > scrollMax_)
                    {
                        scrollPageNow_ = 0;
                    }
                }
                // The place is only committed while the view is scrolled to the top. Pressing
                // select while scrolled down does nothing.
                if (canvas_.CheckKeyPulse(KEY_MASK_SELECT) && scrollPageNow_ == 0)
                {
                    GameForm.CheckMoveSalesBackBlack();
                    thisPlaceId_ = thisPlaceIdSelect_;
                    return Pop();
                }
                if (apdat_.IsPushSoftLabel(3))
                {
                    GameForm.CheckMoveSalesBackBlack();
                    return Pop();
                }
            }
            else if (type_ == TYPE_MOVE_SALES_RESULT)
            {
                // gotoWairoShop is set when the player lacks a premium ticket. The shop form is
                // pushed on the next update, after the talk form that explains it.
                if (gotoWairoShop)
                {
                    gotoWairoShop = false;
                    return Push(MakeTestWairoShopForm());
                }
                // A failed trip moves every timing threshold below 32 frames earlier.
                int failFrameShift = 0;
                if (!successMoveSale)
                {
                    failFrameShift = -32;
                }
                // Once the results have rolled in, soft key 34 offers the log, unless the treasure
                // phase has started. Both keys show label 0 during the treasure phase.
                if (frame_ >= 130 + countRollFrame_ + failFrameShift)
                {
                    if (!resultOpenTresure_)
                    {
                        SetSoftLabel(AppData.softLabels_[34], AppData.softLabels_[0], null, null);
                    }
                }
                if (resultOpenTresure_)
                {
                    SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[0], null, null);
                }
                // dialog_ is read and cleared before it is acted on, so each dialog answer is
                // handled only once. A result of 0 takes the first branch.
                if (dialog_ != null)
                {
                    int result = dialog_.result_;
                    int dialogId = dialog_.dialogId_;
                    dialog_ = null;
                    if (result == 0)
                    {
                        // A dialog id equal to TYPE_RECIPE_LABO marks the dialog that offers to
                        // spend a ticket, set up at 1248. Id 100 marks the dialog that confirms
                        // giving up, set up at 1134.
                        if (dialogId == TYPE_RECIPE_LABO)
                        {
                            // If the player holds TicketRate(1) or more, that amount is spent, and
                            // the items and sales money are collected as on a success. A
                            // tresureEventRare_[0] outside 1 to 3 clears the log, saves and
                            // closes. A value inside that range keeps the log and opens the
                            // treasure phase instead.
                            if (apdat_.GetPlatinumMedal() >= AppData.TicketRate(1))
                            {
                                apdat_.SubPlatinumMedal(AppData.TicketRate(1));
                                GameForm.SwapStockItemToEventItem();
                                GameForm.GetMoveSalesMoney();
                                GameForm.showMoveSellInfo_ = false;
                                GameForm.SaveLogToPastLog();
                                if (GameForm.tresureEventRare_[0] < 1 || GameForm.tresureEventRare_[0] > 3)
                                {
                                    GameForm.allMoveSellOccurenece_.RemoveAllElements();
                                }
                                if (GameForm.tresureEventRare_[0] < 1 || GameForm.tresureEventRare_[0] > 3)
                                {
                                    apdat_.SaveGame(true);
                                    return Pop();
                                }
                                resultOpenTresure_ = true;
                            }
                            else
                            {
                                gotoWairoShop = true;
                                return Push(MakeTalkForm("ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません…ﾁｹｯﾄｼｮｯﾌﾟへ行きます。"));
                            }
                        }
                        else if (dialogId == 100)
                        {
                            // Giving up still copies the log into the past log. It then clears the
                            // current log and resets the treasure and discovered items without
                            // collecting them.
                            GameForm.SaveLogToPastLog();
                            GameForm.allMoveSellOccurenece_.RemoveAllElements();
                            GameForm.InitTresureEvent();
                            GameForm.InitDiscoverTempItem();
                            Push(MakeTalkForm("ではこれから帰還させます。"));
                            apdat_.SaveGame(true);
                            return Pop();
                        }
                    }
                    else
                    {
                        // Declining to spend the ticket does not close the screen. It asks again
                        // with a confirmation to give up the treasure and the money.
                        if (dialogId == TYPE_RECIPE_LABO)
                        {
                            dialog_ = MakeDialog("獲得したお宝と売上金を<br>諦めて帰宅します", BUTTONSTR_HAI_IIE);
                            dialog_.dialogId_ = 100;
                            return Push(dialog_);
                        }
                    }
                }
                frame_ = (frame_ + 1) % ((int)int.MaxValue);
                // The treasure medal and burst medal effects run on every frame, before the early
                // return for the treasure phase.
                GameForm.DoTresureMedal();
                GameForm.UpdateBurstMedalSubform();
                // Once the treasure phase is open, only its bubble, frame counter, event items and
                // result window are updated. Experience, level-up and the close keys below are
                // skipped.
                if (resultOpenTresure_)
                {
                    UpdateTresureFukidashi();
                    resultOpenTresureFrame_ = (resultOpenTresureFrame_ + 1) % ((int)int.MaxValue);
                    GameForm.UpdateEventItem();
                    CheckMakeTresureResultWindow();
                    return true;
                }
                bool atMaxMoveLevel = false;
                // The trip level counts as maxed when the level plus 1 equals TYPE_RECIPE_LABO. At
                // that level, the experience handed out per frame is used up but not added.
                if (GameForm.GetMoveSaleLv() + 1 == TYPE_RECIPE_LABO)
                {
                    atMaxMoveLevel = true;
                }
                bool closeRequested = false;
                // The level from the previous frame becomes the before value, so a change is seen
                // on the frame when experience moves the level.
                result_before_lv = result_new_lv;
                // Between frame 124 and frame 124 + countRollFrame_, both moved by the fail shift,
                // experience is handed out at addExpPerTime_ per frame and never more than what is
                // left. For example, 100 left at 30 per frame adds 30, 30, 30 and then 10.
                if (frame_ >= 124 + failFrameShift && frame_ < 114 + countRollFrame_ + 10 + failFrameShift)
                {
                    int expSub = addExpPerTime_;
                    if (expSub > nowGetExp_)
                    {
                        expSub = nowGetExp_;
                    }
                    if (atMaxMoveLevel)
                    {
                    }
                    else
                    {
                        GameForm.AddMoveSaleExp(expSub);
                    }
                    nowGetExp_ -= expSub;
                }
                else if (frame_ == 114 + countRollFrame_ + 10 + failFrameShift)
                {
                    // On the frame right after that window, whatever experience is left is added
                    // in one go. This step does not check for the maxed level.
                    if (nowGetExp_ > 0)
                    {
                        GameForm.AddMoveSaleExp(nowGetExp_);
                        nowGetExp_ = 0;
                    }
                }
                result_new_lv = GameForm.GetMoveSaleLv();
                // Each level change starts a 40-frame level-up display and adds to
                // resultNowLevelUpSum. Two level-ups in one trip therefore count 2.
                if (result_new_lv != result_before_lv)
                {
                    resultDrawLevelUp = 40;
                    resultNowLevelUpSum++;
                }
                if (resultDrawLevelUp > 0)
                {
                    resultDrawLevelUp--;
                }
                // Input is only read after frame 130 + countRollFrame_, plus the fail shift. Soft
                // key 34 pushes a log form built from the current log, without closing this
                // screen.
                if (frame_ >= 130 + countRollFrame_ + failFrameShift)
                {
                    if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
                    {
                        closeRequested = true;
                    }
                    if (apdat_.IsPushSoftLabel(3))
                    {
                        closeRequested = true;
                    }
                    if (apdat_.IsPushSoftLabel(34))
                    {
                        Push(MakeMoveSalesLogForm(GameForm.allMoveSellOccurenece_));
                    }
                    if (closeRequested)
                    {
                        // A successful trip collects the items and money, resets the trip time,
                        // copies the log to the past log and adds to the count of trips. The check
                        // on tresureEventRare_[0] then either closes the screen or opens the
                        // treasure phase, as in the ticket path.
                        if (successMoveSale)
                        {
                            GameForm.SwapStockItemToEventItem();
                            GameForm.GetMoveSalesMoney();
                            GameForm.showMoveSellInfo_ = false;
                            GameForm.InitMoveSalesTime();
                            GameForm.SaveLogToPastLog();
                            apdat_.AddGyousyouAmount();
                            if (GameForm.tresureEventRare_[0] < 1 || GameForm.tresureEventRare_[0] > 3)
                            {
                                GameForm.allMoveSellOccurenece_.RemoveAllElements();
                            }
                            if (GameForm.tresureEventRare_[0] < 1 || GameForm.tresureEventRare_[0] > 3)
                            {
                                apdat_.SaveGame(true);
                                return Pop();
                            }
                            resultOpenTresure_ = true;
                        }
                        else
                        {
                            int ok_1 = GameForm.GetMoveSellOkashi1Amount();
                            int ok_2 = GameForm.GetMoveSellOkashi2Amount();
                            int ok_3 = GameForm.GetMoveSellOkashi3Amount();
                            // A failed trip where the three GetMoveSellOkashi amounts add up to 0
                            // goes home at once and resets everything, without asking. Otherwise a
                            // dialog offers to spend one ticket to collect the treasure and money.
                            if (ok_1 + ok_2 + ok_3 == 0)
                            {
                                GameForm.SaveLogToPastLog();
                                GameForm.allMoveSellOccurenece_.RemoveAllElements();
                                GameForm.InitTresureEvent();
                                GameForm.InitDiscoverTempItem();
                                GameForm.InitMoveSalesTime();
                                Push(MakeTalkForm("ではこれから帰還させます。"));
                                apdat_.SaveGame(true);
                                return Pop();
                            }
                            string dialogStr_ = LT("ﾌﾟﾚﾐｱﾁｹｯﾄを１枚消費して<br>お宝と売上金を回収しますか？");
                            if (!Jp())
                            {
                                // Outside Japanese, the ticket count in the text is replaced
                                // through ReplaceRate, the same way the ticket cost is scaled by
                                // TicketRate.
                                dialogStr_ = AppData.ReplaceRate(dialogStr_, 1);
                            }
                            dialog_ = MakeDialog(dialogStr_, BUTTONSTR_HAI_IIE);
                            dialog_.dialogId_ = TYPE_RECIPE_LABO;
                            return Push(dialog_);
                        }
                    }
                }
            }
            else if (type_ == TYPE_GET_DENDOU_TRESURE_RESULT)
            {
                frame_ = (frame_ + 1) % ((int)int.MaxValue);
                // The result is committed on select, on soft key 3, or right away when quickClose_
                // is set.
                if (canvas_.CheckKeyPulse(KEY_MASK_SELECT) || quickClose_ || apdat_.IsPushSoftLabel(3))
                {
                    for (int i = 0; i < nowGetDendouItem.Length; i++)
                    {
                        // Empty item slots hold -1 and are skipped. Ids of 200 or more are handed
                        // to Dendou.DoGetFeatureItem, and smaller ids are added as trip items.
                        if (nowGetDendouItem[i] == -1)
                        {
                            continue;
                        }
                        int item_ = nowGetDendouItem[i];
                        if (item_ >= 200)
                        {
                            data.Dendou.DoGetFeatureItem(item_);
                            // eraseTillGet_ is cleared after the first feature item. So the
                            // selected dendou entry is checked and possibly removed at most once,
                            // however many feature items there are.
                            if (eraseTillGet_)
                            {
                                data.Dendou erase = (data.Dendou)GameForm.availDendouAll_.ElementAt(nowDendouSelect_);
                                if (erase.CheckOnlyOnceTillGet())
                                {
                                    GameForm.availDendouAll_.RemoveElementAt(nowDendouSelect_);
                                }
                                eraseTillGet_ = false;
                            }
                        }
                        else
                        {
                            GameForm.AddNewMoveItem(nowGetDendouItem[i]);
                        }
                    }
                    GameForm.SetDendouSuspend(false);
                    apdat_.SaveGame(true);
                    GameForm.SetAutoSave();
                    string talkText = string.Empty;
                    // The talk text is chosen in this order: the failed-but-recovered message
                    // first, then the clear messages by difficulty, then the message for quitting
                    // partway. A difficulty outside 1 to 5 leaves the text empty. Dendou points
                    // are added only on a clear that was neither failed nor quit.
                    if (MakingForm.dendouFailedNow_)
                    {
                        talkText = "失敗しましたが、チケットのおかげでお宝回収できました!!";
                        MakingForm.dendouFailedNow_ = false;
                    }
                    else
                    {
                        if (!MakingForm.dropOut_)
                        {
                            ClearAndAddDendouPoint();
                            if (MakingForm.nowDendouDiff_ == 5)
                            {
                                talkText = "さっすが店長っ!!<br>私もお守りを握りしめてましたが、最後のお客さんが満足した時はガッツポーズでした。";
                            }
                            if (MakingForm.nowDendouDiff_ == 3 || MakingForm.nowDendouDiff_ == 4)
                            {
                                talkText = "ドキドキしました!!<br>最後の食材なんて、さすが店長!!って拍手しちゃいました。\tこの経験をいかせば、更なるナイスレシピが開発できるやもしれませんね。";
                            }
                            if (MakingForm.nowDendouDiff_ == 1 || MakingForm.nowDendouDiff_ == 2)
                            {
                                talkText = "いやー、良い経験をつめましたね。さあ、本業の店舗でも腕前を活かしましょう!!";
                            }
                        }
                        else
                        {
                            talkText = "途中で終了してしまいましたがいい賞品はもらえたでしょうか？";
                        }
                    }
                    // dropOut_ is reset on every path, and dendouFailedNow_ is reset when it was
                    // used. Neither carries over to the next run.
                    MakingForm.dropOut_ = false;
					return Push(MakeTalkAndGoShopForm(talkText));
                }
                // Left and right page through the result with wrap at both ends. Unlike the list
                // screen, these screens do not check that more than one page exists.
                if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
                {
                    if (page_ == 0)
                    {
                        page_ = pageMaxNow_;
                    }
                    else
                    {
                        page_--;
                    }
                }
                else if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
                {
                    if (page_ == pageMaxNow_)
                    {
                        page_ = 0;
                    }
                    else
                    {
                        page_++;
                    }
                }
            }
            else if (type_ == TYPE_GET_CONCOUR_TRESURE_RESULT)
            {
                frame_ = (frame_ + 1) % ((int)int.MaxValue);
                if (canvas_.CheckKeyPulse(KEY_MASK_SELECT) || apdat_.IsPushSoftLabel(
                    3))
                {
                    // Every item id except -1 is added as a trip item before the screen closes.
                    // This path does not save or auto-save.
                    for (int i = 0; i < nowGetConcourItem.Length; i++)
                    {
                        if (nowGetConcourItem[i] == -1)
                        {
                            continue;
                        }
                        GameForm.AddNewMoveItem(nowGetConcourItem[i]);
                    }
                    return Pop();
                }
                if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
                {
                    if (page_ == 0)
                    {
                        page_ = pageMaxNow_;
                    }
                    else
                    {
                        page_--;
                    }
                }
                else if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
                {
                    if (page_ == pageMaxNow_)
                    {
                        page_ = 0;
                    }
                    else
                    {
                        page_++;
                    }
                }
            }
            else if (type_ == TYPE_MOVE_SALES_TRESURE_RESULT)
            {
                frame_ = (frame_ + 1) % ((int)int.MaxValue);
                if (canvas_.CheckKeyPulse(KEY_MASK_SELECT) || apdat_.IsPushSoftLabel(
                    3))
                {
                    // The trip log, kept alive for this screen, is cleared here. Discovered items
                    // move from the temporary buffer into the held ones, and the game is saved.
                    GameForm.allMoveSellOccurenece_.RemoveAllElements();
                    GameForm.SwapDiscoverTempItemToDiscoverItem();
                    // Flag 123 makes the explanation of treasure items show only on the first
                    // treasure result.
                    if (!GameForm.flag_list[123])
                    {
                        Push(MakeTalkForm("ぶじに行商を成功させることができ、ステキなアイテムも手に入れましたね!!\tアイテムは次に行商へ出かける時に装備できますし、店員やお菓子に使うこともできますよ。"));
                        GameForm.flag_list[123] = true;
                    }
                    GameForm.InitTresureGetBuf();
                    apdat_.SaveGame(true);
                    return Pop();
                }
                if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
                {
                    if (page_ == 0)
                    {
                        page_ = pageMaxNow_;
                    }
                    else
                    {
                        page_--;
                    }
                }
                else if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
                {
                    if (page_ == pageMaxNow_)
                    {
                        page_ = 0;
                    }
                    else
                    {
                        page_++;
                    }
                }
            }
            else if (type_ == TYPE_SELECT_TIME)
            {
                frame_ = (frame_ + 1) % ((int)int.MaxValue);
                int availAmount_ = GameForm.GetMoveAvailTimeAmount(GameForm.GetMoveSaleLv() + 1);
                // Select only commits a time slot when its index is below the number of slots
                // unlocked at the next trip level. The chosen length comes from planTimeAll.
                if ((((canvas_.CheckKeyPulse(KEY_MASK_SELECT) && thisPlanTimeSelectId_ <
                    availAmount_))))
                {
                    thisPlanTime_ = planTimeAll[thisPlanTimeSelectId_];
                    GameForm.CheckMoveSalesBackBlack();
                    return Pop();
                }
                if (apdat_.IsPushSoftLabel(3))
                {
                    GameForm.CheckMoveSalesBackBlack();
                    return Pop();
                }
            }
            else if (type_ == TYPE_SELECT_PLAN)
            {
                frame_ = (frame_ + 1) % ((int)int.MaxValue);
                // The eight plans sit in a grid of two columns and four rows, with even indices in
                // one column and odd ones in the other. Up and down move by 2 and wrap between the
                // top and bottom rows: up from 0 goes to 6, and down from 7 goes to 1. The up and
                // down checks are separate ifs, so both apply if both keys repeat.
                if (canvas_.CheckKeyRepeat(KEY_MASK_UP))
                {
                    if (planSelect_ == 0)
                    {
                        planSelect_ = 6;
                    }
                    else if (planSelect_ == 1)
                    {
                        planSelect_ = 7;
                    }
                    else
                    {
                        planSelect_ -= 2;
                    }
                }
                if (canvas_.CheckKeyRepeat(KEY_MASK_DOWN))
                {
                    if (planSelect_ == 6)
                    {
                        planSelect_ = 0;
                    }
                    else if (planSelect_ == 7)
                    {
                        planSelect_ = 1;
                    }
                    else
                    {
                        planSelect_ += 2;
                    }
                }
                // Left and right both swap columns within the same row. Left turns an even index
                // into the next odd one and an odd index into the previous even one. Right does
                // the same swap from the other side, so 0 and 1 simply trade places.
                if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
                {
                    if (planSelect_ == 0)
                    {
                        planSelect_ = 1;
                    }
                    else if (planSelect_ == 2)
                    {
                        planSelect_ = 3;
                    }
                    else if (planSelect_ == 4)
                    {
                        planSelect_ = 5;
                    }
                    else if (planSelect_ == 6)
                    {
                        planSelect_ = 7;
                    }
                    else
                    {
                        planSelect_--;
                    }
                }
                if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
                {
                    if (planSelect_ == 1)
                    {
                        planSelect_ = 0;
                    }
                    else if (planSelect_ == 3)
                    {
                        planSelect_ = 2;
                    }
                    else if (planSelect_ == 5)
                    {
                        planSelect_ = 4;
                    }
                    else if (planSelect_ == 7)
                    {
                        planSelect_ = 6;
                    }
                    else
                    {
                        planSelect_++;
                    }
                }
                // Plans at or above the count unlocked at the next trip level stay selectable but
                // cannot be confirmed. Select on them does nothing.
                int availAmount_ = GameForm.GetMoveAvailPlanAmount(GameForm.GetMoveSaleLv() + 1);
                if (((canvas_.CheckKeyPulse(KEY_MASK_SELECT) != false)))
                {
                    if (planSelect_ < availAmount_)
                    {
                        GameForm.CheckMoveSalesBackBlack();
                        planNow_[0] = planSelect_;
                        return Pop();
                    }
                }
                if (apdat_.IsPushSoftLabel(3))
                {
                    GameForm.CheckMoveSalesBackBlack();
                    return Pop();
                }
            }
            else
            {
                // Any other type is handled by Update4. Its return value is not used, and this
                // method still returns true.
                Update4();
            }
            return true;
        }
    }
}
