/*
 * Draws one frame of a SubForm and picks what to render from type_: item-use and sales-log panels,
 * a message window with centred selectable buttons, a conversation window whose speaker portrait
 * comes from humanCharaIndex_, shop menus, and otherwise _draw2. Static flags such as
 * moveMenuNow_, salesLogNow_ and itemAmountSelect_ are shared by every SubForm instance, and they
 * decide which overlays are stacked and where the origin sits. Drawing also registers touch areas
 * through GameView.AddTouch, so this frame's touch regions match what was drawn. Before the
 * closing make-point and medal overlays, the origin is reset to (0,0).
 */
using kairo.unity.ui;
using main;
using surface;
using kairo.unity.form;
using kairo.common.cfg;
using java.util;
using kairo.unity.surface;
using game;
using data;
using kairo.common;
using kairo.unity.util;
using java;

namespace form
{
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		/// <summary>
		/// humanCharaIndex_ value that makes the conversation window draw the player's own avatar
		/// instead of a character from GameForm.charas_.
		/// </summary>
		public const int HUMAN_ID_MYSELF=131;
	
		/// <summary>
		/// When true and TAPJOY_ENABLE is on, the message window (types 1, 2, 7) also draws the
		/// free-ticket button below the dialog.
		/// </summary>
		public bool tapjoyDaialog_;
		
		/// <summary>
		/// Value of select_ that marks the free-ticket button as highlighted. It is far above any
		/// button index, so it never collides with one.
		/// </summary>
		public const int tapjoySelectKey_=5555;
		public const int TYPE_MAKING_CLERK=57;
		public const int TYPE_MOVE_SALES_PAST_LOG=72;
		public const int TYPE_ITEM_USE_CLERK=77;
		public const int TYPE_INTERIOR_SELECT_KADAN=81;
		public const int TYPE_INTERIOR_SELECT_HASHIRA=84;
		public const int TYPE_KYOUKA_RECIPE=98;
		public const int TYPE_CHARA_MAKE_UPPER=112;
		public const int TYPE_CHARA_MAKE_LOWER=113;
		
		public const int TYPE_TAP_JOY=120;
		public const int TYPE_CHECK_VERSION=121;
		public const int TYPE_SCREEN_SHOT_BONUS_GET=122;
		
		/// <summary>
		/// Dispatch key for _draw: each value selects a panel layout, and values not handled here
		/// fall through to _draw2.
		/// </summary>
		public int type_;
		
		/// <summary>
		/// Default tab-separated button pair. If the first two labels differ from it, the button
		/// spacing is widened by 15.
		/// </summary>
		public const string BUTTONSTR_HAI_IIE="はい\tいいえ";
		/// <summary>
		/// While true, _draw returns at once and nothing is drawn.
		/// </summary>
		public bool untilActiveHide_=false;
		/// <summary>
		/// Index of the highlighted button. In type 0, a value of 0 or -1 freezes the player's
		/// avatar on frame 0.
		/// </summary>
		private int select_;
		private int loopCounter_;
		private int frame_;
		private kairo.unity.ui.TextLayout textLay_;
		private string[] selectButtons_;
		private string text_;
		private string insteadName_;
		public int humanCharaIndex_;
		/// <summary>
		/// For type 7, buttons are drawn only when this equals 2.
		/// </summary>
		private int saveState_=0;
		/// <summary>
		/// Any positive value suppresses drawing entirely.
		/// </summary>
		public int wait_=0;
		public int VIEW_X=0;
		public int VIEW_Y=0;
		/// <summary>
		/// Height of the item-use panel (seb 288), used to centre it vertically.
		/// </summary>
		public const int ITEM_USE_WINDOW_H=273;
		
		public int VIEW_W;
		public int VIEW_H=0;
		
		/// <summary>
		/// When non-zero, or while itemAmountSelect_ is set, the item-use panels show their
		/// alternate frame (1 or 3).
		/// </summary>
		public static int useItemEffectFrame_;
		public static bool thisLogIsNowMove_;
		public static bool drawMoveSaleWindow_;
		public static bool drawMoveSaleWindow_noitem_;
		public static bool salesLogNow_;
		public static bool selectHumanIsClerk_;
		public static int back_black_special;
		public static bool itemAmountSelect_;
		public static bool moveMenuNow_;
		
