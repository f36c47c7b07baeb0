namespace form
{
	public partial class SubForm {
		public SubForm(int p0, int p1, int p2) : base(4) { }
		public SubForm(int p0) : base(4) { }
		public SubForm() : base(4) { }
		public void _draw2(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public void _draw4(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public static int addExpPerTime_;
		public static int addMoney_;
		public bool addShelfNow;
		public static int addTicket_;
		public static int allLogCount_;
		public static int[][] allParamChange_;
		public static bool autoScroll_;
		public int availableClerkSelect_;
		public int availableClerkSelectNow_;
		public static string AWARD_NAME_CLERK_1;
		public static string AWARD_NAME_CLERK_2;
		public static string AWARD_NAME_CLERK_3;
		public static string AWARD_NAME_CLERK_4;
		public static string AWARD_NAME_MATERIAL_1;
		public static string AWARD_NAME_MATERIAL_2;
		public static string AWARD_NAME_MATERIAL_3;
		public static string AWARD_NAME_MATERIAL_4;
		public static string AWARD_NAME_SATIS_1;
		public static string AWARD_NAME_SATIS_2;
		public static string AWARD_NAME_SATIS_3;
		public static string AWARD_NAME_SATIS_4;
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
		public static int[] campEndYear;
		public static int[] campStartDay;
		public static int[] campStartMonth;
		public static int[] campStartYear;
		public static int[] campVer;
		public static void ChangeJudgeGraphic(data.Character p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); }
		public bool charaLevelFlag_;
		public bool charaLevelResultFlag_;
		public static int charaRoleChangeSelect_;
		public bool charaStatusDrawFlag_;
		public static bool charaStatusDrawFlagReserve_;
		public bool chargeChanged_;
		public int CheckClerkRoleOK() { throw new System.NotImplementedException(); }
		public bool CheckCompositable(int p0) { throw new System.NotImplementedException(); }
		public game.Human clap_clerk_1;
		public game.Human clap_clerk_2;
		public game.Human clap_clerk_3;
		public game.Human clap_clerk_4;
		public game.Human clap_rank_clerk_1;
		public game.Human clap_rank_clerk_2;
		public game.Human clap_rank_clerk_3;
		public game.Human clap_rank_clerk_4;
		public static game.Human Clerk_1;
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
		public game.Human commentHuman;
		public static int commentId;
		public static int compInfoItemId_;
		public static int comPoint_A;
		public static int comPoint_B;
		public static int comPoint_C;
		public static bool concourAttackNow_;
		public int[][] configData_;
		public int contestOkashiSelectNow_;
		public static bool contestTalkFlag_;
		public static int countRollFrame_;
		public int CulcAllClerkStatusSum() { throw new System.NotImplementedException(); }
		public int CulcAllCustomerLvSum() { throw new System.NotImplementedException(); }
		public int CulcAllMaterialLvSum() { throw new System.NotImplementedException(); }
		public int CulcRanking_clerk_score(int p0) { throw new System.NotImplementedException(); }
		public int CulcRanking_material_score(int p0) { throw new System.NotImplementedException(); }
		public int CulcRanking_satisfaction_score(int p0) { throw new System.NotImplementedException(); }
		public bool[] delNewBufClerk_;
		public bool[] delNewBufConcour_;
		public bool[] delNewBufInteriorGenkan_;
		public bool[] delNewBufInteriorHashira_;
		public bool[] delNewBufInteriorHisashi_;
		public bool[] delNewBufInteriorInnerShop_;
		public bool[] delNewBufInteriorKadan_;
		public bool[] delNewBufInteriorShutter_;
		public bool[] delNewBufInteriorTable_;
		public bool[] delNewBufInteriorYane_;
		public bool[] delNewBufInvest_;
		public bool[] delNewBufKyaku_;
		public bool[] delNewBufMaterial_;
		public bool[] delNewBufProduction_;
		public bool[] delNewBufShop_;
		public int dialogId_;
		public int draw_;
		public void DrawAllTrendBoostWindow(kairo.unity.ui.Graphics p0, data.Sweets p1) { throw new System.NotImplementedException(); }
		public void DrawBoldString(kairo.unity.ui.Graphics p0, int p1, int p2, string p3) { throw new System.NotImplementedException(); }
		public void DrawClearPoint(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public void DrawConcourHp(kairo.unity.ui.Graphics p0, int p1) { throw new System.NotImplementedException(); }
		public static bool drawFukidashiJudge1_;
		public static bool drawFukidashiJudge3_;
		public void DrawJudgeHp(kairo.unity.ui.Graphics p0, int p1) { throw new System.NotImplementedException(); }
		public void DrawOkashiMoreDetail(kairo.unity.ui.Graphics p0, data.Sweets p1) { throw new System.NotImplementedException(); }
		public void DrawOkashiPop(kairo.unity.ui.Graphics p0, data.Sweets p1) { throw new System.NotImplementedException(); }
		public static void DrawOkashiPop(kairo.unity.ui.Graphics p0, data.Sweets p1, int p2) { throw new System.NotImplementedException(); }
		public void DrawOrder(kairo.unity.ui.Graphics p0, data.Sweets p1, int p2, int p3) { throw new System.NotImplementedException(); }
		public void DrawProductionLvUpSpecialHanabi(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public bool drawRankNewRecord_;
		public void DrawShopAwardInfo(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public void DrawSmokeConc(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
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
		public game.Human educateHuman_;
		public int educateNow_;
		public int educateUp_charge_;
		public int educateUp_make_;
		public int educateUp_speed_;
		public bool En() { throw new System.NotImplementedException(); }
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
		public static void FillRect(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); }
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
		public static double GAUGE_MAG_BONUS_HIGH;
		public static double GAUGE_MAG_BONUS_LOW;
		public static double GAUGE_MAG_BONUS_MIDDLE;
		public int GetAwardRewardMedal(int p0, int p1) { throw new System.NotImplementedException(); }
		public int GetAwardRewardPremium(int p0, int p1) { throw new System.NotImplementedException(); }
		public string GetConcourInfo(int p0) { throw new System.NotImplementedException(); }
		public int GetNowBonus(int p0) { throw new System.NotImplementedException(); }
		public bool gotoshopFlag_;
		public static bool gotoWairoShop;
		public bool gyousyouGetEvent_;
		public bool gyousyouGetPointToMedal_;
		public static int[] haveItemAmount;
		public string header_;
		public int infoSelectNow_;
		public static data.Sweets infoSweets_;
		public void InitDialog(string p0, string p1) { throw new System.NotImplementedException(); }
		public static void InitSmokeConcAll() { throw new System.NotImplementedException(); }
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
		public static game.Human Judge_1;
		public static game.Human Judge_2;
		public static game.Human Judge_3;
		public static int[] KYOUKA_NEED_MAKE_POINT;
		public static int[] KYOUKA_NEED_RAREMETAL;
		public static int kyoukaAmountNowRecipe_;
		public static int kyoukaCourseRank_;
		public int kyoukaEffectFrame_;
		public int kyoukaUpFlavor;
		public int kyoukaUpTaste;
		public int kyoukaUpVolume;
		public static int last_concour_bgm_stop;
		public bool LastWin() { throw new System.NotImplementedException(); }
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
		public string LT(string p0, float p1) { throw new System.NotImplementedException(); }
		public static int mailOrderFrame_;
		public bool makeChanged_;
		public static form.SubForm MakeClearPointForm() { throw new System.NotImplementedException(); }
		public form.SubForm MakeDevelopWindow() { throw new System.NotImplementedException(); }
		public static form.SubForm MakeDialog(string text, string buttons) { throw new System.NotImplementedException(); }
		public static form.SubForm MakeDialog(string text) { throw new System.NotImplementedException(); }
		public static form.SubForm MakeGetNewMaterialForm(data.Material p0) { throw new System.NotImplementedException(); }
		public form.SubForm MakeInvestForm() { throw new System.NotImplementedException(); }
		public form.SubForm MakeItemUseClerkForm(string p0, int p1) { throw new System.NotImplementedException(); }
		public form.SubForm MakeItemUseForm(string p0, int p1) { throw new System.NotImplementedException(); }
		public form.SubForm MakeMaterialDetailWindow() { throw new System.NotImplementedException(); }
		public form.SubForm MakeMoveOkashiInfoWindow(string p0, data.Sweets p1) { throw new System.NotImplementedException(); }
		public static form.SubForm MakeNewsForm(string p0, string p1) { throw new System.NotImplementedException(); }
		public static form.SubForm MakeOkashiInfoWindow(string p0) { throw new System.NotImplementedException(); }
		public static form.SubForm MakeSetDishWindow(string p0) { throw new System.NotImplementedException(); }
		public form.SubForm MakeOkashiInfoWindow(string p0, data.Sweets p1) { throw new System.NotImplementedException(); }
		public form.SubForm MakeProductionGetExpWindow() { throw new System.NotImplementedException(); }
		public form.SubForm MakeRecipeLaboOkashiInfoWindow(string p0, data.Sweets p1) { throw new System.NotImplementedException(); }
		public form.SubForm MakeSelectConcoursOkashiForm() { throw new System.NotImplementedException(); }
		public form.SubForm MakeSelectOsusumeMyshopDetailWindow(string p0, data.Sweets p1) { throw new System.NotImplementedException(); }
		public form.SubForm MakeSelectPlaceForm() { throw new System.NotImplementedException(); }
		public form.SubForm MakeSetMoveSaleOkashiInfoWindow(string p0, data.Sweets p1) { throw new System.NotImplementedException(); }
		public form.SubForm MakeSetOkashiInfoWindow(string p0, data.Sweets p1) { throw new System.NotImplementedException(); }
		public form.SubForm MakeSetOkashiOsusumeInfoWindow(string p0, data.Sweets p1) { throw new System.NotImplementedException(); }
		public form.SubForm MakeShopInfoForm() { throw new System.NotImplementedException(); }
		public form.SubForm MakeSpecialMiniUseItemBonusForm(string p0, string p1) { throw new System.NotImplementedException(); }
		public static form.SubForm MakeTicketDialog(string text) { throw new System.NotImplementedException(); }
		public static java.util.Vector mateList;
		public int materialLvUpTimer_;
		public string[] MENU_STR;
		public int menuHeight_;
		public int[][] menus_;
		public int moveMedalSelectIn;
		public static int moveSellSweetsSelect_;
		public int mowamowaOn_;
		public static int[] needMakePoint;
		public static int[] needPoint;
		public bool networkInfo_;
		public static int newAllLogCount_;
		public int newWindowFrame_;
		public kairo.unity.form.FormBase nextForm_;
		public void NotAvailDraw(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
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
		public static int[] nowGetConcourItem;
		public static int[] nowGetDendouBoxKind;
		public static int[] nowGetDendouItem;
		public static int nowGetExp_;
		public static int[] nowGetItem;
		public static int[] nowGetItemAmount;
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
		public static java.util.Vector nowLogVector_;
		public int[] nowMaterialEffected;
		public static int nowMoveOkashi_1;
		public static int nowMoveOkashi_2;
		public static int nowMoveOkashi_3;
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
		public form.__Unknown_pad_ pad_;
		public static int pageAdjust_;
		public static int pageMaxNow_;
		public int[] param_ret;
		public static int[] planNow_;
		public static int[] planTimeAll;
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
		public static int RANKING_CLERK_1;
		public static int RANKING_SATISFACTION_4;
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
		public int REEL_LENGTH;
		public int result_;
		public int result_before_lv;
		public int result_new_lv;
		public static int resultDrawLevelUp;
		public static int resultNowLevelUpSum;
		public static bool resultOpenTresure_;
		public static int resultOpenTresureFrame_;
		public bool returnNow_;
		public int rightOn_;
		public static game.Human Rival_1;
		public static int rival_1_com_a;
		public static int rival_1_com_b;
		public static int rival_1_com_c;
		public static int rival_1_com_sum;
		public static int rival_1_org_a;
		public static int rival_1_org_b;
		public static int rival_1_org_c;
		public static int rival_1_org_sum;
		public static game.Human Rival_2;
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
		public static game.Human Sam_1;
		public static game.Human Sam_2;
		public static game.Human Sam_3;
		public static game.Human Sam_4;
		public static game.Human Sam_5;
		public static game.Human Sam_6;
		public int SAMPLING_END_FRAME;
		public static data.Sweets samplingSweets_;
		public int santiSkillWait_;
		public int screenAllOffSet;
		public static int scrollMax_;
		public static int scrollPageNow_;
		public int scrollValue_;
		public bool selectClerkFlag_;
		public game.GameDataRecord send_;
		public bool setLogLatest_;
		public void SetNowAppearCustomer() { throw new System.NotImplementedException(); }
		public void SetSmokeConc(int p0, int p1) { throw new System.NotImplementedException(); }
		public bool showEquipAmountLimit_;
		public string showEquipAmountLimitName_;
		public int showRankUpTutMessage_;
		public bool slotUseCost_;
		public int sortSelectNow_;
		public string SPECIAL_TOP_GET_NEW_PRODUCT_SKILL;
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
		public data.Material tempDetailMaterial;
		public data.Sweets tempDetSweets;
		public int tempEntryId;
		public data.Material tempGetNewMaterial;
		public game.Human tempItemClerk;
		public data.Character tempMC;
		public data.Character tempMC2;
		public int tempNowUpPerFrame_;
		public bool tempPop_;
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
		public static int TIME_CHECK_MY;
		public bool touchCommandCnacel_;
		public long touchInvalidTime_;
		public static int tresureFukidashi_;
		public static int tresureFukidashiFrame_;
		public int tresureFukidashiX_;
		public int tresureFukidashiY_;
		public static int TYPE_GET_DENDOU_TRESURE_RESULT;
		public static int TYPE_ITEM_COMPOTISION_INFO;
		public static int TYPE_RECIPE_LABO;
		public static int TYPE_SELECT_TIME;
		public int TYPE_SHOP_RANKING;
		public int TYPE_SPECIAL_MINI_USE_ITEM_BONUS;
		public int[] UP_EFFECT_X;
		public int[] UP_EFFECT_Y;
		public void UpdateSmokeConc() { throw new System.NotImplementedException(); }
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
