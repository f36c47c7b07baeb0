/*
 * Declares the screen-type, state, category, turn, rank and mode codes, plus the per-session
 * counters and flags of a form that assembles a data.Sweets item from materials, and Init, which
 * returns all of them to a starting point. Many selection and cursor fields are static, so every
 * instance shares them and they keep their values between sessions until Init runs again. Init
 * first fetches the app data, canvas and form manager singletons, because its later steps call
 * DecideKeyState on the canvas and PlayBgm on the app data. It then clears the selection, turn,
 * judge, cost and record state, builds the menu sub-form and the offscreen, and sets up the
 * cameras last.
 */
using kairo;
using kairo.unity;
using UnityEngine;
using kairo.unity.ui;
using UnityEngine.Purchasing;

namespace form
{
	public partial class MakingForm : MyFormBase
	{
		public const int FORCE_END_FRAME = 40;
		public const int DENDOU_GAUGE_MAX = 396;

		public int VIEW_X;
		public int VIEW_Y;

		public int VIEW_W = 240;
		public int VIEW_H = 320;

		public int scale_ = 100;

		public const int PINCH_SACLE_PADDING = 40;

		public const int NEXT_MATERIAL_TIME = 20;

		public const int NEXT_SURVIVAL_LIMIT_TIME = 120;

		public int addBurstMedal_1;
		public int addBurstMedal_2;
		public int addBurstBox_blond;
		public int addBurstBox_silver;
		public int addBurstBox_gold;

		public bool daimanzokuFlag_;

		public const int ATTACK_START_TIME = 40;
		public const int ATTACK_TIME_ZURE = 61;
		public const int ATTACK_END_TIME = 40;
		public const int SET_AFTER_WAIT_TIME = 36;

		public const int COMBO_MAKE_WAIT = 30;
		public const int COMBO_SLESHOLD = 25;
		public const int STATUS_UP_TIME = 95;

		public static int useSkillBeforeWait_;
		public const int USE_SKILL_WAIT = 56;

		public const int SKILL_USE_X = 105;
		public const int SKILL_USE_Y = 180;
		public int scrollValue_;
		public int scrollSelect_;

		public const int FALL_Y_ZURE = 18;

		public const int EVOLVED_TIME = 20;

		public const int NEHUDA_FRAME = 65;
		public int nehuda_off_frame;
		public int nehuda_off_y;
		public int first_trend_draw;

		public static int nehudaTerminal_;
		public static int nehudaChanging_;
		public static int nehudaPlusAmount_;
		public static int nehudaChangeFrame_;

		/// <summary>
		/// Holds one of the STATE_ codes; Init sets it through ChangeState rather than by assigning
		/// it directly.
		/// </summary>
		public int state_;
		public const int STATE_MAIN = 0;
		public const int STATE_RESULT = 2;

		/// <summary>
		/// Holds one of the TYPE_ codes and is the only field that ToString reports.
		/// </summary>
		public int type_;
		public const int TYPE_MAKING = 0;
		public const int TYPE_MENU = 1;
		public const int TYPE_DIALOG = 2;
		public bool show_detail = false;

		/// <summary>
		/// Static, so the selection is shared by every MakingForm and outlives a single instance;
		/// Init sets it back to 0.
		/// </summary>
		public static int select_;
		public static int selectCategory_;
		public const int CATEGORY_DISH = 0;
		public const int CATEGORY_MAIN = 1;
		public const int CATEGORY_DECO = 2;
		public const int CATEGORY_SAUCE = 3;
		public const int CATEGORY_CLERK = 4;
		public const int CATEGORY_END = 5;
		public static int nextSelectCategory_;
		public static int prevSelectCategory_;
		public static int morePrevSelectCategory_;

		SubForm dialog_;
		SubForm menu_;

		int frame_;
		int texSweetFrame_;

		Offscreen offGameScreen_;
		bool resetOffscreen_;

		public int slide_x = 0;
		public int slide_accel;

		public int bottom_slide_x = 0;
		public int bottom_slide_accel;

		public int mode_ = 0;

		public const int ADJ_OKASHI_Y = -16;

		internal int debugComboId;
		internal int nowSelectCleak;

		internal data.Material nowDecideMaterial = new data.Material();

		public static data.Sweets temp_sweets;

		public int waitHelpFirstSet_;
		public int waitHelpFirstSetOther_ = 0;

