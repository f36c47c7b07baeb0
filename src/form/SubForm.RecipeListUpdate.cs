/*
 * Runs one update step for whichever SubForm screen type_ selects: recipe lists (17,
 * TYPE_RECIPE_LABO, 110), showcase and move-sale recipe pickers (37, TYPE_RECIPE_MOVESALE_SET),
 * material lists (27, TYPE_MATERIAL_USE_ITEM_LIST), material detail with level-up (35), shelf
 * editing (31), the production experience animation (TYPE_PRODUCTION_GET_EXP) and production
 * region choice (34); other types go to Update6. Most branches advance frame_, first consume the
 * answer of a dialog_ pushed on an earlier update, then read keys and soft labels. Flags such as
 * eraseNow_ and expandTicketMax_ remember which question the pending dialog asked, so its answer
 * reaches the right handler. List cursors are page_ and select_ with six rows per page, so the
 * item index is page_ * 6 + select_.
 */
using UnityEngine;
using kairo.unity.form;
using kairo.unity.util;
using java.util;
using form;
using data;
using main;

// サブフォームクラス
namespace form
{
    public partial class SubForm : MyFormBase, java.lang.JRunnable
    {
        #region フォーム共通更新
        // お菓子選択画面更新
        public bool Update5()
        {
            //-------レシピ一覧画面----------//
            //お菓子選択
            if (type_ == 17
                || type_ == TYPE_RECIPE_LABO
                || type_ == 110)
            {
                // The modulo keeps a non-negative frame_ from overflowing: when frame_ reaches
                // int.MaxValue - 1, the next step gives int.MaxValue % int.MaxValue, which is 0.
                frame_ = (frame_ + 1) % int.MaxValue;

                if (type_ == TYPE_RECIPE_LABO)
                {
                    // tempPop_ is a one-shot request. It is cleared before Pop, so the laboratory
                    // list closes on this update and the request is not acted on again.
                    if (tempPop_)
                    {
                        tempPop_ = false;
                        return Pop();
                    }
                }
                //レシピを消去する機能
                if (type_ == 17)
                {
                    // The first soft label depends on whether the cursor is on an owned recipe.
                    // For example, with 8 owned recipes, page_ 1 and select_ 2 give index 8, which
                    // is not below 8, so softLabels_[0] replaces the erase label softLabels_[27].
                    // Soft label 27 is the one the erase handler further down reacts to.
                    if (page_ * 6 + select_ >= GameForm.GetHaveRecipeAmount())
                    {
                        SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
                    }
                    else
                    {
                        SetSoftLabel(AppData.softLabels_[27], AppData.softLabels_[3], null, null);
                    }
                }

                //ダイアログ処理
                if (dialog_ != null)
                {
                    // The result is copied and dialog_ cleared before branching, so each answer is
                    // handled on one update only. The branches below may assign dialog_ again for
                    // a follow-up message.
                    int result_temp = dialog_.result_;
                    dialog_ = null;

                    // レシピを消去する機能
                    if (eraseNow_)
                    {
                        //消去する判定
                        if (result_temp == 0)
                        {
                            // Result 0 is the answer that carries out the erase. The index is
                            // taken from the cursor as it stands now, which is the same place the
                            // confirmation dialog was opened for.
                            int canselGetRecipeNumber = page_ * 6 + select_;
                            // eraseNow_ is cleared before any refusal message is pushed, so that
                            // message's own result is not read as another erase answer.
                            eraseNow_ = false;
                            // The recipe must pass three checks before it is erased: it must not
                            // be on display, it must not be the recipe in tempKyoukaSweets and it
                            // must not be the contest entry. Each check compares sweets against
                            // the other object by recipeId_. The first check that fails pushes its
                            // message and returns.
                            Sweets sweets = (Sweets)GameForm.allRecipe_.ElementAt(canselGetRecipeNumber);
                            if (sweets.sellingNow_)
                            {//陳列判定があれば
                                dialog_ = MakeDialog("陳列中の商品ﾚｼﾋﾟは消せません");
                                return Push(dialog_);
                            }
                            if (sweets.recipeId_ == tempKyoukaSweets.recipeId_)
                            {//強化中であれば
                                dialog_ = MakeDialog("強化中の商品ﾚｼﾋﾟは消せません");
                                return Push(dialog_);
                            }
                            if (sweets.recipeId_ == GameForm.concour_sweets.recipeId_)
                            {//コンクール中であれば
                                dialog_ = MakeDialog("ｺﾝｸｰﾙに応募中の<br>商品ﾚｼﾋﾟは消せません");
                                return Push(dialog_);
                            }
                            //消去してSPをゲットする処理
                            int recipePoint = sweets.GetRecyclePoint();
                            apdat_.AddRecyclePoint(recipePoint);
                            GameForm.EraseSelectRecipe(canselGetRecipeNumber);
                            //持っているレシピ数から最大のページ数を計算する
                            pageMaxNow_ = (GameForm.GetHaveRecipeAmount() - 1) / 6;
                            select_ = 0;

                            // flag_list[119] makes this hint a one-time talk: the flag is set
                            // right after the push. The Push result is not returned, so the rest
                            // of this update still runs.
                            if (!GameForm.flag_list[119])
                            {
                                Push(MakeTalkForm("このｼｭｶﾞｰﾎﾟｲﾝﾄを貯めると<co=0066cc>ﾊﾟﾃｨくじ</co>を引くことができますよ。\tレシピの種類によっては特定の曜日に２倍のSPが手に入ることもあるんです!!"));
                                GameForm.flag_list[119] = true;
                            }
                        }
                        else
                        {
                            eraseNow_ = false;
                        }
                    }
                    else if (expandTicketMax_)
                    {
                        // The flag is cleared before the answer is examined, so a "no" also ends
                        // the expansion question.
                        expandTicketMax_ = false;
                        if (result_temp == 0)
                        {
                            //マックス拡張を超えていれば拡張できないよーをつたえる
                            if (GameForm.expandRecipeMaxAmount_ >= 14)
                            {
                                Push(MakeTalkForm("なんと…最大まで拡張されています"));
                            }
                            else if (apdat_.GetPlatinumMedal() < AppData.TicketRate(2))
                            {
                                Push(MakeTalkForm("<co=0066cc>ﾌﾟﾚﾐｱﾁｹｯﾄ</co>が足りないようです…"));
                            }
                            else
                            {
                                //プレミアチケットを２枚消費
                                apdat_.SubPlatinumMedal(AppData.TicketRate(2));
                                //拡張最大数を増やす
                                GameForm.expandRecipeMaxAmount_++;
                                Push(MakeSpecialMiniMakeHealForm("ﾚｼﾋﾟ最大数UP", "所持レシピ最大数が<br>６個増えました"));
                            }
                        }
                    }
                    else if (result_temp == 0)
                    {
                        // Any other dialog answered with result 0 closes this list.
                        return Pop();
                    }
                }

                //ページ進むズレを進行させる
                while (recipeZureAmount > 0)
                {
                    select_++;
                    recipeZureAmount--;
                    if (select_ >= 6)
                    {
                        select_ = 0;
                        page_++;
                    }
                }
                //ページ戻るズレを進行させる
                while (recipeZureAmount < 0)
                {
                    select_--;
                    recipeZureAmount++;
                    if (select_ < 0)
                    {
                        select_ = 5;
                        page_--;
                    }
                }
                //オレンジボタン押している時
                if (type_ == 17 && canvas_.CheckKeyState(KEY_MASK_POUND))
                {
                    expandTicketMax_ = true;
                    string label = LT("ﾌﾟﾚﾐｱﾁｹｯﾄを２枚消費して<br>ﾚｼﾋﾟ最大数を６個増やします");
                    if (!Jp())
                    {
                        label = AppData.ReplaceRate(label, 2);
                    }
                    dialog_ = MakeDialog(label, BUTTONSTR_HAI_IIE);
                    return Push(dialog_);
                }

                //横ページめくりボタン処理
                if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
                {//左ボタン押していたら
                    // Left and right change page_ by one without bounds. The wrap just below puts
                    // it back in range: past pageMaxNow_ goes to page 0 and below 0 goes to
                    // pageMaxNow_. For example, with pageMaxNow_ 2, pressing right on page 2 gives
                    // 3, which wraps to 0. This wrap also covers pages reached by the shift loops
                    // above.
                    page_ -= 1;
                }
                if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
                {//右ボタン押していたら
                    page_ += 1;
                }
                //ページ制限処理
                int pageMaxMax = pageMaxNow_;
                if (page_ > pageMaxMax) page_ = 0;
                if (page_ < 0) page_ = pageMaxMax;

                //持っているレシピ数から最大のページ数を計算する
                int recipeMax = 0;
                // Counts the entries with recipeAvailable_ among the first 96 of allRecipe_, so
                // allRecipe_ must hold at least 96 entries.
                for (int i = 0; i < 96; i++)
                {
                    if (((Sweets)GameForm.allRecipe_.ElementAt(i)).recipeAvailable_)
                    {
                        recipeMax++;
                    }
                }

                int pageLength = 0;
                // pageLength is the number of available recipes from this page on, capped at 6.
                // For example, 14 recipes on page 2 give 14 - 12 = 2.
                pageLength = recipeMax - (page_ * 6);
                if (pageLength > 6) pageLength = 6;

                //縦移動ボタン処理
                if (canvas_.CheckKeyRepeat(KEY_MASK_UP))
                {//上ボタン押していたら
                    // Up and down wrap select_ within rows 0 to 5 whatever the page holds. An
                    // empty row can therefore be selected, and the select handler rejects it by
                    // comparing the index with GetHaveRecipeAmount.
                    select_--;
                    if (select_ < 0) select_ = 5;
                }
                if (canvas_.CheckKeyRepeat(KEY_MASK_DOWN))
                {//下ボタン押していたら
                    select_++;
                    if (select_ > 5) select_ = 0;
                }

                //決定キー処理
                if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
                {//決定キー押した時
                    // The three list types share the bounds check and the stored index and differ
                    // only in the window they push. selected_ keeps the absolute index; for
                    // example, page_ 1 and select_ 3 store 9.
                    if (type_ == 17)
                    {//レシピを選び詳細する処理
                        if (select_ + page_ * 6 < GameForm.GetHaveRecipeAmount())
                        {//選んだレシピが所持レシピ数より小さければ
                            Sweets sweets = new Sweets();
                            sweets = GameForm.GetSelectRecipe(select_ + page_ * 6);
                            selected_ = select_ + page_ * 6;
                            return Push(MakeOkashiInfoWindow("ダミー", sweets));
                        }
                    }
                    else if (type_ == TYPE_RECIPE_LABO)
                    {//レシピを選び詳細する処理
                        if (select_ + page_ * 6 < GameForm.GetHaveRecipeAmount())
                        {//選んだレシピが所持レシピ数より小さければ
                            Sweets sweets = new Sweets();
                            sweets = GameForm.GetSelectRecipe(select_ + page_ * 6);
                            selected_ = select_ + page_ * 6;
                            return Push(MakeRecipeLaboOkashiInfoWindow("ダミー", sweets));
                        }
                    }
                    else if (type_ == 110)
                    {
                        if (select_ + page_ * 6 < GameForm.GetHaveRecipeAmount())
                        {//選んだレシピが所持レシピ数より小さければ
                            Sweets sweets = new Sweets();
                            sweets = GameForm.GetSelectRecipe(select_ + page_ * 6);
                            selected_ = select_ + page_ * 6;
                            return Push(MakeSelectOsusumeMyshopDetailWindow("ダミー", sweets));
                        }
                    }
                }
                // Soft label 3 closes the list. Soft label 23 flips recipePage_: 0 becomes 1, and
                // any other value becomes 0.
                if (apdat_.IsPushSoftLabel(3))
                {// キャンセルボタン処理
                    return Pop();
                }
                if (apdat_.IsPushSoftLabel(23))
                {// 1ページ当たりのレシピ変更ボタン処理
                    if (recipePage_ == 0)
                    {
                        recipePage_ = 1;
                    }
                    else
                    {
                        recipePage_ = 0;
                    }
                }
                if (apdat_.IsPushSoftLabel(27))
                {//レシピを消去ボタン処理
                    // The confirmation text gets the recipe name and its recycle points as one
                    // tab-separated argument for LT's <0> and <1>. eraseNow_ is set so the next
                    // update treats the answer as an erase decision.
                    int canselGetRecipeNumber = page_ * 6 + select_;
                    Sweets sweets = (Sweets)GameForm.allRecipe_.ElementAt(canselGetRecipeNumber);
                    dialog_ = MakeDialog(LT("<0>を<br>売却すると<co=0000FF><1>SP</co>になります", sweets.name_ + "\t" + sweets.GetRecyclePoint()), BUTTONSTR_HAI_IIE);
                    eraseNow_ = true;
                    return Push(dialog_);
                }
            }
            //-------ショーケースレシピ選択画面----------//
            else if (type_ == 37 || type_ == TYPE_RECIPE_MOVESALE_SET)
            {
                // In these two picker types the pending pop is handled before frame_ advances, so
                // a closing form does not count a frame.
                if (tempPop_)
                {
                    tempPop_ = false;
                    return Pop();
                }
                //お菓子選択
                frame_ = (frame_ + 1) % int.MaxValue;

                //ダイアログ処理
                if (dialog_ != null)
                {
                    int result_temp = dialog_.result_;
                    dialog_ = null;
                    if (result_temp == 0)
                    {
                        return Pop();
                    }
                }

                //ページ進むズレを進行させる
                while (recipeZureAmount > 0)
                {
                    // Same row-by-row shift as the recipe list: a positive shift walks forward and
                    // every sixth row starts the next page. The page wrap further down corrects
                    // any page_ that leaves the range.
                    select_++;
                    recipeZureAmount--;
                    if (select_ >= 6)
                    {
                        select_ = 0;
                        page_++;
                    }
                }
                //ページ戻るズレを進行させる
                while (recipeZureAmount < 0)
                {
                    select_--;
                    recipeZureAmount++;
                    if (select_ < 0)
                    {
                        select_ = 5;
                        page_--;
                    }
                }

                //横ページめくりボタン処理
                if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
                {//左ボタン押していたら
                    // In the picker, a page turn also moves the cursor to row 0.
                    page_ -= 1;
                    select_ = 0;
                }
                if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
                {//右ボタン押していたら
                    page_ += 1;
                    select_ = 0;
                }
                //ページ制限処理
                if (page_ > pageMaxNow_) page_ = 0;
                if (page_ < 0) page_ = pageMaxNow_;

                //持っているレシピ数から最大のページ数を計算する
                int recipeMax = 0;
                for (int i = 0; i < 96; i++)
                {
                    if (((Sweets)GameForm.allRecipe_.ElementAt(i)).recipeAvailable_)
                    {
                        recipeMax++;
                    }
                }
                int pageLength = 0;
                pageLength = recipeMax - (page_ * 6);
                if (pageLength > 6) pageLength = 6;

                //縦移動ボタン処理
                if (canvas_.CheckKeyRepeat(KEY_MASK_UP))
                {//上ボタン押していたら
                    // Up and down wrap over six rows here as well. An index past the owned recipes
                    // is rejected when select is pressed.
                    select_--;
                    if (select_ < 0) select_ = 5;
                }
                if (canvas_.CheckKeyRepeat(KEY_MASK_DOWN))
                {//下ボタン押していたら
                    select_++;
                    if (select_ > 5) select_ = 0;
                }

                //決定キー処理
                if (type_ == TYPE_RECIPE_MOVESALE_SET)
                {
                    if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
                    {//決定キー押した時
                        if (select_ + page_ * 6 < GameForm.GetHaveRecipeAmount())
                        {//選んだレシピが所持レシピ数より小さければ
                            // The chosen index is compared with the three move-sale slots
                            // nowMoveOkashi_1 to nowMoveOkashi_3. If any slot already holds the
                            // same index, a talk form is pushed and nothing is set.
                            selected_ = select_ + page_ * 6;
                            bool nothing = false;
                            if (nowMoveOkashi_1 == selected_)
                            {
                                nothing = true;
                            }
                            if (nowMoveOkashi_2 == selected_)
                            {
                                nothing = true;
                            }
                            if (nowMoveOkashi_3 == selected_)
                            {
                                nothing = true;
                            }
                            //同じお菓子が既に設定されていたら
                            if (nothing)
                            {
                                return Push(MakeTalkForm("そのお菓子は設定されています。他のお菓子を設定しましょう。"));
                            }
                            //設定する前に準備
                            GameForm.CheckMoveSalesBackBlack();
                            //設定確認画面に移動
                            Sweets sweets = GameForm.GetSelectRecipe(select_ + page_ * 6);
                            // GameForm.CheckMoveSalesBackBlack runs before the setting window is
                            // pushed, and the cancel path below calls it as well, so it runs
                            // whichever way this picker is left through these two exits.
                            return Push(MakeSetMoveSaleOkashiInfoWindow("ダミー", sweets));
                        }
                    }
                    //キャンセルボタン処理
                    if (apdat_.IsPushSoftLabel(3))
                    {
                        GameForm.CheckMoveSalesBackBlack();
                        return Pop();
                    }
                }
                else if (type_ == 37)
                {
                    if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
                    {//決定キー押した時
                        if (select_ + page_ * 6 < GameForm.GetHaveRecipeAmount())
                        {//選んだレシピが所持レシピ数より小さければ
                            Sweets sweets = new Sweets();
                            sweets = GameForm.GetSelectRecipe(select_ + page_ * 6);
                            // A recipe on display or in tempKyoukaSweets is refused with a talk
                            // form. selected_ is assigned only after both checks pass, so a
                            // refusal leaves the earlier selected_ unchanged.
                            if (sweets.sellingNow_)
                            {
                                return Push(MakeTalkForm("この商品はすでに店頭に並んでいます。他の商品を選びましょう。"));
                            }
                            else if (sweets.recipeId_ == tempKyoukaSweets.recipeId_)
                            {
                                return Push(MakeTalkForm("強化中のお菓子は陳列できません。"));
                            }
                            selected_ = select_ + page_ * 6;
                            Log.Info("selected_ : " + selected_, null);
                            return Push(MakeSetOkashiInfoWindow("ダミー", sweets));
                        }
                    }
                    //キャンセルボタン処理
                    if (apdat_.IsPushSoftLabel(3))
                    {
                        // Cancelling while nowSetShelf_ is set undoes the pending shelf placement.
                        // nowSetShelfCost_ is given back through AddMedal, the shelf at
                        // nowSetShelfId_ is marked unavailable, and the cost and id are reset to
                        // 0.
                        if (nowSetShelf_)
                        {
                            nowSetShelf_ = false;
                            int addMedal = nowSetShelfCost_;
                            apdat_.AddMedal(addMedal);
                            ((Shelf)GameForm.shelf_.ElementAt(nowSetShelfId_)).available_ = false;
                            nowSetShelf_ = false;
                            nowSetShelfCost_ = 0;
                            nowSetShelfId_ = 0;
                        }
                        return Pop();
                    }
                }
                //1ページ当たりのレシピ変更ボタン処理
                if (apdat_.IsPushSoftLabel(23))
                {
                    // The rows-per-page toggle is checked after the type-specific handling, so it
                    // runs only on updates where neither handler returned early.
                    if (recipePage_ == 0)
                    {
                        recipePage_ = 1;
                    }
                    else
                    {
                        recipePage_ = 0;
                    }
                }
            }
            //-------原材料所持数確認画面----------//
            //原材料の所持数確認
            else if (type_ == 27 || type_ == TYPE_MATERIAL_USE_ITEM_LIST)
            {
                // The material lists have no pending-shift loops. Only the arrow keys move the
                // cursor, and it wraps the same way as in the recipe lists.
                frame_ = (frame_ + 1) % int.MaxValue;

                //ダイアログ処理
                if (dialog_ != null)
                {
                    int result_temp = dialog_.result_;
                    dialog_ = null;
                    if (result_temp == 0)
                    {
                        return Pop();
                    }
                }

                //横ページめくりボタン処理
                if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
                {//左ボタン押していたら
                    page_ -= 1;
                }
                if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
                {//右ボタン押していたら
                    page_ += 1;
                }
                //ページ制限処理
                if (page_ > pageMaxNow_) page_ = 0;
                if (page_ < 0) page_ = pageMaxNow_;

                //縦移動ボタン処理
                if (canvas_.CheckKeyRepeat(KEY_MASK_UP))
                {//上ボタン押していたら
                    select_--;
                    if (select_ < 0) select_ = 5;
                }
                if (canvas_.CheckKeyRepeat(KEY_MASK_DOWN))
                {//下ボタン押していたら
                    select_++;
                    if (select_ >= 6) select_ = 0;
                }

                //決定キー処理
                if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
                {
                    // selected_ is updated on every select press, even when the index is at or
                    // past GetHaveMaterialAmount and nothing is pushed. The Push result is not
                    // returned, so the cancel check below still runs on the same update.
                    selected_ = select_ + page_ * 6;
                    if (selected_ < GameForm.GetHaveMaterialAmount())
                    {
                        if (type_ == TYPE_MATERIAL_USE_ITEM_LIST)
                        {
                            // The item-use list passes the material index to MakeItemUseForm. The
                            // detail window for type 27 takes no argument.
                            Push(MakeItemUseForm(string.Empty, selected_));
                        }
                        else if (type_ == 27)
                        {
                            Push(MakeMaterialDetailWindow());
                        }
                    }
                }
                if (apdat_.IsPushSoftLabel(3))
                {// キャンセルボタン処理
                    return Pop();
                }
            }
            //-------原料所持数確認画面----------//
            else if (type_ == 35)
            {
                // Both medal frame counters are set to 70 on every update of this screen.
                apdat_.SetMedalFrame(70);//メダル増加フレームを強制次ゼロ
                apdat_.SetPlatinumMedalFrame(70);//プレミアメダル増加フレームを強制次ゼロ
                frame_ = (frame_ + 1) % int.MaxValue;

                //ダイアログ処理
                if (dialog_ != null)
                {
                    int result_temp = dialog_.result_;
                    dialog_ = null;
                    if (result_temp == 0)
                    {
                        return Pop();
                    }
                }

                //原料リストの最大値を取得
                int materialMax = mateList.Size();

                //左ボタン押していたら
                if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT) && materialLvUpTimer_ == 0)
                {
                    // After selected_ wraps, tempDetailMaterial is passed to CopyMaterial of the
                    // newly selected entry. The level-up checks below read tempDetailMaterial.
                    selected_--;
                    if (selected_ < 0)
                    {
                        selected_ = materialMax - 1;
                    }
                    //書き換え処理
                    ((data.Material)mateList.ElementAt(selected_)).CopyMaterial(tempDetailMaterial);
                }
                //右ボタン押していたら
                if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT) && materialLvUpTimer_ == 0)
                {
                    selected_++;
                    if (selected_ >= materialMax)
                    {
                        selected_ = 0;
                    }
                    //書き換え処理
                    ((data.Material)mateList.ElementAt(selected_)).CopyMaterial(tempDetailMaterial);
                }
                //ページ制限処理
                const int pageMaxMax = 3;
                // page_ wraps over 0 to 3 on this screen.
                if (page_ > pageMaxMax) page_ = 0;
                if (page_ < 0) page_ = pageMaxMax;

                if (type_ == 35)
                {
                    // select_ 0 spends medals for a level-up and select_ 1 opens item use. Both
                    // are blocked for genre_ 4 and while the timer runs, and the medal path also
                    // requires lv_ below 999.
                    if (select_ == 0)
                    {
                        //原料経験値にSPで投資する操作
                        if (canvas_.CheckKeyPulse(KEY_MASK_SELECT) && materialLvUpTimer_ == 0 && tempDetailMaterial.lv_ < 999)
                        {
                            //依頼画家は操作不可
                            if (tempDetailMaterial.genre_ != 4)
                            {
                                //SPの費用を計算する
                                int med = 1;
                                // The cost is 1 plus the missing experience divided by 20, with
                                // integer division. For example, NextLvNeedExp 250 and exp_ 30
                                // give 1 + 220 / 20 = 12, and a shortfall of 19 costs 1 + 0 = 1.
                                med = med + (tempDetailMaterial.NextLvNeedExp() - tempDetailMaterial.exp_) / 20;
                                //費用を減算できるかどうかを判定、できたらtrue
                                if (apdat_.SubMedal(med))
                                {
                                    // Starting the timer blocks further presses and cursor moves
                                    // until the level-up is applied. Both soft label slots are set
                                    // to softLabels_[0], and an auto save is requested.
                                    materialLvUpTimer_ = 70;
                                    SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[0], null, null);
                                    GameForm.SetAutoSave();
                                }
                            }
                        }
                    }
                    else if (select_ == 1)
                    {//原材料経験値にアイテムを使ってあげる操作
                        if (canvas_.CheckKeyPulse(KEY_MASK_SELECT) && materialLvUpTimer_ == 0)
                        {
                            if (tempDetailMaterial.genre_ != 4)
                            {
                                //アイテム選択にいく
                                return Push(MakeItemUseForm(string.Empty, -1));
                            }
                        }
                    }
                }
                //経験値を渡す操作をして二秒後にレベルを更新する
                if (materialLvUpTimer_ > 0)
                {
                    // The countdown runs after the key handling, so a timer set to 70 is already
                    // 69 on the same update and reaches 0 sixty-nine updates after the press. At 0
                    // the selected entry levels up, both it and tempDetailMaterial have exp_ set
                    // to 0, every itemMowa_ flag is cleared, the soft labels return to 0 and 3,
                    // and the game is saved.
                    materialLvUpTimer_--;
                    if (materialLvUpTimer_ <= 0)
                    {
                        ((data.Material)mateList.ElementAt(selected_)).LevelUp();
                        ((data.Material)mateList.ElementAt(selected_)).CopyMaterial(tempDetailMaterial);
                        tempDetailMaterial.exp_ = 0;
                        ((data.Material)mateList.ElementAt(selected_)).exp_ = 0;
                        for (int i = 0; i < itemMowa_.Length; i++)
                        {
                            itemMowa_[i] = false;
                        }
                        SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
                        apdat_.SaveGame(true);
                    }
                }
                if (apdat_.IsPushSoftLabel(3))
                {// キャンセルボタン処理
                    return Pop();
                }
            }
            //棚消去選択
            else if (type_ == 31)
            {
                frame_ = (frame_ + 1) % int.MaxValue;

                //ダイアログ処理
                if (dialog_ != null)
                {
                    // A "yes" removes the shelf at GameForm.selectShelf_. The first seven shelves
                    // are counted first; with one or none available, a talk form is pushed and
                    // this form pops without removing anything.
                    int result_temp = dialog_.result_;
                    dialog_ = null;
                    if (result_temp == 0)
                    {
                        //棚が１個以内の時処理しない
                        int shelfAmount2 = 0;
                        for (int i = 0; i < 7; i++)
                        {
                            if (((Shelf)GameForm.shelf_.ElementAt(i)).available_)
                            {
                                shelfAmount2++;
                            }
                        }
                        if (shelfAmount2 <= 1)
                        {
                            //おみせに帰る
                            Push(MakeTalkForm("棚に商品を置かないとお客さんが来てくれませんよ。"));
                            return Pop();
                        }
                        //棚を消去する処理
                        ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).available_ = false;
                        // Removal order: the shelf is marked unavailable, then customer routes to
                        // it are erased. Stock of the shelf's okashiKind_ is erased only when
                        // LastKindStock(kind, 2) returns true. After that the goods count and the
                        // shelf reservation are set to 0.
                        GameForm.EraseAllCustomerRootToShelf(GameForm.selectShelf_);
                        //お菓子ストックも予約リストから消去する
                        if (GameForm.LastKindStock(((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.okashiKind_,
                            2))
                        {
                            GameForm.EraseAllTargetStock(((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.okashiKind_);
                        }
                        ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).amountsOfGoods_ = 0;
                        GameForm.shelfReserve_[GameForm.selectShelf_] = 0; // 予約取り消し
                        // The first recipe among 96 whose recipeId_ equals the shelf goods'
                        // recipeId_ gets sellingNow_ cleared, and the goods' recipeId_ is then set
                        // to 100. If no recipe matches, the goods' recipeId_ is left as it was.
                        for (int i = 0; i < 96; i++)
                        {
                            if (((Sweets)GameForm.allRecipe_.ElementAt(i)).recipeId_
                            == ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.recipeId_)
                            {
                                // 全レシピ中の売れるかどうかを無しにする
                                ((Sweets)GameForm.allRecipe_.ElementAt(i)).sellingNow_ = false;
                                ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.recipeId_
                                = 100;
                                break;
                            }
                        }
                        // The "removed" message is pushed before this form pops, and the method
                        // returns the Pop result.
                        dialog_ = MakeDialog("棚を消去しました");
                        Push(dialog_);
                        return Pop();
                    }
                }

                //金貨が途切れないようにする処理
                if (rightOn_ > 0)
                {
                    // rightOn_ and leftOn_ count down by one per update and stop at 0.
                    rightOn_--;
                }
                if (leftOn_ > 0)
                {
                    leftOn_--;
                }

                //横移動ボタン処理
                if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
                {//左ボタン押していたら
                    // Left and right both toggle select_ between 0 and 1, so the two options
                    // alternate. The first soft label becomes softLabels_[26] when the shelf at
                    // index page_ is available, otherwise softLabels_[0].
                    select_ = (select_ + 1) % 2;
                    //ソフトキー２が空なら
                    if (!((Shelf)GameForm.shelf_.ElementAt(page_)).available_)
                    {
                        SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
                    }
                    else
                    {
                        SetSoftLabel(AppData.softLabels_[26], AppData.softLabels_[3], null, null);
                    }
                }
                if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
                {//右ボタン押していたら
                    select_ = (select_ + 1) % 2;
                    //ソフトキー２が空なら
                    if (!((Shelf)GameForm.shelf_.ElementAt(page_)).available_)
                    {
                        SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);
                    }
                    else
                    {
                        SetSoftLabel(AppData.softLabels_[26], AppData.softLabels_[3], null, null);
                    }
                }
                //ページ制限処理
                int pageMaxMax = 6;
                // page_ wraps over 0 to 6, the same seven shelves the removal check counts.
                if (page_ > pageMaxMax) page_ = 0;
                if (page_ < 0) page_ = pageMaxMax;

                //決定キー処理
                if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
                {//決定キー押した時
                    // Option 0 clears addShelfNow, pushes the talk and shelf selection forms, and
                    // then pops this form. Option 1 pushes the talk and recipe selection forms and
                    // keeps this form, returning true at the end.
                    if (select_ == 0)
                    {//棚の変更操作
                        addShelfNow = false;
                        Push(MakeTalkForm("棚を変更しましょう。"));
                        Push(MakeSelectShelfForm());
                        return Pop();
                    }
                    else if (select_ == 1)
                    {//商品レシピを陳列する操作
                        Push(MakeTalkForm("陳列する商品ﾚｼﾋﾟを選びましょう。"));
                        Push(MakeSelectRecipeForm());
                    }
                }
                //キャンセルボタン処理
                if (apdat_.IsPushSoftLabel(3))
                {
                    return Pop();
                }
                if (apdat_.IsPushSoftLabel(26))
                {//棚撤去ボタン処理
                    // The removal question is only pushed here. Its answer is handled by the
                    // dialog block at the top of this branch on a later update.
                    dialog_ = MakeDialog("この棚を撤去しますか？", BUTTONSTR_HAI_IIE);
                    Push(dialog_);
                }
            }
            //ここから下は生産上限開放演出
            else if (type_ == TYPE_PRODUCTION_GET_EXP)
            {
                frame_ = (frame_ + 1) % int.MaxValue;

                // For the first 70 frames nothing happens. Sound 14 plays once, on the update
                // where frame_ is exactly 70.
                if (frame_ < 70)
                {//表示演出
                }
                else
                {
                    if (frame_ == 70)
                    {
                        AppData.GetInstance().PlaySe(14);
                    }
                    int[] avails = GameForm.GetAvailProductAmountList();
                    // save_.ints[38] indexes the list from GetAvailProductAmountList to get
                    // lookKind. lookKind selects the need value, the current totals and the level
                    // used below.
                    int lookKind = avails[AppData.GetInstance().save_.ints[38]];

                    //バーが減るだけ減りきったか
                    bool a1 = false;
                    bool a2 = false;
                    bool a3 = false;

                    bool exEmpty = false;

                    //必要な経験値を取得する
                    int needExp = GameForm.GetProductionNeedExp(lookKind);
                    // 全て０だったらスルーで進める
                    if (needExp == int.MaxValue)
                    {
                        exEmpty = true;
                    }
                    //残り必要な値
                    int remain1 = needExp - GameForm.productionNeedExpVolume_[lookKind];
                    int remain2 = needExp - GameForm.productionNeedExpTaste_[lookKind];
                    int remain3 = needExp - GameForm.productionNeedExpFlavor_[lookKind];
                    //だんだん減らす演出処理
                    if (productUpExpRest_App_PerFrame > productUpExpRest_App)
                    {
                        productUpExpRest_App_PerFrame = productUpExpRest_App;
                    }
                    if (productUpExpRest_Tas_PerFrame > productUpExpRest_Tas)
                    {
                        productUpExpRest_Tas_PerFrame = productUpExpRest_Tas;
                    }
                    if (productUpExpRest_Fla_PerFrame > productUpExpRest_Fla)
                    {
                        productUpExpRest_Fla_PerFrame = productUpExpRest_Fla;
                    }
                    //残り必要な値を超えないようにする
                    if (productUpExpRest_App_PerFrame > remain1)
                    {
                        productUpExpRest_App_PerFrame = remain1;
                    }
                    if (productUpExpRest_Tas_PerFrame > remain2)
                    {
                        productUpExpRest_Tas_PerFrame = remain2;
                    }
                    if (productUpExpRest_Fla_PerFrame > remain3)
                    {
                        productUpExpRest_Fla_PerFrame = remain3;
                    }
                    if (exEmpty)
                    {
                        productUpExpRest_App_PerFrame = 0;
                        productUpExpRest_Tas_PerFrame = 0;
                        productUpExpRest_Fla_PerFrame = 0;
                        productUpExpRest_App = 0;
                        productUpExpRest_Tas = 0;
                        productUpExpRest_Fla = 0;
                    }

                    //必要値を小さくする演出の処理
                    productUpExpRest_App -= productUpExpRest_App_PerFrame;
                    productUpExpRest_Tas -= productUpExpRest_Tas_PerFrame;
                    productUpExpRest_Fla -= productUpExpRest_Fla_PerFrame;
                    //今回演出のゲージ増加量を足していく
                    productUpExpRest_App_TempSum += productUpExpRest_App_PerFrame;
                    productUpExpRest_Tas_TempSum += productUpExpRest_Tas_PerFrame;
                    productUpExpRest_Fla_TempSum += productUpExpRest_Fla_PerFrame;
                    //経験値を足す
                    apdat_.AddExpVolume(productUpExpRest_App_PerFrame);
                    apdat_.AddExpTaste(productUpExpRest_Tas_PerFrame);
                    apdat_.AddExpFlavor(productUpExpRest_Fla_PerFrame);
                    GameForm.productionNeedExpVolume_[apdat_.save_.ints[38]] += productUpExpRest_App_PerFrame;
                    GameForm.productionNeedExpTaste_[apdat_.save_.ints[38]] += productUpExpRest_Tas_PerFrame;
                    GameForm.productionNeedExpFlavor_[apdat_.save_.ints[38]] += productUpExpRest_Fla_PerFrame;

                    // remain was computed before this update's step was added. A stat that fills
                    // exactly is therefore caught on the next update, when remain comes out as 0.
                    // Then its rest and step are zeroed and its done flag is set.
                    if (remain1 <= 0)
                    {
                        productUpExpRest_App_TempSum -= productUpExpRest_App_TempSum - remain1;
                        GameForm.productionNeedExpVolume_[apdat_.save_.ints[38]] -= productUpExpRest_App_TempSum - remain1;
                        remain1 = 0;
                        productUpExpRest_App_PerFrame = 0;
                        productUpExpRest_App = 0;
                        a1 = true;
                    }
                    if (remain2 <= 0)
                    {
                        productUpExpRest_Tas_TempSum -= productUpExpRest_Tas_TempSum - remain2;
                        GameForm.productionNeedExpTaste_[apdat_.save_.ints[38]] -= productUpExpRest_Tas_TempSum - remain2;
                        remain2 = 0;
                        productUpExpRest_Tas_PerFrame = 0;
                        productUpExpRest_Tas = 0;
                        a2 = true;
                    }
                    if (remain3 <= 0)
                    {
                        productUpExpRest_Fla_TempSum -= productUpExpRest_Fla_TempSum - remain3;
                        GameForm.productionNeedExpFlavor_[apdat_.save_.ints[38]] -= productUpExpRest_Fla_TempSum - remain3;
                        remain3 = 0;
                        productUpExpRest_Fla_PerFrame = 0;
                        productUpExpRest_Fla = 0;
                        a3 = true;
                    }
                    //演出に合格してたらレベルアップ処理
                    if (a1 && a2 && a3 && !productionLvUpDone_ && !exEmpty)
                    {
                        if (GameForm.CheckProductionLevelUp(apdat_.save_.ints[38]))
                        {
                            GameForm.SetProductionAvail(apdat_.save_.ints[38] + 1);
                            GameForm.newProductionMessage_ = apdat_.save_.ints[38] + 1;
                        }
                        if (!productionLvUpDone_)
                        {
                            productionLvUpDone_ = true;
                            productionLvUpSpecialHanabi_ = 17;
                            nowQuality_ = GameForm.GetProductionQuality(lookKind);
                            AppData.GetInstance().PlaySe(27);
                        }
                    }
                    //産地レベルアップ特殊花火演出
                    if (productionLvUpSpecialHanabi_ > 0)
                    {
                        // The firework counter is decremented on the update that set it, so 17
                        // reaches 0 sixteen updates later. If the next level is then 2, 5 or 10
                        // and differs from beforeProductionLv_, the skill wait starts at 4.
                        productionLvUpSpecialHanabi_--;
                        if (productionLvUpSpecialHanabi_ == 0)
                        {
                            int nextLv = 0;
                            nextLv = GameForm.productionLv_[lookKind] + 1;
                            if (nextLv == 2 || nextLv == 5 || nextLv == 10)
                            {
                                if (nextLv != beforeProductionLv_)
                                {
                                    santiSkillWait_ = 4;
                                }
                            }
                        }
                    }
                    //産地のスキル習得演出
                    if (santiSkillWait_ > 0)
                    {
                        // The wait of 4 likewise becomes 3 on the update that set it, so the skill
                        // window appears three updates later. Levels 2, 5 and 10 pick skill A, B
                        // or C; any other level leaves the name and comment empty.
                        santiSkillWait_--;
                        if (santiSkillWait_ == 0)
                        {
                            int nextLv = 0;
                            nextLv = GameForm.productionLv_[lookKind] + 1;
                            string name = GameForm.GetProductionName(lookKind);
                            string skillName = string.Empty;
                            string skillComment = string.Empty;
                            if (nextLv == 2)
                            {
                                skillName = GameForm.GetProductionSkill_A(lookKind);
                                skillComment = GameForm.GetProductionSkill_A_String(lookKind);
                            }
                            else if (nextLv == 5)
                            {
                                skillName = GameForm.GetProductionSkill_B(lookKind);
                                skillComment = GameForm.GetProductionSkill_B_String(lookKind);
                            }
                            else if (nextLv == 10)
                            {
                                skillName = GameForm.GetProductionSkill_C(lookKind);
                                skillComment = GameForm.GetProductionSkill_C_String(lookKind);
                            }
                            // The label takes three tab-separated parts in order: the region name,
                            // the skill name and the skill comment.
                            Push(MakeSpecialMiniWindowForm(SPECIAL_TOP_GET_NEW_PRODUCT_SKILL,
                            LT("<0>が<br>産地ｽｷﾙ「<1>」を習得<br><2>",
                            "<co=9EE56F>" + LT(name) + "</co>"
                            + "\t" + "<co=FFE17B>" + LT(skillName) + "</co>"
                            + "\t" + skillComment
                        )));
                        }
                    }

                    //演出が全部終わって決定ボタン押したら次にいく
                    if (canvas_.CheckKeyPulse(KEY_MASK_SELECT) && santiSkillWait_ == 0)
                    {
                        if (frame_ < 115)
                        {
                            return true;
                        }
                        if (productUpExpRest_App > 0 || productUpExpRest_Tas > 0 || productUpExpRest_Fla > 0)
                        {
                            return true;
                        }
                        productUpExpRest_App_TempSum = 0;
                        productUpExpRest_Tas_TempSum = 0;
                        productUpExpRest_Fla_TempSum = 0;

                        //製作の中断を解除
                        GameForm.SetMakingSuspend(false);

                        //前回選んだ場所を指定する処理
                        apdat_.SetBeforeSelectDish(nowSelectThisId_);
                        //データを保存する処理
                        apdat_.SaveGame();
                        return formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
                    }
                }
            }
            else if (type_ == 34)
            {
                // Region selection: a "yes" reserves the chosen region and then pops. proSelect_
                // indexes the same list from GetAvailProductAmountList that is used here and at
                // the select key.
                frame_ = (frame_ + 1) % int.MaxValue;

                //ダイアログ処理
                if (dialog_ != null)
                {
                    int result_temp = dialog_.result_;
                    dialog_ = null;
                    if (result_temp == 0)
                    {
                        int[] avails = GameForm.GetAvailProductAmountList();
                        apdat_.SetReserveProduction(avails[proSelect_]);
                        Push(MakeTalkForm("了解しました！手続きをしておきますので来月までお待ちください。"));
                        return Pop();
                    }
                }
                // Left and right form an else-if, so right is ignored on an update where left
                // repeats. The wrap works over GetAvailProductAmount; for example, with 3 regions,
                // left from 0 gives -1, which wraps to 2.
                if (canvas_.CheckKeyRepeat(KEY_MASK_LEFT))
                {
                    proSelect_--;
                }
                else if (canvas_.CheckKeyRepeat(KEY_MASK_RIGHT))
                {
                    proSelect_++;
                }
                if (proSelect_ < 0)
                {
                    proSelect_ = GameForm.GetAvailProductAmount() - 1;
                }
                else if (proSelect_ >= GameForm.GetAvailProductAmount())
                {
                    proSelect_ = 0;
                }

                //決定キー処理
                if (canvas_.CheckKeyPulse(KEY_MASK_SELECT))
                {
                    int[] avails = GameForm.GetAvailProductAmountList();
                    // Choosing the current region (save_.ints[38]) opens no dialog. The first time
                    // region 3 is chosen, flag_list[138] adds a one-time hint before the question.
                    // The question's answer is read by the dialog block on the next update.
                    if (apdat_.save_.ints[38] == avails[proSelect_])
                    {
                        //今の産地
                    }
                    else
                    {
                        if (avails[proSelect_] == 3 && !GameForm.flag_list[138])
                        {
                            Push(MakeTalkForm("むむ、ちょっと維持費が高い産地ですね。元に戻すのも手ですよ。"));
                            GameForm.flag_list[138] = true;
                        }
                        dialog_ = MakeDialog(LT("来月から<0>と<br>契約しますか？", "<co=0000FF>" + LT(GameForm.GetProductionName(avails[proSelect_]))
                            + "</co>"), BUTTONSTR_HAI_IIE);
                        return Push(dialog_);
                    }
                }
                if (apdat_.IsPushSoftLabel(3))
                {// キャンセルボタン処理
                    return Pop();
                }
            }
            else
            {
                // Update6's return value is not used; this path falls through to return true.
                Update6();
            }
            // true is what every update that did not return a Push, Pop or form-change result
            // gives back.
            return true;
        }
        #endregion
    }
}
