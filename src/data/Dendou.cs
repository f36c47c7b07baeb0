/*
 * Models one timed event record (id, end time, difficulty, two stored counts and a randomly chosen
 * featured reward) and holds static helpers for naming rewards, granting them and rolling box
 * drops. The five-argument constructor fills the fields and then calls DecideFeature, which picks
 * feature_ from diff_ through main.AppData.Random. GetFeatureName and GetCaption turn feature_
 * into display text, while the static GetFeatureName overload and DoGetFeatureItem work on
 * ITEM_FEATURE_ ids, each equal to the matching FEATURE_ id plus 200. EraseMySelf, CheckTimeOver
 * and GetRestTime compare endTerm_ with a time the caller passes in. Serialize and Deserialize
 * write and read the fields in one fixed layout.
 */
using system;
using kairo.unity.util;
using UnityEngine;
using java.io;

namespace data
{
	public class Dendou {
		/// <summary>
		/// Indexes 0 to 7 that GetTresureId uses to pick one of the eight DROP_ITEM_TABLE_ arrays
		/// below.
		/// </summary>
		public const int ID_ITEM_TABLE_1 = 0;
		public const int ID_ITEM_TABLE_2 = 1;
		public const int ID_ITEM_TABLE_3 = 2;
		public const int ID_ITEM_TABLE_4 = 3;
		public const int ID_ITEM_TABLE_5 = 4;
		public const int ID_ITEM_TABLE_6 = 5;
		public const int ID_ITEM_TABLE_7 = 6;
		public const int ID_ITEM_TABLE_8 = 7;

		/// <summary>
		/// Each table has exactly eight entries, and GetTresureId indexes all eight. Under the base
		/// roll bands index 7 is the rarest slot and index 0 the most common. Entries are returned
		/// unchanged, so repeated values only make that id more likely.
		/// </summary>
		public readonly static int[] DROP_ITEM_TABLE_1 = {0, 5, 10, 0, 5, 10,  15, 16};
		public readonly static int[] DROP_ITEM_TABLE_2 = {10, 5, 0, 12, 7, 2, 54, 49};
		public readonly static int[] DROP_ITEM_TABLE_3 = {11, 6, 1, 15, 16, 17, 32, 20};
		public readonly static int[] DROP_ITEM_TABLE_4 = {12, 7, 2, 13, 8, 3, 21, 42};
		public readonly static int[] DROP_ITEM_TABLE_5 = {12, 7, 2, 41, 44, 25, 25, 33};
		public readonly static int[] DROP_ITEM_TABLE_6 = {13, 8, 3, 18, 56, 51, 45, 23};
		public readonly static int[] DROP_ITEM_TABLE_7 = {14, 9, 4, 19, 38, 57, 52, 46};
		public readonly static int[] DROP_ITEM_TABLE_8 = {23, 39, 58, 53, 48, 34, 24, 27};

		/// <summary>
		/// Values stored in id_. EraseMySelf, DecideFeature, CheckOnlyOnce and CheckOnlyOnceTillGet
		/// test id_ against some of these constants.
		/// </summary>
		public const int DENDOU_ID_NORMAL = 0;
		public const int DENDOU_ID_RAREUP_2 = 1;
		public const int DENDOU_ID_RAREUP_3 = 2;
		public const int DENDOU_ID_RAREUP_5 = 3;
		public const int DENDOU_ID_ITEMRANK_1 = 4;
		public const int DENDOU_ID_ITEMRANK_2 = 5;
		public const int DENDOU_ID_TILL_GET_1 = 6;
		public const int DENDOU_ID_TILL_MEDAL_SPECIAL = 7;
		public const int DENDOU_ID_SURVIVAL = 8;

		public string name_;
		public int id_;
		/// <summary>
		/// Compared directly with the nowTime values that callers pass in. GetRestTime treats the
		/// difference between them as a count of seconds.
		/// </summary>
		public long endTerm_;
		public int judgeAmount_;
		public int diff_;
		public int needMakeP_;
		public int feature_;

