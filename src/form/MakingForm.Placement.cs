/*
 * Handles the placement step of the making screen: picking a listed material and putting it on the
 * sweet, running a clerk skill over the held materials, grading numbers into ranks, and drawing
 * the side panels (detail box, parameter-up numbers, sweet and texture meters, main-only buttons).
 * SetOkashi is the hub. It reads the list chosen by selectCategory_ at select_ plus that list's
 * scroll offset, checks the used flag and CheckCost, adds to the data.Sweets singleton, then sets
 * flags that the draw methods read, such as statusUpDrawTime_ and okashiSetWait_. Much of the
 * state is static or lives in fields shared with the rest of the partial class and GameForm, so
 * these methods depend on selectCategory_, costNow_ and costMax_ being kept current elsewhere. The
 * grade helpers are threshold ladders; only CheckGrade also reads a save slot.
 */
using kairo.unity.ui;
using kairo.unity;
using kairo.unity.form;
using System;
using kairo.unity.surface;



namespace form
{
	// -------------------------------------------------------------------
	// Making Form.
	// -------------------------------------------------------------------
	public partial class MakingForm : MyFormBase
	{
		//------------------------------------------------------------------------
		//public  : 再開.
		//返り値  : bool.
		//引数    : なし.
		//処  理  : なし.
		//------------------------------------------------------------------------
		public  override  bool  Resume()
		{
			// Calls the base resume and then reports success in every case; no state of this form
			// is restored here.
			base.Resume();

			/*処理終了_*/
			return(true);
		}
		//------------------------------------------------------------------------
		//public  : 終了処理.
		//返り値  : bool.
		//引数    : なし.
		//処  理  : オフゲーム画面のインスタンスを何も参照しない
		//           ようにし、解放する.
		//------------------------------------------------------------------------
		public  override  bool  Finish()
		{
			//オフゲーム画面のリソース破棄.
			offGameScreen_.Dispose();
			// Dispose is called on offGameScreen_ with no null check, so Finish expects it to be
			// set; nulling it afterward drops this form's reference to the released screen.
			offGameScreen_ = null;

			//殿堂の状態をリセットする.
			dendouNow_ = false;
			// dendouSaitenFrame_ is reset to -1, not 0, alongside dendouNow_ being cleared.
			dendouSaitenFrame_ = -1;

			/*処理終了_*/
			return(true);
		}
		//------------------------------------------------------------------------
		//public  : ソフトラベル.
		//返り値  : なし.
		//引数    : int.
		//処  理  : softLabels_.
		//           例えば、トピング選択中ならば、
		//           ソフトラベルを“買わない”、
		//           “おすすめ”する. みたいな.
		//------------------------------------------------------------------------
		public  void  SetStateSoftLabel(int  state)
		{
			// This softLabels_ is the form's own table indexed by state, and each entry is a pair
			// of indices into main.AppData.softLabels_. The lookup sits outside the try, so state
			// must be a valid index of the table.
			int[]  soft  =  softLabels_[state];
			// A null entry means the state defines no labels, and the current ones are left as
			// they are.
			if (soft  !=  null)
			{
				// Any exception inside is swallowed, such as from an entry with fewer than two
				// indices or an index past the end of main.AppData.softLabels_, so the labels stay
				// as the base Finish and Resume left them.
				try
				{
					//ソフトラベルをリセットする.
					base.Finish();
					// Finish runs before Resume, so the labels are cleared before the new pair is
					// written by SetSoftLabel.
					base.Resume();

					// soft[0] picks the left label and soft[1] the right; for example an entry
					// {19, 8} shows the same pair that SetOkashi restores when it closes the
					// detail view.
					int  left  =  soft[0];
					int  right  =  soft[1];
				
					// Only the left and right labels are supplied; the remaining two arguments are
					// passed as null.
					SetSoftLabel(main.AppData.softLabels_[left],
                                    main.AppData.softLabels_[right], null, null);
				}
				catch (Exception)
				{
				}
			}
		}
		//------------------------------------------------------------------------
		//public  : ステートチェンジ.
		//返り値  : なし.
		//引数    : int.
		//処  理  : ソフトラベルとフレームと対話型と
		//           ステートを更新.
		//------------------------------------------------------------------------
		public  void  ChangeState(int  state)
		{
			//ステートごとにソフトラベルを変更する.

			SetStateSoftLabel(state);

			//フレーム.
			frame_       = 0;
			//対話型.
			dialog_      = null;
			//ステート.
			state_       = state;
		}

