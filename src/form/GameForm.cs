using data;
using game;
using java.io;
using java.util;
using kairo.unity.ui;
using kairo.unity.util;
using main;

namespace form
{
	// The game's state (recipes, materials, items, shelves, clerks, make points, production,
	// travelling sales, contests, hall of fame, friends) and the operations the screens call.
	public partial class GameForm : MyFormBase {
		public const int MATERIAL_AMOUNT = 162;
		public const int ITEM_AMOUNT = 95;
		public const int MOVE_ITEM_AMOUNT = 168;
		public const int HUMAN_AMOUNT = 85;
		public const int CLERK_AMOUNT = 20;
		public const int CLERK_SLOT = 10;
		public const int SHELF_AMOUNT = 7;
		public const int CONCOUR_AMOUNT = 24;
		public const int PRODUCTION_AMOUNT = 20;
		public const int INVEST_AMOUNT = 20;
		public const int MOVE_CUSTOMER_AMOUNT = 100;
		public const int MAKE_POINT_HEAL_SEC = 300;	// one make point comes back every 5 minutes
		public const int RECIPE_LIMIT_BASE = 12;	// +6 per expansion, 14 expansions: 96 = RECIPE_TABLE
		public const int RECIPE_TABLE = 96;	// allRecipe_ slots; owned recipes packed at the front (recipeAvailable_)
		public const int FPS = 30;

		// ---------------- debug / display switches ----------------
		public static bool admobOff_, allMenuOpen_, allWeekly_, changeConcourLv, checkLogin_, debugDraw_, debugDrawLikeIcon_, debugFPS_, debugKey_;
		public static bool drawDebugInfo_, drawDebugMemory_, drawMenuBlack, drawRealTimeData_, padDebugShow_, invalidFriendLoad_, event_minute_to_second;
		public static bool enableAllUpdate_ = true, enableDoughUpdate_ = true, enableDrawAll = true, enableDrawTable = true, enableDrawZSort = true;
		public static bool enableHumanUpdate_ = true, enableShelfUpdate_ = true, enableSweetsUpdate_, frameSkipEnable_;
		public static bool winConcourForce_, titleNow_, infoViewNow_, showLikeIcon_ = true, showMoveSellInfo_, showTresureEventNow_;
		public static int timeChangeValue_, slowFrame_, slowStep_;

		// ---------------- recipes, materials, dishes ----------------
		public static Vector allRecipe_ = new Vector();
		public static Vector materialAll_ = new Vector();
		public static Vector availMain_ = new Vector(), availSauce_ = new Vector(), availDeco_ = new Vector(), availDish_ = new Vector();
		public static Vector materialList_ = new Vector();
		public static bool[] availList_ = new bool[MATERIAL_AMOUNT];
		public static bool[] newList_ = new bool[MATERIAL_AMOUNT];
		public static int[] materialInterest_ = new int[MATERIAL_AMOUNT];
		public static int[] newRecipeDiscover = new int[MATERIAL_AMOUNT];
		public static int expandRecipeMaxAmount_;
		public static Sweets tempSetSweet_ = new Sweets(), concour_sweets = new Sweets(), myselfSweets = new Sweets(), trendSweets_ = new Sweets();
		public static bool setSweetsNow_, nowAddMaterialToReserv_;
		static int sortMode_;
		// the trend of each month 1..12 (Sweets.GetTrendBoost scores a recipe against it): kind 0..5, sweetness, texture, colour 1..7
		static Sweets[] trendOkashi_ = NewTrends();
		static Sweets[] NewTrends() {
			Sweets[] t = new Sweets[13];
			for (int m = 1; m <= 12; m++) {
				t[m] = new Sweets();
				t[m].okashiKind_ = m % 6;
				t[m].sweet_ = m * 5 % 9;
				t[m].tex_ = m * 4 % 9;
				t[m].imageColor_ = m % 7 + 1;
			}
			return t;
		}

		// ---------------- items ----------------
		public static Vector haveItem_ = new Vector();
		public static Vector showHaveItem = new Vector();
		public static int[] shop_item_stock = new int[ITEM_AMOUNT];
		public static int[] haveEquipItemAll_ = new int[MOVE_ITEM_AMOUNT];
		public static int[] haveStockItemAll_ = new int[MOVE_ITEM_AMOUNT];
		public static Vector haveEquipItemTemp_ = new Vector();
		public static int moveEquipItemCharmSum_, moveEquipItemKutikomiSum_, moveEquipItemStaminaSum_;

		// ---------------- shelves, clerks, customers ----------------
		public static Vector<object> shelf_ = new Vector<object>();
		public static int[] shelfReserve_ = new int[SHELF_AMOUNT];
		public static bool[] availShelfKind_ = new bool[10];
		public static int selectShelf_;
		public static bool selectChelfFlag_;
		public static Vector humans_ = new Vector();
		public static Vector clerk_ = new Vector();
		// Every character by id: the customers' first, then the fixed ones the forms index directly (taste test 209, 213, 218).
		public static Vector<object> charas_ = new Vector<object>();
		public const int CHARA_AMOUNT = 219;
		static void FillCharas() { for (int i = charas_.Size(); i < CHARA_AMOUNT; i++) charas_.AddElement(new Character(i)); }
		public static int[] clerkManage_ = NewFilled(CLERK_SLOT, -1);
		public static int[] availableClerkList_ = new int[0];
		public static int clerkSelectNow2_;
		public static int[] checkFirstComeInCustomer_ = new int[HUMAN_AMOUNT];
		public static Human touchHuman_;
		static bool[] newClerk_ = new bool[CLERK_AMOUNT + 1], newKyaku_ = new bool[HUMAN_AMOUNT], newMaterialFlag_ = new bool[MATERIAL_AMOUNT];
		static bool[] newShop_ = new bool[ITEM_AMOUNT], newInvest_ = new bool[INVEST_AMOUNT], customerAvail_ = new bool[HUMAN_AMOUNT];

		// ---------------- flags, timers, make points ----------------
		public static bool[] flag_list = new bool[200];
		public static int[] delay_time_list = new int[20];
		public static int continueMakePoint;
		public static bool useTicketToHealMakePoint_;
		static int makePointNow_ = 5, makePointLimit_ = 5, healFrame_, showMakePointTime_, drawSleepTime_;
		static bool dendouSuspend_, makingSuspend_, final_, moveSalesBackBlack_, autoSave_;

		// ---------------- production regions ----------------
		public static int[] productionLv_ = new int[PRODUCTION_AMOUNT];
		public static int[] productionNeedExpVolume_ = new int[PRODUCTION_AMOUNT];
		public static int[] productionNeedExpTaste_ = new int[PRODUCTION_AMOUNT];
		public static int[] productionNeedExpFlavor_ = new int[PRODUCTION_AMOUNT];
		public static int newProductionMessage_;
		static bool[] productionAvail_ = new bool[PRODUCTION_AMOUNT], newProduction_ = new bool[PRODUCTION_AMOUNT];

		// ---------------- contests, hall of fame, investment ----------------
		public static int[] availConcours_ = new int[CONCOUR_AMOUNT];
		public static bool[] newFlagConcour_ = new bool[CONCOUR_AMOUNT];
		public static int nowConcourId_, nowConcourLv_, sale_concour_, sale_halfPrice_;
		public static bool contestNow_, ExamNow_;
		public static Vector availDendouAll_ = new Vector();
		public static bool dendouEasy_, dendouFailed_;
		public static int denSimpleNeed_, getDendouMedal_;
		public static int nowInvestAmount_;
		public static int[] nowInvestIdOrder_ = new int[INVEST_AMOUNT];
		static bool[] investAvail_ = new bool[INVEST_AMOUNT];
		public static int investDoing_ = -1;	// the plan running (data.Invest.Act) until the month closes; -1 none
		public static bool nowReformMode_;
		public static bool[] newFlagInteriorGenkan_ = new bool[20], newFlagInteriorHashira_ = new bool[20], newFlagInteriorHisashi_ = new bool[20], newFlagInteriorInnerShop_ = new bool[20];
		public static bool[] newFlagInteriorKadan_ = new bool[20], newFlagInteriorShutter_ = new bool[20], newFlagInteriorTable_ = new bool[20], newFlagInteriorYane_ = new bool[20];
		public static bool[] discoverComboList_ = new bool[Sweets.COMBO_ALL];

		// ---------------- travelling sales ----------------
		public static Vector allMoveSellOccurenece_ = new Vector();
		public static Vector movePastLog1_ = new Vector(), movePastLog2_ = new Vector(), movePastLog3_ = new Vector(), movePastLog4_ = new Vector();
		public static Sweets moveSaleSweets_1 = new Sweets(), moveSaleSweets_2 = new Sweets(), moveSaleSweets_3 = new Sweets();
		public static int moveOkashi1_recipeId = -1, moveOkashi2_recipeId = -1, moveOkashi3_recipeId = -1;
		public static bool moveSalesFailed_, moveSalesSuccessed_;
		public static int moveSalesFailedBefore_, nowMoveStartFrame_, trackX, prepareMakeTresureResult_;
		public static bool[] moveSellDiscoverCustomer_ = new bool[MOVE_CUSTOMER_AMOUNT];
		public static bool[][] moveSellDiscoverItem_ = NewBool2(MOVE_CUSTOMER_AMOUNT, 3);
		public static int[] tresureEventRare_ = new int[3];
		static bool[][] discoverTempItem_ = NewBool2(MOVE_CUSTOMER_AMOUNT, 3);
		static int moveSaleExp_, moveSalesEndTime_, moveSalesStamina_, countNotTresureRare_, countNotTresureUncommon_, burstMedalFrame_;

		// ---------------- sugoroku, menus, friends ----------------
		public static int nowSugorokuLoop_, sugorokuLoopExtendEffect_, sugorokuNeedMakePoint_, sugorokuRewardPoint_, sugorokuTimeEla_, tiyokoPointNorma_;
		public static bool sugorokuNow_;
		public static bool sugorokuStartRealtime_ = true;	// the recipe robot sets out as soon as a course is accepted (GameForm.Labo.cs)
		public static int nowAndroidMenuSelect_;
		public static int myself_head = -1, myself_upper, myself_lower, myselfDendouPoint;
		public static int friend1_head, friend2_head, friend3_head, friend4_head, friend5_head, friend6_head, friend7_head, friend8_head, friend9_head, friend10_head;
		public static object friend1_interior, friend2_interior, friend3_interior, friend4_interior, friend5_interior, friend6_interior, friend7_interior, friend8_interior, friend9_interior, friend10_interior;
		public static string friend1_name = "", friend2_name = "", friend3_name = "", friend4_name = "", friend5_name = "", friend6_name = "", friend7_name = "", friend8_name = "", friend9_name = "", friend10_name = "";
		public static string friend1_shopName = "", friend2_shopName = "", friend3_shopName = "", friend4_shopName = "", friend5_shopName = "", friend6_shopName = "", friend7_shopName = "", friend8_shopName = "", friend9_shopName = "", friend10_shopName = "";
		public static int friendDendouPoint_1, friendDendouPoint_2, friendDendouPoint_3, friendDendouPoint_4, friendDendouPoint_5, friendDendouPoint_6, friendDendouPoint_7, friendDendouPoint_8, friendDendouPoint_9, friendDendouPoint_10;
		public static Sweets friendSweets_1, friendSweets_2, friendSweets_3, friendSweets_4, friendSweets_5, friendSweets_6, friendSweets_7, friendSweets_8, friendSweets_9, friendSweets_10;

		static int[] NewFilled(int n, int v) {
			int[] a = new int[n];
			for (int i = 0; i < n; i++) a[i] = v;
			return a;
		}
		static bool[][] NewBool2(int n, int m) {
			bool[][] a = new bool[n][];
			for (int i = 0; i < n; i++) a[i] = new bool[m];
			return a;
		}
		static AppData Ap() { return AppData.GetInstance(); }

