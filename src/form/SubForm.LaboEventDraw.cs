/*
 * Draws one frame of the sub-form for a handful of display types, choosing a branch by type_ and
 * handing every other type to _draw4. Most branches are animations driven by frame_ (and frame2_
 * on the manual's last page): the counters pick sprite patterns, grow clip rectangles and switch
 * effects on and off, so calling the method once per tick plays the sequence. The three
 * recipe-strengthening event branches share one layout and read the statics tempKyoukaSweets and
 * hakaseAction_, which must be set before those types are drawn. Touch areas are registered while
 * drawing, so input targets exist only for what this frame drew.
 */
using kairo.unity.ui;
using kairo.unity.surface;
using main;
using java.util;
using game;
using surface;



namespace form
{
public partial class SubForm : MyFormBase, java.lang.JRunnable
{
	/// <summary>
	/// Values of type_ that pick a drawing branch; any value not matched in _draw3 is passed on to
	/// _draw4.
	/// </summary>
	public const int TYPE_EDUCATE					  = 52;
	public const int TYPE_COMMAND_MENU                = 54;
	public const int TYPE_GET_NEW_MATERIAL            = 55;
    public const int TYPE_NEW_CUSTOMER                = 56;
    public const int TYPE_CLEARPOINT                  = 58;
  	public const int TYPE_SELECT_EQUIP                = 63;
  	public const int TYPE_SELECT_PLAN                 = 64;
    
	public const int TYPE_RECIPE_MOVESALE_SET         = 66;
	public const int TYPE_OKASHI_MOVESALE_INFO_SET    = 67;

	public const int TYPE_INTERIOR_SELECT_HISASHI     = 79;
	public const int TYPE_INTERIOR_SELECT_GENKAN      = 80;
	public const int TYPE_INTERIOR_SELECT_SHUTTER     = 85;
	public const int TYPE_SPECIAL_MINI_MAKE_LIMIT_UP  = 88;
	public const int TYPE_TEST_WAIRO_SHOP             = 91;
	public const int TYPE_CLERK_USE_ITEM_LIST         = 94;
	public const int TYPE_PRODUCTION_GET_EXP          = 95;
	public const int TYPE_SELECT_KYOUKA_COURSE        = 101;

	public const int TYPE_LABO_EVENT_NG        = 102;
	public const int TYPE_LABO_EVENT_OK        = 103;
	public const int TYPE_LABO_EVENT_CHALLENGE = 104;
	public const int TYPE_GATYA                = 106;
	public const int TYPE_SPECIAL_WEEKLY_BONUS = 107;
	public const int TYPE_GATYA_MENU           = 108;

	public const int TYPE_SELECT_OSUSUME_MENU  = 109;
	public const int TYPE_SPECIAL_MINI_WINDOW_GET_TICKET = 118;

	public const int TYPE_TALK_INSTALL_BONUS     = 119;


    /// <summary>
    /// Second animation counter; only the manual's last page reads it, halved and wrapped over 46
    /// patterns.
    /// </summary>
    private int frame2_;
    /// <summary>
    /// Zero-based page index, shown as page_+1 in window titles; the news view also uses it to pick
    /// the text offset.
    /// </summary>
    public int page_;
    /// <summary>
    /// Page total shown in the news window title only.
    /// </summary>
    public int pagesNum_;
public	const int TIME_CHECK_MY_ORG		= 190;



 /// <summary>
 /// The continue arrow of each recipe event appears only once frame_ is past the matching end frame
 /// and the text layout has finished.
 /// </summary>
 internal int LABO_CHALLENGE_END_FRAME;
  internal int LABO_NG_END_FRAME;
  internal int LABO_OK_END_FRAME;

/// <summary>
/// Horizontal distance of the paging arrows from the centre x 120.
/// </summary>
internal static readonly int ARROR_WIDTH;
/// <summary>
/// Its mini icon is drawn in all three recipe event branches, so it must be assigned before any of
/// them is shown.
/// </summary>
public static data.Sweets tempKyoukaSweets;