		public int judgeStateMan_ = 0;
		public int judgeStateWoman_ = 0;
		public int judgeStateChild_ = 0;
		public int judgeStateChiyoko_ = 0;
		public const int JUDGE_STATE_STAND = 0;
		public const int JUDGE_STATE_HAPPY = 1;
		public const int JUDGE_STATE_CLAP = 2;

		//リストのカーソルの位置
		public static int listDishNow_;
		public static int listDecoNow_;
		public static int listMainNow_;
		public static int listSauceNow_;

		public int listMax_ = 5;
		/// <summary>
		/// Derived from the category codes: CATEGORY_END is 5, so this is 4, the same value as
		/// CATEGORY_CLERK, the last real category.
		/// </summary>
		public int categoryMax_ = CATEGORY_END - 1;

		public bool finishDialog_ = false;
		public bool modoruDialog_ = false;
		public static bool resultNow_ = false;
		public static int selectResult_;
		public static int selectNaming_;
		public int resultMax_ = 2;
		public static bool resultDendou_ = false;

		public const int CHANCE_THRESHOLD = 500;
		public const int CHANCE_MAG = 5;
		public const int GAUGE_MAX = 124;
		public const int DRAW_CHANCE_FRAME = 20;
		public static bool okashiSetWait_;
		public static bool okashiSetWaitAdvance_;

		public int comboMakeWait_;

		public const int TURN_MAIN = 0;
		public const int TURN_DECO = 1;
		public const int TURN_SAUCE = 2;
		public const int TURN_START = 3;
		public const int TURN_END = 4;
		public const int TURN_CLERK = 5;

		/// <summary>
		/// Genre codes start at 1 and size codes at 0, so a genre value of 0 matches none of these
		/// constants.
		/// </summary>
		public const int NOW_TURN_GENRE_MAIN = 1;
		public const int NOW_TURN_GENRE_DECO = 2;
		public const int NOW_TURN_GENRE_SAUCE = 3;
		public const int NOW_TURN_SIZE_SMALL = 0;
		public const int NOW_TURN_SIZE_MIDDLE = 1;
		public const int NOW_TURN_SIZE_LARGE = 2;
		public const int NOW_TURN_SIZE_SAUCE = 3;
		public const int NOW_TURN_SIZE_CLERK = 4;

		//どんなものが可能か
		public int[] dendou_10_m_like = {
			2, 0, 1, 11, 5, 13
		};

		/// <summary>
		/// Every dendou_*_like table holds six entries, and dendou_20_f_like has exactly the same
		/// values as this one.
		/// </summary>
		public int[] dendou_10_f_like = {
			2, 0, 6, 15, 7, 13
		};

		public int[] dendou_20_m_like = {
			3, 8, 9, 11, 5, 12
		};

		public int[] dendou_20_f_like = {
			2, 0, 6, 15, 7, 13
		};

		public int[] dendou_30_m_like = {
			3, 8, 1, 11, 5, 14
		};

		public int[] dendou_30_f_like = {
			2, 0, 9, 10, 7, 6
		};

		public int[] dendou_40_m_like = {
			3, 8, 9, 11, 12, 14
		};

		public int[] dendou_40_f_like = {
			3, 0, 6, 10, 7, 14
		};

		public int[] dendou_50_m_like = {
			2, 0, 1, 10, 12, 4
		};

		public int[] dendou_50_f_like = {
			2, 0, 6, 15, 12, 4
		};

		public int[] dendou_60_m_like = {
			3, 0, 4, 15, 12, 9
		};

		public int[] dendou_60_f_like = {
			3, 8, 4, 10, 12, 9
		};

		public bool MAIN_ONLY_FLAG = true;

		/// <summary>
		/// A sixteen-step offset cycle that rises to 2, falls through 0 to -2 and comes back; the
		/// entries sum to 0, so stepping through the whole table ends with no net shift.
		/// </summary>
		public int[] fuwafuwa = {
			0, 0, 1, 1, 2, 2, 1, 1, 0, 0, -1, -1, -2, -2, -1, -1
		};

		internal data.Material tempMaterialList_ = new data.Material();

		/// <summary>
		/// Order codes for makeOrder_ slots, where 0 means the slot is empty; Init fills every slot
		/// with MAKE_ORDER_NOTHING.
		/// </summary>
		public const int MAKE_ORDER_NOTHING = 0;
		public const int MAKE_ORDER_MAIN_S = 1;
		public const int MAKE_ORDER_MAIN_M = 2;
		public const int MAKE_ORDER_MAIN_L = 3;
		public const int MAKE_ORDER_DECO_S = 4;
		public const int MAKE_ORDER_DECO_M = 5;
		public const int MAKE_ORDER_DECO_L = 6;
		public const int MAKE_ORDER_SAUCE = 7;
		public const int MAKE_ORDER_CLERK = 8;

