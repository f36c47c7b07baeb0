/*
 * Draws the tasting-party window for a newly developed sweet. Every stage is chosen by comparing
 * frame_ against fixed frame numbers; this code reads frame_ but never advances it. The six
 * tasters, Sam_1 to Sam_6, take turns on a 21-frame stagger. For each one, the item shifts and
 * then vanishes, the gauge fills, the score pops up over the taster, and a comment is shown. After
 * the sixth taster, the summed scores become a grade. The grade is drawn, checked against save
 * slots and event flags, and may be stored as a new record.
 */
using kairo.unity.ui;
using UnityEngine;

using java.lang;
using java.util;

using game;
using main;
using data;
using surface;

namespace form
{
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		#region 通常お菓子開発時の試食用	
		
		/// <summary>
		/// Per-frame draw of the whole scene, so calling it with a larger frame_ simply shows a
		/// later point of the sequence. Taster N (1 to 6) starts moving at frame 8+21(N-1). Its
		/// gauge, score and comment start ten frames later, at 18, 39, 60, 81, 102 and 123. The
		/// grade appears from frame 163.
		/// </summary>
		private void DrawSamplingWindow(kairo.unity.ui.Graphics g)
		{
			apdat_.DrawWindow(g, 220, 180, 10, "試食会");
			apdat_.DrawBox(g, 18, 63, 220, 213);
			
			// A fresh Sweets is filled through CopySweets so that okashiKind_ can be set on this
			// local instance. The code relies on haveMaterial_ having an element at index 1. That
			// material's id picks the sprite frame used for every taster's item.
			Sweets choiceSweets = new Sweets();
			samplingSweets_.CopySweets(choiceSweets);
			choiceSweets.okashiKind_ = Shelf.GetShelfMaterialDrawID(((data.Material)choiceSweets.haveMaterial_.ElementAt(1)).id_);
			
			AppData.resCom_.DrawSeb(g,
				27, 69, 126
			);

			// White panel with a light-blue outline for the taster rows; the outline starts one
			// pixel lower and is one pixel shorter than the fill.
			g.SetColor(255, 255, 255);
			g.FillRect(46, 142, 147, 67);
			g.SetColor(180, 222, 254);
			g.DrawRect(46, 143, 147, 66);
			
			// The labels at y 151, 171 and 191 line up with the three gauge rows at 151, 172 and
			// 193, which hold two gauges each.
			g.SetColor(54, 129, 244);
			g.DrawString(
				LF("8"),
				"子供",
				54, 151
			);
			g.DrawString(
				LF("8"),
				"大人",
				54, 171
			);
			g.DrawString(
				LF("8"),
				"年配",
				54, 191
			);
			
			
			// Each taster is drawn at its own x_, y_ and frame_, so their movement is decided
			// outside this method.
			Sam_1.Draw(g, (int)Sam_1.x_, (int)Sam_1.y_, Sam_1.frame_);
			Sam_2.Draw(g, (int)Sam_2.x_, (int)Sam_2.y_, Sam_2.frame_);
			Sam_3.Draw(g, (int)Sam_3.x_, (int)Sam_3.y_, Sam_3.frame_);
			Sam_4.Draw(g, (int)Sam_4.x_, (int)Sam_4.y_, Sam_4.frame_);
			Sam_5.Draw(g, (int)Sam_5.x_, (int)Sam_5.y_, Sam_5.frame_);
			Sam_6.Draw(g, (int)Sam_6.x_, (int)Sam_6.y_, Sam_6.frame_);
			
			// The clip limits sprite 132 to an 11-pixel-high strip starting at y 109. ClearClip
			// must follow, or all later drawing would be cut to that strip too.
			g.SetClip(32, 109, 248, 11);
			AppData.resCom_.DrawSeb(g, 34, 109, 132, 1);
			g.ClearClip();
			
			#region	物
			// Item positions for the six tasters, 28 pixels apart starting at x 42. comX/comY hold
			// the same values and stay fixed for the plates, while moveX/moveY are the ones offset
			// below.
			int moveX_1	= 50 -8;
			int moveX_2	= 78 -8;
			int moveX_3	= 106 -8;
			int moveX_4	= 134 -8;
			int moveX_5	= 162 -8;
			int moveX_6	= 190 -8;
			
			int moveY_1 = 105 -20;
			int moveY_2 = 105 -20;
			int moveY_3 = 105 -20;
			int moveY_4 = 105 -20;
			int moveY_5 = 105 -20;
			int moveY_6 = 105 -20;
			
			
			int comX_1	= 50 -8;
			int comX_2	= 78 -8;
			int comX_3	= 106 -8;
			int comX_4	= 134 -8;
			int comX_5	= 162 -8;
			int comX_6	= 190 -8;
			
			int comY_1 = 105 -20;
			int comY_2 = 105 -20;
			int comY_3 = 105 -20;
			int comY_4 = 105 -20;
			int comY_5 = 105 -20;
			int comY_6 = 105 -20;
			
			// During taster 1's ten frames, 8 to 17, the item is drawn one pixel right and two
			// pixels up. The offset does not add up over frames, because these locals are rebuilt
			// on every call. Tasters 2 to 6 use the same window shifted by 21 frames each.
			if (frame_ >= 8 && frame_ < 18)
			{
				moveX_1++;
				moveY_1-=2;
			}
			if (frame_ >= 29 && frame_ < 39)
			{
				moveX_2++;
				moveY_2-=2;
			}
			if (frame_ >= 50 && frame_ < 60)
			{
				moveX_3++;
				moveY_3-=2;
			}
			if (frame_ >= 71 && frame_ < 81)
			{
				moveX_4++;
				moveY_4-=2;
			}
			if (frame_ >= 92 && frame_ < 102)
			{
				moveX_5++;
				moveY_5-=2;
			}
			if (frame_ >= 113 && frame_ < 123)
			{
				moveX_6++;
				moveY_6-=2;
			}
			
			// The plate (sprite 95) is always drawn. The item on it is only drawn until that
			// taster's move window ends, for example through frame 17 for taster 1.
			AppData.resCom_.DrawSeb(g, comX_1-2, comY_1+22, 95, 0);
			if (frame_ < 18)
				AppData.resBox_.DrawSeb(g, moveX_1, moveY_1+20, 0, choiceSweets.okashiKind_);
			
			AppData.resCom_.DrawSeb(g, comX_2-2, comY_2+22, 95, 0);
			if (frame_ < 39)
				AppData.resBox_.DrawSeb(g, moveX_2, moveY_2+20, 0, choiceSweets.okashiKind_);
				
			AppData.resCom_.DrawSeb(g, comX_3-2, comY_3+22, 95, 0);
			if (frame_ < 60)
				AppData.resBox_.DrawSeb(g, moveX_3, moveY_3+20, 0, choiceSweets.okashiKind_);
			
			AppData.resCom_.DrawSeb(g, comX_4-2, comY_4+22, 95, 0);
			if (frame_ < 81)
				AppData.resBox_.DrawSeb(g, moveX_4, moveY_4+20, 0, choiceSweets.okashiKind_);
			
			AppData.resCom_.DrawSeb(g, comX_5-2, comY_5+22, 95, 0);
			if (frame_ < 102)
				AppData.resBox_.DrawSeb(g, moveX_5, moveY_5+20, 0, choiceSweets.okashiKind_);
			
			AppData.resCom_.DrawSeb(g, comX_6-2, comY_6+22, 95, 0);
			if (frame_ < 123)
				AppData.resBox_.DrawSeb(g, moveX_6, moveY_6+20, 0, choiceSweets.okashiKind_);
			#endregion
			
			#region 研究所ゲージ
			// Blue and pink backgrounds behind the left and right gauge columns at x 102 and 159.
			g.SetColor(210, 243, 255);
			g.FillRect(100, 147, 32, 59);
			g.SetColor(255, 219, 225);
			g.FillRect(157, 147, 32, 59);
			
			// Odd-numbered tasters sit in the left column and even-numbered ones in the right, one
			// row per pair.
			int poptX_1	= 102;
			int poptX_2	= 159;
			int poptX_3	= 102;
			int poptX_4	= 159;
			int poptX_5	= 102;
			int poptX_6	= 159;
			
			int poptY_1 = 151;
			int poptY_2 = 151;
			int poptY_3 = 151+21;
			int poptY_4 = 151+21;
			int poptY_5 = 151+21+21;
			int poptY_6 = 151+21+21;
			
			// Per-frame step: the final score divided into six integer parts, so the bar fills
			// over six frames.
			int gauge1	= gauge1_end / 6;
			int gauge2	= gauge2_end / 6;
			int gauge3	= gauge3_end / 6;
			int gauge4	= gauge4_end / 6;
			int gauge5	= gauge5_end / 6;
			int gauge6	= gauge6_end / 6;
			
			int nowGauge1 = 0;
			int nowGauge2 = 0;
			int nowGauge3 = 0;
			int nowGauge4 = 0;
			int nowGauge5 = 0;
			int nowGauge6 = 0;
			
			// Frame at which each taster's gauge, score and comment begin, ten frames after its
			// move window opens and 21 apart.
			int dif1 = 18;
			int dif2 = 39;
			int dif3 = 60;
			int dif4 = 81;
			int dif5 = 102;
			int dif6 = 123;
			
			// The fill is 0 before dif and grows by one step per frame up to dif+6, then jumps to
			// the exact score. Example: gauge1_end 80 gives a step of 13, so frames dif+3, dif+6
			// and dif+7 show 39, 78 and 80. The final jump covers the remainder lost in the
			// division.
			if (frame_ >= dif1 && frame_ <= dif1+6)
				nowGauge1 = gauge1 * (frame_ - dif1);
			else if (frame_ > dif1+6)
				nowGauge1 = gauge1_end;
			
			if (frame_ >= dif2 && frame_ <= dif2+6)
				nowGauge2 = gauge2 * (frame_ - dif2);
			else if (frame_ > dif2+6)
				nowGauge2 = gauge2_end;
			
			if (frame_ >= dif3 && frame_ <= dif3+6)
				nowGauge3 = gauge3 * (frame_ - dif3);
			else if (frame_ > dif3+6)
				nowGauge3 = gauge3_end;
			
			if (frame_ >= dif4 && frame_ <= dif4+6)
				nowGauge4 = gauge4 * (frame_ - dif4);
			else if (frame_ > dif4+6)
				nowGauge4 = gauge4_end;
			
			if (frame_ >= dif5 && frame_ <= dif5+6)
				nowGauge5 = gauge5 * (frame_ - dif5);
			else if (frame_ > dif5+6)
				nowGauge5 = gauge5_end;
			
			if (frame_ >= dif6 && frame_ <= dif6+6)
				nowGauge6 = gauge6 * (frame_ - dif6);
			else if (frame_ > dif6+6)
				nowGauge6 = gauge6_end;
			
			
			// DrawPopGauge gets the current fill value on each frame; before a taster's dif it is
			// 0.
			GameForm.DrawPopGauge(g, poptX_1, poptY_1, nowGauge1);
			GameForm.DrawPopGauge(g, poptX_2, poptY_2, nowGauge2);
			GameForm.DrawPopGauge(g, poptX_3, poptY_3, nowGauge3);
			GameForm.DrawPopGauge(g, poptX_4, poptY_4, nowGauge4);
			GameForm.DrawPopGauge(g, poptX_5, poptY_5, nowGauge5);
			GameForm.DrawPopGauge(g, poptX_6, poptY_6, nowGauge6);
			
			// As soon as a taster's gauge starts, its full score is printed beside it, even while
			// the bar is still filling.
			int nuX = 14;
			int nuY = 8;
			if (frame_ >= dif1)
				AppData.GetInstance().DrawNumImage(g, 58, gauge1_end, poptX_1+nuX, poptY_1+nuY, 2);
			
			if (frame_ >= dif2)
				AppData.GetInstance().DrawNumImage(g, 58, gauge2_end, poptX_2+nuX, poptY_2+nuY, 2);
			
			if (frame_ >= dif3)
				AppData.GetInstance().DrawNumImage(g, 58, gauge3_end, poptX_3+nuX, poptY_3+nuY, 2);
			
			if (frame_ >= dif4)
				AppData.GetInstance().DrawNumImage(g, 58, gauge4_end, poptX_4+nuX, poptY_4+nuY, 2);
			
			if (frame_ >= dif5)
				AppData.GetInstance().DrawNumImage(g, 58, gauge5_end, poptX_5+nuX, poptY_5+nuY, 2);
			
			if (frame_ >= dif6)
				AppData.GetInstance().DrawNumImage(g, 58, gauge6_end, poptX_6+nuX, poptY_6+nuY, 2);
			#endregion
			
			// Each taster's id_ indexes GameForm.charas_ to draw that character's head beside its
			// gauge. The Character created here is only a placeholder and is overwritten.
			int faceID = 0;
			Character chara = new Character(0);
			int faceMX = -14;
			int faceMY = 24;
			
			faceID = Sam_1.id_;
			chara = (Character)GameForm.charas_.ElementAt(faceID);
			chara.DrawHead(g, poptX_1+faceMX, poptY_1+faceMY, 2);
			
			faceID = Sam_2.id_;
			chara = (Character)GameForm.charas_.ElementAt(faceID);
			chara.DrawHead(g, poptX_2+faceMX, poptY_2+faceMY, 2);
			
			faceID = Sam_3.id_;
			chara = (Character)GameForm.charas_.ElementAt(faceID);
			chara.DrawHead(g, poptX_3+faceMX, poptY_3+faceMY, 2);
			
			faceID = Sam_4.id_;
			chara = (Character)GameForm.charas_.ElementAt(faceID);
			chara.DrawHead(g, poptX_4+faceMX, poptY_4+faceMY, 2);
			
			faceID = Sam_5.id_;
			chara = (Character)GameForm.charas_.ElementAt(faceID);
			chara.DrawHead(g, poptX_5+faceMX, poptY_5+faceMY, 2);
			
			faceID = Sam_6.id_;
			chara = (Character)GameForm.charas_.ElementAt(faceID);
			chara.DrawHead(g, poptX_6+faceMX, poptY_6+faceMY, 2);
			
			// This is the vertical position of the popping score. It starts 5
			// pixels lower at dif, then 3, 2 and 1, and settles at 75 from dif+4. It is shown for
			// 23 frames, dif through dif+22.
			int nuJump1_Y = 75;
			if (frame_ == dif1+0)
				nuJump1_Y += 5;
			if (frame_ == dif1+1)
				nuJump1_Y += 3;
			if (frame_ == dif1+2)
				nuJump1_Y += 2;
			if (frame_ == dif1+3)
				nuJump1_Y++;
			
			// Sprite 124 is drawn behind the number, 12 pixels further left and 2 pixels higher,
			// and both follow the taster's current x_.
			if (frame_ >= dif1 && frame_ <= dif1+22)
			{
				AppData.resCom_.DrawSeb(g, (int)Sam_1.x_-14, nuJump1_Y-2, 124);
				AppData.GetInstance().DrawNumImage(g, 58, gauge1_end, (int)Sam_1.x_-2, nuJump1_Y, 2);
			}
			
			// Tasters 2 to 6 get the same bounce and 23-frame display, each starting at its own
			// dif.
			int nuJump2_Y = 75;
			if (frame_ == dif2+0)
				nuJump2_Y += 5;
			if (frame_ == dif2+1)
				nuJump2_Y += 3;
			if (frame_ == dif2+2)
				nuJump2_Y += 2;
			if (frame_ == dif2+3)
				nuJump2_Y++;
			
			if (frame_ >= dif2 && frame_ <= dif2+22)
			{
				AppData.resCom_.DrawSeb(g, (int)Sam_2.x_-14, nuJump2_Y-2, 124);
				AppData.GetInstance().DrawNumImage(g, 58, gauge2_end, (int)Sam_2.x_-2, nuJump2_Y, 2);
			}
			
			int nuJump3_Y = 75;
			if (frame_ == dif3+0)
				nuJump3_Y += 5;
			if (frame_ == dif3+1)
				nuJump3_Y += 3;
			if (frame_ == dif3+2)
				nuJump3_Y += 2;
			if (frame_ == dif3+3)
				nuJump3_Y++;
			
			if (frame_ >= dif3 && frame_ <= dif3+22)
			{
				AppData.resCom_.DrawSeb(g, (int)Sam_3.x_-14, nuJump3_Y-2, 124);
				AppData.GetInstance().DrawNumImage(g, 58, gauge3_end, (int)Sam_3.x_-2, nuJump3_Y, 2);
			}
			
			int nuJump4_Y = 75;
			if (frame_ == dif4+0)
				nuJump4_Y += 5;
			if (frame_ == dif4+1)
				nuJump4_Y += 3;
			if (frame_ == dif4+2)
				nuJump4_Y += 2;
			if (frame_ == dif4+3)
				nuJump4_Y++;
			
			if (frame_ >= dif4 && frame_ <= dif4+22)
			{
				AppData.resCom_.DrawSeb(g, (int)Sam_4.x_-14, nuJump4_Y-2, 124);
				AppData.GetInstance().DrawNumImage(g, 58, gauge4_end, (int)Sam_4.x_-2, nuJump4_Y, 2);
			}
			
			int nuJump5_Y = 75;
			if (frame_ == dif5+0)
				nuJump5_Y += 5;
			if (frame_ == dif5+1)
				nuJump5_Y += 3;
			if (frame_ == dif5+2)
				nuJump5_Y += 2;
			if (frame_ == dif5+3)
				nuJump5_Y++;
			
			if (frame_ >= dif5 && frame_ <= dif5+22)
			{
				AppData.resCom_.DrawSeb(g, (int)Sam_5.x_-14, nuJump5_Y-2, 124);
				AppData.GetInstance().DrawNumImage(g, 58, gauge5_end, (int)Sam_5.x_-2, nuJump5_Y, 2);
			}
			
			int nuJump6_Y = 75;
			if (frame_ == dif6+0)
				nuJump6_Y += 5;
			if (frame_ == dif6+1)
				nuJump6_Y += 3;
			if (frame_ == dif6+2)
				nuJump6_Y += 2;
			if (frame_ == dif6+3)
				nuJump6_Y++;
			
			if (frame_ >= dif6 && frame_ <= dif6+22)
			{
				AppData.resCom_.DrawSeb(g, (int)Sam_6.x_-14, nuJump6_Y-2, 124);
				AppData.GetInstance().DrawNumImage(g, 58, gauge6_end, (int)Sam_6.x_-2, nuJump6_Y, 2);
			}
			
			
			// The comment box is always drawn. dropComment stays empty except inside the windows
			// below.
			g.SetColor(55,55,55);
			AppData.resCom_.DrawSeb(g, 36, 122, 125);
			
			string dropComment = string.Empty;
			int moveCommentX = -6;
			
			// Taster 1's comment window covers frames dif1 to dif1+20, exactly the 21 frames
			// before taster 2's window begins. Windows never overlap, so at most one taster's text
			// is chosen per frame. The text comes from the first threshold the score meets,
			// checked in the order 90, 75, 60, 45, 30, 0. A negative score matches none of them
			// and leaves the text empty.
			if (frame_ >= dif1 && frame_ < dif1+10+11)
			{
				if (gauge1_end>=90)
					dropComment = "人生観が変わりました";
				else if (gauge1_end>=75)
					dropComment = "ちょー満足です!!";
				else if (gauge1_end>=60)
					dropComment = "校長先生に教えます!!";
				else if (gauge1_end>=45)
					dropComment = "学級新聞に載せます";
				else if (gauge1_end>=30)
					dropComment = "僕は好きですよ";
				else if (gauge1_end>=0)
					dropComment = "まぁ、いいかも";
				
				// This has the same bounds as the enclosing window, so the pointer bubble shows at
				// taster 1's x for all 21 frames.
				if (frame_ <= dif1+20)
					AppData.resCom_.DrawSeb(g, (int)Sam_1.x_+moveCommentX, 118, 125, 1);
				
				
				// When caloryOver_ is set, this taster's caloryOver_1 value picks one of five
				// lines tagged with a red color, replacing the rating text. Values outside 0 to 4
				// keep the rating text.
				if (caloryOver_)
				{
						switch (caloryOver_1)
						{
							case 0:
								dropComment = "<co=ff0000>おいしいんだけど…";
							break;
							case 1:
								dropComment = "<co=ff0000>太っちゃう…";
							break;
							case 2:
								dropComment = "<co=ff0000>濃厚すぎるかも…";
							break;
							case 3:
								dropComment = "<co=ff0000>体に悪そうですね…";
							break;
							case 4:
								dropComment = "<co=ff0000>ｶﾛﾘｰさえ低かったら…";
							break;
						}
				}
			}
			// Tasters 2 to 6 repeat this with their own score thresholds, lines and calorie index,
			// each 21 frames after the one before.
			if (frame_ >= dif2 && frame_ < dif2+10+11)
			{
				if (gauge2_end>=90)
					dropComment = "お店にダッシュします";
				else if (gauge2_end>=75)
					dropComment = "度肝が抜かれました";
				else if (gauge2_end>=60)
					dropComment = "ほっぺ落ちちゃった";
				else if (gauge2_end>=45)
					dropComment = "感動しかけました";
				else if (gauge2_end>=30)
					dropComment = "よい出来だと思います";
				else if (gauge2_end>=0)
					dropComment = "そこそこかな…";
				
				if (frame_ <= dif2+20)
					AppData.resCom_.DrawSeb(g, (int)Sam_2.x_+moveCommentX, 118, 125, 1);
				
				if (caloryOver_)
				{
						switch (caloryOver_2)
						{
							case 0:
								dropComment = "<co=ff0000>おいしいんだけど…";
							break;
							case 1:
								dropComment = "<co=ff0000>太っちゃう…";
							break;
							case 2:
								dropComment = "<co=ff0000>濃厚すぎるかも…";
							break;
							case 3:
								dropComment = "<co=ff0000>体に悪そうですね…";
							break;
							case 4:
								dropComment = "<co=ff0000>ｶﾛﾘｰさえ低かったら…";
							break;
						}
				}
			}
			if (frame_ >= dif3 && frame_ < dif3+10+11)
			{
				if (gauge3_end>=90)
					dropComment = "まるで味のコンビニだ";
				else if (gauge3_end>=75)
					dropComment = "う、うますぎるー!!";
				else if (gauge3_end>=60)
					dropComment = "た、たまらんばい!!";
				else if (gauge3_end>=45)
					dropComment = "おかわり!!";
				else if (gauge3_end>=30)
					dropComment = "まあまあですね";
				else if (gauge3_end>=0)
					dropComment = "見た目は悪くない";
				
				if (frame_ <= dif3+20)
					AppData.resCom_.DrawSeb(g, (int)Sam_3.x_+moveCommentX, 118, 125, 1);
				
				if (caloryOver_)
				{
						switch (caloryOver_3)
						{
							case 0:
								dropComment = "<co=ff0000>おいしいんだけど…";
							break;
							case 1:
								dropComment = "<co=ff0000>太っちゃう…";
							break;
							case 2:
								dropComment = "<co=ff0000>濃厚すぎるかも…";
							break;
							case 3:
								dropComment = "<co=ff0000>体に悪そうですね…";
							break;
							case 4:
								dropComment = "<co=ff0000>ｶﾛﾘｰさえ低かったら…";
							break;
						}
				}
			}
			if (frame_ >= dif4 && frame_ < dif4+10+11)
			{
				if (gauge4_end>=90)
					dropComment = "ずっと食べてたい…";
				else if (gauge4_end>=75)
					dropComment = "感動で震えました";
				else if (gauge4_end>=60)
					dropComment = "ﾃﾝｼｮﾝ上がりました";
				else if (gauge4_end>=45)
					dropComment = "もっと食べたい";
				else if (gauge4_end>=30)
					dropComment = "食べやすいかも";
				else if (gauge4_end>=0)
					dropComment = "そうでもないですね";
				
				if (frame_ <= dif4+20)
					AppData.resCom_.DrawSeb(g, (int)Sam_4.x_+moveCommentX, 118, 125, 1);
				
				if (caloryOver_)
				{
						switch (caloryOver_4)
						{
							case 0:
								dropComment = "<co=ff0000>おいしいんだけど…";
							break;
							case 1:
								dropComment = "<co=ff0000>太っちゃう…";
							break;
							case 2:
								dropComment = "<co=ff0000>濃厚すぎるかも…";
							break;
							case 3:
								dropComment = "<co=ff0000>体に悪そうですね…";
							break;
							case 4:
								dropComment = "<co=ff0000>ｶﾛﾘｰさえ低かったら…";
							break;
						}
				}
			}
			if (frame_ >= dif5 && frame_ < dif5+10+11)
			{
				if (gauge5_end>=90)
					dropComment = "冥土の土産にﾋﾟｯﾀﾘ";
				else if (gauge5_end>=75)
					dropComment = "生きててよかった";
				else if (gauge5_end>=60)
					dropComment = "文句なしに美味しい";
				else if (gauge5_end>=45)
					dropComment = "味わい深いですな";
				else if (gauge5_end>=30)
					dropComment = "けっこうイケる";
				else if (gauge5_end>=0)
					dropComment = "もう少しｲﾝﾊﾟｸﾄが欲しい";
				
				if (frame_ <= dif5+20)
					AppData.resCom_.DrawSeb(g, (int)Sam_5.x_+moveCommentX, 118, 125, 1);
				
				if (caloryOver_)
				{
						switch (caloryOver_5)
						{
							case 0:
								dropComment = "<co=ff0000>おいしいんだけど…";
							break;
							case 1:
								dropComment = "<co=ff0000>太っちゃう…";
							break;
							case 2:
								dropComment = "<co=ff0000>濃厚すぎるかも…";
							break;
							case 3:
								dropComment = "<co=ff0000>体に悪そうですね…";
							break;
							case 4:
								dropComment = "<co=ff0000>ｶﾛﾘｰさえ低かったら…";
							break;
						}
				}
			}
			if (frame_ >= dif6 && frame_ < dif6+10+11)
			{
				if (gauge6_end>=90)
					dropComment = "天にも昇る気持ちです!!";
				else if (gauge6_end>=75)
					dropComment = "これより上はないかも";
				else if (gauge6_end>=60)
					dropComment = "ありがたやー!!";
				else if (gauge6_end>=45)
					dropComment = "Good Job!!";
				else if (gauge6_end>=30)
					dropComment = "優しいお味ですねぇ";
				else if (gauge6_end>=0)
					dropComment = "おいしいねぇ…とっても";
				
				if (frame_ <= dif6+20)
					AppData.resCom_.DrawSeb(g, (int)Sam_6.x_+moveCommentX, 118, 125, 1);
				
				if (caloryOver_)
				{
						switch (caloryOver_6)
						{
							case 0:
								dropComment = "<co=ff0000>おいしいんだけど…";
							break;
							case 1:
								dropComment = "<co=ff0000>太っちゃう…";
							break;
							case 2:
								dropComment = "<co=ff0000>濃厚すぎるかも…";
							break;
							case 3:
								dropComment = "<co=ff0000>体に悪そうですね…";
							break;
							case 4:
								dropComment = "<co=ff0000>ｶﾛﾘｰさえ低かったら…";
							break;
						}
				}
			}
			// From frame 174 (dif6+51), the closing line is shown with a bubble over all six
			// tasters. Between frames 144 and 173 no window applies and the text stays empty.
			if (frame_ >= dif6 + 10 + 11 + 30)
			{
				dropComment = "ごちそうさまでした";
				
				AppData.resCom_.DrawSeb(g, (int)Sam_1.x_+moveCommentX, 118, 125, 1);
				AppData.resCom_.DrawSeb(g, (int)Sam_2.x_+moveCommentX, 118, 125, 1);
				AppData.resCom_.DrawSeb(g, (int)Sam_3.x_+moveCommentX, 118, 125, 1);
				AppData.resCom_.DrawSeb(g, (int)Sam_4.x_+moveCommentX, 118, 125, 1);
				AppData.resCom_.DrawSeb(g, (int)Sam_5.x_+moveCommentX, 118, 125, 1);
				AppData.resCom_.DrawSeb(g, (int)Sam_6.x_+moveCommentX, 118, 125, 1);
			}
			
			// A single text line serves every taster; it holds whichever value was assigned last
			// above in this frame.
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString2(dropComment, 120, 126, 2);
			
			
			int starY = 67-1;
			
			// Star sprites 170 and 127 appear from frame 143 (dif6+20), twenty frames before the
			// grade.
			if (frame_ >= dif6 + 10 + 10)
			{
				AppData.resCom_.DrawSeb(g, 69, starY, 170, 0);
				AppData.resCom_.DrawSeb(g, 77, starY+3, 127);
			}
			// From frame 163 this block runs on every frame, so each check below needs its own
			// guard to act only once. The six final scores are summed, and CheckSamplingPopGrade
			// turns the total into a grade. The grade also serves as the frame of sprite 100.
			if (frame_ >= dif6 + 10 + 30)
			{
				int gaugeTotal = 0;
				gaugeTotal += gauge1_end;
				gaugeTotal += gauge2_end;
				gaugeTotal += gauge3_end;
				gaugeTotal += gauge4_end;
				gaugeTotal += gauge5_end;
				gaugeTotal += gauge6_end;
				
				AppData.resCom_.DrawSeb(g, 138, 71, 100, MakingForm.CheckSamplingPopGrade(gaugeTotal));
				
				// ここから試食会結果でイベント発生チェック!!
				int grade = MakingForm.CheckSamplingPopGrade(gaugeTotal);
				// Save slot 43 marks that clerk 14 was made available at grade 8 or higher.
				// Setting the slot to 1 stops the call repeating on later frames.
				if (apdat_.save_.ints[43] == 0 && grade >= 8)
				{
					// 見習いクラークを育成可能にする
					GameForm.SetClerkAvailable(14);
					apdat_.save_.ints[43] = 1;
				}
				// Flags 71 to 75 each fire once, at grades 3, 5, 7, 8 and 10. Each one sets a 120
				// delay in slots 13 to 17. A high grade can set several of them on the same frame.
				if (GameForm.flag_list[71] == false && grade >= 3)
				{
					GameForm.delay_time_list[13] = 120;
					GameForm.flag_list[71] = true;
				}
				if (GameForm.flag_list[72] == false && grade >= 5)
				{
					GameForm.delay_time_list[14] = 120;
					GameForm.flag_list[72] = true;
				}
				if (GameForm.flag_list[73] == false && grade >= 7)
				{
					GameForm.delay_time_list[15] = 120;
					GameForm.flag_list[73] = true;
				}
				if (GameForm.flag_list[74] == false && grade >= 8)
				{
					GameForm.delay_time_list[16] = 120;
					GameForm.flag_list[74] = true;
				}
				if (GameForm.flag_list[75] == false && grade >= 10)
				{
					GameForm.delay_time_list[17] = 120;
					GameForm.flag_list[75] = true;
				}
				
				//new record
				if (grade > apdat_.save_.ints[58])
				{
					// Storing the grade makes the comparison false on later frames.
					// drawRankNewRecord_ is never cleared in this method, so it keeps the
					// new-record mark on screen.
					apdat_.save_.ints[58] = grade;
					drawRankNewRecord_ = true;
				}
				if (drawRankNewRecord_)
					MakingForm.DrawNewRecord(g, 128, 57, frame_);
			}
			//星エフェクト
			if (frame_ >= dif6 + 10 + 30 && frame_ < dif6 + 10 + 36)
			{
				// Frames 163 to 168 step through effect frames 0 to 5; for example, frame 165
				// gives 2.
				int starFrame = (frame_-(dif6 + 10 + 30)) % 6;
				AppData.resEffect_.DrawSeb(g, 150+3-9, 79, 10, starFrame);
			}
			
			// Sprite 10 of resCom_ is drawn at 201,151 once frame_ reaches SAMPLING_END_FRAME.
			if (frame_ >= SAMPLING_END_FRAME)
				AppData.resCom_.seb[10].Draw(g, 201, 151, AppData.resCom_.img);
			
			// AddTouch(4) runs on every call, whatever the frame.
			GameView.AddTouch(4);
		}

	
		#endregion
	}
}