		/// <summary>
		/// Values for feature_, which DecideFeature sets and the instance GetFeatureName reads.
		/// FEATURE_n is n minus 1, so the ids run from 0 to 28.
		/// </summary>
		public const int FEATURE_1 = 0;
		public const int FEATURE_2 = 1;
		public const int FEATURE_3 = 2;
		public const int FEATURE_4 = 3;
		public const int FEATURE_5 = 4;
		public const int FEATURE_6 = 5;
		public const int FEATURE_7 = 6;
		public const int FEATURE_8 = 7;
		public const int FEATURE_9 = 8;
		public const int FEATURE_10 = 9;
		public const int FEATURE_11 = 10;
		public const int FEATURE_12 = 11;
		public const int FEATURE_13 = 12;
		public const int FEATURE_14 = 13;
		public const int FEATURE_15 = 14;
		public const int FEATURE_16 = 15;
		public const int FEATURE_17 = 16;
		public const int FEATURE_18 = 17;
		public const int FEATURE_19 = 18;
		public const int FEATURE_20 = 19;
		public const int FEATURE_21 = 20;
		public const int FEATURE_22 = 21;
		public const int FEATURE_23 = 22;
		public const int FEATURE_24 = 23;
		public const int FEATURE_25 = 24;
		public const int FEATURE_26 = 25;
		public const int FEATURE_27 = 26;
		public const int FEATURE_28 = 27;
		public const int FEATURE_29 = 28;
		/// <summary>
		/// Ids read by the static GetFeatureName and by DoGetFeatureItem. ITEM_FEATURE_n is
		/// FEATURE_n plus 200, so a caller can turn feature_ into one of these by adding 200.
		/// </summary>
		public const int ITEM_FEATURE_1 = 200;
		public const int ITEM_FEATURE_2 = 201;
		public const int ITEM_FEATURE_3 = 202;
		public const int ITEM_FEATURE_4 = 203;
		public const int ITEM_FEATURE_5 = 204;
		public const int ITEM_FEATURE_6 = 205;
		public const int ITEM_FEATURE_7 = 206;
		public const int ITEM_FEATURE_8 = 207;
		public const int ITEM_FEATURE_9 = 208;
		public const int ITEM_FEATURE_10 = 209;
		public const int ITEM_FEATURE_11 = 210;
		public const int ITEM_FEATURE_12 = 211;
		public const int ITEM_FEATURE_13 = 212;
		public const int ITEM_FEATURE_14 = 213;
		public const int ITEM_FEATURE_15 = 214;
		public const int ITEM_FEATURE_16 = 215;
		public const int ITEM_FEATURE_17 = 216;
		public const int ITEM_FEATURE_18 = 217;
		public const int ITEM_FEATURE_19 = 218;
		public const int ITEM_FEATURE_20 = 219;
		public const int ITEM_FEATURE_21 = 220;
		public const int ITEM_FEATURE_22 = 221;
		public const int ITEM_FEATURE_23 = 222;
		public const int ITEM_FEATURE_24 = 223;
		public const int ITEM_FEATURE_25 = 224;
		public const int ITEM_FEATURE_26 = 225;
		public const int ITEM_FEATURE_27 = 226;
		public const int ITEM_FEATURE_28 = 227;
		public const int ITEM_FEATURE_29 = 228;


		/// <summary>
		/// Box kinds read by GetTresureId. That method has no branch for DENDOU_BOX_KIND_CLEAR, so
		/// this kind, like any other unmatched value, keeps dropTableId at 0 and draws from
		/// DROP_ITEM_TABLE_1.
		/// </summary>
		public const int DENDOU_BOX_KIND_BLOND = 0;
		public const int DENDOU_BOX_KIND_SILVER = 1;
		public const int DENDOU_BOX_KIND_GOLD = 2;
		public const int DENDOU_BOX_KIND_CLEAR = 3;

		/// <summary>
		/// These run from 0 to 4, but DecideFeature and GetTresureId compare diff_ and diff against
		/// the literals 1 to 5. DENDOU_DIFF_1 therefore matches no difficulty branch in either
		/// method.
		/// </summary>
		public const int DENDOU_DIFF_1 = 0;
		public const int DENDOU_DIFF_2 = 1;
		public const int DENDOU_DIFF_3 = 2;
		public const int DENDOU_DIFF_4 = 3;
		public const int DENDOU_DIFF_5 = 4;

		/// <summary>
		/// Leaves every field at the sentinel values set by Init, with feature_ at -1. It is meant
		/// to be filled later, for example by Deserialize.
		/// </summary>
		public Dendou() {
			Init();
		}

		/// <summary>
		/// Init runs first so name_ is empty and feature_ has a value even if no DecideFeature
		/// branch matches. DecideFeature must run after id_ and diff_ are set, because it reads
		/// both.
		/// </summary>
		public Dendou(int id, long endTerm, int judgeAmount, int diff, int needMakeP) {
			Init();

			id_ = id;
			endTerm_ = endTerm;
			judgeAmount_ = judgeAmount;
			diff_ = diff;
			needMakeP_ = needMakeP;
			DecideFeature();
		}

		/// <summary>
		/// Resets every field: name_ becomes empty and each number becomes -1. Nothing in this
		/// class ever sets name_ to anything else.
		/// </summary>
		public void Init() {
			name_ = string.Empty;
			id_ = -1;
			endTerm_ = -1;
			judgeAmount_ = -1;
			diff_ = -1;
			needMakeP_ = -1;
			feature_ = -1;
		}


		/// <summary>
		/// Returns whether this record should be removed at nowTime. The first check is true once
		/// nowTime is past endTerm_. The second is true when endTerm_ divided by 9 (integer
		/// division) is at least nowTime; for example, endTerm_ 900 and nowTime 100 gives 100 &gt;=
		/// 100.
		/// </summary>
		public bool EraseMySelf(long nowTime) {
			bool flag = false;

			if(nowTime > endTerm_) {
				flag = true;
			}

			if(endTerm_ / 9 >= nowTime) {
				flag = true;
			}

			// For the special-medal id the day checks replace both time results. The result is
			// true when any of the five AppData day methods returns true and false otherwise,
			// whatever endTerm_ is.
			if(id_ == DENDOU_ID_TILL_MEDAL_SPECIAL) {
				if(main.AppData.TodayIsMonday() ||
				   main.AppData.TodayIsTuesday() ||
				   main.AppData.TodayIsThursday() ||
				   main.AppData.TodayIsFriday() ||
				   main.AppData.TodayIsSaturday()) {
					flag = true;
				}
				else {
					flag = false;
				}
			}

			return flag;
		}

		public int GetJudgeAmount() {
			return judgeAmount_;
		}

		public int GetDiff() {
			return diff_;
		}

		public int GetNeedMakeP() {
			return needMakeP_;
		}

		public string GetName() {
			return name_;
		}

