/*
 * Draws the contest selection window. It collects every contest whose level in
 * GameForm.availConcours_ is 1 to 4 into a packed list, picks the entry at index page_, and draws
 * that contest's name, level, judge plates, judges, caption and entry fee. It writes the contest
 * id and level into GameForm.nowConcourId_ and nowConcourLv_. Later steps here read those fields,
 * and they stay set after the call. Much of the animation steps with frame_, and the method
 * registers touch regions for the apply button and, when more than one contest is available, the
 * page arrows.
 */
namespace form
{
	using kairo.unity.ui;
	using main;
	using UnityEngine;
	using java.lang;
	public	partial	class	SubForm	:	MyFormBase, java.lang.JRunnable {

		/// <summary>
		/// page_ must already hold the page to show. The GameForm statics it writes take the values
		/// of the shown page on every call.
		/// </summary>
		public	void	DrawConcours(	kairo.unity.ui.Graphics	g	) {
			// Adds 24 pixels to the window height. Positions subtract fullAr/2 (12) near the top
			// or add it near the bottom, so the extra space is split evenly; e.g. the box runs
			// from y 66 with height 211.
			int	fullAr	=	24;

			// ウィンドウ
			if (GameForm.GetAvailableConcoursAmount(	)	>	1	) {
				// The current page is shown one-based, so page_ 0 of 3 contests reads 1/3. Both
				// numbers go to LT as one tab-joined argument for the <0>/<1> template.
				apdat_.DrawWindow(	g,	220,	180+fullAr,	10,	LT(	"コンクール <0>/<1>",	(page_+1)+	"\t"	+	GameForm.GetAvailableConcoursAmount(	)	)	);
			} else {
				apdat_.DrawWindow(	g,	220,	180+fullAr,	10,	"コンクール"	);
			}
			// 枠
			apdat_.DrawBox(	g,	18,	78-fullAr/2,	220,	199+fullAr-	fullAr/2	);
			// 文字色初期化
			g.SetColor(	22,	22,	22	);
			// イベント番号をコンクール毎に正規化
			int[]	concourBuff	=	new	int	[	24	];
			int[]	concourLv	=	new	int	[	24	];
			// Both arrays start zero-filled. Slots past the number of available contests keep 0,
			// so a page beyond that count resolves to contest 0.
			for (int	i	=	0;	i	<	24;	i++) {
				concourBuff[	i	]	=	0;
				concourLv	[	i	]	=	0;
			}
			int	concourCnt	=	0;
			// Packs the available contests in ascending index order. For example, levels
			// {0,2,0,4,...} give concourBuff {1,3,...} and concourLv {2,4,...}.
			for (int	i	=	0;	i	<	24;	i++) {
				if (GameForm.availConcours_[	i	]	>	0	&&	GameForm.availConcours_[	i	]	<=	4	) {
					concourBuff[	concourCnt	]	=	i;
					concourLv[	concourCnt	]	=	GameForm.availConcours_[	i	];
					concourCnt++;
				}
			}
			// キャラクタ
			int[]	conChar	=	new	int	[	3	];
			// These defaults survive when page_ is outside 0 to 23: an empty caption, contest id 0
			// and judges taken from an all-zero array.
			int	needAppearance	=	0;
			int	needTaste		=	0;
			int	needFlavor		=	0;
			string	text	=	string.Empty;
			int	nowConcourNo	=	0;
			int	nowConcourLv	=	0;
			int	nConcourId		=	0;
			for (int	i	=	0;	i	<	24;	i++) {
				// Only the iteration whose index equals page_ does any work, so this loop is in
				// effect a lookup of concourBuff[page_].
				if (page_	==	i	) {
					nowConcourNo	=	concourBuff[	i	];
					nowConcourLv	=	GameForm.availConcours_[	nowConcourNo	];
					// The shared statics are set before anything is drawn, because the branches
					// below test GameForm.nowConcourId_ and nowConcourLv_ rather than the locals.
					GameForm.nowConcourId_	=	nowConcourNo;
					GameForm.nowConcourLv_	=	nowConcourLv;
					var	__concour	=	new	data.Concours(	nowConcourNo	,	nowConcourLv	);
					needAppearance	=	__concour.needAppearance_;
					needTaste	=	__concour.needTaste_;
					needFlavor	=	__concour.needFlavor_;
					text		=	__concour.caption_;
					g.DrawString(	data.Concours.GetName(	concourBuff[	i	]	),	120,	63-fullAr/2,	2	);

					// Level 4 counts as completed. The fee section at the end shows the completed
					// label for it, and this level sprite is skipped.
					if (	GameForm.nowConcourLv_	<=	3	) {
						AppData.resCom_.DrawSeb(	g,	175,	65-fullAr/2,	155,	0	);
						AppData.GetInstance(	).DrawNumImage(	g,	120,	nowConcourLv,	216,	64-fullAr/2,	4	);
					}//コンクールの戦績表示

					conChar	=	data.Concours.GetConcoursHuman(	concourBuff[	i	]	);

					nConcourId	=	concourBuff[	i	];

					if (	GameForm.CheckNewConcourId(	concourBuff[	i	]	)	) {
						// Toggles between 0 and 1 every 10 frames, so the new-contest marker bobs
						// by one pixel.
						int	newHatenaDy	=	((	frame_	/	10)	%	2)	;
						AppData.resCom_.DrawSeb(	g,	15,	61	+	newHatenaDy-fullAr/2,	148,	0	);
					}
					// Runs for the shown contest whether or not it was marked new.
					SetDeleteNewBufConcour(	concourBuff[	i	]	);

					// 報酬
					if (	GameForm.nowConcourLv_	<=	3	) {
						__concour.DrawRewardInfo(	g	);
					}

					int	conAppearance	=	__concour.needAppearance_;
					int	conTaste	=	__concour.needTaste_;
					int	conFlavor	=	__concour.needFlavor_;
					//審査員をDrawで順番が混在してるのでこんなふうにしておく
					int	chatenaDy	=	0;
					// For contest ids 18 and up, chatenaDy steps through 0, 7 and 14, advancing
					// every 3 frames for a 9-frame cycle.
					if (	GameForm.nowConcourId_	>=	18	) {
						//審査皿背景を動かす
						if (	(	frame_	/	3	)	%	3	==	0	) {
							chatenaDy	=	0;
						}
						if (	(	frame_	/	3	)	%	3	==	1	) {
							chatenaDy	=	7;
						}
						if (	(	frame_	/	3	)	%	3	==	2	) {
							chatenaDy	=	14;
						}
					}
					//審査員の識別子を難易度によって大まかに分けて何とか管理しよう
					int	__typeAppearance	=	needAppearance	/	100;
					int	__typeTaste			=	needTaste	/	100;
					int	__typeFlavor		=	needFlavor	/	100;
					//見た目
					if (	conAppearance	<=	80	) {
						// Buckets each requirement into 1 to 5: up to 80 gives 1, up to 160 gives
						// 2, up to 480 gives 3, up to 750 gives 4, and anything above gives 5;
						// e.g. 200 gives 3. The division by 100 above is overwritten in every
						// branch.
						__typeAppearance	=	1;
					} else if (	conAppearance	<=	160	) {
						__typeAppearance	=	2;
					} else if (	conAppearance	<=	480	) {
						__typeAppearance	=	3;
					}else if (	conAppearance	<=	750	) {
						__typeAppearance	=	4;
					} else {
						__typeAppearance	=	5;
					}
					//味
					if (	conTaste	<=	80	) {
						__typeTaste	=	1;
					} else if (	conTaste	<=	160	) {
						__typeTaste	=	2;
					} else if (	conTaste	<=	480	) {
						__typeTaste	=	3;
					}else if (	conTaste	<=	750	) {
						__typeTaste	=	4;
					} else {
						__typeTaste	=	5;
					}
					//風味
					if (	conFlavor	<=	80	) {
						__typeFlavor	=	1;
					} else if (	conFlavor	<=	160	) {
						__typeFlavor	=	2;
					} else if (	conFlavor	<=	480	) {
						__typeFlavor	=	3;
					}else if (	conFlavor	<=	750	) {
						__typeFlavor	=	4;
					} else {
						__typeFlavor	=	5;
					}
					// Contests 2, 3 and 4 raise the flavor, taste or appearance bucket by one. The
					// clamps below keep the result at most 5, so 800 becomes 5+1 and is cut back
					// to 5.
					if	(	GameForm.nowConcourId_	==	2	)	{		__typeFlavor	=	__typeFlavor+1;	}//風味重視で数値底上げ
					if	(	GameForm.nowConcourId_	==	3	)	{	__typeTaste	=	__typeTaste+1;		}//味重視で数値底上げ
					if	(	GameForm.nowConcourId_	==	4	)	{	__typeAppearance	=	__typeAppearance+1;	}//見た目重視で数値底上げ
					if	(	__typeAppearance	>	5	)	{	__typeAppearance	=	5;	}
					if	(	__typeTaste			>	5	)	{	__typeTaste			=	5;	}
					if	(	__typeFlavor		>	5	)	{	__typeFlavor		=	5;	}
					//コンクール情報
					if (	GameForm.nowConcourLv_	<=	3	) {
						//見た目
						if	(	GameForm.nowConcourId_	==	16 && GameForm.nowConcourLv_ == 3 ){	__typeAppearance	=	6	;	}
						// For contest 16 at level 3 and for contests 17 to 23, the bucket is
						// replaced by a fixed frame index from 6 to 16 chosen by contest and
						// level, so the requirement values no longer matter there.
						if (	GameForm.nowConcourId_	==	17	)	{
							if (	GameForm.nowConcourLv_	==	1	)	{	__typeAppearance = 7;	}
							if (	GameForm.nowConcourLv_	==	2	)	{	__typeAppearance = 7;	}
							if (	GameForm.nowConcourLv_	==	3	)	{	__typeAppearance = 8;	}
						}
						if (	GameForm.nowConcourId_	==	18	)	{
							if (	GameForm.nowConcourLv_	==	1	)	{	__typeAppearance = 9;	}
							if (	GameForm.nowConcourLv_	==	2	)	{	__typeAppearance = 9;	}
							if (	GameForm.nowConcourLv_	==	3	)	{	__typeAppearance = 10;	}
						}
						if (	GameForm.nowConcourId_	==	19	)	{
							if (	GameForm.nowConcourLv_	==	1	)	{	__typeAppearance = 9;	}
							if (	GameForm.nowConcourLv_	==	2	)	{	__typeAppearance = 9;	}
							if (	GameForm.nowConcourLv_	==	3	)	{	__typeAppearance = 10;	}
						}
						if (	GameForm.nowConcourId_	==	20	)	{
							if (	GameForm.nowConcourLv_	==	1	)	{	__typeAppearance = 11;	}
							if (	GameForm.nowConcourLv_	==	2	)	{	__typeAppearance = 12;	}
							if (	GameForm.nowConcourLv_	==	3	)	{	__typeAppearance = 13;	}
						}
						if (	GameForm.nowConcourId_	==	21	)	{
							if (	GameForm.nowConcourLv_	==	1	)	{	__typeAppearance = 11;	}
							if (	GameForm.nowConcourLv_	==	2	)	{	__typeAppearance = 12;	}
							if (	GameForm.nowConcourLv_	==	3	)	{	__typeAppearance = 13;	}
						}
						if (	GameForm.nowConcourId_	==	22	)	{
							if (	GameForm.nowConcourLv_	==	1	)	{	__typeAppearance = 14;	}
							if (	GameForm.nowConcourLv_	==	2	)	{	__typeAppearance = 15;	}
							if (	GameForm.nowConcourLv_	==	3	)	{	__typeAppearance = 16;	}
						}
						if (	GameForm.nowConcourId_	==	23	)	{
							if (	GameForm.nowConcourLv_	==	1	)	{	__typeAppearance = 15;	}
							if (	GameForm.nowConcourLv_	==	2	)	{	__typeAppearance = 15;	}
							if (	GameForm.nowConcourLv_	==	3	)	{	__typeAppearance = 16;	}
						}

						//審査皿
						if (	GameForm.nowConcourId_	>=	23	)	{
							//炎演出
							AppData.resCom_.DrawSeb(	g,	22,	135+fullAr/2,	315,	(frame_	/	4	)	%	3	);
							//審査皿
							AppData.resCom_.DrawSeb(	g,	22,	135+fullAr/2,	316,	0	);
							// The frame is (frame_/3)%3 + lv*3-3, giving each level its own
							// 3-frame loop: level 1 uses 0 to 2, level 2 uses 3 to 5 and level 3
							// uses 6 to 8.
							AppData.resCom_.DrawSeb(	g,	22,	135+fullAr/2,	318,	(frame_	/	3	)	%	3	+nowConcourLv*3-3);
						}else	if	(	GameForm.nowConcourId_	>=	18	)	{
							//炎演出
							AppData.resCom_.DrawSeb(	g,	22,	135+fullAr/2,	315,	(frame_	/	4	)	%	3	);
							//審査皿
							AppData.resCom_.DrawSeb(	g,	22,	135+fullAr/2,	316,	0	);
							//見た目
							AppData.resCom_.DrawSeb(	g,	22,	135+fullAr/2,	317,	__typeAppearance-8	);
						} else {
							//見た目
							AppData.resCom_.DrawSeb(	g,	22,	135+fullAr/2,	137,	__typeAppearance+chatenaDy	);
						}

						//味
						if (	GameForm.nowConcourId_	==	16 && GameForm.nowConcourLv_ == 3	)	{	__typeTaste	=	6	;	}
						if (	GameForm.nowConcourId_	==	17	)	{
							if (	GameForm.nowConcourLv_	==	1	)	{	__typeTaste = 7;	}
							if (	GameForm.nowConcourLv_	==	2	)	{	__typeTaste = 7;	}
							if (	GameForm.nowConcourLv_	==	3	)	{	__typeTaste = 8;	}
						}
						if (	GameForm.nowConcourId_	==	18	)	{
							if (	GameForm.nowConcourLv_	==	1	)	{	__typeTaste = 9;	}
							if (	GameForm.nowConcourLv_	==	2	)	{	__typeTaste = 9;	}
							if (	GameForm.nowConcourLv_	==	3	)	{	__typeTaste = 10;	}
						}
						if (	GameForm.nowConcourId_	==	19	)	{
							if (	GameForm.nowConcourLv_	==	1	)	{	__typeTaste = 9;	}
							if (	GameForm.nowConcourLv_	==	2	)	{	__typeTaste = 9;	}
							if (	GameForm.nowConcourLv_	==	3	)	{	__typeTaste = 10;	}
						}
						if (	GameForm.nowConcourId_	==	20	)	{
							if (	GameForm.nowConcourLv_	==	1	)	{	__typeTaste = 11;	}
							if (	GameForm.nowConcourLv_	==	2	)	{	__typeTaste = 12;	}
							if (	GameForm.nowConcourLv_	==	3	)	{	__typeTaste = 13;	}
						}
						if (	GameForm.nowConcourId_	==	21	)	{
							if (	GameForm.nowConcourLv_	==	1	)	{	__typeTaste = 11;	}
							if (	GameForm.nowConcourLv_	==	2	)	{	__typeTaste = 12;	}
							if (	GameForm.nowConcourLv_	==	3	)	{	__typeTaste = 13;	}
						}
						if (	GameForm.nowConcourId_	==	22	)	{
							if (	GameForm.nowConcourLv_	==	1	)	{	__typeTaste = 14;	}
							if (	GameForm.nowConcourLv_	==	2	)	{	__typeTaste = 15;	}
							if (	GameForm.nowConcourLv_	==	3	)	{	__typeTaste = 16;	}
						}
						if (	GameForm.nowConcourId_	==	23	)	{
							if (	GameForm.nowConcourLv_	==	1	)	{	__typeTaste = 15;	}
							if (	GameForm.nowConcourLv_	==	2	)	{	__typeTaste = 15;	}
							if (	GameForm.nowConcourLv_	==	3	)	{	__typeTaste = 16;	}
						}
						//審査皿
						if (	GameForm.nowConcourId_	>=	23	)	{
							//炎演出
							AppData.resCom_.DrawSeb(	g,	88,	135+fullAr/2,	315,	(frame_	/	4	)	%	3	);
							//審査皿
							AppData.resCom_.DrawSeb(	g,	88,	135+fullAr/2,	316,	0	);
							AppData.resCom_.DrawSeb(	g,	88,	135+fullAr/2,	318,	(frame_	/	3	)	%	3	+nowConcourLv*3-3);
						} else if	(	GameForm.nowConcourId_	>=	18	)	{
							//炎演出
							AppData.resCom_.DrawSeb(	g,	88,	135+fullAr/2,	315,	(frame_	/	4	)	%	3	);
							//審査皿
							AppData.resCom_.DrawSeb(	g,	88,	135+fullAr/2,	316,	1	);
							// Sprite 317 takes the index minus 8. Contests 18 and 19 at level 3
							// (index 10) give frame 2, and contests 22 and 23 at level 3 (index
							// 16) give frame 8. In this branch plate 316 uses frame 0, 1 or 2 per
							// column, while ids 23 and up always use frame 0.
							AppData.resCom_.DrawSeb(	g,	88,	135+fullAr/2,	317,	__typeTaste-8	);
						} else {
							//味
							AppData.resCom_.DrawSeb(	g,	88,	135+fullAr/2,	138,	__typeTaste+chatenaDy	);
						}

						//風味
						if (	GameForm.nowConcourId_	==	16 && GameForm.nowConcourLv_ == 3	)	{	__typeFlavor	=	6	;	}
						if (	GameForm.nowConcourId_	==	17	)	{
							if (	GameForm.nowConcourLv_	==	1	)	{	__typeFlavor = 7;	}
							if (	GameForm.nowConcourLv_	==	2	)	{	__typeFlavor = 7;	}
							if (	GameForm.nowConcourLv_	==	3	)	{	__typeFlavor = 8;	}
						}
						if (	GameForm.nowConcourId_	==	18	)	{
							if (	GameForm.nowConcourLv_	==	1	)	{	__typeFlavor = 9;	}
							if (	GameForm.nowConcourLv_	==	2	)	{	__typeFlavor = 9;	}
							if (	GameForm.nowConcourLv_	==	3	)	{	__typeFlavor = 10;	}
						}
						if (	GameForm.nowConcourId_	==	19	)	{
							if (	GameForm.nowConcourLv_	==	1	)	{	__typeFlavor = 9;	}
							if (	GameForm.nowConcourLv_	==	2	)	{	__typeFlavor = 9;	}
							if (	GameForm.nowConcourLv_	==	3	)	{	__typeFlavor = 10;	}
						}
						if (	GameForm.nowConcourId_	==	20	)	{
							if (	GameForm.nowConcourLv_	==	1	)	{	__typeFlavor = 11;	}
							if (	GameForm.nowConcourLv_	==	2	)	{	__typeFlavor = 12;	}
							if (	GameForm.nowConcourLv_	==	3	)	{	__typeFlavor = 13;	}
						}
						if (	GameForm.nowConcourId_	==	21	)	{
							if (	GameForm.nowConcourLv_	==	1	)	{	__typeFlavor = 11;	}
							if (	GameForm.nowConcourLv_	==	2	)	{	__typeFlavor = 12;	}
							if (	GameForm.nowConcourLv_	==	3	)	{	__typeFlavor = 13;	}
						}
						if (	GameForm.nowConcourId_	==	22	)	{
							if (	GameForm.nowConcourLv_	==	1	)	{	__typeFlavor = 14;	}
							if (	GameForm.nowConcourLv_	==	2	)	{	__typeFlavor = 15;	}
							if (	GameForm.nowConcourLv_	==	3	)	{	__typeFlavor = 16;	}
						}
						if (	GameForm.nowConcourId_	==	23	)	{
							if (	GameForm.nowConcourLv_	==	1	)	{	__typeFlavor = 15;	}
							if (	GameForm.nowConcourLv_	==	2	)	{	__typeFlavor = 15;	}
							if (	GameForm.nowConcourLv_	==	3	)	{	__typeFlavor = 16;	}
						}
						//審査皿
						if (	GameForm.nowConcourId_	>=	23	)	{
							//炎演出
							AppData.resCom_.DrawSeb(	g,	154,	135+fullAr/2,	315,	(frame_	/	4	)	%	3	);
							//審査皿
							AppData.resCom_.DrawSeb(	g,	154,	135+fullAr/2,	316,	0	);
							// The appearance, taste and flavor plates sit in columns at x 22, 88
							// and 154, 66 pixels apart, all on the same row.
							AppData.resCom_.DrawSeb(	g,	154,	135+fullAr/2,	318,	(frame_	/	3	)	%	3	+nowConcourLv*3-3);
						} else if	(	GameForm.nowConcourId_	>=	18	)	{
							//炎演出
							AppData.resCom_.DrawSeb(	g,	154,	135+fullAr/2,	315,	(frame_	/	4	)	%	3	);
							//審査皿
							AppData.resCom_.DrawSeb(	g,	154,	135+fullAr/2,	316,	2	);
							AppData.resCom_.DrawSeb(	g,	154,	135+fullAr/2,	317,	__typeFlavor-8	);
						} else {
							//風味
							AppData.resCom_.DrawSeb(	g,	154,	135+fullAr/2,	139,	__typeFlavor+chatenaDy	);
						}
					}
					//コンクールご褒美
					DrawConcourTrofee(	g,	GameForm.nowConcourLv_	);
					// Completed contests also get an effect sprite from resEffect_, on top of the
					// three trophies drawn by DrawConcourTrofee.
					if (	GameForm.nowConcourLv_	==	4	)	{
						AppData.resEffect_.DrawSeb(	g,	59,	121+fullAr/2,	74,	0	);
					}
				}
			}

			int	hand	=	4;
			// Clips to a 120 by 48 area at y 72 to crop the sprite below. ClearClip must follow,
			// or everything drawn afterward would be cut to this area.
			g.SetClip(	60,	80+hand-fullAr/2,	120,	48	);
			// nConcourId is the contest id captured in the loop above, or 0 if no page matched.
			if (	nConcourId	>=	18) {
				AppData.resCom_.DrawSeb( g, 60, 80 + hand-fullAr/2, SAMPLING_END_FRAME );
			} else {
				AppData.resCom_.DrawSeb( g, 60, 80 + hand-fullAr/2, 174 );
			}
			g.ClearClip(	);

			int	dx	=	3;
			int	ax	=	0;
			int	ay	=	0;
			// 審査員
			data.Character	__character	=	new	data.Character(	conChar[	0	]	);
			// Each judge is built from conChar, passed to ChangeJudgeGraphic with its slot 1, 2 or
			// 3 plus the contest id and level, and drawn at x 94, 121 and 148.
			ChangeJudgeGraphic(	__character	,	nConcourId	,	1	, GameForm.nowConcourLv_)	;
			__character.Draw(	g,	90+dx+1	+	ax,	116+hand	+	ay	-	fullAr/2	);
			__character	=	new	data.Character(	conChar	[	1	]	);
			ChangeJudgeGraphic(	__character	,	nConcourId	,	2	, GameForm.nowConcourLv_)	;
			__character.Draw(	g,	118+dx	+	ax,	116+hand	+	ay	-	fullAr/2	);

			__character	=	new	data.Character(	conChar[	2	]	);
			ChangeJudgeGraphic(	__character	,	nConcourId	,	3	, GameForm.nowConcourLv_)	;
			__character.Draw(	g,	146+dx-1	+	ax,	116+hand	+	ay	-	fullAr/2	);

			g.DrawString(	text,	120,	181+fullAr/2-4,	2	);

			if (	GameForm.nowConcourLv_	<=	3	) {
				// The fee is looked up from the statics set in the loop, not from the locals.
				int	conExpense	=	data.Concours.GetExpense(	GameForm.nowConcourId_,	GameForm.nowConcourLv_	)	;
				//
				string	expense	=	AppData.CommaSeparate(	conExpense	);
				expense	=	LT(	"<0>で応募する",	expense	+	apdat_.GetCurrncy(	)	);
				kairo.unity.ui.Font	font	=	g.GetFont(	null	);
				int	width	=	font.StringWidth(	expense	);
				//週間ボーナス中は半額
				if	(	AppData.WeeklyBonusNow(	0	)	)	{
					// During the weekly bonus, the width is measured on the halved-price string so
					// the highlight box fits the text actually drawn. The halving is integer
					// division, so 1,501 becomes 750.
					width	=	font.StringWidth(	LT(	"<0>で応募する",	AppData.CommaSeparate(	conExpense	/	2	)	+	apdat_.GetCurrncy(	)	)	);
				}
				g.SetColor(	AppData.COLOR_SELECT_FILL	);
				// The highlight box is centered on x 120 with 4 pixels of padding on each side; a
				// text width of 60 gives a box at x 86 that is 68 wide.
				g.FillRect(	(	120	-	width/2	-	4	),	201+fullAr/2,	width	+	8,	15	);
				g.SetColor( AppData.COLOR_TEXT_BLACK );
				if	(	AppData.WeeklyBonusNow(	0	)	)	{
					string conExpense2	=	AppData.CommaSeparate(	conExpense	/	2	)	;
					GameForm.DrawYoubiInfo2(	g	,	57	,	(181	+	fullAr/2	+	7)	+	((frame_/	10)	%	2)	,	2	);
					// The halved price is wrapped in a colour markup tag, which is why DrawString2
					// is used here instead of DrawString.
					g.DrawString2(	LT( "<0>で応募する", "<co=8b15f0>" + conExpense2 + "</co>" + apdat_.GetCurrncy( ) )	,	120,	203+fullAr/2,	2	);
				} else {
					g.SetColor( AppData.COLOR_TEXT_BLACK );
					g.DrawString(	expense															,	120,	203+fullAr/2,	2	);
				}
				//
				AppData.resCom_.seb[	6	].Draw(	g,	120+width/2+9,	208+fullAr/2,	AppData.resCom_.img,	-1	);
			} else {
				g.SetColor( AppData.COLOR_TEXT_BLACK );
				// Level 4 shows the completed label and no fee or fee icon.
				g.DrawString(	"制覇済のコンクール",	120	,	203+fullAr/2										,	2	);
			}

			int	__sw	=	40;
			int	__sh	=	30;
			// Touch id 2 covers an 80 by 30 area centered at (120, 221), so its top edge is at y
			// 206.
			surface.GameView	.AddTouch(	g,	2,	120	-	__sw,	209-__sh/2+fullAr/2,	__sw*2,	__sh	);
			//キャンセル
			AppData.resCom_.DrawSeb(	g,	77,	110+hand-fullAr/2,	132						);
			if (	GameForm.GetAvailableConcoursAmount(	)	>	1	) {
				// Both arrows use touch id 1. They drift outward by frame_%20/5, which is 0 to 3
				// pixels over a 20-frame cycle.
				surface.GameView	.AddTouch(	g,	1,	120	-	ARROR_WIDTH-6-frame_%20/5,	47-	fullAr/2,	AppData.resCom_.seb[	16	],	3,	16	);
				surface.GameView	.AddTouch(	g,	1,	120	+	ARROR_WIDTH+3+frame_%20/5,	47-	fullAr/2,	AppData.resCom_.seb[	16	],	2,	18	);
			}
			return;
		}

		/// <summary>
		/// コンクール報酬
		/// </summary>
		/// <param name="g"></param>
		/// <param name="lv"></param>
		public	void	DrawConcourTrofee(	kairo.unity.ui.Graphics	g	,	int	lv	) {
			// Trophies are cumulative. Level 4 draws frames 2, 1 and 0 at x 41, 27 and 16; level 3
			// draws frames 1 and 0; level 2 draws only frame 0; lower levels draw nothing. Higher
			// trophies are drawn first, so lower ones overlap them.
			int	lv2TrophyX	=	16;
			int	lv3TrophyX	=	27;
			int	lv4TrophyX	=	41;
			int	trophyY	=	49;
			if	(	lv	>=	4	)	{
				AppData.resCom_.DrawSeb(	g,	lv4TrophyX,	trophyY,	154	,	2	);
			}
			if	(	lv	>=	3	)	{
				AppData.resCom_.DrawSeb(	g,	lv3TrophyX,	trophyY,	154	,	1	);
			}
			if	(	lv	>=	2	)	{
				AppData.resCom_.DrawSeb(	g,	lv2TrophyX,	trophyY,	154	,	0	);
			}
		}
	}
}
