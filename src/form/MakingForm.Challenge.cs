/*
 * Runs a multi-judge tasting challenge inside the making form: up to five judges come in turn,
 * each with four randomly chosen liked items, and a shared gauge fills as they score the sweets.
 * UpdateDendouAll is the per-frame driver: it advances the scoring and result counters, starts the
 * like-slot animations, pays medals and boxes when the gauge reaches the border or 396, brings in
 * the next judge, and finally decides success or failure. CulcAllDendouJudgeLike, with
 * SetdendouLike and GetCharacterFromDendouId, has to run first, because the update and the drawing
 * read the ids and like arrays it fills. In mode 2 a wall-clock timer counts down the rest time
 * and adds a new material every 20 seconds. All of this state is kept in static fields that are
 * shared with GameForm and the draw methods.
 */
using System;
using data;
using game;
using java.lang;
using java.util;
using kairo.unity.form;
using kairo.unity.util;
using main;
using kairo.unity.ui;

namespace form
{
	public partial class MakingForm : MyFormBase
	{


































		public static bool eraseDendouSweets_;

		public static readonly int[] Y_ADJUST;

		public static int dendou_err_type;

		public static int dendou_err_1;

		public static int dendou_err_2;

		public static bool dendouNow_;

		public static bool dendouNowSurvival_;

		public static int nextMaterialAddTime_;

		/// <summary>
		/// Seconds of play left in survival mode; set to 120 by DendouSurvivalInit and lowered by
		/// DendouRealTimeProcess.
		/// </summary>
		public static int dendouSurvivalRestTime_;

		/// <summary>
		/// Material waiting to be added when the survival timer runs out; an id_ of 0 means nothing
		/// is pending.
		/// </summary>
		public static Material nextMaterial;

		public static int dendouNowGetMedal_;

		public static int dendouNowGetBoxBlond_;

		public static int dendouNowGetBoxSilver_;

		public static int dendouNowGetBoxGold_;

		public static int dendouNowBorder_;

		/// <summary>
		/// Satisfaction gauge for the current judge. It is compared against dendouNowBorder_ for a
		/// normal reward and against 396 for the big reward, and the preview bar treats 396 as
		/// 100%.
		/// </summary>
		public static int dendou_manzoku_gauge;

		/// <summary>
		/// Frame counter for the result sequence; -1 means idle, and once it is 0 or more
		/// UpdateDendouAll adds one to it every frame.
		/// </summary>
		public static int dendouResultNow_;

		public static bool dendouShowResult_;

		/// <summary>
		/// Four liked-item values per judge, in slot order; -1 marks a slot that has not been
		/// chosen.
		/// </summary>
		public static int[] dendouJudge1_like;

		public static int[] dendouJudge2_like;

		public static int[] dendouJudge3_like;

		public static int[] dendouJudge4_like;

		public static int[] dendouJudge5_like;

		/// <summary>
		/// Judge kind from 0 to 11, or -1 when that position is unused in this challenge.
		/// </summary>
		public static int dendouJudge1_id;

		public static int dendouJudge2_id;

		public static int dendouJudge3_id;

		public static int dendouJudge4_id;

		public static int dendouJudge5_id;

		/// <summary>
		/// One-based number of the judge currently tasting; UpdateDendouAll compares it with
		/// dendouJudgeMax_ to decide whether another judge follows.
		/// </summary>
		public static int dendouJudgeNowStage_;

		public static int dendouJudgeMax_;

		/// <summary>
		/// Countdown before the final verdict; -1 means the countdown has not started.
		/// </summary>
		public static int dendouEndWaitCount_;

		public static int dendouManzokuAmount_;

		public static bool dendou_eat_wait;

		/// <summary>
		/// Scoring animation frame; -1 stops it, and while it is 0 or more UpdateDendouAll adds one
		/// to it every frame and uses it to time the like slots.
		/// </summary>
		public static int dendouSaitenFrame_;

		public static Human D_Chara_1;

		public static bool chanceMode_ = false;

		public static bool redFlash_ = false;

		public static int dontShowTiyokoMessage_ = 0;

		/// <summary>
		/// -1 means the border reward has not been paid for this judge. Once paid it counts up from
		/// 0.
		/// </summary>
		public static int manzokuFrame_ = 0;

		public static bool yameruNow_ = false;

		public static bool yameruNow2_ = false;

		public static bool dendouFailedNow_ = false;