		public const int END_WAIT_COUNT = 30;
		public int endWaitCountAllSet_;

		public int turnChangeFrame_;
		/// <summary>
		/// Matches the six TURN_ codes, 0 through 5, so any turn code can index an array of this
		/// length, such as cleckAttackTurn.
		/// </summary>
		public const int TURN_KIND_AMOUNT = 6;
		public const int TURN_CHANGE_FRAME = 20;
		public const int TURN_TIME = 30;

		public int nowSelectMaterilCost_;
		public int selectClerk_;
		public int clerkTurn_;
		public bool clerkAttackNow2_ = false;
		/// <summary>
		/// One counter per turn code; Init zeroes each entry so nothing carries over from an
		/// earlier session.
		/// </summary>
		public int[] cleckAttackTurn = new int[TURN_KIND_AMOUNT];
		public int waitAttack_ = 30;//Show切り替え
		public bool randomChanceCheck_ = false;

		/// <summary>
		/// Ranks ascend with their value, so F through INFINITY can be compared numerically, for
		/// example RANK_S (8) is greater than RANK_AAA (7).
		/// </summary>
		public const int RANK_F = 0;
		public const int RANK_E = 1;
		public const int RANK_D = 2;
		public const int RANK_C = 3;
		public const int RANK_B = 4;
		public const int RANK_A = 5;
		public const int RANK_AA = 6;
		public const int RANK_AAA = 7;
		public const int RANK_S = 8;
		public const int RANK_SS = 9;
		public const int RANK_SSS = 10;
		public const int RANK_INFINITY = 11;

		public int nowSelectMaterialSweet_;
		public int nowSelectMaterialTex_;

		public const int GAUGE_RED = 0;
		public const int GAUGE_BLUE = 1;

		public const int SHOW_WAIT_RESULT_TIME = 55;

		public const int DONT_SHOW_TIYOKO_COUNT = 35;

		public const int MODE_CREATE = 0;
		public const int MODE_DENDOU = 1;
		public const int MODE_SURVIVAL = 2;

		public const int NUNO_OPEN_MAX = 130;

		/// <summary>
		/// Even codes are the _M entries and odd codes the _F entries, so code / 2 gives the age
		/// step (0 for 10 up to 5 for 60) and code % 2 the side.
		/// </summary>
		public const int DENDOU_10_M = 0;
		public const int DENDOU_10_F = 1;
		public const int DENDOU_20_M = 2;
		public const int DENDOU_20_F = 3;
		public const int DENDOU_30_M = 4;
		public const int DENDOU_30_F = 5;
		public const int DENDOU_40_M = 6;
		public const int DENDOU_40_F = 7;
		public const int DENDOU_50_M = 8;
		public const int DENDOU_50_F = 9;
		public const int DENDOU_60_M = 10;
		public const int DENDOU_60_F = 11;

		internal game.Human tempDendou_1 = new game.Human();

		long realTime_;

		internal int drawMedalFrameBure_;
		internal int drawMedalFrame_;

		internal java.util.Vector effectDendouBurstMedal_ = new java.util.Vector();

		internal int[] rewardDendouMedal = new int[2];

		internal data.Material tempMaterialName_ = new data.Material();
		public int effect_x;
		public int effect_y;

		public bool drawEffect_;

		public const int AFFECT_KIND_SWEET = 0;
		public const int AFFECT_KIND_TEX = 1;
		public const int AFFECT_KIND_PRICE = 2;
		public const int AFFECT_KIND_TEMPER = 3;
		public const int AFFECT_KIND_CALORY = 4;

		public const int UP_EFFECT_ALL = 50;

		public const int UP_EFFECT_TYPE_MEDAL = 0;

		public const int UP_EFFECT_TYPE_BOX_BLOND = 1;
		public const int UP_EFFECT_TYPE_BOX_SILVER = 2;
		public const int UP_EFFECT_TYPE_BOX_GOLD = 3;

		public const int UP_HANABI_EFFECT_ALL = 50;

		internal int screenAllOffSet = 38;

		public int pinchScaleValue_ = 120;

		internal game.Human attackClerk = new game.Human();

		internal data.Sweets tempSweets = new data.Sweets();