		//------------------------------------------------------------------------
		//public  : インスタンス取得.
		//返り値  : MakingForm.
		//引数    : なし.
		//処  理  : この画面のインスタンスを返す.
		//           ( なければnull )
		//------------------------------------------------------------------------
		public  static  MakingForm  GetInstance()
		{
			// Returns the static instance_ as it stands; nothing here creates one.
			return(instance_);
		}
		//------------------------------------------------------------------------
		//public  : おかし素材セット.
		//返り値  : なし.
		//引数    : なし.
		//処  理  : 選択しているカテゴリの素材をおかしに追加する.
		//------------------------------------------------------------------------
		public  void  SetOkashi()
		{
			// The price-tag timer is restarted before any early return, so even a rejected pick
			// (sauce pending, used entry, over cost) resets it.
			nehuda_off_frame = NEHUDA_FRAME;

			//ソース待ち中なら終了.
			if (nowSauceWaitTime_ > 0)
			{
				// While a sauce chosen earlier is still counting down (the sauce branch below sets
				// nowSauceWaitTime_ to 3), every pick, of any category, is ignored until the count
				// reaches 0.
				return;
			}

			// ------------------
			// カテゴリ皿なら.
			// ------------------
			if (selectCategory_  ==  0)
			{
				// すでに選んでいるなら終了.
				bool  isUsed  =  ((data.Material)
								  GameForm.availDish_.ElementAt(select_ + 
			                                   listDishNow_)).used_;
				// used_ is read at select_ + listDishNow_, the visible row plus the list's scroll
				// offset; for example row 2 with offset 5 reads entry 7.
				if (isUsed)
				{
					return;
				}
				// A combined index at or past the list size ends the pick before anything is
				// added.
				if (select_ + listDishNow_ >= 
					GameForm.availDish_.Size())
				{
					return;
				}

				// Dish picks pass only the id. They skip the cost check and the costNow_ update
				// that the other three categories perform, and they set neither forceEndWait_ nor
				// the end-frame flag.
				data.Sweets.GetInstance().AddMaterial
				(((data.Material)GameForm.availDish_.
					ElementAt(select_ + listDishNow_)).id_);

				// -------------------
				// New!!したstate　OFF.
				// -------------------
				GameForm.newList_[((data.Material)GameForm.availDish_.
       				ElementAt(select_ + listDishNow_)).id_] = false;

				//今回は出ない表示にする.
				SetDontShowTiyokoMessage(0);
			}
			//デコレーションなら
			else if (selectCategory_  ==  2)	
			{
				// A fresh Material is passed to CopyMaterial on the materialAll_ entry for this
				// id. The cost_, id_, appearance_ and taste_ used below are read from deco
				// afterward, not from the availDeco_ entry.
				data.Material  deco  =  new data.Material();
				int  id  =  ((data.Material)GameForm.availDeco_.
				              ElementAt(select_ + 
				               listDecoNow_)).id_;

				((data.Material)GameForm.materialAll_.ElementAt(id)).
				                           CopyMaterial(deco);

				//すでに選んでいるなら終了.
				bool  isUsed  =  ((data.Material)GameForm.availDeco_.
				                  ElementAt(select_ + 
				                  listDecoNow_)).used_;
				// Within this method, used_ is set further down only in modes 1 and 2.
				if (isUsed)
				{
					return;
				}

				//コストをオーバーするなら選択しない.
				if (CheckCost(deco.cost_)  ==  false)
				{
					// The limit message is pushed as a sub form and nothing is added; costNow_ is
					// unchanged because the increase comes after this check.
					Push(SubForm.MakeTalkForm
				        ("トッピング数の限界を迎えました。"));
					return;
				}
				//表示してるコストを追加する.
				costNow_  +=  deco.cost_;

				// An index at or past the end of availDeco_ ends the pick before AddMaterial.
				if (select_ + listDecoNow_ >= 
					GameForm.availDeco_.Size())
				{
					return;
				}

				// Unlike the dish case, appearance_ and taste_ from the copied record are passed
				// along with the id.
				data.Sweets.GetInstance().AddMaterial
				(deco.id_, deco.appearance_, deco.taste_);

				// -------------------
				// New!!したstate　OFF.
				// -------------------
				GameForm.newList_[deco.id_] = false;


				//カロリー画面用の設定をしておく.
				calory_frame  =  0;
				// before_calory holds the total read just after AddMaterial, and calory_frame
				// restarts at 0; together they give the calorie display its starting value and
				// timer.
				before_calory  =  data.Sweets.GetInstance().calory_;

				//ここにもつければ、点数の結果見るたび、
				//おいしそうになる >_<.
				if (mode_ == 1 ||
					mode_ == 2)
				{
					// -------------------
					// おいしそうなstate ON.
					// -------------------
					((data.Material)GameForm.availDeco_.
					    ElementAt(select_ + 
					              listDecoNow_)).SetUsed(true);

					//美味しいと言わせるId.
					int  id_  =  D_Chara_1.GetDendouTalkId(
						((data.Material)GameForm.availDeco_.ElementAt(
						   select_ + listDecoNow_)));

					//とりの言葉.
					D_Chara_1.AddNewLikeFrame(-1, 
							40, id_, false, 30);					
				}

				//今回は出ない表示にする.
				SetDontShowTiyokoMessage(0);
				//正解演出用.
				forceEndWait_ = 40;
				// forceEndWait_ of 40 and this static flag are set together for each deco, main or
				// sauce placement that gets this far.
				data.Sweets.dendouEndFrameExtend_  =  true;
            
			}
			//メインなら
			else if (selectCategory_  ==  1)	
			{
				// Follows the same sequence as the decoration branch, but uses availMain_ and
				// listMainNow_.
				data.Material  mainMate  =  new data.Material();
				int  id  =  ((data.Material)GameForm.availMain_.
				              ElementAt(select_ + 
				               listMainNow_)).id_;
				          
				((data.Material)GameForm.materialAll_.ElementAt(id)).
				  CopyMaterial(mainMate);

				//すでに選んでいるなら終了.
				bool  isUsed  =  ((data.Material)GameForm.availMain_.
				                  ElementAt(select_ + 
				                  listMainNow_)).used_;
				// A repeat pick of an entry already marked used ends here, the same as for
				// decorations.
				if (isUsed)
				{
					return;
				}

				//コストをオーバーするなら選択しない.
				if (CheckCost(mainMate.cost_)  ==  false)
				{
					// Uses the same over-limit message and early return as the decoration branch.
					Push(SubForm.MakeTalkForm
				        ("トッピング数の限界を迎えました。"));
					return;
				}
				//表示してるコストを追加する.
				costNow_  +=  mainMate.cost_;

				if (select_ + listMainNow_ >= 
					GameForm.availMain_.Size())
				{
					return;
				}

				data.Sweets.GetInstance().AddMaterial
				(mainMate.id_, mainMate.appearance_, mainMate.taste_);

				// -------------------
				// New!!したstate　OFF.
				// -------------------
				GameForm.newList_[mainMate.id_] = false;

				//カロリー画面用の設定をしておく.
				first_trend_draw  =  0;
				// Main is the only branch that also sets first_trend_draw to 0 next to the calorie
				// reset.
				calory_frame  =  0;
				before_calory =  data.Sweets.GetInstance().calory_;
				// -------------------
				// メインが乗ったら、美味しいと言わせるか.
				// -------------------
				if (mode_ == 1 ||
					mode_ == 2)
				{
					// -------------------
					// おいしそうなstate ON.
					// -------------------
					((data.Material)GameForm.availMain_.
					    ElementAt(select_ + 
					              listMainNow_)).SetUsed(true);

					//おいしそうなセリフ.
					int  id_  =  D_Chara_1.GetDendouTalkId(
						((data.Material)GameForm.
					  		availMain_.ElementAt(select_ + 
					           	listMainNow_)));

					//とりの言葉.
					D_Chara_1.AddNewLikeFrame(-1, 
							40, id_, false, 30);
				}

				//今回は出ない表示にする.
				SetDontShowTiyokoMessage(0);

				//正解演出用.
				forceEndWait_ = 40;
				data.Sweets.dendouEndFrameExtend_  =  true;
			}
			//ソースだったら.
			else if (selectCategory_  ==  3)	
			{
				// A sauce is not added to the sweet in this method; the pick is recorded and left
				// to the code that runs nowSauceWaitTime_ down.
				data.Material  sauce  =  new data.Material();
				int  id_s_  =  ((data.Material)GameForm.availSauce_.
				              	ElementAt(select_ + 
				               	listSauceNow_)).id_;
				((data.Material)GameForm.materialAll_.
				  ElementAt(id_s_)).CopyMaterial(sauce);

				//すでに選んでいるなら終了.
				bool  isUsed  =  ((data.Material)GameForm.availSauce_.
				                  ElementAt(select_ + 
				                  listSauceNow_)).used_;
				if (isUsed)
				{
					return;
				}

				//コストをオーバーするなら選択しない.
				if (CheckCost(sauce.cost_)  ==  false)
				{
					Push(SubForm.MakeTalkForm
				        ("トッピング数の限界を迎えました。"));
					return;
				}
				//表示してるコストを追加する.
				costNow_  +=  sauce.cost_;

				// 3 is the countdown start; while it stays above zero, SetOkashi rejects every
				// further pick.
				nowSauceWaitTime_    =  3;
				// Both the list index and the master id are kept, so the pending sauce can be
				// found in availSauce_ and in materialAll_.
				nowSauceElementAt_  =  select_ + listSauceNow_;
				nowSauceId_          =  id_s_;
				nowDrawSauceBox_     =  true;

				//カロリー画面用の設定をしておく.
				calory_frame  =  0;
				// Here before_calory is read before the sauce itself is added, unlike the deco and
				// main branches, where AddMaterial has already run.
				before_calory =  data.Sweets.GetInstance().calory_;

				//ここにもつければ、点数の結果見るたび、
				//おいしそうになる >_<.
				if (mode_ == 1 ||
					mode_ == 2)
				{
					// -------------------
					// おいしそうなstate ON.
					// -------------------
					((data.Material)GameForm.availSauce_.
					    ElementAt(select_ + 
					              listSauceNow_)).SetUsed(true);

					//おいしそうなセリフ.
					int   id_  =  D_Chara_1.GetDendouTalkId(
						((data.Material)GameForm.
					  		availSauce_.ElementAt(select_ + 
					           	listSauceNow_)));

					//とりの言葉.
					D_Chara_1.AddNewLikeFrame(-1, 
							40, id_, false, 30);
				}

				//今回は出ない表示にする.
				SetDontShowTiyokoMessage(0);

				//正解演出用.
				forceEndWait_ = 40;
				data.Sweets.dendouEndFrameExtend_  =  true;
			}

			// ここからすべて完了後の処理.

			//値段計算を作り直す.
			data.Sweets.GetInstance().CulcPrice();


			//値札の変化時間.
			nehudaChangeFrame_  =  
				NEHUDA_CHANGE_END_FRAME;

			// --------------------------
			// 追加成功なので組み合わせ計算する.
			// --------------------------
			data.Sweets.culcComboAll_  =  true;

			//組み合わせのうんぬんかんぬん.
			okashiSetWait_       =  true;
			// Zeroing statusUpDrawTime_ makes DrawUpAppearance return early until something sets
			// it again, and okashiSetWait_ makes DrawSweetTex hide its preview marks. This tail
			// also runs when selectCategory_ matches none of the four branches, for example 4, so
			// price and combos are recalculated with nothing added.
			statusUpDrawTime_    =  0;
			data.Sweets.GetInstance().ClearComboPopup();

			//造っている途中で動く.
			setAfterWait_        =  SET_AFTER_WAIT_TIME;

			//詳細表示中なら消す.
			if (show_detail)
			{
				// Closing the detail view restores the soft labels at indices 19 and 8 of
				// main.AppData.softLabels_.
				show_detail  =  false;
				SetSoftLabel(main.AppData.softLabels_[19],
				 			 main.AppData.softLabels_[8], null, null);
			}
		}
		//------------------------------------------------------------------------
		//public  : チャンスチェック.
		//返り値  : なし.
		//引数    : なし.
		//処  理  : なし.
		//------------------------------------------------------------------------
		public  void  CheckChance()
		{
		}
		//------------------------------------------------------------------------
		//public  : チャンス計算.
		//返り値  : int.
		//引数    : なし.
		//処  理  : チャンスモードなら5を返してリセット、
		//           それ以外は1を返す.
		//------------------------------------------------------------------------
		public  static  int  CulcChance()
		{
			// Only the mode flag decides the result. For example, after AddChance(3) with
			// chanceMode_ true, the call returns 5 and leaves chance_ at 0, and the next call
			// returns 1.
			if (chanceMode_  ==  true)
			{
				chance_      =  0;
				chanceMode_  =  false;

				return(5);
			}


			return(1);
		}
		//------------------------------------------------------------------------
		//public  : チャンス追加.
		//返り値  : なし.
		//引数    : int.
		//処  理  : チャンスの値を追加.
		//------------------------------------------------------------------------
		public  static  void  AddChance(int  add)
		{
			// There is no bound: a negative add lowers chance_, and a large running total can wrap
			// around int.
			chance_  +=  add;
		}
		//------------------------------------------------------------------------
		//public  : 結果の計算.
		//返り値  : なし.
		//引数    : なし.
		//処  理  : 最終的なお菓子の値を計算するよ.
		//------------------------------------------------------------------------
		public  static  void  CulcResult()
		{
			// ------------------
			// 基礎値に追加を足す.
			// ------------------
			data.Sweets.GetInstance().finalAppearance_  = 
			   data.Sweets.GetInstance().appearance_
			 + data.Sweets.GetInstance().appearanceBoost_;
     	   // Each final value is base plus boost with no clamp here; CheckStatusLimit caps them if
     	   // it is called afterward. For example, taste_ 40 and tasteBoost_ 15 give finalTaste_
     	   // 55.
     	   data.Sweets.GetInstance().finalTaste_  = 
     	     data.Sweets.GetInstance().taste_
     	 	+ data.Sweets.GetInstance().tasteBoost_;
     	   data.Sweets.GetInstance().finalFlavor_  =  
     	     data.Sweets.GetInstance().flavor_
     	   + data.Sweets.GetInstance().flavorBoost_; 

		}
		//------------------------------------------------------------------------
		//public  : 判定リセット.
		//返り値  : なし.
		//引数    : なし.
		//処  理  : 判断君とあきらをリセットするやつ.
		//------------------------------------------------------------------------
		public  void  ResetJudge()
		{
			judgeMan.Reset();
			judgeWoman.Reset();
		}

