/*
 * Draws the text side of a sweets contest and a shelf-selection window, and supplies the judges'
 * comment lines and the rival shop names. DrawConcourStringOnly reads the shared frame_ counter
 * and shows each message, judge comment and speech bubble only inside fixed frame windows, so the
 * caller must advance frame_ between calls. The judges' comments are picked by point bands in the
 * Contest…Comment methods and shown through DrawContestCommnet, which reuses the shared
 * commentHuman figure. DrawChangeShelf maps the selection index to a shelf kind, previews it into
 * tempChangePrepareShelf_ and registers touch areas. The drawing methods that move the graphics
 * origin put it back before returning.
 */
using java;

using main;

using surface;

using kairo.unity;
using kairo.unity.ui;
using kairo.unity.util;
using java.util;

using game;
using data;

namespace form
{

    public partial class SubForm : MyFormBase , java.lang.JRunnable
    {

		/// <summary>
		/// Draws one frame of the contest script from frame_. Frames 0–49 show the opening line,
		/// rival 1's name shows from 60 to 99 and rival 1's judging runs from 100 to 229. Rival 2's
		/// name shows from 241 to 279 and its judging runs from 280 to 409. The player's entry
		/// shows from 421 to 459, the three judges comment from 460, and the originality and
		/// results lines follow from 790.
		/// </summary>
		public void DrawConcourStringOnly( Graphics g ){
			// superConcour switches the texts to the alternate set for concour id 23, and at frame
			// 1000 and later it suppresses the bold heading.
			bool superConcour = false;
			if( GameForm.nowConcourId_ == 23 ){
				superConcour = true;
			}

			int ox = g.GetOriginX();
			int oy = g.GetOriginY();
			// Centres a 240-pixel-high area vertically and then lifts it by 30. For example, a
			// game height of 320 gives concourOrgY 40 and an origin y of 10.
			int concourOrgY = (view_.GetGameHeight() - 240) / 2;
			int concourY = -30;
			g.SetOrigin( 0, concourY + concourOrgY );

			Sweets tempSweets = new Sweets();
			GameForm.concour_sweets.CopySweets( tempSweets );

			int nFrame = 0;

			//開始
			if( frame_ >= nFrame && frame_ < nFrame + 50 ){
				if( superConcour ){
					DrawContestMessage( g, "バトル開始!!" );
				}else{
					DrawContestMessage( g, "コンクールにようこそ！" );
				}
			}

			nFrame = 50;
			//ライバル1
			if( frame_ >= nFrame && frame_ < nFrame + 50 ){
                int nowFrame = frame_ - nFrame;
				// The name appears only from the tenth frame of its 50-frame window, which leaves
				// a short gap after the previous message.
				if( nowFrame >= 10	){DrawContestMessage( g, MyFormBase.LT("",RIVAL_SHOP_NAME_1) ); }
			}

			//ライバル１審査開始
			nFrame = 50 + 50;
			if( frame_ >= nFrame && frame_ < nFrame + 130 ){
                int nowFrame = frame_ - nFrame;

				if( GameForm.nowConcourId_ == 23 ){
					// Comments are shown only while the local frame is between 65 and 95
					// inclusive, out of the 130-frame window. For concour 23 a prepared damage
					// comment is used. Otherwise the rival's three component scores are summed and
					// the sum picks a band in ContestRivalComment.
					DrawContestCommnet( g, Judge_1, rivalDamage_comment_1, nowFrame, 65, 95 );
				}else{
					DrawContestCommnet( g, Judge_1, ContestRivalComment( rival_1_com_a + rival_1_com_b + rival_1_com_c ), nowFrame, 65, 95 );
				}
			}

			nFrame = 180 + 50;
			//ライバル2
			if( frame_ >= nFrame && frame_ < nFrame + 50 ){
				int nowFrame = frame_ - nFrame;
				if( nowFrame > 10	){DrawContestMessage( g, MyFormBase.LT("",RIVAL_SHOP_NAME_2) ); }
			}



			//ライバル2審査開始
			nFrame = 180 + 100;
			if( frame_ >= nFrame && frame_ < nFrame + 130 ){
				int nowFrame = frame_ - nFrame;

				if( GameForm.nowConcourId_ == 23 ){
					// Under concour 23, rival 2's damage comment is spoken by Judge_1. Otherwise
					// Judge_2 speaks.
					DrawContestCommnet( g, Judge_1, rivalDamage_comment_2, nowFrame, 65, 95 );
				}else{
					DrawContestCommnet( g, Judge_2, ContestRivalComment( rival_2_com_a + rival_2_com_b + rival_2_com_c ), nowFrame, 65, 95 );
				}
			}

			//自分の店
			nFrame = 410;
			if( frame_ >= nFrame && frame_ < nFrame + 50 ){
				int nowFrame = frame_ - nFrame;
				if( nowFrame > 10	){DrawContestMessage( g, MyFormBase.LT("ｴﾝﾄﾘｰNO.3は<0>です", MyFormBase.apdat_.save_.strs[0]) ); }
			}

			nFrame = 460;
			// The player's judging window lasts TIME_CHECK_MY frames. Inside it, each of the three
			// judges gets its own start and end frame, so their comments appear one after another.
			if( frame_ >= nFrame && frame_ < nFrame + TIME_CHECK_MY ){
				int tempFrame = frame_ - nFrame;

				if( tempFrame >= 0	){
					DrawContestCommnet( g, Judge_1, ContestMyAppearanceComment( comPoint_A ), tempFrame, 62, TYPE_SPECIAL_MINI_USE_ITEM_BONUS  );
					DrawContestCommnet( g, Judge_2, ContestMyTasteComment( comPoint_B ), tempFrame,156, 186);
					DrawContestCommnet( g, Judge_3, ContestMyFlavorComment( comPoint_C ), tempFrame, 250, 280);
				}
			}

			// 230 + 400 + 160 = 790. The first message runs from 790 to 829, and the second from
			// 835 to 874.
			nFrame = 230 + 400 + 160;
			if( frame_ >= nFrame ){
				int tempFrame = frame_  - nFrame;
				if( tempFrame >= 0 && tempFrame < 40 ){
					if( superConcour ){
						DrawContestMessage( g, "独創性を攻撃力に変換します");	
					}else{
						DrawContestMessage( g, "独創性の審査に入ります");	
					}
				}
				if( tempFrame >= 45 && tempFrame < 45+40 ){
					DrawContestMessage( g, "はたして結果は…");	
				}

			}

			// Covers frames 995 to 1029. The fixed nowFrame of 30 always falls inside the 20–40
			// range, so Judge_2's line shows for the whole window when LastWin() holds under
			// concour 23.
			if( frame_ > 994 && frame_ < 994 + 36 ){
				if(LastWin() && GameForm.nowConcourId_ == 23){
					DrawContestCommnet( g, Judge_2, "ごちそうさまー!!!!", 30, 20, 40);
				}
			}

			nFrame = 1000;
			if( frame_ >= nFrame ){
				if( !superConcour ){
					DrawBoldString( g, 120, 60, "最優秀賞");
				}
			}

			//吹き出し出し
			if( Judge_1.fukidashi_ != -1 ){
				if( Judge_1.fukidashiWait_ <= 0	){ MyFormBase.apdat_.DrawFukidashi( g, (int)Judge_1.x_,(int)Judge_1.y_ -40, Judge_1.fukidashi_);}
			}
			if( Judge_2.fukidashi_ != -1 ){
				if( Judge_2.fukidashiWait_ <= 0	){ MyFormBase.apdat_.DrawFukidashi( g, (int)Judge_2.x_,(int)Judge_2.y_ -40, Judge_2.fukidashi_);}
			}
			if( Judge_3.fukidashi_ != -1 ){
				if( Judge_3.fukidashiWait_ <= 0	){ MyFormBase.apdat_.DrawFukidashi( g, (int)Judge_3.x_,(int)Judge_3.y_ -40, Judge_3.fukidashi_);}
			}

			//勝負結果発表
			if( frame_ >= 915 && frame_ < 935 ){
				if( superConcour ){
					DrawContestMessage( g, "この一撃で…" );
				}else{
					DrawContestMessage( g, "発表します" );
				}
			}
			if( frame_ >= 955 && frame_ < 985 ){
				if( superConcour ){
					DrawContestMessage( g, "とどめだ!!" );
				}else{
					DrawContestMessage( g, "優勝は・・・" );
				}
			}
			// From frame 1050 the result stays on screen. winnerIs_ 3 selects the player's total
			// and name, and 1 or 2 selects a rival. Any other value leaves the total at 0 and the
			// name empty.
			if( frame_ >= 1050 ){
				int winnerPoint = 0;
				string winnerName = string.Empty;
				if( winnerIs_ == 3 ){
					winnerPoint = sum_my_shop;
					winnerName = MyFormBase.apdat_.save_.strs[0];
				}
				if( winnerIs_ == 1 ){
					winnerPoint = sum_rival_1;
					winnerName = RIVAL_SHOP_NAME_1;
				}
				if( winnerIs_ == 2 ){
					winnerPoint = sum_rival_2;
					winnerName = RIVAL_SHOP_NAME_2;
				}
				if( superConcour ){
					if( LastWin() ){
						DrawContestMessage( g, "完全勝利です!!" );
					}else{
						DrawContestMessage( g, "敗北しました…" );
					}
				}else{
					// The total and the name are passed to LT as one tab-joined argument for the
					// two placeholders.
					DrawContestMessage( g, MyFormBase.LT("総合<0>点 <1>です！", winnerPoint + "\t" + winnerName) );
				}
			}

			g.SetColor( 22, 22, 22 );
			string concourName = Concours.GetName( GameForm.nowConcourId_ );
			g.DrawString( concourName + "", 120, 36, 2 );

			// Restores the caller's origin so that later drawing is not shifted by the contest
			// offset.
			g.SetOrigin( ox, oy );

		}
		/// <summary>
		/// Copies the six gauge end values into samplingSweets_ before its CulcSampling runs, so
		/// the calculation sees the final gauge values.
		/// </summary>
		public static void CulcSampling( ){
			samplingSweets_.popChild_man_ = gauge1_end;
			samplingSweets_.popChild_woman_ = gauge2_end;
			samplingSweets_.popYoung_man_ = gauge3_end;
			samplingSweets_.popYoung_woman_ = gauge4_end;
			samplingSweets_.popElder_man_ = gauge5_end;
			samplingSweets_.popElder_woman_ = gauge6_end;
			samplingSweets_.CulcSampling();
		}