		/// <summary>
		/// Splits the remaining seconds into hours, minutes and seconds. For example, 3725 seconds
		/// gives 1 hour, (3725 - 3600) / 60 = 2 minutes and 3725 - 3600 - 120 = 5 seconds. The long
		/// difference is cast to int before dividing.
		/// </summary>
		public string GetRestTime(long nowTime) {
			int sEnd = (int) (endTerm_ - nowTime);
			int end_hour = sEnd / 3600;
			int end_miniit = (sEnd - (end_hour * 3600)) / 60;
			int end_second = (sEnd - (end_hour * 3600) - (end_miniit * 60));

			string time = string.Empty;
			// Under one hour the hours field is dropped and the minutes-and-seconds template is
			// used. The values go to KairoText.LT as one tab-separated string, filling
			// placeholders <0>, <1> and <2> in order.
			if(end_hour == 0){
				time = system.KairoText.LT("<0>分<1>秒", end_miniit + "\t" + end_second);
			}else{
				time = system.KairoText.LT("<0>時間<1>分<2>秒", end_hour + "\t" + end_miniit + "\t" + end_second);
			}

			return time;
		}

		/// <summary>
		/// Wraps the localized feature name in a co markup tag. An unset feature_ gives an empty
		/// name inside the tag.
		/// </summary>
		public string GetCaption() {
			string caption = "<co=0547FF>" + system.KairoText.LT(GetFeatureName()) + "</co>";
			return caption;
		}

		/// <summary>
		/// Maps feature_ to its display text; for -1 or any id not listed the result is empty.
		/// FEATURE_3 to FEATURE_6 take names from TalkString, and the others use literals.
		/// </summary>
		public string GetFeatureName() {
			string retStr = string.Empty;
			switch(feature_) {
				case FEATURE_1: retStr = "激ﾚｱ!! ｶｲﾛ芋ﾖｳｶﾝ"; break;
				case FEATURE_2: retStr = "激ﾚｱ!! ﾜｲﾛｹｰｷ"; break;
				case FEATURE_3: retStr = TalkString.EQUIP_NAME_SUPER_EXP_1; break;
				case FEATURE_4: retStr = TalkString.EQUIP_NAME_SUPER_EXP_2; break;
				case FEATURE_5: retStr = TalkString.EQUIP_NAME_SUPER_EXP_3; break;
				case FEATURE_6: retStr = TalkString.EQUIP_NAME_SUPER_EXP_4; break;
				case FEATURE_7: retStr = "3段ﾎｰﾙ"; break;
				case FEATURE_8: retStr = "ﾊﾞﾊﾞﾛｱ"; break;
				case FEATURE_9: retStr = "ﾊﾞｳﾑｸｰﾍﾝ"; break;
				case FEATURE_10: retStr = "ｼｮｺﾗ"; break;
				case FEATURE_11: retStr = "ｼｭｰｸﾘｰﾑ"; break;
				case FEATURE_12: retStr = "ﾄﾞｰﾅﾂ"; break;
				case FEATURE_13: retStr = "ｸﾞﾗﾆﾃ"; break;
				case FEATURE_14: retStr = "ﾃﾞｶﾌﾟﾘﾝ"; break;
				case FEATURE_15: retStr = "ﾋﾞｯｸﾞﾊﾟﾌｪ"; break;
				case FEATURE_16: retStr = "ﾏｶﾛﾝﾀﾜｰ"; break;
				case FEATURE_17: retStr = "ﾌﾞｯｼｭﾉｴﾙ"; break;
				case FEATURE_18: retStr = "ﾊﾟﾝﾅｺｯﾀ"; break;
				case FEATURE_19: retStr = "ﾌﾟﾘﾝ"; break;
				case FEATURE_20: retStr = "ﾛｰﾙｹｰｷ"; break;
				case FEATURE_21: retStr = "ｼｮｰﾄｹｰｷ"; break;
				case FEATURE_22: retStr = "ﾀﾙﾄ"; break;
				case FEATURE_23: retStr = "ﾃｨﾗﾐｽ"; break;
				case FEATURE_24: retStr = "ﾊﾞﾆﾗｱｲｽ"; break;
				case FEATURE_25: retStr = "ﾜｯﾌﾙ"; break;
				case FEATURE_26: retStr = "ｻﾞｯﾊﾄﾙﾃ"; break;
				case FEATURE_27: retStr = "ﾐﾙﾌｨｰﾕ"; break;
				case FEATURE_28: retStr = "ﾚｱﾁｰｽﾞｹｰｷ"; break;
				case FEATURE_29: retStr = "満足ﾒﾀﾞﾙ100枚"; break;
			}
			// Every named feature except FEATURE_3 to FEATURE_6 and FEATURE_29 is passed again
			// through KairoText.LT with an empty template and the name as its argument.
			if(feature_ == FEATURE_1 ||
			   feature_ == FEATURE_2 ||
			   feature_ == FEATURE_7 ||
			   feature_ == FEATURE_8 ||
			   feature_ == FEATURE_9 ||
			   feature_ == FEATURE_10 ||
			   feature_ == FEATURE_11 ||
			   feature_ == FEATURE_12 ||
			   feature_ == FEATURE_13 ||
			   feature_ == FEATURE_14 ||
			   feature_ == FEATURE_15 ||
			   feature_ == FEATURE_16 ||
			   feature_ == FEATURE_17 ||
			   feature_ == FEATURE_18 ||
			   feature_ == FEATURE_19 ||
			   feature_ == FEATURE_20 ||
			   feature_ == FEATURE_21 ||
			   feature_ == FEATURE_22 ||
			   feature_ == FEATURE_23 ||
			   feature_ == FEATURE_24 ||
			   feature_ == FEATURE_25 ||
			   feature_ == FEATURE_26 ||
			   feature_ == FEATURE_27 ||
			   feature_ == FEATURE_28) {
				retStr = system.KairoText.LT("", retStr);
			}

			return retStr;
		}

