namespace form
{
	public partial class GameForm : MyFormBase {
		public static void AddAvailConcour(int p0) { throw new System.NotImplementedException(); }
		public static void AddAvailMaterial(int p0) { throw new System.NotImplementedException(); }
		public static void AddAvailShelfKind(int p0) { throw new System.NotImplementedException(); }
		public static void AddCountNotTresureRare(int p0) { throw new System.NotImplementedException(); }
		public static void AddCountNotTresureUncommon(int p0) { throw new System.NotImplementedException(); }
		public static void AddHaveItem(int p0) { throw new System.NotImplementedException(); }
		public static void AddHaveItem(int p0, int p1) { throw new System.NotImplementedException(); }
		public static void AddHaveMakeMaxUp() { throw new System.NotImplementedException(); }
		public static void AddItemStock(int p0, int p1) { throw new System.NotImplementedException(); }
		public static void AddItemStock(int p0) { throw new System.NotImplementedException(); }
		public static void AddMakePoint(int p0) { throw new System.NotImplementedException(); }
		public static void AddMoveSaleExp(int p0) { throw new System.NotImplementedException(); }
		public static void AddNewMoveItem(int p0) { throw new System.NotImplementedException(); }
		public static void AddNewMoveItem(int p0, int p1) { throw new System.NotImplementedException(); }
		public static void AddNewRecipe(data.Sweets p0, bool p1) { throw new System.NotImplementedException(); }
		public static void AddNewRecipe(data.Sweets p0, bool p1, bool p2, string p3, string p4) { throw new System.NotImplementedException(); }
		public static void AddOkashiConveyor(int p0, int p1, int p2, bool p3) { throw new System.NotImplementedException(); }
		public static bool admobOff_;
		public static void AllMaterialNewToFalse() { throw new System.NotImplementedException(); }
		public static bool allMenuOpen_;
		public static java.util.Vector allMoveSellOccurenece_;
		public static java.util.Vector allRecipe_;
		public static bool allWeekly_;
		public static int[] availableClerkList_;
		public static int[] availConcours_;
		public static java.util.Vector availDeco_;
		public static java.util.Vector availDendouAll_;
		public static java.util.Vector availDish_;
		public static bool[] availList_;
		public static java.util.Vector availMain_;
		public static java.util.Vector availSauce_;
		public static bool[] availShelfKind_;
		public static bool changeConcourLv;
		public static java.util.Vector<object> charas_;
		public static void CheckAvailableDendouOkashi(int p0, int p1) { throw new System.NotImplementedException(); }
		public static void CheckAvailableOkashi() { throw new System.NotImplementedException(); }
		public static void CheckAvailableOkashi_Dish(int p0) { throw new System.NotImplementedException(); }
		public static void CheckAvailableOkashiList() { throw new System.NotImplementedException(); }
		public static void CheckAvailableOkashiListWithoutDish() { throw new System.NotImplementedException(); }
		public static bool CheckDendouWeeklyExist() { throw new System.NotImplementedException(); }
		public static bool CheckEquipItemHave(int p0) { throw new System.NotImplementedException(); }
		public static bool CheckEquipItemId(int p0) { throw new System.NotImplementedException(); }
		public static int[] checkFirstComeInCustomer_;
		public static bool CheckHaveItem(int p0) { throw new System.NotImplementedException(); }
		public static void CheckHealMakePointTimeOffLineTime(int p0) { throw new System.NotImplementedException(); }
		public static bool CheckInvestDoing() { throw new System.NotImplementedException(); }
		public static bool checkLogin_;
		public static bool CheckMaterialHave(int p0) { throw new System.NotImplementedException(); }
		public static void CheckMoveSalesBackBlack() { throw new System.NotImplementedException(); }
		public static bool CheckNewClerkExist() { throw new System.NotImplementedException(); }
		public static bool CheckNewClerkId(int p0) { throw new System.NotImplementedException(); }
		public static bool CheckNewConcourExist() { throw new System.NotImplementedException(); }
		public static bool CheckNewConcourId(int p0) { throw new System.NotImplementedException(); }
		public static bool CheckNewInteriorExist() { throw new System.NotImplementedException(); }
		public static bool CheckNewInvestExist() { throw new System.NotImplementedException(); }
		public static bool CheckNewKyakuExist() { throw new System.NotImplementedException(); }
		public static bool CheckNewKyakuId(int p0) { throw new System.NotImplementedException(); }
		public static bool CheckNewMaterialExist() { throw new System.NotImplementedException(); }
		public static bool CheckNewProductionExist() { throw new System.NotImplementedException(); }
		public static bool CheckNewProductionId(int p0) { throw new System.NotImplementedException(); }
		public static bool CheckNewShopExist() { throw new System.NotImplementedException(); }
		public static bool CheckProductionLevelUp(int p0) { throw new System.NotImplementedException(); }
		public static bool CheckReformReservedNow() { throw new System.NotImplementedException(); }
		public static int CheckSellKind() { throw new System.NotImplementedException(); }
		public static bool CheckSetFriendSetable() { throw new System.NotImplementedException(); }
		public static java.util.Vector clerk_;
		public static int[] clerkManage_;
		public static int clerkSelectNow2_;
		public static data.Sweets concour_sweets;
		public static bool contestNow_;
		public static int continueMakePoint;
		public static void CopyVector(java.util.Vector p0, java.util.Vector p1) { throw new System.NotImplementedException(); }
		public static void CulcMoveSaleAll() { throw new System.NotImplementedException(); }
		public static void CulcMoveSaleAllCustomerId() { throw new System.NotImplementedException(); }
		public static bool debugDraw_;
		public static bool debugDrawLikeIcon_;
		public static bool debugFPS_;
		public static bool debugKey_;
		public static int[] delay_time_list;
		public static void DeleteNewClerk(int p0) { throw new System.NotImplementedException(); }
		public static void DeleteNewConcour(int p0) { throw new System.NotImplementedException(); }
		public static void DeleteNewInvest(int p0) { throw new System.NotImplementedException(); }
		public static void DeleteNewKyaku(int p0) { throw new System.NotImplementedException(); }
		public static void DeleteNewMaterial(int p0) { throw new System.NotImplementedException(); }
		public static void DeleteNewProduction(int p0) { throw new System.NotImplementedException(); }
		public static void DeleteNewShop(int p0) { throw new System.NotImplementedException(); }
		public static bool dendouEasy_;
		public static bool dendouFailed_;
		public static int denSimpleNeed_;
		public static void DiscoverAllMoveSellCustomer() { throw new System.NotImplementedException(); }
		public static bool[] discoverComboList_;
		public static void DoTresureMedal() { throw new System.NotImplementedException(); }
		public static void DrawBurstMedal(kairo.unity.ui.Graphics p0, int p1) { throw new System.NotImplementedException(); }
		public static bool drawDebugInfo_;
		public static bool drawDebugMemory_;
		public static void DrawFriendShopInterior(kairo.unity.ui.Graphics p0, data.Sweets p1, object p2, int p3, int p4) { throw new System.NotImplementedException(); }
		public static void DrawLargePopGauge(kairo.unity.ui.Graphics p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); }
		public static void DrawMakePoint(kairo.unity.ui.Graphics p0, int p1, int p2, bool p3) { throw new System.NotImplementedException(); }
		public static void DrawMakePoint(kairo.unity.ui.Graphics p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public static bool drawMenuBlack;
		public static void DrawMoveSalesParam(kairo.unity.ui.Graphics p0, int p1) { throw new System.NotImplementedException(); }
		public static void DrawPopGauge(kairo.unity.ui.Graphics p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); }
		public static bool drawRealTimeData_;
		public static void DrawTrendGauge2(kairo.unity.ui.Graphics p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); }
		public static void DrawTresureEventBottom(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public static void DrawYoubiInfo2(kairo.unity.ui.Graphics p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); }
		public static void EmployeeClerk(int p0, int p1) { throw new System.NotImplementedException(); }
		public static bool enableAllUpdate_;
		public static bool enableDoughUpdate_;
		public static bool enableDrawAll;
		public static bool enableDrawTable;
		public static bool enableDrawZSort;
		public static bool enableHumanUpdate_;
		public static bool enableShelfUpdate_;
		public static bool enableSweetsUpdate_;
		public static void EndAllMoveSaleLog() { throw new System.NotImplementedException(); }
		public static void EndMoveSales(int p0) { throw new System.NotImplementedException(); }
		public static void EraseAllCustomerRootToShelf(int p0) { throw new System.NotImplementedException(); }
		public static void EraseAllTargetStock(int p0) { throw new System.NotImplementedException(); }
		public static void EraseItem(int p0) { throw new System.NotImplementedException(); }
		public static void EraseMoveItem(int p0, int p1) { throw new System.NotImplementedException(); }
		public static void EraseSelectRecipe(int p0) { throw new System.NotImplementedException(); }
		public static bool event_minute_to_second;
		public static bool ExamNow_;
		public static int expandRecipeMaxAmount_;
		public static void ExtendMakePointLimit(int p0) { throw new System.NotImplementedException(); }
		public static bool[] flag_list;
		public static bool frameSkipEnable_;
		public static int friend10_head;
		public static object friend10_interior;
		public static string friend10_name;
		public static string friend10_shopName;
		public static int friend1_head;
		public static object friend1_interior;
		public static string friend1_name;
		public static string friend1_shopName;
		public static int friend2_head;
		public static object friend2_interior;
		public static string friend2_name;
		public static string friend2_shopName;
		public static int friend3_head;
		public static object friend3_interior;
		public static string friend3_name;
		public static string friend3_shopName;
		public static int friend4_head;
		public static object friend4_interior;
		public static string friend4_name;
		public static string friend4_shopName;
		public static int friend5_head;
		public static object friend5_interior;
		public static string friend5_name;
		public static string friend5_shopName;
		public static int friend6_head;
		public static object friend6_interior;
		public static string friend6_name;
		public static string friend6_shopName;
		public static int friend7_head;
		public static object friend7_interior;
		public static string friend7_name;
		public static string friend7_shopName;
		public static int friend8_head;
		public static object friend8_interior;
		public static string friend8_name;
		public static string friend8_shopName;
		public static int friend9_head;
		public static object friend9_interior;
		public static string friend9_name;
		public static string friend9_shopName;
		public static int friendDendouPoint_1;
		public static int friendDendouPoint_10;
		public static int friendDendouPoint_2;
		public static int friendDendouPoint_3;
		public static int friendDendouPoint_4;
		public static int friendDendouPoint_5;
		public static int friendDendouPoint_6;
		public static int friendDendouPoint_7;
		public static int friendDendouPoint_8;
		public static int friendDendouPoint_9;
		public static data.Sweets friendSweets_1;
		public static data.Sweets friendSweets_10;
		public static data.Sweets friendSweets_2;
		public static data.Sweets friendSweets_3;
		public static data.Sweets friendSweets_4;
		public static data.Sweets friendSweets_5;
		public static data.Sweets friendSweets_6;
		public static data.Sweets friendSweets_7;
		public static data.Sweets friendSweets_8;
		public static data.Sweets friendSweets_9;
		public static void FullHealMakePoint() { throw new System.NotImplementedException(); }
		public static int GetAvailableClerkNum() { throw new System.NotImplementedException(); }
		public static int GetAvailableConcoursAmount() { throw new System.NotImplementedException(); }
		public static int GetAvailableCustomerAmount() { throw new System.NotImplementedException(); }
		public static int[] GetAvailableCustomerList() { throw new System.NotImplementedException(); }
		public static int GetAvailableInvestAmount() { throw new System.NotImplementedException(); }
		public static int GetAvailableShelfAmount() { throw new System.NotImplementedException(); }
		public static int GetAvailProductAmount() { throw new System.NotImplementedException(); }
		public static int[] GetAvailProductAmountList() { throw new System.NotImplementedException(); }
		public static int[] GetAvailShopAmountList() { throw new System.NotImplementedException(); }
		public static int GetCountNotTresureRare() { throw new System.NotImplementedException(); }
		public static int GetCountNotTresureUncommon() { throw new System.NotImplementedException(); }
		public static int getDendouMedal_;
		public static void GetDendouSurvivalAddMaterialId() { throw new System.NotImplementedException(); }
		public static int GetEducateDifficault(int p0) { throw new System.NotImplementedException(); }
		public static int[] GetEducateParam(int p0) { throw new System.NotImplementedException(); }
		public static int GetEmployeeClerkAmount() { throw new System.NotImplementedException(); }
		public static int GetHaveItemKind() { throw new System.NotImplementedException(); }
		public static int GetHaveMaterialAmount() { throw new System.NotImplementedException(); }
		public static int GetHaveMaterialWithoutDishAmount() { throw new System.NotImplementedException(); }
		public static int GetHaveRecipeAmount() { throw new System.NotImplementedException(); }
		public static int GetKindItem(int p0) { throw new System.NotImplementedException(); }
		public static int GetMakePointLimit() { throw new System.NotImplementedException(); }
		public static int GetMakePointNow() { throw new System.NotImplementedException(); }
		public static int GetMoveAvailPlaceAmount(int p0) { throw new System.NotImplementedException(); }
		public static int GetMoveAvailPlanAmount(int p0) { throw new System.NotImplementedException(); }
		public static int GetMoveAvailTimeAmount(int p0) { throw new System.NotImplementedException(); }
		public static int GetMoveSaleExp() { throw new System.NotImplementedException(); }
		public static int GetMoveSaleLv() { throw new System.NotImplementedException(); }
		public static void GetMoveSalesMoney() { throw new System.NotImplementedException(); }
		public static int GetMoveSellOkashi1Amount() { throw new System.NotImplementedException(); }
		public static int GetMoveSellOkashi2Amount() { throw new System.NotImplementedException(); }
		public static int GetMoveSellOkashi3Amount() { throw new System.NotImplementedException(); }
		public static int GetNextSaleLevelPercent(int p0) { throw new System.NotImplementedException(); }
		public static int GetNowAvailDendouAmount() { throw new System.NotImplementedException(); }
		public static int GetNowDefaultHp() { throw new System.NotImplementedException(); }
		public static int GetNowDiscoverClerk() { throw new System.NotImplementedException(); }
		public static int GetNowEmployeeAmount() { throw new System.NotImplementedException(); }
		public static int GetNowItemSlotAmount() { throw new System.NotImplementedException(); }
		public static int GetNowLogReleasedEvent() { throw new System.NotImplementedException(); }
		public static int GetNowMaxCargo() { throw new System.NotImplementedException(); }
		public static double GetNowProductionAppearance() { throw new System.NotImplementedException(); }
		public static double GetNowProductionFlavor() { throw new System.NotImplementedException(); }
		public static double GetNowProductionTaste() { throw new System.NotImplementedException(); }
		public static int GetNowStockRecipeLimit() { throw new System.NotImplementedException(); }
		public static long GetNowTresureAmount() { throw new System.NotImplementedException(); }
		public static double GetProductionBoostParam(int p0) { throw new System.NotImplementedException(); }
		public static string GetProductionCaption(int p0) { throw new System.NotImplementedException(); }
		public static int GetProductionContract(int p0) { throw new System.NotImplementedException(); }
		public static string GetProductionName(int p0) { throw new System.NotImplementedException(); }
		public static int GetProductionNeedExp(int p0) { throw new System.NotImplementedException(); }
		public static int GetProductionQuality(int p0) { throw new System.NotImplementedException(); }
		public static string GetProductionSkill_A(int p0) { throw new System.NotImplementedException(); }
		public static string GetProductionSkill_A_String(int p0) { throw new System.NotImplementedException(); }
		public static string GetProductionSkill_B(int p0) { throw new System.NotImplementedException(); }
		public static string GetProductionSkill_B_String(int p0) { throw new System.NotImplementedException(); }
		public static string GetProductionSkill_C(int p0) { throw new System.NotImplementedException(); }
		public static string GetProductionSkill_C_String(int p0) { throw new System.NotImplementedException(); }
		public static int GetProductMag() { throw new System.NotImplementedException(); }
		public static int GetRare1Amount() { throw new System.NotImplementedException(); }
		public static int GetRare2Amount() { throw new System.NotImplementedException(); }
		public static int GetRare3Amount() { throw new System.NotImplementedException(); }
		public static int GetReleasedEvent() { throw new System.NotImplementedException(); }
		public static data.Sweets GetSelectRecipe(int p0) { throw new System.NotImplementedException(); }
		public static int GetThisYearProfit() { throw new System.NotImplementedException(); }
		public static int[] haveEquipItemAll_;
		public static java.util.Vector haveEquipItemTemp_;
		public static java.util.Vector haveItem_;
		public static int[] haveStockItemAll_;
		public static java.util.Vector humans_;
		public static bool infoViewNow_;
		public static void InitAllMovaSalesParam() { throw new System.NotImplementedException(); }
		public static void InitAndroidMenuSelect() { throw new System.NotImplementedException(); }
		public static void InitCountNotTresureRare() { throw new System.NotImplementedException(); }
		public static void InitCountNotTresureUncommon() { throw new System.NotImplementedException(); }
		public static void InitDiscoverTempItem() { throw new System.NotImplementedException(); }
		public static void InitMoveSalesTime() { throw new System.NotImplementedException(); }
		public static void InitTresureEvent() { throw new System.NotImplementedException(); }
		public static void InitTresureGetBuf() { throw new System.NotImplementedException(); }
		public static bool invalidFriendLoad_;
		public static bool LastKindStock(int p0, int p1) { throw new System.NotImplementedException(); }
		public static java.util.Vector materialAll_;
		public static int[] materialInterest_;
		public static java.util.Vector materialList_;
		public static int moveEquipItemCharmSum_;
		public static int moveEquipItemKutikomiSum_;
		public static int moveEquipItemStaminaSum_;
		public static int moveOkashi1_recipeId;
		public static int moveOkashi2_recipeId;
		public static int moveOkashi3_recipeId;
		public static java.util.Vector movePastLog1_;
		public static java.util.Vector movePastLog2_;
		public static java.util.Vector movePastLog3_;
		public static java.util.Vector movePastLog4_;
		public static bool moveSalesFailed_;
		public static int moveSalesFailedBefore_;
		public static bool moveSalesSuccessed_;
		public static data.Sweets moveSaleSweets_1;
		public static data.Sweets moveSaleSweets_2;
		public static data.Sweets moveSaleSweets_3;
		public static void MoveSellCheckNewEvent() { throw new System.NotImplementedException(); }
		public static bool[] moveSellDiscoverCustomer_;
		public static bool[][] moveSellDiscoverItem_;
		public static int myself_head;
		public static int myself_lower;
		public static int myself_upper;
		public static int myselfDendouPoint;
		public static data.Sweets myselfSweets;
		public static bool[] newFlagConcour_;
		public static bool[] newFlagInteriorGenkan_;
		public static bool[] newFlagInteriorHashira_;
		public static bool[] newFlagInteriorHisashi_;
		public static bool[] newFlagInteriorInnerShop_;
		public static bool[] newFlagInteriorKadan_;
		public static bool[] newFlagInteriorShutter_;
		public static bool[] newFlagInteriorTable_;
		public static bool[] newFlagInteriorYane_;
		public static bool[] newList_;
		public static int newProductionMessage_;
		public static int[] newRecipeDiscover;
		public static bool NotDraw() { throw new System.NotImplementedException(); }
		public static bool nowAddMaterialToReserv_;
		public static int nowAndroidMenuSelect_;
		public static int nowConcourId_;
		public static int nowConcourLv_;
		public static int nowInvestAmount_;
		public static int[] nowInvestIdOrder_;
		public static int nowMoveStartFrame_;
		public static bool nowReformMode_;
		public static int nowSugorokuLoop_;
		public static bool padDebugShow_;
		public static void PrepareClerkSort() { throw new System.NotImplementedException(); }
		public static int prepareMakeTresureResult_;
		public static int[] productionLv_;
		public static int[] productionNeedExpFlavor_;
		public static int[] productionNeedExpTaste_;
		public static int[] productionNeedExpVolume_;
		public static bool PurchaseItem(int p0) { throw new System.NotImplementedException(); }
		public static int sale_concour_;
		public static int sale_halfPrice_;
		public static void SaveLogToPastLog() { throw new System.NotImplementedException(); }
		public static game.Human SeekClerkFromId(int p0) { throw new System.NotImplementedException(); }
		public static form.__Unknown_SeekRewardAt_result SeekRewardAt(int p0) { throw new System.NotImplementedException(); }
		public static void SeeMoveSaleLog() { throw new System.NotImplementedException(); }
		public static bool selectChelfFlag_;
		public static int selectShelf_;
		public static void SetAllNeedMaterial() { throw new System.NotImplementedException(); }
		public static void SetAutoSave() { throw new System.NotImplementedException(); }
		public static void SetClerkAvailable(int p0) { throw new System.NotImplementedException(); }
		public static void SetDendouSuspend(bool p0) { throw new System.NotImplementedException(); }
		public static void SetDrawSleepTime(int p0) { throw new System.NotImplementedException(); }
		public static void SetFinal() { throw new System.NotImplementedException(); }
		public static void SetInvestAvailable_(int p0) { throw new System.NotImplementedException(); }
		public static void SetMakePointLimit(int p0) { throw new System.NotImplementedException(); }
		public static void SetMakePointNow(int p0) { throw new System.NotImplementedException(); }
		public static void SetMakingSuspend(bool p0) { throw new System.NotImplementedException(); }
		public static void SetMoveSalesEndTime(int p0) { throw new System.NotImplementedException(); }
		public static void SetMoveSalesStamina(int p0) { throw new System.NotImplementedException(); }
		public static void SetMoveTrackReturn() { throw new System.NotImplementedException(); }
		public static void SetMyShopOsusumeSweets(data.Sweets p0) { throw new System.NotImplementedException(); }
		public static void SetNewCustomer(int p0) { throw new System.NotImplementedException(); }
		public static void SetProductionAvail(int p0) { throw new System.NotImplementedException(); }
		public static void SetSelectChelfFlag(bool p0) { throw new System.NotImplementedException(); }
		public static void SetShowMakePointTime(int p0) { throw new System.NotImplementedException(); }
		public static bool setSweetsNow_;
		public static void SetTrendOkashi(int p0, data.Sweets p1) { throw new System.NotImplementedException(); }
		public static void SetUpdateNewFlag() { throw new System.NotImplementedException(); }
		public static java.util.Vector<object> shelf_;
		public static int[] shelfReserve_;
		public static int[] shop_item_stock;
		public static java.util.Vector showHaveItem;
		public static bool showLikeIcon_;
		public static bool showMoveSellInfo_;
		public static bool showTresureEventNow_;
		public static int slowFrame_;
		public static int slowStep_;
		public static void SortAvailDish() { throw new System.NotImplementedException(); }
		public static void SortMaterial(int p0) { throw new System.NotImplementedException(); }
		public static void SortOkashiAll() { throw new System.NotImplementedException(); }
		public static void SubHaveItem(int p0) { throw new System.NotImplementedException(); }
		public static void SubMakePoint(int p0) { throw new System.NotImplementedException(); }
		public static void SubNewMoveItem(int p0, int p1) { throw new System.NotImplementedException(); }
		public static int sugorokuLoopExtendEffect_;
		public static int sugorokuNeedMakePoint_;
		public static bool sugorokuNow_;
		public static int sugorokuRewardPoint_;
		public static bool sugorokuStartRealtime_;
		public static int sugorokuTimeEla_;
		public static void SwapDiscoverTempItemToDiscoverItem() { throw new System.NotImplementedException(); }
		public static void SwapStockItemToEventItem() { throw new System.NotImplementedException(); }
		public static data.Sweets tempSetSweet_;
		public static int timeChangeValue_;
		public static bool titleNow_;
		public static int tiyokoPointNorma_;
		public static game.Human touchHuman_;
		public static int trackX;
		public static data.Sweets trendSweets_;
		public static int[] tresureEventRare_;
		public static void UpdateBurstMedalSubform() { throw new System.NotImplementedException(); }
		public static void UpdateEventItem() { throw new System.NotImplementedException(); }
		public static void UpdateShowMakePointTime() { throw new System.NotImplementedException(); }
		public static void UseItem(int p0) { throw new System.NotImplementedException(); }
		public static bool useTicketToHealMakePoint_;
		public static bool winConcourForce_;
	}
}