		//------------------------------------------------------------------------
		//public  : 今どのタイプか.
		//返り値  : なし.
		//引数    : なし.
		//処  理  : moji.
		//------------------------------------------------------------------------
		public  static  void  SetNowTurnStringInfo()
		{
			// Categories other than 1, 2 and 3, such as 0 or 4, leave nowTurnInfoString_ at its
			// previous value.
			if (selectCategory_  ==  1)
			{
				nowTurnInfoString_  =  "ﾒｲﾝ";
			}
			else if (selectCategory_  ==  2)
			{
				nowTurnInfoString_  =  "ﾃﾞｺﾚｰｼｮﾝ";
			}
			else if (selectCategory_  ==  3)
			{
				nowTurnInfoString_  =  "シロップ";
			}
		}
		//------------------------------------------------------------------------
		//public  : 作る順序をセットする.
		//返り値  : なし.
		//引数    : int.
		//処  理  : 作る順序のセット.
		//------------------------------------------------------------------------
		public  static  void  SetMakeOrder(int  id)
		{
			// Only ids 3, 12 and 15 have their own sequences; any other id takes the default in
			// the else branch.
			if (id  ==  3)
			{
				// Id 3 writes slots 0 to 6, so slots 7 and 8 keep whatever an earlier call stored.
				makeOrder_[0]   =  2;
				makeOrder_[1]   =  5;
				makeOrder_[2]   =  5;
				makeOrder_[3]   =  5;
				makeOrder_[4]   =  4;
				makeOrder_[5]   =  7;
				makeOrder_[6]   =  8;
			}
			else if (id  ==  12)
			{
				// Id 12 and the default both fill all nine slots, 0 to 8.
				makeOrder_[0]   =  3;
				makeOrder_[1]   =  5;
				makeOrder_[2]   =  7;
				makeOrder_[3]   =  2;
				makeOrder_[4]   =  5;
				makeOrder_[5]   =  7;
				makeOrder_[6]   =  4;
				makeOrder_[7]   =  7;
				makeOrder_[8]   =  0;
			}
			else if (id  ==  15)
			{
				// Id 15 writes only slots 0 to 5, leaving slots 6 to 8 from any earlier call.
				makeOrder_[0]   =  2;
				makeOrder_[1]   =  7;
				makeOrder_[2]   =  5;
				makeOrder_[3]   =  4;
				makeOrder_[4]   =  7;
				makeOrder_[5]   =  0;
			}	
			//それ以外.
			else
			{
				makeOrder_[0]   =  0;
				makeOrder_[1]   =  0;
				makeOrder_[2]   =  0;
				makeOrder_[3]   =  5;
				makeOrder_[4]   =  7;
				makeOrder_[5]   =  4;
				makeOrder_[6]   =  7;
				makeOrder_[7]   =  0;
				makeOrder_[8]   =  0;

			}
		}
		//------------------------------------------------------------------------
		//public  : おかし詳細.
		//返り値  : なし.
		//引数    : Graphics, data.Material.
		//処  理  : 素材の詳細(レベル、販売価格、各パラメータ)を描画.
		//------------------------------------------------------------------------
		public  void  ShowOkashiDetail(Graphics  g, data.Material  tempMate)
		{
			// Each list row is 23 pixels tall, and adjY2 shifts the whole box down by 3.
			int  height  =  23;
			// select is the on-screen row, the selection minus the scroll. For example select_ 5
			// and scrollValue_ 3 give row 2, so the box top is 3 + 2 * 23 + 3 = 52.
			int  select  =  (select_ - scrollValue_);
			int  adjY2   =  3;

			//いれもの.
			main.AppData.resCom_.DrawSeb(g, 4, 3 + select * height + adjY2, 90); 

			//レベル.
			main.AppData.resCom_.DrawSeb(g, 12, 3 + select * height + 
			   7 - 10 + adjY2, 71); 
			main.AppData.GetInstance().DrawNumImage(g, 58,
				(long)tempMate.lv_, 34,
				3 + select * height 
				+ 7 - 10 + adjY2, 1); 

			// The three value rows sit 16 pixels apart; with row 2 they land at y 76, 92 and 108.
			int  product_value_Y   =  3 + select * height + 
			         26 - 4 + 2 + adjY2;
			int  taste_value_Y     =  3 + select * height + 
			         42 - 5 + 3 + adjY2;
			int  culture_value_Y   =  3 + select * height + 
			         58 - 6 + 4 + adjY2;


			// The material's own values are scaled by the current production multipliers from
			// GameForm before they are shown.
			double  materialAppearance  =  
			  GameForm.GetNowProductionAppearance();
			double  materialTaste       =  
			  GameForm.GetNowProductionTaste();
			double  materialFlavor      = 
			  GameForm.GetNowProductionFlavor();

			//文字描画機構.
			g.SetColor(0, 0, 0);
			g.DrawString("価格", 9, 3 + select * height + 7 + 2 + adjY2);
			g.DrawString("ﾎﾞﾘｭｰﾑ", 25, 3 + select * height 
				+ 7 + 16 + 2 + adjY2);
			g.DrawString("おいしさ", 25, 3 + select * height
				+ 7 + 32 + 2 + adjY2);
			g.DrawString("香り", 25, 3 + select * height 
				+ 7 + 48 + 2 + adjY2);
		
			
			// ------------------
			// 価格数値表示
			// ------------------
			main.AppData.GetInstance().DrawNehudaNumImage( g, 
				   69, tempMate.price_, 
				   98, 3 + select * height 
							+ 10 - 6 + 2 + adjY2, 
							4); 

			// ------------------
			// パラメータ数値表示
			// ------------------
			int  appearanceValue  =  (int)(tempMate.appearance_ * materialAppearance);
			// The int cast drops the fraction: taste_ 10 with a multiplier of 1.55 gives 15.5,
			// shown as 15.
			int  tasteValue       =  (int)(tempMate.taste_ * materialTaste);
			int  flavorValue      =  (int)(tempMate.flavor_ * materialFlavor);

			main.AppData.GetInstance().DrawNumImage(g, 168,
							(long)appearanceValue, 111, product_value_Y, 4);
			main.AppData.GetInstance().DrawNumImage(g, 168,
							(long)tasteValue, 111, taste_value_Y, 4);
			main.AppData.GetInstance().DrawNumImage(g, 168,
							(long)flavorValue, 111, culture_value_Y, 4);
			// The last argument, 0, 1 or 2, picks a different image for each value row, drawn at x
			// 9 beside it.
			main.AppData.resEffect_.DrawSeb(g, 9,
							product_value_Y,
							4, 0);
			main.AppData.resEffect_.DrawSeb(g, 9,
							taste_value_Y,
							4, 1);
			main.AppData.resEffect_.DrawSeb(g, 9,
							culture_value_Y,
							4, 2);
			main.AppData.GetInstance().DrawNumImage(g, 168,
							(long)flavorValue, 111, culture_value_Y, 4);
		}
		//------------------------------------------------------------------------
		//public  : コンボ情報描画.
		//返り値  : なし.
		//引数    : Graphics, int, int, int.
		//処  理  : なし.
		//------------------------------------------------------------------------
		public  void  DrawComboInfo(Graphics  g, int  combo,  int x, int y)
		{
		}
		//------------------------------------------------------------------------
		//public  : 進化情報描画.
		//返り値  : なし.
		//引数    : Graphics, data.Material, int, int.
		//処  理  : 未進化の素材ならその表示をする.
		//------------------------------------------------------------------------
		public  void  DrawEvolveInfo(Graphics  g, data.Material  material, int  x, int y)
		{
			//ベースが未進化だったら表示する.
			if (data.Sweets.GetInstance().CheckEvolveNoAffect(material))
			{
				// The marker is drawn 7 pixels left of and 3 below the given point, and only when
				// CheckEvolveNoAffect is true for this material.
				main.AppData.resEffect_.DrawSeb(g,(x - 7),
							y + 3,
							6,
							1);
			}

		}
		//------------------------------------------------------------------------
		//public  : 店員スキル処理.
		//返り値  : なし.
		//引数    : int.
		//処  理  : 店員のスキルを素材にかけ、演出を進める.
		//------------------------------------------------------------------------
		public  void  SelectClerkAttack(int  id)
		{
			//スキル時間内なら処理する.
			if (cleckAttackTurn[id] <= 30)
			{
				// The counter is tested before it is incremented, so chanceMode_ is switched on
				// from the fourth call onward (counters 3 to 30).
				if (cleckAttackTurn[id] > 2)
				{
					chanceMode_   =  true;	 
				}

				// Setup runs only on the first call for this id, while the counter is still 0.
				if (cleckAttackTurn[id]  ==  0)
				{
					//選んだ店員の情報を写す.
					game.Human  clerk  =  (game.Human)
						GameForm.clerk_.ElementAt(GameForm.clerkManage_[
						selectClerk_] - 1);

					// clerkManage_ holds a 1-based position into GameForm.clerk_, which is why 1
					// is subtracted above. Only the listed fields are copied into the shared
					// attackClerk.
					attackClerk.id_    =  clerk.id_;
					attackClerk.makingSpeed_  =  clerk.makingSpeed_;
					attackClerk.head_		  =  clerk.head_;
					attackClerk.bodyUpper_    =  clerk.bodyUpper_;
					attackClerk.bodyLower_    =  clerk.bodyLower_;

					// The copy is marked as present and as a clerk, faces direction 1 and is
					// placed at (100, 200).
					attackClerk.exist_        =  true;
					attackClerk.flagClerk_    =  true;
					attackClerk.male_		  =  clerk.male_;
					attackClerk.direction_    =  1;
                	attackClerk.x_			  =  100;
					attackClerk.y_            =  200;

					// The skill is applied to the held materials once, on this first call; later
					// calls only replay effects and refresh states.
					ClerkAttackMaterialAppearance(attackClerk);
					
					main.AppData.GetInstance().PlaySe(14);
				}
				
				// Each call moves the counter up by one. The end block below fires on the call
				// that takes it from 29 to 30, and one more call at 30 still passes the outer test
				// and moves it to 31, after which the method does nothing for this id.
				cleckAttackTurn[id]++;

				for (int  i  =  0;  i < 
					data.Sweets.GetInstance().haveMaterial_.Size();  i++)
				{
					data.Material  mate = (data.Material)
						data.Sweets.GetInstance().haveMaterial_.
						ElementAt(i);

                    // Each effect is spawned 20 pixels right of and 29 pixels above the material's
                    // position.
                    mate.MakeEffect((int)mate.x_ + 20, (int)mate.y_ - 40 + 11);

					// State 2 is set when any of the three magnifiers is positive and 0 otherwise,
					// so it is worked out again on every call rather than kept once set.
					if (mate.appearanceMag_ > 0 || 
                        mate.tasteMag_ > 0 || 
                        mate.flavorMag_ > 0)
					{
						//おいしくなった表示用.
						mate.state_  =  2;
					}
					else
					{
						mate.state_  =  0;	
					}

				}

				// Once the final step is reached, the skill user goes back to state 0 and the end
				// countdown starts at 30.
				if (cleckAttackTurn[id]  ==  30)
				{
					//おしまい.
					useSkillHuman_.state_  =  0;

					endCount_      =  30;
					endPrepare_    =  true;
				}

			}

		}
		//------------------------------------------------------------------------
		//public  : 店員スキルを素材にかける.
		//返り値  : なし.
		//引数    : game.Human.
		//処  理  : 持っている素材すべてにスキルを使う.
		//------------------------------------------------------------------------
		public  void  ClerkAttackMaterialAppearance(game.Human  attackCleark)
		{
			// Skills are applied in haveMaterial_ order; an empty list does nothing.
			for ( int  i  =  0;  i < 
				data.Sweets.GetInstance().haveMaterial_.Size(); i++)
			{
				data.Material  material  =  (data.Material)
					data.Sweets.GetInstance().haveMaterial_.ElementAt(i);

				attackCleark.UseSkill(material);
			}
		}
		//------------------------------------------------------------------------
		//public  : 今どこを選んでいるのか.
		//返り値  : なし.
		//引数    : int.
		//処  理  : 選択カテゴリをセットする.
		//------------------------------------------------------------------------
		public  static  void  SetSelectCategory_(int  category)
		{
			// The value is stored as given. SetOkashi treats 0 as the dish list, 1 as main, 2 as
			// decoration and 3 as sauce, and several draw methods skip their selection marks and
			// touch areas for 4.
			selectCategory_  =  category;
		}
		//------------------------------------------------------------------------
		//public  : メダル増やす.
		//返り値  : なし.
		//引数    : なし.
		//処  理  : メダルを一つ増やす.
		//------------------------------------------------------------------------
		public  static  void  AddMedal()
		{
			medalAmount_++;
		}
		//------------------------------------------------------------------------
		//public  : メダル増やす.
		//返り値  : なし.
		//引数    : int.
		//処  理  : amount分のメダル増やす.
		//------------------------------------------------------------------------
		public static void AddMedal(int amount)
		{
			// Zero or negative amounts add nothing; otherwise the count grows by amount, one step
			// at a time.
			for(int i = 0;i < amount;++i)
			{
				medalAmount_++;
			}
		}
		//------------------------------------------------------------------------
		//public  : パラメータアップ描画.
		//返り値  : なし.
		//引数    : Graphics, int.
		//処  理  : パラメータアップの指標描画.
		//------------------------------------------------------------------------
		public  void  DrawUpAppearance(Graphics  g, int  upAppearance)
		{
			// -------------
			// 説明ページ用.
			// -------------
			if (mode_  ==  1)
			{
				// Modes 1 and 2 never draw the parameter-up numbers.
				return;
			}
			else if (mode_  ==  2)
			{
				return;
			}

			//表示時間終了なら表示しない.
			if (statusUpDrawTime_  <=  0)
				return;

			// Red is set here, before any number image is drawn, and statusDrawY_ is set to 80 on
			// every call.
			g.SetColor(255, 0, 0);
			statusDrawY_  =  80;

				int  adjY  =  0;

				// adjY indexes paramFuwa: a paramUpTime_ of 5 gives 15, 20 gives 0 and anything
				// above 20 gives 19. The table therefore needs at least 21 entries, and a negative
				// paramUpTime_ would give an index above 20.
				if (20 - paramUpTime_ < 0)
					adjY  =  19;
				else
					adjY  =  20 - paramUpTime_;
				
				int  Ystart  =  Y_ADJUST[16];
				
				paramUpOffY_  =  paramFuwa[adjY];
				
				// When a value differs from the one seen on the previous call, its nudge timer is
				// set to 2; otherwise the timer counts down and stops at 0.
				if (old_statusUpAppearance_  !=  statusUpAppearance_)
				{
					param1_y_zure_time  =  2;
				}
				else
				{
					param1_y_zure_time--;

					if (param1_y_zure_time  <  0)
						param1_y_zure_time  =    0 ;
				}

				if (old_statusUpTaste_   !=  statusUpTaste_)
				{
					param2_y_zure_time  =  2;
				}
				else
				{
					param2_y_zure_time--;

					if (param2_y_zure_time  <  0)
						param2_y_zure_time  =  0;
				}

				if (old_statusUpFlavor_  !=  statusUpFlavor_)
				{
					param3_y_zure_time  =  2;
				}
				else
				{
					param3_y_zure_time--;

					if (param3_y_zure_time  <  0)
						param3_y_zure_time  =  0;
				}

				// A timer above 0 lifts that row by one pixel, so a change shows raised on the
				// call that detects it and on the next one (timer 2, then 1), then drops back.
				if (param1_y_zure_time > 0)
					param1_y_zure  =  -1;
				else
					param1_y_zure  =  0;

				if (param2_y_zure_time > 0)
					param2_y_zure  =  -1;
				else
					param2_y_zure  =  0;

				if (param3_y_zure_time > 0)
					param3_y_zure  =  -1;
				else
					param3_y_zure  =  0;

				// The old values are saved only after all three comparisons, so the next call
				// compares against this call's values.
				old_statusUpAppearance_  =  statusUpAppearance_;
				old_statusUpTaste_       =  statusUpTaste_;
				old_statusUpFlavor_      =  statusUpFlavor_;
				// ---------------------
				int  darwY1  =  193 + param1_y_zure
							 + 1;
				// Rows are 15 pixels apart, and a raised row's -1 cancels the +1: darwY1 is 194 at
				// rest and 193 when raised.
				int  darwY2  =  208 + param2_y_zure
							 + 1;
				int  darwY3  =  223 + param3_y_zure
							 + 1;
				int  darwX   =  118;
				//見た目数値.
                if (statusUpAppearance_  >  0)
                {
					// Each row draws its background image at darwX and its number 10 pixels to the
					// right, both moved up by paramUpOffY_ and down by Ystart; zero or negative
					// values draw nothing.
					main.AppData.resCom_.DrawSeb(g,darwX,
							darwY1 - paramUpOffY_ + Ystart,
							192,
							10);
             
                    main.AppData.GetInstance().DrawNumImage(g, 192,
                    (long)statusUpAppearance_, 
                    darwX + 10,
                    darwY1 - paramUpOffY_ + Ystart, 1); 
                    
                }

                //美味しさ数値.
                if (statusUpTaste_  >  0)
                {
		   			main.AppData.resCom_.DrawSeb(g,darwX,
							darwY2 - paramUpOffY_ + Ystart,
							192,
							10);
             
                    main.AppData.GetInstance().DrawNumImage(g, 192, (long)statusUpTaste_, 
                    darwX + 10,
                    darwY2 - paramUpOffY_ + Ystart, 1); 		
				}

				//香り数値.
                if (statusUpFlavor_  >  0)
                {
						main.AppData.resCom_.DrawSeb(g,darwX,
							 darwY3 - paramUpOffY_ + Ystart,
							192,
							10);
             
                    main.AppData.GetInstance().DrawNumImage(g, 192, (long)statusUpFlavor_, darwX + 10,darwY3 - paramUpOffY_ + Ystart, 1);  	
                                			
				}
		}
		//------------------------------------------------------------------------
		//public  : 文字表示.
		//返り値  : なし.
		//引数    : Graphics, string, int, int.
		//処  理  : 文字を白色で囲んだ表示.
		//------------------------------------------------------------------------
		public  static  void  DrawBoldString(Graphics  g, 
		  string  str,  int  x,  int  y)
		{
			//白で縁取り.
			g.SetColor(255, 255, 255);

			// The four one-pixel offsets in white form the outline, and the red copy is drawn last
			// so it sits on top.
			g.DrawString(str, x + 1, y);
			g.DrawString(str, x - 1, y);
			g.DrawString(str, x, y + 1);
			g.DrawString(str, x, y - 1);

			g.SetColor(255, 0, 0);
			g.DrawString(str, x, y);
		}
		//------------------------------------------------------------------------
		//public  : ランク計算.
		//返り値  : int.
		//引数    : int.
		//処  理  : ランク計算.
		//------------------------------------------------------------------------
		public  static  int  CheckGrade(int  param)
		{
			// The bounds are strict: 9999 gives 8 and 10000 gives 11. Negative params match no
			// branch and keep 0.
			int  rank  =  0;

			if (param  >  9999)
				rank  =  11;
			else if (param  >  2999)
				rank  =  8;
			else if (param  >  800)
				rank  =  5;
			else if (param  >  550)
				rank  =  4;
			else if (param  >  320)
				rank  =  3;
			else if (param  >  150)
				rank  =  2;
			else if (param  >   60)
				rank  =  1;
			else if (param  >   20)
				rank  =   0;
			else if (param  >=  0)
				rank  =  0;

			// When save slot 40 is zero, ranks 11 and 8 are lowered to 5, so for example 3000
			// gives 5 instead of 8.
			if (main.AppData.GetInstance().save_.
			    ints[40]  ==  0)
			{
				if (rank  ==  11 || rank  ==  8)
				{
					rank  =  5;
				}
			}

			return(rank);
		}
		//------------------------------------------------------------------------
		//public  : サンプリングポップランク計算.
		//返り値  : int.
		//引数    : int.
		//処  理  : ランク計算.
		//------------------------------------------------------------------------
		public  static  int  CheckSamplingPopGrade(int  param)
		{
			// Every rank from 0 to 11 can be returned. Values of 10 or less, negatives included,
			// match no branch and stay 0, the same result as 11 to 40.
			int  rank  =  0;

			if (param  >  999)
				rank  =  11;
			else if (param  >  520)
				rank  =  10;
			else if (param  >  450)
				rank  =  9;
			else if (param  >  400)
				rank  =  8;
			else if (param  >  350)
				rank  =  7;
			else if (param  >  300)
				rank  =  6;
			else if (param  >  240)
				rank  =  5;
			else if (param  >  180)
				rank  =  4;
			else if (param  >  120)
				rank  =  3;
			else if (param  >   80)
				rank  =  2;
			else if (param  >   40)
				rank  =  1;
			else if (param  >   10)
				rank  =   0;

			return(rank);
		}
		//------------------------------------------------------------------------
		//public  : 月間のお客さんがやってきた数.
		//返り値  : int.
		//引数    : int.
		//処  理  : 月間のお客さんがやってきた数.
		//------------------------------------------------------------------------
		public  static  int  CheckMonthlyComeAmountGrade(int  param)
		{
			// The thresholds are strict: 65 gives 5 and 66 gives 8; negative counts stay 0.
			int  rank  =  0;

			// Ranks 6 and 7 are never returned.
			if (param  >  150)
				rank    =  11;
			else if (param  >  100)
				rank  =  10;
			else if (param  >   80)
				rank  =  9;
			else if (param  >   65)
				rank  =  8;
			else if (param  >   40)
				rank  =  5;
			else if (param  >   30)
				rank  =  4;
			else if (param  >   20)
				rank  =  3;
			else if (param  >   10)
				rank  =  2;
			else if (param  >    5)
				rank  =  1;
			else if (param  >=   0)
				rank  =  0;

			return(rank);
		}
		//------------------------------------------------------------------------
		//public  : 月間のお客さんへの売れた数.
		//返り値  : int.
		//引数    : int.
		//処  理  : 月間のお客さんへの売れた数.
		//------------------------------------------------------------------------
		public  static  int  CheckMonthlySalesAmountGrade(int  param)
		{
			// This ladder has the same shape, with ranks 6 and 7 skipped: 150 gives 5, 151 gives 8
			// and 301 gives 11.
			int  rank  =  0;

			if (param  >  300)
				rank    =  11;
			else if (param  >  250)
				rank  =  10;
			else if (param  >  200)
				rank  =  9;
			else if (param  >  150)
				rank  =  8;
			else if (param  >   120)
				rank  =  5;
			else if (param  >  100)
				rank  =  4;
			else if (param  >   60)
				rank  =  3;
			else if (param  >   30)
				rank  =  2;
			else if (param  >   10)
				rank  =  1;
			else if (param  >=   0)
				rank  =  0;

			return(rank);
		}
		//------------------------------------------------------------------------
		//public  : 月間のお客さんへの売り上げ.
		//返り値  : int.
		//引数    : int.
		//処  理  : 月間のお客さんへの売り上げ.
		//------------------------------------------------------------------------
		public  static  int  CheckMonthlySalesMoneyGrade(int  param)
		{
			// 200000 gives 5 and 200001 gives 8, so the gap over ranks 6 and 7 matches the other
			// monthly ladders.
			int  rank  =  0;

			if (param  >  2000000)
				rank    =  11;
			else if (param  >  1000000)
				rank  =  10;
			else if (param  >   500000)
				rank  =  9;
			else if (param  >   200000)
				rank  =  8;
			else if (param  >    50000)
				rank  =  5;
			else if (param  >    30000)
				rank  =  4;
			else if (param  >    15000)
				rank  =  3;
			else if (param  >    5000)
				rank  =  2;
			else if (param  >    2000)
				rank  =  1;
			else if (param  >=      0)
				rank  =  0;
				
			return(rank);
		}
		//------------------------------------------------------------------------
		//public  : 月間合計.
		//返り値  : int.
		//引数    : int.
		//処  理  : 月間合計.
		//------------------------------------------------------------------------
		public  static  int  CheckMonthlyTotlaGrade(int  param)
		{
			// Below the top rank this ladder uses >=, so boundary values take the higher rank: 28
			// and 32 both give 10, and 11 starts at 33. Ranks 6 and 7 can be returned here.
			int  rank  =  0;

			if (param  >  32)
				rank    =  11;
			else if (param  >=  28)
				rank  =  10;
			else if (param  >=  24)
				rank  =  9;
			else if (param  >=  20)
				rank  =  8;
			else if (param  >=  16)
				rank  =  7;
			else if (param  >=  14)
				rank  =  6;
			else if (param  >=  12)
				rank  =  5;
			else if (param  >=  9)
				rank  =  4;
			else if (param  >=  7)
				rank  =  3;
			else if (param  >=  5)
				rank  =  2;
			else if (param  >=  3)
				rank  =  1;
			else if (param  >=  0)
				rank  =  0;
				
			return(rank);
		}
		//------------------------------------------------------------------------
		//public  : コストオーバーしないか.
		//返り値  : bool.
		//引数    : int.
		//処  理  : 追加してもコスト上限内ならtrue.
		//------------------------------------------------------------------------
		public  bool  CheckCost(int  cost)
		{
			// Reaching the limit exactly is allowed: with costNow_ 8 and costMax_ 10, a cost of 2
			// passes and a cost of 3 fails.
			bool  check  =  true;

			// 追加でコスト消費すると上限をオーバーしてしまったら.
			if (costNow_  +  cost > costMax_)
			{
				check  =  false;
			}

			return(check);
		}