		/// <summary>
		/// Advances the challenge by one frame. It returns the result of Push when a verdict form
		/// or dialog is shown, and true otherwise.
		/// </summary>
		public bool UpdateDendouAll()
		{
			if (mode_ == 2)
			{
				UpdateSurvivalMode();
			}
			// The frame counters are advanced before any threshold checks below, so each threshold
			// is compared against this frame's value.
			dendouNow_ = true;
			UpdateBurstMedal();
			D_Chara_1.Update();
			D_Chara_1.UpdateDendouLimited();
			if (dendouSaitenFrame_ >= 0)
			{
				dendouSaitenFrame_++;
			}
			UpdateDendouUpEffect();
			UpdateScreenNuno();
			UpdateDendouManzokuGauge();
			if (dendouResultNow_ >= 0)
			{
				dendouResultNow_++;
			}
			// Like slots start 61 frames apart, at frames 40, 101, 162 and 223. Each slot starts
			// only while its attack frame is -1, then runs for 39 frames, moving left one pixel
			// per frame, and ends with a firework. The attack frame is left at 0 afterwards, which
			// is neither -1 nor 1 or more, so a slot cannot restart for the same judge.
			if (dendouSaitenFrame_ >= 30)
			{
				if (dendouSaitenFrame_ >= 40 && D_Chara_1.like_1_attack_frame == -1)
				{
					D_Chara_1.like_1_attack_frame = 1;
					D_Chara_1.like_1_frame = 0;
					D_Chara_1.like_1_x = Human.LIKE_SLOT_1_X;
					D_Chara_1.like_1_y = Human.LIKE_SLOT_1_Y;
				}
				if (dendouSaitenFrame_ >= 101 && D_Chara_1.like_2_attack_frame == -1)
				{
					D_Chara_1.like_2_attack_frame = 1;
					D_Chara_1.like_2_frame = 0;
					D_Chara_1.like_2_x = Human.LIKE_SLOT_2_X;
					D_Chara_1.like_2_y = Human.LIKE_SLOT_2_Y;
				}
				if (dendouSaitenFrame_ >= 162 && D_Chara_1.like_3_attack_frame == -1)
				{
					D_Chara_1.like_3_attack_frame = 1;
					D_Chara_1.like_3_frame = 0;
					D_Chara_1.like_3_x = Human.LIKE_SLOT_3_X;
					D_Chara_1.like_3_y = Human.LIKE_SLOT_3_Y;
				}
				if (dendouSaitenFrame_ >= 223 && D_Chara_1.like_4_attack_frame == -1)
				{
					D_Chara_1.like_4_attack_frame = 1;
					D_Chara_1.like_4_frame = 0;
					D_Chara_1.like_4_x = Human.LIKE_SLOT_4_X;
					D_Chara_1.like_4_y = Human.LIKE_SLOT_4_Y;
				}
				if (D_Chara_1.like_1_attack_frame >= 1)
				{
					D_Chara_1.like_1_attack_frame++;
					D_Chara_1.like_1_x--;
					if (D_Chara_1.like_1_attack_frame >= 40)
					{
						D_Chara_1.like_1_attack_frame = 0;
						D_Chara_1.like_1_frame = -1;
						D_Chara_1.SetHanabi();
					}
				}
				if (D_Chara_1.like_2_attack_frame >= 1)
				{
					D_Chara_1.like_2_attack_frame++;
					D_Chara_1.like_2_x--;
					if (D_Chara_1.like_2_attack_frame >= 40)
					{
						D_Chara_1.like_2_attack_frame = 0;
						D_Chara_1.like_2_frame = -1;
						D_Chara_1.SetHanabi();
					}
				}
				if (D_Chara_1.like_3_attack_frame >= 1)
				{
					D_Chara_1.like_3_attack_frame++;
					D_Chara_1.like_3_x--;
					if (D_Chara_1.like_3_attack_frame >= 40)
					{
						D_Chara_1.like_3_attack_frame = 0;
						D_Chara_1.like_3_frame = -1;
						D_Chara_1.SetHanabi();
					}
				}
				if (D_Chara_1.like_4_attack_frame >= 1)
				{
					D_Chara_1.like_4_attack_frame++;
					D_Chara_1.like_4_x--;
					if (D_Chara_1.like_4_attack_frame >= 40)
					{
						D_Chara_1.like_4_attack_frame = 0;
						D_Chara_1.like_4_frame = -1;
						D_Chara_1.SetHanabi();
					}
				}
			}
			// The result counter jumps from the 80–90 window straight to 100, so this block runs
			// once. If more judges remain, the current one is scripted to walk off to x = -50.
			if (dendouResultNow_ >= 80 && dendouResultNow_ <= 90)
			{
				dendouResultNow_ = 100;
				chanceMode_ = false;
				if (dendouJudgeNowStage_ < dendouJudgeMax_)
				{
					D_Chara_1.ClearScript();
					D_Chara_1.AddScript(1, -50, (int)D_Chara_1.y_ + 1, 150);
				}
			}
			// When the judge leaving has passed x = -20, the next judge is loaded in mode 1. Used
			// materials are pruned in any mode.
			if (dendouResultNow_ >= 100 && D_Chara_1.x_ < -20f)
			{
				dendouResultNow_ = -1;
				if (mode_ == 1 && dendouJudgeNowStage_ < dendouJudgeMax_)
				{
					dendouJudgeNowStage_++;
					int id = 0;
					switch (dendouJudgeNowStage_)
					{
					case 1:
						id = dendouJudge1_id;
						break;
					case 2:
						id = dendouJudge2_id;
						break;
					case 3:
						id = dendouJudge3_id;
						break;
					case 4:
						id = dendouJudge4_id;
						break;
					case 5:
						id = dendouJudge5_id;
						break;
					}
					// The stored judge kind from 0 to 11 becomes a character index. For example,
					// kind 3 gives 37 + 20 = 57.
					id = GetCharacterFromDendouId(id);
					data.Character character = new data.Character(id);
					D_Chara_1.SetCharacter(character);
					// The new judge starts at x = 172 and its first two scripts walk it to x = 57
					// and 58, moving one pixel down on the second step.
					D_Chara_1.x_ = 172f;
					D_Chara_1.y_ = 210 + Y_ADJUST[16];
					D_Chara_1.state_ = 16;
					D_Chara_1.exist_ = true;
					D_Chara_1.eatReaction_ = 0;
					D_Chara_1.direction_ = 2;
					D_Chara_1.notBeHurry_ = false;
					D_Chara_1.frame_ = 0;
					resultDendou_ = false;
					manzokuFrame_ = -1;
					int judgeWalkX = 57;
					D_Chara_1.InitDendouUpHanabi();
					D_Chara_1.InitAllLikeFrame();
					D_Chara_1.ClearScript();
					D_Chara_1.AddScript(1, judgeWalkX, (int)D_Chara_1.y_, 150);
					D_Chara_1.AddScript(1, judgeWalkX + 1, (int)D_Chara_1.y_ + 1, 150);
					InitCameraAll();
					int tempCameraFollowTime = 0;
					int[] tempDendouJudge_like;
					switch (dendouJudgeNowStage_)
					{
					case 1:
						tempDendouJudge_like = dendouJudge1_like;
						break;
					case 2:
						tempDendouJudge_like = dendouJudge2_like;
						break;
					case 3:
						tempDendouJudge_like = dendouJudge3_like;
						break;
					case 4:
						tempDendouJudge_like = dendouJudge4_like;
						break;
					case 5:
						tempDendouJudge_like = dendouJudge5_like;
						break;
					default:
						tempDendouJudge_like = dendouJudge1_like;
						break;
					}
					// Later judges queue fewer like scripts: three for stage 2, two for stages 3
					// and 4, and one for stage 5. The same count sets how long the camera follows
					// before the curtain closes. Stage 1 queues none here.
					if (dendouJudgeNowStage_ == 2)
					{
						D_Chara_1.AddScript(30, tempDendouJudge_like[0]);
						D_Chara_1.AddScript(30, tempDendouJudge_like[1]);
						D_Chara_1.AddScript(30, tempDendouJudge_like[2]);
						tempCameraFollowTime = 3;
					}
					if (dendouJudgeNowStage_ == 3)
					{
						D_Chara_1.AddScript(30, tempDendouJudge_like[0]);
						D_Chara_1.AddScript(30, tempDendouJudge_like[1]);
						tempCameraFollowTime = 2;
					}
					if (dendouJudgeNowStage_ == 4)
					{
						D_Chara_1.AddScript(30, tempDendouJudge_like[0]);
						D_Chara_1.AddScript(30, tempDendouJudge_like[1]);
						tempCameraFollowTime = 2;
					}
					if (dendouJudgeNowStage_ == 5)
					{
						D_Chara_1.AddScript(30, tempDendouJudge_like[0]);
						tempCameraFollowTime = 1;
					}
					// From here on, the per-judge state is reset: border, gauge, scoring frame,
					// dendou sweets, slide offsets and bonus, so the next judge starts from an
					// empty gauge.
					D_Chara_1.AddScript(0);
					D_Chara_1.EraseAura();
					SetNunoOpen(CulcNunoCloseTime(tempCameraFollowTime));
					CulcAndSetDendouBorder();
					daimanzokuFlag_ = false;
					dendou_manzoku_gauge = 0;
					dendouSaitenFrame_ = -1;
					slide_x = 0;
					Sweets.GetInstance().ResetDendouSweets();
					dendou_eat_wait = false;
					dendouShowResult_ = false;
					redFlash_ = false;
					resultNow_ = false;
					resultDendou_ = false;
					slide_x = 0;
					bottom_slide_x = 0;
					Human.dendou_bonus_amount_ = 0;
					D_Chara_1.SetDendouEatLimit();
				}
				DeleteUsedMaterial();
			}
			// The full-gauge reward is checked first and latched by daimanzokuFlag_. Because of
			// the else-if, the border branch does not run in the same frame. In mode 2 no medals
			// or boxes are set here, but the sound, jingle and score still happen.
			if (dendou_manzoku_gauge >= 396 && !daimanzokuFlag_)
			{
				if (mode_ == 2)
				{
				}
				else
				{
					addBurstMedal_1 = 0;
					addBurstMedal_2 = GetRewardDendouBigMedal();
					BurstTresureBoxDaimanzoku();
				}
				daimanzokuFlag_ = true;
				apdat_.PlaySe(14);
				apdat_.PlayJingle(9);
				// Score for a full gauge is ten per satisfied judge counted so far; the border
				// reward below gives five.
				AddSurvivalScore(dendouManzokuAmount_ * 10);
			}
			else if (dendou_manzoku_gauge >= dendouNowBorder_ && !dendouShowResult_)
			{
				chanceMode_ = true;
				// Pays the border reward only once per judge, guarded by manzokuFrame_ being -1.
				if (manzokuFrame_ == -1)
				{
					D_Chara_1.SetSpecialHanabi();
					manzokuFrame_ = 0;
					if (mode_ == 2)
					{
						dendouManzokuAmount_++;
						// Survival medal count grows with each satisfied judge. For example, the
						// 5th gives 5 / 2 + 3 = 5 medals and adds 3 seconds.
						addBurstMedal_1 = dendouManzokuAmount_ / 2 + 3;
						addBurstMedal_2 = 0;
						AddSurviveTime(3);
					}
					else
					{
						int[] array = GetRewardDendouMedal();
						addBurstMedal_1 = array[0];
						addBurstMedal_2 = array[1];
						BurstTresureBoxManzoku();
					}
					apdat_.PlaySe(27);
					AddSurvivalScore(dendouManzokuAmount_ * 5);
				}
				if (manzokuFrame_ >= 0)
				{
					// The modulo keeps the counter from overflowing to a negative value, which
					// could reach -1 and pay the reward again.
					manzokuFrame_ = (manzokuFrame_ + 1) % int.MaxValue;
				}
				// The result sequence begins only after the burst effects have finished.
				// dendouShowResult_ then stops this branch from re-entering.
				if (!D_Chara_1.CheckBurstEffectExist())
				{
					if (dendouResultNow_ == -1)
					{
						D_Chara_1.AddNewLikeFrame(-1, 30, 3, true);
						SetNunoClose(40);
						dendouResultNow_ = 1;
						dendouShowResult_ = true;
					}
					eraseDendouSweets_ = true;
				}
			}
			// The verdict is taken only in mode 1, after the judge has been in state 19 for more
			// than 100 frames and nothing is being emitted. It then waits a further 110 frames.
			if (mode_ == 1 && D_Chara_1.state_ == 19 && D_Chara_1.frame_ > 100 && !CheckEmit())
			{
				if (dendouEndWaitCount_ == -1)
				{
					dendouEndWaitCount_ = 110;
				}
				else
				{
					dendouEndWaitCount_--;
					if (dendouEndWaitCount_ == 0)
					{
						dendouEndWaitCount_ = -1;
						// Below the border counts as a failure, but only once the burst effects
						// are empty. Otherwise the error fields record code 4 with the gauge and
						// the border, and no verdict is shown this time.
						if (dendou_manzoku_gauge < dendouNowBorder_)
						{
							bool burstCleared = true;
							if (D_Chara_1.effectBurst_.Size() > 0)
							{
								burstCleared = false;
							}
							else
							{
								dendou_err_type = 3;
								dendou_err_1 = D_Chara_1.effectBurst_.Size();
								dendou_err_2 = -1;
							}
							if (burstCleared)
							{
								// If nothing was earned, burst medals and boxes are cleared, the
								// failure is recorded, the game is saved and a talk form returns
								// the player to the shop.
								if (dendouNowGetMedal_ == 0 && dendouNowGetBoxBlond_ == 0 && dendouNowGetBoxSilver_ == 0 && dendouNowGetBoxGold_ == 0)
								{
									InitBurstMedal();
									InitBurstBox();
									MakingForm.yameruNow_ = false;
									AddGetMedalToHaveMedalFailed();
									GameForm.dendouFailed_ = true;
									GameForm.SetMakingSuspend(false);
									GameForm.SetDendouSuspend(false);
									apdat_.SaveGame(true);
									return Push(SubForm.MakeTalkAndGoShopForm("残念です…このﾚｼﾋﾟではお客さんを満足させることができませんでした…お店に戻ります。"));
								}
								// If something was earned, the player is asked whether to spend a
								// premium ticket to collect it. yameruNow2_ and dendouFailedNow_
								// tell the dialog handling which case this is.
								Push(SubForm.MakeTalkForm("残念です…このﾚｼﾋﾟではお客さんを満足させることができませんでした…\tなおここまで獲得した満足ﾒﾀﾞﾙと宝箱はﾌﾟﾚﾐｱﾁｹｯﾄを使うと回収できるみたいですが、どうしましょう。"));
								MakingForm.yameruNow2_ = true;
								MakingForm.dendouFailedNow_ = true;
								string str = LT("ﾌﾟﾚﾐｱﾁｹｯﾄを 1枚使って<br>ﾒﾀﾞﾙと宝箱を回収しますか？");
								if (!Jp())
								{
									// Outside Japanese, the ticket count in the prompt is
									// rewritten by AppData.ReplaceRate.
									str = AppData.ReplaceRate(str, 1);
								}
								dialog_ = SubForm.MakeDialog(str, "はい\tいいえ");
								return Push(dialog_);
							}
							dendou_err_type = 4;
							dendou_err_1 = dendou_manzoku_gauge;
							dendou_err_2 = dendouNowBorder_;
						}
						else if (dendouJudgeNowStage_ == dendouJudgeMax_)
						{
							bool burstCleared = true;
							if (D_Chara_1.effectBurst_.Size() > 0)
							{
								burstCleared = false;
							}
							else
							{
								dendou_err_type = 2;
								dendou_err_1 = D_Chara_1.effectBurst_.Size();
								dendou_err_2 = -1;
							}
							if (burstCleared)
							{
								string text = "おめでとう!!全員満足です<br>満足ﾒﾀﾞﾙ<0>枚と賞品獲得!!";
								text = StringUtil.Replace(LT(text), "<0>", string.Empty + dendouNowGetMedal_);
								Push(SubForm.MakeEventForm(text));
								AddGetMedalToHaveMedalSuccess();
								CulcNowDendouGetAllTresure();
								return Push(SubForm.MakeGetDendouTresureResultForm());
							}
						}
						else
						{
							// At the border with judges still remaining, no verdict is given.
							// Error code 1 stores the current stage and the maximum.
							dendou_err_type = 1;
							dendou_err_1 = dendouJudgeNowStage_;
							dendou_err_2 = dendouJudgeMax_;
						}
					}
				}
			}
			if (mode_ == 2)
			{
			}
			return true;
		}

