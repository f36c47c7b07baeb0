namespace form
{
	public partial class SubForm {
		// Labels of the menu entries by menu id (AddMenu ids; DrawMenu matches on the text).
		static readonly string[] MENU_LABELS = {
			"ｼｽﾃﾑ", "セーブ", "サウンド", "マニュアル", "Netﾗﾝｷﾝｸﾞ", "終了", "情報", "菓子", "完成", "作り直す",
			"", "お店", "行商", "ｺﾝｸｰﾙ", "店員", "", "設備", "ﾊﾟﾝﾌﾟｷﾝ商会", "行動", "創作",
			"ﾚｼﾋﾟ", "食材情報", "棚", "", "産地", "ｼｮｯﾌﾟ", "ｱｲﾃﾑ", "経営計画", "お客様", "お店情報",
			"店員教育", "店員管理", "名前変更", "消去", "ﾎｰﾑ", "行商ﾛｸﾞ", "ﾁｬｰｼﾞ", "ﾁｬｰｼﾞ履歴", "ﾁｬｰｼﾞ設定", "ﾍﾙﾌﾟ",
			"閉じる", "行商計画", "過去ﾛｸﾞ", "殿堂", "ｱｲﾃﾑ合成", "ﾀｲﾄﾙへ", "ﾗﾝｷﾝｸﾞ", "ｱｲﾃﾑ強化", "フレンド", "対戦",
			"ﾁｹｯﾄ購入", "ﾚｼﾋﾟﾗﾎﾞ",
		};
		public string[] MENU_STR = MENU_LABELS;
		// Per type: left soft label, right soft label, vertical offset (Init and Draw read these).
		static readonly int[][] CONFIG_DATA = BuildConfig();
		public int[][] configData_ = CONFIG_DATA;
		static int[][] BuildConfig()
		{
			int[][] c = new int[123][];
			for (int i = 0; i < c.Length; i++) c[i] = new int[] { 0, 3, 0 };
			// left labels taken from what each type's update checks
			int[][] left = {
				new int[]{3, 7}, new int[]{4, 11}, new int[]{5, 7}, new int[]{6, 44}, new int[]{14, 18}, new int[]{17, 27},
				new int[]{23, 27}, new int[]{31, 26}, new int[]{36, 21}, new int[]{37, 23}, new int[]{49, 37}, new int[]{70, 33},
				new int[]{71, 34}, new int[]{90, 7}, new int[]{98, 40}, new int[]{106, 42}, new int[]{107, 45}, new int[]{110, 23}, new int[]{15, 47},
			};
			foreach (int[] l in left) c[l[0]][0] = l[1];
			c[0][1] = 0;
			c[8][1] = 0;
			c[9][1] = 0;
			c[106][1] = 2;
			return c;
		}
		public static int TYPE_SHOP_RANKING = 61;
		public static int TYPE_SELECT_TIME = 69;
		public static int TYPE_ITEM_COMPOTISION_INFO = 76;
		public static int TYPE_SPECIAL_MINI_USE_ITEM_BONUS = 92;
		public static int TYPE_RECIPE_LABO = 99;
		public static int TYPE_GET_DENDOU_TRESURE_RESULT = 105;
		// One reel of the lottery: its five squares, each slotStep tall (the draw repeats it twice).
		public int REEL_LENGTH = 150;
		public static data.Sweets infoSweets_ = new data.Sweets();

		// Contest and tasting cast: judges, rivals, the own clerk and the six tasters (their looks are set per contest).
		public static game.Human Judge_1 = new game.Human(), Judge_2 = new game.Human(), Judge_3 = new game.Human();
		public static game.Human Rival_1 = new game.Human(), Rival_2 = new game.Human(), Clerk_1 = new game.Human();
		public static game.Human Sam_1 = new game.Human(), Sam_2 = new game.Human(), Sam_3 = new game.Human(), Sam_4 = new game.Human(), Sam_5 = new game.Human(), Sam_6 = new game.Human();
		public game.Human clap_clerk_1 = new game.Human(), clap_clerk_2 = new game.Human(), clap_clerk_3 = new game.Human(), clap_clerk_4 = new game.Human();
		public game.Human clap_rank_clerk_1 = new game.Human(), clap_rank_clerk_2 = new game.Human(), clap_rank_clerk_3 = new game.Human(), clap_rank_clerk_4 = new game.Human();
		public game.Human commentHuman = new game.Human(), tempItemClerk = new game.Human();
		game.Human educateHuman = new game.Human();
		int educateHumanId_ = -1;
		// The clerk being educated (clerkSelectNow_ of the employed list), as a copy that the window animates.
		public game.Human educateHuman_ {
			get {
				int id = clerkSelectNow_ >= 0 && clerkSelectNow_ < GameForm.clerkManage_.Length ? GameForm.clerkManage_[clerkSelectNow_] : -1;
				game.Human h = id > 0 ? GameForm.SeekClerkFromId(id) : null;
				if (h != null && id != educateHumanId_)
				{
					h.CopyHuman(educateHuman);
					educateHumanId_ = id;
				}
				return educateHuman;
			}
		}
		public static data.Sweets samplingSweets_ = new data.Sweets();
		public data.Sweets tempDetSweets = new data.Sweets();
		public data.Material tempDetailMaterial = new data.Material();
		public static java.util.Vector nowLogVector_ = new java.util.Vector();
		// Recipe lab costs, three courses a rank, rank 10 first: make points (a course starts within the
		// first limit of 5 and they are paid again each month) and rare metal (mined a square a sweet sold).
		public static int[] KYOUKA_NEED_MAKE_POINT = KyoukaTable(1, 3, 6, 0);
		public static int[] KYOUKA_NEED_RAREMETAL = KyoukaTable(30, 60, 120, 3);
		static int[] KyoukaTable(int a, int b, int c, int step)
		{
			int[] t = new int[33];
			for (int r = 10; r >= 0; r--)
			{
				int i = (10 - r) * 3, up = step == 0 ? r / 2 : r * step;
				t[i] = a + up;
				t[i + 1] = b + up * 2;
				t[i + 2] = c + up * 4;
			}
			return t;
		}
		// Travelling sale lengths in minutes (the sale tables are keyed by these).
		public static int[] planTimeAll = { 30, 60, 120, 240, 480 };
		// Values the sale exp table and the contest timeline use: 30 min x 11 at place 1, 120 min at place 5, 480 min at place 4.
		public static int TIME_CHECK_MY = 330;
		public static int RANKING_CLERK_1 = 1500;
		public static int RANKING_SATISFACTION_4 = 5000;
		// The tasting ends 40 frames after its result (163).
		public int SAMPLING_END_FRAME = 203;
		public string SPECIAL_TOP_GET_NEW_PRODUCT_SKILL = "産地ｽｷﾙ獲得!!";
		// Gatya campaigns: none scheduled.
		public static int[] campVer = new int[0], campStartYear = new int[0], campStartMonth = new int[0], campStartDay = new int[0], campEndYear = new int[0];
		public static string AWARD_NAME_CLERK_1 = "店員アワード 新人部門", AWARD_NAME_CLERK_2 = "店員アワード 一般部門", AWARD_NAME_CLERK_3 = "店員アワード 上級部門", AWARD_NAME_CLERK_4 = "店員アワード 殿堂部門";
		public static string AWARD_NAME_SATIS_1 = "満足度アワード 新人部門", AWARD_NAME_SATIS_2 = "満足度アワード 一般部門", AWARD_NAME_SATIS_3 = "満足度アワード 上級部門", AWARD_NAME_SATIS_4 = "満足度アワード 殿堂部門";
		public static string AWARD_NAME_MATERIAL_1 = "食材アワード 新人部門", AWARD_NAME_MATERIAL_2 = "食材アワード 一般部門", AWARD_NAME_MATERIAL_3 = "食材アワード 上級部門", AWARD_NAME_MATERIAL_4 = "食材アワード 殿堂部門";
		static SubForm()
		{
			ARROR_WIDTH = 100;
			ONE = 1.0;
			HALF = 0.5;
			ROOT_3 = System.Math.Sqrt(3.0);
			effExplode_ = new int[30];
			effExplodeFrame_ = new int[30];
			effExplodeDir_ = new int[30];
			effExplodeX_ = new double[30];
			effExplodeY_ = new double[30];
			// the lottery's five squares: type, kind, slot, prize id (GetNewSlotItem)
			slotItem1_ = new int[4];
			slotItem2_ = new int[4];
			slotItem3_ = new int[4];
			slotItem4_ = new int[4];
			slotItem5_ = new int[4];
		}

		public SubForm() : base(4)
		{
			x_ = 0;
			y_ = 0;
			select_ = 0;
			humanCharaIndex_ = -1;
			textIdx_ = 0;
			result_ = -1;
			textLay_ = new kairo.unity.ui.TextLayout();
			textLay_.SetSize(172f, 60f);
			textLay_.SetSpeed(3000);
			textLay_.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
			textLay_.SetLineSpace(4);
			selectButtons_ = new string[0];
			pad_ = new TouchPad();
			LABO_CHALLENGE_END_FRAME = 60;
			LABO_OK_END_FRAME = 100;
			LABO_NG_END_FRAME = 95;
			// a lottery square is 30 high: a reel stops at scroll % slotStep == 21, as its start scroll 111 does
			slotStep = 30;
			slotRankUp_ = new bool[5];
			slotEffectFrame_ = new int[5];
			skillNameRet = new string[2];
			drawWindow_tmp = new int[8];
			eventAnim_ = new int[4];
			itemExpUp_ = new bool[10];
			itemMowa_ = new bool[10];
			nowItemEff = new int[10];
			nowItemEffClerk = new int[6];
			nowMaterialEffected = new int[5];
			nowClerkEffected = new int[3];
			nowUseItemChangeKind_ = new int[5];
			UP_EFFECT_X = new int[10];
			UP_EFFECT_Y = new int[10];
			// the contest spotlights sweep in and out (20..60) over the 100 frames 880..979 that index this
			spotLight1_x = new int[100];
			for (int i = 0; i < spotLight1_x.Length; i++) spotLight1_x[i] = 20 + 4 * (i % 20 < 10 ? i % 20 : 20 - i % 20);
			logStrString_ = new string[LOG_STR_MAX];
			logStrX_ = new int[LOG_STR_MAX];
			logStrY_ = new int[LOG_STR_MAX];
			// the labo courses' reward: 1, 3 and 5 strengthening points (TalkString: 1/3/5ポイントコース)
			pointReward_ = new int[] { 1, 3, 5 };
			POINT_MUL = new float[] { 0.001f, 1f, 1f, 1f, 1f, 10f, 100f, 10f, 50f, 1f };
			POINT_ADD = new long[10];
			POINT_PAGE = new int[] { 0, 5 };
			POINT_STR = new string[][] {
				new string[]{ "所持金", "<0>" }, new string[]{ "売上ﾒﾀﾞﾙ", "<0>" }, new string[]{ "満足ﾒﾀﾞﾙ", "<0>" }, new string[]{ "ﾌﾟﾚﾐｱﾁｹｯﾄ", "<0>" },
				new string[]{ "小計", "<0>" }, new string[]{ "お客様", "<0>人" }, new string[]{ "お店ﾗﾝｸ", "<0>" }, new string[]{ "食材", "<0>種" },
				new string[]{ "ｺﾝｸｰﾙ優勝", "<0>回" }, new string[]{ "合計", "<0>" },
			};
		}
		const int LOG_STR_MAX = 64;

		public SubForm(int type) : this() { type_ = type; }

		// A submenu opened at (x, y) beside its parent: the main menu (type 3) on top, whose selected row opened it.
		public SubForm(int type, int x, int y) : this(type)
		{
			x_ = x;
			y_ = y;
			SubForm p = MyFormBase.formMan_.GetTopForm() as SubForm;
			if (p != null && p.type_ == 3)
			{
				submenuParent_ = p;
				submenuIndex_ = p.select_;
			}
		}

		/// <summary>A button dialog (type 1): buttons are tab separated, the first is selected.</summary>
		public static SubForm MakeDialog(string text, string buttons)
		{
			SubForm f = new SubForm(1);
			f.InitDialog(text, buttons);
			return f;
		}

		public static SubForm MakeDialog(string text) { return MakeDialog(text, "OK"); }

		public static SubForm MakeTicketDialog(string text) { return MakeTicketDialog(text, "OK"); }

		// Sets the message and the buttons; no buttons gives a single OK.
		public void InitDialog(string text, string buttons)
		{
			text_ = text;
			selectButtons_ = string.IsNullOrEmpty(buttons) ? new string[] { "OK" } : buttons.Split('\t');
			select_ = 0;
			result_ = -1;
		}

		// Draw chain link after _draw: the types with their own window drawers, else _draw3.
		public void _draw2(kairo.unity.ui.Graphics g)
		{
			int t = type_;
			if (t == 13) DrawConcours(g);
			else if (t == 14)
			{
				if (charaLevelResultFlag_) DrawClerkLevelResultWindow(g);
				else if (charaLevelFlag_) DrawClerkLevelWindow(g);
				else if (selectClerkFlag_) DrawClerkSelectWindow(g);
				else if (charaStatusDrawFlag_) DrawClerkDataWindow(g);
				else DrawClerkWindow(g);
			}
			else if (t == 19) DrawMailOrderResult(g);
			else if (t == 20) DrawMoveOrderSelect(g, true);
			else if (t == 28) DrawHaveItem(g);
			else if (t == 29)
			{
				DrawUseItemBack(g);
				DrawUseItem(g);
			}
			else if (t == 31) DrawShelfInfo(g);
			else if (t == 32) DrawCustomerData(g);
			else if (t == 34) DrawDevelopWindow(g);
			else if (t == 35) DrawMaterialDetail(g);
			else if (t == 41) DrawSamplingWindow(g);
			else if (t == 49)
			{
				scrollValue_ = page_;	// the update turns page_, the drawer reads scrollValue_
				DrawShopInfoWindow(g);
			}
			else if (t == 52)
			{
				scrollValue_ = scrollPageNow_;	// the update scrolls the courses in scrollPageNow_, select_ is the row
				DrawEducateWindow(g);
			}
			else if (t == 53) DrawEducateResultWindow(g);
			else if (t == 57) DrawClerkDataWindow(g);	// 仕上げる店員選択 (its type 0x39 title)
			else if (t == 94) DrawClerkWindow(g);	// clerk list paged 2, as type 14
			else if (t == TYPE_SHOP_RANKING) DrawShopRankingWindow(g);
			else if (t == 62) DrawShopRankingInvitationWindow(g);
			else if (t == 63) DrawSelectEquipWindow(g);
			else if (t == 64) DrawSelectPlanWindow(g);
			else if (t == 68)
			{
				scrollValue_ = scrollPageNow_;	// the update turns scrollPageNow_ (0 the place, then its customers)
				DrawSelectPlaceWindow(g);
			}
			else if (t == TYPE_SELECT_TIME) DrawSelectTimeWindow(g);
			else if (t == 71) DrawMoveSalesResult(g);
			else if (t == 72) DrawMoveSalesPastLog(g);
			else if (t == 73) DrawMoveSalesTresureResult(g);
			else if (t == 75 || t == TYPE_ITEM_COMPOTISION_INFO)
			{
				if (t == TYPE_ITEM_COMPOTISION_INFO)
				{
					// its keys and row taps turn equipSelect_: the drawer's page_ and the item made (compInfoItemId_) follow it
					int[] list = data.MoveItem.GetCompositionEstimateList();
					page_ = equipSelect_ / 6;
					if (list[equipSelect_] != -1) compInfoItemId_ = list[equipSelect_];
				}
				DrawSelectCompositionWindow(g);
			}
			else if (t == 77) DrawUseItemClerk(g);
			else if (t >= 78 && t <= 87) DrawSelectInterior(g, t);
			else if (t == 95) DrawProductionGetExpWindow(g);
			else if (t == 97) DrawGetConcourTresureResult(g);
			else if (t == 98) DrawKyoukaRecipe(g);
			else if (t == 99)
			{
				// the labo's window and box, its recipes in the box
				DrawRecipeLabo(g);
				DrawListRows(g, RecipeNames(), 80);
			}
			else if (t == TYPE_GET_DENDOU_TRESURE_RESULT) DrawGetDendouTresureResult(g);
			else if (t == 106) DrawGatya(g);
			else if (t == 116) DrawGetServerTime(g);
			else if (t == 121) DrawCheckVersion(g);
			else if (t == 44 || t == 65) { }
			else _draw3(g);
		}

		// Draw chain link after _draw3: talk-like, list and small windows, else _draw6.
		public void _draw4(kairo.unity.ui.Graphics g)
		{
			int t = type_;
			if (t == 10 || t == 24 || t == 26 || t == 40 || t == 119)
			{
				// these are talk windows with a different follow-up: drawn as the talk of type 0
				type_ = 0;
				try
				{
					_draw(g);
				}
				finally
				{
					type_ = t;
				}
			}
			else if (t == 11 || t == 16)
			{
				DrawMenu(g, 1);
				surface.GameView.AddTouch(4, 11, kairo.unity.surface.TouchOption.Create(2));
			}
			else if (t == 17 || t == 33 || t == 37 || t == 66 || t == 110)
			{
				string[] names = RecipeNames();
				int n = names.Length;
				// the contest's highlighted recipe is the one its info (type 47) shows and enters
				int sel = select_ + page_ * 6;
				if (t == 33 && sel < n && MyFormBase.formMan_.GetTopForm() == this) form.GameForm.GetSelectRecipe(sel).CopySweets(form.GameForm.concour_sweets);
				DrawListWindow(g, t == 17 ? "ﾚｼﾋﾟ" : "ﾚｼﾋﾟを選択", names);
			}
			else if (t == 27 || t == 93)
			{
				string[] names = new string[mateList.Size()];
				for (int i = 0; i < names.Length; i++) names[i] = ((data.Material)mateList.ElementAt(i)).name_;
				DrawListWindow(g, "食材情報", names);
			}
			else if (t == 88 || t == 89 || t == 96 || t == 107 || t == 118 || t == TYPE_SPECIAL_MINI_USE_ITEM_BONUS)
			{
				MyFormBase.apdat_.DrawWindow(g, 204, 110, 60, header_);
				kairo.unity.ui.TextLayout.Draw(g, text_, 30, 100, 180, 60, kairo.unity.ui.Graphics.GetColorOfRGB(6, 6, 6), 6, 34);
				surface.GameView.AddTouch(2);
			}
			else if (t == 5 || t == 12 || t == 15 || t == 18 || t == 21 || t == 46 || t == 90 || t == 91)
			{
				string title = t == 5 ? "サウンド" : t == 12 ? "並び替え" : t == 15 ? "ﾊﾟﾝﾌﾟｷﾝ商会" : t == 18 ? "試験" : t == 21 ? "役割変更" : t == 46 ? "経営計画" : "ｼｽﾃﾑ";
				if (t == 21) select_ = charaRoleChangeSelect_;	// 0 kitchen, 1 hall; the text is a placeholder
				DrawListWindow(g, title, t == 21 ? new string[] { "ｷｯﾁﾝ", "ﾎｰﾙ" } : t == 15 ? ShopRows() : t == 46 ? InvestRows() : t == 90 ? SYSTEM_ROWS : t == 5 ? SoundRows() : t == 12 ? SORT_ROWS : textAry_);
				if (t == 15)
				{
					g.SetColor(7, 7, 7);
					g.DrawString(shopExplain_, 30, 190, 0);
				}
				else if (t != 21 && t != 12) textLay_.Draw(g, 36, 200);
			}
			else _draw6(g);
		}

		// type 12: the orders of GameForm.SortMaterial (0 id, 1 level, 2 price, 3 sweetness)
		static readonly string[] SORT_ROWS = { "番号順", "Lv.順", "価格順", "甘さ順" };
		// type 5: the rows its update sets (SubForm.Update.cs): sound on/off (save 56), BGM and SE volume 0..5
		string[] SoundRows()
		{
			return new string[] { "ｻｳﾝﾄﾞ " + (MyFormBase.apdat_.save_.ints[56] == 0 ? "ON" : "OFF"), "BGM " + MyFormBase.apdat_.sys_.ints[2], "SE " + MyFormBase.apdat_.sys_.ints[3] };
		}
		// type 46: the offered plans from the scroll row on, with their cost
		string[] InvestRows()
		{
			string[] rows = new string[System.Math.Max(0, GameForm.nowInvestAmount_ - scrollPageNow_)];
			for (int i = 0; i < rows.Length; i++)
			{
				data.Invest v = new data.Invest(GameForm.nowInvestIdOrder_[i + scrollPageNow_]);
				rows[i] = v.name_ + " " + main.AppData.CommaSeparate(v.cost_) + MyFormBase.apdat_.GetCurrncy();
			}
			return rows;
		}
		// type 15: the items on sale from the scroll row on (name and price, tickets for ticket items); the selected one's explanation below
		string shopExplain_;
		string[] ShopRows()
		{
			int[] ids = GameForm.GetAvailShopAmountList();
			string[] rows = new string[System.Math.Max(0, ids.Length - scrollPageNow_)];
			for (int i = 0; i < rows.Length; i++)
			{
				data.ItemData d = new data.ItemData(ids[i + scrollPageNow_]);
				int tk = data.ItemData.TicketItem(d.id_);
				rows[i] = d.name_ + " " + (tk != -1 ? main.AppData.TicketRate(tk) + "枚" : main.AppData.CommaSeparate(d.price_) + MyFormBase.apdat_.GetCurrncy());
				if (i == select_) shopExplain_ = d.explain_;
			}
			return rows;
		}
		// type 90: the system window's rows by the select_ its update reads (4 has none)
		static readonly string[] SYSTEM_ROWS = { "お店情報", "お客様", "マニュアル", "ｻｲﾄ", "", "ﾚｼﾋﾟ", "フレンド", "サウンド", "終了", "ｲﾝｽﾄｰﾙﾎﾞｰﾅｽ", "無料でﾁｹｯﾄGET!" };
		// A titled window with one row per entry; the selected row is highlighted and each row is a touch.
		// The system window (type 90) has no pages: its rows are all shown, closer together.
		void DrawListWindow(kairo.unity.ui.Graphics g, string title, string[] rows)
		{
			MyFormBase.apdat_.DrawWindow(g, 220, 180, 10, title);
			DrawListRows(g, rows, 60);
		}
		// the names of the owned recipes
		static string[] RecipeNames()
		{
			int n = form.GameForm.GetHaveRecipeAmount();
			string[] names = new string[n];
			for (int i = 0; i < n; i++) names[i] = form.GameForm.GetSelectRecipe(i).name_;
			return names;
		}
		// six rows of the page from y top, the selected one marked; a touch selects one
		void DrawListRows(kairo.unity.ui.Graphics g, string[] rows, int top)
		{
			int rowH = type_ == 90 ? 14 : 20, max = type_ == 90 ? rows.Length : 6, first = page_ * max;
			for (int i = first; i < rows.Length && i < first + max; i++)
			{
				int y = top + (i - first) * rowH;
				if (i - first == select_)
				{
					g.SetColor(249, 145, 156);
					g.FillRect(24, y - 2, 192, rowH - 2);
				}
				g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
				g.DrawString(rows[i], 30, y, 0);
				surface.GameView.AddTouch(g, 2, 24, y - 2, 192, rowH - 2, (type_ == 21 ? 0x170000 : 131072) | (i - first));	// the role change's update reads charaRoleChangeSelect_ (0x170000)
			}
		}
		public static int addExpPerTime_;
		public static int addMoney_;
		public bool addShelfNow;
		public static int addTicket_;
		public static int allLogCount_;
		public static int[][] allParamChange_;
		public static bool autoScroll_;
		public int availableClerkSelect_;
		public int availableClerkSelectNow_;
		public int award_point;
		public bool awardStop_;
		public static bool battleIntroBgm_;
		public int beforeProductionLv_;
		public int beforeQuality_;
		public bool caloryChanged_;
		public static bool caloryOver_;
		public static int caloryOver_1;
		public static int caloryOver_2;
		public static int caloryOver_3;
		public static int caloryOver_4;
		public static int caloryOver_5;
		public static int caloryOver_6;
		public static int camp_end_day;
		public static int camp_end_month;
		// Judge p2 (1..3) of contest p1 at level p3, as drawn or set after: each level moves its clothes to the next look.
		public static void ChangeJudgeGraphic(data.Character p0, int p1, int p2, int p3)
		{
			p0.upper_ = (p0.upper_ + p3) % data.Character.PARTS_AMOUNT;
			p0.lower_ = (p0.lower_ + p3) % data.Character.PARTS_AMOUNT;
		}
		public bool charaLevelFlag_;
		public bool charaLevelResultFlag_;
		public static int charaRoleChangeSelect_;
		public bool charaStatusDrawFlag_;
		public static bool charaStatusDrawFlagReserve_;
		public bool chargeChanged_;
		// 0 ok, 1 hall or kitchen empty, 2 more than 4 in the hall or 3 in the kitchen.
		public int CheckClerkRoleOK()
		{
			int hall = 0, kitchen = 0;
			foreach (int id in GameForm.clerkManage_)
			{
				if (id <= 0) continue;
				game.Human h = GameForm.SeekClerkFromId(id);
				if (h.role_ == 1) kitchen++;
				else if (h.role_ == 2) hall++;
			}
			if (hall == 0 || kitchen == 0) return 1;
			if (hall > 4 || kitchen > 3) return 2;
			return 0;
		}
		// An item can be composed when every ingredient is held in the needed amount and fewer than 99 are held.
		public bool CheckCompositable(int p0)
		{
			int[] need = data.MoveItem.GetComposition(p0);
			if (GameForm.haveEquipItemAll_[p0] >= 99) return false;
			for (int i = 0; i + 1 < need.Length; i += 2)
				if (need[i] >= 0 && need[i + 1] > 0 && GameForm.haveEquipItemAll_[need[i]] < need[i + 1]) return false;
			return true;
		}
		public bool clerkDetailNow_;
		public static int clerkSelectNow_;
		public bool closeMainSystem_;
		public static string coloryOver_comment_1;
		public static string coloryOver_comment_2;
		public static string coloryOver_comment_3;
		public static int com_my_end;
		public static int com_my_now;
		public static int com_rival_1_end;
		public static int com_rival_1_now;
		public static int com_rival_2_end;
		public static int com_rival_2_now;
		public static int comboPageAmount_;
		public static int commentId;
		public static int compInfoItemId_;
		public static int comPoint_A;
		public static int comPoint_B;
		public static int comPoint_C;
		public static bool concourAttackNow_;
		public int contestOkashiSelectNow_;
		public static bool contestTalkFlag_;
		public static int countRollFrame_;
		public int CulcAllClerkStatusSum()
		{
			int sum = 0;
			foreach (int id in GameForm.clerkManage_)
			{
				game.Human h = id > 0 ? GameForm.SeekClerkFromId(id) : null;
				if (h != null) sum += h.makingSpeed_ + h.speed_ + h.charge_;
			}
			return sum;
		}
		public int CulcAllCustomerLvSum()
		{
			int sum = 0;
			for (int i = 0; i < GameForm.humans_.Size(); i++)
			{
				game.Human h = (game.Human)GameForm.humans_.ElementAt(i);
				if (!h.flagClerk_) sum += h.satisfaction_;
			}
			return sum;
		}
		public int CulcAllMaterialLvSum()
		{
			int sum = 0;
			for (int i = 0; i < GameForm.materialList_.Size(); i++) sum += ((data.Material)GameForm.materialList_.ElementAt(i)).lv_;
			return sum;
		}
		// Award rank (1 best .. 4) of this shop's score against the rival shops' thresholds for award p0.
		public int CulcRanking_clerk_score(int p0) { return RankOf(CulcAllClerkStatusSum(), 3000 * p0); }
		public int CulcRanking_material_score(int p0) { return RankOf(CulcAllMaterialLvSum(), 400 * p0); }
		public int CulcRanking_satisfaction_score(int p0) { return RankOf(CulcAllCustomerLvSum(), 300 * p0); }
		static int RankOf(int score, int top)
		{
			if (score >= top) return 1;
			if (score >= top * 3 / 4) return 2;
			if (score >= top / 2) return 3;
			return 4;
		}
		public bool[] delNewBufClerk_ = new bool[GameForm.CLERK_AMOUNT + 1];
		public bool[] delNewBufConcour_ = new bool[GameForm.CONCOUR_AMOUNT];
		public bool[] delNewBufInteriorGenkan_ = new bool[20];
		public bool[] delNewBufInteriorHashira_ = new bool[20];
		public bool[] delNewBufInteriorHisashi_ = new bool[20];
		public bool[] delNewBufInteriorInnerShop_ = new bool[20];
		public bool[] delNewBufInteriorKadan_ = new bool[20];
		public bool[] delNewBufInteriorShutter_ = new bool[20];
		public bool[] delNewBufInteriorTable_ = new bool[20];
		public bool[] delNewBufInteriorYane_ = new bool[20];
		public bool[] delNewBufInvest_ = new bool[GameForm.INVEST_AMOUNT];
		public bool[] delNewBufKyaku_ = new bool[GameForm.HUMAN_AMOUNT];
		public bool[] delNewBufMaterial_ = new bool[GameForm.MATERIAL_AMOUNT];
		public bool[] delNewBufProduction_ = new bool[GameForm.PRODUCTION_AMOUNT];
		public bool[] delNewBufShop_ = new bool[GameForm.ITEM_AMOUNT];
		public int dialogId_;
		public int draw_;
		public void DrawAllTrendBoostWindow(kairo.unity.ui.Graphics g, data.Sweets sw)
		{
			MyFormBase.apdat_.DrawWindow(g, 200, 80, 150, "流行ﾎﾞｰﾅｽ");
			g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
			g.DrawString(sw.name_, 120, 190, 2);
		}
		// Bold text: drawn twice, one pixel apart.
		public void DrawBoldString(kairo.unity.ui.Graphics g, int x, int y, string s)
		{
			g.DrawString(s, x, y, 0);
			g.DrawString(s, x + 1, y, 0);
		}
		// Clear point sheet: each row's label, its value and its points.
		public void DrawClearPoint(kairo.unity.ui.Graphics g)
		{
			MyFormBase.apdat_.DrawWindow(g, 220, 200, 10, "ｸﾘｱﾎﾟｲﾝﾄ");
			g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
			for (int i = 0; i < edItems_.Length; i++)
			{
				g.DrawString(POINT_STR[i][0], 24, 50 + i * 16, 0);
				g.DrawString(edItems_[i], 140, 50 + i * 16, 4);
				g.DrawString(main.AppData.CommaSeparate(edPoints_[i]), 216, 50 + i * 16, 4);
			}
			surface.GameView.AddTouch(2);
		}
		// Rest of the three judges' patience as bars under the stage.
		public void DrawConcourHp(kairo.unity.ui.Graphics g, int offY)
		{
			game.Human[] j = { Judge_1, Judge_2, Judge_3 };
			int[] max = { judge1_maxHp, judge2_maxHp, judge3_maxHp };
			for (int i = 0; i < 3; i++)
			{
				if (max[i] <= 0) continue;
				int w = 60 * System.Math.Max(0, j[i].hp_) / max[i];
				g.SetColor(255, 90, 90);
				g.FillRect(10 + i * 76, 58 - offY, w, 4);
			}
		}
		public static bool drawFukidashiJudge1_;
		public static bool drawFukidashiJudge3_;
		public void DrawJudgeHp(kairo.unity.ui.Graphics g, int offY)
		{
			g.SetColor(60, 60, 60);
			for (int i = 0; i < 3; i++) g.FillRect(10 + i * 76, 58 - offY, 60, 4);
		}
		public void DrawOkashiMoreDetail(kairo.unity.ui.Graphics g, data.Sweets sw)
		{
			g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
			g.DrawString("見た目 " + sw.finalAppearance_, 30, 150, 0);
			g.DrawString("味 " + sw.finalTaste_, 30, 166, 0);
			g.DrawString("香り " + sw.finalFlavor_, 30, 182, 0);
		}
		public void DrawOkashiPop(kairo.unity.ui.Graphics g, data.Sweets sw) { DrawOkashiPop(g, sw, 0); }
		// The sweet's popularity as text, shifted down by offY.
		public static void DrawOkashiPop(kairo.unity.ui.Graphics g, data.Sweets sw, int offY)
		{
			g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
			g.DrawString("人気 " + (sw.finalAppearance_ + sw.finalTaste_ + sw.finalFlavor_), 120, 120 + offY, 2);
		}
		// The sweet's name at (x, y) as ordered.
		public void DrawOrder(kairo.unity.ui.Graphics g, data.Sweets sw, int x, int y)
		{
			g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
			g.DrawString(sw.name_, x, y, 0);
		}
		// Fireworks over the production window for a few frames after a special level up.
		public void DrawProductionLvUpSpecialHanabi(kairo.unity.ui.Graphics g)
		{
			if (productionLvUpSpecialHanabi_ <= 0) return;
			main.AppData.resEffect_.DrawSeb(g, 120f, 100f, 23, (30 - productionLvUpSpecialHanabi_) / 3 % 10);
			productionLvUpSpecialHanabi_--;
		}
		public bool drawRankNewRecord_;
		// お店情報's 殿堂 page: the best rank the year-end awards gave the shop, and that award's points (none before an award)
		public void DrawShopAwardInfo(kairo.unity.ui.Graphics g)
		{
			int[] rank = main.AppData.allAwardResult_;
			int best = 0;
			for (int i = 1; i < rank.Length; i++)
			{
				if (rank[i] > 0 && (best == 0 || rank[i] < rank[best]))
				{
					best = i;
				}
			}
			if (best == 0) return;
			g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
			g.DrawString(LT("<0>位", rank[best]), 120, 150, 2);
			g.DrawString(main.AppData.CommaSeparate(main.AppData.allAwardResultScore_[best]), 120, 166, 2);
		}
		public void DrawSmokeConc(kairo.unity.ui.Graphics g)
		{
			for (int i = 0; i < SMOKE_MAX; i++)
				if (smokeFrame_[i] >= 0) main.AppData.resEffect_.DrawSeb(g, (float)smokeX_[i], (float)(smokeY_[i] - smokeFrame_[i] / 2), 20, smokeFrame_[i] / 4 % 4);
		}
		public int[] drawWindow_tmp;
		public long[] edEffectPoints_;
		public string[] edItems_;
		public long[] edPoints_;
		public int educateBefore_charge_;
		public int educateBefore_make_;
		public int educateBefore_speed_;
		public int educateDrawFukidashi_;
		public int educateDrawUpStatus_;
		public bool educateGreatSuccess_;
		public int educateNow_;
		public int educateUp_charge_;
		public int educateUp_make_;
		public int educateUp_speed_;
		public bool En() { return !MyFormBase.Jp(); }
		public static int equipFocusId_;
		public static int[] equipItemNow_;
		public static int equipItemSelect_;
		public static int equipSelect_;
		public bool eraseNow_;
		public bool eraseOkashiReturn_;
		public bool eraseTillGet_;
		public int estimateSlotStopScroll_;
		public int[] eventAnim_;
		public static bool eventHappy_;
		public bool expandTicketMax_;
		// FillRect in colour c (0xRRGGBB).
		public static void FillRect(kairo.unity.ui.Graphics g, int x, int y, int w, int h, int c)
		{
			g.SetColor(c);
			g.FillRect(x, y, w, h);
		}
		public static int firstKyoukaFlavor_;
		public static int firstKyoukaSweet_;
		public static int firstKyoukaTaste_;
		public static int firstKyoukaTemper_;
		public static int firstKyoukaTex_;
		public static int firstKyoukaVolume_;
		public int flashFrame_;
		public system.friend.ui.FriendData friendData_;
		public static int gauge1_end;
		public static double gauge1_mag;
		public static int gauge2_end;
		public static double gauge2_mag;
		public static int gauge3_end;
		public static double gauge3_mag;
		public static int gauge4_end;
		public static double gauge4_mag;
		public static int gauge5_end;
		public static double gauge5_mag;
		public static int gauge6_end;
		public static double gauge6_mag;
		// the gauges' multipliers below the top one (2): the weekly production bonus is the high one
		public static double GAUGE_MAG_BONUS_HIGH = 1.5;
		public static double GAUGE_MAG_BONUS_LOW = 1.0;
		public static double GAUGE_MAG_BONUS_MIDDLE = 1.2;
		// Satisfaction medals for award rank p1 (1 best) in award year p0.
		public int GetAwardRewardMedal(int p0, int p1) { return p1 < 1 || p1 > 4 ? 0 : (5 - p1) * 10 + p0 * 2; }
		// Premium tickets only for first place.
		public int GetAwardRewardPremium(int p0, int p1) { return p1 == 1 ? 1 + p0 / 5 : 0; }
		public string GetConcourInfo(int p0) { return data.Concours.GetName(p0); }
		// Bonus for using many items at once: 0 none, 1 middle (10+), 2 high (30+).
		public int GetNowBonus(int p0) { return p0 >= 30 ? 2 : p0 >= 10 ? 1 : 0; }
		public bool gotoshopFlag_;
		public static bool gotoWairoShop;
		public bool gyousyouGetEvent_;
		public bool gyousyouGetPointToMedal_;
		public static int[] haveItemAmount = new int[95];	// by item id (SortShowItem)
		public string header_;
		public int infoSelectNow_;
		public static void InitSmokeConcAll() { for (int i = 0; i < SMOKE_MAX; i++) smokeFrame_[i] = -1; }
		public static int interiorSelectNow_;
		public int itemClerkFukidashi_;
		public int itemClerkFukidashiKind_;
		public static int itemDropBoost_;
		public bool[] itemExpUp_;
		public bool[] itemMowa_;
		public int itemUpChargeTempSum_;
		public int itemUpExpTempSum_;
		public int itemUpMakeTempSum_;
		public int itemUpSpeedTempSum_;
		public int itemUseClerkNo_;
		public int itemUseDrawLevelUp;
		public int itemUseNowLevelUpSum;
		public int itemUseRestUpExp_;
		public static bool jiglePlayed;
		public static int jingle_;
		public static int judge1_maxHp;
		public int judge1_OffX;
		public int judge1_OffY;
		public static int judge2_maxHp;
		public int judge2_OffX;
		public int judge2_OffY;
		public static int judge3_maxHp;
		public int judge3_OffX;
		public int judge3_OffY;
		public static int kyoukaAmountNowRecipe_;
		public static int kyoukaCourseRank_;
		public int kyoukaEffectFrame_;
		public int kyoukaUpFlavor;
		public int kyoukaUpTaste;
		public int kyoukaUpVolume;
		public static int last_concour_bgm_stop;
		// The player's shop wins the final when its total is not below either rival's.
		public bool LastWin() { return sum_my_shop >= sum_rival_1 && sum_my_shop >= sum_rival_2; }
		public int leftOn_;
		public int levelSelectNow_;
		public static int LOG_SHOW_MAX;
		public static double logCameraY;
		public static bool logReverse_;
		public bool logShowAllParam_;
		public bool logSlideOn_;
		public string[] logStrString_;
		public int[] logStrX_;
		public int[] logStrY_;
		public static double logTouchScroll_;
		public double logTouchScrollSlide_;
		public int logTouchScrollSlideFrame_;
		public int loop_;
		public static int mailOrderFrame_;
		public bool makeChanged_;
		public static form.SubForm MakeClearPointForm() { return new SubForm(58); }
		public form.SubForm MakeDevelopWindow() { return new SubForm(34); }
		public static form.SubForm MakeGetNewMaterialForm(data.Material p0)
		{
			SubForm f = new SubForm(55) { tempGetNewMaterial = p0 };
			f.textLay_.SetText(LT("<0>を使えるようになりました!!", p0.name_));	// the shop's text for a material bought (SubForm.ClerkShopUpdate.cs)
			f.textLay_.Flush();	// the window's update types nothing: it shows the text whole
			return f;
		}
		public form.SubForm MakeInvestForm() { return new SubForm(46); }
		// Item use on clerk number p1 of the employed list.
		public form.SubForm MakeItemUseClerkForm(string p0, int p1)
		{
			SubForm f = new SubForm(TYPE_ITEM_USE_CLERK) { itemUseClerkNo_ = p1 };
			f.textLay_.SetText(p0);
			itemAmountSelect_ = false;
			useItemEffectFrame_ = 0;
			equipSelect_ = 0;
			SortShowMoveItem();	// the held items the window lists and feeds (haveEquipItemTemp_)
			return f;
		}
		// Item use on material p1 of mateList (-1: the one the detail window shows).
		public form.SubForm MakeItemUseForm(string p0, int p1)
		{
			SubForm f = new SubForm(29);
			f.textLay_.SetText(p0);
			if (p1 >= 0) selected_ = p1;
			f.tempDetailMaterial = new data.Material();
			((data.Material)mateList.ElementAt(selected_)).CopyMaterial(f.tempDetailMaterial);
			itemAmountSelect_ = false;
			useItemEffectFrame_ = 0;
			return f;
		}
		public form.SubForm MakeMaterialDetailWindow()
		{
			SubForm f = new SubForm(35) { tempDetailMaterial = new data.Material() };
			((data.Material)mateList.ElementAt(selected_)).CopyMaterial(f.tempDetailMaterial);
			return f;
		}
		public form.SubForm MakeMoveOkashiInfoWindow(string p0, data.Sweets p1) { return MakeInfo(70, p0, p1, selected_); }
		// The trade paper (type 9): text p0 paged 6 lines a page, headline p1.
		public static form.SubForm MakeNewsForm(string p0, string p1)
		{
			SubForm f = new SubForm(9);
			f.textLay_.SetSize(166f, 108f);
			f.textLay_.SetLineSpace(6);
			f.textLay_.SetText(p0);
			tempNewsTopic = p1;
			int lines = 0;
			foreach (string l in kairo.unity.util.StringUtil.Split(p0, "<br>")) lines += 1 + l.Length / 13;
			f.pagesNum_ = System.Math.Max(1, (lines + 5) / 6);
			f.page_ = 0;
			return f;
		}
		// Info on the sweet being made: type 23 with infoNow_ off, so its decide asks to finish (SubForm.MenuUpdate.cs).
		// No infoSweets_.ResetSweets() here: it would also reset the making screen's statics (category, first_init).
		public static form.SubForm MakeOkashiInfoWindow(string p0)
		{
			SubForm f = new SubForm(23);
			data.Sweets.GetInstance().CopySweets(infoSweets_);
			data.Sweets.infoNow_ = false;
			CheckComboPageAmount(infoSweets_);
			f.textAry_ = kairo.unity.util.StringUtil.Split(p0, "\t");
			f.textLay_.SetText(p0);
			return f;
		}
		// Info window of the info group: copies the sweet into infoSweets_.
		static SubForm MakeInfo(int type, string text, data.Sweets sw, int recipeNo)
		{
			SubForm f = new SubForm(type);
			infoSweets_.ResetSweets();
			data.Sweets.infoNow_ = true;
			sw.CopySweets(infoSweets_);
			CheckComboPageAmount(infoSweets_);
			f.textAry_ = kairo.unity.util.StringUtil.Split(text, "\t");
			f.textLay_.SetText(text);
			nowSelectRecipeNo_ = recipeNo;
			return f;
		}
		public static form.SubForm MakeSetDishWindow(string p0)
		{
			SubForm f = new SubForm(22);
			f.textLay_.SetText(p0);
			return f;
		}
		public form.SubForm MakeOkashiInfoWindow(string p0, data.Sweets p1) { return MakeInfo(23, p0, p1, selected_); }
		// The region's power-up (type 95): the exp this form worked out, drained over about 30 frames,
		// for region avails[save 38]; quality and level before it, for the gain and the skill popup.
		public form.SubForm MakeProductionGetExpWindow()
		{
			SubForm f = new SubForm(TYPE_PRODUCTION_GET_EXP);
			int id = GameForm.GetAvailProductAmountList()[apdat_.save_.ints[38]];
			f.nowProExpId_ = id;
			f.beforeQuality_ = f.nowQuality_ = GameForm.GetProductionQuality(id);
			f.beforeProductionLv_ = GameForm.productionLv_[id] + 1;
			f.productUpExpRest_App = productUpExpRest_App;
			f.productUpExpRest_App_PerFrame = System.Math.Max(1, productUpExpRest_App / 30);
			f.productUpExpRest_Tas = productUpExpRest_Tas;
			f.productUpExpRest_Tas_PerFrame = System.Math.Max(1, productUpExpRest_Tas / 30);
			f.productUpExpRest_Fla = productUpExpRest_Fla;
			f.productUpExpRest_Fla_PerFrame = System.Math.Max(1, productUpExpRest_Fla / 30);
			return f;
		}
		public form.SubForm MakeRecipeLaboOkashiInfoWindow(string p0, data.Sweets p1) { return MakeInfo(100, p0, p1, selected_); }
		// 新しいお客 (type 56): the customer drawn in the window and its greeting, a page a decide
		public static SubForm MakeNewCustomerForm(data.Character c)
		{
			nowNewCustomer_ = new game.Human();
			nowNewCustomer_.SetCharacter(c);
			nowNewCustomer_.exist_ = true;
			SubForm f = new SubForm(TYPE_NEW_CUSTOMER);
			f.textAry_ = new string[] { LT("<0>さんがお店に来るようになりました!!", c.name_), LT("これからお店をごひいきに、よろしくお願いします。") };
			f.textLay_.SetText(f.textAry_[0]);
			nowPlaySoundYet = true;
			playSoundRest_++;
			return f;
		}
		public form.SubForm MakeSelectConcoursOkashiForm()
		{
			scrollPageNow_ = 0;
			return new SubForm(33);
		}
		public form.SubForm MakeSelectOsusumeMyshopDetailWindow(string p0, data.Sweets p1) { return MakeInfo(111, p0, p1, selected_); }
		public form.SubForm MakeSelectPlaceForm()
		{
			SubForm f = new SubForm(TYPE_SELECT_PLACE);
			f.SetNowAppearCustomer();
			return f;
		}
		public form.SubForm MakeSetMoveSaleOkashiInfoWindow(string p0, data.Sweets p1) { return MakeInfo(TYPE_OKASHI_MOVESALE_INFO_SET, p0, p1, selected_); }
		public form.SubForm MakeSetOkashiInfoWindow(string p0, data.Sweets p1) { return MakeInfo(42, p0, p1, selected_); }
		public form.SubForm MakeSetOkashiOsusumeInfoWindow(string p0, data.Sweets p1) { return MakeInfo(TYPE_OKASHI_OSUSUME_INFO, p0, p1, selected_); }
		public form.SubForm MakeShopInfoForm() { return new SubForm(49) { page_ = 0 }; }
		public form.SubForm MakeSpecialMiniUseItemBonusForm(string p0, string p1) { return new SubForm(TYPE_SPECIAL_MINI_USE_ITEM_BONUS) { header_ = p0, text_ = p1 }; }
		public static java.util.Vector mateList;
		public int materialLvUpTimer_;
		public int menuHeight_;
		public int[][] menus_;
		public int moveMedalSelectIn;
		public static int moveSellSweetsSelect_;
		public int mowamowaOn_;
		public static int[] needMakePoint = new int[3];	// per course, set by SetNMP
		public static int[] needPoint = new int[3];	// per course, set by SetNP
		public bool networkInfo_;
		public static int newAllLogCount_;
		public int newWindowFrame_;
		public kairo.unity.form.FormBase nextForm_;
		// Grey cover over a window whose content cannot be used now.
		public void NotAvailDraw(kairo.unity.ui.Graphics g)
		{
			g.SetColor(main.AppData.COLOR_TEXT_GRAY);
			g.DrawString("現在利用できません", 120, 120, 2);
		}
		public static bool notPlaySound;
		public static int[] nowAvailCustomerList_;
		public int[] nowClerkEffected;
		public int nowDendouSelect_;
		public int nowEffCalory;
		public int nowEffCharge;
		public int nowEffMake;
		public int nowEffPrice;
		public int nowEffSpeed;
		public int nowEffSweet;
		public int nowEffTemper;
		public int nowEffTex;
		public static int[] nowGetConcourItem = new int[TYPE_SELECT_EQUIP];	// the contest treasure's items (Concours.GetRewardItemMatome's 63), packed
		public static int[] nowGetDendouBoxKind = new int[20];	// prizes, two pages of ten (MakingForm.dendouBoxItemId holds 12)
		public static int[] nowGetDendouItem = new int[20];
		public static int nowGetExp_;
		public static int[] nowGetItem = new int[63];
		public static int[] nowGetItemAmount = new int[63];
		public static int nowGetItemKindAmount;
		public bool nowHealMakePointDialog_;
		public bool nowHealMakePointDialogGoToShop_;
		public int nowItemCharge;
		public int nowItemCharge_Limit;
		public int[] nowItemEff;
		public int[] nowItemEffClerk;
		public int nowItemExp;
		public int nowItemMake;
		public int nowItemMake_Limit;
		public int nowItemSpeed;
		public int nowItemSpeed_Limit;
		public bool nowKakunin_;
		public static int nowLogAmount;
		public int[] nowMaterialEffected;
		// the recipes in the three travelling-sale slots: the ids GameForm holds
		public static int nowMoveOkashi_1 { get { return GameForm.moveOkashi1_recipeId; } set { GameForm.moveOkashi1_recipeId = value; } }
		public static int nowMoveOkashi_2 { get { return GameForm.moveOkashi2_recipeId; } set { GameForm.moveOkashi2_recipeId = value; } }
		public static int nowMoveOkashi_3 { get { return GameForm.moveOkashi3_recipeId; } set { GameForm.moveOkashi3_recipeId = value; } }
		public int[] nowPlaceAppearCustomer_;
		public int nowProExpId_;
		public int nowQuality_;
		public int nowRank;
		public static int nowRestKyoukaPoint_;
		public static int nowSelectThisId_;
		public bool nowSetShelf_;
		public int nowSetShelfCost_;
		public int nowSetShelfId_;
		public int nowUseItemAmount_;
		public int[] nowUseItemChangeKind_;
		public static int old_recipeKyoukaGaugeFlavor_;
		public static int old_recipeKyoukaGaugeSweet_;
		public static int old_recipeKyoukaGaugeTaste_;
		public static int old_recipeKyoukaGaugeTemper_;
		public static int old_recipeKyoukaGaugeTex_;
		public static int old_recipeKyoukaGaugeVolume_;
		public static int old_tempRest;
		public static int oldAllLogCount_;
		public static int oldScrollLog_;
		public static int orgPoint_A;
		public static int orgPoint_B;
		public static int orgPoint_C;
		public form.TouchPad pad_;
		public static int pageAdjust_;
		public static int pageMaxNow_;
		public int[] param_ret;
		public static int[] planNow_ = new int[7];
		public static int playSoundRest_;
		public long[] POINT_ADD;
		public float[] POINT_MUL;
		public int[] POINT_PAGE;
		public string[][] POINT_STR;
		public int[] pointReward_;
		public bool priceChanged_;
		public int processStep_;
		public bool productionLvUpDone_;
		public int productionLvUpSpecialHanabi_;
		public int productUpExpRest_App;
		public int productUpExpRest_App_PerFrame;
		public int productUpExpRest_App_TempSum;
		public int productUpExpRest_Fla;
		public int productUpExpRest_Fla_PerFrame;
		public int productUpExpRest_Fla_TempSum;
		public int productUpExpRest_Tas;
		public int productUpExpRest_Tas_PerFrame;
		public int productUpExpRest_Tas_TempSum;
		public int proSelect_;
		public static bool quickClose_;
		public int rankingSelect_;
		public bool readyToDecide_;
		public static int recipeKyoukaGaugeFlavor_;
		public static int recipeKyoukaGaugeSweet_;
		public static int recipeKyoukaGaugeTaste_;
		public static int recipeKyoukaGaugeTemper_;
		public static int recipeKyoukaGaugeTex_;
		public static int recipeKyoukaGaugeVolume_;
		public static bool recipeNow_;
		public int recipePage_;
		public int result_;
		public int result_before_lv;
		public int result_new_lv;
		public static int resultDrawLevelUp;
		public static int resultNowLevelUpSum;
		public static bool resultOpenTresure_;
		public static int resultOpenTresureFrame_;
		public static bool returnNow_;
		public int rightOn_;
		public static int rival_1_com_a;
		public static int rival_1_com_b;
		public static int rival_1_com_c;
		public static int rival_1_com_sum;
		public static int rival_1_org_a;
		public static int rival_1_org_b;
		public static int rival_1_org_c;
		public static int rival_1_org_sum;
		public static int rival_2_com_a;
		public static int rival_2_com_b;
		public static int rival_2_com_c;
		public static int rival_2_com_sum;
		public static int rival_2_org_a;
		public static int rival_2_org_b;
		public static int rival_2_org_c;
		public static int rival_2_org_sum;
		public static string RIVAL_SHOP_NAME_1;
		public static string RIVAL_SHOP_NAME_2;
		public static string rivalDamage_comment_1;
		public static string rivalDamage_comment_2;
		public static data.Sweets rivalSweets_1;
		public static data.Sweets rivalSweets_2;
		public int santiSkillWait_;
		// the log screens' drawing offset below the top bar, as MakingForm's (SubForm.MoveSaleLog.cs and SubForm.NewIcon.cs add it to the log origin)
		public int screenAllOffSet = 38;
		public static int scrollMax_;
		public static int scrollPageNow_;
		public int scrollValue_;
		public bool selectClerkFlag_;
		public game.GameDataRecord send_;
		public bool setLogLatest_;
		// Customers that can appear at the selected sales place, in list order.
		public void SetNowAppearCustomer()
		{
			int[] flags = data.MoveSalesCustomer.GetPlaceCustomerAll(thisPlaceIdSelect_);
			java.util.Vector v = new java.util.Vector();
			for (int id = 0; id < flags.Length; id++)
				if (flags[id] != 0) v.AddElement(id);
			nowPlaceAppearCustomer_ = new int[v.Size()];
			for (int i = 0; i < v.Size(); i++) nowPlaceAppearCustomer_[i] = (int)v.ElementAt(i);
			scrollMax_ = v.Size();	// the place window's pages after the place's own
		}
		public void SetSmokeConc(int p0, int p1)
		{
			for (int i = 0; i < SMOKE_MAX; i++)
				if (smokeFrame_[i] < 0)
				{
					smokeX_[i] = p0;
					smokeY_[i] = p1;
					smokeFrame_[i] = 0;
					return;
				}
		}
		public bool showEquipAmountLimit_;
		public string showEquipAmountLimitName_;
		public int showRankUpTutMessage_;
		public bool slotUseCost_;
		public int sortSelectNow_ { get { return select_; } set { select_ = value; } }	// the sort window's row (type 12): its keys turn it, its rows are drawn and tapped by select_
		public bool speedChanged_;
		public int[] spotLight1_x;
		public int submenuIndex_;
		public form.SubForm submenuParent_;
		public static bool successMoveSale;
		public static int sum_my_shop;
		public static int sum_rival_1;
		public static int sum_rival_2;
		public bool sweetChanged_;
		public static int targetCount;
		public bool tempChanged_;
		public data.Shelf tempChangePrepareShelf_;
		public int tempEntryId;
		public data.Material tempGetNewMaterial;
		public data.Character tempMC;
		public data.Character tempMC2;
		public int tempNowUpPerFrame_;
		public static bool tempPop_;
		public static int tempReserveSelectGenkan_;
		public static int tempReserveSelectHashira_;
		public static int tempReserveSelectHisashi_;
		public static int tempReserveSelectInnerShop_;
		public static int tempReserveSelectKadan_;
		public static int tempReserveSelectShutter_;
		public static int tempReserveSelectTable_;
		public static int tempReserveSelectYane_;
		public int tempScroll_;
		public static int tempScrollPageNow_;
		public int tempStackMakePoint_;
		public int tempStackMoney_;
		public double tempStopSpeed_;
		public int temptempSelect;
		public int tempTicketCost;
		public bool texChanged_;
		public string[] textAry_;
		public int textIdx_;
		public java.lang.JThread th_;
		public static int thisPlaceId_;
		public static int thisPlaceIdSelect_;
		public int threadState_;
		public bool touchCommandCnacel_;
		public long touchInvalidTime_;
		public static int tresureFukidashi_;
		public static int tresureFukidashiFrame_;
		public int tresureFukidashiX_;
		public int tresureFukidashiY_;
		public int[] UP_EFFECT_X;
		public int[] UP_EFFECT_Y;
		// A puff of calorie-over smoke lasts 32 frames.
		public void UpdateSmokeConc() { for (int i = 0; i < SMOKE_MAX; i++) if (smokeFrame_[i] >= 0 && ++smokeFrame_[i] > 32) smokeFrame_[i] = -1; }
		const int SMOKE_MAX = 12;
		static int[] smokeX_ = new int[SMOKE_MAX], smokeY_ = new int[SMOKE_MAX], smokeFrame_ = { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
		public bool useItemKeyWait_;
		public int value1_;
		public static int winnerIs_;
		public data.Sweets winSweets;
		public data.Sweets winSweets2;
		public int x_;
		public int y_;
		public int zurezureX;
		public int zurezureY;
	}
}