		/// <summary>
		/// Draws the shelf chooser for the select_-th available shelf kind, shows that kind's
		/// price, storage, attention and upkeep, and registers the confirm touch and the two arrow
		/// touches.
		/// </summary>
		public void DrawChangeShelf( Graphics g ){
			int ox = g.GetOriginX();
			int oy = g.GetOriginY();
			int count = GameForm.GetAvailableShelfAmount();

			string msg = MyFormBase.LT("棚の選択");
			if( addShelfNow ) msg = MyFormBase.LT("棚を追加する");

			MyFormBase.apdat_.DrawWindow( g, 220, 180, 10, msg + " " +(select_+1)+ "/" + count );		//棚の選択

			MyFormBase.apdat_.DrawBox( g, 18,78, 220, 199 + 0 );
			Shelf shelf = new Shelf();


			//変更棚の決定

			int index = 0;
			int shelfKind = 0;
			// Converts select_, which counts only the available kinds, into a kind index among the
			// first 10 flags. For example, flags [F,T,F,T,…] with select_ 1 give kind 3. If
			// select_ is past the last available kind, the kind stays 0.
			for( int i = 0 ; i < 10 ; i ++ ){
				if( GameForm.availShelfKind_[ i ] ){
					if( index == select_ ){
						shelfKind = i;
					}
					index ++ ;
				}
			}
			shelf.kind_ = shelfKind;

			shelf.SetShelfStatusFromKind();

			// The previewed shelf is kept in tempChangePrepareShelf_, and each draw replaces it.
			tempChangePrepareShelf_ = shelf;
			main.AppData.resCom_.DrawSeb( g, 28,106, 173 );
			main.AppData.resShelf_.DrawSeb( g, 49,121,0,shelf.kind_ );


			g.SetColor( AppData.COLOR_TEXT_BLACK );
			g.DrawString( shelf.name_,120,63,2 );

			int priceRowY = 89;
			int storageRowY = 107;

			int attentionRowY = 125;
			int upkeepRowY = 143;

			g.SetColor( AppData.COLOR_TEXT_BLUE );

			kairo.unity.ui.Font font = g.GetFont(null);

			int backUpFontSize = font.GetSize();
			// Outside Japanese mode the four row labels are drawn at size 10. The original size is
			// restored once the labels and the divider are drawn.
			if( MyFormBase.Jp() == false ){
				font.SetSize( 10, true );
				g.SetFont( font );
			}

			DrawMiddleFrame( g, 113,priceRowY,100,19,46,"価格");
			DrawMiddleFrame( g, 113,storageRowY,100,19,46,"収納");
			DrawMiddleFrame( g, 113,attentionRowY,100,19,46,"注目度");
			DrawMiddleFrame( g, 113,upkeepRowY,100,19,46,"維持費");


			MyFormBase.apdat_.DrawHasen( g, 30, 172,180,1 );
			font.SetSize( backUpFontSize, true );
			g.SetFont( font );

			int valueRightX = 208;

			int plus_y = 4;
			g.SetColor( AppData.COLOR_TEXT_BLACK );
			// The price is shown in red when it exceeds the player's current medals.
			if( shelf.expenseMedal_ > MyFormBase.apdat_.GetMedal() ){
				g.SetColor( AppData.COLOR_TEXT_RED );
			}


			main.AppData.GetInstance().DrawNumImage( g, 93, shelf.expenseMedal_ , valueRightX ,priceRowY + plus_y, 4 );
			main.AppData.resCombo_.DrawSeb( g,163,priceRowY - 1 + plus_y ,0 );


			g.SetColor( AppData.COLOR_TEXT_BLACK );
			g.DrawString( MyFormBase.LT("<0>個",shelf.maxAmountsOfGoods_), valueRightX,storageRowY + plus_y ,4 );
			g.DrawString( shelf.atract_,valueRightX,attentionRowY + plus_y ,4 );
			g.DrawString( AppData.CommaSeparate( shelf.upkeepCost_ ) + MyFormBase.apdat_.GetCurrncy(), valueRightX,upkeepRowY + plus_y ,4 );


			shelf.SetExplain( shelf.kind_ );
			string tempStr = Shelf.explain_;
			g.SetColor( AppData.COLOR_TEXT_BLACK );
			g.DrawString( tempStr, 120,180,2 );

			bool ok = true;

			int count_num = 0;
			// Counts the available shelves among the first 7 slots. When that count reaches
			// GetKindItem(5) + 2, adding is refused. For example, a value of 1 gives a limit of 3.
			for( int i = 0; i < 7; i ++ ){
				if( ((Shelf)GameForm.shelf_.ElementAt( i )).available_ ){
					count_num ++ ;
				}
			}

			if( count_num >= GameForm.GetKindItem( 5 ) + 2  ){
				ok = false;
			}

			// Even when the limit is reached, the choice is allowed again if the currently
			// selected shelf slot is already available.
			if( ((Shelf)GameForm.shelf_.ElementAt( GameForm.selectShelf_ )).available_ ){
				ok = true;
			}

			if( ok ){
				g.SetColor( AppData.COLOR_SELECT_FILL );
				g.FillRect( 75,202,90,14 );
				g.SetColor( AppData.COLOR_TEXT_BLACK );
				g.DrawString( "この棚にする", 120,203,2 );

				main.AppData.resCom_.seb[ 6 ].Draw( g, 169,209,main.AppData.resCom_.img,-1);
				int touchScope = 120;
				int okTouchHeight = 30;
				// Touch id 2 covers x 0 to 240 and y 194 to 224, which is centred on the confirm
				// row.
				surface.GameView.AddTouch( g, 2, 120 - touchScope,209 - okTouchHeight / 2,touchScope * 2,okTouchHeight );
			}else{
				g.SetColor( AppData.COLOR_TEXT_GRAY );
				g.DrawString( "これ以上追加できません", 120,203,2 );

				surface.GameView.AddTouch( 4 );
			}

			g.SetOrigin( ox, oy );





			// The arrows are registered after the origin is restored. frame_ % 20 / 5 moves each
			// arrow 0 to 3 pixels outward as a repeating bob.
			surface.GameView.AddTouch( g, 1, 120 - ARROR_WIDTH - 6 - frame_ % 20 / 5,47, main.AppData.resCom_.seb[16], 3, 16 );
			surface.GameView.AddTouch( g, 1, 120 + ARROR_WIDTH + 3 + frame_ % 20 / 5,47, main.AppData.resCom_.seb[16], 2, 18 );

		}