		// ================================================================
		// New game
		// ================================================================
		/// <summary>Builds the state of a fresh game: the start class calls this when no save exists.</summary>
		public static void InitNewGame() {
			materialAll_.RemoveAllElements();
			for (int i = 0; i < MATERIAL_AMOUNT; i++) {
				Material m = new Material(i);
				m.id_ = i;
				materialAll_.AddElement(m);
				availList_[i] = false;
				newList_[i] = false;
				materialInterest_[i] = 50;
				newRecipeDiscover[i] = 0;
			}
			// the first dough, sauce and topping the first recipe is made of
			foreach (int id in new int[] { 3, 4, 5, 9 }) availList_[id] = true;
			allRecipe_.RemoveAllElements();
			for (int i = 0; i < RECIPE_TABLE; i++) allRecipe_.AddElement(new Sweets());
			Sweets first = new Sweets();
			first.name_ = "さくら餅";
			first.AddMaterial(3);
			first.AddMaterial(4);
			first.AddMaterial(5);
			first.okashiKind_ = Sweets.GetShelfMaterialDrawID(first.GetMainMaterialID());
			for (int i = 0; i < first.haveMaterial_.Size(); i++) {	// its stats: what its materials add when they land (Sweets.Update)
				Material m = (Material)first.haveMaterial_.ElementAt(i);
				first.appearance_ += m.appearance_;
				first.taste_ += m.taste_;
				first.flavor_ += m.flavor_;
				m.havePara_ = false;
			}
			first.finalAppearance_ = first.appearance_;
			first.finalTaste_ = first.taste_;
			first.finalFlavor_ = first.flavor_;
			first.CulcPrice();	// a shelf sells at the recipe's price: the materials above the base
			AddNewRecipe(first, true);
			GetSelectRecipe(0).sellingNow_ = true;	// it starts on shelf 0 (type 37/17 refuse recipes on sale)
			shelf_.RemoveAllElements();
			for (int i = 0; i < SHELF_AMOUNT; i++) {
				Shelf s = new Shelf(i, 16 + (i % 4) * 52, 120 + (i / 4) * 60, 1);
				s.available_ = i == 0;
				if (i == 0) {
					first.CopySweets(s.goods_);
					s.goods_.recipeId_ = 0;
				}
				else s.goods_.recipeId_ = 100;	// 100: no recipe (SubForm.RecipeListUpdate.cs, SubForm.MenuUpdate.cs)
				shelf_.AddElement(s);
				shelfReserve_[i] = 0;
			}
			for (int i = 0; i < availShelfKind_.Length; i++) availShelfKind_[i] = i == 1;
			humans_.RemoveAllElements();
			charas_.RemoveAllElements();
			clerk_.RemoveAllElements();
			System.Array.Clear(newKyaku_, 0, HUMAN_AMOUNT);	// no customer of an earlier game waits to be greeted
			for (int i = 0; i < HUMAN_AMOUNT; i++) {
				Character c = new Character(i);
				charas_.AddElement(c);
				Human h = new Human();
				h.id_ = i;
				h.SetCharacter(c);
				humans_.AddElement(h);
				customerAvail_[i] = i < 20;	// the first plan (Invest 0) brings customers 20 and 21
			}
			FillCharas();
			for (int i = 1; i <= CLERK_AMOUNT; i++) {
				Human h = new Human();
				h.SetCharacter(new Character(i));	// name, looks, stats and pay of clerk i
				h.flagClerk_ = true;
				clerk_.AddElement(h);
			}
			availableClerkList_ = new int[0];
			clerkManage_ = NewFilled(CLERK_SLOT, -1);
			SetClerkAvailable(1);
			EmployeeClerk(0, 1);
			SetClerkAvailable(2);	// the clerk screen is left only with a kitchen and a hall clerk (CheckClerkRoleOK)
			EmployeeClerk(1, 2);
			SeekClerkFromId(2).role_ = 2;
			SetClerkAvailable(3);	// one candidate to hire: the clerk screens scan availableClerkList_ for a non-negative entry
			haveItem_.RemoveAllElements();
			showHaveItem.RemoveAllElements();
			haveEquipItemTemp_.RemoveAllElements();
			System.Array.Clear(shop_item_stock, 0, ITEM_AMOUNT);
			System.Array.Clear(haveEquipItemAll_, 0, MOVE_ITEM_AMOUNT);
			System.Array.Clear(haveStockItemAll_, 0, MOVE_ITEM_AMOUNT);
			for (int i = ItemData.ITEM_STOCK_TOREI; i <= ItemData.ITEM_KANBAN; i++) shop_item_stock[i] = 1;
			Ap().save_.ints[77] = 1;	// the shop has stock: 行動 offers ｼｮｯﾌﾟ (SubForm.InitDraw.cs type 30)
			flag_list = new bool[200];
			delay_time_list = new int[20];
			makePointLimit_ = 5;
			makePointNow_ = 5;
			healFrame_ = 0;
			productionLv_ = new int[PRODUCTION_AMOUNT];
			productionNeedExpVolume_ = new int[PRODUCTION_AMOUNT];
			productionNeedExpTaste_ = new int[PRODUCTION_AMOUNT];
			productionNeedExpFlavor_ = new int[PRODUCTION_AMOUNT];
			productionAvail_ = new bool[PRODUCTION_AMOUNT];
			newProduction_ = new bool[PRODUCTION_AMOUNT];
			productionAvail_[0] = true;
			investAvail_ = new bool[INVEST_AMOUNT];
			newInvest_ = new bool[INVEST_AMOUNT];
			nowInvestAmount_ = 0;
			investDoing_ = -1;
			nowReformMode_ = false;
			reformReserved_ = false;
			SetInvestAvailable_(0);	// the first plan (経営計画) is offered from the start
			availConcours_ = new int[CONCOUR_AMOUNT];
			newFlagConcour_ = new bool[CONCOUR_AMOUNT];
			AddAvailConcour(0);
			availDendouAll_.RemoveAllElements();
			allMoveSellOccurenece_.RemoveAllElements();
			movePastLog1_.RemoveAllElements();
			movePastLog2_.RemoveAllElements();
			movePastLog3_.RemoveAllElements();
			movePastLog4_.RemoveAllElements();
			moveOkashi1_recipeId = moveOkashi2_recipeId = moveOkashi3_recipeId = -1;
			moveSaleExp_ = 0;
			expandRecipeMaxAmount_ = 0;
			myself_head = -1;
			myself_upper = myself_lower = -1;	// no avatar yet (the avatar event opens the maker)
			makingSuspend_ = false;
			dendouSuspend_ = false;
			first.CopySweets(concour_sweets);
			SubForm.InitConcourSweets();	// no entry yet: recipeId_ -1 (as after judging), else recipe 0 reads as entered
			EndSugoroku();
			first.CopySweets(myselfSweets);
			CheckAvailableOkashi();
			SortAvailDish();
		}

		// ================================================================
		// Recipes
		// ================================================================
		public static int GetHaveRecipeAmount() {
			int n = 0;
			while (n < allRecipe_.Size() && GetSelectRecipe(n).recipeAvailable_) n++;
			return n;
		}
		public static Sweets GetSelectRecipe(int no) { return (Sweets)allRecipe_.ElementAt(no); }
		public static int GetNowStockRecipeLimit() { return RECIPE_LIMIT_BASE + expandRecipeMaxAmount_ * 6; }
		public static void AddNewRecipe(Sweets s, bool copy) { AddNewRecipe(s, copy, false, null, null); }
		/// <summary>Puts a recipe in the first free slot of the table; its recipeId_ is its place in allRecipe_.</summary>
		public static void AddNewRecipe(Sweets s, bool copy, bool friend, string friendName, string friendShopName) {
			s.SetTrendBoostYear();	// its trend in each month (shelves and the info window read it)
			Sweets r = s;
			if (copy) {
				r = new Sweets();
				s.CopySweets(r);
			}
			r.recipeId_ = GetHaveRecipeAmount();
			if (r.recipeId_ >= RECIPE_TABLE) return;
			r.recipeAvailable_ = true;
			r.sellingNow_ = false;
			if (friend) {
				r.friendSweets_ = true;
				r.friendName_ = friendName;
				r.friendShopName_ = friendShopName;
			}
			if (r.recipeId_ < allRecipe_.Size()) allRecipe_.SetElementAt(r, r.recipeId_); else allRecipe_.AddElement(r);
		}
		/// <summary>Removes recipe no and renumbers the later ones (and what points at them).</summary>
		public static void EraseSelectRecipe(int no) {
			if (no < 0 || no >= allRecipe_.Size()) return;
			allRecipe_.RemoveElementAt(no);
			allRecipe_.AddElement(new Sweets());
			for (int i = 0; i < allRecipe_.Size(); i++) GetSelectRecipe(i).recipeId_ = i;
			for (int i = 0; i < shelf_.Size(); i++) {
				Sweets g = ((Shelf)shelf_.ElementAt(i)).goods_;
				if (g.recipeId_ == no) g.recipeId_ = 100;
				else if (g.recipeId_ > no && g.recipeId_ != 100) g.recipeId_--;
			}
			moveOkashi1_recipeId = Renumber(moveOkashi1_recipeId, no);
			moveOkashi2_recipeId = Renumber(moveOkashi2_recipeId, no);
			moveOkashi3_recipeId = Renumber(moveOkashi3_recipeId, no);
			SubForm.tempKyoukaSweets.recipeId_ = Renumber(SubForm.tempKyoukaSweets.recipeId_, no);	// the recipe in the labo
		}
		static int Renumber(int id, int erased) { return id == erased ? -1 : (id > erased ? id - 1 : id); }
		public static void SetMyShopOsusumeSweets(Sweets s) { s.CopySweets(myselfSweets); }
		// fills s with month no's trend sweet (Sweets.SetTrendBoostYear scores against it); the current trend when none is kept
		public static void SetTrendOkashi(int no, Sweets s) {
			Sweets t = no >= 0 && no < trendOkashi_.Length && trendOkashi_[no] != null ? trendOkashi_[no] : trendSweets_;
			t.CopySweets(s);
		}
		/// <summary>True when the open shelves selling okashiKind are fewer than max - 1: removing a shelf (already
		/// closed) asks with 2, none left; changing a shelf's sweet (still open) asks with 3, only that one.</summary>
		public static bool LastKindStock(int okashiKind, int max) {
			int n = 0;
			for (int i = 0; i < shelf_.Size(); i++) {
				Shelf s = (Shelf)shelf_.ElementAt(i);
				if (s.available_ && s.goods_.okashiKind_ == okashiKind) n++;
			}
			return n < max - 1;
		}
		/// <summary>Takes the goods of every shelf selling okashiKind off sale.</summary>
		public static void EraseAllTargetStock(int okashiKind) {
			for (int i = 0; i < shelf_.Size(); i++) {
				Shelf s = (Shelf)shelf_.ElementAt(i);
				if (s.goods_.okashiKind_ == okashiKind) {
					s.amountsOfGoods_ = 0;
					shelfReserve_[i] = 0;
				}
			}
		}
		public static void EraseAllCustomerRootToShelf(int shelf) {
			for (int i = 0; i < humans_.Size(); i++) {
				Human h = (Human)humans_.ElementAt(i);
				if (h.exist_ && h.state_ == shelf + 100) h.InitGoHome();
			}
		}

