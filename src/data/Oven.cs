/*
 * Runs one oven on the sweets conveyor. While making, the oven fills a gauge each frame. A full
 * gauge starts an opening animation, during which the oven pushes sweets onto the conveyor,
 * choosing each kind from the shelves and preferring shelves that are not full. Update advances
 * this state machine through openNow_, emitOkashiNow_, makingNow_ and openNowFrame_, and Draw
 * picks the sprite from the same fields. Smoke puffs live in three parallel four-slot arrays. The
 * oven is available only when idle, and a watchdog calls Init if it stays busy too long.
 */
namespace data
{
	using System;
	using java.util;
	using kairo.unity.ui;
	using form;
	using main;
	
	public class Oven
	{
		/// <summary>
		/// Indexed by openNowFrame_ from 0 to 14; the opening cycle ends once openNowFrame_ passes
		/// the last index.
		/// </summary>
		public static int[] openNowFrameAnim_ = new int[]{0, 1, 2, 2, 3, 3, 3, 3, 3, 3, 3, 3, 2, 2, 1};
		
		public static int[] inNowFrameAnim_ = new int[]{1, 2, 2, 3, 3, 3, 3, 3, 3, 3, 2, 2, 1, 1, 1};
		
		public static int[] inNowFrameAnim2_ = new int[]{0, 1, 1, 2, 2, 3, 3, 3, 3, 3, 4, 4, 5, 5, 5};
		
		public int x_;
		
		public int y_;
		
		public int frame_;
		
		public int makeGauge_;
		
		public const int COMPLETE_MAKE_GAUGE = 80;
		
		public const int GAUGE_MAX_LENGTH = 19;
		
		public bool openNow_;
		
		public int openNowFrame_;
		
		public bool inNow_;
		
		public int inNowFrame_;
		
		public bool makingNow_;
		
		public int makingAmount_;
		
		public bool emitOkashiNow_;
		
		public int emitOkashiAmount_;
		
		public int emitOkashiCount_;
		
		public bool available_;
		
		public const int EMIT_TIME = 5;
		
		public const int OPEN_AND_EMIT_TIME = 3;
		
		public int enableCount_;
		
		public bool rare_ = false;
		
		public int[] smoke_ = new int[4];
		
		public int[] smokeX_ = new int[4];
		
		public int[] smokeY_ = new int[4];
		
		public Oven(int x, int y)
		{
			this.x_ = x;
			this.y_ = y;
			Init();
		}
		
		public void  Init()
		{
			frame_ = 0;
			openNow_ = false;
			makingNow_ = false;
			makingAmount_ = 0;
			emitOkashiNow_ = false;
			emitOkashiAmount_ = 0;
			emitOkashiCount_ = 0;
			inNow_ = false;
			inNowFrame_ = 0;
			rare_ = false;
			available_ = false;
			makeGauge_ = 0;
			enableCount_ = 0;
			InitSmokeAll();
		}
		
		public void  Draw(Graphics g)
		{
			if (inNow_)
			{
				AppData.resCom_.DrawSeb(g, (float) x_, (float) y_, 80, inNowFrameAnim2_[openNowFrame_]);
			}
			else if (makingNow_)
			{
				if (!rare_)
				{
					// Ordinary sweets toggle between two frames every 21 updates; rare ones cycle
					// three frames every 3 updates.
					AppData.resCom_.DrawSeb(g, (float) x_, (float) y_, 81, (frame_ / 21) % 2);
					DrawGauge(g);
				}
				else
				{
					AppData.resCom_.DrawSeb(g, (float) x_, (float) y_, 84, (frame_ / 3) % 3);
					DrawGauge(g);
				}
			}
			else
			{
				AppData.resCom_.DrawSeb(g, (float) x_, (float) y_, 79, openNowFrameAnim_[openNowFrame_]);
				DrawGauge(g);
			}
			DrawSmoke(g);
			// Debug overlay that prints enableCount_ and available_ just above the oven.
			if (kairo.common.cfg.Config.DEBUG && GameForm.debugFPS_)
			{
				g.SetColor(255, 0, 0);
				g.DrawString(string.Empty + enableCount_, (float) x_, (float) (y_ - 5));
				g.DrawString(string.Empty + available_, (float) x_, (float) (y_ - 13));
			}
		}
		