		/// <summary>
		/// Writes a white status line at y 184, using x 120 with anchor mode 2.
		/// </summary>
		public void DrawContestMessage( Graphics g, string arg ){
			int posY = 184;
			g.SetColor( 255,255,255 );
			g.DrawString(arg,120,posY,2);
		}
		/// <summary>
		/// Draws nothing unless nowFrame is between startFrame and endFrame inclusive. Otherwise it
		/// draws the comment panel, the judge's clipped portrait and the text.
		/// </summary>
		public void DrawContestCommnet( Graphics g, game.Human human, string arg, int nowFrame,int startFrame,int endFrame ){
			if( nowFrame < startFrame ){ return; }
			if( nowFrame > endFrame ){ return; }
			int diff = 7;
			main.AppData.resCom_.DrawSeb( g, 0,188-diff,145,1);
			int posX = 17;
			int posY = 207;
			int width = 20;
			int height = 20;

		// Copies the judge's id and appearance parts into the shared commentHuman rather than
		// drawing the judge directly, so the portrait can face direction 2 at a fixed spot.
		commentHuman.id_ = human.id_;
		commentHuman.head_ = human.head_;
		commentHuman.bodyUpper_ =human.bodyUpper_;
		commentHuman.bodyLower_ = human.bodyLower_;

		commentHuman.exist_ = true;
		commentHuman.direction_ = 2;
		// The clip starts at y 178 and is 100 wide and 20 high, so only the head part of the
		// figure shows.
		g.SetClip( 0, posY - height - 21+12, 100, height + 12 -12 );
		// Figures with head 104 are drawn 36 pixels lower, and the two listed head types are drawn
		// 6 lower, so each head lands inside the 20-pixel clip.
		if(commentHuman.head_ == 104){
			commentHuman.Draw( g, posX - 2, posY + 36, 0 );
		}else if( commentHuman.head_ == TYPE_RECIPE_LABO ||commentHuman.head_ == TYPE_GET_DENDOU_TRESURE_RESULT){
			commentHuman.Draw( g, posX - 2, posY + 6,0 );
		}else{
			commentHuman.Draw( g, posX - 2, posY,0 );
		}
		g.ClearClip();

		g.SetColor( 0, 0, 0 );
		g.DrawString( arg, 50, 191 - diff,1 );
	}
		/// <summary>
		/// Draws the sample sweets inside a 96×117 clip at (73, 35), drawing the frame piece twice
		/// one pixel apart before the sweets.
		/// </summary>
		public void DrawConcourSampleOkashi( Graphics g, Sweets tempSweets, int ofsX, int ofsY ){
			int dx = 53;
			int dy = -35;
			g.SetClip( 20+dx, 70+dy, 96,117 );
			main.AppData.resCom_.DrawSeb( g, 20+dx, 70+dy,72 );
			main.AppData.resCom_.DrawSeb( g, 21+dx, 70+dy,72 );
			tempSweets.DrawOkashiConcour( g, 6+dx, 7+dy-30,ofsX ,ofsY);
			g.ClearClip();
			
			g.SetColor( 102, 93, 86 );
		}

