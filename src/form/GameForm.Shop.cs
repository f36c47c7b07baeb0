using kairo.common.cfg;
using kairo.unity.ui;
using main;

namespace form
{
	// The shop screen: AppData.frmGame_. It runs the shop (shelves, oven, clerks, customers) and the
	// game clock, draws them under the top bar (money, medals, date), opens the main command menu
	// (SubForm type 3) on its menu soft label, the system window (type 90) on its 情報 label and a
	// touched shelf's window (type 36), runs the renovation mode and pushes the screens that a pending
	// state calls for.
	public partial class GameForm {
		// the shop's soft label that opens the main command menu: AppData.softLabels_[6] "ﾒﾆｭｰ"
		public const int MENU_LABEL = 6;
		// its free soft label opens the system window (SubForm type 90): AppData.softLabels_[8] "情報"
		public const int SYSTEM_LABEL = 8;
		private static data.Oven oven_;
		private SubForm menu_;
		private int frame_;
		private bool serverTimeAsked_;
		// The game calendar (AppData.save_.ints: [1] year, [2] month 0..11, [4] time of day in MINUTE steps,
		// HOUR = 600 as DebugForm's hour row moves it) runs while the shop is open: a month is one business
		// day from OPEN_MINUTE to CLOSE_MINUTE, a game minute every FRAMES_PER_MINUTE frames (each frame in high speed, sys_.ints[6]).
		public const int MINUTE = 10, HOUR = 60 * MINUTE, OPEN_MINUTE = 8 * HOUR, CLOSE_MINUTE = 20 * HOUR, FRAMES_PER_MINUTE = 6;
		// the real day the shop last saw, and the month (year * 12 + month) whose 14:00 holds the entered contest
		private int day_ = -1, contestMonth_ = -1;
		// the top bar's shown values, counting towards the real ones
		private long barMoney_;
		private int barMedal_, barTicket_;
		// the shelf each customer in the shop walks to (-1: none); a customer comes every COME_FRAMES
		private static readonly int[] buyShelf_ = NewFilled(HUMAN_AMOUNT, -1);
		private const int COME_FRAMES = 60, DOOR_X = 120, DOOR_Y = 250;
		// the shop's touch values (high 16 bits the kind): a shelf place (low bits its index), a part in renovation mode (its kind)
		private const int TOUCH_SHELF = 1 << 16, TOUCH_REFORM = 2 << 16;
		private int touchShelf_ = -1;

		public GameForm() : base(2) { }

		public override bool Init()
		{
			base.Init();
			apdat_ = AppData.GetInstance();
			canvas_ = Canvas.GetInstance();
			formMan_ = FormManager.GetInstance();
			view_ = surface.GameView.GetInstance();
			titleNow_ = false;
			SubForm.humanId_ = -1;	// no customer touched: お客情報 lists them all
			frame_ = 0;
			if (oven_ == null)
			{
				oven_ = new data.Oven(196, 118);
			}
			// the same menu form is pushed each time; its Init rebuilds the list (as HomeForm's menu_)
			menu_ = new SubForm(3, 5, 25);
			canvas_.DecideKeyState();
			canvas_.ClearKeyBuffer();
			ResetTopBar();
			apdat_.PlayBgm(0);
			return true;
		}

		// Shows the real money/medal/ticket figures again and restores the shop's soft labels
		// (after a form that sat over the shop, e.g. DebugForm, changed them).
		public void ResetTopBar()
		{
			barMoney_ = apdat_.GetNowMoney();
			barMedal_ = apdat_.GetMedal();
			barTicket_ = apdat_.GetPlatinumMedal();
			SetSoftLabel(AppData.softLabels_[nowReformMode_ ? 0 : MENU_LABEL], AppData.softLabels_[nowReformMode_ ? 3 : SYSTEM_LABEL], null, null);
		}

		public override bool Resume()
		{
			base.Resume();
			ResetTopBar();
			RefreshDendou(apdat_.GetNowRealTime());
			canvas_.ClearKeyBuffer();
			return true;
		}

