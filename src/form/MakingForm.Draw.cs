/*
 * Draws one frame of the making screen. When the top form is a SubForm of type 116, it paints a
 * black loading screen and returns. Otherwise it registers drag areas and moves the origin so the
 * 240-wide play area is centred vertically. It then layers the background, the sauce-pour effect,
 * the current sweets, the status panel, a scrollable list picked by selectCategory_, and extra
 * overlays for modes 1 and 2. Drawing also writes form state that other members read, such as
 * select_, tempMaterialList_, the nowSelectMaterial values, notUseBigMaterial and the clamped
 * temp_boost numbers. The origin, view size and GL batch are saved or opened first and restored or
 * closed near the end.
 */
using kairo.unity.surface;
using kairo.unity.ui;
using data;
using game;
using main;
using UnityEngine;
using Graphics = kairo.unity.ui.Graphics;

namespace form
{
    public partial class MakingForm : MyFormBase
    {
        /// <summary>
        /// Runs once per frame. Layering follows call order, because each later draw paints over
        /// earlier ones, so moving a block changes what covers what on screen.
        /// </summary>
        public override void Draw(Graphics g)
        {
            // Opens the GL batch that EndGLRender(false) closes near the end; topping info,
            // manzoku forecast, speech balloons and touch areas are drawn after that close.
            g.BeginGLRender(true);

            // デバッグ表示
            if (kairo.common.cfg.Config.DEBUG && GameForm.debugFPS_)
            {
                // Runs only when the config DEBUG switch and GameForm.debugFPS_ are both set; the
                // memory readout is placed at (220, 10) in the current origin.
                apdat_.DebugDraw(g);
                apdat_.DrawMemory(g, 220, 10);
            }

            // The base form draws first, so everything below lands on top of its output.
            base.Draw(g);

            // The view size is recomputed every frame from the game size minus the VIEW_X/VIEW_Y
            // offsets, so a resize shows up on the next frame; the touch areas and the loading
            // screen use these values.
            VIEW_W = view_.GetGameWidth() - VIEW_X;
            VIEW_H = view_.GetGameHeight() - VIEW_Y;

            // A top form reporting id 4 is cast straight to SubForm; any other type with that id
            // would make the cast throw InvalidCastException.
            if (formMan_.GetTopForm().GetId() == 4)
            {
                SubForm sub = (SubForm)formMan_.GetTopForm();
                // Sub form type 116 turns the whole frame into the loading screen; nothing else of
                // this form is drawn or made touchable while it stays on top.
                if (sub.type_ == 116)
                {
                    // The black fill covers the full view, not only the 240-wide play area,
                    // because the origin has not been shifted yet.
                    g.SetColor(0, 0, 0);
                    g.FillRect(0, 0, VIEW_W, VIEW_H);
                    // The text anchor sits 20 px in from the bottom-right corner of the view.
                    int x_pos = VIEW_W - 20;
                    int y_pos = VIEW_H - 20;
                    string str = string.Empty;
                    // Gives 0 to 3 dots, each count held for 4 ticks of draw_; for example draw_ =
                    // 13 gives 13/4 = 3, 3 % 4 = 3, so three dots, and draw_ = 16 gives 4 % 4 = 0,
                    // so none.
                    int dot_count = (draw_ / 4) % 4;
                    for (int i = 0; i < dot_count; i++)
                    {
                        // Builds the dot string by appending one "." per count, which is at most
                        // three appends.
                        str = str + ".";
                    }
                    g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
                    // The label and the dots share one point and differ only in the last
                    // DrawString argument; Jp() picks the Japanese or English label.
                    g.DrawString(MyFormBase.Jp()? "準備中" : "Loading", x_pos, y_pos, 4);
                    g.DrawString(str, x_pos, y_pos, 1);
                    // Leaves before the touch areas are registered, so this form takes no touches
                    // while the loading screen shows.
                    return;
                }
            }


            // ボタンのドラッグを有効に
            if (view_.CheckFirstTouch(17))
            {
                // While CheckFirstTouch(17) is true, the drag area for id 17 grows to a 2000×2000
                // square from (-1000, -1000) and gains Flag(40), so a drag that started in the
                // view keeps being tracked well outside it.
                surface.GameView.AddTouch(g, 17, -1000, -1000, 2000, 2000, 0, TouchOption.Drag(1, 1).Flag(40));
            }
            else
            {
                // Otherwise the drag area for id 17 matches the view rectangle from (VIEW_X,
                // VIEW_Y).
                surface.GameView.AddTouch(g, 17, (int)VIEW_X, (int)VIEW_Y, VIEW_W, VIEW_H, 0, TouchOption.Drag(1, 1));
            }

            RenderTextureFormat format = RenderTextureFormat.RGB565;
            // Scales the game size by 100/60 with integer division, then adds 1; for a width of
            // 240 that gives 24000 / 60 + 1 = 401.
            int screen_w = view_.GetGameWidth() * 100 / 60 + 1; // 画面横幅
            int screen_h = view_.GetGameHeight() * 100 / 60 + 1; // 画面行幅

            // Captures g, the view size and the current origin so the end of the method can put
            // them back after the play area has moved the origin.
            Graphics backup = g;
            int backup_vw = VIEW_W;
            int backup_vh = VIEW_H;


            int backup_org_x = g.GetOriginX();
            int backup_org_y = g.GetOriginY();

            // Centres a block of 240 + Y_ADJUST[16] pixels vertically; for example, a game height
            // of 320 with Y_ADJUST[16] = 20 gives (320 − 260) / 2 = 30. Integer division drops the
            // odd pixel of an uneven remainder.
            int off_y = (view_.GetGameHeight() - (240 + Y_ADJUST[16])) / 2;
            // From here on, coordinates are relative to the top of that centred block until the
            // origin is reset.
            g.SetOrigin(0, off_y);
            // This value is reused below as a vertical offset for the sauce sparkle, the price
            // tag, the sweets and the falling-item preview.
            int black_sebun = Y_ADJUST[16];

            // 白背景
            g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
            // Clears the whole play area, including its extra height, to white before any sprite
            // is laid down.
            g.FillRect(0, 0, 240, 240 + Y_ADJUST[16]);

            // セバン
            main.AppData.resCom_.DrawSeb(g, (int)0, (int)(251), 285);

            // 背景
            if (mode_ == 0)
            {
                // The background sprite depends on mode_: one image for mode 0 and another for
                // modes 1 and 2; any other mode_ value gets no background sprite.
                main.AppData.resCom_.DrawSeb(g, (int)0, (int)(-10 + Y_ADJUST[12]), 70);
            }
            else if (mode_ == 1 || mode_ == 2)
            {
                main.AppData.resCom_.DrawSeb(g, (int)0, (int)(-10 + Y_ADJUST[12]), 223);
            }

            // 星入った時
            if (chanceMode_ == true)
            {
                // Pulses the fill colour on a 20-frame cycle: green runs from 230 to 249 and blue
                // from 140 to 216. For example, frame_ = 25 gives 25 % 20 = 5, so the colour is
                // (255, 235, 160).
                g.SetColor(Graphics.GetColorOfRGB(255, 230 + (frame_ % 20), 140 + ((frame_ % 20) * 4)));
                // The chance fill is sized with Y_ADJUST[12], unlike the white fill above, which
                // uses Y_ADJUST[16].
                g.FillRect(0, 0, 240, 240 + Y_ADJUST[12]);
            }

            /* 赤背景 */
            if (redFlash_)
            {
                // Scrolls the red layer 60 px per frame and wraps every 16 frames, because 16 × 60
                // = 960; for example, frame_ = 17 gives 1020 % 960 = 60, plus Y_ADJUST[12].
                int redY = ((frame_ * 60) % (80 * 12)) + Y_ADJUST[12];
                main.AppData.resBack_.DrawSeb(g, 0, redY, 6);
            }

            // 材料切替時のソースの表示
            if (nowSauceWaitTime_ > 0 || nowDrawSauceBox_)
            {
                // キラキラ
                if (nowSauceWaitTime_ > 0)
                {
                    // While the wait time runs, the sparkle uses frame 0; frame 1 appears only
                    // after the wait, for elapsed values 4 to 16. Every other case falls back to
                    // frame 0 at the same spot.
                    main.AppData.resEffect_.DrawSeb(g, (int)(53 + 13), (int)(33 + black_sebun), 8, 0);
                }
                else if (nowSauceTimeEla_ > 3 && nowSauceTimeEla_ < 17)
                {
                    main.AppData.resEffect_.DrawSeb(g, (int)(53 + 13), (int)(33 + black_sebun), 8, 1);
                }
                else if (nowSauceTimeEla_ > 3)
                {
                    main.AppData.resEffect_.DrawSeb(g, (int)(53 + 13), (int)(33 + black_sebun), 8, 0);
                }
                else
                {
                    main.AppData.resEffect_.DrawSeb(g, (int)(53 + 13), (int)(33 + black_sebun), 8, 0);
                }

                // Maps the current sauce id to a pour-image index. Ids not listed leave −1, so no
                // pour image is drawn for them.
                int nowImage = -1;
                switch (nowSauceId_)
                {
                case 23: nowImage = 1; break;
                case 68: nowImage = 5; break;
                case 70: nowImage = 6; break;
                case 83: nowImage = 3; break;
                case 7: nowImage = 2; break;
                case 72: nowImage = 4; break;
                case 4: nowImage = 0; break;
                case 17: nowImage = 7; break;
                
                // ミックスソース
                case 107: nowImage = 7; break;
                case 109: nowImage = 4; break;
                case 111: nowImage = 5; break;
                case 108: nowImage = 1; break;
                case 112: nowImage = 3; break;
                case 113: nowImage = 6; break;
                case 110: nowImage = 1; break;
                default: break;
                }
                // The pour image shows only after the first 3 elapsed frames and before
                // 18 frames.
                if (nowImage != -1 && (nowSauceTimeEla_ > 3 && nowSauceTimeEla_ < 18))
                {
                    // The pour image sits 6 px left of and 10 px below the sparkle, so it appears
                    // under it.
                    main.AppData.resEffect_.DrawSeb(g, (int)(53 + 7), (int)(33 + black_sebun + 10), 9, nowImage);
                }
            }

            // ティッシュ
            if (mode_ == 0)
            {
                // In mode 0 the sweets sit at x = 0; in modes 1 and 2 they follow slide_x, so they
                // can slide sideways.
                temp_sweets.Draw(g, 0, 1 + off_y + black_sebun);
            }
            if (mode_ == 1 || mode_ == 2)
            {
                temp_sweets.Draw(g, slide_x, 1 + off_y + black_sebun);
            }

            // 値札
            if (mode_ == 0)
            {
                // The price tag shows only in mode 0; nehudaChanging_ is widened to long for the
                // number drawer.
                main.AppData.GetInstance().DrawNehudaNumImage(g, 69, (long)nehudaChanging_, 53, 167 + black_sebun, 2);
            }

            // Drawn in every mode, after the price tag and before the right-hand panel.
            DrawSkillUseHuman(g);

            // 右隣の店員さん
            if (mode_ == 0)
            {
                // In mode 0 the right panel is a flat fill from x = 124 to 240 (116 px wide), with
                // two one-pixel divider lines at x = 123 and x = 124.
                g.SetColor(Graphics.GetColorOfRGB(255, 164, 219));
                g.FillRect(124, 0, 116, 240);
                g.SetColor(Graphics.GetColorOfRGB(255, 243, 227));
                g.DrawLine(123, 0, 123, 239, 1);
                g.SetColor(Graphics.GetColorOfRGB(107, 45, 32));
                g.DrawLine(124, 0, 124, 239, 1);
            }
            else if (mode_ == 1 || mode_ == 2)
            {
                main.AppData.resCom_.DrawSeb(g, (int)(124), (int)(0), 224);
            }

            // The 50-px status panel starts here, so it ends at 240 + Y_ADJUST[16], the bottom of
            // the play area.
            int boost_y = 190 + Y_ADJUST[16];

            // エクストラブースト
            if (mode_ == 0)
            {
                // Three nested rectangles, each inset by 1 px, form a two-pixel frame around the
                // light inner panel.
                g.SetColor(40, 98, 114);
                g.FillRect(0, boost_y, 124, 50);

                g.SetColor(128, 170, 255);
                g.FillRect(1, boost_y + 1, 122, 48);

                g.SetColor(217, 245, 255);
                g.FillRect(2, boost_y + 2, 120, 46);

                /* エクストラブースト「外形線」*/
                int plus = 0;
                // Picks the wider frame variant when any stat has five digits. These temp_boost
                // values are the ones computed at the end of the previous frame, because they are
                // recalculated only after the panel is drawn.
                if (temp_boost_app > 9999 || temp_boost_tas > 9999 || temp_boost_fla > 9999)
                {
                    plus = 3; // 五ケタ分
                }
                main.AppData.resCom_.DrawSeb(g, 0, boost_y, 66, plus);
                main.AppData.resCom_.DrawSeb(g, (int)(124), (int)(boost_y - 1), 122);
            }

			else if (mode_ == 1 || mode_ == 2) {

                // エクストラブースト
                main.AppData.resCom_.DrawSeb(g, 0, boost_y - 14, 225);

                /* エクストラブースト「外形線」*/
				main.AppData.resEffect_.DrawSeb (g, (int)124, (int)boost_y - 23, 64, 0);
				// Each like slot gets its marker at its fixed Human slot position only while its
				// attack frame equals −1; slots with any other value are left bare.
				if (D_Chara_1.like_1_attack_frame == -1)
					main.AppData.resEffect_.DrawSeb (g, game.Human.LIKE_SLOT_1_X, game.Human.LIKE_SLOT_1_Y, 65, 0);
				if (D_Chara_1.like_2_attack_frame == -1)
					main.AppData.resEffect_.DrawSeb (g, game.Human.LIKE_SLOT_2_X, game.Human.LIKE_SLOT_2_Y, 65, 0);
				if (D_Chara_1.like_3_attack_frame == -1)
					main.AppData.resEffect_.DrawSeb (g, game.Human.LIKE_SLOT_3_X, game.Human.LIKE_SLOT_3_Y, 65, 0);
				if (D_Chara_1.like_4_attack_frame == -1)
					main.AppData.resEffect_.DrawSeb (g, game.Human.LIKE_SLOT_4_X, game.Human.LIKE_SLOT_4_Y, 65, 0);

                // Draws the back layer of the companion info panel; its foreground comes later
                // through DrawDendouInfo, in mode 1 only.
                DrawDendouInfoBack(g);
            }
			
			// Runs before the clamping below, which limits the same temp_boost values again
			// against GetParamLimit().
			CheckStatusLimit();//ステータスMAXチェック

            int plus_x = 0;

            bool app_on = false;
            bool tas_on = false;
            bool fla_on = false;
            // Each stat is capped at the parameter limit, and its flag is set when the value
            // reaches or passes it. For example, with a limit of 9999, a taste value of 12000
            // becomes 9999 and tas_on becomes true.
            if (temp_boost_app >= MyFormBase.apdat_.GetParamLimit())
            {
                temp_boost_app = MyFormBase.apdat_.GetParamLimit();
                app_on = true;
            }
            if (temp_boost_tas >= MyFormBase.apdat_.GetParamLimit())
            {
                temp_boost_tas = MyFormBase.apdat_.GetParamLimit();
                tas_on = true;
            }
            if (temp_boost_fla >= MyFormBase.apdat_.GetParamLimit())
            {
                temp_boost_fla = MyFormBase.apdat_.GetParamLimit();
                fla_on = true;
            }

            // 名前
            if (mode_ == 0)
            {
                // Draws the three stats in rows 15 px apart, from 193 + Y_ADJUST[16]; plus_x is 0,
                // so all rows share x = 118.
                main.AppData.GetInstance().DrawNumImage(g, 168, temp_boost_app, 118 + plus_x, 193 + Y_ADJUST[16], 4);
                main.AppData.GetInstance().DrawNumImage(g, 168, temp_boost_tas, 118 + plus_x, 193 + 15 + Y_ADJUST[16], 4);
                main.AppData.GetInstance().DrawNumImage(g, 168, temp_boost_fla, 118 + plus_x, 193 + 15 + 15 + Y_ADJUST[16], 4);
				// Blinks the limit marker: it shows for 12 frames and hides for the next 12;
				// frames 0 to 11 show, and 12 to 23 hide.
				if (frame_ / 12 % 2 == 0) {
					if (app_on == true) {
						main.AppData.resCom_.DrawSeb (g, 90 + plus_x, 193 + Y_ADJUST[16] + 2, 368);
					}
					if (tas_on == true) {
						main.AppData.resCom_.DrawSeb (g, 90 + plus_x, 208 + Y_ADJUST[16] + 2, 368);
					}
					if (fla_on == true) {
						main.AppData.resCom_.DrawSeb (g, 90 + plus_x, 223 + Y_ADJUST[16] + 2, 368);
					}
				}

                // 自己ベスト
                DrawStatusNewRecord(g);
            }


            if (mode_ == 0)
            {
                /* エクストラブースト「ステータス」*/
                int plus_x_name = 0;
                int plus_x_star = 0;
                int plus_x_big = 0;
                // Shifts the grade sprites left to make room for wider numbers: −12 when any stat
                // passes 9999, −3 when any passes 999, and 0 otherwise. For example, taste 1500
                // with the other two under 1000 gives −3 for all three rows.
                if (temp_boost_app > 9999 || temp_boost_tas > 9999 || temp_boost_fla > 9999)
                {
                    plus_x_name = -12;
                    plus_x_star = -12;
                    plus_x_big = -12;
                }
                else if (temp_boost_app > 999 || temp_boost_tas > 999 || temp_boost_fla > 999)
                {
                    plus_x_name = -3;
                    plus_x_star = -3;
                    plus_x_big = -3;
                }

                // Each row's sprite frame comes from CheckGrade applied to that stat, and is drawn
                // one pixel below its number row.
                main.AppData.resCom_.DrawSeb(g, 69 + plus_x_name, 194 + Y_ADJUST[16], 100, CheckGrade(temp_boost_app));
                main.AppData.resCom_.DrawSeb(g, 69 + plus_x_star, 194 + 15 + Y_ADJUST[16], 100, CheckGrade(temp_boost_tas));
                main.AppData.resCom_.DrawSeb(g, 69 + plus_x_big, 194 + 15 + 15 + Y_ADJUST[16], 100, CheckGrade(temp_boost_fla));
            }


            // Recomputes the panel stats from the Sweets singleton's final values times
            // GetProductMag(), with the int cast dropping any fraction. The next frame's panel
            // shows these values, and the clamp above caps them there.
            temp_boost_app = (int)(data.Sweets.GetInstance().finalAppearance_ * GameForm.GetProductMag());
            temp_boost_tas = (int)(data.Sweets.GetInstance().finalTaste_ * GameForm.GetProductMag());
            temp_boost_fla = (int)(data.Sweets.GetInstance().finalFlavor_ * GameForm.GetProductMag());

            // 材料と使用スキル
            int X_COUNTER = -10;
            int Y_COUNTER_SIZE = 23;
            // Combo effects are drawn before the list, so the list plates cover them.
            data.Sweets.GetInstance().DrawComboEffectAll(g);

            g.SetColor(0, 0, 0);
            int NAME_X = 177;
            int NAME_PADDING = 4;
            int ICON_X = 129;
            int NUNO_X = 148;
            int NUNO_SET = 36;
            int NUNO3_X = 130;
            int NUNO3_Y = 35;
            int SM_SIZE_X = -167;
            int SM_SIZE_Y = 236;
            int listY = 27 + Y_ADJUST[12];
            // Sets the scroll track height passed to the scroll bar; for example, listShowAmount_
            // = 5 gives 5 × 23 + 1 + 23 = 139.
            int MAX_LISTY_HEIGHT = (listShowAmount_ * Y_COUNTER_SIZE) + 1 + 23;
            int scroll_flame = 4;
            // Gives the falling item a bobbing offset; each fuwafuwa entry lasts 2 frames before
            // the index moves on and wraps at the table's end.
            int check_y = fuwafuwa[(frame_ / 2) % fuwafuwa.Length];
            int HANT_X = 68;
            // The highlight box is 68 px wide for Japanese text and 85 px for other languages.
            if (!MyFormBase.Jp())
            {
                HANT_X = 68 + 17;
            }               
            // Counts only the rows that hold an item, so the first filled row is drawn at the top
            // whatever scrollValue_ is.
            int iy = 0;

            int listY2 = -1 + Y_ADJUST[4];
            // スクロールの設定
            int xbu = g.GetOriginX();
            int ybu = g.GetOriginY();

            SetScrollSetting(g);

            // トッピング
            if (selectCategory_ == 2)
            {
                // Cleared each frame before the list loop; the loop sets it again only when the
                // selected row holds a size-3 material while the first held material is size 2.
                notUseBigMaterial = false;
                // Visits listShowAmount_ + 2 entries starting at scrollValue_; entries past the
                // list's end draw a blank plate instead of an item.
                for (int i = scrollValue_; i < (scrollValue_ + listShowAmount_) + 2; i++)
                {
                    if (i >= GameForm.availDeco_.Size())
                    {
                        // 空白
                        main.AppData.resCom_.seb[36].Draw(g, NAME_X - 50, 29 + Y_COUNTER_SIZE * (i) + listY2, main.AppData.resCom_.img);
                    }
                    else
                    {
                        int tiDeco = 0;
                        // A row is selected when its index minus listDecoNow_ equals select_; for
                        // example, listDecoNow_ = 3 and select_ = 2 selects i = 5. The selected
                        // plate moves 6 px left.
                        if (i - listDecoNow_ == select_)
                        {
                            tiDeco = -6;
                            // The 6-px shift is cancelled while a result shows, during the eat
                            // wait, before the cloth has fully opened, during either set-wait
                            // flag, or whenever CantSelectNowIs() is true.
                            if (resultNow_ || dendou_eat_wait || CheckNunoFullOpen() == false)
                            {
                                tiDeco = 0;
                            }

                            g.SetColor(0, 0, 0);
                            if (okashiSetWaitAdvance_ == false && okashiSetWait_ == false && dendou_eat_wait == false && CheckNunoFullOpen() == true)
                            {

                            }

                            else
                            {
                                tiDeco = 0;
                            }
                            if (CantSelectNowIs())
                            {
                                tiDeco = 0;
                            }
                        }

                        int X_org = g.GetOriginX();
                        int Y_org = g.GetOriginY();
                        // Switches to the unscrolled origin for the falling-item preview, then
                        // goes back to the list origin right after it.
                        g.SetOrigin(xbu, ybu);
                        // The preview appears only for the selected row, once at least one
                        // material is held, while toppings remain, before preparation ends, and
                        // when no wait blocks the screen.
                        if (data.Sweets.GetInstance().haveMaterial_.Size() != 0 && NoRestTopping() == false && endPrepare_ == false && okashiSetWait_ == false && okashiSetWaitAdvance_ == false && dendou_eat_wait == false && CheckNunoFullOpen() == true && i - listDecoNow_ == select_)
                        {
                            // Centres the item image within a 123-px-wide area; for example, an
                            // image 41 px wide gives (123 − 41) / 2 = 41. The vertical position
                            // puts the image's bottom edge near 42 px, adjusted by ADJ_OKASHI_Y,
                            // the bob, FALL_Y_ZURE and the black band offset.
                            int xOkashi = (123 - main.AppData.resMaterial_.img[((data.Material)GameForm.availDeco_.ElementAt(i)).imgId_].GetWidth()) / 2;
                            int yOkashi = 42 - main.AppData.resMaterial_.img[((data.Material)GameForm.availDeco_.ElementAt(i)).imgId_].GetHeight() - ADJ_OKASHI_Y + check_y + FALL_Y_ZURE + black_sebun;
                            main.AppData.resMaterial_.DrawSeb(g, xOkashi, yOkashi, ((data.Material)GameForm.availDeco_.ElementAt(i)).id_);
                        }
                        g.SetOrigin(X_org, Y_org);

                        // An out-of-range select_ resets to 0 before it is used as an index, so
                        // tempMaterialList_ stays within the list even after the list shrinks.
                        if (select_ >= GameForm.availDeco_.Size())
                        {
                            select_ = 0;
                        }
                        tempMaterialList_ = (data.Material)GameForm.availDeco_.ElementAt(select_);

                        // Plate position: NAME_X − 50 = 127, plus the selection shift, with rows
                        // 23 px apart below listY2.
                        main.AppData.resCom_.seb[33].Draw(g, NAME_X + tiDeco - 50, 29 + Y_COUNTER_SIZE * (iy) + listY2, main.AppData.resCom_.img);

                        // 使用済の素材には「used」アイコンを描く
                        if (((data.Material)GameForm.availDeco_.ElementAt(i)).used_)
                        {
                            main.AppData.resCom_.seb[226].Draw(g, NAME_X + tiDeco - 50, 29 + Y_COUNTER_SIZE * (iy) + listY2, main.AppData.resCom_.img);
                        }
                        // Marks a size-3 material as unusable while the first held material is
                        // size 2. Only the selected row raises notUseBigMaterial.
                        if (data.Sweets.GetInstance().haveMaterial_.Size() > 0 && ((data.Material)data.Sweets.GetInstance().haveMaterial_.ElementAt(0)).size_ == 2 && ((data.Material)GameForm.availDeco_.ElementAt(i)).size_ == 3)
                        {
                            main.AppData.resCom_.seb[387].Draw(g, NAME_X + tiDeco - 50, 29 + Y_COUNTER_SIZE * (iy) + listY2, main.AppData.resCom_.img);
                            if (i - listDecoNow_ == select_)
                            {
                                notUseBigMaterial = true;
                            }
                        }

                        // These values come from the selected material, tempMaterialList_, plus
                        // production-skill bonuses 0 and 1. Every row rewrites them with the same
                        // result.
                        nowSelectMaterialSweet_ = tempMaterialList_.sweet_;
                        nowSelectMaterialTex_ = tempMaterialList_.tex_;
                        nowSelectMaterialSweet_ += GetProductionSkillAffect(0);
                        nowSelectMaterialTex_ += GetProductionSkillAffect(1);
                        // Each row refreshes tempSweets from the current Sweets instance through
                        // CopySweets and adds this row's material before CheckDecolateComp runs on
                        // it.
                        data.Sweets.GetInstance().CopySweets(tempSweets);
                        tempSweets.AddMaterial(((data.Material)GameForm.availDeco_.ElementAt(i)).id_);
                        int can = tempSweets.CheckDecolateComp(true, false, (data.Material)GameForm.availDeco_.ElementAt(i));

                        nowSelectMaterilCost_ = ((data.Material)GameForm.availDeco_.ElementAt(i)).cost_;

                        // Highlights the selected row only when no wait blocks input, the cloth is
                        // open and toppings remain.
                        if (i - listDecoNow_ == select_ && okashiSetWaitAdvance_ == false && okashiSetWait_ == false && dendou_eat_wait == false && CheckNunoFullOpen() == true && NoRestTopping() == false)
                        {
                            if (resultNow_ || dendou_eat_wait || CheckNunoFullOpen() == false)
                            {
                                tiDeco = 0;
                            }
                            if (CantSelectNowIs())
                            {
                                tiDeco = 0;
                            }

                            g.SetColor(main.AppData.COLOR_MENU_SELECT_FILL);
                            if (CantSelectNowIs() == false)
                            {
                                // When readyToDecide_ is set, the highlight is a filled box;
                                // otherwise it is an orange outline of the same 16-px-high box.
                                if (readyToDecide_ == true)
                                {
                                    g.FillRect((int)(NUNO_X - 8), (int)(33 + Y_COUNTER_SIZE * (iy) + listY2), (int)HANT_X, (int)16);
                                }
                                else
                                {
                                    g.SetColor(255, 190, 60);
                                    g.DrawRect((int)(NUNO_X - 8), (int)(33 + Y_COUNTER_SIZE * (iy) + listY2), (int)HANT_X, (int)16);
                                }
                            }
                        }

                        // 進化検索
                        DrawEvolveInfo(g, (data.Material)GameForm.availDeco_.ElementAt(i), NAME_X + tiDeco - 54 + 100 - 14 + 14, 31 + iy * Y_COUNTER_SIZE + 7 - 7 + listY2);

                        int icon_on = 0;

                        // Draws the box for this list; the topping list uses frame (1, 1), and the
                        // special-topping list uses (1, 2).
                        main.AppData.resBox_.DrawSeb(g, NUNO3_X + 3 + tiDeco, NUNO3_Y + 3 + Y_COUNTER_SIZE * iy + listY2, 1, 1);
                        data.Material posTuk_ = (data.Material)GameForm.availDeco_.ElementAt(i);
                        int draw_tuk_x = NUNO3_X + 3 + tiDeco + 6;
                        int draw_tuk_y = NUNO3_Y + 3 + Y_COUNTER_SIZE * iy + listY2 - 6;
                        // Draws a use-count badge only for counts above zero. For counts of 10 or
                        // more, the badge sits 11 px left of the number. For single digits it sits
                        // 8 px left, and the number moves 1 px right; for example, a count of 12
                        // draws the badge at draw_tuk_x − 11 and the number at draw_tuk_x.
                        if (posTuk_.item_use_amount > 0)
                        {
                            if (posTuk_.item_use_amount >= 10)
                            {
                                main.AppData.resCom_.DrawSeb(g, draw_tuk_x - 11, draw_tuk_y, 237, 10);
                                main.AppData.GetInstance().DrawNumImage(g, 237, posTuk_.item_use_amount, draw_tuk_x, draw_tuk_y, 2); 
                            }
                            else
                            {
                                main.AppData.resCom_.DrawSeb(g, draw_tuk_x - 4 - 4, draw_tuk_y, 237, 10);
                                main.AppData.GetInstance().DrawNumImage(g, 237, posTuk_.item_use_amount, draw_tuk_x + 1, draw_tuk_y, 2); 
                            }
                        }

                        g.SetColor(0, 0, 0);

                        // Draws the pointer cursor, which bobs 1 px as frame_ / 4 % 2 alternates
                        // between 0 and 1 every 4 frames. Its x works out to 124 + shift + bob,
                        // and its y to 44 + 23·iy, without listY2.
                        if (CantSelectNowIs() == false && CantSelectNowIs() == false && i - listDecoNow_ == select_ && dendou_eat_wait == false && CheckNunoFullOpen() == true && okashiSetWaitAdvance_ == false && okashiSetWait_ == false && NoRestTopping() == false)
                        {
                                    main.AppData.resCom_.DrawSeb(g, NUNO_X + tiDeco + frame_ / 4 % 2 + 55 - 79, 
                                        NUNO_SET + Y_COUNTER_SIZE * iy + 6 + 2
                                        , 7);
                            if (readyToDecide_)
                            {
                                // Queues the decide effect at the selected plate; DrawEffect
                                // renders it after the loop, so it lands over every row.
                                SetEffect(NAME_X + tiDeco - 50, 29 + Y_COUNTER_SIZE * (iy) + listY2);
                            }
                        }

                        // キャンセル表示
                        if (CantSelectNowIs())
                        {
                            // When CantSelectNowIs() is true, every filled row gets the cancel
                            // plate, not just the selected one.
                            main.AppData.resCom_.seb[256].Draw(g, NAME_X - 50, 29 + Y_COUNTER_SIZE * (iy) + listY2, main.AppData.resCom_.img);
                        }
                        
                        iy++;
                    }
                }
                // Drops the list clip set by SetScrollSetting before the effects and the scroll
                // bar are drawn.
                g.ClearClip();
                DrawEffect(g);

                // スクロールの設定
                SetScrollSetting(g);

				int xbum = g.GetOriginX();
		     	int ybum = g.GetOriginY();
                g.SetOrigin(xbu, ybu);
				// The scroll bar is hidden while a result shows or when no toppings remain. It is
				// told there are Size() − 2 positions; for example, a list of 10 gives 8.
				if (resultNow_ == false && NoRestTopping() == false) {
					apdat_.DrawScaledVerticalScroll2(GetNowScale(), g, SM_SIZE_Y, listY, scroll_flame,
					                                 MAX_LISTY_HEIGHT,
					                                 listDecoNow_, GameForm.availDeco_.Size() - 2, listShowAmount_);
				}
                // Puts back the origin SetScrollSetting chose, so the following code keeps the
                // list origin.
                g.SetOrigin(xbum, ybum);
            }

            // 調味料
            if (selectCategory_ == 1)
            {
                // Follows the same row layout and selection rules as the topping list, but reads
                // availMain_ and tracks its position with listMainNow_.
                notUseBigMaterial = false;
                for (int i = scrollValue_; i < (scrollValue_ + listShowAmount_) + 2; i++)
                {
                    if (i >= GameForm.availMain_.Size())
                    {
                        // 空白
                        main.AppData.resCom_.seb[36].Draw(g, NAME_X - 50, 29 + Y_COUNTER_SIZE * (i) + listY2, main.AppData.resCom_.img);
                    }
                    else
                    {

                        int tiMenu = 0;
                        if (i - listMainNow_ == select_)
                        {
                            tiMenu = -6;
                            if (resultNow_ || dendou_eat_wait || CheckNunoFullOpen() == false)
                            {
                                tiMenu = 0;
                            }
                            g.SetColor(0, 0, 0);
                            if (okashiSetWaitAdvance_ == false && okashiSetWait_ == false && dendou_eat_wait == false && CheckNunoFullOpen() == true)
                            {

                            }
                            else
                            {
                                tiMenu = 0;
                            }
                            if (CantSelectNowIs())
                            {
                                tiMenu = 0;
                            }
                        }

                        int X_org = g.GetOriginX();
                        int Y_org = g.GetOriginY();
                        g.SetOrigin(xbu, ybu);
                        if (data.Sweets.GetInstance().haveMaterial_.Size() != 0 && NoRestTopping() == false && endPrepare_ == false && okashiSetWait_ == false && okashiSetWaitAdvance_ == false && dendou_eat_wait == false && CheckNunoFullOpen() == true && i - listMainNow_ == select_)
                        {
                            int xOkashi = (123 - main.AppData.resMaterial_.img[((data.Material)GameForm.availMain_.ElementAt(i)).imgId_].GetWidth()) / 2;
                            int yOkashi = 42 - main.AppData.resMaterial_.img[((data.Material)GameForm.availMain_.ElementAt(i)).imgId_].GetHeight() - ADJ_OKASHI_Y +  check_y + FALL_Y_ZURE + black_sebun;

                            main.AppData.resMaterial_.DrawSeb(g, xOkashi, yOkashi, ((data.Material)GameForm.availMain_.ElementAt(i)).id_);
                        }
                        g.SetOrigin(X_org, Y_org);

                        if (select_ >= GameForm.availMain_.Size())
                        {
                            select_ = 0;
                        }
                        tempMaterialList_ = (data.Material)GameForm.availMain_.ElementAt(select_);

                        main.AppData.resCom_.seb[33].Draw(g, NAME_X + tiMenu - 50, 29 + Y_COUNTER_SIZE * (iy) + listY2, main.AppData.resCom_.img);

                        // 使用済の素材には「used」アイコンを描く
                        if (((data.Material)GameForm.availMain_.ElementAt(i)).used_)
                        {
                            main.AppData.resCom_.seb[226].Draw(g, NAME_X + tiMenu - 50, 29 + Y_COUNTER_SIZE * (iy) + listY2, main.AppData.resCom_.img);
                        }
                        if (data.Sweets.GetInstance().haveMaterial_.Size() > 0 && ((data.Material)data.Sweets.GetInstance().haveMaterial_.ElementAt(0)).size_ == 2 && ((data.Material)GameForm.availMain_.ElementAt(i)).size_ == 3)
                        {
                            main.AppData.resCom_.seb[387].Draw(g, NAME_X + tiMenu - 50, 29 + Y_COUNTER_SIZE * (iy) + listY2, main.AppData.resCom_.img);
                            if (i - listMainNow_ == select_)
                            {
                                notUseBigMaterial = true;
                            }
                        }

                        nowSelectMaterialSweet_ = tempMaterialList_.sweet_;
                        nowSelectMaterialTex_ = tempMaterialList_.tex_;
                        nowSelectMaterialSweet_ += GetProductionSkillAffect(0);
                        nowSelectMaterialTex_ += GetProductionSkillAffect(1);
                        data.Sweets.GetInstance().CopySweets(tempSweets);
                        tempSweets.AddMaterial(((data.Material)GameForm.availMain_.ElementAt(i)).id_);
                        int can = tempSweets.CheckDecolateComp(true, false, (data.Material)GameForm.availMain_.ElementAt(i));

                        nowSelectMaterilCost_ = ((data.Material)GameForm.availMain_.ElementAt(i)).cost_;

                        if (i - listMainNow_ == select_ && okashiSetWaitAdvance_ == false && okashiSetWait_ == false && dendou_eat_wait == false && CheckNunoFullOpen() == true && NoRestTopping() == false)
                        {
                            if (resultNow_ || dendou_eat_wait || CheckNunoFullOpen() == false)
                            {
                                tiMenu = 0;
                            }
                            if (CantSelectNowIs())
                            {
                                tiMenu = 0;
                            }

                            g.SetColor(main.AppData.COLOR_MENU_SELECT_FILL);
                            if (CantSelectNowIs() == false)
                            {
                                if (readyToDecide_ == true)
                                {
                                    g.FillRect((int)(NUNO_X - 8), (int)(33 + Y_COUNTER_SIZE * (iy) + listY2), (int)HANT_X, (int)16);
                                }
                                else
                                {
                                    g.SetColor(255, 190, 60);
                                    g.DrawRect((int)(NUNO_X - 8), (int)(33 + Y_COUNTER_SIZE * (iy) + listY2), (int)HANT_X, (int)16);
                                }
                            }
                        }

                        // The box is drawn in two layers: a fixed frame (4, 0), then the shelf
                        // image picked for this material id.
                        main.AppData.resBox_.DrawSeb(g, NUNO3_X + 3 + tiMenu, NUNO3_Y + 3 + Y_COUNTER_SIZE * iy + listY2, 4, 0);
                        
                        int shelfDrawId = data.Shelf.GetShelfMaterialDrawID(((data.Material)GameForm.availMain_.ElementAt(i)).id_);
                        main.AppData.resBox_.DrawSeb(g, NUNO3_X + 3 + tiMenu, NUNO3_Y + 3 + Y_COUNTER_SIZE * iy + listY2,
                                0, shelfDrawId);

                        data.Material posTuk_ = (data.Material)GameForm.availMain_.ElementAt(i);
                        int draw_tuk_x = NUNO3_X + 3 + tiMenu + 6;
                        int draw_tuk_y = NUNO3_Y + 3 + Y_COUNTER_SIZE * iy + listY2 - 6;
                        if (posTuk_.item_use_amount > 0)
                        {
                            if (posTuk_.item_use_amount >= 10)
                            {
                                main.AppData.resCom_.DrawSeb(g, draw_tuk_x - 11, draw_tuk_y, 237, 10);
                                main.AppData.GetInstance().DrawNumImage(g, 237, posTuk_.item_use_amount, draw_tuk_x, draw_tuk_y, 2); 
                            }
                            else
                            {
                                main.AppData.resCom_.DrawSeb(g, draw_tuk_x - 4 - 4, draw_tuk_y, 237, 10);
                                main.AppData.GetInstance().DrawNumImage(g, 237, posTuk_.item_use_amount, draw_tuk_x + 1, draw_tuk_y, 2); 
                            }
                        }

                        g.SetColor(0, 0, 0);
						// Trend badges show only in mode 0. A trending kind blinks on a 30-frame
						// cycle, showing for 15 frames, and its first display sets
						// first_trend_draw to 30 when that value is 0.
						if (GetNowMode() == 0)
						{
							int trend_id = data.Shelf.GetShelfMaterialDrawID(((data.Material)GameForm.availMain_.ElementAt(i)).id_);
	                        if (data.Sweets.CheckTrendOkashiKind(trend_id) == true)
	                        {
	                            if (frame_ / 15 % 2 == 0)
	                            {
	                                main.AppData.resCom_.seb[89].Draw(g, tiMenu + 65 + 40 + 18 + 3, 34 + Y_COUNTER_SIZE * iy - 4 + 4 + listY2 + 2, main.AppData.resCom_.img);
	                                if (first_trend_draw == 0)
	                                {
	                                    first_trend_draw = 30;
	                                }
	                            }
						    }
						}

                        // 所持数
                        if (GetNowMode() == 0 && ((data.Material)GameForm.availMain_.ElementAt(i)).id_ != 0 && ((data.Material)GameForm.availMain_.ElementAt(i)).id_ != 2)
                        {
                            // Maps a material id to a kind-item index for GameForm.GetKindItem;
                            // for example, id 21 gives 43. An id that is not listed leaves t1 at
                            // 0.
                            int t1 = 0;
                            switch (((data.Material)GameForm.availMain_.ElementAt(i)).id_)
                            {
                            case  2: t1 = 41; break;
                            case  1: t1 = 42; break;
                            case 21: t1 = 43; break;
                            case 29: t1 = 44; break;
                            case 30: t1 = 45; break;
                            case 34: t1 = 46; break;
                            case 35: t1 = 47; break;
                            case 40: t1 = 48; break;
                            case 41: t1 = 49; break;
                            case 42: t1 = 50; break;
                            case 43: t1 = 51; break;
                            case 44: t1 = 52; break;
                            case 45: t1 = 53; break;
                            case 46: t1 = 54; break;
                            case 47: t1 = 55; break;
                            case 48: t1 = 56; break;
                            case 49: t1 = 57; break;
                            case 50: t1 = 58; break;
                            case 51: t1 = 59; break;
                            case 52: t1 = 60; break;
                            case 53: t1 = 61; break;
                            case 54: t1 = 62; break;
                            case  5: t1 = 63; break;
                            case  6: t1 = 64; break;
                            case 39: t1 = 65; break;
                            }
                            int tCount = GameForm.GetKindItem(t1);

                            // The Japanese layout places frame 10 before the number and frame 11
                            // after it. Other languages move frame 10 right by 12 px and the
                            // number by 10 px, and leave out frame 11.
                            if (MyFormBase.Jp() == true)
                            {
                                main.AppData.resCom_.DrawSeb(g, tiMenu + 65 + 146 - 8 - 1, 34 + Y_COUNTER_SIZE * iy - 4 + 4 + listY2 + 5, 266, 10);
                                apdat_.DrawNumImage(g, 266, tCount, tiMenu + 65 + 146 + 15 - 1 - 1, 34 + Y_COUNTER_SIZE * iy - 4 + 4 + listY2 + 5, 4);
                                main.AppData.resCom_.DrawSeb(g, tiMenu + 65 + 146 - 8 - 1, 34 + Y_COUNTER_SIZE * iy - 4 + 4 + listY2 + 5, 266, 11);
                            }
                            else
                            {
                                main.AppData.resCom_.DrawSeb(g, tiMenu + 65 + 146 - 8 - 1 + 12, 34 + Y_COUNTER_SIZE * iy - 4 + 4 + listY2 + 5, 266, 10);
                                apdat_.DrawNumImage(g, 266, tCount, tiMenu + 65 + 146 + 15 - 1 - 1 + 10, 34 + Y_COUNTER_SIZE * iy - 4 + 4 + listY2 + 5, 4);
                            }
                        }

                        // The cursor and decide-effect rules match the topping list, with
                        // listMainNow_ used as the selection base.
                        if (CantSelectNowIs() == false && i - listMainNow_ == select_ && dendou_eat_wait == false && CheckNunoFullOpen() == true && okashiSetWaitAdvance_ == false && okashiSetWait_ == false && NoRestTopping() == false)
                                {
                                    main.AppData.resCom_.DrawSeb(g, NUNO_X + tiMenu + frame_ / 4 % 2 + 55 - 79, 
                                        NUNO_SET + Y_COUNTER_SIZE * iy + 6 + 2
                                        , 7);
                                    if (readyToDecide_)
                                    {
                                        SetEffect(NAME_X + tiMenu - 50, 29 + Y_COUNTER_SIZE * (iy) + listY2);
                                    }
                                }

                        // キャンセル表示
                        if (CantSelectNowIs())
                        {
                            main.AppData.resCom_.seb[256].Draw(g, NAME_X - 50, 29 + Y_COUNTER_SIZE * (iy) + listY2, main.AppData.resCom_.img);
                        }

                        iy++;
                    }
                }
                g.ClearClip();

                DrawEffect(g);

                // スクロールの設定
                SetScrollSetting(g);

				int xbum = g.GetOriginX();
       			int ybum = g.GetOriginY();
                g.SetOrigin(xbu, ybu);
				if (resultNow_ == false && NoRestTopping() == false) {
					apdat_.DrawScaledVerticalScroll2(GetNowScale(), g, SM_SIZE_Y, listY, scroll_flame,
					                                 MAX_LISTY_HEIGHT,
					                                 listMainNow_, GameForm.availMain_.Size() - 2, listShowAmount_);
				}
                g.SetOrigin(xbum, ybum);
            }

            // 特別トッピング
            if (selectCategory_ == 3)
            {
                // The special-topping list does not touch notUseBigMaterial, so that flag keeps
                // whatever value was last written elsewhere.
                for (int i = scrollValue_; i < (scrollValue_ + listShowAmount_) + 2; i++)
                {
                    if (i >= GameForm.availSauce_.Size())
                    {
                        // 空白
                        main.AppData.resCom_.seb[36].Draw(g, NAME_X - 50, 29 + Y_COUNTER_SIZE * (i) + listY2, main.AppData.resCom_.img);
                    }
                    else
                    {
                        int tiMenu = 0;
                        if (i - listSauceNow_ == select_)
                        {
                            tiMenu = -6;
                            if (resultNow_ || dendou_eat_wait
								|| CheckNunoFullOpen() == false)
                            {
                                tiMenu = 0;
                            }
                            g.SetColor(0, 0, 0);
                            if (okashiSetWaitAdvance_ == false && okashiSetWait_ == false && dendou_eat_wait == false && CheckNunoFullOpen() == true)
                            {

                            }
                            else
                            {
                                tiMenu = 0;
                            }
                            if (CantSelectNowIs())
                            {
                                tiMenu = 0;
                            }

                        }

                        int X_org = g.GetOriginX();
                        int Y_org = g.GetOriginY();
                        g.SetOrigin(xbu, ybu);
                        // Under the same conditions that show the item preview in the other lists,
                        // this list shows the sparkle sprite at the pour spot instead, bobbing
                        // with check_y.
                        if (data.Sweets.GetInstance().haveMaterial_.Size() != 0 && NoRestTopping() == false && endPrepare_ == false && okashiSetWait_ == false && okashiSetWaitAdvance_ == false && dendou_eat_wait == false && CheckNunoFullOpen() == true && i - listSauceNow_ == select_)
                        {
                            int xOkashi = (123 - main.AppData.resMaterial_.img[((data.Material)GameForm.availSauce_.ElementAt(i)).imgId_].GetWidth()) / 2;
                            int yOkashi = 42 - main.AppData.resMaterial_.img[((data.Material)GameForm.availSauce_.ElementAt(i)).imgId_].GetHeight() - ADJ_OKASHI_Y + check_y + FALL_Y_ZURE;
                            main.AppData.resEffect_.DrawSeb(g, 53 + 13, check_y + 33 + black_sebun, 8, 0); // -> キラキラ
                        }
                        g.SetOrigin(X_org, Y_org);

                        if (select_ >= GameForm.availSauce_.Size())
                        {
                            select_ = 0;
                        }
                        tempMaterialList_ = (data.Material)GameForm.availSauce_.ElementAt(select_);

                        main.AppData.resCom_.seb[33].Draw(g, NAME_X + tiMenu - 50, 29 + Y_COUNTER_SIZE * (iy) + listY2, main.AppData.resCom_.img);

                        // 使用済の素材には「used」アイコンを描く
                        if (((data.Material)GameForm.availSauce_.ElementAt(i)).used_)
                        {
                            main.AppData.resCom_.seb[226].Draw(g, NAME_X + tiMenu - 50, 29 + Y_COUNTER_SIZE * (iy) + listY2, main.AppData.resCom_.img);
                        }

                        nowSelectMaterialSweet_ = tempMaterialList_.sweet_;
                        nowSelectMaterialTex_ = tempMaterialList_.tex_;
                        nowSelectMaterialSweet_ += GetProductionSkillAffect(0);
                        nowSelectMaterialTex_ += GetProductionSkillAffect(1);
                        data.Sweets.GetInstance().CopySweets(tempSweets);
                        tempSweets.AddMaterial(((data.Material)GameForm.availSauce_.ElementAt(i)).id_);
                        int can = tempSweets.CheckDecolateComp(true, false, (data.Material)GameForm.availSauce_.ElementAt(i));

                        nowSelectMaterilCost_ = ((data.Material)GameForm.availSauce_.ElementAt(i)).cost_;

                        if (i - listSauceNow_ == select_ && okashiSetWaitAdvance_ == false && okashiSetWait_ == false && dendou_eat_wait == false && CheckNunoFullOpen() == true && NoRestTopping() == false)
                        {
                            if (resultNow_ || dendou_eat_wait || CheckNunoFullOpen() == false)
                            {
                                tiMenu = 0;
                            }
                            if (CantSelectNowIs())
                            {
                                tiMenu = 0;
                            }
                            g.SetColor(main.AppData.COLOR_MENU_SELECT_FILL);
                            if (CantSelectNowIs() == false)
                            {
                                if (readyToDecide_ == true)
                                {
                                    g.FillRect((int)(NUNO_X - 8), (int)(33 + Y_COUNTER_SIZE * (iy) + listY2), (int)HANT_X, (int)16);
                                }
                                else
                                {
                                    g.SetColor(255, 190, 60);
                                    g.DrawRect((int)(NUNO_X - 8), (int)(33 + Y_COUNTER_SIZE * (iy) + listY2), (int)HANT_X, (int)16);
                                }
                            }
                        }

                        // 進化検索
                        DrawEvolveInfo(g, (data.Material)GameForm.availSauce_.ElementAt(i), NAME_X + tiMenu - 54 + 100 - 14 + 14, 31 + iy * Y_COUNTER_SIZE + 7 - 7 + listY2);

                        int icon_on = 0;
                        main.AppData.resBox_.DrawSeb(g, NUNO3_X + 3 + tiMenu, NUNO3_Y + 3 + Y_COUNTER_SIZE * iy + listY2, 1, 2);

                        data.Material posTuk_ = (data.Material)GameForm.availSauce_.ElementAt(i);
                        int draw_tuk_x = NUNO3_X + 3 + tiMenu + 6;
                        int draw_tuk_y = NUNO3_Y + 3 + Y_COUNTER_SIZE * iy + listY2 - 6;
                        if (posTuk_.item_use_amount > 0)
                        {
                            if (posTuk_.item_use_amount >= 10)
                            {
                                main.AppData.resCom_.DrawSeb(g, draw_tuk_x - 11, draw_tuk_y, 237, 10);
                                main.AppData.GetInstance().DrawNumImage(g, 237, posTuk_.item_use_amount, draw_tuk_x, draw_tuk_y, 2); 
                            }
                            else
                            {
                                main.AppData.resCom_.DrawSeb(g, draw_tuk_x - 4 - 4, draw_tuk_y, 237, 10);
                                main.AppData.GetInstance().DrawNumImage(g, 237, posTuk_.item_use_amount, draw_tuk_x + 1, draw_tuk_y, 2); 
                            }
                        }

                        g.SetColor(0, 0, 0);

                        if (CantSelectNowIs() == false && i - listSauceNow_ == select_ && dendou_eat_wait == false && CheckNunoFullOpen() == true && okashiSetWaitAdvance_ == false && okashiSetWait_ == false && NoRestTopping() == false)
                                {
									main.AppData.resCom_.DrawSeb(g, NUNO_X + tiMenu + frame_ / 4 % 2 + 55 - 79, 
                                        NUNO_SET + Y_COUNTER_SIZE * iy + 6 + 2,
                                        7);
                                    if (readyToDecide_)
                                    {
                                        SetEffect(NAME_X + tiMenu - 50, 29 + Y_COUNTER_SIZE * (iy) + listY2);
                                    }
                                }

                        // キャンセル表示
                        if (CantSelectNowIs())
                        {
                            main.AppData.resCom_.seb[256].Draw(g, NAME_X - 50, 29 + Y_COUNTER_SIZE * (iy) + listY2, main.AppData.resCom_.img);
                        }

                        iy++;
                    }
                }
                g.ClearClip();

                DrawEffect(g);

                // スクロールの設定
                SetScrollSetting(g);

				int xbum = g.GetOriginX();
		     	int ybum = g.GetOriginY();
                g.SetOrigin(xbu, ybu);
				if (resultNow_ == false && NoRestTopping() == false) {
					apdat_.DrawScaledVerticalScroll2 (GetNowScale(), g, SM_SIZE_Y, listY, scroll_flame,
					                                  MAX_LISTY_HEIGHT,
					                                  listSauceNow_, GameForm.availSauce_.Size () - 2, listShowAmount_);
				}
				g.SetOrigin(xbum, ybum);

            }

            // バイト
            if (selectCategory_ == 4)
            {
                // The clerk list is a fixed six slots read from clerkManage_; a slot holding −1 is
                // drawn as an empty plate.
                for (int i = 0; i < 6; i++)
                {
                    if (GameForm.clerkManage_[i] == -1)
                    {
                        // 空白
                        main.AppData.resCom_.seb[36].Draw(g, NAME_X - 50, 29 + Y_COUNTER_SIZE * (i) + listY2, main.AppData.resCom_.img);
                    }
                    else
                    {
                        int tiMenu = 0;
                        // clerkManage_ holds 1-based positions, so slot value 1 reads clerk_
                        // element 0.
                        game.Human ge = (game.Human)(GameForm.clerk_.ElementAt(GameForm.clerkManage_[i] - 1));

                        // The selected clerk's plate moves 6 px left, and its 80×13 highlight is
                        // drawn before tiMenu becomes −6, so only the head picks up the shift.
                        if (selectClerk_ == i)
                        {
                            main.AppData.resCom_.seb[33].Draw(g, NAME_X + tiMenu - 50 - 6, 29 + Y_COUNTER_SIZE * (i) + listY2, main.AppData.resCom_.img);
                        }
                        else
                        {
                            main.AppData.resCom_.seb[33].Draw(g, NAME_X + tiMenu - 50, 29 + Y_COUNTER_SIZE * (i) + listY2, main.AppData.resCom_.img);
                        }

                        if (selectClerk_ == i)
                        {
                            g.SetColor(main.AppData.COLOR_MENU_SELECT_FILL);
                            g.FillRect((int)(NUNO_X + tiMenu - 8), (int)(NUNO_SET + Y_COUNTER_SIZE * (i) - 2 - 1 + listY2 + 3), 80, 13);
                            tiMenu = -6;
                        }

                        g.SetColor(0, 0, 0);

                        // The character drawn is the entry of GameForm.charas_ at the clerk's id_.
                        data.Character posChara_ = (data.Character)GameForm.charas_.ElementAt(ge.id_);
                        posChara_.DrawHead(g, NUNO_X + tiMenu - 10 + 1, NUNO_SET + Y_COUNTER_SIZE * (i) + 26 - 2 + listY2, 2, false, 0);

                    }
                }
            }

            // Returns to the unscrolled origin and removes any clip before the layers that follow.
            g.SetOrigin(xbu, ybu);
            g.ClearClip();

            // Pushes a talk-and-clerk sub form on every Draw in which OverHeight_ equals 1.
            if (data.Sweets.GetInstance().OverHeight_ == 1)
            {
                kairo.unity.form.FormBase pos = form.SubForm.MakeTalkAndClerkForm(string.Empty);
                Push(pos);
            }

            // Records the unscrolled origin; the end of the method sets the origin back to these
            // values.
            int Xscroll_s_ = g.GetOriginX();
            int Yscroll_s_ = g.GetOriginY();

            DrawEvolvedSmoke(g);
            DrawSetKind(g);
            
            DrawSweetTex(g);
            DrawStatusNewRecord(g);

            if (kairo.common.cfg.Config.DEBUG && GameForm.debugDraw_)
            {
                apdat_.DebugDraw(g);
            }
            
            /* 同伴モード描画 */
            if (mode_ == 1 || mode_ == 2)
            {
		        DrawDendouUpBack(g);
		        DrawDendouUpEffect(g);

                // The full-gauge animation plays only when the gauge reaches DENDOU_GAUGE_MAX; it
                // cycles through four frames, each held 2 frames.
                if (dendou_manzoku_gauge >= DENDOU_GAUGE_MAX)
                main.AppData.resEffect_.DrawSeb(g, (int)(0), (int)(29 + Y_ADJUST[11]), 73, (frame_/2) % 4);
	            // The clip from x 2 to 122 keeps the character inside the left panel; the manzoku
	            // gauge uses a clip that starts at 0.
	            g.SetClip(2, 0, 120, 240);

                D_Chara_1.DendouDraw(g);
                g.SetClip(0, 0, 122, 240);
                DrawManzokuGauge(g);
                g.ClearClip();
                DrawScreenNuno(g);
                D_Chara_1.DrawEffectBurstDendou(g);
                g.SetClip(2, 0, 120, 240);
                // The like-fire amount is computed once and passed to DrawDendouFire inside the
                // same clip.
                int Like_Fire_Amount_ = D_Chara_1.CulcLikeFireAmount();
                D_Chara_1.DrawDendouFire(g, Like_Fire_Amount_);
                g.ClearClip();
                // Mode 2 draws the survival score, and mode 1 draws the companion info over the
                // back layer drawn earlier.
                if (mode_ == 2)
                {
                    DrawSurvivalScore(g);
                }
                if (mode_ == 1)
                {
                    DrawDendouInfo(g);
                }
                // Crops image 363 to a 122×19 strip at the panel row.
                g.SetClip(54, (198 + Y_ADJUST[16]), 122, 19);
    	        g.DrawImage(main.AppData.resCom_.img[363], 54, (198 + Y_ADJUST[16]));
                g.ClearClip();

                // The three fireworks layers and the burst medal are drawn after the clipped
                // parts, so they can cross the panel edges.
                D_Chara_1.DrawHanabi(g);
                D_Chara_1.DrawSpecialHanabi(g);
                D_Chara_1.DrawDendouUpHanabi(g);
                if (mode_ == 1)
                {
                    DrawDendouJudgeOrder2(g);
                }
                DrawBurstMedal(g);
            }

            /* 同伴モード描画 */
            if (mode_ == 1 || mode_ == 2)
            {
                // Mini icons appear only when more than one material is held and the bottom strip
                // has started sliding in. Their x works out to 125 − bottom_slide_x, so they slide
                // left as the value grows.
                if (temp_sweets.haveMaterial_.Size() > 1 && bottom_slide_x > 0)
                {
                    g.SetClip(2, 0, 120, 240);
                    if (eraseDendouSweets_ == false)
                    {
                        // normal_on turns false when any held material has genre_ 3. While
                        // eraseDendouSweets_ is set, the icons are drawn with true whatever the
                        // materials are.
                        bool normal_on = true;
                        for (int i2 = 0; i2 < temp_sweets.haveMaterial_.Size(); i2++)
                        {
                            if (((data.Material)temp_sweets.haveMaterial_.ElementAt(i2)).genre_ == 3) // 特別なトッピング
                            {
                                normal_on = false;
                            }
                        }

                        temp_sweets.DrawMiniIcon(g, 121 - bottom_slide_x + 3 + 1, 187 + Y_ADJUST[16] + 2, normal_on);
                    }
                    else
                    {
                        temp_sweets.DrawMiniIcon(g, 121 - bottom_slide_x + 3 + 1, 187 + Y_ADJUST[16] + 2, true);
                    }
                    g.ClearClip();
                }
            }

            if (mode_ == 2)
            {
    
                DrawSurvivalTime(g);
            }
            // The combo count, the margin fill and, in mode 2, the survival time are drawn in
            // every mode after the companion layers.
            DrawComboAmount(g);

            DrawYohaku(g); // 余白

            // バックバッファに描画
            g = backup;
            VIEW_W = backup_vw;
            VIEW_H = backup_vh;
            // The second SetOrigin replaces the first, so the origin ends at the unscrolled values
            // recorded after the list.
            g.SetOrigin(backup_org_x, backup_org_y);
            g.SetOrigin(Xscroll_s_, Yscroll_s_);

            // 特殊描画


            if (mode_ == 0 || mode_ == 1)
            {
                // In modes 0 and 1, the combo popup is clipped to a 124×30 strip starting at 29 +
                // Y_ADJUST[11].
                g.SetClip(0, 29 + Y_ADJUST[11], 124, 30);
                data.Sweets.GetInstance().DrawComboPopup(g, 28 + 0 + Y_ADJUST[12]);
                g.ClearClip();
            }
            if (mode_ == 1)
            {
                DrawUpHanabiEffectAll(g);	
	            DrawUpEffectAll(g);
            }
            // Calorie and appearance-up numbers and the list strings are drawn last inside the GL
            // batch, over everything above.
            DrawCalory(g);
            DrawUpAppearance(g, 44);
            DrawListString(g);

            // Closes the GL batch; the topping info, the large-dish notice, the manzoku forecast
            // and the speech balloons that follow are drawn after it.
            g.EndGLRender(false);
            DrawNowToppingInfo(g);
            DrawUseLargeDishOnly(g);
            DrawManzokuYosou(g);
            D_Chara_1.DrawDendouFukidashiAll(g);

            // Registers touch id 5 over a 90×80 area at (15, 40) with zero margins.
            surface.GameView.AddTouch(g, 5, 15, 40, 90, 80,
				11, TouchOption.Create(4).Margin(0, 0, 0, 0));
            /* ボタンのドラッグを有効に*/
            g.SetOrigin(backup_org_x, backup_org_y);
            // While invalidTouchArrow_ is set, an extra id-17 drag strip covers the right 23 px (x
            // 217 to 240) over the full view height.
            if (invalidTouchArrow_ == true)
            {
                surface.GameView.AddTouch(g, 17, 217 ,VIEW_Y, 23, VIEW_H, 0, TouchOption.Drag(1, 1));
			}
        }
    }
}