		/// <summary>
		/// Static counterpart keyed by ITEM_FEATURE_ ids (200 to 228). The literal names match the
		/// instance method's, except that the first two have no prefix before the name. Ids outside
		/// 200 to 228 match no case, so retStr stays empty.
		/// </summary>
		public static string GetFeatureName(int id) {
			string retStr = string.Empty;
			switch(id) {
				case ITEM_FEATURE_1: retStr = "ｶｲﾛ芋ﾖｳｶﾝ"; break;
				case ITEM_FEATURE_2: retStr = "ﾜｲﾛｹｰｷ"; break;
				case ITEM_FEATURE_3: retStr = TalkString.EQUIP_NAME_SUPER_EXP_1; break;
				case ITEM_FEATURE_4: retStr = TalkString.EQUIP_NAME_SUPER_EXP_2; break;
				case ITEM_FEATURE_5: retStr = TalkString.EQUIP_NAME_SUPER_EXP_3; break;
				case ITEM_FEATURE_6: retStr = TalkString.EQUIP_NAME_SUPER_EXP_4; break;
				case ITEM_FEATURE_7: retStr = "3段ﾎｰﾙ"; break;
				case ITEM_FEATURE_8: retStr = "ﾊﾞﾊﾞﾛｱ"; break;
				case ITEM_FEATURE_9: retStr = "ﾊﾞｳﾑｸｰﾍﾝ"; break;
				case ITEM_FEATURE_10: retStr = "ｼｮｺﾗ"; break;
				case ITEM_FEATURE_11: retStr = "ｼｭｰｸﾘｰﾑ"; break;
				case ITEM_FEATURE_12: retStr = "ﾄﾞｰﾅﾂ"; break;
				case ITEM_FEATURE_13: retStr = "ｸﾞﾗﾆﾃ"; break;
				case ITEM_FEATURE_14: retStr = "ﾃﾞｶﾌﾟﾘﾝ"; break;
				case ITEM_FEATURE_15: retStr = "ﾋﾞｯｸﾞﾊﾟﾌｪ"; break;
				case ITEM_FEATURE_16: retStr = "ﾏｶﾛﾝﾀﾜｰ"; break;
				case ITEM_FEATURE_17: retStr = "ﾌﾞｯｼｭﾉｴﾙ"; break;
				case ITEM_FEATURE_18: retStr = "ﾊﾟﾝﾅｺｯﾀ"; break;
				case ITEM_FEATURE_19: retStr = "ﾌﾟﾘﾝ"; break;
				case ITEM_FEATURE_20: retStr = "ﾛｰﾙｹｰｷ"; break;
				case ITEM_FEATURE_21: retStr = "ｼｮｰﾄｹｰｷ"; break;
				case ITEM_FEATURE_22: retStr = "ﾀﾙﾄ"; break;
				case ITEM_FEATURE_23: retStr = "ﾃｨﾗﾐｽ"; break;
				case ITEM_FEATURE_24: retStr = "ﾊﾞﾆﾗｱｲｽ"; break;
				case ITEM_FEATURE_25: retStr = "ﾜｯﾌﾙ"; break;
				case ITEM_FEATURE_26: retStr = "ｻﾞｯﾊﾄﾙﾃ"; break;
				case ITEM_FEATURE_27: retStr = "ﾐﾙﾌｨｰﾕ"; break;
				case ITEM_FEATURE_28: retStr = "ﾚｱﾁｰｽﾞｹｰｷ"; break;
				case ITEM_FEATURE_29: retStr = "満足ﾒﾀﾞﾙ100枚"; break;
			}
			// This suffix check compares id with the FEATURE_ constants (0 to 27), not the
			// ITEM_FEATURE_ ones. For ids 200 to 228 it never matches, so no suffix is added to
			// those names.
			if(id == FEATURE_1 ||
			   id == FEATURE_2 ||
			   id == FEATURE_7 ||
			   id == FEATURE_8 ||
			   id == FEATURE_9 ||
			   id == FEATURE_10 ||
			   id == FEATURE_11 ||
			   id == FEATURE_12 ||
			   id == FEATURE_13 ||
			   id == FEATURE_14 ||
			   id == FEATURE_15 ||
			   id == FEATURE_16 ||
			   id == FEATURE_17 ||
			   id == FEATURE_18 ||
			   id == FEATURE_19 ||
			   id == FEATURE_20 ||
			   id == FEATURE_21 ||
			   id == FEATURE_22 ||
			   id == FEATURE_23 ||
			   id == FEATURE_24 ||
			   id == FEATURE_25 ||
			   id == FEATURE_26 ||
			   id == FEATURE_27 ||
			   id == FEATURE_28) {
				retStr += "ｾｯﾄ";
			}


			return retStr;
		}