		public override bool Update()
		{
			frame_ = (frame_ + 1) % int.MaxValue;
			// the server time is fetched once, when the shop first runs
			if (!serverTimeAsked_)
			{
				serverTimeAsked_ = true;
				// the save says the last run ended while a sweet or a challenge was being made: told after the time fetch
				if (makingSuspend_ || dendouSuspend_)
				{
					Push(SubForm.MakeTalkForm(data.TalkString.TALK_LIST[makingSuspend_ ? 116 : 117]));
					makingSuspend_ = false;
					dendouSuspend_ = false;
					autoSave_ = true;	// told once
				}
				return Push(new SubForm(SubForm.TYPE_GET_SERVER_TIME));
			}
			if (Config.DEBUG && canvas_.CheckKeyPulse(1 << 11))
			{
				return Push(new DebugForm());
			}
			if (nowReformMode_)
			{
				return UpdateReform();
			}
			if (apdat_.IsPushSoftLabel(MENU_LABEL))
			{
				// the bar shows the button a decide opens (the back label puts it on the first, InitAndroidMenuSelect)
				menu_.SetTouchValue(19 << 16, nowAndroidMenuSelect_);
				return Push(menu_);
			}
			if (apdat_.IsPushSoftLabel(SYSTEM_LABEL))
			{
				return Push(SubForm.MakeSystemMenuWindowForm());
			}
			// a touched shelf opens its window: the goods, another shelf (up/down), buy or stock it
			if (touchShelf_ >= 0)
			{
				selectShelf_ = touchShelf_;
				touchShelf_ = -1;
				return Push(SubForm.MakeOkashiInfoWindowGameForm(string.Empty, ((data.Shelf)shelf_.ElementAt(selectShelf_)).goods_));
			}
			// the hall-of-fame medals won (MakingForm.AddGetMedalToHaveMedalSuccess, a prize's 100) are paid here
			apdat_.AddMedal(getDendouMedal_);
			getDendouMedal_ = 0;
			if (autoSave_)
			{
				autoSave_ = false;
				apdat_.SaveGame(true);
			}
			UpdateShop();
			trendSweets_ = trendOkashi_[apdat_.save_.ints[2] + 1];	// this month's trend (the making list marks its kinds)
			return UpdateClock() && PushPending();
		}

		public override void SetTouchValue(int type, int value)
		{
			if ((type & unchecked((int)0xFFFF0000)) == TOUCH_SHELF)
			{
				touchShelf_ = value;
				return;
			}
			if ((type & unchecked((int)0xFFFF0000)) == TOUCH_REFORM)
			{
				AppData.reformSelect_ = value;
				return;
			}
			base.SetTouchValue(type, value);
		}

		// Renovation mode (森野工務店, the Pumpkin shop's item 1): a touched part opens its picker (types
		// 78-87), whose choice the shop shows; 決定する reserves the changed parts for their price in medals,
		// paid at once and applied at the next opening; 戻る leaves the mode. The shop waits meanwhile.
		private bool UpdateReform()
		{
			if (apdat_.IsPushSoftLabel(3))
			{
				nowReformMode_ = false;
				ResetTopBar();
				return true;
			}
			if (AppData.reformSelect_ >= 0)
			{
				int kind = AppData.reformSelect_;
				AppData.reformSelect_ = -1;
				// a part's picker, or 決定する (after the last part)
				return kind < AppData.INTERIOR_KINDS ? Push(MakeReformPicker(kind)) : ReserveReform();
			}
			return true;
		}

		// The changed parts are the reservation (held, AppData.GetReserveNow); paid, it waits for the next
		// opening (CheckReformReservedNow). Short of medals the choice stays held and the mode stays on.
		private bool ReserveReform()
		{
			int[] now = GetInteriorNow();
			int[] look = GetReformLook();
			int cost = 0;
			bool change = false;
			for (int i = 0; i < AppData.INTERIOR_KINDS; i++)
			{
				bool c = look[i] != now[i];
				if (c)
				{
					cost += AppData.InteriorCost(i, look[i]);
				}
				change |= c;
				apdat_.SetReserveInterior(i, c ? look[i] : -1);
			}
			if (!change)
			{
				return Push(SubForm.MakeTalkForm(SubForm.TYPE_OKASHI_MOVESALE_INFO_SET, data.TalkString.TALK_LIST[289]));
			}
			if (!apdat_.SubMedal(cost))
			{
				return Push(SubForm.MakeTalkForm(SubForm.TYPE_OKASHI_MOVESALE_INFO_SET, data.TalkString.TALK_LIST[287]));
			}
			reformReserved_ = true;
			nowReformMode_ = false;
			ResetTopBar();
			return Push(SubForm.MakeTalkForm(SubForm.TYPE_OKASHI_MOVESALE_INFO_SET, data.TalkString.TALK_LIST[286]));
		}