		public void  Update()
		{
			// Wraps to 0 before frame_ can reach Int32.MaxValue, so the increment never overflows.
			frame_ = (frame_ + 1) % System.Int32.MaxValue;

			if (openNow_ || inNow_)
			{
				if (emitOkashiNow_)
				{
					// Emission starts at frame 3, so this moves it to 4 and then holds it there:
					// index 4 of openNowFrameAnim_ is the fully open sprite, shown for the whole
					// emission.
					if (openNowFrame_ == 2)
					{
						openNowFrame_ = openNowFrame_ + 1;
					}
					else if (openNowFrame_ == 3)
					{
						openNowFrame_ = openNowFrame_ + 1;
					}
					
					// With makingAmount_ 3, the first sweet comes out when the frame reaches 3.
					// After that the count climbs to 6 (above EMIT_TIME) before each further
					// sweet, so the others come 6 and 12 updates later. Emission ends on the
					// following update.
					if (emitOkashiAmount_ >= makingAmount_)
					{
						emitOkashiNow_ = false;
						emitOkashiAmount_ = 0;
						makingNow_ = false;
					}
					else
					{
						emitOkashiCount_ = emitOkashiCount_ + 1;
						
						if (emitOkashiCount_ > EMIT_TIME)
						{
							emitOkashiAmount_ = emitOkashiAmount_ + 1;

							MakeOkashi(GetMakeOkashiKind(), rare_);

							emitOkashiCount_ = 0;
						}
					}
					// Each emitting frame asks for three puffs, but each call takes only the first
					// free slot, so new puffs appear only as old ones expire.
					if (!inNow_)
					{
						for (int l = 0; l < 3; l++)
						{
							SetSmoke(x_ + 6, y_ - 2);
						}
					}
				}
				else
				{
					openNowFrame_ = openNowFrame_ + 1;
					if (openNowFrame_ > openNowFrameAnim_.Length - 1)
					{
						openNowFrame_ = 0;
						openNow_ = false;
						inNow_ = false;
					}
					// Emission begins here. If there is anything to make, the first sweet is
					// released at once and counted.
					if (openNowFrame_ == OPEN_AND_EMIT_TIME)
					{
						emitOkashiNow_ = true;
						if (makingAmount_ > 0)
						{
							MakeOkashi(GetMakeOkashiKind(), rare_);
							emitOkashiAmount_ = emitOkashiAmount_ + 1;
							makingNow_ = false;
						}
					}
				}
			}
			else if (makingNow_)
			{
				AddGauge(1);
			}
			// Available only at rest: not emitting, animation at frame 0 and not making. Any other
			// non-emitting state counts toward the watchdog.
			if (!emitOkashiNow_ && openNowFrame_ == 0 && !makingNow_)
			{
				enableCount_ = 0;
				available_ = true;
			}
			else if (!emitOkashiNow_)
			{
				enableCount_ = enableCount_ + 1;
				available_ = false;
			}
			// Busy for more than 120 non-emitting updates: the oven resets itself.
			if (enableCount_ > 120)
			{
				Init();
				// Init does not touch openNowFrame_, so it is zeroed here. The oven then reads as
				// idle and available on the next update.
				openNowFrame_ = 0;
			}
			UpdateSmoke();
		}
		
		public void  AddGauge(int add)
		{
			makeGauge_ = makeGauge_ + add;
			// With AddGauge(1) per update, making takes 80 updates before the oven opens.
			if (makeGauge_ >= COMPLETE_MAKE_GAUGE)
			{
				openNow_ = true;
				makeGauge_ = 0;
            }
        }

        public void DrawGauge(Graphics g)
        {
            // Integer math scales the gauge to 0..19 pixels. For makeGauge_ 40: 40*100/80=50,
            // 50*19=950, 950/100=9.
            int w = makeGauge_ * 100 / COMPLETE_MAKE_GAUGE * GAUGE_MAX_LENGTH / 100;

            g.SetColor(39, 232, 158);
            g.DrawLine(x_ + 3, y_ + 2, x_ + w + 3, y_ + 2, 1.0f);
        }
		
		public void  MakeOkashi(int okashiKind, bool rare)
		{
			GameForm.AddOkashiConveyor(x_ + 7, y_ + 4, okashiKind, rare);
		}
		
