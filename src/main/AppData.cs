namespace main
{
	public class AppData {
		public void AddDendouPoint(int p0) { throw new System.NotImplementedException(); }
		public void AddEvolveGetTicket(int p0) { throw new System.NotImplementedException(); }
		public void AddExpFlavor(int p0) { throw new System.NotImplementedException(); }
		public void AddExpTaste(int p0) { throw new System.NotImplementedException(); }
		public void AddExpVolume(int p0) { throw new System.NotImplementedException(); }
		public void AddGatyaGetSousakuAmount() { throw new System.NotImplementedException(); }
		public void AddGetMedalEstimate(int p0) { throw new System.NotImplementedException(); }
		public void AddGyousyouAmount() { throw new System.NotImplementedException(); }
		public void AddMedal(int p0) { throw new System.NotImplementedException(); }
		public void AddMoney(int p0) { throw new System.NotImplementedException(); }
		public void AddParamLimit(int p0) { throw new System.NotImplementedException(); }
		public void AddPlatinumMedal(int p0) { throw new System.NotImplementedException(); }
		public void AddPopup(string p0, int p1) { throw new System.NotImplementedException(); }
		public void AddRecyclePoint(int p0) { throw new System.NotImplementedException(); }
		public void AddThisMonthConcourReward(int p0) { throw new System.NotImplementedException(); }
		public void AddThisMonthUseDishCost(int p0) { throw new System.NotImplementedException(); }
		public static int[] allAwardResult_;
		public static int[] allAwardResultScore_;
		public static bool alphaRectPossible_;
		public static object appliTimeDay_;
		public static int appliTimeHour_;
		public static int appliTimeMinute_;
		public static object appliTimeMonth_;
		public static object appliTimeNextDay_;
		public static object appliTimeNextMonth_;
		public void BanDataCheck() { throw new System.NotImplementedException(); }
		public data.Character[] characters_;
		public bool CheckGatyaCampaignNow() { throw new System.NotImplementedException(); }
		public bool CheckMakingAvail() { throw new System.NotImplementedException(); }
		public static bool CheckNewGatya() { throw new System.NotImplementedException(); }
		public bool CheckRivalEmployable() { throw new System.NotImplementedException(); }
		public static int Clamp(int p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public static int ClampMax(int v, int max) { throw new System.NotImplementedException(); }
		public static long ClampMax(long v, long max) { throw new System.NotImplementedException(); }
		public static int ClampMin(int p0, int p1) { throw new System.NotImplementedException(); }
		public static int COLOR_MENU_SELECT_FILL;
		public static int COLOR_SELECT_FILL;
		public static int COLOR_TEXT_BLACK;
		public static int COLOR_TEXT_BLUE;
		public static int COLOR_TEXT_GRAY;
		public static int COLOR_TEXT_RED;
		public static int COLOR_TEXT_WHITE;
		public static string CommaSeparate(long p0) { throw new System.NotImplementedException(); }
		public void DebugDraw(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public void DrawBox(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4) { throw new System.NotImplementedException(); }
		public void DrawBox_Type2(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4) { throw new System.NotImplementedException(); }
		public int[] DrawCommand(kairo.unity.ui.Graphics p0, string p1, int p2, int p3, int p4, bool p5, int p6, bool p7, kairo.unity.form.FormBase p8, int p9) { throw new System.NotImplementedException(); }
		public void DrawFukidashi(kairo.unity.ui.Graphics p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); }
		public static void DrawGradation(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, int p10, int p11, int p12) { throw new System.NotImplementedException(); }
		public void DrawGrayBox(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4) { throw new System.NotImplementedException(); }
		public void DrawHasen(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4) { throw new System.NotImplementedException(); }
		public void DrawMemory(kairo.unity.ui.Graphics p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public void DrawNehudaNumImage(kairo.unity.ui.Graphics p0, int p1, long p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); }
		public void DrawNumImage(kairo.unity.ui.Graphics p0, int p1, long p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); }
		public void DrawNumImage(kairo.unity.ui.Graphics p0, int p1, long p2, int p3, int p4) { throw new System.NotImplementedException(); }
		public void DrawNumImage(kairo.unity.ui.Graphics p0, int p1, long p2, int p3, int p4, int p5, int p6) { throw new System.NotImplementedException(); }
		public void DrawNumImageTight(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); }
		public static void DrawNumMoneyCommaImage(kairo.unity.ui.Graphics p0, kairo.unity.ui.ResourceManager p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9) { throw new System.NotImplementedException(); }
		public static void DrawOkashiMiniIcon(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, bool p5) { throw new System.NotImplementedException(); }
		public static void DrawPopSumRank(kairo.unity.ui.Graphics p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); }
		public void DrawScaledVerticalScroll2(float p0, kairo.unity.ui.Graphics p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8) { throw new System.NotImplementedException(); }
		public void DrawSeb(kairo.unity.ui.Graphics p0, int p1, int p2, kairo.unity.ui.Seb p3, kairo.unity.ui.Image p4, int p5) { throw new System.NotImplementedException(); }
		public void DrawSebScale(kairo.unity.ui.Graphics p0, int p1, int p2, kairo.unity.ui.Seb p3, int p4, int p5, int p6) { throw new System.NotImplementedException(); }
		public void DrawVerticalScroll(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7) { throw new System.NotImplementedException(); }
		public void DrawVerticalScroll2(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7) { throw new System.NotImplementedException(); }
		public void DrawWindow(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, string p4) { throw new System.NotImplementedException(); }
		public static void EnableInterior(int p0, int p1) { throw new System.NotImplementedException(); }
		public static void FillRect(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); }
		public static void FillRect3(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7) { throw new System.NotImplementedException(); }
		public form.GameForm frmGame_;
		public kairo.unity.form.FormBase frmHome_;
		public kairo.unity.form.FormBase frmMaking_;
		public kairo.unity.form.FormBase frmTitle_;
		public int GetAccessCounter() { throw new System.NotImplementedException(); }
		public int GetAllCookAmount() { throw new System.NotImplementedException(); }
		public int GetAppliTime() { throw new System.NotImplementedException(); }
		public int GetBeforeSelectDish() { throw new System.NotImplementedException(); }
		public int GetClerkMax() { throw new System.NotImplementedException(); }
		public main.AppData.GET_COIN_TYPE getCoinType_;
		public int GetCurrncy() { throw new System.NotImplementedException(); }
		public int GetDendouPoint() { throw new System.NotImplementedException(); }
		public bool GetFlagGatyaGetSousakuPointUp() { throw new System.NotImplementedException(); }
		public int GetGatyaGetSousakuAmount() { throw new System.NotImplementedException(); }
		public int GetGetMedalEstimate() { throw new System.NotImplementedException(); }
		public int GetGyousyouAmount() { throw new System.NotImplementedException(); }
		public long GetHighScore() { throw new System.NotImplementedException(); }
		public static main.AppData GetInstance() { throw new System.NotImplementedException(); }
		public static int GetInteriorCostGenkan(int p0) { throw new System.NotImplementedException(); }
		public static int GetInteriorCostHashira(int p0) { throw new System.NotImplementedException(); }
		public static int GetInteriorCostHisashi(int p0) { throw new System.NotImplementedException(); }
		public static int GetInteriorCostInnerShop(int p0) { throw new System.NotImplementedException(); }
		public static int GetInteriorCostKadan(int p0) { throw new System.NotImplementedException(); }
		public static int GetInteriorCostShutter(int p0) { throw new System.NotImplementedException(); }
		public static int GetInteriorCostTable(int p0) { throw new System.NotImplementedException(); }
		public static int GetInteriorCostYane(int p0) { throw new System.NotImplementedException(); }
		public int GetInteriorGenkan() { throw new System.NotImplementedException(); }
		public int GetInteriorHashira() { throw new System.NotImplementedException(); }
		public int GetInteriorHisashi() { throw new System.NotImplementedException(); }
		public int GetInteriorInnerShop() { throw new System.NotImplementedException(); }
		public int GetInteriorKadan() { throw new System.NotImplementedException(); }
		public static string GetInteriorName(int p0, int p1) { throw new System.NotImplementedException(); }
		public static string GetInteriorNameGenkan(int p0) { throw new System.NotImplementedException(); }
		public static string GetInteriorNameHashira(int p0) { throw new System.NotImplementedException(); }
		public static string GetInteriorNameHisashi(int p0) { throw new System.NotImplementedException(); }
		public static string GetInteriorNameInnerShop(int p0) { throw new System.NotImplementedException(); }
		public static string GetInteriorNameKadan(int p0) { throw new System.NotImplementedException(); }
		public static string GetInteriorNameShutter(int p0) { throw new System.NotImplementedException(); }
		public static string GetInteriorNameTable(int p0) { throw new System.NotImplementedException(); }
		public static string GetInteriorNameYane(int p0) { throw new System.NotImplementedException(); }
		public int GetInteriorShutter() { throw new System.NotImplementedException(); }
		public int GetInteriorTable() { throw new System.NotImplementedException(); }
		public int GetInteriorYane() { throw new System.NotImplementedException(); }
		public int GetLastBootTime() { throw new System.NotImplementedException(); }
		public static int[] GetListAvailInterior(int p0) { throw new System.NotImplementedException(); }
		public int GetMedal() { throw new System.NotImplementedException(); }
		public int GetNowGatyaCampaignID() { throw new System.NotImplementedException(); }
		public long GetNowMoney() { throw new System.NotImplementedException(); }
		public long GetNowRealTime() { throw new System.NotImplementedException(); }
		public int GetNowTime() { throw new System.NotImplementedException(); }
		public int GetParamLimit() { throw new System.NotImplementedException(); }
		public int GetPlatinumMedal() { throw new System.NotImplementedException(); }
		public int GetRecyclePoint() { throw new System.NotImplementedException(); }
		public int GetReserveInteriorGenkan() { throw new System.NotImplementedException(); }
		public int GetReserveInteriorHashira() { throw new System.NotImplementedException(); }
		public int GetReserveInteriorHisashi() { throw new System.NotImplementedException(); }
		public int GetReserveInteriorInnerShop() { throw new System.NotImplementedException(); }
		public int GetReserveInteriorKadan() { throw new System.NotImplementedException(); }
		public int GetReserveInteriorShutter() { throw new System.NotImplementedException(); }
		public int GetReserveInteriorTable() { throw new System.NotImplementedException(); }
		public int GetReserveInteriorYane() { throw new System.NotImplementedException(); }
		public int GetReserveNow() { throw new System.NotImplementedException(); }
		public int GetReserveProduction() { throw new System.NotImplementedException(); }
		public int GetThisMonthProductionContract() { throw new System.NotImplementedException(); }
		public int GetThisMonthRunningCost() { throw new System.NotImplementedException(); }
		public int GetThisMonthShelfCost() { throw new System.NotImplementedException(); }
		public int GetThisYearConcourReward() { throw new System.NotImplementedException(); }
		public int GetThisYearCustomerReward() { throw new System.NotImplementedException(); }
		public int GetThisYearInvestCost() { throw new System.NotImplementedException(); }
		public int GetThisYearMaterialCost() { throw new System.NotImplementedException(); }
		public int GetThisYearProductionContract() { throw new System.NotImplementedException(); }
		public int GetThisYearRunningCost() { throw new System.NotImplementedException(); }
		public int GetThisYearSales() { throw new System.NotImplementedException(); }
		public int GetThisYearShelfCost() { throw new System.NotImplementedException(); }
		public int GetThisYearShopCost() { throw new System.NotImplementedException(); }
		public int GetThisYearUseDishCost() { throw new System.NotImplementedException(); }
		public int GetTime() { throw new System.NotImplementedException(); }
		public int GetTotalLoginAmount() { throw new System.NotImplementedException(); }
		public long GetYearCount() { throw new System.NotImplementedException(); }
		public double[] HSV2RGB(double p0, double p1, double p2) { throw new System.NotImplementedException(); }
		public void InitFriendData() { throw new System.NotImplementedException(); }
		public static bool[] interiorAvailGenkan_;
		public static bool[] interiorAvailHashira_;
		public static bool[] interiorAvailHisashi_;
		public static bool[] interiorAvailInnerShop_;
		public static bool[] interiorAvailKadan_;
		public static bool[] interiorAvailShutter_;
		public static bool[] interiorAvailTable_;
		public static bool[] interiorAvailYane_;
		public bool IsPushSoftLabel(int p0) { throw new System.NotImplementedException(); }
		public bool IsPushSoftLabel(int p0, int p1) { throw new System.NotImplementedException(); }
		public bool IsTopForm(kairo.unity.form.FormBase p0) { throw new System.NotImplementedException(); }
		public string[] manualTexts_;
		public static int nowWeek_;
		public static int offlineAppliTime;
		public void PlayBgm(int p0) { throw new System.NotImplementedException(); }
		public void PlayJingle(int p0) { throw new System.NotImplementedException(); }
		public void PlaySe(int p0) { throw new System.NotImplementedException(); }
		public static int Random(int p0) { throw new System.NotImplementedException(); }
		public static string ReadStringA(java.io.InputStream p0) { throw new System.NotImplementedException(); }
		public static int reformSelect_;
		public bool RemoveAllMenuForms() { throw new System.NotImplementedException(); }
		public static void RemoveAllSubForms() { throw new System.NotImplementedException(); }
		public static string ReplaceRate(string p0, int p1) { throw new System.NotImplementedException(); }
		public static kairo.unity.ui.ResourceManager resBack_;
		public static kairo.unity.ui.ResourceManager resBodyLower_;
		public static kairo.unity.ui.ResourceManager resBodyUpper_;
		public static kairo.unity.ui.ResourceManager resBox_;
		public static kairo.unity.ui.ResourceManager resCom_;
		public static kairo.unity.ui.ResourceManager resCombo_;
		public static kairo.unity.ui.ResourceManager resEffect_;
		public static kairo.unity.ui.ResourceManager resEvent_;
		public static kairo.unity.ui.ResourceManager resFurniture_;
		public static kairo.unity.ui.ResourceManager resHead_;
		public static kairo.unity.ui.ResourceManager resMaterial_;
		public static kairo.unity.ui.ResourceManager resShelf_;
		public main.__Unknown_resSound_ resSound_;
		public static int RoundNum(int p0) { throw new System.NotImplementedException(); }
		public main.__Unknown_save_ save_;
		public void SaveGame(bool p0) { throw new System.NotImplementedException(); }
		public void SaveGame() { throw new System.NotImplementedException(); }
		public void SaveMoveSaleMedal() { throw new System.NotImplementedException(); }
		public void SaveSystem() { throw new System.NotImplementedException(); }
		public kairo.unity.util.SecureLong secureMoney_;
		public kairo.unity.util.SecureInt secureMoveLevel_;
		public kairo.unity.util.SecureInt secureTicket_;
		public static int SeekThisFriendId(int p0) { throw new System.NotImplementedException(); }
		public int serverUnixTime_;
		public void SetAllFriendCustomer(game.GameDataRecord[] p0) { throw new System.NotImplementedException(); }
		public static void SetAllInteriorAvailable() { throw new System.NotImplementedException(); }
		public void SetBeforeSelectDish(int p0) { throw new System.NotImplementedException(); }
		public void SetFlagGatyaGetSousakuPointUp(bool p0) { throw new System.NotImplementedException(); }
		public void SetGetMedalEstimate(int p0) { throw new System.NotImplementedException(); }
		public void SetHighScore(long p0) { throw new System.NotImplementedException(); }
		public void SetMedalFrame(int p0) { throw new System.NotImplementedException(); }
		public void SetMyselfHead(int p0) { throw new System.NotImplementedException(); }
		public void SetMyselfLower(int p0) { throw new System.NotImplementedException(); }
		public void SetMyselfUpper(int p0) { throw new System.NotImplementedException(); }
		public static void SetNewGatya(bool p0) { throw new System.NotImplementedException(); }
		public void SetNowGatyaCampaignID(int p0) { throw new System.NotImplementedException(); }
		public void SetPlatinumMedalFrame(int p0) { throw new System.NotImplementedException(); }
		public void SetReserveProduction(int p0) { throw new System.NotImplementedException(); }
		public void SetTodayWeek() { throw new System.NotImplementedException(); }
		public void SetTotalLoginAmount(int p0) { throw new System.NotImplementedException(); }
		public void SetWaitMakingRest(int p0) { throw new System.NotImplementedException(); }
		public static string[] softLabels_;
		public bool SubMedal(int p0) { throw new System.NotImplementedException(); }
		public void SubMoney(long p0) { throw new System.NotImplementedException(); }
		public bool SubPlatinumMedal(int p0) { throw new System.NotImplementedException(); }
		public void SubRecyclePoint(int p0) { throw new System.NotImplementedException(); }
		public main.__Unknown_save_ sys_;
		public static int TicketRate(int p0) { throw new System.NotImplementedException(); }
		public static bool TodayIsFriday() { throw new System.NotImplementedException(); }
		public static bool TodayIsMonday() { throw new System.NotImplementedException(); }
		public static bool TodayIsSaturday() { throw new System.NotImplementedException(); }
		public static bool TodayIsThursday() { throw new System.NotImplementedException(); }
		public static bool TodayIsTuesday() { throw new System.NotImplementedException(); }
		public static bool WeeklyBonusNow(int p0) { throw new System.NotImplementedException(); }
		public enum GET_COIN_TYPE { SCREEN_SHOT }
	}
}