		// the furniture sheet of each part in GetInteriorNow's order, as the interior pickers draw them (SubForm.NewIcon.cs)
		static readonly int[] INTERIOR_SHEET = { 6, 8, 7, 5, 12, 9, 11, 10 };
		// the parts by AppData's kind (0 roof, 1 eaves, 2 pillars, 3 entrance, 4 inside, 5 flower bed, 6 tables, 7 shutter)
		private int[] GetInteriorNow()
		{
			return new int[] { apdat_.GetInteriorYane(), apdat_.GetInteriorHisashi(), apdat_.GetInteriorHashira(), apdat_.GetInteriorGenkan(),
				apdat_.GetInteriorInnerShop(), apdat_.GetInteriorKadan(), apdat_.GetInteriorTable(), apdat_.GetInteriorShutter() };
		}

		// the renovation's look: the pickers' choice, else the current part
		private int[] GetReformLook()
		{
			int[] look = { SubForm.tempReserveSelectYane_, SubForm.tempReserveSelectHisashi_, SubForm.tempReserveSelectHashira_, SubForm.tempReserveSelectGenkan_,
				SubForm.tempReserveSelectInnerShop_, SubForm.tempReserveSelectKadan_, SubForm.tempReserveSelectTable_, SubForm.tempReserveSelectShutter_ };
			int[] now = GetInteriorNow();
			for (int i = 0; i < look.Length; i++)
			{
				if (look[i] == -1)
				{
					look[i] = now[i];
				}
			}
			return look;
		}

		private static SubForm MakeReformPicker(int kind)
		{
			switch (kind)
			{
			case 0: return SubForm.MakeSelectInteriorYaneForm();
			case 1: return SubForm.MakeSelectInteriorHisashiForm();
			case 2: return SubForm.MakeSelectInteriorHashiraForm();
			case 3: return SubForm.MakeSelectInteriorGenkanForm();
			case 4: return SubForm.MakeSelectInteriorInnerShopForm();
			case 5: return SubForm.MakeSelectInteriorKadanForm();
			case 6: return SubForm.MakeSelectInteriorTableForm();
			}
			return SubForm.MakeSelectInteriorShutterForm();
		}

		// the first interior owned beyond the basic parts brings 森野工務店 into the Pumpkin shop
		private static bool CheckInteriorOwned()
		{
			for (int i = 0; i < AppData.INTERIOR_KINDS; i++)
			{
				if (AppData.GetListAvailInterior(i).Length > 1)
				{
					return true;
				}
			}
			return false;
		}

		// one frame of the people, shelves and oven
		private void UpdateShop()
		{
			if (Config.DEBUG && !enableAllUpdate_)
			{
				return;
			}
			for (int i = 0; shelf_ != null && i < shelf_.Size(); i++)
			{
				((data.Shelf)shelf_.ElementAt(i)).Update();
			}
			oven_.Update();
			for (int i = 0; clerk_ != null && i < clerk_.Size(); i++)
			{
				game.Human h = (game.Human)clerk_.ElementAt(i);
				if (h.exist_) h.Update();
			}
			for (int i = 0; humans_ != null && i < humans_.Size(); i++)
			{
				game.Human h = (game.Human)humans_.ElementAt(i);
				if (h.exist_) h.Update();
			}
			UpdateKitchen();
			UpdateCustomers();
			UpdateShowMakePointTime();
		}

