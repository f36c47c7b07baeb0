/*
 * Draws two SubForm screens and handles one touch event. DrawMaterialDetail renders a detail
 * window for tempDetailMaterial: its name, genre icon, level, remaining experience, the medal-paid
 * level-up button, three attribute rows, the material picture and its price. On later frames,
 * while materialLvUpTimer_ counts down, it also plays the level-up animation, which sets itemMowa_
 * and mowamowaOn_ and reads them back. OnTouchScreenShot pushes a bonus form when a touch arrives,
 * and DrawHaveItem lists owned items in a six-row scrolling window with a scroll bar.
 */
using java.util;
using kairo.unity.surface;
using kairo.unity.util;
using kairo.unity.ui;
using kairo.unity.form;
using kairo.unity;
using data;
using main;
using surface;


/// <summary>
/// SubForm.MaterialDetail.
/// </summary>
namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		///  素材詳細を描画
		/// </summary>
		/// <param name="g">G.</param>
		public void DrawMaterialDetail( Graphics g )
		{
			// extDraw_ and extDrawY_ cancel out (10 + -10), so every y offset built from both adds
			// zero, and baseWinY comes to 10.
			int extDraw_	= 10;
			int extDrawY_	= -10;
			int baseWinY	= 10 + extDraw_ + extDrawY_;


			// With more than one material the title carries a position counter, so with selected_
			// at 2 of 5 the tab-separated arguments fill the placeholders as 3 and 5.
			if( mateList.Size() > 1 )
			{
				apdat_.DrawWindow( g , 220 , 180 , baseWinY  , LT( "<0>の詳細情報 <1>/<2>" , "食材" + "\t" + ( selected_ + 1 ) + "\t" + mateList.Size() ) );
			}
			else
			{
				apdat_.DrawWindow( g , 220 , 180 , baseWinY  , LT( "<0>の詳細情報" , "食材" ) );
			}

			apdat_.DrawBox( g , 18 , 78 + extDraw_ + extDrawY_ , 220 , 199 + extDraw_ + extDrawY_ );

			int svY_ = 0;
			int subSvY = 0;
			int subSvY_ = 0;
			int subSvY___ = 0;
			bool isInviteNow = false;

			{
				Sweets s = new Sweets();
				s.haveMaterial_.AddElement( tempDetailMaterial );
				SetDeleteNewBufMaterial( tempDetailMaterial.id_ );



				g.SetColor( AppData.COLOR_TEXT_BLACK );
				g.DrawString( tempDetailMaterial.name_ , 40 , 63 + extDraw_ + extDrawY_ , 1 );
				var ix = 20;
				var iy = 62 + extDraw_;
				// Genres 1, 2 and 4 draw one sprite from resBox_ with different indices, while
				// genre 3 draws a base sprite and then overlays the icon that Shelf looks up for
				// this material id.
				if( tempDetailMaterial.genre_ == 1 )
				{
					AppData.resBox_.DrawSeb( g , ix + 5 , iy + 3 + extDrawY_ , 1 , 1 );
				}
				else if( tempDetailMaterial.genre_ == 2 )
				{
					AppData.resBox_.DrawSeb( g , ix + 5 , iy + 3 + extDrawY_ , 1 , 2 );
				}
				else if( tempDetailMaterial.genre_ == 4 )
				{
					AppData.resBox_.DrawSeb( g , ix + 5 , iy + 3 + extDrawY_ , 1 , 0 );
				}
				else if( tempDetailMaterial.genre_ == 3 )
				{
					AppData.resBox_.DrawSeb( g , ix + 5 , iy + 3 + extDrawY_ , 4 , 0 );
					int id = 0;
					
					id = Shelf.GetShelfMaterialDrawID( tempDetailMaterial.id_ );
					AppData.resBox_.DrawSeb( g , ix + 5 , iy + 3 + extDrawY_ , 0 , id );
				}

				// The orange count badge is only drawn for a positive item_use_amount, and counts
				// of 10 or more start 3 pixels further left so two digits fit.
				if( tempDetailMaterial.item_use_amount > 0 )
				{
					if( tempDetailMaterial.item_use_amount >= 10 )
					{
						AppData.resCom_.DrawSeb( g , ix + 5 - 9 + 4 , iy + 3 + extDrawY_ - 6 , (int)Define.COM_SEB.NUM_ATM_ORANGE , 10 );
						AppData.GetInstance().DrawNumImage( g  , (int)Define.COM_SEB.NUM_ATM_ORANGE , tempDetailMaterial.item_use_amount , ix + 5 + 2 + 4 , iy + 3 + extDrawY_ - 6 , 2 );
					}
					else
					{
						AppData.resCom_.DrawSeb( g , ix + 5 - 6 + 4 , iy + 3 + extDrawY_ - 6 , (int)Define.COM_SEB.NUM_ATM_ORANGE , 10 );
						AppData.GetInstance().DrawNumImage( g  , (int)Define.COM_SEB.NUM_ATM_ORANGE , tempDetailMaterial.item_use_amount , ix + 5 + 3 + 4 , iy + 3 + extDrawY_ - 6 , 2 );
					}
				}



				g.SetColor( AppData.COLOR_TEXT_BLACK );
				g.DrawString( "Lv." + tempDetailMaterial.lv_ , 220 , 63 + extDraw_ + extDrawY_ , 4 );
				int ahaY = -19;
				// Everything up to the framed picture is drawn only on page 0, while the caption,
				// price and arrows below are drawn on every page.
				if( page_ == 0 )
				{
					int addDrayY	= 0;
					if( isInviteNow ){ addDrayY = 4; }
					// Remaining experience to the next level, shown unless the material is at
					// level 999 or more or is a shelf, in which case a placeholder count is
					// printed instead.
					int nokori = tempDetailMaterial.NextLvNeedExp() - tempDetailMaterial.exp_;

					//	経験値drawBOXへの表示			
					AppData.resCom_.DrawSeb( g , 123 , 142 + extDraw_ + 11 + extDrawY_ - svY_ - addDrayY , (int)Define.COM_SEB.LV_UP_D_G , 1 );
					AppData.resCom_.DrawSeb( g , 147 , 142 + extDraw_ + 11 + extDrawY_ - svY_ - addDrayY , (int)Define.COM_SEB.LV_UP_D_G , 0 );
					if( ( tempDetailMaterial.lv_ >= 999 )
					   || ( tempDetailMaterial.genre_ == (int)Material.GENRE.SHELF ))
					{

						g.DrawString( LT( "<0>個" , "-- "  ) , 214 , 142 + extDraw_ + 10 - 1 + extDrawY_ - svY_ - addDrayY , 4 );
					}
					else
					{
						g.DrawString( LT( "" , nokori ) , 214 , 142 + extDraw_ + 10 - 1 + extDrawY_ - svY_ - addDrayY , 4 );
					}

					if( ! isInviteNow )
					{
						apdat_.DrawHasen( g , 121 , 156  + extDraw_ + 10 + extDrawY_ - subSvY , 95 , 1 );

					}
					else
					{
						apdat_.DrawHasen( g , 121 , 156  + extDraw_ + 10 + extDrawY_ - subSvY , 95 , 1 );
					}
					// Only one of three texts or the button appears: shelves show a fixed
					// description, level 999 and above shows a max-level note, and everything else
					// gets the level-up button.
					if( tempDetailMaterial.genre_ == (int)Material.GENRE.SHELF )
					{
						g.SetColor( AppData.COLOR_TEXT_GRAY );
						g.DrawString( "商品を置くお皿" , 168 , 160  + extDraw_ + 10 + 6 + extDrawY_ - subSvY_ , 2 );
					}
					else if( tempDetailMaterial.lv_ >= 999 )
					{
						g.SetColor( AppData.COLOR_TEXT_BLACK );
						g.DrawString( "最高Lvです" , 168 , 160  + extDraw_ + 10 + 6 + extDrawY_ - subSvY_ , 2 );
					}
					else
					{
						int drawY = 6;
						int drawY2 = 0;
						if( isInviteNow ){ drawY2 = 2; }
						int usePoint = 1;
						//	ポイントを使って一つ上のレベルにする
						usePoint += ( tempDetailMaterial.NextLvNeedExp() - tempDetailMaterial.exp_ )/20;
						// When the player has fewer medals than the cost the bar is filled grey
						// and never highlighted, although the touch area below is still
						// registered.
						if( apdat_.GetMedal() < usePoint )
						{
							g.SetColor( AppData.COLOR_TEXT_GRAY );
							g.FillRect( 121 , ( int )( 160 - 2  + extDraw_ + 10 + drawY + extDrawY_ - subSvY___  + drawY2 ), 95	, 16);
							
						}
						else
						{
							g.SetColor( AppData.COLOR_SELECT_FILL );
							if( select_ == 0 )
							{
								g.FillRect( 121 , ( int )( 160 - 2  + extDraw_ + 10 + drawY + extDrawY_ - subSvY___  + drawY2 ), 95	, 16);
							}
						}

						AppData.resCom_.DrawSeb( g , 171 , (int)( 158 +2 +1  + extDraw_ + 10 + drawY + extDrawY_ - subSvY___  + drawY2)  , (int)Define.COM_SEB.MATE_SWEETS );
						AppData.resCombo_.DrawSeb( g , 122 , (int)( 159  + extDraw_ + 10 + drawY + extDrawY_ - subSvY___  + drawY2)  , 0 );
						AppData.GetInstance().DrawNumImage( g  , (int)Define.COM_SEB.NUM_ATM_RED , usePoint , 146 , (int)( 160  + extDraw_ + 10 + drawY + extDrawY_ - subSvY___  + drawY2 ) , 2 );
					
						g.SetColor( AppData.COLOR_TEXT_BLACK );
						if( Jp() )
						{
							g.DrawString( "で" , 158 , 160  + extDraw_ + 10 + drawY + extDrawY_ - subSvY___   + drawY2, 1 ); 
						}
						

						// Touch id 131072 marks the level-up button, and 131073 below marks the
						// item button, so the handler can tell them apart.
						GameView.AddTouch( g , 10 , 121 , 158  + extDraw_ + 10 + drawY + extDrawY_ - subSvY___ + drawY2 , 95 , 16 , 131072, TouchOption.Create(16).Margin(10,10,4,4)  );
						

						if( isInviteNow )
						{
							g.SetColor( AppData.COLOR_SELECT_FILL );
							if( select_ == 1 )
							{
								g.FillRect( 121 , ( int )( 158  + extDraw_ + 10 + drawY + extDrawY_ - 15 + 19 + 1 ), 95	, 16);
							}
							g.SetColor( AppData.COLOR_TEXT_BLACK );
							g.DrawString( "ｱｲﾃﾑを使用" , 176 , 160  + extDraw_ + 10 + drawY + extDrawY_ - 15 + 19 + 1, 2 ); 
							
							AppData.resEffect_.DrawSeb( g , 122 , 159 + extDraw_ + 11 + drawY + extDrawY_ - subSvY___ + 19 + 2 + 4 , (int)Define.EFFECT_SEB.EDUCATE_NEVI_ANTENNA , 0 );
							GameView.AddTouch( g , 10 , 121 , 158  + extDraw_ + 10 + drawY + extDrawY_ - subSvY___ + 19 + 2 + 5 , 95 , 16 , 131073, TouchOption.Create(16).Margin(10,10,4,4)  );
							
						}
						// The selection marker is hidden during the level-up animation and moves
						// down 19 pixels for each step of select_.
						if( materialLvUpTimer_ == 0 )
						{
							AppData.resCom_.seb[(int)Define.COM_SEB.BACK_BOX2 ].Draw( g , 222 , 166  + extDraw_ + 10 + 6 + extDrawY_ - subSvY___ + drawY2 + select_*19, AppData.resCom_.img , -1 ) ;  
						}
					}
					int fukidashiX = 120;
					int fukidashiY = 98;
					int fukidashiW = 98;
					int fukidashiH = 59;
					if( isInviteNow )
					{
						fukidashiH -= 4;
					}
					// The three fill and outline passes in slightly different colours draw the
					// panel behind the attribute rows.
					g.SetColor( 255 , 235 , 219 );
					g.FillRect( fukidashiX  , ( int )( fukidashiY + extDrawY_ - svY_ ),  fukidashiW , fukidashiH);

					g.SetColor( 250 , 232 , 212 );
					g.DrawRect2( fukidashiX , ( int )( fukidashiY + extDrawY_ - svY_ ),  fukidashiW , fukidashiH); 
					g.SetColor( 254 , 249 , 237 );
					g.DrawRect( fukidashiX + 1 , ( int )( fukidashiY + 1 + extDrawY_ - svY_ ),  fukidashiW - 3, fukidashiH - 3); 
					int spaceY = 8 ;
					// The three attribute rows sit 18 pixels apart, and each pairs a halo sprite
					// and a label sprite with the text drawn right-aligned at x 215.
					int ny1 = 86  + extDraw_ + spaceY + extDrawY_ - svY_ ;
					int ny2 = 104 + extDraw_ + spaceY + extDrawY_ - svY_ ;
					int ny3 = 122 + extDraw_ + spaceY + extDrawY_ - svY_ ;
					if( isInviteNow )
					{
						ny1 -= 1;
						ny2 -= 3;
						ny3 -= 5;
					}
					AppData.resEffect_.DrawSeb( g , 122 , ny1 , (int)Define.EFFECT_SEB.MAT_ZUKAN_HALO , 0  );
					AppData.resEffect_.DrawSeb( g , 122 , ny2 , (int)Define.EFFECT_SEB.MAT_ZUKAN_HALO , 1  );
					AppData.resEffect_.DrawSeb( g , 122 , ny3 , (int)Define.EFFECT_SEB.MAT_ZUKAN_HALO , 2  );
					int addY		= 1;
					g.SetColor( AppData.COLOR_TEXT_BLACK );
					AppData.resCom_.DrawSeb( g , 140 , ny1 + addY , (int)Define.COM_SEB.INTERIOR_APPEARANCE , 0 );
					AppData.resCom_.DrawSeb( g , 140 , ny2 + addY , (int)Define.COM_SEB.INTERIOR_APPEARANCE , 1 );
					AppData.resCom_.DrawSeb( g , 140 , ny3 + addY , (int)Define.COM_SEB.INTERIOR_APPEARANCE , 2 );
					g.DrawString( tempDetailMaterial.appearance_ , 215 , ny1 + addY , 4 );
					g.DrawString( tempDetailMaterial.taste_ , 215 , ny2 + addY , 4 );
					g.DrawString( tempDetailMaterial.flavor_ , 215 , ny3 + addY , 4 );

					int maskX = 4;
					int wy = 15 + extDraw_;
					
					
					// The clip keeps the material picture inside the light-blue box, and it must
					// be cleared before the outline and later elements are drawn.
					g.SetClip( 20 + maskX , 70 +(-10) + wy + extDrawY_ , 92 , 117 + ahaY );
					g.SetColor( 228 , 245 , 255) ;
					g.FillRect( 20 + maskX , 70 + wy + extDrawY_ , 93 , 118 + ahaY );
					
					
					tempDetailMaterial.DrawPointCenter( g , 69 , 140 + extDraw_ + ahaY/2 + extDrawY_ );
					g.ClearClip();
					
					
					g.SetColor( 231 , 172 , 121 );
					g.DrawRect( 18 + maskX , 68 + wy + extDrawY_ , 95 , 111 + ahaY );
					
				}
				//	説明のテキストをおく
				g.SetColor( AppData.COLOR_TEXT_BLACK );
				g.DrawString( tempDetailMaterial.caption_ , 120 , 203 + extDraw_ + extDrawY_ , 2 );
				

				//	値段を表示
				AppData.GetInstance().DrawNehudaNumImage( g  , (int)Define.COM_SEB.NUM_MONEY , tempDetailMaterial.price_ , 60 , 170 + extDraw_ + ahaY + 6 + extDrawY_ , 2 );

				
				// The left and right arrows are only touchable when there is more than one
				// material and no level-up animation is running, and frame_ % 20 / 5 makes them
				// bob outward by 0 to 3 pixels.
				if( materialLvUpTimer_ == 0  &&  mateList.Size() > 1 )
				{
					GameView.AddTouch( g ,1 , 120 - ARROR_WIDTH - 6 - frame_ % 20 / 5, 47 + extDraw_ + extDrawY_ , AppData.resCom_.seb[(int)Define.COM_SEB.SUB_MENU_DANGO ] ,3 , 16 ); 
					GameView.AddTouch( g ,1 , 120 + ARROR_WIDTH + 3 + frame_ % 20 / 5 , 47 + extDraw_ + extDrawY_ , AppData.resCom_.seb[(int)Define.COM_SEB.SUB_MENU_DANGO ] ,2 , 18 ); 
				}
				if( materialLvUpTimer_ > 0 )
				{
					// The animation draws one clapper for each medal spent, capped at 10, spaced
					// 100/kosu pixels apart, so 3 medals place clappers at 33-pixel steps.
					int itemNum_ = 1;
					itemNum_ += ( tempDetailMaterial.NextLvNeedExp() - tempDetailMaterial.exp_ )/20;
					int kosu = itemNum_;
					if( kosu > 10 ){ kosu = 10;  }
					int offsetY = 100/kosu;
					if( offsetY <= 0 ){ offsetY = 1; }
					// timeSub rises from 0 as the timer falls from 60, moving each clapper down 3
					// pixels a frame inside the clip band.
					int timeSub = 20 * 3 - materialLvUpTimer_;
					g.SetClip( 0 , 95 + extDrawY_ , 240 , 45 );
					for( int i = 0 ; i < kosu ; i ++ )
					{
						AppData.resEffect_.DrawSeb( g , 63 , ( int )( 80 - i *offsetY + timeSub*3  + 15 + extDrawY_ ) , (int)Define.EFFECT_SEB.LEVEL_UP_ORANGE_CLAPPER , ( frame_ + i * 3 )/3 % 5 );
						
						int checkY = 80 - i *offsetY + timeSub*3  + 15 + extDrawY_ ;
						// The sound and puff fire when a clapper crosses y 120 to 122 in the
						// shared offsets; for clapper 0 that is 95 + 3 * timeSub, first reached at
						// timeSub 9, which is timer 51.
						if( checkY >= 120 + extDrawY_ &&
						   checkY <= 122 + extDrawY_ )
						{
							AppData.GetInstance().PlaySe( (int)Define.SE.POWER_UP );
							// Only itemMowa_[i] is considered, and setting it to true makes each
							// clapper restart the puff at most once, until the flags are reset.
							for( int j = 0 ; j < itemMowa_.Length ; j ++ )
							{
								if( j == i )
								{
									if( itemMowa_[j] == false  )
									{
										itemMowa_[j] = true;
										mowamowaOn_ = 10;
									}
								}
							}
						}
					}
					g.ClearClip();
					// Over timers 14 down to 5 the stunner plays frames 0 to 4, each held for two
					// timer steps.
					if( materialLvUpTimer_ > 4 && materialLvUpTimer_ <= 14 )
					{
						int renzoku = 14 - materialLvUpTimer_;
						AppData.resEffect_.DrawSeb( g , 70 , 117 + extDrawY_ , (int)Define.EFFECT_SEB.LEVEL_UP_PLUS_STUNNER , renzoku /2 );
					}
					if( materialLvUpTimer_ <= 15 )
					{
						if( materialLvUpTimer_ == 15 )
						{
							apdat_.PlaySe((int)Define.SE.KAMI);
						}
						// Timer values 15 down to 1 map to indices 0 to 14, so the sweets icon
						// rises by 4, 7, 9 and then holds at 10 pixels.
						int[] pointYTable = new int[]{ 4, 7, 9 , 10, 10,10,10, 10, 10, 10, 10, 10, 10, 10, 10 };
						int index = 15-materialLvUpTimer_;
						AppData.resCom_.DrawSeb( g , 48 , 120 - pointYTable[index] + extDrawY_ , (int)Define.COM_SEB.MATE_SWEETS );
					}
				}

				if( mowamowaOn_ > 0 )
				{
					mowamowaOn_--;
					// mowamowaOn_ runs from 10 downward and is decremented before use, so the
					// first frame uses 9: 9/2 = 4, giving frame 0, and later values step the frame
					// up to 4.
					int frame = 4 - (mowamowaOn_/2) % 5;
					
					Log.Info( "drawFrame : " + frame , null);
					AppData.resEffect_.DrawSeb( g , (int)( 51 ) , 117 , (int)Define.EFFECT_SEB.EDUCATE_MOWAMOWA ,frame );
					
				}
				
				string subMessage = string.Empty;
				// The extra line of text is only shown when the form type is FORM_MATERIAL_DETAIL,
				// and stays empty otherwise.
				if( type_ == (int)INNER_FORM.FORM_MATERIAL_DETAIL )
				{
					subMessage = LT( "この<0>にする" , "商品ﾚｼﾋﾟ"  );
				}
				
				g.SetColor( AppData.COLOR_TEXT_BLACK );
				g.DrawString( subMessage , 120 , 203 + extDraw_ + extDrawY_ , 2 );
				
				// Cake-sized materials use sprite frame 0 and all other sizes frame 1.
				if( tempDetailMaterial.size_ == (int)Material.SIZE.CAKE )
				{
					AppData.resCom_.DrawSeb( g , 21 , 180 + extDraw_ + extDrawY_ , (int)Define.COM_SEB.SNS_ARROW_DEL ,(int)0 );
				}
				else
				{
					AppData.resCom_.DrawSeb( g , 21 , 180 + extDraw_ + extDrawY_ , (int)Define.COM_SEB.SNS_ARROW_DEL ,(int)1 );
				}
			}
			
		}




		/// <summary>
		/// スクリーンショットイベントが来た！
		/// </summary>
		/// <param name="e">E.</param>
		public void OnTouchScreenShot(TouchEvent e )
		{
			// Only touch type 1 acts, and the coin type is set before the screenshot bonus form is
			// pushed.
			if( e.type == 1 )
			{
				//クーポンを配る場所を指定
				apdat_.getCoinType_ = AppData.GET_COIN_TYPE.SCREEN_SHOT;
				Push( new SubForm( SubForm.TYPE_SCREEN_SHOT_BONUS_GET ) );
			}
			
		}

		/// <summary>
		/// 所持アイテムを表示
		/// </summary>
		/// <param name="g">G.</param>
		public void DrawHaveItem( Graphics g )
		{
			// The page counter always shows the total as 3 while page_ + 1 fills the first
			// placeholder.
			apdat_.DrawWindow( g , 220 , 180 , 10  , LT( "所持アイテム一覧 <0>/<1>" , ( page_ + 1 ) + "\t3" ) );
			apdat_.DrawBox( g , 18 , 78 , 220 , 199 );
			
			int yy = 20;

			Sweets use = GameForm.GetSelectRecipe( nowSelectRecipeNo_ );
			//	このレシピの使用回数
			int restUseAmount = use.GetRestUseItemAmount();
			
			g.SetColor( AppData.COLOR_TEXT_BLACK );
			g.DrawString( LT( "この<0>には後<1>回使用できます" , "商品ﾚｼﾋﾟ" + "\t" + restUseAmount  ) , 120 , 27 +36 , 2 );
			
			// Six rows starting at scrollPageNow_ are drawn, and indices past the end of
			// showHaveItem are skipped, so a short list leaves blank rows.
			for( int i = scrollPageNow_ ; i < scrollPageNow_ + 6 ; i ++ )
			{
				if( i >= GameForm.showHaveItem.Size() ){ continue;  }
				int itemID = ( ( data.ItemData )GameForm.showHaveItem.ElementAt( i ) ).id_;
				int point = i - scrollPageNow_;

				// A fresh ItemData is built from each listed id on every frame to read its name
				// and explanation.
				data.ItemData item = new data.ItemData( itemID );

				// select_ counts rows within the visible window, so the highlighted entry is
				// scrollPageNow_ + select_, and only that entry's explanation is drawn at the
				// bottom.
				if( i == select_+ scrollPageNow_ )
				{
					g.SetColor( AppData.COLOR_SELECT_FILL );
					g.FillRect( 25 , 90 + point*yy - 3 , 190	, 16);
				}
				g.SetColor( AppData.COLOR_TEXT_BLACK );
				g.DrawString( item.name_ , 28 , point*yy + 92 - 2 );
				g.DrawString( GameForm.GetKindItem( item.id_ ) , 140 , 90 + point*yy );
				if( i == select_+ scrollPageNow_ )
				{
					
					g.DrawString( item.explain_ , 120 , 203 , 2 ); 		//	説明
				}
			}
			
			int x = 223;
			int y = 79;
			int height = 120 ;
			int plus = 4;
			// The scroll bar takes the current offset, scrollMax_ and six visible rows so its
			// thumb matches the window drawn above.
			apdat_.DrawVerticalScroll2( g , x , y , plus  , height , scrollPageNow_ , scrollMax_  , 6);
		}

	}
}
