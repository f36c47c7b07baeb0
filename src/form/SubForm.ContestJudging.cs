/*
 * Draws one frame of a contest judging sequence and advances its state, with everything timed by
 * the shared counter frame_. The three entries are served in turn: rival 1 from frame 50, rival 2
 * from 230, and the player's own sweets (mySweets) from 410. Each judge then reacts with a score
 * bubble while a running score counter climbs toward that entry's comment total. From 890 the base
 * scores roll in digit by digit, totals appear at 993, and the winner's medal and confetti show
 * from 1050. In the final contest (id 23) the bubbles instead subtract hp from the judges, and a
 * combined attack lands at 993. The method must run once per frame as frame_ rises, because it
 * writes shared fields as it draws: judge hp_, the damaged flags, beated_, the com_*_now counters,
 * winSweets, winnerIs_, concourAttackNow_, jingle_ and last_concour_bgm_stop.
 */
using System;
using kairo.unity.ui;
using kairo.unity;
using java.lang;
using java.util;
using java;
using data;
using main;
using kairo.unity.io;

namespace form
{
	public partial class SubForm : MyFormBase, JRunnable
	{
		/// <summary>
		/// Each phase is a half-open window on frame_, [start, start + length). The same call draws
		/// that window and applies its one-time effects, so skipping frames can skip a phase's
		/// state changes only if its whole window is missed.
		/// </summary>
		private void DrawConcourSamplingWindow(Graphics g, int ofsX, int ofsY)
		{
			// Contest id 23 switches several parts of the method: bubbles become hp damage, the
			// score counters and digit roll are hidden, and the medal result is replaced by a
			// win/lose effect.
			bool isFinal = false;
			if (GameForm.nowConcourId_ == 23)
			{
				isFinal = true;
			}
			// The caller's origin is saved here and put back before the smoke and header frame are
			// drawn, so the shift below affects only the scene.
			int originX = g.GetOriginX();
			int originY = g.GetOriginY();
			// The scene is drawn 30 px higher. Positions written as 170 - windowOffsetY (200) land
			// back at screen y 170 once the shifted origin is applied.
			int windowOffsetY = -30;
			g.SetOrigin((float)(ofsX+0), (float)(windowOffsetY+ofsY));
			MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, "コンクール");
			MyFormBase.apdat_.DrawBox(g, 18, 62, 220, 199);
			// The player's entry is a fresh Sweets filled from GameForm.concour_sweets on each
			// call; it is what every "own" phase, the spotlight and the winner display draw.
			Sweets mySweets = new Sweets();
			GameForm.concour_sweets.CopySweets(mySweets);
			// The background is picked by contest id. Ids up to 17 use one image, the final
			// depends on the attack state and LastWin(), and every other id uses a second image.
			if (GameForm.nowConcourId_ <= 17)
			{
				g.DrawImage(AppData.resBack_.img[10], 0f, 54f);
			}
			else if (GameForm.nowConcourId_ == 23)
			{
				// While the final attack is running and LastWin() holds, the background becomes a
				// pulsing fill. frame_ % 20 moves green through 230..249 and blue through
				// 140..216, for example 140 + 7 * 4 = 168 at frame_ % 20 = 7.
				if (concourAttackNow_ && LastWin())
				{
					g.SetColor(Graphics.GetColorOfRGB(255, 230 + frame_ % 20, 140 + frame_ % 20 * 4));
					g.FillRect(0f, 0f, 240f, 240f);
				}
				else if (LastWin())
				{
					g.DrawImage(AppData.resBack_.img[27], 0f, 54f);
				}
				else
				{
					g.DrawImage(AppData.resBack_.img[28], 0f, 54f);
				}
			}
			else
			{
				g.DrawImage(AppData.resBack_.img[27], 0f, 54f);
			}
			g.SetColor(0, 0, 0);
			// The black panel runs from y 178 down 86 px, because 56 - (-30) = 86.
			g.FillRect(0f, 178f, 240f, (float)(56 - windowOffsetY));
			AppData.resCom_.DrawSeb(g, 0f, 178f, 145, 0);
			if (!isFinal)
			{
				AppData.resCom_.DrawSeb(g, 0f, (float)(170 - windowOffsetY), 129, 0);
			}
			else
			{
				AppData.resCom_.DrawSeb(g, 0f, (float)(170 - windowOffsetY), 129, 7);
			}
			int scoreOffsetY = -13;
			int scoreX = 97;
			int totalX = 120;
			// Bubble rise offsets, indexed by frames since the bubble appeared and clamped to
			// index 5. They are negated at use, so a bubble moves +1, -1, -2, -3 and then stays 3
			// px up.
			int[] popOffsets = new int[]
			{
				-1,
				1,
				2,
				3,
				3,
				3
			};
			// From frame 997 the sprite frame for the winner (4, 5 or 6 for winnerIs_ 1, 2, 3) is
			// drawn. These are the same frames shown during each entrant's own phase, so the
			// winner's highlight returns.
			if (frame_ >= 997 && !isFinal)
			{
				if (winnerIs_ == 1)
				{
					AppData.resCom_.DrawSeb(g, 0f, (float)(170 - windowOffsetY), 129, 4);
				}
				if (winnerIs_ == 2)
				{
					AppData.resCom_.DrawSeb(g, 0f, (float)(170 - windowOffsetY), 129, 5);
				}
				if (winnerIs_ == 3)
				{
					AppData.resCom_.DrawSeb(g, 0f, (float)(170 - windowOffsetY), 129, 6);
				}
			}
			// startFrame is reused as the anchor of each phase in turn. The later blocks that test
			// frame_ >= startFrame depend on which value it holds at that point.
			int startFrame = 50;
			if (frame_ >= startFrame && frame_ < startFrame + 50)
			{
				DrawConcourSampleOkashi(g, rivalSweets_1, ofsX, ofsY);
				DrawTestArrow(g, (int)Rival_1.x_ - 2, (int)Rival_1.y_ - 36, frame_);
				if (!isFinal)
				{
					AppData.resCom_.DrawSeb(g, 0f, (float)(170 - windowOffsetY), 129, 4);
				}
			}
			startFrame = 100;
			// Rival 1 tasting phase, frames 100 to 229. Judge bubbles pop 96, 100 and
			// 104 frames in, so the three judges react one after another.
			if (frame_ >= startFrame && frame_ < startFrame + 130)
			{
				if (!isFinal)
				{
					AppData.resCom_.DrawSeb(g, 0f, (float)(170 - windowOffsetY), 129, 4);
				}
				int elapsed = frame_ - startFrame;
				DrawConcourSampleOkashi(g, rivalSweets_1, ofsX, ofsY);
				// In the final, each bubble shows the judge's score times 7 and takes that amount
				// off the judge's hp once. The damaged_rival1_com flag makes later frames of the
				// window draw without subtracting again, and nothing in this method clears that
				// flag.
				if (isFinal)
				{
					if (elapsed >= 96)
					{
						// For example, at elapsed 98 the index is 2, so the bubble is drawn at
						// offset -2. From elapsed 101 the index stays at 5 (offset -3).
						int popIndex = elapsed - 96;
						if (popIndex > 5)
						{
							popIndex = 5;
						}
						Judge_1.DrawTempFukidashi(g, rival_1_com_a * 7, -popOffsets[popIndex]);
						if (!Judge_1.damaged_rival1_com)
						{
							Judge_1.damaged_rival1_com = true;
							Judge_1.hp_ -= rival_1_com_a * 7;
							MyFormBase.apdat_.PlaySe(28);
						}
					}
					if (elapsed >= 100)
					{
						int popIndex = elapsed - 96 - 4;
						if (popIndex > 5)
						{
							popIndex = 5;
						}
						Judge_2.DrawTempFukidashi(g, rival_1_com_b * 7, -popOffsets[popIndex]);
						if (!Judge_2.damaged_rival1_com)
						{
							Judge_2.damaged_rival1_com = true;
							Judge_2.hp_ -= rival_1_com_b * 7;
							MyFormBase.apdat_.PlaySe(28);
						}
					}
					if (elapsed >= 104)
					{
						int popIndex = elapsed - 96 - 8;
						if (popIndex > 5)
						{
							popIndex = 5;
						}
						Judge_3.DrawTempFukidashi(g, rival_1_com_c * 7, -popOffsets[popIndex]);
						if (!Judge_3.damaged_rival1_com)
						{
							Judge_3.damaged_rival1_com = true;
							Judge_3.hp_ -= rival_1_com_c * 7;
							MyFormBase.apdat_.PlaySe(28);
						}
					}
				}
				else
				{
					// Outside the final, the bubbles show the raw per-judge scores with the same
					// 0/4/8-frame stagger and no hp effect.
					if (elapsed >= 96)
					{
						int popIndex = elapsed - 96;
						if (popIndex > 5)
						{
							popIndex = 5;
						}
						Judge_1.DrawTempFukidashi(g, rival_1_com_a, -popOffsets[popIndex]);
					}
					if (elapsed >= 100)
					{
						int popIndex = elapsed - 96 - 4;
						if (popIndex > 5)
						{
							popIndex = 5;
						}
						Judge_2.DrawTempFukidashi(g, rival_1_com_b, -popOffsets[popIndex]);
					}
					if (elapsed >= 104)
					{
						int popIndex = elapsed - 96 - 8;
						if (popIndex > 5)
						{
							popIndex = 5;
						}
						Judge_3.DrawTempFukidashi(g, rival_1_com_c, -popOffsets[popIndex]);
					}
				}
				DrawTestArrow(g, (int)Rival_1.x_ - 2, (int)Rival_1.y_ - 36, frame_);
			}
			// This condition reduces to frame_ >= 100, so rival 1's counter keeps updating and
			// drawing through the rest of the sequence. The target grows as each bubble appears:
			// with scores 3, 4 and 5 it becomes 3 at elapsed 96, 7 at 100 and 12 from 104.
			// CulcPointRole is given the current and target values every frame, and its result is
			// stored back as the shown value.
			if (frame_ >= startFrame + 130 - 130 && !isFinal)
			{
				int elapsed = frame_ - startFrame;
				if (elapsed >= 96 && elapsed < 100)
				{
					com_rival_1_end = rival_1_com_a;
				}
				if (elapsed >= 100 && elapsed < 104)
				{
					com_rival_1_end = rival_1_com_a + rival_1_com_b;
				}
				if (elapsed >= 104)
				{
					com_rival_1_end = rival_1_com_a + rival_1_com_b + rival_1_com_c;
				}
				com_rival_1_now = CulcPointRole(com_rival_1_now, com_rival_1_end);
				// A shown value of 0 draws a separate sprite in place of the number.
				if (com_rival_1_now == 0)
				{
					if (!isFinal)
					{
						AppData.resCom_.DrawSeb(g, (float)(scoreX - 35 + 6), (float)(230 + scoreOffsetY - 1), 129, 3);
					}
				}
				else
				{
					AppData.GetInstance().DrawNumImage(g, 58, (long)com_rival_1_now, scoreX, 230 + scoreOffsetY, 4);
				}
			}
			startFrame = 230;
			if (frame_ >= startFrame && frame_ < startFrame + 50)
			{
				if (!isFinal)
				{
					AppData.resCom_.DrawSeb(g, 0f, (float)(170 - windowOffsetY), 129, 5);
				}
				// For the whole serve window the judges' eat reactions are forced back to 0 on
				// every frame.
				Judge_1.eatReaction_ = 0;
				Judge_2.eatReaction_ = 0;
				Judge_3.eatReaction_ = 0;
				int elapsed = frame_ - startFrame;
				// Rival 2's sweets appear only after 10 frames of its serve window, while rival
				// 1's appear from the first frame of theirs.
				if (elapsed > 10)
				{
					DrawConcourSampleOkashi(g, rivalSweets_2, ofsX, ofsY);
				}
				DrawTestArrow(g, (int)Rival_2.x_ - 2, (int)Rival_2.y_ - 36, frame_);
			}
			startFrame = 280;
			if (frame_ >= startFrame && frame_ < startFrame + 130)
			{
				if (!isFinal)
				{
					AppData.resCom_.DrawSeb(g, 0f, (float)(170 - windowOffsetY), 129, 5);
				}
				int elapsed = frame_ - startFrame;
				DrawConcourSampleOkashi(g, rivalSweets_2, ofsX, ofsY);
				if (isFinal)
				{
					if (elapsed >= 96)
					{
						int popIndex = elapsed - 96;
						if (popIndex > 5)
						{
							popIndex = 5;
						}
						Judge_1.DrawTempFukidashi(g, rival_2_com_a * 7, -popOffsets[popIndex]);
						if (!Judge_1.damaged_rival2_com)
						{
							Judge_1.damaged_rival2_com = true;
							Judge_1.hp_ -= rival_2_com_a * 7;
							MyFormBase.apdat_.PlaySe(28);
						}
					}
					if (elapsed >= 100)
					{
						int popIndex = elapsed - 96 - 4;
						if (popIndex > 5)
						{
							popIndex = 5;
						}
						Judge_2.DrawTempFukidashi(g, rival_2_com_b * 7, -popOffsets[popIndex]);
						if (!Judge_2.damaged_rival2_com)
						{
							Judge_2.damaged_rival2_com = true;
							Judge_2.hp_ -= rival_2_com_b * 7;
							MyFormBase.apdat_.PlaySe(28);
						}
					}
					if (elapsed >= 104)
					{
						int popIndex = elapsed - 96 - 8;
						if (popIndex > 5)
						{
							popIndex = 5;
						}
						Judge_3.DrawTempFukidashi(g, rival_2_com_c * 7, -popOffsets[popIndex]);
						if (!Judge_3.damaged_rival2_com)
						{
							Judge_3.damaged_rival2_com = true;
							Judge_3.hp_ -= rival_2_com_c * 7;
							MyFormBase.apdat_.PlaySe(28);
						}
					}
				}
				else
				{
					if (elapsed >= 96)
					{
						int popIndex = elapsed - 96;
						if (popIndex > 5)
						{
							popIndex = 5;
						}
						Judge_1.DrawTempFukidashi(g, rival_2_com_a, -popOffsets[popIndex]);
					}
					if (elapsed >= 100)
					{
						int popIndex = elapsed - 96 - 4;
						if (popIndex > 5)
						{
							popIndex = 5;
						}
						Judge_2.DrawTempFukidashi(g, rival_2_com_b, -popOffsets[popIndex]);
					}
					if (elapsed >= 104)
					{
						int popIndex = elapsed - 96 - 8;
						if (popIndex > 5)
						{
							popIndex = 5;
						}
						Judge_3.DrawTempFukidashi(g, rival_2_com_c, -popOffsets[popIndex]);
					}
				}
				DrawTestArrow(g, (int)Rival_2.x_ - 2, (int)Rival_2.y_ - 36, frame_);
			}
			// With startFrame at 280 this covers all frames from 280 on. The counter thresholds
			// repeat rival 1's at 96, 100 and 104 frames.
			if (frame_ >= startFrame && !isFinal)
			{
				int elapsed = frame_ - startFrame;
				if (elapsed >= 96 && elapsed < 100)
				{
					com_rival_2_end = rival_2_com_a;
				}
				if (elapsed >= 100 && elapsed < 104)
				{
					com_rival_2_end = rival_2_com_a + rival_2_com_b;
				}
				if (elapsed >= 104)
				{
					com_rival_2_end = rival_2_com_a + rival_2_com_b + rival_2_com_c;
				}
				com_rival_2_now = CulcPointRole(com_rival_2_now, com_rival_2_end);
				if (com_rival_2_now == 0)
				{
					if (!isFinal)
					{
						AppData.resCom_.DrawSeb(g, (float)(scoreX - 35 + 6), (float)(248 + scoreOffsetY - 1), 129, 3);
					}
				}
				else
				{
					AppData.GetInstance().DrawNumImage(g, 58, (long)com_rival_2_now, scoreX, 248 + scoreOffsetY, 4);
				}
			}
			startFrame = 410;
			if (frame_ >= startFrame && frame_ < startFrame + 50)
			{
				if (!isFinal)
				{
					AppData.resCom_.DrawSeb(g, 0f, (float)(170 - windowOffsetY), 129, 6);
				}
				Judge_1.eatReaction_ = 0;
				Judge_2.eatReaction_ = 0;
				Judge_3.eatReaction_ = 0;
				int elapsed = frame_ - startFrame;
				if (elapsed > 10)
				{
					DrawConcourSampleOkashi(g, mySweets, ofsX, ofsY);
				}
				DrawTestArrow(g, (int)Clerk_1.x_ - 2, (int)Clerk_1.y_ - 36, frame_);
			}
			startFrame = 460;
			// The player's tasting phase spaces the judges far apart: judge 1 at elapsed 96, judge
			// 2 at 191 and judge 3 at 284. Its length comes from TIME_CHECK_MY.
			if (frame_ >= startFrame && frame_ < startFrame + TIME_CHECK_MY)
			{
				if (!isFinal)
				{
					AppData.resCom_.DrawSeb(g, 0f, (float)(170 - windowOffsetY), 129, 6);
				}
				int elapsed = frame_ - startFrame;
				DrawConcourSampleOkashi(g, mySweets, ofsX, ofsY);
				if (isFinal)
				{
					// The player's bubbles use a factor of 8 where rivals use 7, and hp is clamped
					// at 0 here. Sound 29 plays when judge 1 or 3 reaches 0 on that hit; judge 2
					// has no defeat handling in this phase.
					if (elapsed >= 96)
					{
						int popIndex = elapsed - 96;
						if (popIndex > 5)
						{
							popIndex = 5;
						}
						Judge_1.DrawTempFukidashi(g, comPoint_A * 8, -popOffsets[popIndex]);
						if (!Judge_1.damaged_myshop_com)
						{
							Judge_1.damaged_myshop_com = true;
							Judge_1.hp_ -= comPoint_A * 8;
							if (Judge_1.hp_ <= 0)
							{
								Judge_1.hp_ = 0;
							}
							MyFormBase.apdat_.PlaySe(28);
							if (Judge_1.hp_ == 0)
							{
								MyFormBase.apdat_.PlaySe(29);
							}
						}
						// This block runs on every frame while hp is 0, but smoke spawns only
						// while beated_ is still false. The first pass sets beated_, removes the
						// aura and clears drawFukidashiJudge1_, which later hides this judge's
						// bubble in the combined attack.
						if (Judge_1.hp_ == 0)
						{
							if (isFinal && !Judge_1.beated_)
							{
								for (int k = 0; k < 3; k++)
								{
									SetSmokeConc(156, 110);
								}
							}
							Judge_1.beated_ = true;
							Judge_1.EraseAura();
							drawFukidashiJudge1_ = false;
						}
					}
					if (elapsed >= 191)
					{
						int popIndex = elapsed - 191;
						if (popIndex > 5)
						{
							popIndex = 5;
						}
						Judge_2.DrawTempFukidashi(g, comPoint_B * 8, -popOffsets[popIndex]);
						if (!Judge_2.damaged_myshop_com)
						{
							Judge_2.damaged_myshop_com = true;
							Judge_2.hp_ -= comPoint_B * 8;
							if (Judge_2.hp_ <= 0)
							{
								Judge_2.hp_ = 0;
							}
							MyFormBase.apdat_.PlaySe(28);
						}
					}
					if (elapsed >= 284)
					{
						int popIndex = elapsed - 284;
						if (popIndex > 5)
						{
							popIndex = 5;
						}
						Judge_3.DrawTempFukidashi(g, comPoint_C * 8, -popOffsets[popIndex]);
						if (!Judge_3.damaged_myshop_com)
						{
							Judge_3.damaged_myshop_com = true;
							Judge_3.hp_ -= comPoint_C * 8;
							if (Judge_3.hp_ <= 0)
							{
								Judge_3.hp_ = 0;
							}
							MyFormBase.apdat_.PlaySe(28);
							if (Judge_3.hp_ == 0)
							{
								MyFormBase.apdat_.PlaySe(29);
							}
						}
						if (Judge_3.hp_ == 0)
						{
							if (isFinal && !Judge_3.beated_)
							{
								for (int k = 0; k < 3; k++)
								{
									SetSmokeConc(212, 110);
								}
							}
							Judge_3.beated_ = true;
							Judge_3.EraseAura();
							drawFukidashiJudge3_ = false;
						}
					}
				}
				else
				{
					if (elapsed >= 96)
					{
						int popIndex = elapsed - 96;
						if (popIndex > 5)
						{
							popIndex = 5;
						}
						Judge_1.DrawTempFukidashi(g, comPoint_A, -popOffsets[popIndex]);
					}
					if (elapsed >= 191)
					{
						int popIndex = elapsed - 191;
						if (popIndex > 5)
						{
							popIndex = 5;
						}
						Judge_2.DrawTempFukidashi(g, comPoint_B, -popOffsets[popIndex]);
					}
					if (elapsed >= 284)
					{
						int popIndex = elapsed - 284;
						if (popIndex > 5)
						{
							popIndex = 5;
						}
						Judge_3.DrawTempFukidashi(g, comPoint_C, -popOffsets[popIndex]);
					}
				}
				DrawTestArrow(g, (int)Clerk_1.x_ - 2, (int)Clerk_1.y_ - 36, frame_);
			}
			// The player's counter target steps to A at elapsed 96, to A + B at 191 and to A + B +
			// C at 281.
			if (frame_ >= startFrame && !isFinal)
			{
				int elapsed = frame_ - startFrame;
				if (elapsed >= 96)
				{
					com_my_end = comPoint_A;
				}
				if (elapsed >= 191)
				{
					com_my_end = comPoint_A + comPoint_B;
				}
				if (elapsed >= 281)
				{
					com_my_end = comPoint_A + comPoint_B + comPoint_C;
				}
				com_my_now = CulcPointRole(com_my_now, com_my_end);
				if (com_my_now == 0)
				{
					if (!isFinal)
					{
						AppData.resCom_.DrawSeb(g, (float)(scoreX - 35 + 6), (float)(266 + scoreOffsetY - 1), 129, 3);
					}
				}
				else
				{
					AppData.GetInstance().DrawNumImage(g, 58, (long)com_my_now, scoreX, 266 + scoreOffsetY, 4);
				}
			}
			// The digits of each base sum are split for the roll display. For example, 347 gives
			// hundreds 3, tens 4 and ones 7.
			int rival1Sum = rival_1_org_sum;
			int rival1Hundreds = rival1Sum / 100;
			int rival1Tens = (rival1Sum - rival1Hundreds * 100) / 10;
			int rival1Ones = rival1Sum - rival1Hundreds * 100 - rival1Tens * 10;
			int rival2Sum = rival_2_org_sum;
			int rival2Hundreds = rival2Sum / 100;
			int rival2Tens = (rival2Sum - rival2Hundreds * 100) / 10;
			int rival2Ones = rival2Sum - rival2Hundreds * 100 - rival2Tens * 10;
			// The player's base total is summed from the three org points here, while each rival's
			// comes from a stored sum.
			int myOrgSum = orgPoint_A + orgPoint_B + orgPoint_C;
			int mySum = myOrgSum;
			int myHundreds = mySum / 100;
			int myTens = (mySum - myHundreds * 100) / 10;
			int myOnes = mySum - myHundreds * 100 - myTens * 10;
			// From frame 790 the eat reactions are held at 0 for the rest of the sequence.
			startFrame = 790;
			if (frame_ >= startFrame)
			{
				Judge_1.eatReaction_ = 0;
				Judge_2.eatReaction_ = 0;
				Judge_3.eatReaction_ = 0;
			}
			int rival1RowY = 217;
			int rival2RowY = 235;
			int myRowY = 253;
			// The digit roll starts at 890. Ones show a random digit for elapsed 0-9, tens for
			// 10-49 and hundreds for 50-99, and each then settles on its real digit. Leading zeros
			// are dropped: 5 shows only its ones digit, while 40 shows "4" and "0".
			startFrame = 890;
			if (frame_ >= startFrame && !isFinal)
			{
				int elapsed = frame_ - startFrame;
				int onesStart = 0;
				int tensStart = 10;
				int hundredsStart = 50;
				int shuffleEnd = 100;
				int rival1HundredsEnd = 100;
				int rival2HundredsEnd = 100;
				int myHundredsEnd = 100;
				// The hundreds column rolls during 50-99 even when the real hundreds digit is 0.
				// After 99 that column stays blank.
				if (elapsed >= hundredsStart && elapsed < rival1HundredsEnd)
				{
					MyFormBase.apdat_.DrawNumImage(g, 58, (long)(AppData.Random(9) + 1), totalX + 8, rival1RowY, 4);
				}
				else if (elapsed >= rival1HundredsEnd && rival1Hundreds != 0)
				{
					MyFormBase.apdat_.DrawNumImage(g, 58, (long)rival1Hundreds, totalX + 8, rival1RowY, 4);
				}
				if (elapsed >= tensStart && elapsed < hundredsStart)
				{
					MyFormBase.apdat_.DrawNumImage(g, 58, (long)(AppData.Random(9) + 1), totalX + 16, rival1RowY, 4);
				}
				else if (elapsed >= hundredsStart)
				{
					if (rival1Hundreds != 0 || rival1Tens != 0)
					{
						MyFormBase.apdat_.DrawNumImage(g, 58, (long)rival1Tens, totalX + 16, rival1RowY, 4);
					}
				}
				if (elapsed >= onesStart && elapsed < tensStart)
				{
					MyFormBase.apdat_.DrawNumImage(g, 58, (long)(AppData.Random(9) + 1), totalX + 24, rival1RowY, 4);
				}
				else
				{
					MyFormBase.apdat_.DrawNumImage(g, 58, (long)rival1Ones, totalX + 24, rival1RowY, 4);
				}
				if (elapsed >= hundredsStart && elapsed < rival2HundredsEnd)
				{
					MyFormBase.apdat_.DrawNumImage(g, 58, (long)(AppData.Random(9) + 1), totalX + 8, rival2RowY, 4);
				}
				else if (elapsed >= rival2HundredsEnd && rival2Hundreds != 0)
				{
					MyFormBase.apdat_.DrawNumImage(g, 58, (long)rival2Hundreds, totalX + 8, rival2RowY, 4);
				}
				if (elapsed >= tensStart && elapsed < hundredsStart)
				{
					MyFormBase.apdat_.DrawNumImage(g, 58, (long)(AppData.Random(9) + 1), totalX + 16, rival2RowY, 4);
				}
				else if (elapsed >= hundredsStart)
				{
					if (rival2Hundreds != 0 || rival2Tens != 0)
					{
						MyFormBase.apdat_.DrawNumImage(g, 58, (long)rival2Tens, totalX + 16, rival2RowY, 4);
					}
				}
				if (elapsed >= onesStart && elapsed < tensStart)
				{
					MyFormBase.apdat_.DrawNumImage(g, 58, (long)(AppData.Random(9) + 1), totalX + 24, rival2RowY, 4);
				}
				else
				{
					MyFormBase.apdat_.DrawNumImage(g, 58, (long)rival2Ones, totalX + 24, rival2RowY, 4);
				}
				if (elapsed >= hundredsStart && elapsed < myHundredsEnd)
				{
					MyFormBase.apdat_.DrawNumImage(g, 58, (long)(AppData.Random(9) + 1), totalX + 8, myRowY, 4);
				}
				else if (elapsed >= myHundredsEnd && myHundreds != 0)
				{
					MyFormBase.apdat_.DrawNumImage(g, 58, (long)myHundreds, totalX + 8, myRowY, 4);
				}
				if (elapsed >= tensStart && elapsed < hundredsStart)
				{
					MyFormBase.apdat_.DrawNumImage(g, 58, (long)(AppData.Random(9) + 1), totalX + 16, myRowY, 4);
				}
				else if (elapsed >= hundredsStart)
				{
					if (myHundreds != 0 || myTens != 0)
					{
						MyFormBase.apdat_.DrawNumImage(g, 58, (long)myTens, totalX + 16, myRowY, 4);
					}
				}
				if (elapsed >= onesStart && elapsed < tensStart)
				{
					MyFormBase.apdat_.DrawNumImage(g, 58, (long)(AppData.Random(9) + 1), totalX + 24, myRowY, 4);
				}
				else
				{
					MyFormBase.apdat_.DrawNumImage(g, 58, (long)myOnes, totalX + 24, myRowY, 4);
				}
				// Until elapsed 90 the displayed entry cycles every 3 frames. elapsed / 3 % 3
				// picks rival 1, rival 2 and then own, so elapsed 7 gives 2 % 3 = 2, the player's
				// sweets.
				if (elapsed < shuffleEnd - 10)
				{
					switch (elapsed / 3 % 3)
					{
					case 0:
						DrawConcourSampleOkashi(g, rivalSweets_1, ofsX, ofsY);
						break;
					case 1:
						DrawConcourSampleOkashi(g, rivalSweets_2, ofsX, ofsY);
						break;
					case 2:
						DrawConcourSampleOkashi(g, mySweets, ofsX, ofsY);
						break;
					}
				}
			}
			// Outside the final, each entrant's total (base sum plus comment sum) appears from
			// frame 993 (1010 - 17) at x 191 on its row.
			if (!isFinal)
			{
				int myComSum = comPoint_A + comPoint_B + comPoint_C;
				startFrame = 1010;
				if (frame_ >= startFrame - 17)
				{
					int rival1Total = rival_1_org_sum + rival_1_com_sum;
					int rival2Total = rival_2_org_sum + rival_2_com_sum;
					int myTotal = myOrgSum + myComSum;
					MyFormBase.apdat_.DrawNumImage(g, 58, (long)rival1Total, totalX + 71, rival1RowY, 4);
					MyFormBase.apdat_.DrawNumImage(g, 58, (long)rival2Total, totalX + 71, rival2RowY, 4);
					MyFormBase.apdat_.DrawNumImage(g, 58, (long)myTotal, totalX + 71, myRowY, 4);
				}
			}
			if (isFinal)
			{
				startFrame = 1010;
				// PlaySe is called with -1 on each of frames 987 to 992.
				if (frame_ <= startFrame - 18 && frame_ >= startFrame - 23)
				{
					AppData.GetInstance().PlaySe(-1);
				}
				if (frame_ >= startFrame - 17)
				{
					// The combined attack adds every base sum times 7 and splits it among the live
					// judges. For example, sums of 120, 150 and 200 give 840 + 1050 + 1400 = 3290;
					// with 3 targets each judge takes 3290 / 3 = 1096 after integer division.
					int rival1Attack = rival_1_org_sum * 7;
					int rival2Attack = rival_2_org_sum * 7;
					int myAttack = myOrgSum * 7;
					int totalAttack = rival1Attack + rival2Attack + myAttack;
					// targetCount is counted on the frame the attack lands, before any judge is hit:
					// judge 2 always counts, and judges 1 and 3 count while their hp is above 0. Each
					// judge's share and its damage bubble use that count.
					if (!Judge_2.damaged_org)
					{
						targetCount = 1;
						if (Judge_1.hp_ > 0)
						{
							targetCount++;
						}
						if (Judge_3.hp_ > 0)
						{
							targetCount++;
						}
					}
					// Judge 1 is hit only while it still has hp. Its defeat follows the same
					// once-only smoke pattern as before, with 4 puffs instead of 3.
					if (Judge_1.hp_ > 0)
					{
						if (!Judge_1.damaged_org)
						{
							Judge_1.damaged_org = true;
							Judge_1.hp_ -= totalAttack / targetCount;
							if (Judge_1.hp_ <= 0)
							{
								Judge_1.hp_ = 0;
							}
							MyFormBase.apdat_.PlaySe(28);
							if (Judge_1.hp_ == 0)
							{
								MyFormBase.apdat_.PlaySe(29);
							}
						}
						if (Judge_1.hp_ == 0)
						{
							if (isFinal && !Judge_1.beated_)
							{
								for (int k = 0; k < 4; k++)
								{
									SetSmokeConc(156, 110);
								}
							}
							Judge_1.beated_ = true;
							Judge_1.EraseAura();
						}
					}
					// Judge 1's bubble is hidden once the player's phase has defeated it, and
					// every bubble disappears at frame 1050.
					if (drawFukidashiJudge1_ && frame_ < 1050)
					{
						Judge_1.DrawTempFukidashi(g, totalAttack / targetCount, 2);
					}
					// Judge 2 is always in the split. Its defeat plays sound 14, spawns eight
					// smoke puffs spread around x 184 and plays sound 28 five times before a final
					// 14.
					if (!Judge_2.damaged_org)
					{
						Judge_2.damaged_org = true;
						Judge_2.hp_ -= totalAttack / targetCount;
						MyFormBase.apdat_.PlaySe(28);
						if (Judge_2.hp_ <= 0)
						{
							MyFormBase.apdat_.PlaySe(14);
							Judge_2.hp_ = 0;
						}
					}
					if (Judge_2.hp_ == 0)
					{
						if (isFinal && !Judge_2.beated_)
						{
							for (int k = 0; k < 1; k++)
							{
								SetSmokeConc(184, 110);
							}
							for (int k = 0; k < 1; k++)
							{
								SetSmokeConc(184, 104);
							}
							for (int k = 0; k < 1; k++)
							{
								SetSmokeConc(178, 110);
							}
							for (int k = 0; k < 1; k++)
							{
								SetSmokeConc(190, 110);
							}
							for (int k = 0; k < 1; k++)
							{
								SetSmokeConc(182, TYPE_GET_DENDOU_TRESURE_RESULT);
							}
							for (int k = 0; k < 1; k++)
							{
								SetSmokeConc(186, TYPE_RECIPE_LABO);
							}
							for (int k = 0; k < 1; k++)
							{
								SetSmokeConc(176, TYPE_GET_DENDOU_TRESURE_RESULT);
							}
							for (int k = 0; k < 1; k++)
							{
								SetSmokeConc(192, TYPE_GET_DENDOU_TRESURE_RESULT);
							}
							MyFormBase.apdat_.PlaySe(28);
							MyFormBase.apdat_.PlaySe(28);
							MyFormBase.apdat_.PlaySe(28);
							MyFormBase.apdat_.PlaySe(28);
							MyFormBase.apdat_.PlaySe(28);
							MyFormBase.apdat_.PlaySe(14);
						}
						Judge_2.beated_ = true;
						Judge_2.EraseAura();
					}
					if (frame_ < 1050)
					{
						Judge_2.DrawTempFukidashi(g, totalAttack / targetCount, -8);
					}
					if (Judge_3.hp_ > 0)
					{
						if (!Judge_3.damaged_org)
						{
							Judge_3.damaged_org = true;
							Judge_3.hp_ -= totalAttack / targetCount;
							MyFormBase.apdat_.PlaySe(28);
							if (Judge_3.hp_ <= 0)
							{
								MyFormBase.apdat_.PlaySe(29);
								Judge_3.hp_ = 0;
							}
						}
						if (Judge_3.hp_ == 0)
						{
							if (isFinal && !Judge_3.beated_)
							{
								for (int k = 0; k < 4; k++)
								{
									SetSmokeConc(212, 110);
								}
							}
							Judge_3.beated_ = true;
							Judge_3.EraseAura();
						}
					}
					if (drawFukidashiJudge3_ && frame_ < 1050)
					{
						Judge_3.DrawTempFukidashi(g, totalAttack / targetCount, 2);
					}
				}
			}
			// Outside the final, from frame 1000, winnerIs_ 1, 2 and 3 pick rival 1, rival 2 and
			// the player's sweets to show. Any other value leaves winSweets as it was.
			if (frame_ >= 1000 && !isFinal)
			{
				if (winnerIs_ == 1)
				{
					winSweets = rivalSweets_1;
				}
				if (winnerIs_ == 2)
				{
					winSweets = rivalSweets_2;
				}
				if (winnerIs_ == 3)
				{
					winSweets = mySweets;
				}
				DrawConcourSampleOkashi(g, winSweets, ofsX, ofsY);
			}
			// All three judges are drawn with Judge_1's frame counter, so their animations run in
			// step.
			Judge_1.Draw(g, (int)Judge_1.x_ + judge1_OffX, (int)Judge_1.y_ + judge1_OffY, Judge_1.frame_);
			Judge_2.Draw(g, (int)Judge_2.x_ + judge2_OffX, (int)Judge_2.y_ + judge2_OffY, Judge_1.frame_);
			Judge_3.Draw(g, (int)Judge_3.x_ + judge3_OffX, (int)Judge_3.y_ + judge3_OffY, Judge_1.frame_);
			AppData.resCom_.DrawSeb(g, (float)((int)Clerk_1.x_ - 9), (float)((int)Clerk_1.y_ - 4), 176);
			Clerk_1.Draw(g, (int)Clerk_1.x_, (int)Clerk_1.y_, Clerk_1.frame_);
			// When CheckRivalEmployable() is true, rivals are drawn as effect 28. State 15 flips
			// between two frames every 5 frames; any other state holds frame 1.
			if (MyFormBase.apdat_.CheckRivalEmployable())
			{
				if (Rival_1.state_ == 15)
				{
					AppData.resEffect_.DrawSeb(g, (float)((int)Rival_1.x_ - 20 + 11), (float)((int)Rival_1.y_ - 24), 28, Rival_1.frame_ / 5 % 2);
				}
				else
				{
					AppData.resEffect_.DrawSeb(g, (float)((int)Rival_1.x_ - 20 + 11), (float)((int)Rival_1.y_ - 24), 28, 1);
				}
				if (Rival_2.state_ == 15)
				{
					AppData.resEffect_.DrawSeb(g, (float)((int)Rival_2.x_ - 20 + 11), (float)((int)Rival_2.y_ - 24), 28, Rival_2.frame_ / 5 % 2);
				}
				else
				{
					AppData.resEffect_.DrawSeb(g, (float)((int)Rival_2.x_ - 20 + 11), (float)((int)Rival_2.y_ - 24), 28, 1);
				}
			}
			else
			{
				Rival_1.Draw(g, (int)Rival_1.x_, (int)Rival_1.y_, Rival_1.frame_);
				Rival_2.Draw(g, (int)Rival_2.x_, (int)Rival_2.y_, Rival_2.frame_);
			}
			// A judge's speech bubble shows only when it has an index other than -1 and its wait
			// counter has run out.
			if (Judge_1.fukidashi_ != -1 && Judge_1.fukidashiWait_ <= 0)
			{
				MyFormBase.apdat_.DrawFukidashi(g, (int)Judge_1.x_, (int)Judge_1.y_ - 40, Judge_1.fukidashi_);
			}
			if (Judge_2.fukidashi_ != -1 && Judge_2.fukidashiWait_ <= 0)
			{
				MyFormBase.apdat_.DrawFukidashi(g, (int)Judge_2.x_, (int)Judge_2.y_ - 40, Judge_2.fukidashi_);
			}
			if (Judge_3.fukidashi_ != -1 && Judge_3.fukidashiWait_ <= 0)
			{
				MyFormBase.apdat_.DrawFukidashi(g, (int)Judge_3.x_, (int)Judge_3.y_ - 40, Judge_3.fukidashi_);
			}
			AppData.resCom_.DrawSeb(g, 143f, 154f, 132);
			// The animated strip is clipped to an 11 px band at y 167. Its frame cycles 0..7 every
			// 40 frames.
			g.SetClip(0f, 167f, 240f, 11f);
			AppData.resCom_.DrawSeb(g, 0f, 172f, 144, frame_ / 5 % 8);
			g.ClearClip();
			// Plates and served sweets sit at fixed offsets from each judge. They are recomputed
			// on every call, so the lift below is a steady 1 px right and 2 px up shift that lasts
			// only while its window is open, not a movement that builds up.
			int plateX1 = (int)Judge_1.x_ - 10 - 2;
			int plateX2 = (int)Judge_2.x_ - 10 - 2;
			int plateX3 = (int)Judge_3.x_ - 10 - 2;
			int plateY1 = (int)Judge_1.y_ - 8;
			int plateY2 = (int)Judge_2.y_ - 8;
			int plateY3 = (int)Judge_3.y_ - 8;
			int sweetsX1 = (int)Judge_1.x_ - 8 - 2;
			int sweetsX2 = (int)Judge_2.x_ - 8 - 2;
			int sweetsX3 = (int)Judge_3.x_ - 8 - 2;
			int sweetsY1 = (int)Judge_1.y_ - 10;
			int sweetsY2 = (int)Judge_2.y_ - 10;
			int sweetsY3 = (int)Judge_3.y_ - 10;
			int liftStart1 = 100;
			int liftStart2 = 280;
			int liftStart3 = 460;
			int liftDuration = 46;
			// Each lift lasts 46 frames and is staggered 4 and 8 frames for judges 2 and 3,
			// matching the rival bubble stagger. For rival 1, judge 1 lifts on frames 100-145 and
			// judge 3 on 108-153.
			if (frame_ >= liftStart1 && frame_ < liftStart1 + liftDuration)
			{
				sweetsX1++;
				sweetsY1 -= 2;
				plateX1++;
				plateY1 -= 2;
			}
			if (frame_ >= liftStart1 + 4 && frame_ < liftStart1 + liftDuration + 4)
			{
				sweetsX2++;
				sweetsY2 -= 2;
				plateX2++;
				plateY2 -= 2;
			}
			if (frame_ >= liftStart1 + 8 && frame_ < liftStart1 + liftDuration + 8)
			{
				sweetsX3++;
				sweetsY3 -= 2;
				plateX3++;
				plateY3 -= 2;
			}
			if (frame_ >= liftStart2 && frame_ < liftStart2 + liftDuration)
			{
				sweetsX1++;
				sweetsY1 -= 2;
				plateX1++;
				plateY1 -= 2;
			}
			if (frame_ >= liftStart2 + 4 && frame_ < liftStart2 + liftDuration + 4)
			{
				sweetsX2++;
				sweetsY2 -= 2;
				plateX2++;
				plateY2 -= 2;
			}
			if (frame_ >= liftStart2 + 8 && frame_ < liftStart2 + liftDuration + 8)
			{
				sweetsX3++;
				sweetsY3 -= 2;
				plateX3++;
				plateY3 -= 2;
			}
			if (frame_ >= liftStart3 && frame_ < liftStart3 + liftDuration)
			{
				sweetsX1++;
				sweetsY1 -= 2;
				plateX1++;
				plateY1 -= 2;
			}
			// In the player's phase the later lifts are pushed back. Judge 2 lifts on frames
			// 560-601 and judge 3 on 660-697.
			if (frame_ >= liftStart3 + 4 + liftDuration + 50 && frame_ < liftStart3 + liftDuration * 2 + 50)
			{
				sweetsX2++;
				sweetsY2 -= 2;
				plateX2++;
				plateY2 -= 2;
			}
			if (frame_ >= liftStart3 + 8 + liftDuration * 2 + 100 && frame_ < liftStart3 + liftDuration * 3 + 100)
			{
				sweetsX3++;
				sweetsY3 -= 2;
				plateX3++;
				plateY3 -= 2;
			}
			// A served sweet is visible from its serve start until 40 frames after its tasting
			// base, plus the judge's stagger. For rival 1, judge 1 shows it on frames 50-139 and
			// judge 3 on 50-147.
			int serveStart1 = 50;
			int serveStart2 = 230;
			int serveStart3 = 410;
			int serveBase1 = 100;
			int serveBase2 = 280;
			int serveBase3 = 460;
			AppData.resCom_.DrawSeb(g, (float)plateX1, (float)plateY1, 95, 0);
			AppData.resCom_.DrawSeb(g, (float)plateX2, (float)plateY2, 95, 0);
			AppData.resCom_.DrawSeb(g, (float)plateX3, (float)plateY3, 95, 0);
			int serveHold = 40;
			if (frame_ >= serveStart1 && frame_ < serveBase1 + serveHold)
			{
				AppData.resBox_.DrawSeb(g, (float)sweetsX1, (float)sweetsY1, 0, rivalSweets_1.okashiKind_);
			}
			if (frame_ >= serveStart1 && frame_ < serveBase1 + serveHold + 4)
			{
				AppData.resBox_.DrawSeb(g, (float)sweetsX2, (float)sweetsY2, 0, rivalSweets_1.okashiKind_);
			}
			if (frame_ >= serveStart1 && frame_ < serveBase1 + serveHold + 8)
			{
				AppData.resBox_.DrawSeb(g, (float)sweetsX3, (float)sweetsY3, 0, rivalSweets_1.okashiKind_);
			}
			if (frame_ >= serveStart2 && frame_ < serveBase2 + serveHold)
			{
				AppData.resBox_.DrawSeb(g, (float)sweetsX1, (float)sweetsY1, 0, rivalSweets_2.okashiKind_);
			}
			if (frame_ >= serveStart2 && frame_ < serveBase2 + serveHold + 4)
			{
				AppData.resBox_.DrawSeb(g, (float)sweetsX2, (float)sweetsY2, 0, rivalSweets_2.okashiKind_);
			}
			if (frame_ >= serveStart2 && frame_ < serveBase2 + serveHold + 8)
			{
				AppData.resBox_.DrawSeb(g, (float)sweetsX3, (float)sweetsY3, 0, rivalSweets_2.okashiKind_);
			}
			if (frame_ >= serveStart3 && frame_ < serveBase3 + serveHold)
			{
				AppData.resBox_.DrawSeb(g, (float)sweetsX1, (float)sweetsY1, 0, mySweets.okashiKind_);
			}
			// For the player's entry, judge 2 keeps the sweets until frame 595 (460 + 40 + 96 -
			// 1).
			if (frame_ >= serveStart3 && frame_ < serveBase3 + serveHold + 50 + 46)
			{
				AppData.resBox_.DrawSeb(g, (float)sweetsX2, (float)sweetsY2, 0, mySweets.okashiKind_);
			}
			if (frame_ >= serveStart3 && frame_ < serveBase3 + serveHold + 100 + TYPE_SPECIAL_MINI_USE_ITEM_BONUS)
			{
				AppData.resBox_.DrawSeb(g, (float)sweetsX3, (float)sweetsY3, 0, mySweets.okashiKind_);
			}
			// The hp gauges are drawn only in the final.
			if (isFinal)
			{
				DrawJudgeHp(g, windowOffsetY);
				DrawConcourHp(g, windowOffsetY);
			}
			// clipShrink makes the curtain clip 157 px tall (217 - 60).
			int clipShrink = 60;
			if (!isFinal)
			{
				// On frames 871-1039 the curtain slides, with scrollY = min(elapsed * 20, 140) *
				// 4. Elapsed 5 gives 100 * 4 = 400, and from elapsed 7 it stays at 560.
				if (frame_ > 870 && frame_ < 1040)
				{
					int elapsed = frame_ - 870;
					int scroll = elapsed * 20;
					if (scroll > 140)
					{
						scroll = 140;
					}
					int scrollY = scroll * 4;
					if (scrollY > 744)
					{
						scrollY = 744;
					}
					g.SetClip(0f, 23f, 240f, (float)(217 - clipShrink));
					AppData.resBack_.DrawSeb(g, 0f, (float)scrollY, 1);
					g.ClearClip();
				}
				else if (frame_ >= 1040)
				{
					int elapsed = frame_ - 1040;
					int scroll = elapsed * 30;
					if (scroll > 115)
					{
						scroll = 115;
					}
					int scrollY = (int)(scroll * 4 * GAUGE_MAG_BONUS_HIGH);
					if (scrollY > 744)
					{
						scrollY = 744;
					}
					g.SetClip(0f, 23f, 240f, (float)(217 - clipShrink));
					AppData.resBack_.DrawSeb(g, 0f, (float)(720 - scrollY - 60), 1);
					g.ClearClip();
				}
			}
			if (isFinal)
			{
				// The final uses the same slide on frames 871-981 with a taller clip. White
				// flashes are drawn at elapsed 108-109 (frames 978-979) and at elapsed 111. The
				// second flash gets only frame 981, because the window ends before 982.
				if (frame_ > 870 && frame_ < 982)
				{
					int elapsed = frame_ - 870;
					int scroll = elapsed * 20;
					if (scroll > 140)
					{
						scroll = 140;
					}
					int scrollY = scroll * 4;
					if (scrollY > 744)
					{
						scrollY = 744;
					}
					g.SetClip(0f, 30f, 240f, 240f);
					AppData.resBack_.DrawSeb(g, 0f, (float)scrollY, 1);
					g.ClearClip();
					int flashShift = -8;
					if (elapsed >= 100 - flashShift && elapsed <= 101 - flashShift)
					{
						g.SetColor(255, 255, 255);
						g.FillRect(0f, 23f, 240f, (float)(217 - clipShrink));
					}
					if (elapsed >= 103 - flashShift && elapsed <= 104 - flashShift)
					{
						g.SetColor(255, 255, 255);
						g.FillRect(0f, 23f, 240f, (float)(217 - clipShrink));
					}
				}
				else if (frame_ >= 990)
				{
					// From frame 990 concourAttackNow_ switches on the pulsing background, and it
					// is turned off again from 1050.
					concourAttackNow_ = true;
				}
			}
			if (frame_ >= 1050)
			{
				if (isFinal)
				{
					// On a final win the player is recorded as winner (winnerIs_ = 3) and confetti
					// is drawn. On a loss only the other frame of effect 29 shows.
					if (LastWin())
					{
						AppData.resEffect_.DrawSeb(g, 60f, 70f, 29, 0);
						winnerIs_ = 3;
						g.SetClip(0f, (float)(24 - windowOffsetY), 240f, 216f);
						// The two confetti layers run half a cycle apart. frame_ % 40 / 4 gives
						// frames 0..9, and the second layer's (frame_ + 60) % 40 equals (frame_ +
						// 20) % 40, five sprite frames ahead.
						AppData.resCom_.DrawSeb(g, 0f, (float)(-windowOffsetY), 101, frame_ % 40 / 4);
						int confettiFrame = (frame_ + 20 + 40) % 40;
						AppData.resCom_.DrawSeb(g, 0f, (float)(-windowOffsetY), 101, confettiFrame / 4);
						g.ClearClip();
					}
					else
					{
						AppData.resEffect_.DrawSeb(g, 60f, 70f, 29, 1);
					}
					concourAttackNow_ = false;
				}
				else
				{
					// jingle_ is set to 9 only once, guarded by jiglePlayed, and is not repeated
					// on every frame of the result.
					if (!jiglePlayed)
					{
						jingle_ = 9;
						jiglePlayed = true;
					}
					g.SetClip(0f, (float)(24 - windowOffsetY), 240f, 216f);
					AppData.resCom_.DrawSeb(g, 0f, (float)(-windowOffsetY), 101, frame_ % 40 / 4);
					int confettiFrame = (frame_ + 20 + 40) % 40;
					AppData.resCom_.DrawSeb(g, 0f, (float)(-windowOffsetY), 101, confettiFrame / 4);
					g.ClearClip();
					// The medal is placed over the winner's row: 19 for own, 43 for rival 2, and
					// 67 for rival 1. It bobs 1 px every 10 frames.
					int medalX = 19;
					if (winnerIs_ == 3)
					{
						medalX = 19;
					}
					if (winnerIs_ == 1)
					{
						medalX = 67;
					}
					if (winnerIs_ == 2)
					{
						medalX = 43;
					}
					// Contest levels 1, 2 and 3 pick medal frames 0, 1 and 2. Any other level
					// keeps frame 0.
					int medalKind = 0;
					if (GameForm.nowConcourLv_ == 1)
					{
						medalKind = 0;
					}
					else if (GameForm.nowConcourLv_ == 2)
					{
						medalKind = 1;
					}
					else if (GameForm.nowConcourLv_ == 3)
					{
						medalKind = 2;
					}
					AppData.resCom_.DrawSeb(g, (float)medalX, (float)(122 + frame_ / 10 % 2), 154, medalKind);
				}
			}
			// last_concour_bgm_stop moves from 0 to 1 once within frames 870-889, then is set to 2
			// on every frame after 974. From 1050 the final assignment leaves it at 0 on each
			// call.
			if (frame_ >= 870 && frame_ < 890 && last_concour_bgm_stop == 0)
			{
				last_concour_bgm_stop = 1;
			}
			if (frame_ > 974)
			{
				last_concour_bgm_stop = 2;
			}
			if (frame_ >= 1050)
			{
				if (isFinal)
				{
					if (LastWin())
					{
						last_concour_bgm_stop = 2;
					}
					else
					{
						last_concour_bgm_stop = 2;
					}
				}
				last_concour_bgm_stop = 0;
			}
			if (!isFinal)
			{
				// The spotlight is drawn only outside the final, and always with false for the
				// final flag.
				DrawConcourSpotLight(g, mySweets, isFinal, 0);
			}
			// With the origin restored, the smoke, header frame and level number are drawn in
			// unshifted screen coordinates.
			g.SetOrigin((float)originX, (float)originY);
			if (isFinal)
			{
				DrawSmokeConc(g);
			}
			g.DrawImage(AppData.resBack_.img[12], 0f, 0f);
			g.SetColor(22, 22, 22);
			int level = GameForm.nowConcourLv_;
			int levelX = 224;
			int levelY = 8;
			// The level label sits 41 px left of the level number at the top right (x 183 against
			// 224).
			AppData.resCom_.DrawSeb(g, (float)(levelX - 41), (float)levelY, 155, 0);
			AppData.GetInstance().DrawNumImage(g, 120, (long)level, levelX, levelY - 1, 4);
			// Outside the final, two more overlay frames are drawn last at y 170 in screen
			// coordinates.
			if (!isFinal)
			{
				AppData.resCom_.DrawSeb(g, 0f, 170f, 129, 1);
				AppData.resCom_.DrawSeb(g, 0f, 170f, 129, 2);
			}
		}
	}
}