		// The oven bakes the kind a shelf is short of; what it sends out goes onto a shelf of that kind.
		private static void UpdateKitchen()
		{
			if (oven_.available_ && oven_.GetMakeOkashiLessKind() != -1)
			{
				oven_.makingNow_ = true;
				oven_.makingAmount_ = 1 + GetEmployeeClerkAmount();
			}
			while (conveyor_.Size() > 0)
			{
				int kind = ((int[])conveyor_.ElementAt(0))[2];
				conveyor_.RemoveElementAt(0);
				for (int i = 0; i < shelf_.Size(); i++)
				{
					data.Shelf s = (data.Shelf)shelf_.ElementAt(i);
					if (s.available_ && s.goods_.okashiKind_ == kind && s.amountsOfGoods_ < s.maxAmountsOfGoods_) { s.PlusGoods(1); break; }
				}
			}
		}

		// A customer comes in, walks to a stocked shelf, buys one (money and the month's sales go up,
		// the shelf's stock down) and walks home.
		private void UpdateCustomers()
		{
			for (int i = 0; i < humans_.Size(); i++)
			{
				game.Human h = (game.Human)humans_.ElementAt(i);
				if (!h.exist_ || buyShelf_[i] < 0) continue;
				data.Shelf s = (data.Shelf)shelf_.ElementAt(buyShelf_[i]);
				if (h.x_ != s.x_ + 20 || h.y_ != s.y_ + 40) continue;
				buyShelf_[i] = -1;
				if (s.amountsOfGoods_ > 0)
				{
					int price = s.goods_.sellPrice_;
					s.SubGoods(1);
					s.AddSalesMonth(price);
					s.AddSalesMonthAmount(1);
					apdat_.AddMoney(price);
					apdat_.AddThisMonth(AppData.AC_SALES, price);
					AdvanceSugoroku(1);	// the recipe robot moves a square for each sweet sold
					// the customer is the more satisfied (0..1000) for a sweet of the kind it likes
					int up = h.likeSweets_ != null && h.likeSweets_.okashiKind_ == s.goods_.okashiKind_ ? 30 : 10;
					h.satisfaction_ = System.Math.Min(1000, h.satisfaction_ + up);
					if (up > 10) h.nowLookOkashiUpSatisfaction += up;
					apdat_.AddMedal(up / 10);	// the satisfied customer's medals (満足ﾒﾀﾞﾙ): 1, 3 for the kind it likes
				}
				h.InitGoHome();
			}
			if (frame_ % COME_FRAMES != 0) return;
			int shelf = -1, n = 0;
			for (int i = 0; i < shelf_.Size(); i++)
			{
				data.Shelf s = (data.Shelf)shelf_.ElementAt(i);
				if (s.available_ && s.amountsOfGoods_ > 0 && AppData.Random(++n) == 0) shelf = i;
			}
			int[] list = GetAvailableCustomerList();
			if (shelf < 0 || list.Length == 0) return;
			int id = list[AppData.Random(list.Length)];
			game.Human c = (game.Human)humans_.ElementAt(id);
			if (c.exist_) return;
			data.Shelf t = (data.Shelf)shelf_.ElementAt(shelf);
			c.exist_ = true;
			c.x_ = DOOR_X;
			c.y_ = DOOR_Y;
			c.ClearScript();
			c.AddScript((int)game.HumanScript.SCRIPT_TYPE.SCRIPT_MOVE_TO, t.x_ + 20, t.y_ + 40, 0);
			buyShelf_[id] = shelf;
			c.comeAmountCount_++;
			apdat_.save_.ints[12]++;	// 合計来客数 (shop info)
		}

		// A new real day sets the weekday and the hall-of-fame list and has the login checked. The game
		// clock moves on; at closing time the month ends: its accounts close (December's the year's), the
		// next month opens (a paid renovation is done) and the game is saved. December opens the award entry.
		private bool UpdateClock()
		{
			int day = AppData.appliTimeDay_;
			if (day != day_)
			{
				checkLogin_ = false;
				apdat_.SetTodayWeek();
				RefreshDendou(apdat_.GetNowRealTime());
			}
			day_ = day;
			int[] v = apdat_.save_.ints;
			if (v[4] < OPEN_MINUTE) v[4] = OPEN_MINUTE;
			if (apdat_.sys_.ints[6] == 0 && frame_ % FRAMES_PER_MINUTE != 0) return true;
			if ((v[4] += MINUTE) < CLOSE_MINUTE) return true;
			apdat_.EndMonth(v[2] + 1);
			if (investDoing_ >= 0) data.Invest.Finish(investDoing_);	// the running plan's customers come
			if (sugorokuNow_) sugorokuTimeEla_++;	// a month of the recipe robot's energy is used
			v[4] = OPEN_MINUTE;
			if (CheckReformReservedNow())
			{
				reformReserved_ = false;
				apdat_.ApplyReserveInterior();
				Push(SubForm.MakeTalkForm(SubForm.TYPE_OKASHI_MOVESALE_INFO_SET, data.TalkString.TALK_LIST[294]));
			}
			if (++v[2] > 11)
			{
				v[2] = 0;
				v[1]++;
			}
			for (int i = 0; i < shelf_.Size(); i++) ((data.Shelf)shelf_.ElementAt(i)).CulcTrendBoost();	// the shelves' trend of the new month
			SetAutoSave();
			if (v[2] == 11)
			{
				return Push(SubForm.MakeShopRankingInvitationForm());
			}
			return true;
		}