		// ================================================================
		// Materials and dishes
		// ================================================================
		static Material Mat(int id) { return (Material)materialAll_.ElementAt(id); }
		static bool IsDish(int id) { return Material.GetDishMakePoint(id) > 0; }
		static bool Usable(int id) { return id < materialAll_.Size() && !Material.CheckDammyData(id) && Material.GetGenre(id) >= 0; }
		static Material CopyOf(int id) {
			Material m = new Material();
			Mat(id).CopyMaterial(m);
			m.used_ = false;
			return m;
		}
		public static bool CheckMaterialHave(int id) { return id >= 0 && id < MATERIAL_AMOUNT && availList_[id]; }
		public static void AddAvailMaterial(int id) {
			if (id < 0 || id >= MATERIAL_AMOUNT || availList_[id]) return;
			availList_[id] = true;
			newList_[id] = true;
			newMaterialFlag_[id] = true;
			if (id < materialAll_.Size()) Mat(id).available_ = true;
		}
		public static void AllMaterialNewToFalse() { for (int i = 0; i < MATERIAL_AMOUNT; i++) newList_[i] = false; }
		/// <summary>Rebuilds the four making lists (main, sauce, topping, dish) from the owned materials.</summary>
		public static void CheckAvailableOkashi() { BuildAvail(false); }
		static void BuildAvail(bool dendouOnly) {
			availMain_.RemoveAllElements();
			availSauce_.RemoveAllElements();
			availDeco_.RemoveAllElements();
			availDish_.RemoveAllElements();
			foreach (int id in SortedIds()) {
				if (!Usable(id)) continue;
				if (dendouOnly ? !Material.GetOkashiDendouAvailable(id) : !availList_[id]) continue;
				if (IsDish(id)) {
					if (!dendouOnly) availDish_.AddElement(CopyOf(id));
					continue;
				}
				int g = Material.GetGenre(id);
				if (g == 1) availDeco_.AddElement(CopyOf(id));
				else if (g == 2) availSauce_.AddElement(CopyOf(id));
				else availMain_.AddElement(CopyOf(id));
			}
		}
		/// <summary>After a dish is chosen: big (size 3) pieces only go on a big dish.</summary>
		public static void CheckAvailableOkashi_Dish(int dishSize) {
			BuildAvail(false);
			if (dishSize == 3) return;
			for (int i = availMain_.Size() - 1; i >= 0; i--) if (((Material)availMain_.ElementAt(i)).size_ == 3) availMain_.RemoveElementAt(i);
		}
		/// <summary>Hall-of-fame making: the lists hold the materials that challenge allows.</summary>
		public static void CheckAvailableDendouOkashi(int judgeMax, int limit) {
			BuildAvail(true);
			foreach (Vector v in new Vector[] { availMain_, availSauce_, availDeco_ }) while (v.Size() > limit + judgeMax) v.RemoveElementAt(v.Size() - 1);
		}
		public static void CheckAvailableOkashiList() { BuildList(true); }
		public static void CheckAvailableOkashiListWithoutDish() { BuildList(false); }
		static void BuildList(bool withDish) {
			materialList_.RemoveAllElements();
			foreach (int id in SortedIds()) if (Usable(id) && availList_[id] && (withDish || !IsDish(id))) materialList_.AddElement(Mat(id));
		}
		public static int GetHaveMaterialAmount() {
			int n = 0;
			for (int i = 0; i < MATERIAL_AMOUNT; i++) if (availList_[i] && Usable(i)) n++;
			return n;
		}
		public static int GetHaveMaterialWithoutDishAmount() {
			int n = 0;
			for (int i = 0; i < MATERIAL_AMOUNT; i++) if (availList_[i] && Usable(i) && !IsDish(i)) n++;
			return n;
		}
		/// <summary>Sort order of the material lists: 0 id, 1 level, 2 price, 3 sweetness.</summary>
		public static void SortMaterial(int mode) {
			sortMode_ = mode;
			SortOkashiAll();
		}
		public static void SortOkashiAll() {
			CheckAvailableOkashi();
			SortAvailDish();
		}
		// the material ids in list order (insertion sort by CompareMaterial)
		static int[] SortedIds() {
			int n = System.Math.Min(MATERIAL_AMOUNT, materialAll_.Size());
			int[] ids = new int[n];
			for (int i = 0; i < n; i++) {
				int j = i;
				while (j > 0 && CompareMaterial(ids[j - 1], i) > 0) {
					ids[j] = ids[j - 1];
					j--;
				}
				ids[j] = i;
			}
			return ids;
		}
		// above 0 when material b comes before a: by level or sweetness (high first) or price (low first), then by id
		static int CompareMaterial(int a, int b) {
			int d = 0;
			if (sortMode_ == 1) d = Mat(b).lv_ - Mat(a).lv_;
			else if (sortMode_ == 2) d = Mat(a).price_ - Mat(b).price_;
			else if (sortMode_ == 3) d = Mat(b).sweet_ - Mat(a).sweet_;
			return d != 0 ? d : a - b;
		}
		/// <summary>Dishes by make points needed, then by id (insertion sort).</summary>
		public static void SortAvailDish() {
			for (int i = 1; i < availDish_.Size(); i++) {
				Material m = (Material)availDish_.ElementAt(i);
				int j = i;
				while (j > 0 && CompareDish((Material)availDish_.ElementAt(j - 1), m) > 0) j--;
				availDish_.RemoveElementAt(i);
				availDish_.InsertElementAt(m, j);
			}
		}
		static int CompareDish(Material a, Material b) {
			int d = Material.GetDishMakePoint(a.id_) - Material.GetDishMakePoint(b.id_);
			return d != 0 ? d : a.id_ - b.id_;
		}
		/// <summary>Puts every material the current sweet needs back into the making lists.</summary>
		public static void SetAllNeedMaterial() {
			for (int i = 0; i < availMain_.Size(); i++) ((Material)availMain_.ElementAt(i)).used_ = false;
			for (int i = 0; i < availSauce_.Size(); i++) ((Material)availSauce_.ElementAt(i)).used_ = false;
			for (int i = 0; i < availDeco_.Size(); i++) ((Material)availDeco_.ElementAt(i)).used_ = false;
		}
		/// <summary>Hall-of-fame survival: picks the next material (a topping or a sauce) that MakingForm drops onto its list when its countdown ends.</summary>
		public static void GetDendouSurvivalAddMaterialId() {
			var ids = new System.Collections.Generic.List<int>();
			for (int i = 0; i < MATERIAL_AMOUNT; i++) if (Usable(i) && Material.GetOkashiDendouAvailable(i) && (Mat(i).genre_ == 1 || Mat(i).genre_ == 2)) ids.Add(i);
			if (ids.Count == 0) return;
			Mat(ids[AppData.Random(ids.Count)]).CopyMaterial(MakingForm.nextMaterial);
		}
		static Vector conveyor_ = new Vector();
		/// <summary>The oven puts a baked piece on the conveyor (kept as {x, y, kind, rare}).</summary>
		public static void AddOkashiConveyor(int x, int y, int okashiKind, bool rare) { conveyor_.AddElement(new int[] { x, y, okashiKind, rare ? 1 : 0 }); }
		public static bool NotDraw() { return !enableDrawAll || drawSleepTime_ > 0; }

		// ================================================================
		// Items
		// ================================================================
		public static int GetKindItem(int id) {
			int n = 0;
			for (int i = 0; i < haveItem_.Size(); i++) if (((ItemData)haveItem_.ElementAt(i)).id_ == id) n++;
			return n;
		}
		public static bool CheckHaveItem(int id) { return GetKindItem(id) > 0; }
		public static void AddHaveItem(int id) { haveItem_.AddElement(new ItemData(id)); }
		public static void AddHaveItem(int id, int amount) { for (int i = 0; i < amount; i++) AddHaveItem(id); }
		public static void SubHaveItem(int id) { EraseItem(id); }
		public static void EraseItem(int id) {
			for (int i = 0; i < haveItem_.Size(); i++) if (((ItemData)haveItem_.ElementAt(i)).id_ == id) { haveItem_.RemoveElementAt(i); return; }
		}
		public static int GetHaveItemKind() {
			bool[] seen = new bool[256];
			int n = 0;
			for (int i = 0; i < haveItem_.Size(); i++) {
				int id = ((ItemData)haveItem_.ElementAt(i)).id_;
				if (!seen[id & 255]) {
					seen[id & 255] = true;
					n++;
				}
			}
			return n;
		}
		/// <summary>Effect of a used item (the caller then erases it).</summary>
		public static void UseItem(int id) {
			if (id == ItemData.SPECIAL_STAMINA_FULL) FullHealMakePoint();
			else if (id == ItemData.ITEM_MAKE_MAX_UP) ExtendMakePointLimit(1);
		}
		public static void AddHaveMakeMaxUp() { AddHaveItem(ItemData.ITEM_MAKE_MAX_UP); ExtendMakePointLimit(1); }
		public static void AddItemStock(int id, int amount) { if (id >= 0 && id < ITEM_AMOUNT) { shop_item_stock[id] += amount; newShop_[id] = true; } }
		public static void AddItemStock(int id) { AddItemStock(id, 1); }
		public static int[] GetAvailShopAmountList() {
			int[] list = new int[CheckSellKind()];
			int n = 0;
			for (int i = 0; i < ITEM_AMOUNT; i++) if (shop_item_stock[i] > 0) list[n++] = i;
			return list;
		}
		/// <summary>Number of items the shop still has in stock.</summary>
		public static int CheckSellKind() {
			int n = 0;
			for (int i = 0; i < ITEM_AMOUNT; i++) if (shop_item_stock[i] > 0) n++;
			return n;
		}
		/// <summary>Buys with money; the caller lowers the stock. A ticket item only checks the tickets:
		/// the caller's dialog takes them and gives the item. The drink and the reform are not kept as items.</summary>
		public static bool PurchaseItem(int id) {
			int ticket = ItemData.TicketItem(id);
			if (ticket != -1) return Ap().GetPlatinumMedal() >= AppData.TicketRate(ticket);
			int price = new ItemData(id).price_;
			if (Ap().GetNowMoney() < price) return false;
			Ap().SubMoney(price);
			if (id != ItemData.SPECIAL_KUMAX_REFORM) AddHaveItem(id);
			return true;
		}
		// travelling-sale equipment
		public static void AddNewMoveItem(int id) { AddNewMoveItem(id, 1); }
		public static void AddNewMoveItem(int id, int amount) { if (id >= 0 && id < MOVE_ITEM_AMOUNT) haveEquipItemAll_[id] += amount; }
		public static void SubNewMoveItem(int id, int amount) { EraseMoveItem(id, amount); }
		public static void EraseMoveItem(int id, int amount) { if (id >= 0 && id < MOVE_ITEM_AMOUNT) haveEquipItemAll_[id] = System.Math.Max(0, haveEquipItemAll_[id] - amount); }
		public static bool CheckEquipItemHave(int id) { return id >= 0 && id < MOVE_ITEM_AMOUNT && haveEquipItemAll_[id] > 0; }
		/// <summary>Whether item id is equipped for the current trip.</summary>
		public static bool CheckEquipItemId(int id) {
			if (SubForm.equipItemNow_ == null) return false;
			foreach (int e in SubForm.equipItemNow_) if (e == id) return true;
			return false;
		}

		// ================================================================
		// Make points
		// ================================================================
		public static int GetMakePointNow() { return makePointNow_; }
		public static int GetMakePointLimit() { return makePointLimit_; }
		public static void SetMakePointNow(int v) { makePointNow_ = System.Math.Max(0, System.Math.Min(v, makePointLimit_)); }
		public static void SetMakePointLimit(int v) { makePointLimit_ = System.Math.Max(1, v); SetMakePointNow(makePointNow_); }
		public static void ExtendMakePointLimit(int v) { SetMakePointLimit(makePointLimit_ + v); }
		public static void AddMakePoint(int v) { SetMakePointNow(makePointNow_ + v); }
		public static void SubMakePoint(int v) { SetMakePointNow(makePointNow_ - v); }
		public static void FullHealMakePoint() { makePointNow_ = makePointLimit_; healFrame_ = 0; }
		/// <summary>Heals the make points earned while the game was closed (seconds).</summary>
		public static void CheckHealMakePointTimeOffLineTime(int sec) {
			if (sec <= 0) return;
			long total = (long)healFrame_ + (long)sec * FPS;
			AddMakePoint((int)System.Math.Min(int.MaxValue, total / (MAKE_POINT_HEAL_SEC * FPS)));
			healFrame_ = makePointNow_ >= makePointLimit_ ? 0 : (int)(total % (MAKE_POINT_HEAL_SEC * FPS));
		}
		public static void SetShowMakePointTime(int sec) { showMakePointTime_ = sec * FPS; }
		/// <summary>Per frame: heals one point every MAKE_POINT_HEAL_SEC and counts the display time down.</summary>
		public static void UpdateShowMakePointTime() {
			if (showMakePointTime_ > 0) showMakePointTime_--;
			if (drawSleepTime_ > 0) drawSleepTime_--;
			if (makePointNow_ >= makePointLimit_) { healFrame_ = 0; return; }
			if (++healFrame_ >= MAKE_POINT_HEAL_SEC * FPS) { healFrame_ = 0; AddMakePoint(1); }
		}
		static int HealRestSec() { return makePointNow_ >= makePointLimit_ ? 0 : MAKE_POINT_HEAL_SEC - healFrame_ / FPS; }
		public static void DrawMakePoint(Graphics g, int x, int y) { DrawMakePoint(g, x, y, false); }
		/// <summary>The make-point box: now/limit and, when not full, the time to the next point.</summary>
		public static void DrawMakePoint(Graphics g, int x, int y, bool large) {
			int w = large ? 100 : 80;
			g.SetColor(AppData.COLOR_SELECT_FILL);
			g.FillRect(x, y, w, 14);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString("MP " + makePointNow_ + "/" + makePointLimit_, x + 2, y + 1);
			if (makePointNow_ < makePointLimit_) {
				int s = HealRestSec();
				g.DrawString((s / 60) + ":" + (s % 60).ToString("00"), x + w - 2, y + 1, Graphics.RIGHT);
			}
		}
		public static void SetDrawSleepTime(int sec) { drawSleepTime_ = System.Math.Min(sec, 10) * FPS; }