		/// <summary>
		/// Resets all like arrays to -1, then picks dendouJudgeMax_ judge kinds out of 12. Kinds
		/// are spread out by random forward steps that wrap around the 12.
		/// </summary>
		public void CulcAllDendouJudgeLike()
		{
			dendouJudge1_like[0] = -1;
			dendouJudge1_like[1] = -1;
			dendouJudge1_like[2] = -1;
			dendouJudge1_like[3] = -1;
			dendouJudge2_like[0] = -1;
			dendouJudge2_like[1] = -1;
			dendouJudge2_like[2] = -1;
			dendouJudge2_like[3] = -1;
			dendouJudge3_like[0] = -1;
			dendouJudge3_like[1] = -1;
			dendouJudge3_like[2] = -1;
			dendouJudge3_like[3] = -1;
			dendouJudge4_like[0] = -1;
			dendouJudge4_like[1] = -1;
			dendouJudge4_like[2] = -1;
			dendouJudge4_like[3] = -1;
			dendouJudge5_like[0] = -1;
			dendouJudge5_like[1] = -1;
			dendouJudge5_like[2] = -1;
			dendouJudge5_like[3] = -1;
			int judgeKindCount = 12;
			int judgeId1 = -1;
			int judgeId2 = -1;
			int judgeId3 = -1;
			int judgeId4 = -1;
			int judgeId5 = -1;
			// Any count outside 1–5 leaves every id at -1 and every like array unset.
			if (dendouJudgeMax_ == 1)
			{
				judgeId1 = main.AppData.Random(judgeKindCount);
				if (judgeId1 >= judgeKindCount)
				{
					judgeId1 -= judgeKindCount;
				}
			}
			else if (dendouJudgeMax_ == 2)
			{
				judgeId1 = main.AppData.Random(judgeKindCount);
				// Each later id is the previous id plus Random(n) + 1, so it is never lower before
				// wrapping. The step range shrinks as the judge count grows: five for two judges,
				// four for three, three for four, and alternating two and three for five.
				judgeId2 = judgeId1 + main.AppData.Random(5) + 1;
				if (judgeId1 >= judgeKindCount)
				{
					// A value of 12 or more is reduced by 12 once. For example, 10 + 4 = 14
					// becomes 2.
					judgeId1 -= judgeKindCount;
				}
				if (judgeId2 >= judgeKindCount)
				{
					judgeId2 -= judgeKindCount;
				}
			}
			else if (dendouJudgeMax_ == 3)
			{
				judgeId1 = main.AppData.Random(judgeKindCount);
				judgeId2 = judgeId1 + main.AppData.Random(4) + 1;
				judgeId3 = judgeId2 + main.AppData.Random(4) + 1;
				if (judgeId1 >= judgeKindCount)
				{
					judgeId1 -= judgeKindCount;
				}
				if (judgeId2 >= judgeKindCount)
				{
					judgeId2 -= judgeKindCount;
				}
				if (judgeId3 >= judgeKindCount)
				{
					judgeId3 -= judgeKindCount;
				}
			}
			else if (dendouJudgeMax_ == 4)
			{
				judgeId1 = main.AppData.Random(judgeKindCount);
				judgeId2 = judgeId1 + main.AppData.Random(3) + 1;
				judgeId3 = judgeId2 + main.AppData.Random(3) + 1;
				judgeId4 = judgeId3 + main.AppData.Random(3) + 1;
				if (judgeId1 >= judgeKindCount)
				{
					judgeId1 -= judgeKindCount;
				}
				if (judgeId2 >= judgeKindCount)
				{
					judgeId2 -= judgeKindCount;
				}
				if (judgeId3 >= judgeKindCount)
				{
					judgeId3 -= judgeKindCount;
				}
				if (judgeId4 >= judgeKindCount)
				{
					judgeId4 -= judgeKindCount;
				}
			}
			else if (dendouJudgeMax_ == 5)
			{
				judgeId1 = main.AppData.Random(judgeKindCount);
				judgeId2 = judgeId1 + main.AppData.Random(2) + 1;
				judgeId3 = judgeId2 + main.AppData.Random(3) + 1;
				judgeId4 = judgeId3 + main.AppData.Random(2) + 1;
				judgeId5 = judgeId4 + main.AppData.Random(3) + 1;
				if (judgeId1 >= judgeKindCount)
				{
					judgeId1 -= judgeKindCount;
				}
				if (judgeId2 >= judgeKindCount)
				{
					judgeId2 -= judgeKindCount;
				}
				if (judgeId3 >= judgeKindCount)
				{
					judgeId3 -= judgeKindCount;
				}
				if (judgeId4 >= judgeKindCount)
				{
					judgeId4 -= judgeKindCount;
				}
				if (judgeId5 >= judgeKindCount)
				{
					judgeId5 -= judgeKindCount;
				}
			}
			if (judgeId1 != -1)
			{
				// The arrays reset above are replaced here with new arrays from SetdendouLike, and
				// only for the ids that were chosen.
				dendouJudge1_like = SetdendouLike(judgeId1);
			}
			if (judgeId2 != -1)
			{
				dendouJudge2_like = SetdendouLike(judgeId2);
			}
			if (judgeId3 != -1)
			{
				dendouJudge3_like = SetdendouLike(judgeId3);
			}
			if (judgeId4 != -1)
			{
				dendouJudge4_like = SetdendouLike(judgeId4);
			}
			if (judgeId5 != -1)
			{
				dendouJudge5_like = SetdendouLike(judgeId5);
			}
			dendouJudge1_id = judgeId1;
			dendouJudge2_id = judgeId2;
			dendouJudge3_id = judgeId3;
			dendouJudge4_id = judgeId4;
			dendouJudge5_id = judgeId5;
		}