		public MakingForm() : base(5)
		{
		}

		/// <summary>
		/// Example: with type_ equal to TYPE_MENU, this returns "MakingForm:1".
		/// </summary>
		public override string ToString()
		{
			return "MakingForm:" + type_;
		}

		/// <summary>
		/// Always returns true, since no step here reports a failure; it is a reset, so calling it
		/// again puts the static selection fields back to their starting values as well.
		/// </summary>
		public override bool Init()
		{
			// These instances come first because the steps below call through canvas_ and apdat_.
			apdat_ = main.AppData.GetInstance();

			canvas_ = kairo.unity.ui.Canvas.GetInstance();
			formMan_ = FormManager.GetInstance();
			temp_sweets = data.Sweets.GetInstance();

			canvas_.DecideKeyState();

			ChangeState(STATE_MAIN);

			finishDialog_ = false;
			modoruDialog_ = false;

			// Starting on CATEGORY_DISH matches beforeSelectCategory_ and nowSelectCategory_,
			// which are set to the same code further down.
			selectCategory_ = CATEGORY_DISH;

			first_init = true;
			dendouFirstInit_ = true;
			resultNow_ = false;

			listDishNow_ = 0;
			listDecoNow_ = 0;
			listMainNow_ = 0;
			listSauceNow_ = 0;
			dendou_eat_wait = false;
			okashiSetWait_ = false;
			okashiSetWaitAdvance_ = false;

			// Empties the shared sweets object, so a new session does not start from the previous
			// result.
			data.Sweets.GetInstance().ResetSweets();

			chance_ = 0;
			chanceMode_ = false;
			redFlash_ = false;
			nowDrawSauceBox_ = false;

			menu_ = new SubForm(11, 5, 25);
			canvas_.ClearKeyBuffer ();

			nehudaTerminal_ = 0;
			nehudaChanging_ = 0;

			select_ = 0;

			nowTurn_ = TURN_MAIN;

			SubForm.infoSweets_.ResetSweets();

			ResetJudge();

			// Clears every make-order slot so the new session starts with nothing placed.
			for (int i = 0; i < makeOrder_.Length; i++) {
				base.Init ();
				makeOrder_ [i] = MAKE_ORDER_NOTHING;
			}

			select_sauce_ = 0;
			select_deco_ = 0;
			scroll_sauce_ = 0;
			scroll_deco_ = 0;
			beforeSelectCategory_ = CATEGORY_DISH;
			nowSelectCategory_ = CATEGORY_DISH;
			nowTurn_ = TURN_MAIN;
			endPrepare_ = false;

			for(int i = 0; i < cleckAttackTurn.Length;i++)
			{
				cleckAttackTurn[i] = 0;
			}

			medalAmount_ = 0;

			clerkAttackNow_ = false;
			clerkAttackNow2_ = false;

			show_detail = false;

			thisAppearanceMag_ = 0;
			thisTasteMag_ = 0;

			first_trend_draw = 0;

			endCount_ = 0;
			endPrepare_ = false;

			costNow_ = 0;
			costMax_ = 0;

			mainOkashiUse = false;

			// Set to -1 rather than 0, unlike endCount_, so this counter begins outside the range
			// it counts through.
			endWaitCount_ = -1;

			apdat_.PlayBgm(1);

			nowSelectCleak = 0;

			endWaitCountAllSet_ = 0;

			nowSauceWaitTime_ = 0;
			nowSauceTimeEla_ = 0;

			newRecord_app = false;
			newRecord_tas = false;
			newRecord_fla = false;

			// -1 here as well, which differs from any wait of 0 or more.
			useSkillBeforeWait_ = -1;

			temp_boost_app = 0;
			temp_boost_tas = 0;
			temp_boost_fla = 0;

			dishSauce_ = false;

			AllMaterialUsedInit ();

			// The offscreen receives RenderGameScreen, StaticRender and GameScreenLayout as its
			// callbacks, so the game view is drawn through these methods; resetOffscreen_ is not
			// changed here.
			offGameScreen_ = Offscreen.CreateOffscreen (RenderGameScreen, StaticRender, GameScreenLayout, 0, 1);

			adjustLogCamera_ = false;

			D_Chara_1 = new game.Human ();

			frameSkipMakingForm_ = 1;

			// Runs last, once the offscreen, the adjustLogCamera_ flag and the frame skip value
			// have been set.
			InitCameraAll ();

			return true;
		}

		public void SetDendouCharacter(){
			
		}
	}
}