		// ================================================================
		// Clerks and customers
		// ================================================================
		public static Human SeekClerkFromId(int id) {
			for (int i = 0; i < clerk_.Size(); i++) { Human h = (Human)clerk_.ElementAt(i); if (h.id_ == id) return h; }
			return null;
		}
		/// <summary>Makes clerk id hireable (a positive entry in availableClerkList_).</summary>
		public static void SetClerkAvailable(int id) {
			foreach (int a in availableClerkList_) if (a == id || a == -id) return;
			int[] n = new int[availableClerkList_.Length + 1];
			System.Array.Copy(availableClerkList_, n, availableClerkList_.Length);
			n[n.Length - 1] = id;
			availableClerkList_ = n;
			if (id >= 0 && id < newClerk_.Length) newClerk_[id] = true;
		}
		/// <summary>Puts clerk id in slot; its entry in availableClerkList_ turns negative (employed).</summary>
		public static void EmployeeClerk(int slot, int id) {
			clerkManage_[slot] = id;
			for (int j = 0; j < availableClerkList_.Length; j++) if (availableClerkList_[j] == id) availableClerkList_[j] = -id;
			Human h = SeekClerkFromId(id);
			if (h != null) h.exist_ = true;
		}
		public static int GetAvailableClerkNum() {
			int n = 0;
			foreach (int a in availableClerkList_) if (a > 0) n++;
			return n;
		}
		public static int GetEmployeeClerkAmount() {
			int n = 0;
			foreach (int c in clerkManage_) if (c > 0) n++;
			return n;
		}
		public static int GetNowEmployeeAmount() { return GetEmployeeClerkAmount(); }
		public static int GetNowDiscoverClerk() { return availableClerkList_.Length; }
		/// <summary>Employed clerks first, in slot order.</summary>
		public static void PrepareClerkSort() {
			int n = 0;
			int[] s = NewFilled(clerkManage_.Length, -1);
			foreach (int c in clerkManage_) if (c > 0) s[n++] = c;
			clerkManage_ = s;
		}
		// education course id (0..8, SubForm.GetEducateName): growth pips 0..3 of making speed, speed, charge
		static readonly int[][] EDUCATE_UP = { new[] { 0, 0, 1 }, new[] { 1, 0, 0 }, new[] { 0, 1, 0 }, new[] { 1, 1, 1 }, new[] { 2, 1, 2 },
			new[] { 2, 0, 1 }, new[] { 3, 1, 0 }, new[] { 1, 2, 3 }, new[] { 3, 3, 3 } };
		public static int[] GetEducateParam(int id) { return id >= 0 && id < EDUCATE_UP.Length ? (int[])EDUCATE_UP[id].Clone() : new int[3]; }
		// a great success comes one time in this many (AppData.Random(n) == 1); dearer courses are harder
		public static int GetEducateDifficault(int id) { return 5 + System.Math.Max(0, id) / 2; }
		// A customer to come: marked new (お客様's New! mark); the shop greets it (type 56) and then lets it come.
		public static void SetNewCustomer(int id) { if (id >= 0 && id < HUMAN_AMOUNT && !customerAvail_[id]) newKyaku_[id] = true; }
		// the next customer marked new and not yet greeted (-1: none); it comes from now on
		public static int TakeNewCustomer() {
			for (int i = 0; i < HUMAN_AMOUNT; i++) {
				if (newKyaku_[i] && !customerAvail_[i]) {
					customerAvail_[i] = true;
					return i;
				}
			}
			return -1;
		}
		public static int GetAvailableCustomerAmount() {
			int n = 0;
			foreach (bool b in customerAvail_) if (b) n++;
			return n;
		}
		public static int[] GetAvailableCustomerList() {
			int[] l = new int[GetAvailableCustomerAmount()];
			int n = 0;
			for (int i = 0; i < HUMAN_AMOUNT; i++) if (customerAvail_[i]) l[n++] = i;
			return l;
		}
		public static int GetAvailableShelfAmount() {
			int n = 0;
			for (int i = 0; i < shelf_.Size(); i++) if (((Shelf)shelf_.ElementAt(i)).available_) n++;
			return n;
		}
		public static void AddAvailShelfKind(int kind) { if (kind >= 0 && kind < availShelfKind_.Length) availShelfKind_[kind] = true; }
		public static void SetSelectChelfFlag(bool f) { selectChelfFlag_ = f; }
		/// <summary>Whether another friend sweet may go on a shelf (one per ITEM_FRIEND_USE item, plus one).</summary>
		public static bool CheckSetFriendSetable() {
			int n = 0;
			for (int i = 0; i < shelf_.Size(); i++) {
				Shelf s = (Shelf)shelf_.ElementAt(i);
				if (s.available_ && s.goods_.friendSweets_) n++;
			}
			return n < 1 + GetKindItem(ItemData.ITEM_FRIEND_USE);
		}

		// ================================================================
		// "new" marks of the menus
		// ================================================================
		static bool Any(bool[] a) {
			foreach (bool b in a) if (b) return true;
			return false;
		}
		static bool At(bool[] a, int i) { return i >= 0 && i < a.Length && a[i]; }
		static void Off(bool[] a, int i) { if (i >= 0 && i < a.Length) a[i] = false; }
		public static bool CheckNewClerkExist() { return Any(newClerk_); }
		public static bool CheckNewClerkId(int id) { return At(newClerk_, id); }
		public static bool CheckNewConcourExist() { return Any(newFlagConcour_); }
		public static bool CheckNewConcourId(int id) { return At(newFlagConcour_, id); }
		public static bool CheckNewKyakuExist() { return Any(newKyaku_); }
		public static bool CheckNewKyakuId(int id) { return At(newKyaku_, id); }
		public static bool CheckNewMaterialExist() { return Any(newMaterialFlag_); }
		public static bool CheckNewProductionExist() { return Any(newProduction_); }
		public static bool CheckNewProductionId(int id) { return At(newProduction_, id); }
		public static bool CheckNewShopExist() { return Any(newShop_); }
		public static bool CheckNewInvestExist() { return Any(newInvest_); }
		public static bool CheckNewInteriorExist() {
			return Any(newFlagInteriorGenkan_) || Any(newFlagInteriorHashira_) || Any(newFlagInteriorHisashi_) || Any(newFlagInteriorInnerShop_)
				|| Any(newFlagInteriorKadan_) || Any(newFlagInteriorShutter_) || Any(newFlagInteriorTable_) || Any(newFlagInteriorYane_);
		}
		public static void DeleteNewClerk(int id) { Off(newClerk_, id); }
		public static void DeleteNewConcour(int id) { Off(newFlagConcour_, id); }
		public static void DeleteNewInvest(int id) { Off(newInvest_, id); }
		public static void DeleteNewKyaku(int id) { Off(newKyaku_, id); }
		public static void DeleteNewMaterial(int id) { Off(newMaterialFlag_, id); }
		public static void DeleteNewProduction(int id) { Off(newProduction_, id); }
		public static void DeleteNewShop(int id) { Off(newShop_, id); }
		/// <summary>Entering the info screen: materials no longer owned lose their mark.</summary>
		public static void SetUpdateNewFlag() { for (int i = 0; i < MATERIAL_AMOUNT; i++) if (!availList_[i]) newMaterialFlag_[i] = false; }
		public static void InitAndroidMenuSelect() { nowAndroidMenuSelect_ = 0; }

		// ================================================================
		// Production regions
		// ================================================================
		static readonly string[] SKILL_NAME = { "ふんわり", "しっとり", "さくさく", "とろける", "香ばしい" };
		public static void SetProductionAvail(int id) {
			if (id >= 0 && id < PRODUCTION_AMOUNT && !productionAvail_[id]) {
				productionAvail_[id] = true;
				newProduction_[id] = true;
			}
		}
		public static int GetAvailProductAmount() {
			int n = 0;
			foreach (bool b in productionAvail_) if (b) n++;
			return n;
		}
		public static int[] GetAvailProductAmountList() {
			int[] l = new int[GetAvailProductAmount()];
			int n = 0;
			for (int i = 0; i < PRODUCTION_AMOUNT; i++) if (productionAvail_[i]) l[n++] = i;
			return l;
		}
		public static string GetProductionName(int id) { return "産地" + (id + 1); }
		public static string GetProductionCaption(int id) { return GetProductionName(id) + "の素材で創作します"; }
		/// <summary>Exp needed in each of volume/taste/flavor for the next level; int.MaxValue at the top level (SubForm skips the bars).</summary>
		public static int GetProductionNeedExp(int id) { return productionLv_[id] >= 9 ? int.MaxValue : (productionLv_[id] + 1) * (100 + id * 20); }
		public static int GetProductionQuality(int id) { return 10 + id * 5 + productionLv_[id] * 3; }
		public static int GetProductionContract(int id) { return 1000 * (id + 1) + productionLv_[id] * 200; }
		/// <summary>Level up when all three exps reach the need; returns whether the next region opens.</summary>
		public static bool CheckProductionLevelUp(int id) {
			int need = GetProductionNeedExp(id);
			if (productionLv_[id] >= 9 || productionNeedExpVolume_[id] < need || productionNeedExpTaste_[id] < need || productionNeedExpFlavor_[id] < need) return false;
			productionNeedExpVolume_[id] -= need;
			productionNeedExpTaste_[id] -= need;
			productionNeedExpFlavor_[id] -= need;
			productionLv_[id]++;
			return productionLv_[id] == 1 && id + 1 < PRODUCTION_AMOUNT && !productionAvail_[id + 1];
		}
		static string Skill(int id, int slot, int needLv) { return productionLv_[id] + 1 >= needLv ? SKILL_NAME[(id + slot) % SKILL_NAME.Length] + (slot + 1) : "？？？"; }
		static string SkillStr(int id, int slot, int needLv) { return productionLv_[id] + 1 >= needLv ? LT("創作時の<0>が上がります", new[] { "甘さ", "食感", "香り" }[slot]) : "ﾚﾍﾞﾙ" + needLv + "で習得"; }
		public static string GetProductionSkill_A(int id) { return Skill(id, 0, 2); }
		public static string GetProductionSkill_B(int id) { return Skill(id, 1, 5); }
		public static string GetProductionSkill_C(int id) { return Skill(id, 2, 10); }
		public static string GetProductionSkill_A_String(int id) { return SkillStr(id, 0, 2); }
		public static string GetProductionSkill_B_String(int id) { return SkillStr(id, 1, 5); }
		public static string GetProductionSkill_C_String(int id) { return SkillStr(id, 2, 10); }
		public static double GetProductionBoostParam(int id) { return id < 0 || id >= PRODUCTION_AMOUNT ? 1.0 : 1.0 + productionLv_[id] * 0.05 + id * 0.02; }
		static int NowProduction() {
			var a = Ap();
			return a != null && a.save_ != null && a.save_.ints != null && a.save_.ints.Length > 38 ? a.save_.ints[38] : 0;
		}
		public static double GetNowProductionAppearance() { return GetProductionBoostParam(NowProduction()); }
		public static double GetNowProductionTaste() { return GetProductionBoostParam(NowProduction()) + (productionLv_[NowProduction()] >= 4 ? 0.1 : 0); }
		public static double GetNowProductionFlavor() { return GetProductionBoostParam(NowProduction()) + (productionLv_[NowProduction()] >= 9 ? 0.1 : 0); }
		/// <summary>Multiplier of production exp: 2 on a weekly bonus day, else 1.</summary>
		public static int GetProductMag() { return allWeekly_ ? 2 : 1; }
		public static int GetThisYearProfit() {
			AppData a = Ap();
			return a.GetThisYearSales() + a.GetThisYearConcourReward() + a.GetThisYearCustomerReward() - a.GetThisYearRunningCost() - a.GetThisYearShelfCost()
				- a.GetThisYearShopCost() - a.GetThisYearMaterialCost() - a.GetThisYearInvestCost() - a.GetThisYearProductionContract() - a.GetThisYearUseDishCost();
		}