		// Pushes the screen that a pending state is waiting for: the day's login, 森野工務店 with the
		// first interior owned, a travelling sale that has ended, an entered contest that has reached 14:00
		// (of the month it was entered in, or of the next one when entered later in the day), the award
		// results at 18:00 in December for an entered shop.
		private bool PushPending()
		{
			if (!checkLogin_)
			{
				checkLogin_ = true;
				if (apdat_.CountLoginDay()) return PushLogin();
			}
			if (shop_item_stock[data.ItemData.SPECIAL_KUMAX_REFORM] == 0 && CheckInteriorOwned())
			{
				AddItemStock(data.ItemData.SPECIAL_KUMAX_REFORM);
				return Push(SubForm.MakeTalkForm(SubForm.TYPE_OKASHI_MOVESALE_INFO_SET, data.TalkString.TALK_LIST[396]));
			}
			if (allMoveSellOccurenece_ != null && allMoveSellOccurenece_.Size() > 0)
			{
				UpdateMoveSales();
				data.MoveSellOccurence last = (data.MoveSellOccurence)allMoveSellOccurenece_.ElementAt(allMoveSellOccurenece_.Size() - 1);
				if ((last.kind_ == 35 || last.kind_ == 37) && last.releaseTime_ <= apdat_.GetAppliTime())
				{
					return Push(SubForm.MakeMoveSalesResultForm());
				}
			}
			int kyaku = TakeNewCustomer();
			if (kyaku >= 0)
			{
				return Push(SubForm.MakeNewCustomerForm((data.Character)charas_.ElementAt(kyaku)));
			}
			int[] v = apdat_.save_.ints;
			int month = v[1] * 12 + v[2];
			if (flag_list[51])
			{
				if (contestMonth_ < 0)
				{
					contestMonth_ = v[4] < 14 * HOUR ? month : month + 1;
				}
				if (month > contestMonth_ || (month == contestMonth_ && v[4] >= 14 * HOUR))
				{
					flag_list[51] = false;
					contestMonth_ = -1;
					return Push(SubForm.MakeConcourSamplingForm(LT("コンクールの審査が始まります！")));
				}
			}
			if (v[SubForm.TYPE_LABO_EVENT_NG] != 0 && v[2] == 11 && v[4] >= 18 * HOUR)
			{
				return Push(new SubForm(SubForm.TYPE_SHOP_RANKING));
			}
			if (sugorokuNow_)
			{
				return PushSugoroku();
			}
			return true;
		}