		/// <summary>
		/// Builds four liked items for judge kind 0–11 from that kind's table of six entries. The
		/// first two indexes are consecutive, and each later index moves ahead by 1 or 2 plus a
		/// random offset. An unknown kind returns all -1.
		/// </summary>
		public int[] SetdendouLike(int kyakusouId)
		{
			int[] array = new int[4];
			for (int i = 0; i < 4; i++)
			{
				array[i] = -1;
			}
			int num = main.AppData.Random(6);
			int num2 = num + 1;
			int num3 = num2 + main.AppData.Random(2) + 1;
			int num4 = num3 + main.AppData.Random(2) + 1;
			// Each index wraps back by 6 once. For example, starting at 5 gives 6 → 0, and a third
			// index of up to 8 becomes 2.
			if (num >= 6)
			{
				num -= 6;
			}
			if (num2 >= 6)
			{
				num2 -= 6;
			}
			if (num3 >= 6)
			{
				num3 -= 6;
			}
			if (num4 >= 6)
			{
				num4 -= 6;
			}
			switch (kyakusouId)
			{
			case 0:
				SetLikeRet(array, dendou_10_m_like[num], dendou_10_m_like[num2], dendou_10_m_like[num3], dendou_10_m_like[num4]);
				break;
			case 1:
				SetLikeRet(array, dendou_10_f_like[num], dendou_10_f_like[num2], dendou_10_f_like[num3], dendou_10_f_like[num4]);
				break;
			case 2:
				SetLikeRet(array, dendou_20_m_like[num], dendou_20_m_like[num2], dendou_20_m_like[num3], dendou_20_m_like[num4]);
				break;
			case 3:
				SetLikeRet(array, dendou_20_f_like[num], dendou_20_f_like[num2], dendou_20_f_like[num3], dendou_20_f_like[num4]);
				break;
			case 4:
				SetLikeRet(array, dendou_30_m_like[num], dendou_30_m_like[num2], dendou_30_m_like[num3], dendou_30_m_like[num4]);
				break;
			case 5:
				SetLikeRet(array, dendou_30_f_like[num], dendou_30_f_like[num2], dendou_30_f_like[num3], dendou_30_f_like[num4]);
				break;
			case 6:
				SetLikeRet(array, dendou_40_m_like[num], dendou_40_m_like[num2], dendou_40_m_like[num3], dendou_40_m_like[num4]);
				break;
			case 7:
				SetLikeRet(array, dendou_40_f_like[num], dendou_40_f_like[num2], dendou_40_f_like[num3], dendou_40_f_like[num4]);
				break;
			case 8:
				SetLikeRet(array, dendou_50_m_like[num], dendou_50_m_like[num2], dendou_50_m_like[num3], dendou_50_m_like[num4]);
				break;
			case 9:
				SetLikeRet(array, dendou_50_f_like[num], dendou_50_f_like[num2], dendou_50_f_like[num3], dendou_50_f_like[num4]);
				break;
			case 10:
				SetLikeRet(array, dendou_60_m_like[num], dendou_60_m_like[num2], dendou_60_m_like[num3], dendou_60_m_like[num4]);
				break;
			case 11:
				SetLikeRet(array, dendou_60_f_like[num], dendou_60_f_like[num2], dendou_60_f_like[num3], dendou_60_f_like[num4]);
				break;
			}
			return array;
		}