		// ================================================================
		// Contests, hall of fame, investment, suspends
		// ================================================================
		// a contest on offer opens 行動's ｺﾝｸｰﾙ entry (flag_list[17], as DebugForm sets it beside its contests)
		public static void AddAvailConcour(int id) {
			if (id >= 0 && id < CONCOUR_AMOUNT && availConcours_[id] == 0) {
				availConcours_[id] = 1;
				newFlagConcour_[id] = true;
				flag_list[17] = true;
			}
		}
		public static int GetAvailableConcoursAmount() {
			int n = 0;
			foreach (int c in availConcours_) if (c > 0 && c <= 4) n++;
			return n;
		}
		public static int GetNowAvailDendouAmount() { return availDendouAll_.Size(); }
		public static bool CheckDendouWeeklyExist() {
			for (int i = 0; i < availDendouAll_.Size(); i++) if (((Dendou)availDendouAll_.ElementAt(i)).endTerm_ > 0) return true;
			return false;
		}
		public static void SetDendouSuspend(bool b) { dendouSuspend_ = b; }
		// Drops the challenges whose (real-time) term is over and tops the list up to three, a day long each:
		// 3-5 judges (what dendouJudgeMax_ reads), difficulty 1-5, one make point a judge.
		public static void RefreshDendou(long now) {
			for (int i = availDendouAll_.Size() - 1; i >= 0; i--) if (((Dendou)availDendouAll_.ElementAt(i)).EraseMySelf(now)) availDendouAll_.RemoveElementAt(i);
			while (availDendouAll_.Size() < 3) {
				int n = 3 + AppData.Random(3);
				availDendouAll_.AddElement(new Dendou(Dendou.DENDOU_ID_NORMAL, now + 86400, n, 1 + AppData.Random(5), n));
			}
			// and the survival challenge (MakingForm mode 2) as an entry of its own: one judge, one make point
			bool survival = false;
			for (int i = 0; i < availDendouAll_.Size(); i++) survival |= ((Dendou)availDendouAll_.ElementAt(i)).id_ == Dendou.DENDOU_ID_SURVIVAL;
			if (!survival) availDendouAll_.AddElement(new Dendou(Dendou.DENDOU_ID_SURVIVAL, now + 86400, 1, 1 + AppData.Random(5), 1));
		}
		public static void SetMakingSuspend(bool b) { makingSuspend_ = b; }
		public static void SetInvestAvailable_(int id) {
			if (id >= 0 && id < INVEST_AMOUNT && !investAvail_[id]) {
				investAvail_[id] = true;
				newInvest_[id] = true;
				nowInvestIdOrder_[nowInvestAmount_++] = id;
			}
		}
		public static int GetAvailableInvestAmount() { return nowInvestAmount_; }
		public static bool CheckInvestDoing() { return investDoing_ >= 0; }
		// a paid renovation waits for the next opening (a held one, AppData.GetReserveNow, may still be unpaid)
		static bool reformReserved_;
		public static bool CheckReformReservedNow() { return reformReserved_; }
		// the shop saves on its next frame (GameForm.Shop.cs)
		public static void SetAutoSave() { autoSave_ = true; }
		public static void SetFinal() { final_ = true; }