		public int GetMakeOkashiKind()
		{
            int lessBuyKind = GetMakeOkashiLessKind();

            if (lessBuyKind == -1)
            {
                // Seven slots, where -1 marks an empty one. Each distinct kind takes one slot, so
                // a kind sold on several shelves is not weighted more.
                int[] buyKinds = new int[]{ -1, -1, -1, -1, -1, -1, -1 };
                int buyKindsNum = 0;
                int kind = -1;
                for (int i = 0; i < GameForm.shelf_.Size(); i++)
                {
                    if (((Shelf) GameForm.shelf_.ElementAt(i)).available_)
                    {
                        bool existKind = true;
                        for (int j = 0; j < 7; j++)
                        {
                            if (buyKinds[j] == ((Shelf) GameForm.shelf_.ElementAt(i)).goods_.okashiKind_)
                            {
                                existKind = false;
                            }
                        }
						
                        if (existKind)
                        {
                            buyKinds[buyKindsNum] = ((Shelf) GameForm.shelf_.ElementAt(i)).goods_.okashiKind_;
                            buyKindsNum++;
                        }
                    }
                }
                // Falls back to every available shelf's kind when no shelf is below its maximum.
                kind = buyKinds[AppData.Random(buyKindsNum)];
                return kind;
            }
            else
            {
                return lessBuyKind;
            }
        }

        /*
         * すべての棚に対し、個数の少ない商品種を探す
         * 品切れ状態では探さない
         */
        public int GetMakeOkashiLessKind()
        {
            // Returns -1 when no available shelf is short of goods, which triggers the fallback in
            // GetMakeOkashiKind.
            int[] buyKinds = new int[]{ -1, -1, -1, -1, -1, -1, -1 };
            int buyKindsNum = 0;
            int kind = -1;
            for (int i = 0; i < GameForm.shelf_.Size(); i++)
            {
                if (((Shelf) GameForm.shelf_.ElementAt(i)).available_ && ((Shelf) GameForm.shelf_.ElementAt(i)).amountsOfGoods_ < ((Shelf) GameForm.shelf_.ElementAt(i)).maxAmountsOfGoods_)
                {
                    bool existKind = true;
                    for (int j = 0; j < 7; j++)
                    {
                        if (buyKinds[j] == ((Shelf) GameForm.shelf_.ElementAt(i)).goods_.okashiKind_)
                        {
                            existKind = false;
						}
					}
					
                    if (existKind)
                    {
                        buyKinds[buyKindsNum] = ((Shelf) GameForm.shelf_.ElementAt(i)).goods_.okashiKind_;
                        buyKindsNum++;
                    }
                }
            }
            if (buyKindsNum > 0)
            {
                kind = buyKinds[AppData.Random(buyKindsNum)];
            }
            return kind;
        }
        /*
         * 煙描画処理
         */
		public void  DrawSmoke(Graphics g)
		{
			if (!GameForm.NotDraw())
			{
				for (int i = 0; i < 4; i++)
				{
					if (smoke_[i] > 0)
					{
						// smoke_ counts down from 30, and smoke_/4%3 cycles three sprites every 4
						// updates.
						AppData.resCom_.DrawSeb(g, (float) smokeX_[i], (float) smokeY_[i], 119, smoke_[i]/4%3);
					}
				}
			}
		}

		
		public void  InitSmokeAll()
		{
			for (int i = 0; i < 4; i++)
			{
				InitSmoke(i);
			}
		}

		public void  InitSmoke(int id)
		{
			// -1 marks the slot free for SetSmoke, and -9999 parks it far off screen.
			smoke_[id] = -1;
			smokeX_[id] = -9999;
			smokeY_[id] = -9999;
		}
		
		public void  UpdateSmoke()
		{
			for (int i = 0; i < 4; i++)
			{
				if (smoke_[i] > 0)
				{
					smoke_[i] = smoke_[i] - 1;
					// The puff drifts one pixel left or right, or stays put. It also rises between
					// 0 and 2 pixels each update.
					System.Int32 drift = AppData.Random(3);
					if (drift == 0)
					{
						smokeX_[i] = smokeX_[i] + 1;
					}
					else if (drift == 1)
					{
						smokeX_[i] = smokeX_[i] - 1;
					}
					smokeY_[i] = smokeY_[i] - AppData.Random(2);
					if (AppData.Random(2) == 1)
					{
						smokeY_[i] = smokeY_[i] - 1;
					}
					// Reaching zero frees the slot for reuse.
					if (smoke_[i] == 0)
					{
						InitSmoke(i);
					}
				}
			}
		}

		public void  SetSmoke(int x, int y)
		{
			for (int i = 0; i < 4; i++)
			{
				if (smoke_[i] == - 1)
				{
					// A puff lives 30 updates. When all four slots are busy, the request is
					// dropped.
					smoke_[i] = 30;
					smokeX_[i] = x;
					smokeY_[i] = y;
					break;
				}
			}
		}
	}
}