		/// <summary>
		/// Writes a, b, c, d into slots 0–3 of likeRet, so the array must hold at least four
		/// entries.
		/// </summary>
		public void SetLikeRet(int[] likeRet, int a, int b, int c, int d)
		{
			likeRet[0] = a;
			likeRet[1] = b;
			likeRet[2] = c;
			likeRet[3] = d;
		}

		/// <summary>
		/// Removes materials marked used_ from the main, deco and sauce lists, and resets the four
		/// list cursors to 0 so they cannot point past the shortened lists.
		/// </summary>
		public void DeleteUsedMaterial()
		{
			listDishNow_ = 0;
			listDecoNow_ = 0;
			listMainNow_ = 0;
			listSauceNow_ = 0;
			// Walking backwards means each removal shifts only entries that have already been
			// checked.
			for (int usedMainIndex = GameForm.availMain_.Size() - 1; usedMainIndex >= 0; usedMainIndex--)
			{
				if (((Material)GameForm.availMain_.ElementAt(usedMainIndex)).used_)
				{
					GameForm.availMain_.RemoveElementAt(usedMainIndex);
				}
			}
			for (int usedDecoIndex = GameForm.availDeco_.Size() - 1; usedDecoIndex >= 0; usedDecoIndex--)
			{
				if (((Material)GameForm.availDeco_.ElementAt(usedDecoIndex)).used_)
				{
					GameForm.availDeco_.RemoveElementAt(usedDecoIndex);
				}
			}
			for (int usedSauceIndex = GameForm.availSauce_.Size() - 1; usedSauceIndex >= 0; usedSauceIndex--)
			{
				if (((Material)GameForm.availSauce_.ElementAt(usedSauceIndex)).used_)
				{
					GameForm.availSauce_.RemoveElementAt(usedSauceIndex);
				}
			}
		}