		// ================================================================
		// Travelling sales
		// ================================================================
		static readonly int[] SALE_LV_EXP = { 0, 100, 300, 600, 1000, 1500, 2100, 2800, 3600, 4500, 5500, 6600, 7800, 9100, 10500, 12000, 13600, 15300, 17100, 19000 };
		public static int GetMoveSaleExp() { return moveSaleExp_; }
		public static void AddMoveSaleExp(int v) { moveSaleExp_ = System.Math.Max(0, moveSaleExp_ + v); }
		public static int GetMoveSaleLv() {
			int lv = 0;
			while (lv + 1 < SALE_LV_EXP.Length && moveSaleExp_ >= SALE_LV_EXP[lv + 1]) lv++;
			return lv;
		}
		/// <summary>Percent of the way from the level of exp to the next one.</summary>
		public static int GetNextSaleLevelPercent(int exp) {
			int lv = 0;
			while (lv + 1 < SALE_LV_EXP.Length && exp >= SALE_LV_EXP[lv + 1]) lv++;
			if (lv + 1 >= SALE_LV_EXP.Length) return 100;
			return (exp - SALE_LV_EXP[lv]) * 100 / (SALE_LV_EXP[lv + 1] - SALE_LV_EXP[lv]);
		}
		/// <summary>The no-th (from 1) find of this trip, a customer's grade row (36, 39, 40 by rarity): the customer's item of
		/// that rarity and, as the log shows them, its medals or else its treasure event (kind_ -1: no such find).</summary>
		public static TreasureReward SeekRewardAt(int no) {
			var r = new TreasureReward();
			for (int i = 0; i < allMoveSellOccurenece_.Size(); i++) {
				MoveSellOccurence o = Occ(i);
				int g = FindGrade(o);
				if (g < 0 || --no > 0) continue;
				r.kind_ = o.kind_;
				r.rewardItem_ = MoveSalesCustomer.GetHaveItem(o.comeCustomerId_)[g];
				r.rewardMedal_ = MoveSellOccurence.CheckRewardMedalEvent(o.kind_, o.comeCustomerId_);
				if (r.rewardMedal_ == 0) r.rewardEvent_ = MoveSellOccurence.CheckRewardTresureEvent(o.kind_, o.comeCustomerId_);
				return r;
			}
			return r;
		}
		static int FindGrade(MoveSellOccurence o) { return o.kind_ == 36 ? 0 : o.kind_ == 39 ? 1 : o.kind_ == 40 ? 2 : -1; }
		// The trip's finds into the stock (the result screens list it), the rarity (1..3) of the first three
		// (tresureEventRare_: a find opens the treasure result) and the customers' items seen.
		static void CulcTresure() {
			InitTresureGetBuf();
			InitTresureEvent();
			int n = 0;
			for (int i = 0; i < allMoveSellOccurenece_.Size(); i++) {
				int g = FindGrade(Occ(i));
				if (g < 0) continue;
				if (n < tresureEventRare_.Length) tresureEventRare_[n] = g + 1;
				TreasureReward r = SeekRewardAt(++n);
				if (r.rewardItem_ >= 0) haveStockItemAll_[r.rewardItem_]++;
				discoverTempItem_[Occ(i).comeCustomerId_][g] = true;
			}
		}
		public static int GetMoveAvailPlaceAmount(int lv) { return System.Math.Min(10, 1 + lv / 2); }
		public static int GetMoveAvailPlanAmount(int lv) { return System.Math.Min(4, 1 + lv / 4); }
		public static int GetMoveAvailTimeAmount(int lv) { return System.Math.Min(6, 2 + lv / 3); }
		public static int GetNowItemSlotAmount() { return System.Math.Min(5, 3 + GetMoveSaleLv() / 7); }
		public static int GetNowDefaultHp() { return 100 + GetMoveSaleLv() * 10; }
		public static int GetNowMaxCargo() { return 10 + GetMoveSaleLv() * 2; }
		public static long GetNowTresureAmount() {
			long n = 0;
			foreach (int a in haveStockItemAll_) n += a;
			return n;
		}
		static int RareAmount(int rare) {
			int n = 0;
			for (int i = 0; i < MOVE_ITEM_AMOUNT; i++) if (haveStockItemAll_[i] > 0 && MoveItem.GetRare(i) == rare) n += haveStockItemAll_[i];
			return n;
		}
		public static int GetRare1Amount() { return RareAmount(1); }
		public static int GetRare2Amount() { return RareAmount(2); }
		public static int GetRare3Amount() { return RareAmount(3); }
		public static void AddCountNotTresureRare(int v) { countNotTresureRare_ += v; }
		public static void AddCountNotTresureUncommon(int v) { countNotTresureUncommon_ += v; }
		public static int GetCountNotTresureRare() { return countNotTresureRare_; }
		public static int GetCountNotTresureUncommon() { return countNotTresureUncommon_; }
		public static void InitCountNotTresureRare() { countNotTresureRare_ = 0; }
		public static void InitCountNotTresureUncommon() { countNotTresureUncommon_ = 0; }
		static MoveSellOccurence Occ(int i) { return (MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i); }
		/// <summary>Occurrences whose time has come (releaseTime_ up to now).</summary>
		public static int GetReleasedEvent() {
			int now = Ap().GetNowTime();
			int n = 0;
			for (int i = 0; i < allMoveSellOccurenece_.Size(); i++) if (event_minute_to_second || Occ(i).releaseTime_ <= now) n++;
			return n;
		}
		/// <summary>Released occurrences of the log on view (SubForm.nowLogVector_: this trip or a past one).</summary>
		public static int GetNowLogReleasedEvent() {
			int now = Ap().GetAppliTime();
			int n = 0;
			for (int i = 0; i < SubForm.nowLogVector_.Size(); i++) if (event_minute_to_second || ((MoveSellOccurence)SubForm.nowLogVector_.ElementAt(i)).releaseTime_ <= now) n++;
			return n;
		}
		// the amount of sweet no (1..3) the trip's purchase rows (26..29) sold
		static int SoldOf(int no) {
			int n = 0;
			for (int i = 0; i < allMoveSellOccurenece_.Size(); i++) if (Occ(i).buySweetId_ == no) n += Occ(i).buySweetsAmount_;
			return n;
		}
		public static int GetMoveSellOkashi1Amount() { return SoldOf(1); }
		public static int GetMoveSellOkashi2Amount() { return SoldOf(2); }
		public static int GetMoveSellOkashi3Amount() { return SoldOf(3); }
		/// <summary>The trip's takings: price times amount of the three sweets.</summary>
		public static void GetMoveSalesMoney() {
			int m = GetMoveSellOkashi1Amount() * moveSaleSweets_1.sellPrice_ + GetMoveSellOkashi2Amount() * moveSaleSweets_2.sellPrice_ + GetMoveSellOkashi3Amount() * moveSaleSweets_3.sellPrice_;
			if (m > 0) Ap().AddMoney(m);
			for (int n = 1; SeekRewardAt(n).kind_ >= 0; n++) Ap().AddMedal(SeekRewardAt(n).rewardMedal_);	// the customers' medal finds
		}
		/// <summary>Cuts the trip after the released occurrences (and their finds) and appends its return (35), which
		/// the early return retags (SubForm.MoveSaleLogUpdate.cs).</summary>
		public static void EndMoveSales(int released) {
			for (int j = allMoveSellOccurenece_.Size() - 1; j >= System.Math.Max(1, released); j--) allMoveSellOccurenece_.RemoveElementAt(j);
			moveSalesEndTime_ = Ap().GetNowTime();
			CulcTresure();
			MoveSellOccurence l = Occ(allMoveSellOccurenece_.Size() - 1);
			NewOcc(35, l.placeID_, moveSalesEndTime_, moveSalesStamina_, l.nowCharm_, l.nowKutikomi_, l.nowMoney_);
		}
		public static void EndAllMoveSaleLog() { event_minute_to_second = true; }
		public static void SeeMoveSaleLog() { showMoveSellInfo_ = true; }
		public static void SetMoveSalesEndTime(int t) { moveSalesEndTime_ = t; }
		public static void SetMoveSalesStamina(int v) { moveSalesStamina_ = v; }
		public static void SetMoveTrackReturn() { trackX = 0; }
		public static void InitMoveSalesTime() {
			moveSalesEndTime_ = 0;
			nowMoveStartFrame_ = 0;
		}
		public static void InitAllMovaSalesParam() {
			moveSalesFailed_ = false;
			moveSalesSuccessed_ = false;
			moveSalesStamina_ = 0;
			InitTresureGetBuf();
		}
		public static void InitTresureGetBuf() { System.Array.Clear(haveStockItemAll_, 0, MOVE_ITEM_AMOUNT); }
		public static void InitTresureEvent() {
			showTresureEventNow_ = false;
			tresureEventRare_ = new int[3];
			tresureMedalDone_ = false;
		}
		/// <summary>A treasure medal: one medal per rare level of the first treasure, once (the result screen calls this every frame).</summary>
		static bool tresureMedalDone_;
		public static void DoTresureMedal() {
			int r = tresureEventRare_[0];
			if (r >= 1 && r <= 3 && !tresureMedalDone_) {
				tresureMedalDone_ = true;
				Ap().AddMedal(r);
			}
		}
		// The finds become items; the stock stays for the treasure result (type 73, which clears it), opened after 60 frames.
		public static void SwapStockItemToEventItem() {
			for (int i = 0; i < MOVE_ITEM_AMOUNT; i++) haveEquipItemAll_[i] += haveStockItemAll_[i];
			prepareMakeTresureResult_ = 60;
		}
		public static void InitDiscoverTempItem() { discoverTempItem_ = NewBool2(MOVE_CUSTOMER_AMOUNT, 3); }
		public static void SwapDiscoverTempItemToDiscoverItem() {
			for (int i = 0; i < MOVE_CUSTOMER_AMOUNT; i++) for (int k = 0; k < 3; k++) if (discoverTempItem_[i][k]) moveSellDiscoverItem_[i][k] = true;
			InitDiscoverTempItem();
		}
		public static void DiscoverAllMoveSellCustomer() {
			for (int i = 0; i < MOVE_CUSTOMER_AMOUNT; i++) {
				moveSellDiscoverCustomer_[i] = true;
				for (int k = 0; k < 3; k++) moveSellDiscoverItem_[i][k] = true;
			}
		}
		/// <summary>Works out the trip at its start, from now to moveSalesEndTime_: a call-out, then the
		/// customers of the place, each a chain the log reads: its arrival (32: the stamina it takes from
		/// the order's total, moveSalesStamina_, and the charm and word of mouth it brings), its purchase
		/// of one of the three sweets (26..29 by how well the sweet suits it, LikePoint) and, if it drops
		/// a find (MoveSalesCustomer.GetNowDropItem) while the cargo has room, the find's grade row. A
		/// chain is released at one time; the first occurrence holds the sale prices, main materials and
		/// cargo limit. How the trip ends is seen as it runs (UpdateMoveSales).</summary>
		public static void CulcMoveSaleAll() {
			allMoveSellOccurenece_.RemoveAllElements();
			int place = SubForm.thisPlaceId_;
			int start = Ap().GetAppliTime();
			int span = System.Math.Max(1, moveSalesEndTime_ - start);
			int[] flags = MoveSalesCustomer.GetPlaceCustomerAll(place);
			Vector ids = new Vector();
			for (int i = 1; i < flags.Length; i++) if (flags[i] != 0) ids.AddElement(i);
			moveSalesStamina_ = moveEquipItemStaminaSum_;	// the order's total: base HP and the items' (SubForm.EventMakers.cs)
			int stamina = moveSalesStamina_;
			int charm = moveEquipItemCharmSum_;
			int kuti = moveEquipItemKutikomiSum_;
			int money = 0;
			int steps = System.Math.Max(3, span / 300);
			int finds = 0;
			MoveSellOccurence o = NewOcc(30, place, start, stamina, charm, kuti, money);
			o.haveTresureLimit_ = GetNowMaxCargo();
			for (int k = 1; k < steps && ids.Size() > 0; k++) {
				int id = (int)ids.ElementAt(AppData.Random(ids.Size()));
				int t = start + span * k / steps;
				int no = 1 + AppData.Random(3);
				stamina -= MoveSalesCustomer.GetBuyDamage(id);
				Sweets sw = no == 1 ? moveSaleSweets_1 : no == 2 ? moveSaleSweets_2 : moveSaleSweets_3;
				int amount = MoveSalesCustomer.GetBuyMinAmount(id, 0) + AppData.Random(System.Math.Max(1, MoveSalesCustomer.GetBuyLimit(id, 0) / 5));
				charm += MoveSalesCustomer.GetUpCharm(id);
				kuti += MoveSalesCustomer.GetUpKutikomi(id);
				MoveSellOccurence c = NewOcc(32, place, t, stamina, charm, kuti, money);
				c.comeCustomerId_ = id;
				money += amount * sw.sellPrice_;
				int like = LikePoint(id, sw);
				MoveSellOccurence b = NewOcc(26 + (like + 1) / 2, place, t, stamina, charm, kuti, money);
				b.comeCustomerId_ = id;
				b.buySweetId_ = no;
				b.buySweetsAmount_ = amount;
				b.likeSweetsPoint_ = like;
				int[] drop = finds < o.haveTresureLimit_ ? new MoveSalesCustomer(id).GetNowDropItem(0) : new int[] { -1, -1 };
				if (drop[1] < 0) continue;
				MoveSellOccurence f = NewOcc(new int[] { 36, 39, 40 }[drop[0]], place, t, stamina, charm, kuti, money);
				f.comeCustomerId_ = id;
				f.nowHaveAmount_ = ++finds;
			}
			o.okashiSellPrice_1 = moveSaleSweets_1.sellPrice_;
			o.okashiSellPrice_2 = moveSaleSweets_2.sellPrice_;
			o.okashiSellPrice_3 = moveSaleSweets_3.sellPrice_;
			o.okashiMainMaterial_1 = MainOf(moveSaleSweets_1);
			o.okashiMainMaterial_2 = MainOf(moveSaleSweets_2);
			o.okashiMainMaterial_3 = MainOf(moveSaleSweets_3);
			CulcTresure();
		}
		// the hearts (0..5) travelling-sale customer id gives sweet s, by what its page shows it likes
		// (SubForm.MoveSaleEquip.cs): the kind two, the sweetness and the texture (by band) and the taste it asks for one each
		static int LikePoint(int id, Sweets s) {
			int p = 0;
			if (s.okashiKind_ == MoveSalesCustomer.GetCharaLikeType(id)) p += 2;
			Sweets like = MoveSalesCustomer.GetLikeSweets(id);
			if (Sweets.GetSweetSeb(s.sweet_) == Sweets.GetSweetSeb(like.sweet_)) p++;
			if (Sweets.GetTexSeb(s.tex_) == Sweets.GetTexSeb(like.tex_)) p++;
			if (s.finalTaste_ >= like.finalTaste_) p++;
			return p;
		}
		static MoveSellOccurence NewOcc(int kind, int place, int t, int st, int ch, int ku, int mo) {
			MoveSellOccurence o = new MoveSellOccurence(kind, kind, place, false);
			o.releaseTime_ = t;
			o.nowStamina_ = st;
			o.nowCharm_ = ch;
			o.nowKutikomi_ = ku;
			o.nowMoney_ = mo;
			allMoveSellOccurenece_.AddElement(o);
			return o;
		}
		/// <summary>The running trip, each shop frame: moveSalesStamina_ is the stamina of its last released
		/// customer (a ticket heals it and the customers to come, SubForm.NewIcon.cs); spent, the trip returns for
		/// want of it there (37) and what would have come after is dropped; else it returns (35) at
		/// moveSalesEndTime_. A trip that has ended is left to its result.</summary>
		public static void UpdateMoveSales() {
			MoveSellOccurence l = Occ(allMoveSellOccurenece_.Size() - 1);
			if (l.kind_ == 35 || l.kind_ == 37) return;
			int n = GetReleasedEvent();
			for (int i = 1; i < n; i++) {
				if (Occ(i).kind_ != 32) continue;
				moveSalesStamina_ = Occ(i).nowStamina_;
				if (moveSalesStamina_ > 0) continue;
				MoveSellOccurence f = Occ(i);
				MoveSellOccurence b = Occ(i - 1);
				EndMoveSales(i);
				allMoveSellOccurenece_.RemoveElementAt(allMoveSellOccurenece_.Size() - 1);	// not returned: out of stamina there
				NewOcc(37, f.placeID_, f.releaseTime_, 0, b.nowCharm_, b.nowKutikomi_, b.nowMoney_);
				moveSalesFailed_ = true;
				return;
			}
			if (Ap().GetAppliTime() >= moveSalesEndTime_) NewOcc(35, l.placeID_, moveSalesEndTime_, moveSalesStamina_, l.nowCharm_, l.nowKutikomi_, l.nowMoney_);
		}
		static int MainOf(Sweets s) { return s.haveMaterial_.Size() > 0 ? s.GetMainMaterialId() : -1; }
		/// <summary>Marks the customers who come during the trip as discovered.</summary>
		public static void CulcMoveSaleAllCustomerId() {
			for (int i = 0; i < allMoveSellOccurenece_.Size(); i++) {
				int c = Occ(i).comeCustomerId_;
				if (c > 0 && c < MOVE_CUSTOMER_AMOUNT) moveSellDiscoverCustomer_[c] = true;
			}
		}
		/// <summary>New event occurrences are released at once (debug).</summary>
		public static void MoveSellCheckNewEvent() { for (int i = 0; i < allMoveSellOccurenece_.Size(); i++) Occ(i).releaseTime_ = 0; }
		/// <summary>Shifts the past logs and keeps the finished trip as the newest one.</summary>
		public static void SaveLogToPastLog() {
			CopyVector(movePastLog3_, movePastLog4_);
			CopyVector(movePastLog2_, movePastLog3_);
			CopyVector(movePastLog1_, movePastLog2_);
			CopyVector(allMoveSellOccurenece_, movePastLog1_);
		}
		public static void CopyVector(Vector src, Vector dst) {
			dst.RemoveAllElements();
			for (int i = 0; i < src.Size(); i++) dst.AddElement(src.ElementAt(i));
		}
		/// <summary>The sweets screen darkens when none of the three travelling sweets is set.</summary>
		public static void CheckMoveSalesBackBlack() { moveSalesBackBlack_ = moveOkashi1_recipeId < 0 && moveOkashi2_recipeId < 0 && moveOkashi3_recipeId < 0; }
		public static void UpdateEventItem() { for (int i = 0; i < MOVE_ITEM_AMOUNT; i++) if (haveEquipItemAll_[i] < 0) haveEquipItemAll_[i] = 0; }
		public static void UpdateBurstMedalSubform() { if (burstMedalFrame_ > 0) burstMedalFrame_--; else burstMedalFrame_ = 30; }