		/// <summary>
		/// Draws a small red downward triangle from four rows 7, 5, 3 and 1 pixels wide, with its
		/// tip at (x+2, y+2).
		/// </summary>
		public void DrawTestArrow( Graphics g,int x, int y, int frame ){
			g.SetColor( 255, 0,0 );
			int gada = frame / 5  % 2;
			gada = 0;
			g.DrawLine( x -1, y -1 +gada,   x +   5,y +gada -1 , 1 );
			g.DrawLine( x   , y   +gada,     x  +4 ,y +gada , 1 );
			g.DrawLine( x +1, y +1 +gada,   x +   3,y +1 +gada , 1 );
			g.DrawLine( x +2, y +2 +gada,   x +2  ,y +2 +gada , 1 );
		}
		/// <summary>
		/// Moves nowPoint toward endPoint by add without passing it. For example, (95, 100, 10)
		/// gives 100. A value already at or above endPoint is returned unchanged, so this only
		/// counts upward.
		/// </summary>
		public int CulcPointRole( int nowPoint, int endPoint, int add ){
			if( nowPoint < endPoint ){
				nowPoint += add;
				if( nowPoint > endPoint ){
					nowPoint = endPoint;
				}
			}
			return nowPoint;
		}
		/// <summary>
		/// Uses the default step of 10.
		/// </summary>
		public int CulcPointRole( int nowPoint, int endPoint){
			return CulcPointRole( nowPoint, endPoint, 10 );
		}
		/// <summary>
		/// Maps a rival's summed score to a comment in 40-point bands from 60 to 300, with 0–59 as
		/// the lowest band. For example, 230 falls in the 220 band. A negative sum returns an empty
		/// string.
		/// </summary>
		public string ContestRivalComment( int rival_sum ){
			string comment = string.Empty;

				if( rival_sum >= 300 ){
					comment = "極上のスイーツと認定します!!";
				}else if( rival_sum >= 260 ){
					comment = "素晴らしいです!!";
				}else if( rival_sum >= 220 ){
					comment = "感動しました";
				}else if( rival_sum >= 180 ){
					comment = "なかなかの腕前ですね";
				}else if( rival_sum >= 140 ){
					comment = "可もなく不可もなく";
				}else if( rival_sum >= 100 ){
					comment = "今後の伸びに期待します";
				}else if( rival_sum >= 60 ){
					comment = "努力の跡は見られます";
				}else if( rival_sum >= 0 ){
					comment = "斬新すぎました…";
				}
			return comment;
		}
		//自分の見た目
		public string ContestMyAppearanceComment( int my_app ){
			string comment = string.Empty;

			int concourId = GameForm.nowConcourId_;
			switch( concourId ){
				case 23:
					if( my_app >= 100 ){
						 comment = "最高すぎてｸﾘﾃｨｶﾙ!!";
					}else if( my_app >= 80 ){
						comment = "凄くてﾋﾞｯｸﾘして高ﾀﾞﾒｰｼﾞ";
					}else if( my_app >= 60 ){
						comment = "それなりにﾀﾞﾒｰｼﾞ受けます";
					}else if( my_app >= 40 ){
						comment = "少しﾀﾞﾒｰｼﾞ受けときます";
					}else if( my_app >= 20 ){
						comment = "効きませんね";
					}else if( my_app >= 0 ){
						comment = "・・・？";
					}
					if(caloryOver_){
						comment = coloryOver_comment_1;
					}
					break;

				default:
					//スタンダード
					if( my_app >= 100 ){
						comment = "おぉ…これは美味しそう!!";
					}else if( my_app >= 80 ){
						comment = "食べるのがもったいない!!";
					}else if( my_app >= 60 ){
						comment = "良いセンスしてますね!!";
					}else if( my_app >= 40 ){
						comment = "よくある感じですね。";
					}else if( my_app >= 20 ){
						comment = "中には好きな人がいるかも…";
					}else if( my_app >= 0 ){
						comment = "個性的ですね…";
					}
					if(caloryOver_){
						comment = coloryOver_comment_1;
					}
					break;

			}

			return comment;
		}