		// A new real day's first shop frame (or one after DebugForm's clock rows) counted a login day: the
		// day's talk with the count (saved), the talks of the 5th, 10th and 20th day, and on the 22nd
		// (ショートケーキの日) the association's three tickets, granted when their window closes.
		private bool PushLogin()
		{
			int n = apdat_.GetTotalLoginAmount();
			SetAutoSave();	// saved when the shop is back on top, after the 22nd's window has granted its tickets
			if (AppData.appliTimeDay_ == 22)
			{
				Push(SubForm.MakeSpecialMiniWindowGetTicketForm(LT("ﾌﾟﾚﾐｱﾁｹｯﾄ"), LT("<co=0066cc>ﾌﾟﾚﾐｱﾁｹｯﾄ</co>を<0>枚<br>もらいました", 3), 3));
				Push(SubForm.MakeTalkForm(data.TalkString.TALK_LIST[118]));
			}
			if (n == 20)
			{
				Push(SubForm.MakeTalkForm(130, data.TalkString.TALK_LIST[397]));
			}
			else if (n == 5 || n == 10)
			{
				Push(SubForm.MakeTalkForm(data.TalkString.TALK_LIST[n == 5 ? 123 : 122]));
			}
			return Push(SubForm.MakeTalkForm(-1, data.TalkString.TALK_LIST[1], "" + n));
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			// the shop's interior: each part it has, on the part's furniture sheet (as DrawFriendShopInterior draws a friend's)
			int[] parts = GetInteriorNow();
			for (int i = 0; i < parts.Length; i++)
			{
				AppData.resFurniture_.DrawSeb(g, 0, 0, INTERIOR_SHEET[i], parts[i]);
			}
			for (int i = 0; shelf_ != null && i < shelf_.Size(); i++)
			{
				data.Shelf s = (data.Shelf)shelf_.ElementAt(i);
				s.Draw(g, s.x_, s.y_, frame_);
				if (!nowReformMode_)
				{
					surface.GameView.AddTouch(g, 9, s.x_, s.y_ - 20, 48, 56, TOUCH_SHELF | i);
				}
			}
			oven_.Draw(g);
			DrawPeople(g, clerk_);
			DrawPeople(g, humans_);
			DrawSugoroku(g);
			DrawTopBar(g);
			// the make points stay a second after a screen that showed them (SetShowMakePointTime)
			if (showMakePointTime_ > 0)
			{
				DrawMakePoint(g, 4, 3);
			}
			if (nowReformMode_)
			{
				DrawReform(g);
			}
		}

		// renovation mode: each part with the look it gets; a touch on one opens its picker, 決定する reserves
		private void DrawReform(Graphics g)
		{
			int[] look = GetReformLook();
			apdat_.DrawBox(g, 20, 40, 220, 40 + AppData.INTERIOR_KINDS * 16 + 24);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			for (int i = 0; i < AppData.INTERIOR_KINDS; i++)
			{
				g.DrawString(AppData.GetInteriorName(i, look[i]), 28, 44 + i * 16);
				surface.GameView.AddTouch(g, 9, 20, 42 + i * 16, 200, 16, TOUCH_REFORM | i);
			}
			g.DrawString(LT("決定する"), 120, 48 + AppData.INTERIOR_KINDS * 16, Graphics.HCENTER);
			surface.GameView.AddTouch(g, 9, 80, 46 + AppData.INTERIOR_KINDS * 16, 80, 16, TOUCH_REFORM | AppData.INTERIOR_KINDS);
		}

		private static void DrawPeople(Graphics g, java.util.Vector people)
		{
			for (int i = 0; people != null && i < people.Size(); i++)
			{
				game.Human p = (game.Human)people.ElementAt(i);
				if (p.exist_) p.Draw(g, (int)p.x_, (int)p.y_, p.frame_);
			}
		}

		// money, medals, tickets and the date; the shown figures count towards the real ones
		private void DrawTopBar(Graphics g)
		{
			long money = apdat_.GetNowMoney();
			barMoney_ = System.Math.Abs(money - barMoney_) < 4 ? money : barMoney_ + (money - barMoney_) / 4;
			barMedal_ = apdat_.GetMedal();
			barTicket_ = apdat_.GetPlatinumMedal();
			g.SetColor(Graphics.GetColorOfRGB(27, 131, 154));
			g.FillRect(0, 0, 240, 35);
			g.SetColor(AppData.COLOR_TEXT_WHITE);
			int m = apdat_.save_.ints[4] / MINUTE % 60;
			string min = m < 10 ? "0" + m : string.Empty + m;
			g.DrawString(LT("<0>年目 <1>月 <2>:<3>", apdat_.GetYearCount() + "\t" + (apdat_.save_.ints[2] + 1) + "\t" + apdat_.save_.ints[4] / HOUR + "\t" + min), 4, 4);
			g.DrawString(AppData.CommaSeparate(barMoney_) + "G", 4, 19);
			g.DrawString(LT("メダル <0>", barMedal_), 120, 19);
			g.DrawString(LT("チケット <0>", barTicket_), 180, 19);
		}
	}
}