		/// <summary>
		/// Sets how many judges this challenge has; CulcAllDendouJudgeLike and the stage checks in
		/// UpdateDendouAll read it.
		/// </summary>
		public static void SetDendouRestJudge(int amount)
		{
			dendouJudgeMax_ = amount;
		}

		public void DrawDendouRestJudge(Graphics g)
		{
		}

		public void DrawDendouManzokuAmount(Graphics g)
		{
		}

		/// <summary>
		/// For each of the five judge slots in use, draws a marker and the character's head only
		/// for the slot that matches the current stage.
		/// </summary>
		public void DrawDendouJudgeOrder2(Graphics g)
		{
			int orderOffY = 16;
			for (int i = 0; i < 5; i++)
			{
				int orderJudgeId = 0;
				if (i == 0)
				{
					orderJudgeId = dendouJudge1_id;
				}
				else if (i == 1)
				{
					orderJudgeId = dendouJudge2_id;
				}
				else if (i == 2)
				{
					orderJudgeId = dendouJudge3_id;
				}
				else if (i == 3)
				{
					orderJudgeId = dendouJudge4_id;
				}
				else if (i == 4)
				{
					orderJudgeId = dendouJudge5_id;
				}
				if (orderJudgeId != -1)
				{
					if (i + 1 == dendouJudgeNowStage_)
					{
						AppData.resEffect_.DrawSeb(g, 159f, (float) (171 + orderOffY), 68, orderJudgeId);
					}
					orderJudgeId = GetCharacterFromDendouId(orderJudgeId);
					// The mapped character index from GetCharacterFromDendouId is used directly as
					// an index into GameForm.charas_.
					data.Character character = (data.Character) GameForm.charas_.ElementAt(orderJudgeId);
					if (i + 1 == dendouJudgeNowStage_)
					{
						character.DrawHead(g, 142, 196 + orderOffY, 2, false, 0);
					}
				}
			}
		}