		/// <summary>
		/// Grants the reward for an ITEM_FEATURE_ id. The id picks the GameForm call and its fixed
		/// numeric argument: ITEM_FEATURE_3 to ITEM_FEATURE_6 go through AddNewMoveItem, and the
		/// other listed items go through AddHaveItem. Unlisted ids do nothing.
		/// </summary>
		public static void DoGetFeatureItem(int id) {
			switch(id) {
			case ITEM_FEATURE_1: form.GameForm.AddHaveItem(65);break;
			case ITEM_FEATURE_2: form.GameForm.AddHaveItem(53);break;
			case ITEM_FEATURE_3: form.GameForm.AddNewMoveItem(59);break;
			case ITEM_FEATURE_4: form.GameForm.AddNewMoveItem(60);break;
			case ITEM_FEATURE_5: form.GameForm.AddNewMoveItem(61);break;
			case ITEM_FEATURE_6: form.GameForm.AddNewMoveItem(62);break;
			case ITEM_FEATURE_7: form.GameForm.AddHaveItem(54);break;
			case ITEM_FEATURE_8: form.GameForm.AddHaveItem(51);break;
			case ITEM_FEATURE_9: form.GameForm.AddHaveItem(47);break;
			case ITEM_FEATURE_10: form.GameForm.AddHaveItem(64);break;
			case ITEM_FEATURE_11: form.GameForm.AddHaveItem(63);break;
			case ITEM_FEATURE_12: form.GameForm.AddHaveItem(44);break;
			case ITEM_FEATURE_13: form.GameForm.AddHaveItem(58);break;
			case ITEM_FEATURE_14: form.GameForm.AddHaveItem(50);break;
			case ITEM_FEATURE_15: form.GameForm.AddHaveItem(59);break;
			case ITEM_FEATURE_16: form.GameForm.AddHaveItem(56);break;
			case ITEM_FEATURE_17: form.GameForm.AddHaveItem(55);break;
			case ITEM_FEATURE_18: form.GameForm.AddHaveItem(49);break;
			case ITEM_FEATURE_19: form.GameForm.AddHaveItem(45);break;
			case ITEM_FEATURE_20: form.GameForm.AddHaveItem(61);break;
			case ITEM_FEATURE_21: form.GameForm.AddHaveItem(46);break;
			case ITEM_FEATURE_22: form.GameForm.AddHaveItem(57);break;
			case ITEM_FEATURE_23: form.GameForm.AddHaveItem(48);break;
			case ITEM_FEATURE_24: form.GameForm.AddHaveItem(42);break;
			case ITEM_FEATURE_25: form.GameForm.AddHaveItem(62);break;
			case ITEM_FEATURE_26: form.GameForm.AddHaveItem(43);break;
			case ITEM_FEATURE_27: form.GameForm.AddHaveItem(60);break;
			case ITEM_FEATURE_28: form.GameForm.AddHaveItem(52);break;
			// The medal reward adds no item. It adds 100 to GameForm.getDendouMedal_ directly.
			case ITEM_FEATURE_29: form.GameForm.getDendouMedal_ += 100;break;
			}
		}

		/// <summary>
		/// Strictly past the end only: with endTerm_ 1000 and nowTime 1000 the term is 0 and the
		/// result is false. It returns true from nowTime 1001 on.
		/// </summary>
		public bool CheckTimeOver(long nowTime) {
			bool flag = false;

			long term = endTerm_ - nowTime;

			if(term < 0) {
				flag = true;
			}
			return flag;
		}

