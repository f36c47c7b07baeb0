/*
 * Runs one tick of SubForm's per-frame logic, branching on type_: mode 44 plays a contest from the
 * judges' reactions through to the results, mode 12 is a material sort picker, mode 13 is the
 * contest chooser, and every other mode goes to Update3. Mode 44 steps the shared frame_ counter
 * through fixed frame windows that move the static Judge, Rival and Clerk actors between states.
 * At frame 1150 it applies the win or loss rewards to GameForm statics and the save data, then
 * closes the form. The method returns true to keep the form open; when the form closes or another
 * form replaces it, it returns the result of base.Pop or base.Push.
 */
using java.util;

using main;
using kairo;
using game;
using System.Linq;
using data;
using java.lang;

using UnityEngine;

namespace form
{
    public partial class SubForm : MyFormBase, JRunnable
    {
        /// <summary>
        /// Mode 44 needs frame_ to start low when the contest begins, because every timed step
        /// below is keyed to an absolute frame number between 100 and 1150.
        /// </summary>
        public bool Update2()
        {


            if (type_ == 44)
            {
                // The modulo makes the counter wrap to zero instead of overflowing. For example,
                // from 2147483646 the sum is 2147483647, which becomes 0.
                frame_ = ((frame_ + 1) % 2147483647);
                main.AppData.resCom_.seb[10].Frame();

                // Only contest id 23 gets the extra smoke effect, through UpdateSmokeConc further
                // down.
                bool isLastConcour = false;
                if (GameForm.nowConcourId_ == 23)
                {
                    isLastConcour = true;
                }

                // Picks a music track id by contest id. Ids 23 and up use 6, or 7 at level 3. Ids
                // 18 to 22 use 5 and ids 0 to 17 use 3. A negative id keeps 0.
                int bgmId = 0;
                if (GameForm.nowConcourId_ >= 23)
                {
                    bgmId = 6;
                    if (GameForm.nowConcourLv_ == 3)
                    {
                        bgmId = 7;
                    }
                    // From frame 1050 on, contests with id 23 and up switch tracks on the outcome:
                    // 5 if LastWin is true, otherwise 6.
                    if (frame_ >= 1050)
                    {
                        if (LastWin())
                        {
                            bgmId = 5;
                        }
                        else
                        {
                            bgmId = 6;
                        }
                    }
                }
                else if (GameForm.nowConcourId_ >= 18)
                {
                    bgmId = 5;
                }
                else if (GameForm.nowConcourId_ >= 0)
                {
                    bgmId = 3;
                }

                // last_concour_bgm_stop moves from 1 to 2. On the tick it is 1, sound effect 32
                // plays once, and in both states the track id is replaced by -1, so the effect
                // does not repeat.
                if (last_concour_bgm_stop == 1)
                {
                    bgmId = -1;

                    int seId = 32;
                    AppData.GetInstance().PlaySe(seId);
                    last_concour_bgm_stop = 2;
                }
                if (last_concour_bgm_stop == 2)
                {
                    bgmId = -1;
                }
                // PlayBgm is called every tick, even when the id has not changed since the last
                // tick.
                AppData.GetInstance().PlayBgm(bgmId);

                if (isLastConcour)
                {
                    UpdateSmokeConc();
                }

                // All actors advance one step before the schedule below changes their state_, so a
                // change made this tick first shows in the next tick's Update.
                form.SubForm.Judge_1.Update();
                form.SubForm.Judge_2.Update();
                form.SubForm.Judge_3.Update();

                form.SubForm.Clerk_1.Update();
                form.SubForm.Rival_1.Update();
                form.SubForm.Rival_2.Update();

                // Each judge reacts to the first rival at frame 100, to the second at 280 and to
                // the player at 460. Each reaction lasts 46 frames, and Judge_2 and Judge_3 follow
                // Judge_1 at 4-frame and 8-frame offsets.
                int reactTime = 46;
                int rival1Time = 100;
                int rival2Time = 280;
                int playerTime = 460;
                // Puts Judge_1 into state 14 during frames 100 to 146 and resets its own frame_ to
                // 0. The state_ != 14 test makes this fire only once per window.
                if (frame_ >= rival1Time && frame_ <= rival1Time + reactTime && form.SubForm.Judge_1.state_ != 14)
                {
                    form.SubForm.Judge_1.state_ = 14;
                    form.SubForm.Judge_1.frame_ = 0;
                }

                if (frame_ >= rival1Time + 4 && frame_ <= rival1Time + reactTime + 4 && form.SubForm.Judge_2.state_ != 14)
                {
                    form.SubForm.Judge_2.state_ = 14;
                    form.SubForm.Judge_2.frame_ = 0;
                }

                if (frame_ >= rival1Time + 8 && frame_ <= rival1Time + reactTime + 8 && form.SubForm.Judge_3.state_ != 14)
                {
                    form.SubForm.Judge_3.state_ = 14;
                    form.SubForm.Judge_3.frame_ = 0;
                }

                // At frame 146 or later, a judge still in state 14 moves to 16. A rival score of
                // 60 or more sets smilePrepare_, and a lower score sets badPrepare_. The upper
                // bound of 280 keeps this from acting during the next rival's turn.
                if (frame_ >= rival1Time + reactTime && frame_ < rival2Time && form.SubForm.Judge_1.state_ == 14)
                {
                    form.SubForm.Judge_1.state_ = 16;
                    if (form.SubForm.rival_1_com_a >= 60)
                    {
                        // 90 - 46 gives a countdown of 44.
                        form.SubForm.Judge_1.smilePrepare_ = 90 - reactTime;
                    }
                    else
                    {
                        form.SubForm.Judge_1.badPrepare_ = 90 - reactTime;
                    }
                }

                // Judge_2 follows the same pattern 4 frames later, from frame 150 to before 284,
                // with a countdown of 48.
                if (frame_ >= rival1Time + reactTime + 4 && frame_ < rival2Time + 4 && form.SubForm.Judge_2.state_ == 14)
                {
                    form.SubForm.Judge_2.state_ = 16;
                    if (form.SubForm.rival_1_com_b >= 60)
                    {
                        form.SubForm.Judge_2.smilePrepare_ = 90 - reactTime + 4;
                    }
                    else
                    {
                        form.SubForm.Judge_2.badPrepare_ = 90 - reactTime + 4;
                    }
                }

                // Judge_3 follows 8 frames later, from frame 154 to before 288, with a countdown
                // of 52.
                if (frame_ >= rival1Time + reactTime + 8 && frame_ < rival2Time + 8 && form.SubForm.Judge_3.state_ == 14)
                {
                    form.SubForm.Judge_3.state_ = 16;
                    if (form.SubForm.rival_1_com_c >= 60)
                    {
                        form.SubForm.Judge_3.smilePrepare_ = 90 - reactTime + 8;
                    }
                    else
                    {
                        form.SubForm.Judge_3.badPrepare_ = 90 - reactTime + 8;
                    }
                }

                // The second round repeats the first, starting at frame 280 and using the rival_2
                // scores.
                if (frame_ >= rival2Time && frame_ <= rival2Time + reactTime && form.SubForm.Judge_1.state_ != 14)
                {
                    form.SubForm.Judge_1.state_ = 14;
                    form.SubForm.Judge_1.frame_ = 0;
                }

                if (frame_ >= rival2Time + 4 && frame_ <= rival2Time + reactTime + 4 && form.SubForm.Judge_2.state_ != 14)
                {
                    form.SubForm.Judge_2.state_ = 14;
                    form.SubForm.Judge_2.frame_ = 0;
                }

                if (frame_ >= rival2Time + 8 && frame_ <= rival2Time + reactTime + 8 && form.SubForm.Judge_3.state_ != 14)
                {
                    form.SubForm.Judge_3.state_ = 14;
                    form.SubForm.Judge_3.frame_ = 0;
                }

                // Judge_1 decides on the second rival at frame 326 or later, before the player's
                // turn at 460.
                if (frame_ >= rival2Time + reactTime && frame_ < playerTime && form.SubForm.Judge_1.state_ == 14)
                {
                    form.SubForm.Judge_1.state_ = 16;
                    if (form.SubForm.rival_2_com_a >= 60)
                    {
                        form.SubForm.Judge_1.smilePrepare_ = 90 - reactTime;
                    }
                    else
                    {
                        form.SubForm.Judge_1.badPrepare_ = 90 - reactTime;
                    }
                }

                if (frame_ >= rival2Time + reactTime + 4 && frame_ < playerTime + 4 && form.SubForm.Judge_2.state_ == 14)
                {
                    form.SubForm.Judge_2.state_ = 16;
                    if (form.SubForm.rival_2_com_b >= 60)
                    {
                        form.SubForm.Judge_2.smilePrepare_ = 90 - reactTime + 4;
                    }
                    else
                    {
                        form.SubForm.Judge_2.badPrepare_ = 90 - reactTime + 4;
                    }
                }

                if (frame_ >= rival2Time + reactTime + 8 && frame_ < playerTime + 8 && form.SubForm.Judge_3.state_ == 14)
                {
                    form.SubForm.Judge_3.state_ = 16;
                    if (form.SubForm.rival_2_com_c >= 60)
                    {
                        form.SubForm.Judge_3.smilePrepare_ = 90 - reactTime + 8;
                    }
                    else
                    {
                        form.SubForm.Judge_3.badPrepare_ = 90 - reactTime + 8;
                    }
                }

                // During the player's turn the judges react in series rather than 4 frames apart:
                // Judge_1 over frames 460 to 506, Judge_2 over 556 to 602 and Judge_3 over 652 to
                // 698.
                if (frame_ >= playerTime && frame_ <= playerTime + reactTime && form.SubForm.Judge_1.state_ != 14)
                {
                    form.SubForm.Judge_1.state_ = 14;
                    form.SubForm.Judge_1.frame_ = 0;
                }

                // This and the other player decisions have no upper frame bound. The state_ == 14
                // test alone keeps each one to a single run, and comPoint_A is compared with the
                // same limit of 60.
                if (frame_ >= playerTime + reactTime && form.SubForm.Judge_1.state_ == 14)
                {
                    form.SubForm.Judge_1.state_ = 16;
                    if (form.SubForm.comPoint_A >= 60)
                    {
                        // 90 - 46 + 3 gives 47.
                        form.SubForm.Judge_1.smilePrepare_ = 90 - reactTime + 3;
                    }
                    else
                    {
                        form.SubForm.Judge_1.badPrepare_ = 90 - reactTime + 3;
                    }
                }

                // 460 + 46 + 50 = 556, and 460 + 92 + 50 = 602.
                if (frame_ >= playerTime + reactTime + 50 && frame_ <= playerTime + reactTime * 2 + 50 && form.SubForm.Judge_2.state_ != 14)
                {
                    form.SubForm.Judge_2.state_ = 14;
                    form.SubForm.Judge_2.frame_ = 0;
                }

                if (frame_ >= playerTime + reactTime * 2 + 50 && form.SubForm.Judge_2.state_ == 14)
                {
                    form.SubForm.Judge_2.state_ = 16;
                    if (form.SubForm.comPoint_B >= 60)
                    {
                        // 90 - 46 + 3 - 4 gives 43.
                        form.SubForm.Judge_2.smilePrepare_ = 90 - reactTime + 3 - 4;
                    }
                    else
                    {
                        form.SubForm.Judge_2.badPrepare_ = 90 - reactTime + 3 - 4;
                    }
                }

                // 460 + 92 + 100 = 652, and 460 + 138 + 100 = 698.
                if (frame_ >= playerTime + reactTime * 2 + 100 && frame_ <= playerTime + reactTime * 3 + 100 && form.SubForm.Judge_3.state_ != 14)
                {
                    form.SubForm.Judge_3.state_ = 14;
                    form.SubForm.Judge_3.frame_ = 0;
                }

                if (frame_ >= playerTime + reactTime * 3 + 100 && form.SubForm.Judge_3.state_ == 14)
                {
                    form.SubForm.Judge_3.state_ = 16;
                    if (form.SubForm.comPoint_C >= 60)
                    {
                        // 90 - 46 - 2 + 1 also gives 43.
                        form.SubForm.Judge_3.smilePrepare_ = 90 - reactTime - 2 + 1;
                    }
                    else
                    {
                        form.SubForm.Judge_3.badPrepare_ = 90 - reactTime - 2 + 1;
                    }
                }

                // Turbo mode speeds up the schedule before frame 1150, while frame 1150 itself
                // ends the contest in either mode.
                if (frame_ >= 1150 || concourTurbo_)
                {
                    if (frame_ < 1150)
                    {
                        // The 2 extra frames and the 1 added at the top of the tick make turbo
                        // advance 3 frames per tick. Frames can be skipped this way, but every
                        // window is a range of at least 46 frames, so none is missed. The judges
                        // also get 2 extra Update calls to keep pace.
                        frame_ += 2;
                        for (int i = 0; i < 2; i++)
                        {
                            form.SubForm.Judge_1.Update();
                            form.SubForm.Judge_2.Update();
                            form.SubForm.Judge_3.Update();
                        }
                    }
                    else
                    {
                        // A winnerIs_ value of 3 takes the win branch, and any other value takes
                        // the loss branch.
                        if (form.SubForm.winnerIs_ == 3)
                        {
                            // A fresh Concours for the current id and level supplies all the
                            // rewards and the id and level tests below.
                            Concours concours = new Concours(GameForm.nowConcourId_, GameForm.nowConcourLv_);
                            int[] winReward = concours.WinReward();
                            // Element 0 of the reward array gives the reward kind and element 1
                            // its value: kind 1 gives the Material with that id, and kind 3 gives
                            // that amount of money.
                            if (winReward[0] == 1)
                            {
                                Push(MakeGetNewMaterialForm(new Material(winReward[1])));
                            }
                            else if (winReward[0] == 3)
                            {
                                // The amount is formatted with comma grouping and coloured. It is
                                // joined to the currency name by a tab, filling the <0> and <1>
                                // slots of the localized text. The same amount is also added to
                                // this month's contest reward total.
                                string mess = LT("コンクールに優勝しました！<br>賞金 <0><1>を獲得！", "<co=0066cc>" + AppData.CommaSeparate(winReward[1]) + "</co>" + "\t" + MyFormBase.apdat_.GetCurrncy());
                                Push(MakeEventForm(mess, winReward[1]));
                                MyFormBase.apdat_.AddThisMonthConcourReward(winReward[1]);
                            }
                            // GetRewStringAndExe returns a reward text that is always shown,
                            // whatever kind the main reward is.
                            string rewStringAndExe = concours.GetRewStringAndExe();
                            Push(MakeEventForm(rewStringAndExe));
                            // Element 0 of GetVariousReward picks a side reward: 4 shows a
                            // treasure result and 3 unlocks a customer. GetVariousReward is called
                            // again for each check.
                            if (concours.GetVariousReward()[0] == 4)
                            {
                                Push(MakeGetConcourTresureResultForm(concours.GetRewardItemMatome()));
                            }
                            if (concours.GetVariousReward()[0] == 3)
                            {
                                int customerId = concours.GetVariousReward()[1];
                                // Customer ids 43, 54 and 67 to 73 get an introduction talk with
                                // that speaker. Ids 55 to 57, and any id not listed, add no talk.
                                switch (customerId)
                                {
                                case 43:
                                    Push(MakeTalkForm(43, "はじめまして。今日から拙者が考案した、お菓子を限界まで食べないといけない厳しい修業をしようと思います…" + "\t" + "るんるん。"));
                                    break;
                                case 54:
                                    Push(MakeTalkForm(54, "はじめまして。<br>最近お菓子も量より質を求めるようになり、今ではホールケーキ４個が限界です。" + "\t" + "大人になった証拠かな？これから利用させてもらいます。"));
                                    break;
                                case 55:
                                    break;
                                case 56:
                                    break;
                                case 57:
                                    break;
                                default:
                                    if (customerId == 67)
                                    {
                                        Push(MakeTalkForm(67, "はじめまして。<br>森で動物たちと仲良く暮らしていたのですが、温暖化の影響等により町に来ました。" + "\t" + "そこの奥にある、すこやか荘というアパートに住んでますので良かったらダウンロードして遊んで下さいネ。"));
                                    }
                                    else if (customerId == 68)
                                    {
                                        Push(MakeTalkForm(68, "どうもこんにちは。<br>わたしはとあるおもちゃ会社のマスコットをしているロボットです。" + "\t" + "家賃が値上げされるので今日はこのあたりでアルバイトをしてるのですが…甘いものが食べたくなりました。" + "\t" + "体はさびても心はいつまでもフレッシュでいたいな、と思う今日この頃で…す、、、"));
                                    }
                                    else if (customerId == 69)
                                    {
                                        Push(MakeTalkForm(69, "どうもこんにちは。<br>最近普通のバナナでは満たされない体になってしまい、頭に乗せたりして楽しんでいます。" + "\t" + "そこでバナナ農園の経営をひらめいたのですが、どうもやる気が起きなくてこまってます!!<br>このお店で糖分補給だ!!"));
                                    }
                                    else if (customerId == 70)
                                    {
                                        Push(MakeTalkForm(70, "どうもこんにちは。こちらの味を家で再現してほしいと知人にお願いしたのですが、" + "\t" + "お話にならずビンタしておきました。これからプロの味を楽しもうと思います。どすこい。"));
                                    }
                                    else if (customerId == 71)
                                    {
                                        Push(MakeTalkForm(71, "どうもこんにちは。<br>毎度お世話になっております。" + "\t" + "お陰様で私のお店も大きくなりました。余裕ができましたのでそちらに買い物に行こうと思います。"));
                                    }
                                    else if (customerId == 72)
                                    {
                                        Push(MakeTalkForm(72, "こんにちは。密かに宇宙征服を狙っていたのですがこちらのお菓子を食べた途端にどうでもよくなりました。" + "\t" + "じっくりと時間をかけて全お菓子を征服しにいこうと思います。皿・・・じゃなくて首を洗って待っていなさい。"));
                                    }
                                    else if (customerId == 73)
                                    {
                                        Push(MakeTalkForm(73, "どうもこんにちは。ｺﾝｸｰﾙではうちの父が失礼しました。" + "\t" + "もっと失礼したいと言っていたのでここのお菓子をいっぱい買って黙らせようと思います。"));
                                    }
                                    break;
                                }
                            }
                            (GameForm.allRecipe_.ElementAt(GameForm.concour_sweets.recipeId_) as Sweets).haveOrder_ = 2;
                            // Only the first 7 shelf entries are searched, and the break stops the
                            // search at the first recipe match.
                            for (int j = 0; j < 7; j++)
                            {
                                if (((Shelf)GameForm.shelf_.ElementAt(j)).goods_.recipeId_ == GameForm.concour_sweets.recipeId_)
                                {
                                    ((Shelf)GameForm.shelf_.ElementAt(j)).goods_.haveOrder_ = 2;
                                    break;
                                }
                            }
                            base.Push(MakeTalkForm(main.AppData.GetInstance().save_.strs[0] + LT("がｺﾝｸｰﾙに優勝したことで、お客さんが押し寄せそうです!!")));
                            // Setting sale_concour_ to 800 goes with the customer-rush message
                            // just above.
                            GameForm.sale_concour_ = 800;
                            // Each win increments this contest's entry in availConcours_.
                            GameForm.availConcours_[GameForm.nowConcourId_]++;

                            // Level 1 of contest 18 or 19 arms delayed event slot 11 with 120.
                            if (concours.lv_ == 1 && concours.id_ == 18)
                            {
                                GameForm.delay_time_list[11] = 120;
                            }
                            if (concours.lv_ == 1 && concours.id_ == 19)
                            {
                                GameForm.delay_time_list[11] = 120;
                            }

                            // Save ints 40 and 97 are set as one-way flags after particular
                            // contest wins.
                            if (concours.lv_ == 1 && concours.id_ == 16)
                            {
                                apdat_.save_.ints[40] = 1;
                            }

                            if (concours.lv_ == 3 && concours.id_ == 17)
                            {
                                apdat_.save_.ints[97] = 1;
                            }

                            // Each listed pairing of level and contest id also grants a raise of
                            // the creation point limit through AddHaveMakeMaxUp. The parentheses
                            // on the last pair do not change the result.
                            if (concours.lv_ == 2 && concours.id_ == 1 || 
                                concours.lv_ == 2 && concours.id_ == 4 || 
                                concours.lv_ == 1 && concours.id_ == 3 || 
                                concours.lv_ == 2 && concours.id_ == 6 || 
                                concours.lv_ == 1 && concours.id_ == 9 ||
                                concours.lv_ == 2 && concours.id_ == 8 ||
                                concours.lv_ == 3 && concours.id_ == 7 ||
                                concours.lv_ == 3 && concours.id_ == 8 ||
                                concours.lv_ == 3 && concours.id_ == 9 ||
                                concours.lv_ == 3 && concours.id_ == 10 ||
                                concours.lv_ == 3 && concours.id_ == 11 ||

                                concours.lv_ == 1 && concours.id_ == 13 ||
                                concours.lv_ == 3 && concours.id_ == 14 ||
                                concours.lv_ == 3 && concours.id_ == 15 ||
                                concours.lv_ == 2 && concours.id_ == 16 ||
                                concours.lv_ == 3 && concours.id_ == 17 ||
                                concours.lv_ == 1 && concours.id_ == 19 ||
                                concours.lv_ == 3 && concours.id_ == 18 ||

                                concours.lv_ == 3 && concours.id_ == 19 ||
                                (concours.lv_ == 1 && concours.id_ == 21)
                            )
                            {
                                base.Push(MakeEventForm("副賞で創作ﾎﾟｲﾝﾄ限界ｱｯﾌﾟ<br>をもらいました!!"));
                                GameForm.AddHaveMakeMaxUp();
                            }
                            // Every win arms delayed event slot 0 with 100, while a loss uses slot
                            // 1.
                            GameForm.delay_time_list[0] = 100;

                            // Save int 42 counts wins. The counter is incremented before the
                            // checks, so each milestone fires on the win that brings it to that
                            // value: 6 unlocks clerk 4, 20 unlocks clerk 11, and 7 and 51 arm
                            // slots 7 and 8.
                            apdat_.save_.ints[42]++;
                            if (apdat_.save_.ints[42] == 6)
                            {
                                GameForm.SetClerkAvailable(4);
                            }
                            else if (apdat_.save_.ints[42] == 20)
                            {
                                GameForm.SetClerkAvailable(11);
                            }
                            if (apdat_.save_.ints[42] == 7)
                            {
                                GameForm.delay_time_list[7] = 100;
                            }
                            if (apdat_.save_.ints[42] == 51)
                            {
                                GameForm.delay_time_list[8] = 100;
                            }
                        }
                        else
                        {
                            // A loss always shows the sad event, arms slot 1 and awards 2 medals.
                            base.Push(MakeKanasiiEventForm("惜しくも敗退しました…<br>他の商品で挑戦しましょう!!"));
                            int medal = 2;
                            GameForm.delay_time_list[1] = 100;
                            base.Push(MakeTalkForm("あと一歩のところでしたが、参加賞として満足ﾒﾀﾞﾙを2枚もらいました!!"));
                            MyFormBase.apdat_.AddMedal(medal);
                            // flag_list[56] limits this hint to a single showing, and only when
                            // the three originality scores sum to 100 or less. For example, 30 +
                            // 40 + 25 = 95 shows it and sets the flag, while 40 + 40 + 30 = 110
                            // leaves the flag unset so the hint can come later.
                            if (!GameForm.flag_list[56])
                            {
                                int orgPointTotal = form.SubForm.orgPoint_A + form.SubForm.orgPoint_B + form.SubForm.orgPoint_C;
                                if (orgPointTotal <= 100)
                                {
                                    base.Push(MakeTalkForm("独創性を高めた商品を作るといいかもしれませんね。すごく甘くしたりするといいみたいですよ。"));
                                    GameForm.flag_list[56] = true;
                                }
                            }
                            // Save int 59 counts losses. At 3 losses a run of advice talks plays
                            // and 10 extra medals are given, and at 10 and at 15 losses a tip talk
                            // plays.
                            MyFormBase.apdat_.save_.ints[59]++;
                            if (MyFormBase.apdat_.save_.ints[59] == 3)
                            {
                                base.Push(MakeTalkForm("ｺﾝｸｰﾙでなかなか勝てないようですね…。満足ﾒﾀﾞﾙを使って食材のﾚﾍﾞﾙを上げるのも良いかもしれません。"));
                                base.Push(MakeTalkForm("良い食材で作ったお菓子ほど評価も高く、コンクールの入賞も間違いありません!!"));
                                base.Push(MakeTalkForm("ﾒﾆｭｰ<co=0066cc>｢お菓子｣</co>から<co=0066cc>｢食材情報｣</co>で好きなお菓子のﾚﾍﾞﾙを上げる事ができます。"));
                                base.Push(MakeTalkForm("今回は特別に私の満足ﾒﾀﾞﾙを10枚あげちゃいますので、強化してちょんまげ!!"));
                                MyFormBase.apdat_.AddMedal(10);
                            }
                            if (MyFormBase.apdat_.save_.ints[59] == 10)
                            {
                                base.Push(MakeTalkForm("コンクールに勝てなくなってきましたね…ここでマル得ちよコラムコーナーです!!" + "\t" +
                                    "メインの食材ごとに高カロリーになるまでの上限が決まっています。" + "\t" +
                                    "しかし、なんとその<co=0066cc>メイン食材のレベルを上げる</co>と許容カロリーが増えるようです。" + "\t" +
                                    "何度作っても高カロリーになってしまう場合は、メインのお菓子のﾚﾍﾞﾙをどんどん上げてみると良さそうですね。"));
                            }
                            if (MyFormBase.apdat_.save_.ints[59] == 15)
                            {
                                base.Push(MakeTalkForm("コンクールに勝てなくなってきましたね…ここで第２回マル得ちよコラムコーナーです!!<br>今回で最終回です。" + "\t" +
                                    "独創性ポイントがなかなか上がらない場合は<co=0066cc>産地スキル</co>を意識してみましょう。" + "\t" +
                                    "産地を変更すると創作時に<co=0066cc>スキル効果</co>が発揮され食感や甘さが変り、コンクールに勝ちやすくなります!!" + "\t" +
                                    "ゲーム序盤の産地でもレベルを上げると役立つスキルが発見されることもありそうですね。"));
                            }
                        }
                        // Both outcomes reset the contest sweets and request an autosave before
                        // the contest form closes itself.
                        InitConcourSweets();
                        GameForm.SetAutoSave();
                        return base.Pop();
                    }
                }
                
                // After frame 1050 the clerk and both rivals are set to state 15. Because this
                // runs after the schedule, the judge states set here stay in place, since every
                // judge window closes by frame 698.
                if (frame_ > 1050)
                {
                    form.SubForm.Clerk_1.state_ = 15;
                    form.SubForm.Rival_1.state_ = 15;
                    form.SubForm.Rival_2.state_ = 15;

                    // In contest 23 a loss puts the clerk and rivals in state 16 and leaves the
                    // judges as they are, while a win puts the judges in state 15. Contest 22 and
                    // all others set the judges to 15.
                    if (GameForm.nowConcourId_ == 23)
                    {
                        if (!LastWin())
                        {
                            form.SubForm.Clerk_1.state_ = 16;
                            form.SubForm.Rival_1.state_ = 16;
                            form.SubForm.Rival_2.state_ = 16;
                        }
                        else
                        {
                            form.SubForm.Judge_1.state_ = 15;
                            form.SubForm.Judge_2.state_ = 15;
                            form.SubForm.Judge_3.state_ = 15;

                        }
                    }
                    else if (GameForm.nowConcourId_ == 22)
                    {
                        form.SubForm.Judge_1.state_ = 15;
                        form.SubForm.Judge_2.state_ = 15;
                        form.SubForm.Judge_3.state_ = 15;
                    }
                    else
                    {
                        form.SubForm.Judge_1.state_ = 15;
                        form.SubForm.Judge_2.state_ = 15;
                        form.SubForm.Judge_3.state_ = 15;
                    }
                }

                if (apdat_.IsPushSoftLabel(3))
                {
                }
            }
            else if (type_ == 11)
            {
                
            }
            else if (type_ == 12)
            {
                // Mode 12 is the sort picker. Down and up move sortSelectNow_ by one per key
                // press.
                frame_++;
                textLay_.Frame();

                main.AppData.resCom_.seb[10].Frame();

                if (canvas_.CheckKeyPulse(KEY_MASK_DOWN))
                {
                    sortSelectNow_ = sortSelectNow_ + 1;
                }

                if (canvas_.CheckKeyPulse(KEY_MASK_UP))
                {
                    sortSelectNow_ = sortSelectNow_ - 1;
                }

                // Select applies the chosen sort to the materials and closes the picker, while
                // soft label 3 closes it without sorting.
                if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
                {
                    GameForm.SortMaterial(sortSelectNow_);
                    return base.Pop();
                }

                if (apdat_.IsPushSoftLabel(3))
                {
                    return base.Pop();
                }
            }
            else if (type_ == 13)
            {
                // returnNow_ closes the chooser on the next tick and is cleared first, so it acts
                // only once.
                if (returnNow_)
                {
                    returnNow_ = false;
                    return base.Pop();
                }

                // If no contest is available, the chooser closes and an explanation talk opens,
                // and the method returns the result of that Push.
                if (GameForm.GetAvailableConcoursAmount() <= 0)
                {
                    base.Pop();
                    return base.Push(MakeTalkForm("現在参加できるコンクールがありません…"));
                }

                // flag_list[51] marks that a contest has already been entered, so a new entry is
                // refused until that contest is held.
                if (GameForm.flag_list[51])
                {
                    base.Push(MakeTalkForm("既に応募したｺﾝｸｰﾙがあるので、開催まで待ちましょう。"));
                    return base.Pop();
                }

                Sweets _recipe = new Sweets();
                _recipe = ((Shelf)GameForm.shelf_.ElementAt(contestOkashiSelectNow_)).goods_;
                // contestTalkFlag_ shows an opening talk once each time the chooser is entered.
                // The longer introduction appears only the first time ever, recorded in
                // flag_list[16].
                if (form.SubForm.contestTalkFlag_)
                {
                    if (!GameForm.flag_list[16])
                    {
                        base.Push(MakeTalkForm("ここからお店自慢の一品を持ち込み、コンクールに参加することができます。" + "\t" +
                                            "みごと優勝できれば、ステキな賞品をゲットできるみたいですよ。"));
                        form.SubForm.contestTalkFlag_ = false;
                        GameForm.flag_list[16] = true;
                    }
                    else
                    {
                        base.Push(MakeTalkForm("どのコンクールに挑戦しますか？"));
                        form.SubForm.contestTalkFlag_ = false;
                    }
                }

                // dialog_ is cleared on every tick of this mode.
                if (dialog_ != null)
                {
                    dialog_ = null;
                }
                frame_ = ((frame_ + 1) % 2147483647);
                textLay_.Frame();
                main.AppData.resCom_.seb[10].Frame();
                // Select is accepted only for contest levels up to 3, and the entry fee comes from
                // the current contest id and level.
                if (canvas_.CheckKeyPulse(KEY_MASK_SELECT) && GameForm.nowConcourLv_ <= 3)
                {
                    int expense = Concours.GetExpense(GameForm.nowConcourId_, GameForm.nowConcourLv_);
                    if (main.AppData.WeeklyBonusNow(0))
                    {
                        // Weekly bonus 0 halves the fee with integer division, so a fee of 1001
                        // becomes 500.
                        expense /= 2;
                    }
                    if (apdat_.GetNowMoney() < expense)
                    {
                        base.Push(MakeTalkForm("お金が足りません"));
                        // When money is short, contest 23 adds a second talk with speaker 125.
                        if (GameForm.nowConcourId_ == 23)
                        {
                            base.Push(MakeTalkForm(125, "グハハハハ、ちゃんとお金を稼ぎましょう。それまで待っていますよ。"));
                        }
                    }
                    else
                    {
                        // When money is enough, the contest info talk is pushed before the
                        // sweets-selection form.
                        string concourInfo = GetConcourInfo(GameForm.nowConcourId_);
                        base.Push(MakeTalkForm(concourInfo));
                        base.Push(MakeSelectConcoursOkashiForm());
                    }
                }

                // Left and right step page_ through the available contests and wrap at both ends.
                // With 4 contests, left from page 0 goes to 3 and right from 3 goes back to 0.
                int concourAmount = GameForm.GetAvailableConcoursAmount();
                if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
                {
                    page_--;
                    if (page_ < 0)
                    {
                        page_ = concourAmount - 1;
                    }
                }

                if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
                {
                    page_++;
                    if (page_ >= concourAmount)
                    {
                        page_ = 0;
                    }
                }

                if (apdat_.IsPushSoftLabel(3))
                {
                    return base.Pop();
                }
            }
            else
            {
                // Any type_ other than 44, 11, 12 or 13 is handled by Update3, and the method then
                // returns true.
                Update3();
            }

            return true;
        }
    }
}