		/// <summary>
		/// Maps judge kinds 0–11 through a fixed table and adds 20. Any other input gives 20.
		/// </summary>
		public int GetCharacterFromDendouId(int tempCharaId)
		{
			int num = 0;
			switch (tempCharaId)
			{
			case 0:
				num = 8;
				break;
			case 1:
				num = 43;
				break;
			case 2:
				num = 9;
				break;
			case 3:
				num = 37;
				break;
			case 4:
				num = 10;
				break;
			case 5:
				num = 31;
				break;
			case 6:
				num = 14;
				break;
			case 7:
				num = 38;
				break;
			case 8:
				num = 4;
				break;
			case 9:
				num = 42;
				break;
			case 10:
				num = 16;
				break;
			case 11:
				num = 41;
				break;
			}
			num += 20;
			return num;
		}

		public static void SetSurvivalMode(bool set)
		{
			dendouNowSurvival_ = set;
		}

		/// <summary>
		/// Draws the remaining survival seconds. When a material is pending, it also draws a white
		/// panel with the material's name, an icon for genre 1 or 2, and the seconds until it is
		/// added.
		/// </summary>
		public static void DrawSurvivalTime(Graphics g)
		{
			AppData.GetInstance().DrawNumImage(g, 58, (long) dendouSurvivalRestTime_, 80, 220, 4);
			if (nextMaterial.id_ != 0)
			{
				g.SetColor(254, 254, 254);
				g.FillRect((float) 128, (float) 222, (float) 109, (float) 15);
				string name = nextMaterial.name_;
				g.SetColor(0, 0, 0);
				g.DrawString(name, 149f, (float) 224);
				if (nextMaterial.genre_ == 1)
				{
					AppData.resBox_.DrawSeb(g, 133f, (float) 226, 1, 1);
				}
				if (nextMaterial.genre_ == 2)
				{
					AppData.resBox_.DrawSeb(g, 133f, (float) 226, 1, 2);
				}
				AppData.resCom_.DrawSeb(g, 126f, (float) 216, 155, 1);
				AppData.GetInstance().DrawNumImage(g, 58, (long) nextMaterialAddTime_, 234, 225, 4);
			}
		}

		/// <summary>
		/// In mode 2, draws a bar for the 20-second material period. For example, with 5 seconds
		/// left, (20 - 5) * 100 / 20 = 75%, which fills 104 * 75 / 100 = 78 pixels. The bar uses
		/// two tones of green.
		/// </summary>
		public void DrawNextMaterial(Graphics g)
		{
			if (mode_ != 2)
			{
				return;
			}
			int timerLeft = 130;
			int timerTop = 242;
			int timerWidth = 106;
			int timerHeight = 4;
			int passedPercent = (20 - nextMaterialAddTime_) * 100 / 20;
			g.SetColor(0, 0, 0);
			g.FillRect((float) timerLeft, (float) timerTop, (float) timerWidth, (float) timerHeight);
			int timerFill = (timerWidth - 2) * passedPercent / 100;
			g.SetColor(110, 245, 142);
			g.FillRect((float) (timerLeft + 1), (float) (timerTop + 1), (float) timerFill, (float) (timerHeight - 2));
			g.SetColor(43, 171, 98);
			g.FillRect((float) (timerLeft + 1), (float) (timerTop + 2), (float) timerFill, (float) (timerHeight - 3));
		}