    /// <summary>
    /// Branch chain over type_; the final else delegates to _draw4, so a new type handled here must
    /// be added before that else.
    /// </summary>
    void _draw3(Graphics g)
    {
		Font ft = g.GetFont();

		if (type_ == 6)
		{

			if (Jp())
			{
			// Japanese text uses a 180-wide window with the box from x 37 and text at x 48; other
			// languages get a 220-wide window and the box and text start 20 px further left.
			apdat_.DrawWindow(g, 180, 180, 0, LT("遊び方 <0>/<1>", (page_+1) + "\t" + apdat_.manualTexts_.Length));
			}
			else
			{
				apdat_.DrawWindow(g, 220, 180, 0, LT("遊び方 <0>/<1>", (page_+1) + "\t" + apdat_.manualTexts_.Length));
			}

            // frame_ % 20 / 5 runs 0..3, so each arrow steps up to 3 px outward and snaps back
            // every 20 frames, on either side of the horizontal centre 120.
            GameView.AddTouch(g, 1, 120 - ARROR_WIDTH - 6 - frame_ % 20 / 5 + 25, 37, main.AppData.resCom_.seb[16], 3, 16);
            GameView.AddTouch(g, 1, 120 + ARROR_WIDTH + 3 + frame_ % 20 / 5 - 25, 37, main.AppData.resCom_.seb[16], 2, 18);


			if (Jp())
			{
				apdat_.DrawBox(g, 37, 55, 203, 202);
			}
			else
			{
				apdat_.DrawBox(g, 17, 55, 223, 202);
			}


			// The last page index (Length-1) shows a fixed credits panel with an animated sprite
			// instead of the text layout.
			if( page_ == apdat_.manualTexts_.Length-1 )
			{
				g.SetColor( Graphics.GetColorOfRGB( 30, 30, 30 ) );
				g.DrawString( "このゲームについて", 120, 66, 2 );
				// frame2_ advances the sprite every 2 ticks and wraps after 46 patterns; for
				// example frame2_ 95 gives 47 % 46 = 1.
				int sebIdx = frame2_/2 % 46;
				main.AppData.resEvent_.DrawSeb( g, 39, 84, 3, sebIdx );
				g.DrawString( "創作♪ﾊﾟﾃｨｼｴ部", 120, 168, 2 );
				g.DrawString( "(C)ナナホシ工房", 120, 184, 2 );
			}
			else
			{
				if (Jp())
				{
				textLay_.Draw(g, 48, 70);
				}
				else
				{
					textLay_.Draw(g, 28, 70);
				}
			}
		}
		else if (type_ == 8)
		{}
		else if (type_ == 9)
		{
			// Soft labels are reset on every draw while the news view is open.
			base.SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);

			apdat_.DrawWindow(g, 194, 180, 7, LT("ｽｲｰﾂ通信") + " " + (page_ + 1) + "/" + pagesNum_);
			apdat_.DrawBox(g, 31, 88, 207, 208);

			// The third argument moves by 108 per page, so page_ 2 passes 216.
			textLay_.Draw(g, 41, 97, page_ * 18 * 6);

			AppData.resEffect_.DrawSeb(g, 30, 59, 19, 0);

			g.SetColor(AppData.COLOR_TEXT_BLACK);
			// tempNewsTopic is a static that has to be set before this view is drawn.
			g.DrawString(LF("11"), tempNewsTopic, 120, 67, 2);

			// Pulls the arrows 10 px in from the centre offsets, where the manual view uses 25,
			// and places them at y 45.
			int x = 10;

			GameView.AddTouch(g, 1, 120 - ARROR_WIDTH - 6 - frame_ % 20 / 5 + x, 45, main.AppData.resCom_.seb[16], 3, 16);
			GameView.AddTouch(g, 1, 120 + ARROR_WIDTH + 3 + frame_ % 20 / 5 - x, 45, main.AppData.resCom_.seb[16], 2, 18);

			GameView.AddTouch(4, TouchOption.Create(2));


		}
		else if (type_ == TYPE_NEW_CUSTOMER)
		{
            apdat_.DrawWindow(g, 204, 172, 10, "新しいお客");
			apdat_.DrawBox(g, 26, 63, 213, 190);

			// Crops the background image to a 178x78 area inside the box.
			g.SetClip(31, 70, 178, 78);
			g.DrawImage(main.AppData.resBack_.img[25], 31, 70);
			g.ClearClip();
			int windowWidth = main.AppData.resBack_.img[ 26 ].GetWidth();
			// Centres the overlay on a 240-wide screen; a width of 100 would give x 70.
			g.DrawImage( main.AppData.resBack_.img[ 26 ], ( 240 - windowWidth ) / 2, 76 );
   
			nowNewCustomer_.Draw(g, 119, 118 ,0);

			// The arrow and touch area 2 are added only after the text has finished, so the player
			// cannot advance earlier.
			if (textLay_.IsEnd())
            {
                //矢印
                AppData.resCom_.seb[10].Draw(g, 201, 208, AppData.resCom_.img, -1);
				GameView.AddTouch(2);

			}
			
			//文字
			g.SetClip(28, 105, 182, 44+frame_);
                TextLayout.Draw(g, textLay_.GetText(), 28, 145, 182, 44, Graphics.GetColorOfRGB(37, 35, 54), 4, 34);
			g.ClearClip();
		} 
    else if (type_ == TYPE_LABO_EVENT_CHALLENGE)
		{
			apdat_.DrawWindow(g, 204, 172, 10, "レシピ強化に挑戦");
			apdat_.DrawBox(g, 26, 63, 213, 190);
			

			// The clip height is frame_ - 16, clamped at 0; text at y 145 starts to show after
			// frame 56 (limit 41) and is whole at frame 100 (limit 84).
			int limit = 44 + frame_ - 60;
			if (limit < 0)
			{
				limit = 0;
			}
			
			g.SetClip(28, 105, 182, limit);
			TextLayout.Draw(g, textLay_.GetText(), 28, 145, 182, 44, Graphics.GetColorOfRGB(37, 35, 54), 4, 34);
			g.ClearClip();

			//背景
			main.AppData.resCom_.DrawSeb(g, 0, 66, 320, 0);
			main.AppData.resCom_.DrawSeb(g, 0, 114, 321, 0);

			tempKyoukaSweets.DrawMiniIcon(g, 112, 106);

			// The overlay slides down 3 px per frame from y -50 and stops at 60 from frame 37 on;
			// the clip keeps it inside y 68 to 168.
			int ofs = frame_ * 3 - 50;
			if( ofs > 60 ) ofs = 60;

			g.SetClip( 0, 68, 240, 100 );
			main.AppData.resCom_.DrawSeb( g, 0, ofs, 323, 0 );

			g.ClearClip();

			// Pattern 0 of sprite 347 shows at frames 45 to 54 and 65 to 74, then stays on from
			// 85.
			int waitFrame = 45;
			int span      = 10;

			int frame = frame_;
			if( frame >= (waitFrame+span*0) && frame < (waitFrame+span*1) )
			{
				main.AppData.resCom_.DrawSeb( g, 117, 127, 347, 0 );
			}
			if( frame >= (waitFrame+span*2) && frame < (waitFrame+span*3) )
			{
				main.AppData.resCom_.DrawSeb( g, 117, 127, 347, 0 );
			}
			if( frame >= (waitFrame+span*4) )
			{
				main.AppData.resCom_.DrawSeb( g, 117, 127, 347, 0 );
			}
	

			if (frame_ > LABO_CHALLENGE_END_FRAME && textLay_.IsEnd())
			{
				//矢印
				AppData.resCom_.seb[10].Draw(g, 201, 180, AppData.resCom_.img, -1);
			}

			// Unlike the new customer view, touch area 2 is registered on every frame, before the
			// arrow appears.
			GameView.AddTouch(2);
		}
		else if (type_ == TYPE_LABO_EVENT_OK)
		{
			apdat_.DrawWindow(g, 204, 172, 10, "レシピ強化成功!!");
			apdat_.DrawBox(g, 26, 63, 213, 190);
			

			// Same text reveal as the challenge view: nothing before frame 57, whole text from
			// frame 100.
			int limit = 44 + frame_ - 60;
			if (limit < 0)
			{
				limit = 0;
			}

			g.SetClip(28, 105, 182, limit);
			TextLayout.Draw(g, textLay_.GetText(), 28, 145, 182, 44, Graphics.GetColorOfRGB(37, 35, 54), 4, 34);
			g.ClearClip();

			//背景
			main.AppData.resCom_.DrawSeb(g, 0, 66, 320, 0);


			// From frame 80 the character replaces the plain background.
			if (frame_ >= 80)
			{
				//博士
				switch (hakaseAction_)
				{
					// Case 0 cycles 4 patterns every 4 frames, case 1 two patterns every 2, case 2
					// changes pattern after frame 100, case 3 cycles 12 patterns every 3; any
					// other value draws nothing here once frame_ reaches 80.
					case 0:
						main.AppData.resCom_.DrawSeb(g, 151, 113, 350, ((frame_ / 4) % 4));
						break;
					case 1:
						main.AppData.resCom_.DrawSeb(g, 151, 113, 351, ((frame_ / 2) % 2));
						break;
					case 2:
						if (frame_ <= 100)
						{
							main.AppData.resCom_.DrawSeb(g, 151, 113, 353, 0);
						}
						else
						{
							main.AppData.resCom_.DrawSeb(g, 151, 113, 353, 1);
						}
						break;
					case 3:
						main.AppData.resCom_.DrawSeb(g, 153, 113, 354, (frame_ / 3) % 12);
						break;
				}
			}
			else
			{
				main.AppData.resCom_.DrawSeb(g, 0, 113, 321, 0);
			}

			int ngEffectX = 96;
			int ngEffectY = 94;

			// Effect patterns 0 to 4 play for 5 frames each over frames 66 to 90; frame 73 gives
			// pattern 1, and outside that range the value stays -1 and nothing is drawn.
			int effectFrame = 66;
			int useEffectPat = -1;
			if (frame_ >= effectFrame && frame_ < effectFrame + 5)
			{
				useEffectPat = 0;
			}
			if (frame_ >= effectFrame + 5 && frame_ < effectFrame + 10)
			{
				useEffectPat = 1;
			}
			if (frame_ >= effectFrame + 10 && frame_ < effectFrame + 15)
			{
				useEffectPat = 2;
			}
			if (frame_ >= effectFrame + 15 && frame_ < effectFrame + 20)
			{
				useEffectPat = 3;
			}
			if (frame_ >= effectFrame + 20 && frame_ < effectFrame + 25)
			{
				useEffectPat = 4;
			}

			if (useEffectPat != -1)
			{
				// The same pattern index draws sprite 103 below the icon and fragments, and sprite
				// 102 above them further down.
				main.AppData.resEffect_.DrawSeb(g, ngEffectX, ngEffectY, 103, useEffectPat);
			}

			// Pattern 2 of sprite 347 shows at frames 10 to 19 and 30 to 39, then stays on from
			// 50.
			int yofs = 10;
			int span = 10;

			int frame = frame_;
			if (frame >= (yofs + span * 0) && frame < (yofs + span * 1))
			{
				main.AppData.resCom_.DrawSeb(g, 117, 127, 347, 2);
			}
			if (frame >= (yofs + span * 2) && frame < (yofs + span * 3))
			{
				main.AppData.resCom_.DrawSeb(g, 117, 127, 347, 2);
			}
			if (frame >= (yofs + span * 4))
			{
				main.AppData.resCom_.DrawSeb(g, 117, 127, 347, 2);
			}

			//爆発など、パソコン画面で炸裂させたい奴
			DrawEffExplodeAll( g );


			tempKyoukaSweets.DrawMiniIcon(g, 112, 106);
		

			//破片
			int parcelOfs = 58 - (frame_ - 77)*3;
			if (frame_ <= 67)
			{
				parcelOfs = 60;
			}
			else if (frame_ <= 77)
			{
				parcelOfs = 58;
			}
			g.SetClip(0, 68, 240, 100);
			main.AppData.resCom_.DrawSeb(g, 0, parcelOfs, 323, 0);
			g.ClearClip();

			if (useEffectPat != -1)
			{
				main.AppData.resEffect_.DrawSeb(g, ngEffectX, ngEffectY, 102, useEffectPat);
			}

			//矢印
			if( frame_ > LABO_OK_END_FRAME && textLay_.IsEnd() )
			{
				AppData.resCom_.seb[10].Draw(g, 201, 180, AppData.resCom_.img, -1);
			}

			GameView.AddTouch(2);			

			

		}
		else if (type_ == TYPE_LABO_EVENT_NG)
		{
			apdat_.DrawWindow(g, 204, 172, 10, "レシピ強化失敗");
			apdat_.DrawBox(g, 26, 63, 213, 190);


			int limit = 44 + frame_-60;
			if (limit < 0)
			{
				limit = 0;
			}

			g.SetClip(28, 105, 182, limit);
			TextLayout.Draw(g, textLay_.GetText(), 28, 145, 182, 44, Graphics.GetColorOfRGB(37, 35, 54), 4, 34);
			g.ClearClip();

			// Frames 0 to 19 play patterns 1,1,1,1,2,2,3,3,4,4 in 2-frame steps; frames 20 to 39
			// repeat that; frames 40 to 47 hold 1; frames 48 to 55 play 5 to 8; from frame 56 the
			// value stays -1 and no effect is drawn.
			int useNgEffectPat = -1;
			switch (frame_/2)
			{
				case 0:
				case 1:
				case 2:
				case 3:
					useNgEffectPat = 1;
					break;
				case 4:
				case 5:
					useNgEffectPat = 2;
					break;
				case 6:
				case 7:
					useNgEffectPat = 3;
					break;
				case 8:
				case 9:
					useNgEffectPat = 4;
					break;
				
				case 10:
				case 11:
				case 12:
				case 13:
					useNgEffectPat = 1;
					break;
				case 14:
				case 15:
					useNgEffectPat = 2;
					break;
				case 16:
				case 17:
					useNgEffectPat = 3;
					break;
				case 18:
				case 19:
					useNgEffectPat = 4;
					break;
				
				case 20:
				case 21:
				case 22:
				case 23:
					useNgEffectPat = 1;
					break;
				case 24:
					useNgEffectPat = 5;
					break;
				case 25:
					useNgEffectPat = 6;
					break;
				case 26:
					useNgEffectPat = 7;
					break;
				case 27:
					useNgEffectPat = 8;
					break;
			}


			//背景
			main.AppData.resCom_.DrawSeb(g, 0, 66, 320, 0);
			// From frame 56 the lower background changes to its second pattern.
			if (frame_ >= 56)
			{
				main.AppData.resCom_.DrawSeb(g, 0, 114, 321, 1);
			}
			else
			{
				main.AppData.resCom_.DrawSeb(g, 0, 114, 321, 0);
			}

			//博士
			if (frame_ <= 50)
			{
				main.AppData.resCom_.DrawSeb(g, 118, 68, 349, 0);
			}
			else
			{
				main.AppData.resCom_.DrawSeb(g, 118, 68, 349, 1);
			}

			
			// The speech line advances at frames 50, 95, 98, 101 and 104, and disappears at 107.
			if( frame_ >= 50 && frame_ < 107 )
			{
				int line = 0;
				if( frame_ >= 50 && frame_ < 95 )
					line = 0;
				else if( frame_ >= 95 && frame_ < 98 )
					line = 1;
				else if( frame_ >= 98 && frame_ < 101 )
					line = 2;
				else if( frame_ >= 101 && frame_ < 104 )
					line = 3;
				else if( frame_ >= 104 && frame_ < 107 )
					line = 4;


				main.AppData.resCom_.DrawSeb( g, 107, 111, 348, line );
			}


			if( useNgEffectPat != -1 )
			{
				main.AppData.resCom_.DrawSeb(g, 1, 95, 322, useNgEffectPat);
			}


			// Pattern 1 of sprite 347 blinks in 10-frame halves: shown at frames 0 to 9, hidden at
			// 10 to 19, and so on.
			if (frame_ / 10 % 2 == 0)
			{
				main.AppData.resCom_.DrawSeb(g, 117, 127, 347, 1);
			}


			//矢印
			if (frame_ > LABO_NG_END_FRAME && textLay_.IsEnd())
			{
				AppData.resCom_.seb[10].Draw(g, 201, 180, AppData.resCom_.img, -1);
			}
		
			//爆発など、パソコン画面で炸裂させたい奴
			DrawEffExplodeAll( g );

			GameView.AddTouch(2);
			
		}
		else if (type_ == TYPE_SELECT_OSUSUME_MENU)
		{
			// The explanation talk form is pushed once; setting flag 154 right after keeps later
			// draws from pushing it again.
			if (!GameForm.flag_list[154])
			{
				Push(MakeTalkForm(
					"ここからフレンドのお店を見たり、" +
					"オススメお菓子レシピを購入できます。\t" +
					"広い世の中にはどんなレシピが発明されてるのか…" +
					"ドキドキしちゃいますね。\t" +
					"フレンドから見た時の、自分のお店の" +
					"オススメお菓子も設定できますよ。"
				));
				GameForm.flag_list[154] = true;
			}

			int[] winRect = DrawWindow(g, 222, 149, "当店のオススメ", 8, 24, 21, 0);

			// Two 98x84 panels side by side at x 19 and 122; each is three nested fills that leave
			// a 1-px border in two tones.
			int winX0 = 19;
			int winY0 = 88;
			int winX1 = 122;
			int winY1 = winY0;
			int winW = 98;
			int winH = 84;

			g.SetColor(255, 236, 214);
			g.FillRect((float) winX0, (float) winY0, (float) winW, (float) winH);
			g.SetColor(255, 251, 239);
			g.FillRect((float) (winX0 + 1), (float) (winY0 + 1), (float) (winW - 2), (float) (winH - 2));
			g.SetColor(255, 255, 255);
			g.FillRect((float) (winX0 + 2), (float) (winY0 + 2), (float) (winW - 4), (float) (winH - 4));
			g.SetColor(255, 236, 214);
			g.FillRect((float) winX1, (float) winY1, (float) winW, (float) winH);
			g.SetColor(255, 251, 239);
			g.FillRect((float) (winX1 + 1), (float) (winY1 + 1), (float) (winW - 2), (float) (winH - 2));
			g.SetColor(255, 255, 255);
			g.FillRect((float) (winX1 + 2), (float) (winY1 + 2), (float) (winW - 4), (float) (winH - 4));
			g.SetColor(254, 52, 90);
			g.DrawString("他店を見に行く", 69, 71,  2);
			g.SetColor(23, 82, 251);
			g.DrawString("現在の設定", 170, 71, 2);

			int shopDrawX = -10;
			int shopDrawY = 90;

			// Shows a 94x80 crop of the background in the left panel, starting at x 21.
			g.SetClip(shopDrawX + 94 - 63, shopDrawY, 94, 80);
			g.DrawImage(main.AppData.resBack_.img[25], shopDrawX, shopDrawY);
			g.ClearClip();


			// The right panel previews the shop scene within a 94x80 clip starting at x 124; the
			// graphics origin is saved here and restored after the shelves.
			g.SetClip(shopDrawX + 31 + 103, shopDrawY, 94, 80);

			int x0 = g.GetOriginX();
			int y0 = g.GetOriginY();


			int offsetY = 30;
			int ofsY = (GameView.GetInstance().GetGameHeight() + 24 - 240) / 2;

			g.DrawImage( main.AppData.resBack_.img[ 1 ], 18, 46 + offsetY );

            int hosi = 9;
            // Seventeen sprites 9 px apart from x 49, then five more stepping 2 px right and 6 px
            // down.
            for (int i = 0; i < 17; i++)
			{
				main.AppData.resCom_.seb[64].DrawFrame(g, 54 + i*hosi - 5, 81 + offsetY, main.AppData.resCom_.img, 0);
			}
			hosi = 6;
			for (int i = 0; i < 5; i++)
			{
				main.AppData.resCom_.seb[88].DrawFrame(g, 204+i*2-5, 81 + i*hosi + offsetY, main.AppData.resCom_.img, 0);
			}


			main.AppData.resCom_.DrawSeb(g, 59, 79 - 18 + offsetY + 1, 79, 0);
			main.AppData.resCom_.DrawSeb(g, 91, 79 - 18 + offsetY + 1, 79, 0);
			main.AppData.resCom_.DrawSeb(g, 123, 79 - 18 + offsetY + 1, 79, 0);
			main.AppData.resCom_.DrawSeb(g, 155, 79 - 18 + offsetY + 1, 79, 0);

			g.DrawImage( main.AppData.resBack_.img[ 8 ], 59, 91 + offsetY );
            main.AppData.resFurniture_.DrawSeb( g , 0 , offsetY - 18 , 12 , apdat_.GetInteriorInnerShop() );	// お店の中
			main.AppData.resBack_.DrawSeb(g, 0, 109 + offsetY - 1, 10);
			g.DrawImage( main.AppData.resBack_.img[ 7 ], 146, 46 + 79 + offsetY ); // バック
			g.DrawImage( main.AppData.resBack_.img[ 2 ], 147, 46 + 60 + offsetY );     // お金袋

			// Reads shelves 5 and 6, so shelf_ must hold at least seven entries.
			data.Shelf shelfX = (data.Shelf) ((Vector<object>) GameForm.shelf_).ElementAt(5);
			shelfX.Draw( g, 58+2, 46 + 79 + offsetY, 0 );
			shelfX = (data.Shelf) ((Vector<object>) GameForm.shelf_).ElementAt(6);
			shelfX.Draw( g, 98+2, 46 + 79 + offsetY, 0 );

			g.SetOrigin(x0, y0);

			g.ClearClip();

			// The preview character takes the player's head and body parts and the first managed
			// clerk's gender.
			Human beP = GameForm.SeekClerkFromId( GameForm.clerkManage_[ 0 ] );


				int charaIdx = beP.id_;
				data.Character be = (data.Character) ((Vector<object>) GameForm.charas_).ElementAt(charaIdx);
				Human beTemp = new Human();
				beTemp.bodyUpper_ = GameForm.myself_upper;
				beTemp.bodyLower_ = GameForm.myself_lower;
				beTemp.male_ = beP.male_;
				beTemp.head_ = GameForm.myself_head;
				beTemp.exist_ = true;
				beTemp.flagClerk_ = false;
				beTemp.direction_ 	= 2;
				beTemp.state_ = 0;
				// The character animates only while the right panel is selected; select_ 0 or -1
				// freezes it at frame 0.
				int temp4 = frame_;
				if (select_ == 0 || select_ == -1)
				{
					temp4 = 0;
				}
				beTemp.Draw(g, 204, 165, temp4, true, true);


				// Sprite 307 cycles 8 patterns every 2 frames only while the left panel is
				// selected.
				int temp = frame_ / 2 % 8;
				if (select_ == 1 || select_ == -1)
				{
					temp = 0;
				}
				main.AppData.resCom_.DrawSeb(g, 25, 131, 307, temp);


			// The panel that is not selected is dimmed; with select_ -1 neither is.
			int alpha = 60;
			if (select_ == 1)
			{
				g.SetRenderMode(1, alpha, 255 - alpha);
				g.SetColor(0, 0, 0);
				g.FillRect( winX0, winY0, winW, winH );
				g.SetRenderMode();
			}


			if (select_ == 0)
			{
				g.SetRenderMode(1, alpha, 255 - alpha);
				g.SetColor(0, 0, 0);
				g.FillRect( winX1, winY1, winW, winH );
				g.SetRenderMode();
			}

			if (select_ == 0)
			{
				AppData.resCom_.seb[6].Draw(g, 118, 77, AppData.resCom_.img, -1);
			}

			if (select_ == 1)
			{
				AppData.resCom_.seb[6].Draw(g, 211, 77, AppData.resCom_.img, -1);
			}

			g.SetColor(AppData.COLOR_TEXT_BLACK);
			string msg = string.Empty;
			if (select_ == 0)
			{
				msg = "ﾌﾚﾝﾄﾞのお菓子を見れちゃいます";
			}
			if (select_ == 1)
			{
				msg = "ｵｽｽﾒお菓子を友人に宣伝しよう";
			}
			if (select_ == -1)
			{
				msg = "どちらにしましょう？";
			}

			g.DrawString(msg, 120, 176, 2);

			// The left panel reports 131072 and the right 131073.
			surface.GameView.AddTouch(g, 2, winX0, winY0, winW, winH, 131072);
			surface.GameView.AddTouch(g, 2, winX1, winY1, winW, winH, 131073);


		}
		else if (type_ == TYPE_GATYA_MENU)
		{
			apdat_.DrawWindow(g, 204, 210, 18, "パティくじ選択");

			main.AppData.resCom_.DrawSeb(g, 1, 58, 372);

			int value = 91;

			// Each title is drawn at four 1-px offsets in a light colour and then centred in a
			// strong colour, giving an outline.
			ft = g.GetFont();
			ft.SetSize(18, true);
			g.SetFont(ft);

			g.SetColor(255, 245, 91);
			g.DrawString("レアパティくじ", 121, 62, 2);
			g.DrawString("レアパティくじ", 119, 62, 2);
			g.DrawString("レアパティくじ", 120, 63, 2);
			g.DrawString("レアパティくじ", 120, 61, 2);
		

			g.SetColor(225, 248, 255);
			g.DrawString("SPパティくじ", 121, 58 + value + 4, 2);
			g.DrawString("SPパティくじ", 119, 58 + value + 4, 2);
			g.DrawString("SPパティくじ", 120, 58 + value + 4 + 1, 2);
			g.DrawString("SPパティくじ", 120, 58 + value + 4 - 1, 2);


			g.SetColor(254, 52, 90);
			g.DrawString("レアパティくじ", 120, 62, 2);
			g.SetColor(23, 82, 251);
			g.DrawString("SPパティくじ", 120, 58 + value + 4, 2);

			ft.SetSize(0, true);
			g.SetFont(ft);
			g.SetColor(AppData.COLOR_TEXT_WHITE);
			g.DrawString("ﾌﾟﾚﾐｱﾁｹｯﾄで豪華賞品ｹﾞｯﾄ!!", 120, 58 + value * 0 + 3 + 23 + 3, 2);
			g.DrawString("高ﾗﾝｸで限定ｲﾝﾃﾘｱや高級ｾｯﾄも!?", 120, 58 + value * 0 + 3 + 23 + 14 + 3, 2);

			g.DrawString("ﾚｼﾋﾟを売却して得られる", 120, 58 + value + 3 + 23 + 3, 2);
			g.DrawString("ｼｭｶﾞｰﾎﾟｲﾝﾄ(SP)で賞品ｹﾞｯﾄ!!", 120, 58 + value + 3 + 23 + 14 + 3, 2);

			g.SetColor(AppData.COLOR_TEXT_BLACK);

		
			// Outside Japanese the rate text goes through AppData.ReplaceRate with 3.
			string rateText2 = LT("１回\u3000\u3000３枚");
			if (!Jp())
			{
				rateText2 = AppData.ReplaceRate(rateText2, 3);
			}
			g.DrawString(LF("10,+5,+2"), rateText2, 120, 58 + value * 0 + 3 + 23 + 14 + 25, 2);
			g.DrawString(LF("10,,+2"), "１回 200SP", 120, 58 + value + 3 + 23 + 14 + 25, 2);





			int width = 191;
			// The height 85 is just under the 91 px gap between the two buttons.
			int height = 85;
			// The ids are reversed from the recommendation menu: the upper button reports 131073
			// and the lower 131072.
			surface.GameView.AddTouch(g, 2, 25, 58, width, height, 131073);
			surface.GameView.AddTouch(g, 2, 25, 58 + value, width, height, 131072);


			//キャンペーン
			if (apdat_.CheckGatyaCampaignNow()) {

				// The campaign frame is drawn only while a gacha campaign is running.
				DrawCampaignFrame(g, 120, 30, frame_);
			}

		} 
	else
	{
			// Every type not matched above, including several TYPE_ constants declared here, is
			// drawn by _draw4.
			_draw4(g);
		}
	}






	/// <summary>
	/// Topic text shown in the news view title line.
	/// </summary>
	private static string tempNewsTopic;


    	/// <summary>
    	/// Customer drawn in the new customer view.
    	/// </summary>
    	internal static game.Human nowNewCustomer_;
    
	/// <summary>
	/// Selects one of four character animations (0 to 3) in the success view.
	/// </summary>
	public static int hakaseAction_;
}
}