		/// <summary>
		/// Returns one entry from the DROP_ITEM_TABLE_ arrays. It first chooses the table from
		/// dendouType, boxKind and diff, then rolls 1 to 1000 to choose a slot in it. The final
		/// band set depends on form.MakingForm.nowDendouType_, which is separate from the
		/// dendouType parameter.
		/// </summary>
		public static int GetTresureId(int boxKind, int diff, int dendouType) {
			int retId = 0;
			int dropTableId = 0;
			int bonusCalc = 0;
			// When weekly bonus 6 is active, 10 is added to every threshold below that uses
			// bonusCalc. A roll below the threshold moves to the higher table, so the bonus raises
			// the number of rolls that move up.
			if(main.AppData.WeeklyBonusNow(6)) {
				bonusCalc = 10;
			}

			// For dendouType 5 and 4, a Random(2) result of 1 chooses the lower pair of tables for
			// the box kind, and any other result chooses the next pair up. A Random(100) check
			// then picks within the pair: results at or above the threshold take the lower table.
			// Example: a blond box with heads, no bonus and a roll of 12 is below 30, so
			// dropTableId becomes 1.
			if(dendouType == 5) {
				if(boxKind == DENDOU_BOX_KIND_BLOND) {
					if(main.AppData.Random(2) == 1) {
						if(main.AppData.Random(100) >= 30 + bonusCalc) {
							dropTableId = 0;
						}
						else {
							dropTableId = 1;
						}
					}
					else {
						if(main.AppData.Random(100) >= 10 + bonusCalc) {
							dropTableId = 2;
						}
						else {
							dropTableId = 3;
						}
					}
				}else if(boxKind == DENDOU_BOX_KIND_SILVER) {
					if(main.AppData.Random(2) == 1) {
						if(main.AppData.Random(100) >= 30 + bonusCalc) {
							dropTableId = 2;
						}
						else {
							dropTableId = 3;
						}
					}
					else {
						if(main.AppData.Random(100) >= 10 + bonusCalc) {
							dropTableId = 4;
						}
						else {
							dropTableId = 5;
						}
					}
				}else if(boxKind == DENDOU_BOX_KIND_GOLD) {
					if(main.AppData.Random(2) == 1) {
						if(main.AppData.Random(100) >= 30 + bonusCalc) {
							dropTableId = 4;
						}
						else {
							dropTableId = 5;
						}
					}
					else {
						if(main.AppData.Random(100) >= 10 + bonusCalc) {
							dropTableId = 6;
						}
						else {
							dropTableId = 7;
						}
					}
				}
			}else if(dendouType == 4) {
				// Same structure as type 5, with the thresholds lowered to 10 and 5. Fewer rolls
				// fall below them, so the higher table in each pair comes up less often.
				if(boxKind == DENDOU_BOX_KIND_BLOND) {
					if(main.AppData.Random(2) == 1) {
						if(main.AppData.Random(100) >= 10 + bonusCalc) {
							dropTableId = 0;
						}
						else {
							dropTableId = 1;
						}
					}
					else {
						if(main.AppData.Random(100) >= 5 + bonusCalc) {
							dropTableId = 2;
						}
						else {
							dropTableId = 3;
						}
					}
				}else if(boxKind == DENDOU_BOX_KIND_SILVER) {
					if(main.AppData.Random(2) == 1) {
						if(main.AppData.Random(100) >= 10 + bonusCalc) {
							dropTableId = 2;
						}
						else {
							dropTableId = 3;
						}
					}
					else {
						if(main.AppData.Random(100) >= 5 + bonusCalc) {
							dropTableId = 4;
						}
						else {
							dropTableId = 5;
						}
					}
				}else if(boxKind == DENDOU_BOX_KIND_GOLD) {
					if(main.AppData.Random(2) == 1) {
						if(main.AppData.Random(100) >= 10 + bonusCalc) {
							dropTableId = 4;
						}
						else {
							dropTableId = 5;
						}
					}
					else {
						if(main.AppData.Random(100) >= 5 + bonusCalc) {
							dropTableId = 6;
						}
						else {
							dropTableId = 7;
						}
					}
				}
			}else {
				// Used for any other dendouType. The table follows diff and box kind, and some
				// cases add a threshold roll. A diff outside 1 to 5, or an unmatched box kind,
				// leaves dropTableId at 0. Case 3 blond uses Random(10) with no bonus: results 3
				// and above give table 1, and lower results give table 0.
				switch(diff) {
				case 1:
					if(boxKind == DENDOU_BOX_KIND_BLOND) {
						dropTableId = 0;
					}else if(boxKind == DENDOU_BOX_KIND_SILVER) {
						dropTableId = 1;
					}else if(boxKind == DENDOU_BOX_KIND_GOLD) {
						dropTableId = 2;
					}
					break;
				case 2:
					if(boxKind == DENDOU_BOX_KIND_BLOND) {
						dropTableId = 0;
					}else if(boxKind == DENDOU_BOX_KIND_SILVER) {
						if(main.AppData.Random(100) >= 30 + bonusCalc) {
							dropTableId = 1;
						}
						else {
							dropTableId = 2;
						}
					}else if(boxKind == DENDOU_BOX_KIND_GOLD) {
						dropTableId = 3;
					}
					break;
				case 3:
					if(boxKind == DENDOU_BOX_KIND_BLOND) {
						if(main.AppData.Random(10) >= 3) {
							dropTableId = 1;
						}
						else {
							dropTableId = 0;
						}
					}else if(boxKind == DENDOU_BOX_KIND_SILVER) {
						dropTableId = 2;
					}else if(boxKind == DENDOU_BOX_KIND_GOLD) {
						if(main.AppData.Random(100) >= 30 + bonusCalc) {
							dropTableId = 3;
						}
						else {
							dropTableId = 4;
						}
					}
					break;
				case 4:
					if(boxKind == DENDOU_BOX_KIND_BLOND) {
						if(main.AppData.Random(100) >= 40 + bonusCalc) {
							dropTableId = 1;
						}
						else {
							dropTableId = 2;
						}
					}else if(boxKind == DENDOU_BOX_KIND_SILVER) {
						if(main.AppData.Random(100) >= 10 + bonusCalc) {
							dropTableId = 3;
						}
						else {
							dropTableId = 4;
						}
					}else if(boxKind == DENDOU_BOX_KIND_GOLD) {
						if(main.AppData.Random(100) >= 10 + bonusCalc) {
							dropTableId = 5;
						}
						else {
							dropTableId = 6;
						}
					}
					break;
				case 5:
					if(boxKind == DENDOU_BOX_KIND_BLOND) {
						if(main.AppData.Random(100) >= 20 + bonusCalc) {
							dropTableId = 2;
						}
						else {
							dropTableId = 3;
						}
					}else if(boxKind == DENDOU_BOX_KIND_SILVER) {
						if(main.AppData.Random(100) >= 10 + bonusCalc) {
							dropTableId = 4;
						}
						else {
							dropTableId = 5;
						}
					}else if(boxKind == DENDOU_BOX_KIND_GOLD) {
						if(main.AppData.Random(100) >= 3 + bonusCalc) {
							dropTableId = 6;
						}
						else {
							dropTableId = 7;
						}
					}
					break;
				}
			}


			// rand runs from 1 to 1000 if Random(1000) returns 0 to 999. The bands are cumulative:
			// 1 gives slot 7, 2 to 4 slot 6, 5 to 9 slot 5, 10 to 19 slot 4, 20 to 49 slot 3, 50
			// to 199 slot 2, 200 to 429 slot 1 and 430 to 1000 slot 0. For example, rand 150 gives
			// dropTable[2].
			int rand = main.AppData.Random(1000) + 1;
			int[] dropTable = null;
			// dropTableId is always 0 to 7 at this point, because every branch above assigns only
			// those values. So one case always matches and dropTable is never left null.
			switch(dropTableId) {
			case ID_ITEM_TABLE_1:
				dropTable = DROP_ITEM_TABLE_1;
				break;
			case ID_ITEM_TABLE_2:
				dropTable = DROP_ITEM_TABLE_2;
				break;
			case ID_ITEM_TABLE_3:
				dropTable = DROP_ITEM_TABLE_3;
				break;
			case ID_ITEM_TABLE_4:
				dropTable = DROP_ITEM_TABLE_4;
				break;
			case ID_ITEM_TABLE_5:
				dropTable = DROP_ITEM_TABLE_5;
				break;
			case ID_ITEM_TABLE_6:
				dropTable = DROP_ITEM_TABLE_6;
				break;
			case ID_ITEM_TABLE_7:
				dropTable = DROP_ITEM_TABLE_7;
				break;
			case ID_ITEM_TABLE_8:
				dropTable = DROP_ITEM_TABLE_8;
				break;
			}

			if(rand <= 1) {
				retId = dropTable[7];
			}else if(rand <= 4) {
				retId = dropTable[6];
			}else if(rand <= 9) {
				retId = dropTable[5];
			}else if(rand <= 19) {
				retId = dropTable[4];
			}else if(rand <= 49) {
				retId = dropTable[3];
			}else if(rand <= 199) {
				retId = dropTable[2];
			}else if(rand <= 429) {
				retId = dropTable[1];
			}else if(rand <= 1000) {
				retId = dropTable[0];
			}


			// When nowDendouType_ is 1, 2 or 3, the base choice is thrown away and the same rand
			// is matched against wider bands. Under type 1, rand 150 falls in 99 to 398 and gives
			// dropTable[2], and rand 900 gives dropTable[0].
			if(form.MakingForm.nowDendouType_ == 1) {
				if(rand <= 2) {
					retId = dropTable[7];
				}else if(rand <= 8) {
					retId = dropTable[6];
				}else if(rand <= 18) {
					retId = dropTable[5];
				}else if(rand <= 38) {
					retId = dropTable[4];
				}else if(rand <= 98) {
					retId = dropTable[3];
				}else if(rand <= 398) {
					retId = dropTable[2];
				}else if(rand <= 858) {
					retId = dropTable[1];
				}else if(rand <= 1000) {
					retId = dropTable[0];
				}

			}else if(form.MakingForm.nowDendouType_ == 2) {
				// Under type 2 the band for slot 1 runs from 598 to 1287. So every rand above 597
				// gives dropTable[1], and the last branch is not reached for rand in 1 to 1000.
				if(rand <= 3) {
					retId = dropTable[7];
				}else if(rand <= 12) {
					retId = dropTable[6];
				}else if(rand <= 27) {
					retId = dropTable[5];
				}else if(rand <= 57) {
					retId = dropTable[4];
				}else if(rand <= 147) {
					retId = dropTable[3];
				}else if(rand <= 597) {
					retId = dropTable[2];
				}else if(rand <= 1287) {
					retId = dropTable[1];
				}else if(rand <= 1000) {
					retId = dropTable[0];
				}
			}else if(form.MakingForm.nowDendouType_ == 3) {
				// Under type 3 the band for slot 2 runs from 246 to 995, and every rand from 996
				// to 1000 gives dropTable[1].
				if(rand <= 5) {
					retId = dropTable[7];
				}else if(rand <= 20) {
					retId = dropTable[6];
				}else if(rand <= 45) {
					retId = dropTable[5];
				}else if(rand <= 95) {
					retId = dropTable[4];
				}else if(rand <= 245) {
					retId = dropTable[3];
				}else if(rand <= 995) {
					retId = dropTable[2];
				}else if(rand <= 2145) {
					retId = dropTable[1];
				}else if(rand <= 1000) {
					retId = dropTable[0];
				}
			}


			return retId;
		}