		//------------------------------------------------------------------------
		//public  : 種類のセット描画.
		//返り値  : なし.
		//引数    : Graphics.
		//処  理  : メインのみ使用の表示とタッチ領域.
		//------------------------------------------------------------------------
		public  void  DrawSetKind(Graphics  g)
		{
		        int     adjY    =   Y_ADJUST[6];
			// Nothing is drawn or made touchable unless MAIN_ONLY_FLAG is set.
			if(MAIN_ONLY_FLAG)
			{
				/*メインのおかしの素材を使った_*/
				if(mainOkashiUse)
				{
					// Both buttons are first drawn with frames 4 and 5 of sheet 91; the category
					// cases below then draw frame 1 or 2 over one of them.
					main.AppData.resCom_.DrawSeb(g,141,
						adjY,
						91,4);

					main.AppData.resCom_.DrawSeb(g,180,
						adjY,
						91,5);

					if (dendou_eat_wait   ==  false  &&
						CheckNunoFullOpen()   ==  true)
					{
                        switch (selectCategory_)
                        {
                        // Category 1 draws nothing over the buttons here.
                        case 1:
                            break;				
                        case 2:
                            main.AppData.resCom_.DrawSeb(g, 141,
                                adjY,
                                91, 1);
                            break;
                        case 3:
                            main.AppData.resCom_.DrawSeb(g, 180,
                                adjY,
                                91, 2);
                            break;
                        }
                    }

					/*選択できないなら描画_*/
					if (CantSelectNowIs()   ==  true)
					{
						// When selection is blocked, the base pair is drawn again over any
						// category image.
						main.AppData.resCom_.DrawSeb(g,141,
							adjY,
							91,4);

						main.AppData.resCom_.DrawSeb(g,180,
							adjY,
							91,5);

					}

					if (selectCategory_  ==  4)
					{
						/*なんもしないよ.*/
					}
					else if ( dendou_eat_wait  ==  false  &&
						      CheckNunoFullOpen()   ==  true &&
							  CantSelectNowIs()     ==  false)
					{
						// The two touch areas wobble in opposite directions with frame_ / 4 % 3:
						// at frame_ 4 the left one sits at x 129 and the right one at 228.
						surface.GameView.AddScaledTouch(GetNowScale(), g, 1,
						  130  - frame_ / 4 % 3 - 3 + 3, 
									14 + adjY, main.AppData.resCom_.seb[16],
                                    3, 16,
                                     TouchOption.Create(4)
                                    .Margin(50,50,65,10));
						surface.GameView.AddScaledTouch(GetNowScale(), g, 1,
							  230 + frame_ / 4 % 3 - 3, 
						  	14 + adjY, main.AppData.resCom_.seb[16],
                              2, 18,
                              TouchOption.Create(4)
						      .Margin(50,50,65,10));	
                     	
					}
				}
				/*メインのみが使えなかったら_*/
	            else if (GameForm.CheckHaveItem(39)   ==  false ||
	                    ((data.Sweets.GetInstance().haveMaterial_.Size()) >= 2 )||
	                    mainOkashiUse   ||
	                    dishSauce_)			
				{
					// A single image replaces both buttons when item 39 is not held, when two or
					// more materials are already on the sweet, or when dishSauce_ is set.
					main.AppData.resCom_.DrawSeb(g,162,
						adjY,
						91,0);
				}
				/*それ以外描画_*/
				else
				{
					// The buttons are usable here; categories 1 and 3 each draw over one button,
					// category 2 draws over neither, and the touch areas are added only in this
					// case.
					if (CantSelectNowIs()   ==  false)
					{
						main.AppData.resCom_.DrawSeb(g,141,
							adjY,
							91,
                            3);

						main.AppData.resCom_.DrawSeb(g,180,
							adjY,
							91,5);

						switch (selectCategory_)
						{
						case 1:
							main.AppData.resCom_.DrawSeb(g,141,
								adjY,
								91,0);
							break;

						case 2:
							break;
                    
						case 3:
							main.AppData.resCom_.DrawSeb(g,180,
								adjY,
								91,2);
							break;
						}

						surface.GameView.AddScaledTouch(GetNowScale(), g, 1,
						  130 - frame_ / 4 % 3 - 3 + 3, 
						  			14 + adjY,
                                    main.AppData.resCom_.seb[16],
                                    3, 16,
						  			TouchOption.Create(4)
						  	.Margin(50,50,65,10));	
						surface.GameView.AddScaledTouch( GetNowScale(), g, 1,
							  230  + frame_ / 4 % 3 - 3 , 
						  	14 + adjY, main.AppData.resCom_.seb[16],
                              2, 18,
						   		TouchOption.Create(4)
						  	.Margin(50,50,65,10));
                    }
					else
					{
						// Selection is blocked, so only the base pair is drawn, with no touch
						// areas.
						main.AppData.resCom_.DrawSeb(g,141,
							adjY,
							91,
							3);

						main.AppData.resCom_.DrawSeb(g,180,
							adjY,
							91,
							5);

					}
				}	
			}
		}