		/// <summary>
		/// Draws a vertical preview of the gauge: a fill for points already landed, a marker for
		/// all points, and lines for full and for the border. It is skipped in mode 0, while the
		/// curtain is not fully open, or during the eating wait.
		/// </summary>
		public void DrawManzokuYosou(Graphics g)
		{
			bool hideMarks = false;
			if (mode_ == 0)
			{
				return;
			}
			if (!CheckNunoFullOpen())
			{
				return;
			}
			if (dendou_eat_wait)
			{
				return;
			}
			if (dontShowTiyokoMessage_ > 0)
			{
				hideMarks = true;
			}
			int originX = g.GetOriginX();
			int originY = g.GetOriginY();
			// Shifts the origin down 16 pixels for this bar; it is restored at the end.
			g.SetOrigin((float) originX, (float) (originY + 16));
			int yosouLeft = 1;
			int yosouTop = 44;
			int yosouWidth = 4;
			int yosouHeight = 123;
			// Points are turned into a percentage of 396. For example, 198 points gives 50%, which
			// fills 121 * 50 / 100 = 60 pixels. Only the landed value is clamped to 0–100.
			int landedPercent = D_Chara_1.GetAllDendouSaitenPoint(true) * 100 / 396;
			int allPercent = D_Chara_1.GetAllDendouSaitenPoint(false) * 100 / 396;
			if (landedPercent <= 0)
			{
				landedPercent = 0;
			}
			if (landedPercent >= 100)
			{
				landedPercent = 100;
			}
			g.SetColor(47, 31, 23);
			g.FillRect((float) yosouLeft, (float) yosouTop, (float) yosouWidth, (float) yosouHeight);
			int landedFill = (yosouHeight - 2) * landedPercent / 100;
			int allFill = (yosouHeight - 2) * allPercent / 100;
			// With fewer than two materials emitted, both fills are drawn as empty.
			if (Sweets.GetInstance().GetEmittedMaterialAmount() < 2)
			{
				landedFill = 0;
				allFill = 0;
			}
			g.SetColor(255, 225, 125);
			g.FillRect((float) (yosouLeft + 1), (float) (yosouTop + yosouHeight - landedFill - 1), (float) 2, (float) landedFill);
			g.SetColor(255, 180, 35);
			g.FillRect((float) (yosouLeft + 2), (float) (yosouTop + yosouHeight - landedFill - 1), (float) 1, (float) landedFill);
			int fullPercent = 100;
			int borderPercent = dendouNowBorder_ * 100 / 396;
			int fullLineY = yosouTop + yosouHeight - (yosouHeight - 2) * fullPercent / 100;
			// For example, a border of 297 gives 75%, so the line sits at 44 + 123 - 121 * 75 /
			// 100 = 77.
			int borderLineY = yosouTop + yosouHeight - (yosouHeight - 2) * borderPercent / 100;
			g.SetColor(255, 130, 87);
			g.DrawLine((float) yosouLeft, (float) fullLineY, (float) (yosouLeft + yosouWidth - 1), (float) fullLineY, 1f);
			if (!hideMarks)
			{
				AppData.resCom_.DrawSeb(g, (float) (yosouLeft + 5), (float) (fullLineY - 4 - 2), 276, 0);
			}
			g.SetColor(97, 245, 65);
			g.DrawLine((float) yosouLeft, (float) borderLineY, (float) (yosouLeft + yosouWidth - 1), (float) borderLineY, 1f);
			if (!hideMarks)
			{
				AppData.resCom_.DrawSeb(g, (float) (yosouLeft + 5), (float) (borderLineY - 4 - 2), 276, 1);
			}
			if (!hideMarks)
			{
				// The all-points marker moves one pixel sideways every 10 frames.
				AppData.resCom_.DrawSeb(g, (float) (yosouLeft + 4 + frame_ / 10 % 2), (float) (yosouTop + yosouHeight - allFill - 7), 276, 2);
			}
			g.SetOrigin((float) originX, (float) originY);
		}

		/// <summary>
		/// Runs the survival clock only while scoring is stopped, no eating wait is active and the
		/// curtain is fully open, so time does not pass during those phases.
		/// </summary>
		public void UpdateSurvivalMode()
		{
			if (dendouSaitenFrame_ != -1)
			{
				return;
			}
			if (dendou_eat_wait)
			{
				return;
			}
			if (!CheckNunoFullOpen())
			{
				return;
			}
			DendouRealTimeProcess();
		}

		/// <summary>
		/// Starts survival with 20 seconds until the next material and 120 seconds of rest time.
		/// The reserve flag is true only around SetAllNeedMaterial.
		/// </summary>
		public static void DendouSurvivalInit()
		{
			nextMaterialAddTime_ = 20;
			dendouSurvivalRestTime_ = 120;
			dendouManzokuAmount_ = 0;
			GameForm.nowAddMaterialToReserv_ = true;
			GameForm.denSimpleNeed_ = 1;
			GameForm.SetAllNeedMaterial();
			GameForm.nowAddMaterialToReserv_ = false;
		}

		/// <summary>
		/// Turns wall-clock time into whole seconds. realTime_ of 0 means no baseline has been
		/// taken yet.
		/// </summary>
		public void DendouRealTimeProcess()
		{
			try
			{
				if (realTime_ == 0L)
				{
					realTime_ = JSystem.CurrentTimeMillis();
				}
				int passedSeconds = (int) (JSystem.CurrentTimeMillis() - realTime_) / 1000;
				// A gap of 10 seconds or more resets the baseline and counts nothing, so long
				// pauses do not use up time.
				if (10 <= passedSeconds)
				{
					realTime_ = JSystem.CurrentTimeMillis();
					passedSeconds = 0;
				}
				else
				{
					// With less than a second passed, the baseline is kept so that time builds up
					// until a full second has passed. After that, the baseline moves to now and
					// any leftover fraction is dropped.
					if (0 >= passedSeconds)
					{
						return;
					}
					realTime_ = JSystem.CurrentTimeMillis();
					if (dendouSurvivalRestTime_ > 0)
					{
						dendouSurvivalRestTime_ -= passedSeconds;
						if (dendouSurvivalRestTime_ <= 0)
						{
						}
					}
					// When the timer reaches 0 or below, the pending material is copied into the
					// deco list (genre 1) or the sauce list (genre 2) and cleared. GameForm then
					// picks the next material and the timer restarts at 20.
					if (nextMaterialAddTime_ <= 0)
					{
						return;
					}
					nextMaterialAddTime_ -= passedSeconds;
					if (nextMaterialAddTime_ > 0)
					{
						return;
					}
					if (nextMaterial.id_ != 0)
					{
						Material material = new Material();
						nextMaterial.CopyMaterial(material);
						if (nextMaterial.genre_ == 1)
						{
							GameForm.availDeco_.AddElement(material);
						}
						else if (nextMaterial.genre_ == 2)
						{
							GameForm.availSauce_.AddElement(material);
						}
						nextMaterial.id_ = 0;
					}
					GameForm.GetDendouSurvivalAddMaterialId();
					nextMaterialAddTime_ = 20;
				}
			}
			catch (System.Exception ex)
			{
				// Any exception is logged and the frame continues.
				Log.Info(ex);
			}
		}
	}
}