		// ================================================================
		// Draw helpers
		// ================================================================
		static void Gauge(Graphics g, int x, int y, int w, int h, int value, int max) {
			int v = System.Math.Max(0, System.Math.Min(value, max));
			g.SetColor(AppData.COLOR_TEXT_GRAY); g.FillRect(x, y, w, h);
			g.SetColor(AppData.COLOR_TEXT_RED); g.FillRect(x, y, w * v / max, h);
			g.SetColor(AppData.COLOR_TEXT_BLACK); g.DrawRect(x, y, w, h);
		}
		/// <summary>Popularity gauge 0..100 (small).</summary>
		public static void DrawPopGauge(Graphics g, int x, int y, int value) { Gauge(g, x, y, 40, 4, value, 100); }
		public static void DrawLargePopGauge(Graphics g, int x, int y, int value) { Gauge(g, x, y, 80, 6, value, 100); }
		/// <summary>Trend gauge: the trend level 1..5 (Sweets.GetTrendBoost) with its number.</summary>
		public static void DrawTrendGauge2(Graphics g, int x, int y, int value) {
			Gauge(g, x, y, 30, 5, value, 5);
			g.DrawString("" + value, x + 34, y - 4);
		}
		static readonly string[] YOUBI = { "日", "月", "火", "水", "木", "金", "土" };
		// the day of each weekly bonus the callers pass (each inside WeeklyBonusNow of that day: kind 6 Thursday, 0 Saturday...)
		static readonly int[] BONUS_DAY = { 6, 1, 0, 2, 3, 5, 4 };
		/// <summary>The day of the weekly bonus of this kind and, on that day, the bonus.</summary>
		public static void DrawYoubiInfo2(Graphics g, int x, int y, int kind) {
			int day = BONUS_DAY[kind];
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(YOUBI[day] + "曜日", x, y);
			if (AppData.WeeklyBonusNow(day)) {
				g.SetColor(AppData.COLOR_TEXT_RED);
				g.DrawString("ボーナス", x + 40, y);
			}
		}
		// the running trip as its last released occurrence left it (a ticket's heal included), laid out at the
		// foot of the 240 screen (y 207); the live log passes -207 to put it in its top bar
		public static void DrawMoveSalesParam(Graphics g, int offY) {
			int y = 207 + offY + 12;
			MoveSellOccurence o = Occ(GetReleasedEvent() - 1);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(LT("体力") + " " + o.nowStamina_, 20, y);
			g.DrawString(LT("魅力") + " " + o.nowCharm_, 90, y);
			g.DrawString(LT("口コミ") + " " + o.nowKutikomi_, 160, y);
		}
		/// <summary>The treasure medals DoTresureMedal paid, blinking at height y of the result.</summary>
		public static void DrawBurstMedal(Graphics g, int y) {
			if (!tresureMedalDone_ || burstMedalFrame_ / 5 % 2 == 1) return;
			g.SetColor(AppData.COLOR_TEXT_RED);
			g.DrawString("+" + tresureEventRare_[0], 120, y, Graphics.HCENTER);
		}
		// the finds by rarity, on the bar the result draws under its window (its sprite at 21,181)
		public static void DrawTresureEventBottom(Graphics g) {
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(LT("お宝") + " " + GetRare1Amount() + "/" + GetRare2Amount() + "/" + GetRare3Amount(), 120, 185, Graphics.HCENTER);
		}
		// furniture sheets of the uploaded interior parts, in MatchForm's upload order (genkan, hashira, hisashi,
		// inner shop, kadan, shutter, table, yane), as the interior pickers draw them (SubForm.NewIcon.cs)
		static readonly int[] FRIEND_INTERIOR_SHEET = { 5, 7, 8, 12, 9, 10, 11, 6 };
		/// <summary>A friend's shop in MatchForm's 240-high panel, centred in a view h high: the parts of its
		/// interior, its shelves and tables the finer for its hall points (TalkString.cs:284), the recommended
		/// sweet on the shelf with its name and price.</summary>
		public static void DrawFriendShopInterior(Graphics g, Sweets s, object interior, int h, int point) {
			int ox = g.GetOriginX();
			int oy = g.GetOriginY();
			g.SetOrigin(0, (h - 240) / 2 + 27);
			int[] parts = (int[])interior;
			int lv = System.Math.Min(8, point / 100);
			for (int i = 0; i < parts.Length; i++) AppData.resFurniture_.DrawSeb(g, 0, 0, FRIEND_INTERIOR_SHEET[i], i == 6 ? lv : parts[i]);
			for (int i = 0; i < 3; i++) AppData.resShelf_.DrawSeb(g, 47 + i * 60, 100, 0, lv + 1);	// shelf kind 1 is the first shelf
			s.Draw(g, 47, 80);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(s.name_, 120, 150, Graphics.HCENTER);
			g.DrawString(s.sellPrice_ + Ap().GetCurrncy(), 120, 166, Graphics.HCENTER);
			g.SetOrigin(ox, oy);
		}

		// ================================================================
		// Save
		// ================================================================
		static void WB(OutputStream os, bool[] a) { StreamUtil.WriteInt(os, a.Length); foreach (bool b in a) StreamUtil.WriteBoolean(os, b); }
		static void WI(OutputStream os, int[] a) { StreamUtil.WriteInt(os, a.Length); foreach (int v in a) StreamUtil.WriteInt(os, v); }
		static bool[] RB(InputStream s) {
			bool[] a = new bool[StreamUtil.ReadInt(s)];
			for (int i = 0; i < a.Length; i++) a[i] = StreamUtil.ReadBoolean(s);
			return a;
		}
		static int[] RI(InputStream s) {
			int[] a = new int[StreamUtil.ReadInt(s)];
			for (int i = 0; i < a.Length; i++) a[i] = StreamUtil.ReadInt(s);
			return a;
		}
		static void RB(InputStream s, bool[] dst) { bool[] a = RB(s); System.Array.Copy(a, dst, System.Math.Min(a.Length, dst.Length)); }
		static void RI(InputStream s, int[] dst) { int[] a = RI(s); System.Array.Copy(a, dst, System.Math.Min(a.Length, dst.Length)); }
		static void WS(OutputStream os, string v) { StreamUtil.WriteString(os, v ?? ""); }
		static void WSw(OutputStream os, Sweets s) { StreamUtil.WriteBoolean(os, s != null); if (s != null) s.Serialize(os); }
		static Sweets RSw(InputStream s) {
			if (!StreamUtil.ReadBoolean(s)) return null;
			Sweets w = new Sweets();
			w.Deserialize(s);
			return w;
		}
		static void WSwV(OutputStream os, Vector v) { StreamUtil.WriteInt(os, v.Size()); for (int i = 0; i < v.Size(); i++) ((Sweets)v.ElementAt(i)).Serialize(os); }
		static void RSwV(InputStream s, Vector v) {
			v.RemoveAllElements();
			int n = StreamUtil.ReadInt(s);
			for (int i = 0; i < n; i++) {
				Sweets w = new Sweets();
				w.Deserialize(s);
				v.AddElement(w);
			}
		}
		static void WOcc(OutputStream os, Vector v) {
			StreamUtil.WriteInt(os, v.Size());
			for (int i = 0; i < v.Size(); i++) {
				MoveSellOccurence o = (MoveSellOccurence)v.ElementAt(i);
				foreach (int x in new int[] { o.kind_, o.textId_, o.placeID_, o.releaseTime_, o.sellTime_, o.buySweetId_, o.buySweetsAmount_, o.comeCustomerId_, o.nowMoney_,
					o.nowStamina_, o.nowCharm_, o.nowKutikomi_, o.nowHaveAmount_, o.stageLv_, o.likeSweetsPoint_, o.haveTresureLimit_, o.boostItemDrop_, o.boostTitleCustomer_,
					o.okashiSellPrice_1, o.okashiSellPrice_2, o.okashiSellPrice_3, o.okashiMainMaterial_1, o.okashiMainMaterial_2, o.okashiMainMaterial_3 }) StreamUtil.WriteInt(os, x);
			}
		}
		static void ROcc(InputStream s, Vector v) {
			v.RemoveAllElements();
			int n = StreamUtil.ReadInt(s);
			for (int i = 0; i < n; i++) {
				int[] x = new int[24];
				for (int k = 0; k < 24; k++) x[k] = StreamUtil.ReadInt(s);
				MoveSellOccurence o = new MoveSellOccurence(x[0], x[1], x[2], false);
				o.kind_ = x[0];
				o.textId_ = x[1];
				o.placeID_ = x[2];
				o.releaseTime_ = x[3];
				o.sellTime_ = x[4];
				o.buySweetId_ = x[5];
				o.buySweetsAmount_ = x[6];
				o.comeCustomerId_ = x[7];
				o.nowMoney_ = x[8];
				o.nowStamina_ = x[9];
				o.nowCharm_ = x[10];
				o.nowKutikomi_ = x[11];
				o.nowHaveAmount_ = x[12];
				o.stageLv_ = x[13];
				o.likeSweetsPoint_ = x[14];
				o.haveTresureLimit_ = x[15];
				o.boostItemDrop_ = x[16];
				o.boostTitleCustomer_ = x[17];
				o.okashiSellPrice_1 = x[18];
				o.okashiSellPrice_2 = x[19];
				o.okashiSellPrice_3 = x[20];
				o.okashiMainMaterial_1 = x[21];
				o.okashiMainMaterial_2 = x[22];
				o.okashiMainMaterial_3 = x[23];
				v.AddElement(o);
			}
		}
		static void WH(OutputStream os, Human h) {
			foreach (int x in new int[] { h.id_, h.charge_, h.speed_, h.makingSpeed_, h.role_, h.money_lv_, h.contract_, h.requestLvC_, h.satisfaction_, h.nowLookOkashiUpSatisfaction, h.comeAmountCount_, h.comeAmountLimit_ }) StreamUtil.WriteInt(os, x);
			StreamUtil.WriteLong(os, h.lvUpCost_);
			StreamUtil.WriteLong(os, h.salary_);
			foreach (bool b in new bool[] { h.exist_, h.firstComeInShop_, h.requestDoneA_, h.requestDoneB_, h.requestDoneC_, h.requestDoneD_ }) StreamUtil.WriteBoolean(os, b);
		}
		static void RH(InputStream s, Human h) {
			h.id_ = StreamUtil.ReadInt(s);
			h.charge_ = StreamUtil.ReadInt(s);
			h.speed_ = StreamUtil.ReadInt(s);
			h.makingSpeed_ = StreamUtil.ReadInt(s);
			h.role_ = StreamUtil.ReadInt(s);
			h.money_lv_ = StreamUtil.ReadInt(s);
			h.contract_ = StreamUtil.ReadInt(s);
			h.requestLvC_ = StreamUtil.ReadInt(s);
			h.satisfaction_ = StreamUtil.ReadInt(s);
			h.nowLookOkashiUpSatisfaction = StreamUtil.ReadInt(s);
			h.comeAmountCount_ = StreamUtil.ReadInt(s);
			h.comeAmountLimit_ = StreamUtil.ReadInt(s);
			h.lvUpCost_ = StreamUtil.ReadLong(s);
			h.salary_ = StreamUtil.ReadLong(s);
			h.exist_ = StreamUtil.ReadBoolean(s);
			h.firstComeInShop_ = StreamUtil.ReadBoolean(s);
			h.requestDoneA_ = StreamUtil.ReadBoolean(s);
			h.requestDoneB_ = StreamUtil.ReadBoolean(s);
			h.requestDoneC_ = StreamUtil.ReadBoolean(s);
			h.requestDoneD_ = StreamUtil.ReadBoolean(s);
		}
		static void WF(OutputStream os, int head, string name, string shop, int point, Sweets sw) {
			StreamUtil.WriteInt(os, head);
			WS(os, name);
			WS(os, shop);
			StreamUtil.WriteInt(os, point);
			WSw(os, sw);
		}
		static void RF(InputStream s, ref int head, ref string name, ref string shop, ref int point, ref Sweets sw) {
			head = StreamUtil.ReadInt(s);
			name = StreamUtil.ReadString(s);
			shop = StreamUtil.ReadString(s);
			point = StreamUtil.ReadInt(s);
			sw = RSw(s);
		}