		//-----------------------------------------------------------------------
		//public  : お菓子甘味さ描画.
		//返り値  : なし.
		//引数    : Graphics.
		//処  理  : お菓子甘味さ描画.
		//------------------------------------------------------------------------
		public  void  DrawSweetTex(Graphics  g)
		{
			g.SetColor(255, 202, 230);
			// The 124 by 40 pink background is filled on every call before the meters are drawn.
			g.FillRect(0, 0, 124, 40);
			
            int  sweetIm  =  data.Sweets.GetInstance().sweet_;
			int  texIm    =  data.Sweets.GetInstance().tex_;
			int  adjY  =  Y_ADJUST[4];
			int  adjY2 =  14
    				+  Y_ADJUST[7];
			
			// Both levels are clamped to 0..10 for drawing only; the values held in Sweets are not
			// changed.
			if (sweetIm > 10)
				sweetIm  = 10;
			
			if (sweetIm < 0)
				sweetIm  = 0;
			
			if (texIm > 10)
				texIm    = 10;
			
			if (texIm < 0)
				texIm    = 0;
				
			// 甘味さ画像
			main.AppData.resCom_.DrawSeb(g,0,adjY,
							163,sweetIm);
			// 甘味（文字）
			main.AppData.resCom_.DrawSeb(g,3,
									1 + Y_ADJUST[4],163,
									11);
			// やわらか
			main.AppData.resCom_.DrawSeb(g,0,adjY2,
							163,texIm);
			main.AppData.resCom_.DrawSeb(g,2,
							15 + Y_ADJUST[7],163,
							12);
			// Preview marks are skipped while a placement is settling (okashiSetWait_), in
			// category 4, while dendou_eat_wait is set, and until CheckNunoFullOpen returns true.
			if (okashiSetWait_  ==  false  &&
			  selectCategory_   !=  4  &&
			  dendou_eat_wait   ==  false &&
                          CheckNunoFullOpen()   ==  true)
			{
			  int  imageX1     =  1;
			  int  imageX2     =  1;

			  bool  nowMinusS  =  false;
			  bool  nowMinusT  =  false;

			  if (nowSelectMaterialSweet_  <   0)
			  {
					nowMinusS  =  true;
			  }
			  if (nowSelectMaterialTex_  <   0)
			  {
					nowMinusT  =  true;
			  }

				// Each meter cell is 9 pixels wide, starting at x 30, so sweet level 4 starts the
				// preview at 66.
				int  drawSX  =  30 + sweetIm * 9;
				int  drawTX  =  30 + texIm * 9;

			  //マイナスなら配置をずらして画像を変える.
			  if (nowMinusS   ==  true)
			  {
					//メーター調節.
					drawSX  +=  nowSelectMaterialSweet_ * 9;

					// A negative preview is moved left by its own size and uses image 0 instead of
					// 1: level 6 with a preview of -2 starts at 30 + 54 - 18 = 66 and draws two
					// cells over the filled part.
					imageX1  =  0;
			  }
			  if (nowMinusT   ==  true)
			  {
					//メーター調節.
					drawTX  +=  nowSelectMaterialTex_ * 9;

					imageX2  =  0;
			  }
				
			  // The marks blink, shown for 12 frames of texSweetFrame_ and hidden for the next 12.
			  if (texSweetFrame_ / 12 % 2   ==  0)
			  {
					if (nowSelectMaterialSweet_  !=  0)
					{
					       // The clip keeps the marks inside the 89-pixel meter, so a positive
					       // preview that runs past level 10 is cut off.
					       g.SetClip(30, 4 + Y_ADJUST[4], 89, 7);

    						// kuso becomes the cell count, the preview's size without its sign;
    						// the < 0 guard keeps it at zero or more.
    						int  kuso  =  nowSelectMaterialSweet_;

    						if(nowMinusS)
    							kuso  *=  -1;

    						if(kuso  <  0)
    							kuso=0;

						for (int  i  =  0;  i  <  kuso;  i++)
						       main.AppData.resCom_.DrawSeb(g,drawSX + 9 * i,  adjY + 4,
						       	187,imageX1);
						// The clip is cleared at once so later drawing is not cut.
						g.ClearClip();
					}
					if (nowSelectMaterialTex_  !=  0)
					{
					      // The texture row works the same way as the sweet row, with its own clip
					      // band.
					      g.SetClip(30, 18 + Y_ADJUST[7], 89, 7);
						int  kusoTwo  =  nowSelectMaterialTex_;
						if(nowMinusT)
							kusoTwo  *=  -1;

						if(kusoTwo  <  0)
							kusoTwo  =  0;

						for (int  i  =  0;  i  <  kusoTwo;  i++)
							main.AppData.resCom_.DrawSeb(g,
							drawTX + 9 * i,adjY2 + 4,
							187,imageX2);
						g.ClearClip();
					}
				}

			}
		}
		//------------------------------------------------------------------------
		//public  : ジャッジ用基礎値のチェック.
		//返り値  : なし.
		//引数    : なし.
		//処  理  : ジャッジ用基礎値を上限内に収める.
		//------------------------------------------------------------------------
		public  void  CheckStatusLimit()
		{
			// Only upper bounds are enforced; values below the limit, even negative ones, are
			// kept. It is meant to run after CulcResult, which writes these fields with no clamp.
			if (data.Sweets.GetInstance().finalAppearance_
				>  apdat_.GetParamLimit())
				data.Sweets.GetInstance().finalAppearance_
					=  apdat_.GetParamLimit();
			if (data.Sweets.GetInstance().finalTaste_
				>  apdat_.GetParamLimit())
				data.Sweets.GetInstance().finalTaste_
					=  apdat_.GetParamLimit();
			if (data.Sweets.GetInstance().finalFlavor_
				>  apdat_.GetParamLimit())
				data.Sweets.GetInstance().finalFlavor_
					=  apdat_.GetParamLimit();
		}
		//------------------------------------------------------------------------
		//public  : 大皿向け.
		//返り値  : なし.
		//引数    : Graphics.
		//処  理  : 大皿向けの描画.
		//------------------------------------------------------------------------
		public  void  DrawUseLargeDishOnly(Graphics  g)
		{
			// 大皿使いたいなら.
			if (notUseBigMaterial   &&
				show_detail   ==  false    &&
				selectCategory_  !=  4   &&
				NoRestTopping()   ==  false)
			{
				// The panel is filled while the render mode set here is active, and
				// SetRenderMode() with no arguments is called before the text, so the label is not
				// drawn in that mode.
				g.SetRenderMode(1, 210, 45);
				
				g.SetColor(255, 255, 255);
				g.FillRect(20,58,
				 80,18);
				
				g.SetRenderMode();
				
				string  str   =  "大皿向け";
					     g.SetColor(43, 
				         156,91);
				g.DrawString(str, 60,62,
				             2);
			}
		}
		//------------------------------------------------------------------------
		//public  : メッセージ非表示設定.
		//返り値  : なし.
		//引数    : int.
		//処  理  : ひよこメッセージを出さない設定をする.
		//------------------------------------------------------------------------
		public  static  void  SetDontShowTiyokoMessage(int  val)
		{
				// SetOkashi calls this with 0 after each dish, deco, main or sauce pick that gets
				// past its checks.
				dontShowTiyokoMessage_  =  val;
		}
	}
}