		/// <summary>
		/// Picks feature_ at random from a list set by diff_. A value listed twice has twice the
		/// odds. If diff_ is not 1 to 5, feature_ keeps its current value, which is -1 after Init.
		/// </summary>
		public void DecideFeature() {
			// Random(8) results 0 and 1 both give FEATURE_3, so it gets 2 chances in 8 and each
			// other feature gets 1.
			if(diff_ == 1) {
				switch(main.AppData.Random(8)) {
				case 0:
				case 1:
					feature_ = FEATURE_3;
					break;
				case 2:
					feature_ = FEATURE_11;
					break;
				case 3:
					feature_ = FEATURE_10;
					break;
				case 4:
					feature_ = FEATURE_24;
					break;
				case 5:
					feature_ = FEATURE_12;
					break;
				case 6:
					feature_ = FEATURE_19;
					break;
				case 7:
					feature_ = FEATURE_21;
					break;
				}
			}else if(diff_ == 2) {
				switch(main.AppData.Random(8)) {
				case 0:
					feature_ = FEATURE_3;
					break;
				case 1:
					feature_ = FEATURE_4;
					break;
				case 2:
					feature_ = FEATURE_23;
					break;
				case 3:
					feature_ = FEATURE_18;
					break;
				case 4:
					feature_ = FEATURE_27;
					break;
				case 5:
					feature_ = FEATURE_25;
					break;
				case 6:
					feature_ = FEATURE_8;
					break;
				case 7:
					feature_ = FEATURE_13;
					break;
				}
			}else if(diff_ == 3) {
				switch(main.AppData.Random(7)) {
				case 0:
				case 1:
					feature_ = FEATURE_4;
					break;
				case 2:
					feature_ = FEATURE_5;
					break;
				case 3:
					feature_ = FEATURE_20;
					break;
				case 4:
					feature_ = FEATURE_26;
					break;
				case 5:
					feature_ = FEATURE_9;
					break;
				case 6:
					feature_ = FEATURE_28;
					break;
				}
			}else if(diff_ == 4) {
				// Only Random(8) is drawn here, so the result decides among cases 0 to 7, with
				// FEATURE_5 on 0 and 1.
				switch(main.AppData.Random(8)) {
				case 0:
				case 1:
					feature_ = FEATURE_5;
					break;
				case 2:
					feature_ = FEATURE_14;
					break;
				case 3:
					feature_ = FEATURE_7;
					break;
				case 4:
					feature_ = FEATURE_17;
					break;
				case 5:
					feature_ = FEATURE_16;
					break;
				case 6:
					feature_ = FEATURE_22;
					break;
				case 7:
					feature_ = FEATURE_15;
					break;
				case 8:
					feature_ = FEATURE_20;
					break;
				case 9:
					feature_ = FEATURE_26;
					break;
				case 10:
					feature_ = FEATURE_9;
					break;
				case 11:
					feature_ = FEATURE_28;
					break;
					
				}
			}else if(diff_ == 5) {
				// Over 17 results, FEATURE_5 and each of FEATURE_14, 7, 17, 16, 22 and 15 appear
				// twice. FEATURE_6, FEATURE_1 and FEATURE_2 appear once each.
				switch(main.AppData.Random(17)) {
				case 0:
				case 1:
					feature_ = FEATURE_5;
					break;
				case 2:
					feature_ = FEATURE_6;
					break;
				case 3:
					feature_ = FEATURE_1;
					break;
				case 4:
					feature_ = FEATURE_2;
					break;
				case 5:
					feature_ = FEATURE_14;
					break;
				case 6:
					feature_ = FEATURE_7;
					break;
				case 7:
					feature_ = FEATURE_17;
					break;
				case 8:
					feature_ = FEATURE_16;
					break;
				case 9:
					feature_ = FEATURE_22;
					break;
				case 10:
					feature_ = FEATURE_15;
					break;
				case 11:
					feature_ = FEATURE_14;
					break;
				case 12:
					feature_ = FEATURE_7;
					break;
				case 13:
					feature_ = FEATURE_17;
					break;
				case 14:
					feature_ = FEATURE_16;
					break;
				case 15:
					feature_ = FEATURE_22;
					break;
				case 16:
					feature_ = FEATURE_15;
					break;
				}
			}

			// This runs after the random pick, so the special-medal id always ends with FEATURE_29
			// whatever diff_ is. A random value is still drawn first when diff_ is 1 to 5.
			if(id_ == DENDOU_ID_TILL_MEDAL_SPECIAL) {
				feature_ = FEATURE_29;
			}
		}