		private void _draw(kairo.unity.ui.Graphics g)
		{
			// A suppressed form draws nothing and registers no touch areas this frame.
			if (this.untilActiveHide_ || this.wait_ > 0) {
				return;
			}
			// A non-menu form that is not on top still draws when the top form has id 4 and is a
			// menu, or has the same type_. Otherwise it is hidden behind the top form.
			if (!this.IsMenu() && !MyFormBase.apdat_.IsTopForm(this)) {
				kairo.unity.form.FormBase top = formMan_.GetTopForm();
				if (top.GetId() != 4) {
					return;
				}
				SubForm subf = (SubForm)top;
				if (!subf.IsMenu() && subf.type_ != this.type_) {
					return;
				}
			}
			kairo.unity.ui.Font font = g.GetFont(null);
			if (this.type_ == 44 || this.type_ == 65 || this.type_ == 29 || this.type_ == SubForm.TYPE_ITEM_USE_CLERK) {
				// First-use hints use GameForm.flag_list slots 122 (clerk) and 121 (material). The
				// flag is set once the talk form is pushed, so each hint shows only once.
				if (this.type_ == SubForm.TYPE_ITEM_USE_CLERK && SubForm.itemAmountSelect_ && !GameForm.flag_list[122]) {
					this.Push(MakeTalkForm("店員をｱｲﾃﾑ強化ですね。どんどん強化して成長させていきましょう!!\t立派な店員になれば、年末の店員アワードで優勝も狙えちゃうかもしれません。"));
					GameForm.flag_list[122] = true;
					return;
				}
				if (this.type_ == 29 && SubForm.itemAmountSelect_ && !GameForm.flag_list[121]) {
					this.Push(MakeTalkForm("食材をｱｲﾃﾑ強化ですね。<br>一気にたくさん使うほど、経験値にボーナスがつくとの噂です。\t中には甘さや食感まで変えてしまうｱｲﾃﾑもあるとか…\t食材のレベルが上がるとｱｲﾃﾑで変更できる甘さや食感の上限も変わりますよ。"));
					GameForm.flag_list[121] = true;
					return;
				}
				int uh = view_.GetGameHeight() - 24;
				// VIEW_W and VIEW_H span from VIEW_X/VIEW_Y to the game edge. Type 44 uses them to
				// centre its window and to size its touch area.
				this.VIEW_W = view_.GetGameWidth() - this.VIEW_X;
				this.VIEW_H = view_.GetGameHeight() - this.VIEW_Y;
				
				UnityEngine.RenderTextureFormat rtf = UnityEngine.RenderTextureFormat.RGB565;
				int old_width = view_.GetGameWidth() * 100 / 60 + 1;
				int old_height = view_.GetGameHeight() * 100 / 60 + 1;
				Graphics back_g = g;
				int back_VIEW_W = VIEW_W;
				int back_VIEW_H = VIEW_H;
				this.VIEW_W = view_.GetGameWidth() - this.VIEW_X;
				this.VIEW_H = view_.GetGameHeight() - this.VIEW_Y;
				if (this.type_==29){
					int oo_x = g.GetOriginX ();
					int oo_y = g.GetOriginY ();
					// Centres the 273-high panel vertically and clamps at 0 on short screens. For
					// example, a height of 320 gives (320-273)/2 = 23, and a height of 250 gives a
					// negative value that becomes 0.
					int yp = (view_.GetGameHeight() - ITEM_USE_WINDOW_H) / 2;
					if (yp < 0) {
						yp = 0;
					}
					g.SetOrigin (0f, (float)yp);
					if (SubForm.useItemEffectFrame_ != 0 || SubForm.itemAmountSelect_) {
						AppData.resCom_.DrawSeb (g, 0f, 0f, 288, 1);
					} else {
						AppData.resCom_.DrawSeb (g, 0f, 0f, 288, 0);
					}
					// Restores the saved graphics, view size and origin so that the later shared
					// overlays are not offset by the panel shift.
					g = back_g;
					VIEW_W = back_VIEW_W;
					VIEW_H = back_VIEW_H;
					g.SetOrigin ((float)oo_x, (float)oo_y);
				}
				
				if (this.type_==SubForm.TYPE_ITEM_USE_CLERK){
					int oo_x = g.GetOriginX ();
					int oo_y = g.GetOriginY ();
					int yp = (view_.GetGameHeight() - ITEM_USE_WINDOW_H) / 2;
					if (yp < 0) {
						yp = 0;
					}
					g.SetOrigin (0f, (float)yp);
					// Clerk item-use uses frames 3/2 of seb 288, while type 29 uses frames 1/0 for
					// the same two states.
					if (SubForm.useItemEffectFrame_ != 0 || SubForm.itemAmountSelect_) {
						AppData.resCom_.DrawSeb (g, 0f, 0f, 288, 3);
					} else {
						AppData.resCom_.DrawSeb (g, 0f, 0f, 288, 2);
					}
					g = back_g;
					VIEW_W = back_VIEW_W;
					VIEW_H = back_VIEW_H;
					g.SetOrigin ((float)oo_x, (float)oo_y);
				}
				
				if (this.type_ == 44) {
					// The 240x240 sampling window is centred in the view.
					this.DrawConcourSamplingWindow (g, (this.VIEW_W - 240) / 2, (this.VIEW_H - 240) / 2);
					this.DrawConcourStringOnly (g);
					// On the first touch, the drag area covers a huge rectangle (-1000 to 1000)
					// with flag 40. Later frames limit it to the view rectangle.
					if (view_.CheckFirstTouch(17)) {
						GameView.AddTouch (g, 17, -1000, -1000, 2000, 2000, 0, TouchOption.Drag (1, 1).Flag (40));
					} else {
						GameView.AddTouch (g, 17, this.VIEW_X, this.VIEW_Y, VIEW_W, VIEW_H, 0, TouchOption.Drag (1, 1));
					}
				}
				if (this.type_ == 65) {
					int oo_x = g.GetOriginX ();
					int oo_y = g.GetOriginY ();
					int tly = (view_.GetGameHeight() - 240) / 2;
					// Here the origin is set positive (tly), like the other panels, which shift
					// it positive by the same kind of centring offset.
					g.SetOrigin (0f, tly);
					if (SubForm.moveMenuNow_) {
						DrawMoveSalesLog (g);
					} else {
						DrawMoveSalesLog (g);
					}
					DrawMoveSalesLogStringOnly (g);	// the rows' texts (as types 0/1 draw them over the log)
					if (SubForm.moveMenuNow_) {
						DrawMoveSalesMenu (g);	// the menu soft label 43 opens, over the rows (its choices: SubForm.MoveSaleLogUpdate.cs)
					}
					g = back_g;
					VIEW_W = back_VIEW_W;
					VIEW_H = back_VIEW_H;
					g.SetOrigin ((float)oo_x, (float)oo_y);
				}
			}
			if (this.type_ == 1) {
				// Comparing the exact start-move-sale prompt text sets back_black_special to 1
				// only once, while it is still 0.
				if (text_ == "移動販売を開始しますか？" && SubForm.back_black_special == 0) {
					SubForm.back_black_special = 1;
				}
				// During the move menu, the sales log, its texts, the top bar (unless
				// thisLogIsNowMove_) and a black screen are drawn under the dialog at the current
				// origin.
				if (SubForm.moveMenuNow_) {
					DrawMoveSalesLog (g);
					DrawMoveSalesLogStringOnly (g);
					if (!SubForm.thisLogIsNowMove_) {
						DrawMoveSaleTopBar (g);
					}
					DrawScreenBlack (g);
				}
				if (SubForm.drawMoveSaleWindow_ || SubForm.drawMoveSaleWindow_noitem_) {
					DrawMoveOrderSelect (g, false);
				}
			}
			if (this.type_ == 1 || this.type_ == 7 || this.type_ == 2) {
				int ox = g.GetOriginX ();
				int oy = g.GetOriginY ();
				// The dialog is centred vertically in a 240-high area during the move menu, and
				// the original origin is restored at the end of this branch.
				if (SubForm.moveMenuNow_) {
					int yp = (view_.GetGameHeight() - 240) / 2;
					g.SetOrigin (0f, yp);
				}
				MyFormBase.apdat_.DrawWindow (g, 210, 110, 0, "メッセージ");
				if (MyFormBase.Jp ()) {
					MyFormBase.apdat_.DrawBox (g, 26, 90, 213, 148);
				} else {
					MyFormBase.apdat_.DrawBox (g, 21, 90, 218, 148);
				}
				if (text_ != null) {
					kairo.unity.ui.TextLayout.Draw (g, text_, 26, 105, 187, 32, Graphics.GetColorOfRGB (6, 6, 6), 6, 34);
				}
				if (this.type_ != 7 || this.saveState_ == 2) {
					// max is the widest label plus 2 pixels. It sets the width of the highlight
					// and of each touch rectangle (max+10).
					int max = 0;
					for (int i = 0; i < this.selectButtons_.Length; i++) {
						int tx = font.StringWidth (this.selectButtons_ [i]);
						if (max < tx) {
							max = tx;
						}
					}
					max += 2;
					int x = 65;
					if (this.selectButtons_.Length > 1) {
						string[] bb = kairo.unity.util.StringUtil.Split (BUTTONSTR_HAI_IIE, "\t");
						if (!bb [0].Equals (this.selectButtons_ [0]) || !bb [1].Equals ( this.selectButtons_ [1])) {
							x += 15;
						}
					}
           			for (int i = 0; i < this.selectButtons_.Length; i++) {
						// Buttons are spread symmetrically around x=120. With two buttons and
						// spacing 65, the offset is 65/2 = 32, so they sit at 88 and 153. With
						// custom labels the spacing is 80, giving 80 and 160.
						int buttonX = 120 - (this.selectButtons_.Length - 1) * x / 2 + i * x;
						if (i == this.select_) 
						{
							g.SetColor (249,145,156);
							g.FillRect (buttonX - max / 2 - 5, 154, max + 10, 14);
						}
						g.SetColor (Graphics.GetColorOfRGB (7,7,7));
						g.DrawString (this.selectButtons_ [i], buttonX, 155, 2);
						if (this.selectButtons_.Length == 1) {
							// A single button registers touch 2 without a rectangle. Multiple
							// buttons each register a rectangle whose touch value has the button
							// index i ORed into its low bits.
							GameView.AddTouch (2);
						} else {
							GameView.AddTouch (g, 2, buttonX - max / 2 - 5, 154, max + 10, 14, 131072 | i);//会話ウィンドウ選択肢
						}
					}
				}
				if (cfg.MyConfig.TAPJOY_ENABLE && tapjoyDaialog_) {
					int tjy = 194;
					int tjx = 30;
					int tjw = 100;
					int tjh = 28;
					string str = "無料でﾁｹｯﾄGET!";
					AppData.resCom_.DrawSeb (g, tjx, tjy, 362, 2);
					// Frame 3 is drawn over frame 2 as the highlighted state.
					if (this.select_ == SubForm.tapjoySelectKey_) {
						AppData.resCom_.DrawSeb (g, tjx, tjy, 362, 3);
					}
					g.DrawString (str, 120, tjy + 8, 2);
					// The touch area is 200 wide (tjw*2), starting at x=15, and adds margins
					// around the button.
					GameView.AddTouch (g, 2, 15, tjy, tjw * 2, tjh, 136627, TouchOption.Create (4).Margin (10, 18, 10, 10));
				}
				if (SubForm.moveMenuNow_) {
					g.SetOrigin (ox, oy);
				}
			} else if (this.type_ == 3) { //ショップ
				// The shop draws its medal info and menu inside one GL render block.
				g.BeginGLRender (true);
				DrawMedalInfo (g, 0, 0);
				DrawMenu (g, 0);
				g.EndGLRender (false);
			} else if (this.type_ == 60) { //ローンチャージ
				DrawMenu (g, 1);
			} else if (this.type_ == 4) { //ショップ詳細情報
				DrawMenu (g, 1);
				GameView.AddTouch (4, 22, TouchOption.Create (2));
			} else if (this.type_ == 0) {
				int ox = g.GetOriginX ();
				int oy = g.GetOriginY ();
				
				if (SubForm.moveMenuNow_) {
					DrawMoveSalesLog (g);
					DrawMoveSalesLogStringOnly (g);
					if (!SubForm.thisLogIsNowMove_) {
						DrawMoveSaleTopBar (g);
					}
					DrawScreenBlack (g);
					// The log overlays are drawn before this origin shift, so only the
					// conversation window is centred.
					int yp = (view_.GetGameHeight() - 240) / 2;
					g.SetOrigin (0f, yp);
				}
				if (SubForm.drawMoveSaleWindow_) {
					DrawMoveOrderSelect (g, false);
				}
				MyFormBase.apdat_.DrawWindow (g, 204, 132, 0, "会話ウィンドウ");
				MyFormBase.apdat_.DrawBox (g, 26, 81, 213, 158);
				AppData.resCom_.seb [8].Draw (g, 170, 155, AppData.resCom_.img);
				textLay_.Draw (g, 36, 90);
				if (textLay_.IsEnd ()) {
					AppData.resCom_.seb [10].Draw (g, 201, 151, AppData.resCom_.img);
				}
				g.SetColor (Graphics.GetColorOfRGB (7, 7, 7));
				if (this.humanCharaIndex_ == HUMAN_ID_MYSELF) { // 自分
					// The player avatar is assembled as a temporary Human from GameForm.myself_*
					// body parts. Only its sex comes from the first managed clerk.
					Human lh = GameForm.SeekClerkFromId (GameForm.clerkManage_[0]);
					int sx = lh.id_;
					data.Character chj = (data.Character)GameForm.charas_.ElementAt (sx);
					Human hu = new Human ();
					hu.bodyUpper_ = GameForm.myself_upper;
					hu.bodyLower_ = GameForm.myself_lower;
					hu.male_ = lh.male_;
					hu.head_ = GameForm.myself_head;
					hu.exist_ = true;
					hu.flagClerk_ = false;
					hu.direction_ = 2;
					hu.state_ = 0;
					int avatarFrame = this.frame_;
					if (this.select_ == 0 || this.select_ == -1) {
						avatarFrame = 0;
					}
					hu.Draw (g, 185, 180, avatarFrame, true, true);
					g.DrawString ("ﾌﾚﾝﾄﾞから見た自分", 98, 166, 2);
				} else if (this.humanCharaIndex_ == 130) { // レシピラボ受付
					// loopCounter_/10 cycles the frame every 10 ticks, wrapped to the sprite's
					// frame count.
					AppData.resCom_.DrawSeb (g, 186, 155, 356, this.loopCounter_ / 10 % AppData.resCom_.seb [356].GetMaxFrame ());
					g.DrawString ("レシピラボ受付", 98, 166, 2);
				} else if (this.humanCharaIndex_ >= 100 && this.humanCharaIndex_ <= 120) { // 企業
					AppData.resEffect_.DrawSeb (g, 177, 155, 27, this.humanCharaIndex_ - 100);
					string str = GameForm.GetProductionName (this.humanCharaIndex_ - 100);
					g.DrawString (str, 98, 166, 2);
				} else if (this.humanCharaIndex_ == 126) { // 行商郁夫
					AppData.resCom_.DrawSeb (g, 178, 150, 279, this.loopCounter_ / 10 % 2);
					g.DrawString ("行商郁夫", 98, 166, 2);
				} else if (this.humanCharaIndex_ == 125) { // ｷﾝｸﾞﾃﾞﾋﾞﾙｶｲﾛ
					AppData.resCom_.DrawSeb (g, 175, 143, 244, this.loopCounter_ / 10 % 2);
					g.DrawString ("ｷﾝｸﾞﾃﾞﾋﾞﾙｶｲﾛ", 98, 166, 2);
				} else if (this.humanCharaIndex_ == 124) { // 他店ﾗｲﾊﾞﾙ
					AppData.resCom_.DrawSeb (g, 186, 177, 198, this.loopCounter_ % AppData.resCom_.seb [198].GetMaxFrame ());
					g.DrawString ("他店ﾗｲﾊﾞﾙ", 98, 166, 2);
				} else if (this.humanCharaIndex_ == 19 && !SubForm.selectHumanIsClerk_) { // ﾊﾟﾃｨｰｽ・ﾘｰ
					// Both characters share seb 199. Even frames belong to 19 and odd frames to
					// 20, toggling every 12 ticks.
					AppData.resCom_.DrawSeb (g, 179, 152, 199, 2 * (this.loopCounter_ / 12 % 2));
					g.DrawString ("ﾊﾟﾃｨｰｽ・ﾘｰ", 98, 166, 2);
				} else if (this.humanCharaIndex_ == 20 && !SubForm.selectHumanIsClerk_) { // ｶﾗﾒﾙ・ｶﾗﾏｰﾙ
					AppData.resCom_.DrawSeb (g, 179, 152, 199, 1 + 2 * (this.loopCounter_ / 12 % 2));
					g.DrawString ("ｶﾗﾒﾙ・ｶﾗﾏｰﾙ", 98, 166, 2);
				} else if (this.humanCharaIndex_ == -1) { // ﾁﾖｺ
					AppData.resCom_.DrawSeb (g, 186, 177, 3, this.loopCounter_ % AppData.resCom_.seb [3].GetMaxFrame ());
					g.DrawString ("菓子谷ちよ子", 98, 166, 2);
				} else { // ﾌﾚﾝﾄﾞ

					// Every other index is used directly as an index into GameForm.charas_ to get
					// the name.
					data.Character chj = (data.Character)GameForm.charas_.ElementAt (this.humanCharaIndex_);
					int lWidth = font.StringWidth (chj.name_);
					if (!SubForm.selectHumanIsClerk_) {
						chj.DrawWaitMove (g, 186, 180, this.loopCounter_ / 12 % 2);
						if (this.insteadName_ != null) {
							g.DrawString (this.insteadName_, 98, 166, 2);
						} else if (this.humanCharaIndex_ >= 75 && this.humanCharaIndex_ <= 84) {
							g.DrawString (chj.name_ + "さん", 98, 166, 2);
						} else {
							g.DrawString (chj.name_, 98, 166, 2);
						}
					} else {//店員
						// For a clerk, the pose comes from the Human found by this index, and the
						// name still comes from charas_.
						Human lh = GameForm.SeekClerkFromId (this.humanCharaIndex_);
						lh.DrawWait (g, 186, 180, lh.bodyLower_, lh.bodyUpper_, lh.head_, lh.hand_, 9, lh.type_, this.frame_, 10);
						g.DrawString (chj.name_, 98, 166, 2);
					}
				}
				GameView.AddTouch (2);//会話ウィンドウ選択肢
				if (SubForm.moveMenuNow_) {
					g.SetOrigin (ox, oy);
				}
			} else {
				this._draw2 (g);
			}
			if (this.type_ == 1 || this.type_ == 0) {
				// In types 0 and 1, the real-time make-point display is hidden while the sales log
				// is showing.
				if (GameForm.drawRealTimeData_ && !salesLogNow_) {
					GameForm.DrawMakePoint (g, 4, 3, false);
				}
			} else if (this.type_ == 22) {
				int val = (int)view_.GetGameHeight ();
				if (val < 280) {
					// On screens shorter than 280, the make-point overlay moves up by half the
					// shortfall, with a floor of -23. For example, a height of 240 gives -20, and
					// a height of 200 gives -40, clamped to -23.
					int yp = (val - 280) / 2;
					if (yp > 3) {
						yp = 3;
					}
					if (yp < -23) {
						yp = -23;
					}
					GameForm.DrawMakePoint (g, 4, yp, true);
				} else {
					GameForm.DrawMakePoint (g, 4, 3, false);
				}
			}
			// The closing overlays are drawn in screen coordinates whatever shifts the panels made
			// above.
			g.SetOrigin (0, 0);
			if (GameForm.continueMakePoint > 0) {
				GameForm.SetShowMakePointTime (1);
				DrawMedalInfo (g, 0, 0);
			}
			// Types listed here skip the default make-point and medal overlay.
			if (this.type_ == 20 || this.type_ == 44 || this.type_ == 41 || this.type_ == 65 || this.type_ == 29 || this.type_ == TYPE_ITEM_USE_CLERK || this.type_ == 98 || this.type_ == TYPE_MOVE_SALES_PAST_LOG || this.type_ == 115 || this.type_ == 114 || this.type_ == TYPE_CHARA_MAKE_LOWER || this.type_ == TYPE_MAKING_CLERK || this.type_ == 13 || this.type_ == 22 || this.type_ == TYPE_CHARA_MAKE_UPPER) {
				//書かない
			} else {
				if (!SubForm.salesLogNow_) {
					GameForm.SetShowMakePointTime (1);
					GameForm.DrawMakePoint (g, 4, 3, false);
					DrawMedalInfo (g, 0, 0);
				}
			}
			// While a ticket is being used to heal make points, the overlay is drawn whatever the
			// type.
			if (GameForm.useTicketToHealMakePoint_) {
				GameForm.DrawMakePoint (g, 4, 3, false);
				DrawMedalInfo (g, 0, 0);
			}
			// The debug overlay is skipped during screen capture so that it never appears in
			// captured images.
			if (Config.DEBUG && GameForm.debugFPS_ && !formMan_.IsCapturing ()) {
				MyFormBase.apdat_.DebugDraw (g);
				MyFormBase.apdat_.DrawMemory (g, 220, 10);
			}
		}
	}
}