		/// <summary>
		/// Uses the same bands and concour-23 split as the appearance comment, for taste.
		/// caloryOver_ overrides the result with coloryOver_comment_2.
		/// </summary>
		public string ContestMyTasteComment( int my_tas ){
			string comment = string.Empty;

			int concourId = GameForm.nowConcourId_;
			switch( concourId ){
				case 23:
					if( my_tas >= 100 ){
						 comment = "この味はｸﾘﾃｨｶﾙな味です!!";
					}else if( my_tas >= 80 ){
						comment = "ﾀﾝｽの角に小指をぶつけた味";
					}else if( my_tas >= 60 ){
						comment = "けっこうなﾀﾞﾒｰｼﾞの味";
					}else if( my_tas >= 40 ){
						comment = "そこそこなﾀﾞﾒｰｼﾞの味";
					}else if( my_tas >= 20 ){
						comment = "かすり傷のような味です";
					}else if( my_tas >= 0 ){
						comment = "出直してきなさい";
					}
					if(caloryOver_){
						comment = coloryOver_comment_2;
					}
					break;
				default:
					//スタンダード
					if( my_tas >= 100 ){
						comment = "…うーむ。言葉になりません。";
					}else if( my_tas >= 80 ){
						comment = "幸せが口の中に広がります!!";
					}else if( my_tas >= 60 ){
						comment = "うん、美味しい!!";
					}else if( my_tas >= 40 ){
						comment = "とくに特徴がありません。";
					}else if( my_tas >= 20 ){
						comment = "不思議な味だなぁ…";
					}else if( my_tas >= 0 ){
						comment = "罰ゲームのようです…";
					}
					if(caloryOver_){
						comment = coloryOver_comment_2;
					}
					break;

			}
			return comment;
		}
		/// <summary>
		/// Uses the same bands for flavor, and caloryOver_ overrides the result with
		/// coloryOver_comment_3.
		/// </summary>
		public string ContestMyFlavorComment( int my_fla ){
			string comment = string.Empty;

			int concourId = GameForm.nowConcourId_;
			switch( concourId ){
				case 23:
					if( my_fla >= 100 ){
						 comment = "伝説の香りでｸﾘﾃｨｶﾙ!!";
					}else if( my_fla >= 80 ){
						comment = "浄化されそうな香り";
					}else if( my_fla >= 60 ){
						comment = "いい香り!!ﾀﾞﾒｰｼﾞ受けます";
					}else if( my_fla >= 40 ){
						comment = "あ、はい。ﾀﾞﾒｰｼﾞ受けます";
					}else if( my_fla >= 20 ){
						comment = "残念ですがﾀﾞﾒｰｼﾞ小です";
					}else if( my_fla >= 0 ){
						comment = "この香りでは倒せません";
					}
					if(caloryOver_){
						comment = coloryOver_comment_3;
					}
					break;
				default:
					//スタンダード
					if( my_fla >= 100 ){
						comment = "奇跡のフレーバー!!";
					}else if( my_fla >= 80 ){
						comment = "五感をくすぐられます!!";
					}else if( my_fla >= 60 ){
						comment = "幸せな気持ちになります";
					}else if( my_fla >= 40 ){
						comment = "良い香りではあります";
					}else if( my_fla >= 20 ){
						comment = "チャレンジ精神は買いましょう";
					}else if( my_fla >= 0 ){
						comment = "うっ…";
					}
					if(caloryOver_){
						comment = coloryOver_comment_3;
					}
					break;

			}

			return comment;
		}
        /// <summary>
        /// Returns a name from one of two lists of 13, chosen by rivalId and the value from
        /// AppData.Random(13). A random value outside 0–12, or a rivalId other than 1 or 2, returns
        /// an empty string.
        /// </summary>
        public static string GetConcourRivalName( int concId, int rivalId )
        {
            string str = string.Empty;
            if( rivalId == 1 )
            {
                switch( main.AppData.Random( 13 ) )
                {
                case 0:
                    str = "さわやか製菓";
                    break;
                case 1:
                    str = "山田洋菓子店";
                    break;
                case 2:
                    str = "桃山ﾌﾟﾘﾝSHOP";
                    break;
                case 3:
                    str = "ﾐﾙｷｰﾝｼｮｯﾌﾟ";
                    break;
                case 4:
                    str = "みよきちｹｰｷ店";
                    break;
                case 5:
                    str = "本村ﾊﾟﾃｨｼｴ本舗";
                    break;
                case 6:
                    str = "ﾋﾞｱﾝｶCAKE店";
                    break;
                case 7:
                    str = "本場保谷ｹｰｷ店";
                    break;
                case 8:
                    str = "KINGｹｰｷ本舗";
                    break;
                case 9:
                    str = "ｱｰﾓﾝﾄﾞ山梨屋";
                    break;
                case 10:
                    str = "山根ｹｰｷｼｮｯﾌﾟ";
                    break;
                case 11:
                    str = "ﾓﾄｱｷ洋菓子店";
                    break;
                case 12:
                    str = "ｻﾝﾀﾞﾝﾊﾞﾗｹｰｷ";
                    break;
                }
            }
            if( rivalId == 2 )
            {
                switch( main.AppData.Random(13) )
                {
                case 0:
                    str = "ﾚ･ﾌﾟﾘﾝｾﾞﾘｰ";
                    break;
                case 1:
                    str = "ﾕｰｺ･ｻｶﾍﾞﾙｸ";
                    break;
                case 2:
                    str = "ｼｬﾄﾙｰｾﾞ直送店";
                    break;
                case 3:
                    str = "横山お菓子店";
                    break;
                case 4:
                    str = "佐野ﾜｰﾙﾄﾞｹｰｷ";
                    break;
                case 5:
                    str = "もちもちSHOP";
                    break;
                case 6:
                    str = "ﾐｯﾁｪﾙｹｰｷSHOP";
                    break;
                case 7:
                    str = "ﾊﾟｯﾃｨｼｮﾝ屋良";
                    break;
                case 8:
                    str = "ｱｷﾓﾄ洋菓子店";
                    break;
                case 9:
                    str = "iCake銀座店";
                    break;
                case 10:
                    str = "木の下ﾏﾛﾝSHOP";
                    break;
                case 11:
                    str = "ｳｽﾌﾟﾘﾝｽｷｰ屋";
                    break;
                case 12:
                    str = "ﾍﾞｲｸﾄﾞｻﾞｷﾞﾝ";
                    break;
                }
            }
			return str;
		}
	}
}
