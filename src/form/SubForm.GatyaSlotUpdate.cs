/*
 * Runs the slot-style prize draw on SubForm and also draws parts of the travelling-sale log screen
 * and runs the form's network worker thread. StartGatyaSlot charges the cost and resets the reel
 * state, then UpdateGatya spins the reel every frame by adding a speed to slotScroll_.
 * StopGatyaSlot replays the same slowdown ahead of time in DecideSlotAndAddHaveList to predict
 * where the reel will land, then saves at once. UpdateGatya then slows the reel down, snaps it
 * onto the predicted square and plays a frame-counted result sequence that grants the prize and
 * refills the square through GetNewSlotItem. The two slowdown tables, slotStopType_ and the scroll
 * fields form state shared between these methods, so they must stay in step.
 */
namespace form
{
	using System;
	using java.util;
	using Key = kairo.unity.ui.key.Key;
	using KeyListener = kairo.unity.ui.key.KeyListener;
	using Accel = kairo.unity.ui.key.Accel;
	using Graphics = kairo.unity.ui.Graphics;
	using Command = kairo.unity.ui.Command;
	using Display = kairo.unity.ui.Display;
	using Scene = kairo.unity.ui.Scene;
	using Font = kairo.unity.ui.Font;

	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		/// <summary>
		/// Per-frame update for the slot: picks the soft-key labels, moves the reel (speeding up
		/// while spinning, slowing down after a stop), ages the rank-up effect counters, settles
		/// the reel onto a square boundary and then steps through the result sequence driven by
		/// slotResultFrame_.
		/// </summary>
		public void  UpdateGatya()
		{
            {
                // While no spin is ready, or while the result sequence is between frames 1 and
                // 110, only the first label pair is shown; otherwise the labels depend on
                // gatyaMode_.
                if (!this.slotPrepare_ || (slotResultFrame_ < 111 && slotResultFrame_ > 0))
                {
                    SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[0], null, null);
                }
                else if (gatyaMode_ == 1)
                {
                    SetSoftLabel(main.AppData.softLabels_[42], main.AppData.softLabels_[2], null, null);
                }
                else if (gatyaMode_ == 0)
                {
                    SetSoftLabel(main.AppData.softLabels_[16], main.AppData.softLabels_[2], null, null);
                }
                // This uses the speed set on the previous frame, so stopping is allowed only once
                // the reel has reached full speed, which happens when slotStartFrame_ reaches 60.
                if (this.slotSpeed_ >= 10 && !slotStop_)
                {
                    slotStopAvailbale_ = true;
                }
                if (!slotStop_)
                {
                    int randomNum = main.AppData.Random(5);
                    randomNum = 0;//ラストのスロットが遅くなる問題を修正
                    // Speed ramps up with the frames since start and is capped at 10, so frame 30
                    // gives 5.0 and every frame from 60 onward gives 10.
                    this.slotSpeed_ = slotStartFrame_ / 6.0;
                    if (this.slotSpeed_ > (10 + randomNum))
                    {
                        this.slotSpeed_ = (10 + randomNum);
                    }
                    // The speed is truncated to whole scroll units, so 5.9 advances the reel by 5.
                    this.slotScroll_ = this.slotScroll_ + ((int)this.slotSpeed_);
                    // The counter wraps to 0 just before int.MaxValue instead of overflowing into
                    // negative values, which would feed a negative speed into the scroll.
                    slotStartFrame_ = (slotStartFrame_ + 1) % System.Int32.MaxValue;
                }
                else
                {
                    // Slowdown per frame depends on slotStopType_. Each case must subtract exactly
                    // the same amount as the matching case in DecideSlotAndAddHaveList, because
                    // that method replays this loop to predict where the reel stops.
                    switch (slotStopType_)
                    {
                        case 0:
                            this.slotStopTimeSpeed_ = this.slotStopTimeSpeed_ - (0.1);
                            break;

                        case 1:
                            this.slotStopTimeSpeed_ = this.slotStopTimeSpeed_ - (0.2);
                            break;

                        case 2:
                            this.slotStopTimeSpeed_ = this.slotStopTimeSpeed_ - 0.3;
                            break;

                        case 3:
                            this.slotStopTimeSpeed_ -= 0.08;
                            break;

                        case 4:
                            this.slotStopTimeSpeed_ -= 0.15;
                            break;

                        case 5:
                            this.slotStopTimeSpeed_ -= 0.32;
                            break;

                        case 6:
                            this.slotStopTimeSpeed_ -= 0.5;
                            break;

                        case 7:
                            this.slotStopTimeSpeed_ -= 0.12;
                            break;

                        case 8:
                            this.slotStopTimeSpeed_ -= 0.17;
                            break;

                        case 9:
                            this.slotStopTimeSpeed_ -= 0.22;
                            break;

                        case 10:
                            this.slotStopTimeSpeed_ -= 0.25;
                            break;

                        case 11:
                            this.slotStopTimeSpeed_ -= 0.24;
                            break;

                        case 12:
                            this.slotStopTimeSpeed_ -= 0.23;
                            break;

                        case 13:
                            this.slotStopTimeSpeed_ -= 0.21;
                            break;

                        case 14:
                            this.slotStopTimeSpeed_ -= 0.14;
                            break;

                        case 15:
                            this.slotStopTimeSpeed_ -= 0.08;
                            break;

                        case 16:
                            this.slotStopTimeSpeed_ -= 0.09;
                            break;

                        case 17:
                            this.slotStopTimeSpeed_ -= 0.1;
                            break;

                        case 18:
                            this.slotStopTimeSpeed_ -= 0.4;
                            break;

                        case 19:
                            this.slotStopTimeSpeed_ -= 0.31;
                            break;
                    }
                    // Clamping at zero lets the equality test against 0 below detect that the reel
                    // has stopped.
                    if (this.slotStopTimeSpeed_ < 0)
                    {
                        this.slotStopTimeSpeed_ = 0;
                    }
                    // The truncated speed is added, so speeds from 9.5 down to 0.5 in steps of 0.5
                    // advance 9, 9, 8, 8 … 1, 1 and then 0.
                    this.slotScroll_ += (int)this.slotStopTimeSpeed_;
                    slotStopFrame_ = (slotStopFrame_ + 1) % System.Int32.MaxValue;
                }
                // A non-zero entry marks a running rank-up effect. SlotInitRankUp starts an entry
                // at 1, it counts up each frame, and it returns to 0 on the frame it would pass
                // 15.
                for (int i = 0; i < 5; i++)
                {
                    if (this.slotEffectFrame_[i] > 0)
                    {
                        this.slotEffectFrame_[i]++;
                    }
                    if (this.slotEffectFrame_[i] > 15)
                    {
                        this.slotEffectFrame_[i] = 0;
                    }
                }

                // Keeps the scroll inside one reel length. The prediction applies the same modulo
                // only once at its end, which gives the same position because scroll values only
                // grow.
                this.slotScroll_ = this.slotScroll_ % REEL_LENGTH;
                // Settling happens once the slowdown has reached zero and stops again as soon as a
                // result is being shown.
                if (slotStop_ && this.slotStopTimeSpeed_ == 0 && !this.slotResultNow_)
                {
                    if (!adjustEstimateScroll_)
                    {
                        // Snaps once per spin to the position predicted at stop time.
                        // adjustEstimateScroll_ is cleared in StartGatyaSlot so the snap cannot
                        // repeat within a spin.
                        this.slotScroll_ = this.estimateSlotStopScroll_;
                        adjustEstimateScroll_ = true;
                    }
                    // The reel then creeps one unit per frame until it sits at offset 21 within a
                    // square, the same alignment DecideSlotAndAddHaveList used to choose the prize
                    // square.
                    if (this.slotScroll_ % slotStep != 21)
                    {
                        this.slotScroll_++;
                    }
                    if (this.slotScroll_ % slotStep == 21)
                    {
                        this.slotResultNow_ = true;
                    }
                }
                if (this.slotResultNow_)
                {
                    // The result counter runs from 1 up to 111 and then holds; the frame numbers
                    // tested below act as a fixed timeline.
                    if (slotResultFrame_ >= 0 && slotResultFrame_ < 111)
                    {
                        slotResultFrame_++;
                    }

                    // On the first result frame, landing on a square marked for rank-up raises
                    // slotRank_ (capped at 9) and consumes the mark. Flag 124 makes the
                    // explanatory talk appear only the first time.
                    if (slotResultFrame_ == 1 && this.slotRankUp_[this.GetGatyaSlotFocusId()])
                    {
                        if (slotRank_ < 9) slotRank_++;
                        this.slotRankUp_[this.GetGatyaSlotFocusId()] = false;
                        if (!GameForm.flag_list[124])
                        {
                            this.showRankUpTutMessage_ = 20;
                            GameForm.flag_list[124] = true;
                        }
                    }

                    // The tutorial talk is pushed 20 frames after the rank-up rather than at once.
                    if (this.showRankUpTutMessage_ > 0)
                    {
                        this.showRankUpTutMessage_--;
                        if (this.showRankUpTutMessage_ == 0)
                        {
                            this.Push(MakeTalkForm("みごと｢<co=0066cc>ランクUP</co>｣のマス目に止まりました!!景品ランクが上がり豪華賞品が出現しやすくなりました。\tくじを終了するとランクは元に戻りますので、今のうちに連続で回せるといいですね。"));
                        }
                    }
                    // Reset on every frame; it only carries the interior name into the event form
                    // at frame 74.
                    String eventTextForm = "";

                    // Frame 74 grants the prize of the landed square. Element 3 of each square
                    // array is the item id written by GetNewSlotItem.
                    if (slotResultFrame_ == 74)
                    {
                        data.GatyaItem gatyaItem = new data.GatyaItem(0);
                        switch (this.GetGatyaSlotFocusId())
                        {
                            case 0:
                                gatyaItem = new data.GatyaItem(slotItem1_[3]);
                                if (gatyaItem.CheckGetMedalItem())
                                {
                                    // The medal amount comes from an estimate stored elsewhere in
                                    // the app data, and the estimate is zeroed after being added
                                    // so it cannot be granted twice.
                                    MyFormBase.apdat_.AddMedal(MyFormBase.apdat_.GetGetMedalEstimate());
                                    MyFormBase.apdat_.SetGetMedalEstimate(0);
                                }
                                else if (gatyaItem.CheckGetInteriorItem())
                                {
                                    // The interior name was worked out in DecideSlotAndAddHaveList
                                    // when the player stopped the reel, so this branch depends on
                                    // that call having happened for this spin.
                                    eventTextForm = thisSlotGetInteriorName_;
                                    this.Push(MakeEventForm(LT("", eventTextForm)));
                                }
                                else if (gatyaItem.CheckGetSousakuPointUp() && MyFormBase.apdat_.GetFlagGatyaGetSousakuPointUp())
                                {
                                    // The point-limit bonus is given only while the app-data flag
                                    // is set, and clearing it makes later landings on this kind of
                                    // item give nothing while the flag stays false.
                                    GameForm.ExtendMakePointLimit(1);
                                    this.Push(MakeEventForm("創作ﾎﾟｲﾝﾄの限界が<br>１増えました"));
                                    MyFormBase.apdat_.SetFlagGatyaGetSousakuPointUp(false);
                                }

                                break;
                            case 1:
                                gatyaItem = new data.GatyaItem(slotItem2_[3]);
                                if (gatyaItem.CheckGetMedalItem())
                                {
                                    MyFormBase.apdat_.AddMedal(MyFormBase.apdat_.GetGetMedalEstimate());
                                    MyFormBase.apdat_.SetGetMedalEstimate(0);
                                }
                                else if (gatyaItem.CheckGetInteriorItem())
                                {
                                    eventTextForm = thisSlotGetInteriorName_;
                                    this.Push(MakeEventForm(LT("", eventTextForm)));
                                }
                                else if (gatyaItem.CheckGetSousakuPointUp() && MyFormBase.apdat_.GetFlagGatyaGetSousakuPointUp())
                                {
                                    GameForm.ExtendMakePointLimit(1);
                                    this.Push(MakeEventForm("創作ﾎﾟｲﾝﾄの限界が<br>１増えました"));
                                    MyFormBase.apdat_.SetFlagGatyaGetSousakuPointUp(false);
                                }
                                break;
                            case 2:
                                gatyaItem = new data.GatyaItem(slotItem3_[3]);
                                if (gatyaItem.CheckGetMedalItem())
                                {
                                    MyFormBase.apdat_.AddMedal(MyFormBase.apdat_.GetGetMedalEstimate());
                                    MyFormBase.apdat_.SetGetMedalEstimate(0);
                                }
                                else if (gatyaItem.CheckGetInteriorItem())
                                {
                                    eventTextForm = thisSlotGetInteriorName_;
                                    this.Push(MakeEventForm(LT("", eventTextForm)));
                                }
                                else if (gatyaItem.CheckGetSousakuPointUp() && MyFormBase.apdat_.GetFlagGatyaGetSousakuPointUp())
                                {
                                    GameForm.ExtendMakePointLimit(1);
                                    this.Push(MakeEventForm("創作ﾎﾟｲﾝﾄの限界が<br>１増えました"));
                                    MyFormBase.apdat_.SetFlagGatyaGetSousakuPointUp(false);
                                }
                                break;
                            case 3:
                                gatyaItem = new data.GatyaItem(slotItem4_[3]);
                                if (gatyaItem.CheckGetMedalItem())
                                {
                                    MyFormBase.apdat_.AddMedal(MyFormBase.apdat_.GetGetMedalEstimate());
                                    MyFormBase.apdat_.SetGetMedalEstimate(0);
                                }
                                else if (gatyaItem.CheckGetInteriorItem())
                                {
                                    eventTextForm = thisSlotGetInteriorName_;
                                    this.Push(MakeEventForm(LT("", eventTextForm)));
                                }
                                else if (gatyaItem.CheckGetSousakuPointUp() && MyFormBase.apdat_.GetFlagGatyaGetSousakuPointUp())
                                {
                                    GameForm.ExtendMakePointLimit(1);
                                    this.Push(MakeEventForm("創作ﾎﾟｲﾝﾄの限界が<br>１増えました"));
                                    MyFormBase.apdat_.SetFlagGatyaGetSousakuPointUp(false);
                                }
                                break;
                            case 4:
                                gatyaItem = new data.GatyaItem(slotItem5_[3]);
                                if (gatyaItem.CheckGetMedalItem())
                                {
                                    MyFormBase.apdat_.AddMedal(MyFormBase.apdat_.GetGetMedalEstimate());
                                    MyFormBase.apdat_.SetGetMedalEstimate(0);
                                }
                                else if (gatyaItem.CheckGetInteriorItem())
                                {
                                    eventTextForm = thisSlotGetInteriorName_;
                                    this.Push(MakeEventForm(LT("", eventTextForm)));
                                }
                                else if (gatyaItem.CheckGetSousakuPointUp() && MyFormBase.apdat_.GetFlagGatyaGetSousakuPointUp())
                                {
                                    GameForm.ExtendMakePointLimit(1);
                                    this.Push(MakeEventForm("創作ﾎﾟｲﾝﾄの限界が<br>１増えました"));
                                    MyFormBase.apdat_.SetFlagGatyaGetSousakuPointUp(false);
                                }
                                break;
                        }
                    }

                    if (slotResultFrame_ == 44)
                    {
                        main.AppData.GetInstance().PlaySe(21);
                    }
                    if (slotResultFrame_ == 1)
                    {
                        main.AppData.GetInstance().PlaySe(14);
                    }
                    // Frame 85 clears any leftover rank-up mark on the landed square and refills
                    // that square with a freshly drawn item. Because frame 1 has already raised
                    // slotRank_, the new item is drawn at the new rank.
                    if (slotResultFrame_ == 85)
                    {
                        if (this.slotRankUp_[this.GetGatyaSlotFocusId()])
                        {
                            this.slotRankUp_[this.GetGatyaSlotFocusId()] = false;
                        }
                        switch (this.GetGatyaSlotFocusId())
                        {
                            case 0:
                                slotItem1_ = this.GetNewSlotItem(0);
                                break;
                            case 1:
                                slotItem2_ = this.GetNewSlotItem(1);
                                break;
                            case 2:
                                slotItem3_ = this.GetNewSlotItem(2);
                                break;
                            case 3:
                                slotItem4_ = this.GetNewSlotItem(3);
                                break;
                            case 4:
                                slotItem5_ = this.GetNewSlotItem(4);
                                break;
                        }
                    }
                    // From frame 111 on, the slot counts as ready again and StartGatyaSlot will
                    // accept a new spin.
                    if (slotResultFrame_ >= 111)
                    {
                        this.slotPrepare_ = true;
                        slotStartAvailbale_ = true;
                    }
                }
            }
        }
		
		/// <summary>
		/// Returns the interior name for a kind/id pair. Concatenating onto an empty string means a
		/// null name from GetInteriorName comes back as an empty string.
		/// </summary>
		public string DecideGetInteriorName(int kind, int id)
		{
			string ret_str = System.String.Empty;
			ret_str += main.AppData.GetInteriorName(kind, id);
			return ret_str;
		}
		
		
		/// <summary>
		/// Shows the rank as slotRank_ + 1, so internal ranks 0 to 9 read as 1 to 10. At the top
		/// rank an extra sprite blinks, visible for 15 frames and hidden for 15.
		/// </summary>
		public void  DrawSlotRank(Graphics g)
		{
			apdat_.DrawNumImage(g, 58, slotRank_ + 1, 50, 258, 2);
			if (slotRank_ == 9 && this.frame_ / 15 % 2 == 0)
			{
				main.AppData.resCom_.DrawSeb(g, 37, 245, 368);
			}
		}
		
		
		/// <summary>
		/// Stops a running spin only after full speed has been reached. It copies the current speed
		/// and scroll, settles the outcome in advance, then hands the speed to the slowdown phase
		/// of UpdateGatya.
		/// </summary>
		public void  StopGatyaSlot()
		{
			if (!slotStop_ && slotStopAvailbale_)
			{
				// The temporary copies let DecideSlotAndAddHaveList run the slowdown ahead of time
				// without disturbing the live reel.
				this.tempStopSpeed_ = this.slotSpeed_;
				this.tempScroll_ = this.slotScroll_;
				this.DecideSlotAndAddHaveList();
				slotStop_ = true;
				slotStopFrame_ = 0;
				// The live slowdown starts from the same speed the prediction started from, so
				// both follow the same sequence of truncated steps.
				this.slotStopTimeSpeed_ = this.slotSpeed_;
				slotStopAvailbale_ = false;
				this.slotSpeed_ = 0;
				// Saving here stores the decided outcome before the reel animation finishes.
				MyFormBase.apdat_.SaveGame(true);
			}
		}
		
		
		/// <summary>
		/// Predicts the stop position by replaying the slowdown of UpdateGatya on tempStopSpeed_
		/// and tempScroll_, records it in estimateSlotStopScroll_, then finds the landing square
		/// and prepares the interior name for the prize.
		/// </summary>
		public void  DecideSlotAndAddHaveList()
		{
			// Example with speed 10 and type 6 (−0.5 per step): the speeds 9.5, 9.0 … 0.5, 0 add
			// 90 units in total over 20 steps. A step that reaches 0 adds nothing, and the loop
			// then ends.
			while (this.tempStopSpeed_ > 0)
			{
				switch (slotStopType_)
				{
					
					case 0: 
						this.tempStopSpeed_ = this.tempStopSpeed_ - 0.1;
						break;
					
					case 1: 
						this.tempStopSpeed_ -= 0.2;
						break;
					
					case 2: 
						this.tempStopSpeed_ = this.tempStopSpeed_ - 0.3;
						break;
					
					case 3: 
						this.tempStopSpeed_ -= 0.08;
						break;
					
					case 4: 
						this.tempStopSpeed_ -= 0.15;
						break;
					
					case 5: 
						this.tempStopSpeed_ -= 0.32;
						break;
					
					case 6: 
						this.tempStopSpeed_ -= 0.5;
						break;
					
					case 7: 
						this.tempStopSpeed_ -= 0.12;
						break;
					
					case 8: 
						this.tempStopSpeed_ -= 0.17;
						break;
					
					case 9: 
						this.tempStopSpeed_ -= 0.22;
						break;
					
					case 10: 
						this.tempStopSpeed_ -= 0.25;
						break;
					
					case 11: 
						this.tempStopSpeed_ -= 0.24;
						break;
					
					case 12: 
						this.tempStopSpeed_ -= 0.23;
						break;
					
					case 13: 
						this.tempStopSpeed_ -= 0.21;
						break;
					
					case 14: 
						this.tempStopSpeed_ -= 0.14;
						break;
					
					case 15: 
						this.tempStopSpeed_ -= 0.08;
						break;
					
					case 16: 
						this.tempStopSpeed_ -= 0.09;
						break;
					
					case 17: 
						this.tempStopSpeed_ -= 0.1;
						break;
					
					case 18: 
						this.tempStopSpeed_ -= 0.4;
						break;
					
					case 19: 
						this.tempStopSpeed_ -= 0.31;
						break;
					
				}
				if (this.tempStopSpeed_ < 0)
				{
					this.tempStopSpeed_ = 0;
				}
				this.tempScroll_ += (int) this.tempStopSpeed_;
			}
			this.tempScroll_ = (this.tempScroll_) % REEL_LENGTH;
			// The position is stored before the alignment loop below, because UpdateGatya snaps to
			// this value and then repeats the same one-unit creep itself.
			this.estimateSlotStopScroll_ = this.tempScroll_;
			// Advances to the first position whose offset inside a square is 21, matching the stop
			// condition in UpdateGatya.
			while (this.tempScroll_ % slotStep != 21)
			{
				this.tempScroll_++;
			}
			int masuID = - 1;
			// After the loop above this test is always true, so masuID is always set from the
			// predicted position.
			if (this.tempScroll_ % slotStep == 21)
			{
				masuID = this.GetEstimateGatyaSlotFocusId();
			}
			int[] interiorSlot = new int[2];
			String getInteriorName = System.String.Empty;
			data.GatyaItem gatyaItem = new data.GatyaItem();
			// GetAction receives the square index. Its result is treated as a kind/id pair for the
			// interior name unless its first element is -1.
			switch (masuID)
			{
				
				case 0: 
					gatyaItem = new data.GatyaItem(slotItem1_[3]);
					interiorSlot = gatyaItem.GetAction(0);
					if (interiorSlot[0] != - 1)
					{
						getInteriorName = this.DecideGetInteriorName(interiorSlot[0], interiorSlot[1]);
						thisSlotGetInteriorName_ = getInteriorName;
					}
					break;
				
				case 1: 
					gatyaItem = new data.GatyaItem(slotItem2_[3]);
					interiorSlot = gatyaItem.GetAction(1);
					if (interiorSlot[0] != - 1)
					{
						getInteriorName = this.DecideGetInteriorName(interiorSlot[0], interiorSlot[1]);
						thisSlotGetInteriorName_ = getInteriorName;
					}
					break;
				
				case 2: 
					gatyaItem = new data.GatyaItem(slotItem3_[3]);
					interiorSlot = gatyaItem.GetAction(2);
					if (interiorSlot[0] != - 1)
					{
						getInteriorName = this.DecideGetInteriorName(interiorSlot[0], interiorSlot[1]);
						thisSlotGetInteriorName_ = getInteriorName;
					}
					break;
				
				case 3: 
					gatyaItem = new data.GatyaItem(slotItem4_[3]);
					interiorSlot = gatyaItem.GetAction(3);
					if (interiorSlot[0] != - 1)
					{
						getInteriorName = this.DecideGetInteriorName(interiorSlot[0], interiorSlot[1]);
						thisSlotGetInteriorName_ = getInteriorName;
					}
					break;
				
				case 4: 
					gatyaItem = new data.GatyaItem(slotItem5_[3]);
					interiorSlot = gatyaItem.GetAction(4);
					if (interiorSlot[0] != - 1)
					{
						getInteriorName = this.DecideGetInteriorName(interiorSlot[0], interiorSlot[1]);
						thisSlotGetInteriorName_ = getInteriorName;
					}
					break;
				
			}
		}
		
		
		/// <summary>
		/// Maps the predicted scroll to a square index: the raw value r = ((tempScroll_ + 8) /
		/// slotStep) % 5 becomes (5 − r) % 5. So r = 0 gives 0, r = 1 gives 4 and r = 4 gives 1,
		/// because the squares pass in reverse order as the scroll grows.
		/// </summary>
		public int GetEstimateGatyaSlotFocusId()
		{
			int id = ((this.tempScroll_ + 8) / slotStep % 5);
			id = 4 - id;
			id++;
			id %= 5;
			return id;
		}
		
		
		/// <summary>
		/// Charges the cost of a spin and, if the previous spin has finished, resets all spin state
		/// and picks a new slowdown type.
		/// </summary>
		public void  StartGatyaSlot()
		{
			//スロットの初期化
			if (gatyaMode_ == 1)
			{
				// In mode 1 the first spin ever is free (flag 142). After that it costs platinum
				// medals at TicketRate(3), and the method returns with no change if the player
				// cannot pay.
				if (!GameForm.flag_list[142])
				{
					GameForm.flag_list[142] = true;
					this.slotUseCost_ = true;
				}
				else if (MyFormBase.apdat_.GetPlatinumMedal() >= main.AppData.TicketRate(3))
				{
					apdat_.SubPlatinumMedal(main.AppData.TicketRate(3));
					this.slotUseCost_ = true;
				}
				else
				{
					return;
				}
			}
			if (gatyaMode_ == 0)
			{
				// Mode 0 costs 200 recycle points and returns with no change when fewer are held.
				if (apdat_.GetRecyclePoint() < 200)
				{
					return;
				}
				apdat_.SubRecyclePoint(200);
				this.slotUseCost_ = true;
			}
			// The reset happens only when the reel is stopped and the result sequence has reached
			// frame 111.
			if (slotStop_ && slotStartAvailbale_)
			{
				slotStop_ = false;
				slotStartFrame_ = 0;
				slotStopPlus_ = false;
				slotStopMinus_ = false;
				this.slotPrepare_ = false;
				this.slotResultNow_ = false;
				this.InitSlotEffect();
				// May mark new rank-up squares for this spin before the reel moves.
				this.SlotInitRankUp();
				slotStopAvailbale_ = false;
				slotStartAvailbale_ = false;

				// slotStopType_ selects one of the twenty slowdown rates shared by UpdateGatya and
				// DecideSlotAndAddHaveList.
				slotStopType_ = main.AppData.Random(20);

				//演出結果
				slotResultFrame_ = 0;
				main.AppData.GetInstance().PlaySe(27);
				thisSlotGetInteriorName_ = System.String.Empty;
				// Clearing this allows the single snap to the predicted position in UpdateGatya
				// for this spin.
				adjustEstimateScroll_ = false;
			}
		}
		
		/// <summary>
		/// Counts how many of the five squares currently carry a rank-up mark.
		/// </summary>
		public int GetRankUpAmount()
		{
			int ret = 0;
			for (int i = 0; i < 5; i++)
			{
				if (this.slotRankUp_[i % 5])
				{
					ret++;
				}
			}
			return ret;
		}
		
		/// <summary>
		/// Draws a new item for a square from the current rank. The result holds type in element 0,
		/// kind in 1, the random column (0 to 2 from Random(3)) in 2 and the item id in 3.
		/// UpdateGatya reads element 3.
		/// </summary>
		public int[] GetNewSlotItem(int masuID)
		{
			int[] ret = new int[4];
			int randomSlot = main.AppData.Random(3);
			int masuRank = 0;
			if (gatyaMode_ == 0)
			{
				masuRank = data.GatyaItem.GetNowAppearItemNormal(slotRank_, randomSlot);
			}
			else if (gatyaMode_ == 1)
			{
				masuRank = data.GatyaItem.GetNowAppearItemRare(slotRank_, randomSlot, masuID);
			}
			data.GatyaItem gatyaItem = new data.GatyaItem(masuRank);
			ret[0] = gatyaItem.type_;
			ret[2] = randomSlot;
			ret[1] = gatyaItem.kind_;
			ret[3] = gatyaItem.id_;
			return ret;
		}
		
		
		/// <summary>
		/// Adds rank-up marks to squares at the start of a spin. Nothing is added at the top rank
		/// of 9. Marks left on squares from earlier spins stay in place, and each mark is paired
		/// with a starting effect frame.
		/// </summary>
		public void  SlotInitRankUp()
		{
			if (slotRank_ >= 9)
				return;
			int i, j;
			double random = main.AppData.Random(5);
			int ran2 = main.AppData.Random(5);
			// When Random(4000) returns 1, every square gets a mark and the pity counter is left
			// unchanged.
			if (main.AppData.Random(4000) == 1)
			{
				for (int k = 0; k < 5; k++)
				{
					if (!this.slotRankUp_[k])
					{
						this.slotRankUp_[k] = true;
						this.slotEffectFrame_[k] = 1;
					}
				}
				return ;
			}
			// The threshold depends on how many marks already exist: 0 marks give 0, 1 gives 7, 2
			// gives 8, and 3 or 4 give 10. It is then raised by slotRank_ and capped at 10. For
			// example, 1 mark at rank 2 gives 9.
			double rankUpPercentage = 0;
			if (GetRankUpAmount() == 0)
			{
				rankUpPercentage = 0;
			}
			if (GetRankUpAmount() == 1)
			{
				rankUpPercentage = 7;
			}
			if (GetRankUpAmount() == 2)
			{
				rankUpPercentage = 8;
			}
			if (GetRankUpAmount() == 3)
			{
				rankUpPercentage = 10;
			}
			if (GetRankUpAmount() == 4)
			{
				rankUpPercentage = 10;
			}
			rankUpPercentage += slotRank_;
			if (rankUpPercentage > 10)
			{
				rankUpPercentage = 10;
			}
			// With no existing marks the threshold is forced back to 0 after the rank is added.
			if (GetRankUpAmount() == 0)
			{
				rankUpPercentage = 0;
			}
			bool rankUpSuccess = false;
			// Pity rule: after 3 or 4 spins in a row that added no mark (the limit varies with
			// Random(2)), one mark is forced and the counter resets. Each loop marks the first
			// free square starting from a random offset.
			if (dontRankUpCount >= 3 + main.AppData.Random(2))
			{
				for (i = 0; i < 5; i++)
				{
					if (!this.slotRankUp_[(i + (int) random) % 5])
					{
						this.slotRankUp_[(i + (int) random) % 5] = true;
						this.slotEffectFrame_[(i + (int) random) % 5] = 1;
						rankUpSuccess = true;
						break;
					}
				}
				dontRankUpCount = 0;
				rankUpSuccess = true;
			}
			// The test passes when Random(10) + 1 reaches the threshold, so a threshold of 0
			// always passes and a threshold of 10 passes only on the highest roll.
			if (main.AppData.Random(10) + 1 >= rankUpPercentage)
			{
				for (j = 0; j < 5; j++)
				{
					if (!this.slotRankUp_[(j + (int) random) % 5])
					{
						this.slotRankUp_[(j + (int) random) % 5] = true;
						this.slotEffectFrame_[(j + (int) random) % 5] = 1;
						rankUpSuccess = true;
						break;
					}
				}
			}
			// A further independent chance, taken when Random(8) returns 1, adds one more mark
			// from a second random offset.
			if (main.AppData.Random(8) == 1)
			{
				for (int k = 0; k < 5; k++)
				{
					if (!this.slotRankUp_[(k + ran2) % 5])
					{
						this.slotRankUp_[(k + ran2) % 5] = true;
						this.slotEffectFrame_[(k + ran2) % 5] = 1;
						rankUpSuccess = true;
						break;
					}
				}
			}
			// The counter grows only on spins where none of the three chances placed a mark.
			if (!rankUpSuccess)
			{
				dontRankUpCount++;
			}
			if (rankUpSuccess)
			{
				dontRankUpCount = 0;
			}
		}
		
		
		
		
		/// <summary>
		/// Draws the failed-sale panel. The first time, it only pushes a tutorial talk, sets flag
		/// 137 and draws nothing for that frame.
		/// </summary>
		public void  DrawMoveSalesFailed(Graphics g)
		{
			if (!GameForm.flag_list[137])
			{
				GameForm.flag_list[137] = true;
				this.Push(MakeTalkForm("惜しくも体力が無くなり行商に失敗してしまいましたね…。\t販売ﾛｸﾞを眺めてみて、気になるお宝があったら<co=0066cc>ﾌﾟﾚﾐｱﾑﾁｹｯﾄ</co>で回収してみるのもいいかもしれませんね。"));
				return;
			}
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			if (resultOpenTresure_)
			{
				main.AppData.resCom_.DrawSeb(g, 0, 69, 371, 1);
				g.DrawString("さっそく回収しています…!!", 109, 113, 2);
			}
			else
			{
				main.AppData.resCom_.DrawSeb(g, 0, 69, 371, 0);
				g.DrawString("ごめんなさい…", 109, 113, 2);
			}
			// The shared font object is changed in place and set back to size 0 at the end,
			// whatever size it had before.
			Font oldFont = g.GetFont();
			oldFont.SetSize(1);
			g.SetFont(oldFont);
			// The word is drawn four times shifted by one pixel in one colour and then once in the
			// centre in another, giving an outline.
			g.SetColor(110, 185, 243);
			g.DrawString("失敗", 119, 84, 2);
			g.DrawString("失敗", 121, 84, 2);
			g.DrawString("失敗", 120, 85, 2);
			g.DrawString("失敗", 120, 83, 2);
			g.SetColor(185, 247, 255);
			g.DrawString("失敗", 120, 84, 2);
			oldFont.SetSize(0);
			g.SetFont(oldFont);
		}
		
		/// <summary>
		/// Resets the static planning state: plan slot 0 holds 0, the other six slots hold -1, and
		/// the plan time, place, held sweets and equipped-item array start fresh.
		/// </summary>
		public static void  Initialize()
		{
			planNow_[0] = 0;
			planNow_[1] = - 1;
			planNow_[2] = - 1;
			planNow_[3] = - 1;
			planNow_[4] = - 1;
			planNow_[5] = - 1;
			planNow_[6] = - 1;
			tempKyoukaSweets = new data.Sweets();
            thisPlanTime_ = planTimeAll[0];
            thisPlaceId_ = 0;
            equipItemNow_ = new int[5];
		}
		/// <summary>
		/// Draws the top bar for the current sale log. The start time and place come from the first
		/// entry and the end time from the last, so nowLogVector_ must not be empty.
		/// </summary>
		public void  DrawMoveSaleTopBar(Graphics g)
		{
			int tmpX = g.GetOriginX();
			int tmpY = g.GetOriginY();
			// The y origin is forced to 0 so the bar stays at the top of the screen; the saved
			// origin is restored at the end.
			g.SetOrigin(tmpX, 0);
			g.SetColor(27, 131, 154);
			g.FillRect(0, 0, 240, 35);
			g.SetColor(239, 172, 222);
			g.FillRect(36, 3, 200, 29);
			g.SetColor(255, 250, 241);
			g.FillRect(37, 4, 198, 27);
			
			Font oldFont = g.GetFont();
			oldFont.SetSize(10);
			g.SetFont(oldFont);
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			g.DrawString("開始時刻", 53, 19, 1);
			g.DrawString("終了時刻", 149, 19, 1);
            String startTimeHourStr = "";
            String endTimeHourStr = "";
            int startTimeHour = ((data.MoveSellOccurence)nowLogVector_.ElementAt(0)).releaseTimeHour_;
            int startTimeMinute = ((data.MoveSellOccurence)nowLogVector_.ElementAt(0)).releaseTimeMinute_;
            // Hours are padded with a space and minutes with a zero, so 9 hours 5 minutes shows as
            // " 9:05".
            if (startTimeHour < 10)
            {
                startTimeHourStr += " ";
            }
            startTimeHourStr += startTimeHour;
            startTimeHourStr += ":";
            if (startTimeMinute < 10)
            {
                startTimeHourStr += "0";
            }
            startTimeHourStr += startTimeMinute;
			
			int endTimeHour = ((data.MoveSellOccurence) nowLogVector_.ElementAt(nowLogVector_.Size() - 1)).releaseTimeHour_;
            int endTimeMinute = ((data.MoveSellOccurence)nowLogVector_.ElementAt(nowLogVector_.Size() - 1)).releaseTimeMinute_;
			if (endTimeHour < 10)
			{
				endTimeHourStr += " ";
			}
			endTimeHourStr += endTimeHour;
			endTimeHourStr += ":";
			if (endTimeMinute < 10)
			{
				endTimeHourStr += "0";
			}
			endTimeHourStr += endTimeMinute;
			
			g.DrawString(startTimeHourStr, 115, 19, 2);
			g.DrawString(endTimeHourStr, 211, 19, 2);
			
			int placeId = ((data.MoveSellOccurence) nowLogVector_.ElementAt(0)).placeID_;
			String placeStr = data.MoveSellOccurence.GetPlaceName(placeId);
			g.DrawString(LT("", placeStr), 147, 7, 2);
			main.AppData.resEffect_.DrawSeb(g, 45, 7, 57, 0);
			main.AppData.resCom_.DrawSeb(g, 43, 19, 375);
			main.AppData.resCom_.DrawSeb(g, 139, 19, 375);
			int tempCrossShow = 0;
			// When the last entry has kind 35, frame 1 of sprite 374 is drawn instead of frame 0.
			if (((data.MoveSellOccurence) nowLogVector_.ElementAt(nowLogVector_.Size() - 1)).kind_ == 35)
			{
				tempCrossShow = 1;
			}
			main.AppData.resCom_.DrawSeb(g, 4, 3, 374, tempCrossShow);
			oldFont.SetSize(0);
			g.SetFont(oldFont);
			g.SetOrigin(tmpX, tmpY);
		}
		
		/// <summary>
		/// Same layout as DrawMoveSaleTopBar, but for a given log, drawn at x with y offset from
		/// the current origin.
		/// </summary>
		public void  DrawMoveSalePastLogFrame(Graphics g, Vector infoLog, int x, int y)
		{
			int tmpX = g.GetOriginX();
			int tmpY = g.GetOriginY();
			g.SetOrigin(x, tmpY + y);
			// An empty log draws a placeholder message and returns early, so the first and last
			// entries are read only when they exist.
			if (infoLog.Size() == 0)
			{
                g.SetColor(27, 131, 154);
                g.FillRect(0, 0, 240, 35);
                g.SetColor(239, 172, 222);
                g.FillRect(4, 3, 232, 29);
                g.SetColor(255, 250, 241);
                g.FillRect(5, 4, 230, 27);
                g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				g.DrawString("営業記録がありません", 120, 12, 2);
				g.SetOrigin(tmpX, tmpY);
				return ;
			}
			
			g.SetColor(27, 131, 154);
			g.FillRect(0, 0, 240, 35);
			g.SetColor(239, 172, 222);
			g.FillRect(36, 3, 200, 29);
			g.SetColor(255, 250, 241);
			g.FillRect(37, 4, 198, 27);
			
			Font oldFont = g.GetFont();
			oldFont.SetSize(10);
			g.SetFont(oldFont);
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
            g.DrawString("開始時刻", 53, 19, 1);
            g.DrawString("終了時刻", 149, 19, 1);
            String startTimeHourStr = "";
            String endTimeHourStr = "";
            int startTimeHour = ((data.MoveSellOccurence)infoLog.ElementAt(0)).releaseTimeHour_;
            int startTimeMinute = ((data.MoveSellOccurence)infoLog.ElementAt(0)).releaseTimeMinute_;
            if (startTimeHour < 10)
            {
                startTimeHourStr += " ";
            }
            startTimeHourStr += startTimeHour;
            startTimeHourStr += ":";
            if (startTimeMinute < 10)
            {
                startTimeHourStr += "0";
            }
            startTimeHourStr += startTimeMinute;

            int endTimeHour = ((data.MoveSellOccurence)infoLog.ElementAt(infoLog.Size() - 1)).releaseTimeHour_;
            int endTimeMinute = ((data.MoveSellOccurence)infoLog.ElementAt(infoLog.Size() - 1)).releaseTimeMinute_;
            if (endTimeHour < 10)
            {
                endTimeHourStr += " ";
            }
            endTimeHourStr += endTimeHour;
            endTimeHourStr += ":";
            if (endTimeMinute < 10)
            {
                endTimeHourStr += "0";
            }
            endTimeHourStr += endTimeMinute;
			
			g.DrawString(startTimeHourStr, 115, 19, 2);
			g.DrawString(endTimeHourStr, 211, 19, 2);
			
			int placeId = ((data.MoveSellOccurence) infoLog.ElementAt(0)).placeID_;
			String placeStr = data.MoveSellOccurence.GetPlaceName(placeId);
			g.DrawString(LT("", placeStr), 147, 7, 2);
			main.AppData.resEffect_.DrawSeb(g, 45, 7, 57, 0);
			main.AppData.resCom_.DrawSeb(g, 43, 19, 375);
			main.AppData.resCom_.DrawSeb(g, 139, 19, 375);
			int tempCrossShow = 0;
			if (((data.MoveSellOccurence) infoLog.ElementAt(infoLog.Size() - 1)).kind_ == 35)
			{
				tempCrossShow = 1;
			}
			main.AppData.resCom_.DrawSeb(g, 4, 3, 374, tempCrossShow);
			oldFont.SetSize(0);
			g.SetFont(oldFont);
			g.SetOrigin(tmpX, tmpY);
		}
		
		/// <summary>
		/// Worker-thread body chosen by type_: fetch server time, check the app version, or upload
		/// game data. Any exception not handled inside a branch sets threadState_ to 3 and shows a
		/// failure talk.
		/// </summary>
		public  void  Run()
		{
            try
            {
                if (type_ == TYPE_GET_SERVER_TIME)
                {
                    // networkInfo_ starts true and is set false only if fetching the time throws.
                    networkInfo_ = true;
                    try
                    {
                        MyFormBase.apdat_.serverUnixTime_ = main.AppData.GetInstance().GetNowTime();
                        if (MyFormBase.apdat_.serverUnixTime_ == - 1)
                        {
                            MyFormBase.apdat_.serverUnixTime_ = - 1;
                        }
                        else
                        {
                            if (main.AppData.GetInstance().GetLastBootTime() == - 1)
                            {
                                main.AppData.offlineAppliTime = 0;
                            }
                            else
                            {
                                // Offline time is the server time minus the last boot time, or 0
                                // when no boot time is recorded. It is then used to recover make
                                // points.
                                main.AppData.offlineAppliTime = MyFormBase.apdat_.serverUnixTime_ - main.AppData.GetInstance().GetLastBootTime();
                            }
                            MyFormBase.apdat_.SetTodayWeek();
                            GameForm.CheckHealMakePointTimeOffLineTime(main.AppData.offlineAppliTime);
                            if (kairo.common.cfg.Config.DEBUG)
                            {
                                if (!formMan_.IsCapturing())
                                {
                                    GameForm.SetDrawSleepTime(main.AppData.offlineAppliTime);
                                }
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                        networkInfo_ = false;
                    }
                    // The ban-data check has its own catch, so its failure neither marks the
                    // network as down nor reaches the outer failure handling.
                    try
                    {
                        MyFormBase.apdat_.BanDataCheck();
                    }
                    catch (System.Exception)
                    {
                    }
                }
                else if (type_ == TYPE_CHECK_VERSION)
                {
                    system.KairoService bririlinService = system.KairoService.GetInstance();
                    if (!bririlinService.IsLogin())
                    {
                        bririlinService.ConnectLogin(true, false);
                    }
                    // value1_ is 0 when the version check succeeds and 1 otherwise; threadState_ 2
                    // marks the work done.
                    this.value1_ = bririlinService.CheckAppliVersion() ? 0 : 1;
                    threadState_ = 2;
                }
                else
                {
                    system.KairoService bririlinService = system.KairoService.GetInstance();
                    if (!bririlinService.IsLogin())
                    {
                        bririlinService.ConnectLogin(true, false);
                    }
                    // After the upload, sub-forms are cleared before the confirmation talk is
                    // pushed. Flag 153 selects the longer message only the first time.
                    bririlinService.ConnectGameData(send_);
                    MyFormBase.apdat_.BanDataCheck();
                    threadState_ = 2;
                    main.AppData.RemoveAllSubForms();
                    if (!GameForm.flag_list[153])
                    {
                        Push(MakeTalkForm("サーバーに登録しました。フレンドからはこのお菓子がうちのオススメとして表示されます。\tフレンドの設定したｵｽｽﾒお菓子を買って自分のお店で売ることもできるみたいですよ。"));
                        GameForm.flag_list[153] = true;
                    }
                    else
                    {
                        Push(MakeTalkForm("サーバーに登録しました。フレンドからはこのお菓子がうちのオススメとして表示されます。"));
                    }
                }
            }
            catch (System.Exception)
            {
                threadState_ = 3;
                this.Push(MakeTalkForm("通信に失敗しました。電波状況のいい所でやり直して下さい。"));
            }
            finally
            {
                // th_ is cleared in finally, so it is null after every run, whether the work
                // succeeded or failed.
                th_ = null;
            }
		}
	}
}
