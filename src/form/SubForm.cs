/*
 * Static factories that build SubForm instances for dialogs, waits, menus, talk windows, sampling
 * scenes and a contest. Most factories create a SubForm, set type_, position, select_ and the
 * speaker index, split the text on tabs into textAry_, and set up a new TextLayout with the same
 * size, speed and line spacing. Several factories also write static fields shared by the whole
 * class, such as selectHumanIsClerk_, the six sampling characters and the contest judges and
 * scores. Building one of these forms therefore resets or overwrites state that any other SubForm
 * reads. The contest factory works out every shop's score and the winner before it returns the
 * form.
 */
using System;
using kairo.unity.ui;
using kairo.unity.util;
using main;

namespace form
{
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{

		/// <summary>
		/// Builds the form through the two-argument MakeDialog and then sets tapjoyDaialog_, so the
		/// flag is the only difference from a plain dialog.
		/// </summary>
		public static SubForm MakeTicketDialog (string text, string buttons)
		{

			SubForm f = SubForm.MakeDialog (text, buttons);
			f.tapjoyDaialog_ = true;

			return f;
		}


		/// <summary>
		/// The two-argument MakeDialog runs first and its select_ is then replaced. For example,
		/// defaultSelect 1 leaves the cursor on the second button instead of whatever MakeDialog
		/// chose.
		/// </summary>
		public static SubForm MakeDialog (string text, string buttons, int defaultSelect)
		{

			SubForm f = SubForm.MakeDialog (text, buttons);

			f.select_ = defaultSelect;

			return f;

		}
		
		
		
		/// <summary>
		/// Always uses the BUTTONSTR_HAI_IIE button set and only changes type_ to 2 after the
		/// dialog is built.
		/// </summary>
		public static SubForm MakeNoMymenu (string text)
		{

			SubForm f = SubForm.MakeDialog (text, BUTTONSTR_HAI_IIE);

			f.type_ = 2;

			return f;

		}
		
		
		
		
		public static SubForm MakeWait (int wait)
		{                         
			// The object initializer runs after the SubForm(8) constructor, so wait_ holds the
			// caller's value no matter what the constructor sets.
			return new SubForm (8) {wait_ = wait};
		}


		public static SubForm MakeSystemMenuWindowForm ()
		{

			SubForm f = new SubForm ();
			
			f.type_ = 90;
			
			f.x_ = 0;
			f.y_ = 0;
			
			// select_ and humanCharaIndex_ are -1 here, unlike the talk forms, which use 0 for
			// select_. No text is split or handed to the layout, so textAry_ stays unset.
			f.select_ = -1;
			f.humanCharaIndex_ = -1;

			f.textIdx_ = 0;

			f.textLay_ = new TextLayout ();	

			f.textLay_.SetSize (172f, 60f);

			f.textLay_.SetSpeed (3000);
			
			f.textLay_.SetColor (Graphics.GetColorOfRGB(7, 7, 7));

			f.textLay_.SetLineSpace (4);

			return f;

		}
		
		
		public static SubForm MakeTestWairoShopForm ()
		{
		
			// Same setup as MakeSystemMenuWindowForm. Only type_ differs, and it comes from the
			// TYPE_TEST_WAIRO_SHOP constant.
			SubForm f = new SubForm ();
			
			f.type_ = TYPE_TEST_WAIRO_SHOP;
			
			f.x_ = 0;
			f.y_ = 0;
			
			f.select_ = -1;
			f.humanCharaIndex_ = -1;

			f.textIdx_ = 0;

			f.textLay_ = new TextLayout ();	

			f.textLay_.SetSize (172f, 60f);

			f.textLay_.SetSpeed (3000);
			
			f.textLay_.SetColor (Graphics.GetColorOfRGB(7, 7, 7));

			f.textLay_.SetLineSpace (4);

			return f;

		}

		
		public static SubForm MakeTalkForm (int characterIndex, string text, string arg)
		{

			// arg is substituted into text only when it is non-null. With null, the text is used
			// exactly as given.
			if (arg != null) {
				text = StringUtil.Replace (text, arg);
			}

			SubForm f = new SubForm ();
			
			f.type_ = 0;
			
			f.x_ = 0;
			f.y_ = 0;
			
			f.select_ = 0;
			f.humanCharaIndex_ = characterIndex;
			// Tab characters divide the text into pages. For example, "A\tB" yields two entries,
			// and the layout starts on index 0, "A".
			f.textAry_ = StringUtil.Split (text, "\t");
			f.textIdx_ = 0;

			f.textLay_ = new TextLayout ();	

			f.textLay_.SetSize (172f, 60f);

			f.textLay_.SetSpeed (3000);
			
			// Forms that show a given character use colour (37, 35, 34). The forms without a
			// speaker use (7, 7, 7).
			f.textLay_.SetColor (Graphics.GetColorOfRGB(37, 35, 34));

			f.textLay_.SetLineSpace (4);
			
			f.textLay_.SetText (f.textAry_[f.textIdx_]);
			
			// Only the talk forms that take an arg call SetTextCheckSize(-1). The other factories
			// leave the layout's default check size.
			f.textLay_.SetTextCheckSize (-1);	

			// selectHumanIsClerk_ is static, so this resets the clerk flag for every SubForm, not
			// only the one being built.
			selectHumanIsClerk_ = false;
			
			return f;

		}

		public static SubForm MakeTalkForm (int characterIndex, string text, string arg, string name)
		{
            
			if (arg != null) {
				text = StringUtil.Replace (text, arg);
			}

			SubForm f = new SubForm ();
			
			f.type_ = 0;
			
			f.x_ = 0;
			f.y_ = 0;
			
			f.select_ = 0;
			f.humanCharaIndex_ = characterIndex;
			f.textAry_ = StringUtil.Split (text, "\t");
			f.textIdx_ = 0;
			// Same as the three-argument overload, plus insteadName_ is stored on the form.
			f.insteadName_ = name;

			f.textLay_ = new TextLayout ();	

			f.textLay_.SetSize (172f, 60f);

			f.textLay_.SetSpeed (3000);
			
			f.textLay_.SetColor (Graphics.GetColorOfRGB(37, 35, 34));

			f.textLay_.SetLineSpace (4);
			
			f.textLay_.SetText (f.textAry_[f.textIdx_]);
			
			f.textLay_.SetTextCheckSize (-1);	

			selectHumanIsClerk_ = false;
			
			return f;

		}
		
		
		
		
		
		public static SubForm MakeTalkForm (string text)
		{
			
			SubForm f = new SubForm ();
			
			f.type_ = 0;
			
			f.x_ = 0;
			f.y_ = 0;
			
			f.select_ = 0;
			// No speaker is attached: humanCharaIndex_ is -1, and the first tab-separated segment
			// is shown.
			f.humanCharaIndex_ = -1;
			f.textAry_ = StringUtil.Split (text, "\t");
			f.textIdx_ = 0;

			f.textLay_ = new TextLayout ();	

			f.textLay_.SetSize (172f, 60f);

			f.textLay_.SetSpeed (3000);
			
			f.textLay_.SetColor (Graphics.GetColorOfRGB(7, 7, 7));

			f.textLay_.SetLineSpace (4);
			
			f.textLay_.SetText (f.textAry_[0]);	

			selectHumanIsClerk_ = false;
			
			return f;

		}

		
		
		
		/// <summary>
		/// dummy_1 and dummy2 are never read; only flagClerk affects the result.
		/// </summary>
		public static SubForm MakeTalkForm (int humanCharaIndex, string text, bool dummy_1, bool dummy2, bool flagClerk)
		{
			
			SubForm f = new SubForm ();
			
			f.type_ = 0;
			
			f.x_ = 0;
			f.y_ = 0;
			
			f.select_ = 0;
			f.humanCharaIndex_ = humanCharaIndex;
			f.textAry_ = StringUtil.Split (text, "\t");
			f.textIdx_ = 0;

			f.textLay_ = new TextLayout ();	

			f.textLay_.SetSize (172f, 60f);

			f.textLay_.SetSpeed (3000);
			
			f.textLay_.SetColor (Graphics.GetColorOfRGB(7, 7, 7));

			f.textLay_.SetLineSpace (4);
			
			f.textLay_.SetText (f.textAry_[0]);	

			// The flag is only set to true here and never cleared. If flagClerk is false,
			// selectHumanIsClerk_ keeps whatever an earlier factory left in it.
			if (flagClerk) {
				selectHumanIsClerk_ = true;
			}
			
			return f;

		}

		public static SubForm MakeTalkForm (int humanCharaIndex, string text)
		{
			
			SubForm f = new SubForm ();
			
			f.type_ = 0;
			
			f.x_ = 0;
			f.y_ = 0;
			
			f.select_ = 0;
			f.humanCharaIndex_ = humanCharaIndex;
			f.textAry_ = StringUtil.Split (text, "\t");
			f.textIdx_ = 0;

			f.textLay_ = new TextLayout ();	

			f.textLay_.SetSize (172f, 60f);

			f.textLay_.SetSpeed (3000);
			
			f.textLay_.SetColor (Graphics.GetColorOfRGB(7, 7, 7));

			f.textLay_.SetLineSpace (4);
			
			f.textLay_.SetText (f.textAry_[0]);	

			selectHumanIsClerk_ = false;
			
			return f;

		}
		
		
		
		/// <summary>
		/// Unlike the other talk overloads, this one copies humanIsClerk straight into the static
		/// selectHumanIsClerk_, so it can set the flag either way.
		/// </summary>
		public static SubForm MakeTalkForm (int humanCharaIndex, bool humanIsClerk, string text)
		{
			
			SubForm f = new SubForm ();
			
			f.type_ = 0;
			
			f.x_ = 0;
			f.y_ = 0;
			
			f.select_ = 0;
			f.humanCharaIndex_ = humanCharaIndex;
			f.textAry_ = StringUtil.Split (text, "\t");
			f.textIdx_ = 0;

			f.textLay_ = new TextLayout ();	

			f.textLay_.SetSize (172f, 60f);

			f.textLay_.SetSpeed (3000);
			
			f.textLay_.SetColor (Graphics.GetColorOfRGB(7, 7, 7));

			f.textLay_.SetLineSpace (4);
			
			f.textLay_.SetText (f.textAry_[0]);	

			selectHumanIsClerk_ = humanIsClerk;
			
			return f;

		}

		public static SubForm MakeTalkAndGoShopForm (string text)
		{
			
			SubForm f = new SubForm ();
			
			// Same setup as the speakerless talk form, with type_ 24.
			f.type_ = 24;
			
			f.x_ = 0;
			f.y_ = 0;
			
			f.select_ = 0;
			f.humanCharaIndex_ = -1;
			f.textAry_ = StringUtil.Split (text, "\t");
			f.textIdx_ = 0;

			f.textLay_ = new TextLayout ();	

			f.textLay_.SetSize (172f, 60f);

			f.textLay_.SetSpeed (3000);
			
			f.textLay_.SetColor (Graphics.GetColorOfRGB(7, 7, 7));

			f.textLay_.SetLineSpace (4);
			
			f.textLay_.SetText (f.textAry_[0]);	


			selectHumanIsClerk_ = false;
			
			return f;

		}


		/// <summary>
		/// Same setup as the speakerless talk form, with type_ taken from TYPE_TALK_INSTALL_BONUS.
		/// </summary>
		public static SubForm MaketalkInstallBonusform (string text)
		{
            
			SubForm f = new SubForm ();
			
			f.type_ = TYPE_TALK_INSTALL_BONUS;
			
			f.x_ = 0;
			f.y_ = 0;
			
			f.select_ = 0;
			f.humanCharaIndex_ = -1;
			f.textAry_ = StringUtil.Split (text, "\t");
			f.textIdx_ = 0;
			
			f.textLay_ = new TextLayout ();	
			
			f.textLay_.SetSize (172f, 60f);
			
			f.textLay_.SetSpeed (3000);
			
			f.textLay_.SetColor (Graphics.GetColorOfRGB(7, 7, 7));
			
			f.textLay_.SetLineSpace (4);
			
			f.textLay_.SetText (f.textAry_[0]);	
			
			selectHumanIsClerk_ = false;
			
			return f;
			
		}


		public static SubForm MakeTalkAndSamplingForm (string text)
		{
			
			SubForm f = new SubForm ();
			
			// Same setup as the speakerless talk form, with type_ 40.
			f.type_ = 40;
			
			f.x_ = 0;
			f.y_ = 0;
			
			f.select_ = 0;
			f.humanCharaIndex_ = -1;
			f.textAry_ = StringUtil.Split (text, "\t");
			f.textIdx_ = 0;

			f.textLay_ = new TextLayout ();	

			f.textLay_.SetSize (172f, 60f);

			f.textLay_.SetSpeed (3000);
			
			f.textLay_.SetColor (Graphics.GetColorOfRGB(7, 7, 7));

			f.textLay_.SetLineSpace (4);
			
			f.textLay_.SetText (f.textAry_[0]);	


			selectHumanIsClerk_ = false;
			
			return f;

		}



		/// <summary>
		/// Builds the sampling scene. The form gets type_ 41, and the class-wide Sam_1 to Sam_6
		/// characters and caloryOver_1 to caloryOver_6 values are reset. Those are static, so any
		/// previous sampling state is overwritten.
		/// </summary>
		public static SubForm MakeSamplingForm (string text)
		{
		
			SubForm f = new SubForm ();
		
			f.type_ = 41;
		
			f.x_ = 0;
			f.y_ = 0;
		
			f.select_ = 0;
			f.humanCharaIndex_ = -1;
			f.textAry_ = StringUtil.Split (text, "\t");
			f.textIdx_ = 0;

			f.textLay_ = new TextLayout ();	

			f.textLay_.SetSize (172f, 60f);

			f.textLay_.SetSpeed (3000);
		
			f.textLay_.SetColor (Graphics.GetColorOfRGB(7, 7, 7));

			f.textLay_.SetLineSpace (4);
		
			// The layout receives the whole text, tabs included, not just textAry_[0], even though
			// textAry_ is still filled.
			f.textLay_.SetText (text);	

		
			// Calls CopySweets on MakingForm.temp_sweets with samplingSweets_ as the argument.
			// This comes before CulcPopGauge and CulcSampling in the call order.
			MakingForm.temp_sweets.CopySweets (samplingSweets_);
			CulcPopGauge ();
			CulcSampling ();

			data.Character cha_1 = new data.Character (28);//健一
			data.Character cha_2 = new data.Character (209);//ﾐﾁｶ
			data.Character cha_3 = new data.Character (22);//ﾜｲﾙ
			data.Character cha_4 = new data.Character (213);// 新規 
			data.Character cha_5 = new data.Character (39);//ﾀｹｼﾙ
			data.Character cha_6 = new data.Character (218);//ﾗﾝｷﾝｸﾞ

			Sam_1.SetCharacter (cha_1);
			Sam_2.SetCharacter (cha_2);
			Sam_3.SetCharacter (cha_3);
			Sam_4.SetCharacter (cha_4);
			Sam_5.SetCharacter (cha_5);
			Sam_6.SetCharacter (cha_6);

			// tmpX and tmpY shift all six samplers together. The x values step by 28 from 51 to
			// 191, and every y becomes 116.
			int tmpX = 1;
			Sam_1.x_ = 50 + tmpX;
			Sam_2.x_ = 78 + tmpX;
			Sam_3.x_ = 106 + tmpX;
			Sam_4.x_ = 134 + tmpX;
			Sam_5.x_ = 162 + tmpX;
			Sam_6.x_ = 190 + tmpX;

			int tmpY = 1;
			Sam_1.y_ = 115 + tmpY;
			Sam_2.y_ = 115 + tmpY;
			Sam_3.y_ = 115 + tmpY;
			Sam_4.y_ = 115 + tmpY;
			Sam_5.y_ = 115 + tmpY;
			Sam_6.y_ = 115 + tmpY;

			// Each sampler gets the same state_, exist_, eatReaction_, direction_ and judgeFlag_
			// values, so all six start from one identical pose.
			Sam_1.state_ = 16;
			Sam_2.state_ = 16;	
			Sam_3.state_ = 16;	
			Sam_4.state_ = 16;	
			Sam_5.state_ = 16;	
			Sam_6.state_ = 16;

			Sam_1.exist_ = true;
			Sam_2.exist_ = true;
			Sam_3.exist_ = true;
			Sam_4.exist_ = true;
			Sam_5.exist_ = true;
			Sam_6.exist_ = true;

			Sam_1.eatReaction_ = 0;
			Sam_2.eatReaction_ = 0;
			Sam_3.eatReaction_ = 0;
			Sam_4.eatReaction_ = 0;
			Sam_5.eatReaction_ = 0;
			Sam_6.eatReaction_ = 0;

			Sam_1.direction_ = 2;
			Sam_2.direction_ = 2;
			Sam_3.direction_ = 2;
			Sam_4.direction_ = 2;
			Sam_5.direction_ = 2;
			Sam_6.direction_ = 2;

			Sam_1.judgeFlag_ = true;

			Sam_2.judgeFlag_ = true;

			Sam_3.judgeFlag_ = true;

			Sam_4.judgeFlag_ = true;
                
			Sam_5.judgeFlag_ = true;

			Sam_6.judgeFlag_ = true;

			// Each sampler gets its own independent AppData.Random(5) draw. The six values need
			// not match.
			caloryOver_1 = AppData.Random (5);
			caloryOver_2 = AppData.Random (5);
			caloryOver_3 = AppData.Random (5);
			caloryOver_4 = AppData.Random (5);
			caloryOver_5 = AppData.Random (5);
			caloryOver_6 = AppData.Random (5);
		
			return f;

		}






		/// <summary>
		/// Builds the contest scene and settles its result in advance. The chosen sweets are scaled
		/// by the product and strengthening multipliers, and the judges, player's clerk and two
		/// rivals are placed. Original and completion points are then computed, adjusted for
		/// contest id, calories and order count, and compared with the two rival totals to set
		/// winnerIs_.
		/// </summary>
		public static SubForm MakeConcourSamplingForm (string text)
		{
		
			SubForm f = new SubForm ();
		
			f.type_ = 44;
		
			f.x_ = 0;
			f.y_ = 0;
		
			f.select_ = 0;
			f.humanCharaIndex_ = -1;
			f.textAry_ = StringUtil.Split (text, "\t");
			f.textIdx_ = 0;

			f.textLay_ = new TextLayout ();	

			f.textLay_.SetSize (172f, 60f);

			f.textLay_.SetSpeed (3000);
		
			f.textLay_.SetColor (Graphics.GetColorOfRGB(7, 7, 7));

			f.textLay_.SetLineSpace (4);
		
			f.textLay_.SetText (text);	


			//コンクール実行
		
			concourTurbo_ = false;
		
			// samplingSweets_ is passed to CopySweets on GameForm.concour_sweets. The three final
			// values below are then scaled in place on samplingSweets_.
			GameForm.concour_sweets.CopySweets (samplingSweets_);

			battleIntroBgm_ = false;
		
			// Each stat is truncated to int after each multiplication. For example, finalTaste_
			// 100 with a product multiplier of 1.5 becomes 150, and a taste strengthening
			// multiplier of 1.1 then gives 165.
			samplingSweets_.finalAppearance_ = (int)(samplingSweets_.finalAppearance_ * GameForm.GetProductMag ());
			samplingSweets_.finalTaste_ = (int)(samplingSweets_.finalTaste_ * GameForm.GetProductMag ());
			samplingSweets_.finalFlavor_ = (int)(samplingSweets_.finalFlavor_ * GameForm.GetProductMag ());		

			samplingSweets_.finalAppearance_ = (int)(samplingSweets_.finalAppearance_ * samplingSweets_.GetKyoukaMagVolume ());
			samplingSweets_.finalTaste_ = (int)(samplingSweets_.finalTaste_ * samplingSweets_.GetKyoukaMagTaste ());
			samplingSweets_.finalFlavor_ = (int)(samplingSweets_.finalFlavor_ * samplingSweets_.GetKyoukaMagFlavor ());		
		
			com_rival_1_now = 0;
			com_rival_2_now = 0;
			com_my_now = 0;
		
			com_rival_1_end = 0;
			com_rival_2_end = 0;
			com_my_end = 0;

			last_concour_bgm_stop = 0;

			int[] humans = new int[3];
		
			// The judges come from the contest table by index 0 to 2, so the returned array must
			// hold at least three ids.
			humans = data.Concours.GetConcoursHuman (GameForm.nowConcourId_);
		
			data.Character cha_1 = new data.Character (humans[0]);
			data.Character cha_2 = new data.Character (humans[1]);
			data.Character cha_3 = new data.Character (humans[2]);
		
			ChangeJudgeGraphic (cha_1, GameForm.nowConcourId_, 1, GameForm.nowConcourLv_);
			ChangeJudgeGraphic (cha_2, GameForm.nowConcourId_, 2, GameForm.nowConcourLv_);
			ChangeJudgeGraphic (cha_3, GameForm.nowConcourId_, 3, GameForm.nowConcourLv_);
		
			RIVAL_SHOP_NAME_1 = GetConcourRivalName (GameForm.nowConcourId_, 1);
			RIVAL_SHOP_NAME_2 = GetConcourRivalName (GameForm.nowConcourId_, 2);

			// The player's side uses the first entry of GameForm.clerkManage_. Both rivals use the
			// character ids they are left with after these lines: 17 for cha_5 and 18 for cha_6.
			data.Character cha_4 = new data.Character (GameForm.clerkManage_[0]);//選んだ店員
			data.Character cha_5 = new data.Character (0);
			cha_5 = new data.Character (17);
			data.Character cha_6 = new data.Character (0);
			cha_6 = new data.Character (18);
		
			Judge_1.SetCharacter (cha_1);
			Judge_2.SetCharacter (cha_2);
			Judge_3.SetCharacter (cha_3);
			Clerk_1.SetCharacter (cha_4);
			Rival_1.SetCharacter (cha_5);
			Rival_2.SetCharacter (cha_6);

			// The id 17 branch and the id 22 branch only set flags to true and never clear them.
			// Because the judges are static, flags left from an earlier contest stay set in those
			// branches. Only the id 23 non-level-3 branch and the final else reset the yellow, red
			// and rainbow flags.
			if (GameForm.nowConcourId_ == 17) {               //いちごショートケーキガチンコ
				Judge_1.fireNowRainbow_ = true;
				Judge_2.fireNowRainbow_ = true;
				Judge_3.fireNowRainbow_ = true;
			} else if (GameForm.nowConcourId_ == 23) {        //スイーツスタイルガチンコ
				if (GameForm.nowConcourLv_ == 3) {

					Judge_1.fireNowRainbow_ = true;
					Judge_2.fireNowJumbo_ = true;
					Judge_3.fireNowRainbow_ = true;
				
				} else {
					Judge_1.fireNowYellow_ = false;
					Judge_2.fireNowYellow_ = false;
					Judge_3.fireNowYellow_ = false;
					Judge_1.fireNowRed_ = false;
					Judge_2.fireNowRed_ = false;
					Judge_3.fireNowRed_ = false;
					Judge_1.fireNowRainbow_ = false;
					Judge_2.fireNowRainbow_ = false;
					Judge_3.fireNowRainbow_ = false;
				}
				
			} else if (GameForm.nowConcourId_ == 22) {        //金三銅メダルガチンコ		
				
				if (GameForm.nowConcourLv_ == 1) {
					Judge_2.fireNowYellow_ = true;
				}
				if (GameForm.nowConcourLv_ == 2) {
					Judge_2.fireNowRed_ = true;
				}
				if (GameForm.nowConcourLv_ == 3) {
					Judge_2.fireNowRainbow_ = true;
				}
			} else {
				Judge_1.fireNowYellow_ = false;
				Judge_2.fireNowYellow_ = false;
				Judge_3.fireNowYellow_ = false;
				Judge_1.fireNowRed_ = false;
				Judge_2.fireNowRed_ = false;
				Judge_3.fireNowRed_ = false;
				Judge_1.fireNowRainbow_ = false;
				Judge_2.fireNowRainbow_ = false;
				Judge_3.fireNowRainbow_ = false;
			}
		
			// Judges stand at x 162, 190 and 218 with y 160. The clerk and rivals stand at x 27,
			// 51 and 75 with y 167.
			Judge_1.x_ = 162f;
			Judge_2.x_ = 190f;
			Judge_3.x_ = 218f;
			Rival_1.x_ = 75f;
			Rival_2.x_ = 51f;
			Clerk_1.x_ = 27f;
			Judge_1.y_ = 160f;
			Judge_2.y_ = 160f;
			Judge_3.y_ = 160f;
			Clerk_1.y_ = 167f;
			Rival_1.y_ = 167f;
			Rival_2.y_ = 167f;
		
			Judge_1.state_ = 16;
			Judge_2.state_ = 16;
			Judge_3.state_ = 16;
			Clerk_1.state_ = 16;
			Rival_1.state_ = 16;
			Rival_2.state_ = 16;		
		
			Judge_1.exist_ = true;
			Judge_2.exist_ = true;
			Judge_3.exist_ = true;
			Clerk_1.exist_ = true;
			Rival_1.exist_ = true;
			Rival_2.exist_ = true;
		
			Judge_1.eatReaction_ = 0;
			Judge_2.eatReaction_ = 0;
			Judge_3.eatReaction_ = 0;
			Clerk_1.eatReaction_ = 0;
			Rival_1.eatReaction_ = 0;
			Rival_2.eatReaction_ = 0;
		
			// Judges use direction_ 2 and the three contestants use 1, so the two groups are posed
			// differently.
			Judge_1.direction_ = 2;
			Judge_2.direction_ = 2;
			Judge_3.direction_ = 2;
			Clerk_1.direction_ = 1;
			Rival_1.direction_ = 1;
			Rival_2.direction_ = 1;

			Judge_1.judgeFlag_ = true;

			Judge_2.judgeFlag_ = true;

			Judge_3.judgeFlag_ = true;

			Clerk_1.flagClerk_ = true;
		
			Rival_1.flagClerk_ = true;

			Rival_2.flagClerk_ = true;

			// These are cleared before the winner is known. Later, only the losing contestants
			// have theirs set to true, so the winner's flag stays false.
			Clerk_1.clapDontSmile_ = false;
			Rival_1.clapDontSmile_ = false;
			Rival_2.clapDontSmile_ = false;

			Judge_1.beated_ = false;
			Judge_2.beated_ = false;
			Judge_3.beated_ = false;

			// Each judge's damage flags for both rivals, the player's completion and the original
			// points are reset so a new contest starts undamaged.
			Judge_1.damaged_rival1_com = false;
			Judge_1.damaged_rival2_com = false;
			Judge_1.damaged_myshop_com = false;
			Judge_1.damaged_org = false;
            
			Judge_2.damaged_rival1_com = false;
			Judge_2.damaged_rival2_com = false;
			Judge_2.damaged_myshop_com = false;
			Judge_2.damaged_org = false;

			Judge_3.damaged_rival1_com = false;
			Judge_3.damaged_rival2_com = false;
			Judge_3.damaged_myshop_com = false;
			Judge_3.damaged_org = false;

			// Judge 2's HP is about 3.5 times the others'. Any level other than 1 to 3 leaves hp_
			// unchanged from the static judges' previous values, and the max HP fields copy
			// whatever that is.
			if (GameForm.nowConcourLv_ == 1) {
				Judge_1.hp_ = 1700;
				Judge_2.hp_ = 6000;
				Judge_3.hp_ = 1700;
			} else if (GameForm.nowConcourLv_ == 2) {
				Judge_1.hp_ = 1820;
				Judge_2.hp_ = 6700;
				Judge_3.hp_ = 1820;
			} else if (GameForm.nowConcourLv_ == 3) {
				Judge_1.hp_ = 2050;
				Judge_2.hp_ = 7200;
				Judge_3.hp_ = 2050;
			}
			judge1_maxHp = Judge_1.hp_;
			judge2_maxHp = Judge_2.hp_;
			judge3_maxHp = Judge_3.hp_;
            
			concourAttackNow_ = false;
		
			jiglePlayed = false;
		
			rivalSweets_1 = data.Concours.GetRivalSweets (GameForm.nowConcourId_, GameForm.nowConcourLv_, 1);
			rivalSweets_2 = data.Concours.GetRivalSweets (GameForm.nowConcourId_, GameForm.nowConcourLv_, 2);

			// Scans the contest sweets' materials in order. The first one with genre_ 3 sets
			// okashiKind_ from its shelf draw id; if none matches, okashiKind_ is left unchanged.
			for (int i = 0; i < GameForm.concour_sweets.haveMaterial_.Size (); i++) {
				if (((data.Material)GameForm.concour_sweets.haveMaterial_.ElementAt (i)).genre_ == 3) {
					GameForm.concour_sweets.okashiKind_ = data.Shelf.GetShelfMaterialDrawID (((data.Material)GameForm.concour_sweets.haveMaterial_.ElementAt (i)).id_);
					break;	
				}
			}

			// Original points A to C and completion points A to C are each computed from the same
			// contest id, level and scaled samplingSweets_.
			orgPoint_A = data.Concours.CulcConcourOriginal_A (GameForm.nowConcourId_, GameForm.nowConcourLv_, samplingSweets_);
			orgPoint_B = data.Concours.CulcConcourOriginal_B (GameForm.nowConcourId_, GameForm.nowConcourLv_, samplingSweets_);
			orgPoint_C = data.Concours.CulcConcourOriginal_C (GameForm.nowConcourId_, GameForm.nowConcourLv_, samplingSweets_);
		

			comPoint_A = data.Concours.CulcConcourComplete_A (GameForm.nowConcourId_, GameForm.nowConcourLv_, samplingSweets_);
			comPoint_B = data.Concours.CulcConcourComplete_B (GameForm.nowConcourId_, GameForm.nowConcourLv_, samplingSweets_);
			comPoint_C = data.Concours.CulcConcourComplete_C (GameForm.nowConcourId_, GameForm.nowConcourLv_, samplingSweets_);

			// Contest ids 2 to 4 double one completion score and ids 5 to 7 double one original
			// score. For example, id 6 turns orgPoint_A 300 into 600. Any other id doubles
			// nothing.
			if (GameForm.nowConcourId_ == 4) {
				comPoint_A *= 2;
			}
			if (GameForm.nowConcourId_ == 3) {
				comPoint_B *= 2;
			}
			if (GameForm.nowConcourId_ == 2) {
				comPoint_C *= 2;
			}
			if (GameForm.nowConcourId_ == 7) {			
				orgPoint_C *= 2;
			}
			if (GameForm.nowConcourId_ == 6) {			
				orgPoint_A *= 2;
			}
			if (GameForm.nowConcourId_ == 5) {			
				orgPoint_B *= 2;
			}

			//カロリーの計算　味の点数×カロリーで計算
		
			caloryOver_ = false;

			// calory_over_amount from 1 to 5 maps to rates 0.8, 0.6, 0.4, 0.3 and 0.2 and marks
			// caloryOver_. Any other value keeps rate 1.0 with no calorie penalty.
			double caloryRate = 1.00;
		
			if (samplingSweets_.calory_over_amount == 5) {
                
				caloryRate = 0.2;
				caloryOver_ = true;
			} else if (samplingSweets_.calory_over_amount == 4) {
                
				caloryRate = 0.3;
				caloryOver_ = true;
			} else if (samplingSweets_.calory_over_amount == 3) {
                
				caloryRate = 0.4;
				caloryOver_ = true;
			} else if (samplingSweets_.calory_over_amount == 2) {
                
				caloryRate = 0.6;
				caloryOver_ = true;
			} else if (samplingSweets_.calory_over_amount == 1) {
                
				caloryRate = 0.8;
				caloryOver_ = true;
			}
		
			// The calorie rate hits all six point values. For example, orgPoint_A 1000 with
			// calory_over_amount 3 becomes 400.
			orgPoint_A = (int)(orgPoint_A * caloryRate);
			orgPoint_B = (int)(orgPoint_B * caloryRate);
			orgPoint_C = (int)(orgPoint_C * caloryRate);
			comPoint_A = (int)(comPoint_A * caloryRate);
			comPoint_B = (int)(comPoint_B * caloryRate);
			comPoint_C = (int)(comPoint_C * caloryRate);

			// The order penalty reduces only the three original scores, and it comes after the
			// calorie rate. Continuing the example, 400 with haveOrder_ 2 becomes 320. A
			// haveOrder_ of 5 or more always uses 0.2.
			if (samplingSweets_.haveOrder_ > 0) {
				double orderRate = 1.00;
				if (samplingSweets_.haveOrder_ == 1) {
					orderRate = GAUGE_MAG_BONUS_LOW;
				} else if (samplingSweets_.haveOrder_ == 2) {
					orderRate = 0.8;
				} else if (samplingSweets_.haveOrder_ == 3) {
					orderRate = 0.6;
				} else if (samplingSweets_.haveOrder_ == 4) {
					orderRate = 0.4;
				} else if (samplingSweets_.haveOrder_ >= 5) {
					orderRate = 0.2;
				}
				orgPoint_A = (int)(orgPoint_A * orderRate);
				orgPoint_B = (int)(orgPoint_B * orderRate);
				orgPoint_C = (int)(orgPoint_C * orderRate);
			}
		
		
		
		
			// Each rival gets one of three fixed damage lines, chosen independently by
			// AppData.Random(3).
			switch (AppData.Random (3)) {//ﾗｲﾊﾞﾙｺﾒﾝﾄ
			case 0:
				rivalDamage_comment_1 = "なかなかやりますね";
				break;
			case 1:
				rivalDamage_comment_1 = "やられた!!的なおいしさ";
				break;
			case 2:
				rivalDamage_comment_1 = "こんなはずでは…!!";
				break;
			}
			switch (AppData.Random (3)) {//ﾗｲﾊﾞﾙｺﾒﾝﾄ
			case 0:
				rivalDamage_comment_2 = "凄まじい菓子ｴﾈﾙｷﾞｰ";
				break;
			case 1:
				rivalDamage_comment_2 = "うぐっ…おいしい!!";
				break;
			case 2:
				rivalDamage_comment_2 = "この味は弱点だーー!!";
				break;
			}
			// The three calorie comments are drawn independently and only when caloryOver_ is set.
			// Otherwise the static comment fields keep their earlier strings.
			if (caloryOver_) {//高ｶﾛﾘｰのﾉ波紋用のｺﾒﾝﾄ
				switch (AppData.Random (3)) {
				case 0:
					coloryOver_comment_1 = "おいしいが…ｶﾛﾘｰが高いなぁ";
					break;
				case 1:
					coloryOver_comment_1 = "ちょっとｶﾛﾘｰが気になります…";
					break;
				case 2:
					coloryOver_comment_1 = "うまいけど、ｶﾛﾘｰがなぁ…";
					break;
				}
			}
			if (caloryOver_) {//高ｶﾛﾘｰのﾉ波紋用のｺﾒﾝﾄ
				switch (AppData.Random (3)) {
				case 0:
					coloryOver_comment_2 = "おいしいが…ｶﾛﾘｰが高いなぁ";
					break;
				case 1:
					coloryOver_comment_2 = "ちょっとｶﾛﾘｰが気になります…";
					break;
				case 2:
					coloryOver_comment_2 = "うまいけど、ｶﾛﾘｰがなぁ…";
					break;
				}
			}
			if (caloryOver_) {//高ｶﾛﾘｰのﾉ波紋用のｺﾒﾝﾄ
				switch (AppData.Random (3)) {
				case 0:
					coloryOver_comment_3 = "おいしいが…ｶﾛﾘｰが高いなぁ";
					break;
				case 1:
					coloryOver_comment_3 = "ちょっとｶﾛﾘｰが気になります…";
					break;
				case 2:
					coloryOver_comment_3 = "うまいけど、ｶﾛﾘｰがなぁ…";
					break;
				}
			}

			// The player's total adds all six adjusted scores and is compared against each rival's
			// six table scores.
			sum_my_shop = orgPoint_A + orgPoint_B + orgPoint_C + comPoint_A + comPoint_B + comPoint_C;
		
			int[] rivalPoint = new int[6];

			// SetRivalPoint returns six values per rival: indexes 0 to 2 are the original A to C
			// and 3 to 5 are the completion A to C.
			rivalPoint = data.Concours.SetRivalPoint (GameForm.nowConcourId_, GameForm.nowConcourLv_, 1);
		
			rival_1_org_a = rivalPoint [0];
			rival_1_org_b = rivalPoint [1];
			rival_1_org_c = rivalPoint [2];
			rival_1_com_a = rivalPoint [3];
			rival_1_com_b = rivalPoint [4];
			rival_1_com_c = rivalPoint [5];
		
			rival_1_org_sum = rival_1_org_a + rival_1_org_b + rival_1_org_c;
			rival_1_com_sum = rival_1_com_a + rival_1_com_b + rival_1_com_c;
		
			sum_rival_1 = rival_1_org_sum + rival_1_com_sum;
		
			rivalPoint = data.Concours.SetRivalPoint (GameForm.nowConcourId_, GameForm.nowConcourLv_, 2);
		
			rival_2_org_a = rivalPoint [0];
			rival_2_org_b = rivalPoint [1];
			rival_2_org_c = rivalPoint [2];
			rival_2_com_a = rivalPoint [3];
			rival_2_com_b = rivalPoint [4];
			rival_2_com_c = rivalPoint [5];
		
			rival_2_org_sum = rival_2_org_a + rival_2_org_b + rival_2_org_c;
			rival_2_com_sum = rival_2_com_a + rival_2_com_b + rival_2_com_c;


			sum_rival_2 = rival_2_org_sum + rival_2_com_sum;
		
			// Starts with the player (3) as the leader and only replaces them on a strictly higher
			// total, so ties go to the earlier side. For example, player 500, rival 1 500 and
			// rival 2 400 gives winner 3. Player 500, rival 1 600 and rival 2 600 gives winner 1.
			int tmpWinner = 3;
			int tmpTotal = sum_my_shop;
		
			if (tmpTotal < sum_rival_1) {//合計値で勝ちを決定する
				tmpWinner = 1;
				tmpTotal = sum_rival_1;
			}
			if (tmpTotal < sum_rival_2) {//合計値で勝ちを決定する
				tmpWinner = 2;
				tmpTotal = sum_rival_2;
			}
		
			winnerIs_ = tmpWinner;
		
			// winConcourForce_ overrides only winnerIs_. The clap reactions below still follow the
			// computed tmpWinner.
			if (GameForm.winConcourForce_) {
				winnerIs_ = 3;
			}

			// Each losing contestant gets clapDontSmile_ set; the computed winner's flag stays
			// false from the earlier reset.
			switch (tmpWinner) {
			case 3:
				Rival_1.clapDontSmile_ = true;
				Rival_2.clapDontSmile_ = true;
				break;
			case 1:
				Clerk_1.clapDontSmile_ = true;
				Rival_2.clapDontSmile_ = true;
				break;
			case 2:
				Rival_1.clapDontSmile_ = true;
				Clerk_1.clapDontSmile_ = true;
				break;
			case 4:
				Clerk_1.clapDontSmile_ = true;
				Rival_1.clapDontSmile_ = true;
				Rival_2.clapDontSmile_ = true;
				break;
			}

			// Contest bookkeeping ends by setting targetCount to 1, turning on speech balloons for
			// judges 1 and 3, and then calling InitSmokeConcAll.
			targetCount = 1;
		
			drawFukidashiJudge1_ = true;
			drawFukidashiJudge3_ = true;
		
			InitSmokeConcAll ();//コンクールのカロリーオーバー煙

			return f;

		}




		
		public static SubForm MakeTalkAndClerkForm (string text)
		{
			
			SubForm f = new SubForm ();
			
			// Same setup as the speakerless talk form with type_ 26, but the layout receives the
			// full untrimmed text rather than the first tab segment.
			f.type_ = 26;
			
			f.x_ = 0;
			f.y_ = 0;
			
			f.select_ = 0;
			f.humanCharaIndex_ = -1;
			f.textAry_ = StringUtil.Split (text, "\t");
			f.textIdx_ = 0;

			f.textLay_ = new TextLayout ();	

			f.textLay_.SetSize (172f, 60f);

			f.textLay_.SetSpeed (3000);
			
			f.textLay_.SetColor (Graphics.GetColorOfRGB(7, 7, 7));

			f.textLay_.SetLineSpace (4);
			
			f.textLay_.SetText (text);	

			selectHumanIsClerk_ = false;

			return f;
			
		}





		
		/// <summary>
		/// Builds a form with no text: textAry_ and the layout text stay unset.
		/// </summary>
		public static SubForm MakeCustomerDataForm ()
		{
			
			SubForm f = new SubForm ();
			
			f.type_ = 32;
			
			f.x_ = 0;
			f.y_ = 0;
			
			f.select_ = 0;
			f.humanCharaIndex_ = -1;
			f.textIdx_ = 0;

			f.textLay_ = new TextLayout ();	

			f.textLay_.SetSize (172f, 60f);

			f.textLay_.SetSpeed (3000);
			
			f.textLay_.SetColor (Graphics.GetColorOfRGB(7, 7, 7));

			f.textLay_.SetLineSpace (4);

			// The available customer list is read from GameForm once, when the form is built, and
			// stored in a static field. Customers that become available later are not picked up
			// until another form of this kind is created.
			nowAvailCustomerList_ = GameForm.GetAvailableCustomerList ();
			
			return f;
			
		}





	}
}