		/// <summary>
		/// Layout: id_, then endTerm_ as a long, then judgeAmount_, diff_, needMakeP_ and feature_
		/// as single signed bytes. Values outside -128 to 127 are cut to their low byte by the
		/// sbyte casts, and -1 sentinels fit. name_ is not written.
		/// </summary>
		public void Serialize(OutputStream os) {
			StreamUtil.WriteByte(os, (sbyte)id_);
			StreamUtil.WriteLong(os, endTerm_);
			StreamUtil.WriteByte(os, (sbyte)judgeAmount_);
			StreamUtil.WriteByte(os, (sbyte)diff_);
			StreamUtil.WriteByte(os, (sbyte)needMakeP_);
			StreamUtil.WriteByte(os, (sbyte)feature_);
		}

		/// <summary>
		/// Must read in exactly the order Serialize writes. DecideFeature is not called, so the
		/// stored feature_ comes back instead of a new random pick. name_ keeps whatever value it
		/// already had.
		/// </summary>
		public void Deserialize(InputStream _is) {
			id_ = StreamUtil.ReadByte(_is);
			endTerm_ = StreamUtil.ReadLong(_is);
			judgeAmount_ = StreamUtil.ReadByte(_is);
			diff_ = StreamUtil.ReadByte(_is);
			needMakeP_ = StreamUtil.ReadByte(_is);
			feature_ = StreamUtil.ReadByte(_is);
		}

		/// <summary>
		/// True only for ids DENDOU_ID_ITEMRANK_1 and DENDOU_ID_ITEMRANK_2 (4 and 5).
		/// </summary>
		public bool CheckOnlyOnce() {
			bool flag = false;
			if(id_ == DENDOU_ID_ITEMRANK_1 || DENDOU_ID_ITEMRANK_2 == id_) {
				flag = true;
			}
			return flag;
		}

		/// <summary>
		/// True only for id DENDOU_ID_TILL_GET_1 (6). Ids 4 and 5 return false here, so the two
		/// checks never both hold for the same record.
		/// </summary>
		public bool CheckOnlyOnceTillGet() {
			bool flag = false;
			if(id_ == DENDOU_ID_TILL_GET_1) {
				flag = true;
			}
			return flag;
		}
	}
}