		/// <summary>Writes the whole game state (AppData's save calls it).</summary>
		public static void WriteSaveData(OutputStream os) {
			// recipes and materials
			WSwV(os, allRecipe_);
			StreamUtil.WriteInt(os, materialAll_.Size());
			for (int i = 0; i < materialAll_.Size(); i++) ((Material)materialAll_.ElementAt(i)).Serialize(os);
			WB(os, availList_);
			WB(os, newList_);
			WB(os, newMaterialFlag_);
			WI(os, materialInterest_);
			WI(os, newRecipeDiscover);
			StreamUtil.WriteInt(os, expandRecipeMaxAmount_);
			StreamUtil.WriteInt(os, sortMode_);
			WSw(os, concour_sweets);
			WSw(os, myselfSweets);
			WSw(os, tempSetSweet_);
			// items
			StreamUtil.WriteInt(os, haveItem_.Size());
			for (int i = 0; i < haveItem_.Size(); i++) ((ItemData)haveItem_.ElementAt(i)).Serialize(os);
			WI(os, shop_item_stock);
			WB(os, newShop_);
			WI(os, haveEquipItemAll_);
			WI(os, haveStockItemAll_);
			// shelves, clerks, customers
			StreamUtil.WriteInt(os, shelf_.Size());
			for (int i = 0; i < shelf_.Size(); i++) ((Shelf)shelf_.ElementAt(i)).Serialize(os);
			WI(os, shelfReserve_);
			WB(os, availShelfKind_);
			StreamUtil.WriteInt(os, selectShelf_);
			StreamUtil.WriteInt(os, clerk_.Size());
			for (int i = 0; i < clerk_.Size(); i++) WH(os, (Human)clerk_.ElementAt(i));
			StreamUtil.WriteInt(os, humans_.Size());
			for (int i = 0; i < humans_.Size(); i++) WH(os, (Human)humans_.ElementAt(i));
			WI(os, clerkManage_);
			WI(os, availableClerkList_);
			WI(os, checkFirstComeInCustomer_);
			WB(os, newClerk_);
			WB(os, newKyaku_);
			WB(os, customerAvail_);
			// flags, make points
			WB(os, flag_list);
			WI(os, delay_time_list);
			WI(os, new int[] { makePointNow_, makePointLimit_, healFrame_, continueMakePoint });
			// production
			WI(os, productionLv_);
			WI(os, productionNeedExpVolume_);
			WI(os, productionNeedExpTaste_);
			WI(os, productionNeedExpFlavor_);
			WB(os, productionAvail_);
			WB(os, newProduction_);
			StreamUtil.WriteInt(os, newProductionMessage_);
			// contests, hall of fame, investment, interiors
			WI(os, availConcours_);
			WB(os, newFlagConcour_);
			StreamUtil.WriteInt(os, nowConcourId_);
			StreamUtil.WriteInt(os, nowConcourLv_);
			StreamUtil.WriteInt(os, availDendouAll_.Size());
			for (int i = 0; i < availDendouAll_.Size(); i++) ((Dendou)availDendouAll_.ElementAt(i)).Serialize(os);
			WB(os, investAvail_);
			WB(os, newInvest_);
			WI(os, nowInvestIdOrder_);
			StreamUtil.WriteInt(os, nowInvestAmount_);
			StreamUtil.WriteInt(os, investDoing_);
			foreach (bool[] a in new bool[][] { newFlagInteriorGenkan_, newFlagInteriorHashira_, newFlagInteriorHisashi_, newFlagInteriorInnerShop_, newFlagInteriorKadan_, newFlagInteriorShutter_, newFlagInteriorTable_, newFlagInteriorYane_, discoverComboList_ }) WB(os, a);
			// travelling sales
			WOcc(os, allMoveSellOccurenece_);
			WOcc(os, movePastLog1_);
			WOcc(os, movePastLog2_);
			WOcc(os, movePastLog3_);
			WOcc(os, movePastLog4_);
			WSw(os, moveSaleSweets_1);
			WSw(os, moveSaleSweets_2);
			WSw(os, moveSaleSweets_3);
			WI(os, new int[] { moveOkashi1_recipeId, moveOkashi2_recipeId, moveOkashi3_recipeId, moveSaleExp_, moveSalesEndTime_, moveSalesStamina_, countNotTresureRare_, countNotTresureUncommon_, moveSalesFailedBefore_ });
			WB(os, moveSellDiscoverCustomer_);
			for (int i = 0; i < MOVE_CUSTOMER_AMOUNT; i++) WB(os, moveSellDiscoverItem_[i]);
			WI(os, tresureEventRare_);
			// me and friends
			WI(os, new int[] { myself_head, myself_upper, myself_lower, myselfDendouPoint });
			WF(os, friend1_head, friend1_name, friend1_shopName, friendDendouPoint_1, friendSweets_1);
			WF(os, friend2_head, friend2_name, friend2_shopName, friendDendouPoint_2, friendSweets_2);
			WF(os, friend3_head, friend3_name, friend3_shopName, friendDendouPoint_3, friendSweets_3);
			WF(os, friend4_head, friend4_name, friend4_shopName, friendDendouPoint_4, friendSweets_4);
			WF(os, friend5_head, friend5_name, friend5_shopName, friendDendouPoint_5, friendSweets_5);
			WF(os, friend6_head, friend6_name, friend6_shopName, friendDendouPoint_6, friendSweets_6);
			WF(os, friend7_head, friend7_name, friend7_shopName, friendDendouPoint_7, friendSweets_7);
			WF(os, friend8_head, friend8_name, friend8_shopName, friendDendouPoint_8, friendSweets_8);
			WF(os, friend9_head, friend9_name, friend9_shopName, friendDendouPoint_9, friendSweets_9);
			WF(os, friend10_head, friend10_name, friend10_shopName, friendDendouPoint_10, friendSweets_10);
			// a sweet or a challenge under way: the next start tells of it (GameForm.Shop.cs)
			WB(os, new bool[] { makingSuspend_, dendouSuspend_ });
			StreamUtil.WriteBoolean(os, reformReserved_);
			WriteSugoroku(os);
		}

		/// <summary>Reads what WriteSaveData wrote, in the same order.</summary>
		public static void ReadSaveData(InputStream s) {
			RSwV(s, allRecipe_);
			while (allRecipe_.Size() < RECIPE_TABLE) allRecipe_.AddElement(new Sweets());
			materialAll_.RemoveAllElements();
			int n = StreamUtil.ReadInt(s);
			for (int i = 0; i < n; i++) {
				Material m = new Material();
				m.Deserialize(s);
				// what Deserialize leaves unread comes from the id, as a new game's Material(id) sets it
				Material d = new Material(m.id_);
				m.name_ = d.name_;
				m.cost_ = d.cost_;
				m.caption_ = d.caption_;
				m.chocolate_ = d.chocolate_;
				m.namePrefix_ = d.namePrefix_;
				m.nameSuffix_ = d.nameSuffix_;
				materialAll_.AddElement(m);
			}
			RB(s, availList_);
			RB(s, newList_);
			RB(s, newMaterialFlag_);
			RI(s, materialInterest_);
			RI(s, newRecipeDiscover);
			expandRecipeMaxAmount_ = StreamUtil.ReadInt(s);
			sortMode_ = StreamUtil.ReadInt(s);
			concour_sweets = RSw(s) ?? new Sweets();
			myselfSweets = RSw(s) ?? new Sweets();
			tempSetSweet_ = RSw(s) ?? new Sweets();
			haveItem_.RemoveAllElements();
			n = StreamUtil.ReadInt(s);
			for (int i = 0; i < n; i++) {
				ItemData d = new ItemData(0);
				d.Deserialize(s);
				haveItem_.AddElement(d);
			}
			RI(s, shop_item_stock);
			RB(s, newShop_);
			RI(s, haveEquipItemAll_);
			RI(s, haveStockItemAll_);
			shelf_.RemoveAllElements();
			n = StreamUtil.ReadInt(s);
			for (int i = 0; i < n; i++) {
				Shelf sh = new Shelf(i, 0, 0, 0);
				sh.goods_ = new Sweets();
				sh.Deserialize(s);
				shelf_.AddElement(sh);
			}
			RI(s, shelfReserve_);
			RB(s, availShelfKind_);
			selectShelf_ = StreamUtil.ReadInt(s);
			n = StreamUtil.ReadInt(s);
			clerk_.RemoveAllElements();
			for (int i = 0; i < n; i++) {
				Human h = new Human();
				h.SetCharacter(new Character(i + 1));
				h.flagClerk_ = true;
				RH(s, h);
				clerk_.AddElement(h);
			}
			n = StreamUtil.ReadInt(s);
			humans_.RemoveAllElements();
			charas_.RemoveAllElements();
			for (int i = 0; i < n; i++) {
				Character c = new Character(i);
				charas_.AddElement(c);
				Human h = new Human();
				h.SetCharacter(c);
				RH(s, h);
				humans_.AddElement(h);
			}
			FillCharas();
			clerkManage_ = RI(s);
			availableClerkList_ = RI(s);
			RI(s, checkFirstComeInCustomer_);
			RB(s, newClerk_);
			RB(s, newKyaku_);
			RB(s, customerAvail_);
			RB(s, flag_list);
			RI(s, delay_time_list);
			int[] mp = RI(s);
			makePointNow_ = mp[0];
			makePointLimit_ = mp[1];
			healFrame_ = mp[2];
			continueMakePoint = mp[3];
			RI(s, productionLv_);
			RI(s, productionNeedExpVolume_);
			RI(s, productionNeedExpTaste_);
			RI(s, productionNeedExpFlavor_);
			RB(s, productionAvail_);
			RB(s, newProduction_);
			newProductionMessage_ = StreamUtil.ReadInt(s);
			RI(s, availConcours_);
			RB(s, newFlagConcour_);
			nowConcourId_ = StreamUtil.ReadInt(s);
			nowConcourLv_ = StreamUtil.ReadInt(s);
			availDendouAll_.RemoveAllElements();
			n = StreamUtil.ReadInt(s);
			for (int i = 0; i < n; i++) {
				Dendou d = new Dendou();
				d.Deserialize(s);
				availDendouAll_.AddElement(d);
			}
			RB(s, investAvail_);
			RB(s, newInvest_);
			RI(s, nowInvestIdOrder_);
			nowInvestAmount_ = StreamUtil.ReadInt(s);
			investDoing_ = StreamUtil.ReadInt(s);
			foreach (bool[] a in new bool[][] { newFlagInteriorGenkan_, newFlagInteriorHashira_, newFlagInteriorHisashi_, newFlagInteriorInnerShop_, newFlagInteriorKadan_, newFlagInteriorShutter_, newFlagInteriorTable_, newFlagInteriorYane_, discoverComboList_ }) RB(s, a);
			ROcc(s, allMoveSellOccurenece_);
			ROcc(s, movePastLog1_);
			ROcc(s, movePastLog2_);
			ROcc(s, movePastLog3_);
			ROcc(s, movePastLog4_);
			moveSaleSweets_1 = RSw(s) ?? new Sweets();
			moveSaleSweets_2 = RSw(s) ?? new Sweets();
			moveSaleSweets_3 = RSw(s) ?? new Sweets();
			int[] mv = RI(s);
			moveOkashi1_recipeId = mv[0];
			moveOkashi2_recipeId = mv[1];
			moveOkashi3_recipeId = mv[2];
			moveSaleExp_ = mv[3];
			moveSalesEndTime_ = mv[4];
			moveSalesStamina_ = mv[5];
			countNotTresureRare_ = mv[6];
			countNotTresureUncommon_ = mv[7];
			moveSalesFailedBefore_ = mv[8];
			RB(s, moveSellDiscoverCustomer_);
			for (int i = 0; i < MOVE_CUSTOMER_AMOUNT; i++) RB(s, moveSellDiscoverItem_[i]);
			RI(s, tresureEventRare_);
			int[] me = RI(s);
			myself_head = me[0];
			myself_upper = me[1];
			myself_lower = me[2];
			myselfDendouPoint = me[3];
			RF(s, ref friend1_head, ref friend1_name, ref friend1_shopName, ref friendDendouPoint_1, ref friendSweets_1);
			RF(s, ref friend2_head, ref friend2_name, ref friend2_shopName, ref friendDendouPoint_2, ref friendSweets_2);
			RF(s, ref friend3_head, ref friend3_name, ref friend3_shopName, ref friendDendouPoint_3, ref friendSweets_3);
			RF(s, ref friend4_head, ref friend4_name, ref friend4_shopName, ref friendDendouPoint_4, ref friendSweets_4);
			RF(s, ref friend5_head, ref friend5_name, ref friend5_shopName, ref friendDendouPoint_5, ref friendSweets_5);
			RF(s, ref friend6_head, ref friend6_name, ref friend6_shopName, ref friendDendouPoint_6, ref friendSweets_6);
			RF(s, ref friend7_head, ref friend7_name, ref friend7_shopName, ref friendDendouPoint_7, ref friendSweets_7);
			RF(s, ref friend8_head, ref friend8_name, ref friend8_shopName, ref friendDendouPoint_8, ref friendSweets_8);
			RF(s, ref friend9_head, ref friend9_name, ref friend9_shopName, ref friendDendouPoint_9, ref friendSweets_9);
			RF(s, ref friend10_head, ref friend10_name, ref friend10_shopName, ref friendDendouPoint_10, ref friendSweets_10);
			bool[] su = RB(s);
			makingSuspend_ = su[0];
			dendouSuspend_ = su[1];
			reformReserved_ = StreamUtil.ReadBoolean(s);
			ReadSugoroku(s);
			CheckAvailableOkashi();
			SortAvailDish();
		}
	}
}
