/*
 * Builds customers from fixed tables indexed by id 1 to 96. Init looks up a name, money, a
 * liked-sweets profile, a preference kind, a randomized purchase limit and minimum, and then rolls
 * a random type. Static lookups map an id to a caption, charm and word-of-mouth gains, a purchase
 * cost and three held-item slots. For any other id they return zero, an empty string or -1 slots.
 * GetNowDropItem rolls a three-tier item drop, using miss counters kept on the game form. Several
 * statics are scratch buffers that each call overwrites and returns, so callers should read or
 * copy a result before the next call.
 */
using System;

namespace data
{
	/// <summary>
	/// One customer instance holds its own id, name, money, type, purchase limits and a private
	/// Sweets copy of its liked profile. Everything else in the class is static data or scratch
	/// state shared by all instances. The static tables are switch statements keyed by id. In most
	/// of them ids 1, 2 and 3 appear near the end rather than in numeric order, grouped with the
	/// 81–88 and 89–96 blocks that they share places and damage tiers with.
	/// </summary>
	public class MoveSalesCustomer
	{
		/// <summary>
		/// All setup goes through Init, so calling Init later on an existing object rebuilds it for
		/// a different id, including a fresh random type and fresh random limits.
		/// </summary>
		public MoveSalesCustomer(int id)
		{
			this.Init(id);
		}

		/// <summary>
		/// Picks type_ in two stages: a raw roll over all types, then a thinning pass that can
		/// replace some types with a reroll. Types 5, 8, 11 and 13 are thinned with one threshold,
		/// and 12, 16 and 17 with a lower one. A thinned type is not set back to itself. It is
		/// replaced by one of six fixed types, so those six become more common than a flat roll
		/// would make them.
		/// </summary>
		public void InitType()
		{
			// TYPE_ALL is 18, so if Random(n) returns 0 through n-1 this covers every TYPE_
			// constant from TYPE_NORMAL (0) to TYPE_SOLEMN (17) with equal weight before thinning.
			this.type_ = main.AppData.Random(18);
			bool needReroll = false;
			// Thinning sets type_ to 0 before the flag is used. Because the later checks compare
			// type_ against other values, a type that has just been thinned cannot match them. At
			// most one of the seven blocks fires for a given roll.
			bool isType5 = this.type_ == 5;
			if (isType5)
			{
				// If Random(5) yields 0 to 4, the test Random(5) <= 3 passes for four of five
				// outcomes. A raw roll of 5 then survives only one time in five.
				bool thinOut = main.AppData.Random(5) <= 3;
				if (thinOut)
				{
					this.type_ = 0;
					needReroll = true;
				}
			}
			// Same thinning as type 5, with the same four-in-five chance of removal, if Random(5)
			// yields 0 to 4.
			bool isType8 = this.type_ == 8;
			if (isType8)
			{
				bool thinOut = main.AppData.Random(5) <= 3;
				if (thinOut)
				{
					this.type_ = 0;
					needReroll = true;
				}
			}
			// Type 13 uses the stronger thinning threshold, like 5, 8 and 11.
			bool isType13 = this.type_ == 13;
			if (isType13)
			{
				bool thinOut = main.AppData.Random(5) <= 3;
				if (thinOut)
				{
					this.type_ = 0;
					needReroll = true;
				}
			}
			// Type 11 is the last type thinned with the <= 3 test. The three blocks after it use
			// <= 2.
			bool isType11 = this.type_ == 11;
			if (isType11)
			{
				bool thinOut = main.AppData.Random(5) <= 3;
				if (thinOut)
				{
					this.type_ = 0;
					needReroll = true;
				}
			}
			// From here the test is Random(5) <= 2. If Random(5) yields 0 to 4, that removes three
			// of five raw rolls of 12, 16 or 17, so these keep two in five instead of one in five.
			bool isType12 = this.type_ == 12;
			if (isType12)
			{
				bool thinOut = main.AppData.Random(5) <= 2;
				if (thinOut)
				{
					this.type_ = 0;
					needReroll = true;
				}
			}
			// Type 16 is thinned with the same three-in-five chance as type 12.
			bool isType16 = this.type_ == 16;
			if (isType16)
			{
				bool thinOut = main.AppData.Random(5) <= 2;
				if (thinOut)
				{
					this.type_ = 0;
					needReroll = true;
				}
			}
			// Type 17 is the last candidate. After this block needReroll is true only if exactly
			// one of the seven checks fired.
			bool isType17 = this.type_ == 17;
			if (isType17)
			{
				bool thinOut = main.AppData.Random(5) <= 2;
				if (thinOut)
				{
					this.type_ = 0;
					needReroll = true;
				}
			}
			// The reroll replaces the temporary 0 set by thinning. A thinned customer therefore
			// never ends up TYPE_NORMAL from this path, only from a raw roll of 0.
			bool doReroll = needReroll;
			if (doReroll)
			{
				// Six cases for Random(6). If Random(6) returns 0 to 5, every thinned roll lands
				// on exactly one of types 12, 3, 4, 6, 14 or 9. If it could return anything else,
				// type_ would stay 0.
				int rerollPick = main.AppData.Random(6);
				switch (rerollPick)
				{
				case 0:
					// Type 12 can be thinned and then rerolled straight back to 12. For example, a
					// raw 12 that fails the <= 2 test, followed by a reroll of 0, still yields 12.
					this.type_ = 12;
					break;
				case 1:
					this.type_ = 3;
					break;
				case 2:
					this.type_ = 4;
					break;
				case 3:
					this.type_ = 6;
					break;
				case 4:
					this.type_ = 14;
					break;
				case 5:
					this.type_ = 9;
					break;
				}
				needReroll = false;
			}
		}

		/// <summary>
		/// Maps a type value to its display prefix. The switch covers 0 to 17, matching the TYPE_
		/// constants, and any other value gives an empty string.
		/// </summary>
		public static string GetTypeName(int type)
		{
			string result = string.Empty;
			switch (type)
			{
			// TYPE_NORMAL deliberately yields an empty prefix, so a normal customer is shown with
			// no adjective in front of the name.
			case 0:
				result = string.Empty;
				break;
			case 1:
				result = "金持ち";
				break;
			case 2:
				result = "貧乏";
				break;
			case 3:
				result = "元気な";
				break;
			case 4:
				result = "笑顔の";
				break;
			case 5:
				result = "珍しい";
				break;
			case 6:
				result = "爽やか";
				break;
			case 7:
				result = "有名な";
				break;
			case 8:
				result = "面倒な";
				break;
			case 9:
				result = "腹ペコ";
				break;
			case 10:
				result = "物好き";
				break;
			case 11:
				result = "伝説の";
				break;
			case 12:
				result = "怪しい";
				break;
			case 13:
				result = "ｶﾘｽﾏ";
				break;
			case 14:
				result = "地味な";
				break;
			case 15:
				result = "高圧的";
				break;
			case 16:
				result = "放浪";
				break;
			case 17:
				result = "厳かな";
				break;
			}
			return result;
		}

		/// <summary>
		/// Fills every per-instance field from the static tables, in this order: id, name, money,
		/// liked sweets, preference kind, buy limit, minimum amount, then type. Each lookup depends
		/// only on the id, except the random parts of GetBuyLimit, GetBuyMinAmount and InitType, so
		/// two customers with the same id share fixed values but can differ in those.
		/// </summary>
		public void Init(int id)
		{
			// id_ is stored first because GetNowDropItem later reads this.id_ to choose the item
			// table. Init must run before drops are rolled.
			this.id_ = id;
			// GetName returns an empty string for ids outside 1 to 96, so an out-of-range id gives
			// a blank name rather than an error.
			this.name_ = MoveSalesCustomer.GetName(id);
			// Money is a fixed per-id amount with no random part. For example, id 4 always gets
			// 1000 and id 94 always gets 55000.
			this.money_ = MoveSalesCustomer.GetMoney(id);
			// GetLikeSweets returns a shared static Sweets object that the next lookup overwrites.
			// Init passes its own likeSweets_ to CopySweets instead of keeping the returned
			// reference, so each customer keeps an independent profile.
			MoveSalesCustomer.GetLikeSweets(id).CopySweets(this.likeSweets_);
			// This is assigned after the copy, so the value from GetCharaLikeType is the one left
			// in likeSweets_.okashiKind_, whatever CopySweets wrote there. Swapping these two
			// lines could let the copy replace it.
			this.likeSweets_.okashiKind_ = MoveSalesCustomer.GetCharaLikeType(this.id_);
			// The limit is randomized on each Init. For example, id 4 gives 30 / 3 = 10 plus a
			// random extra, so two customers with id 4 may get different limits.
			this.buyLimit_ = MoveSalesCustomer.GetBuyLimit(id, 0);
			// The result is independent of the id here: Random(2) + 1 gives 1 or 2 if Random(2)
			// yields 0 or 1.
			this.buyMinAmount_ = MoveSalesCustomer.GetBuyMinAmount(id, 0);
			// The type is rolled last and does not feed back into any value computed above in this
			// method.
			this.InitType();
		}

		/// <summary>
		/// Returns the Japanese display name for ids 1 to 96. Any other id, including 0 and 97
		/// (ID_MOVE_CHARACTER_ALL), falls through to an empty string.
		/// </summary>
		public static string GetName(int id)
		{
			string result = string.Empty;
			switch (id)
			{
			case 1:
				result = "石油王";
				break;
			case 2:
				result = "宇宙飛行士";
				break;
			case 3:
				result = "ﾚｱﾒﾀﾙ発掘員";
				break;
			case 4:
				result = "ｻﾗﾘｰﾏﾝ";
				break;
			case 5:
				result = "園児";
				break;
			case 6:
				result = "はがき職人";
				break;
			case 7:
				result = "お笑い芸人";
				break;
			case 8:
				result = "小説家";
				break;
			case 9:
				result = "主婦";
				break;
			case 10:
				result = "散歩マスター";
				break;
			case 11:
				result = "棋士";
				break;
			case 12:
				result = "老人会長";
				break;
			case 13:
				result = "新婚さん";
				break;
			case 14:
				result = "保育士";
				break;
			case 15:
				result = "女優";
				break;
			case 16:
				result = "老夫婦";
				break;
			case 17:
				result = "作家";
				break;
			case 18:
				result = "新聞記者";
				break;
			case 19:
				result = "料理人";
				break;
			case 20:
				result = "校長先生";
				break;
			case 21:
				result = "教頭先生";
				break;
			case 22:
				result = "教師";
				break;
			case 23:
				result = "小学生";
				break;
			case 24:
				result = "PTA会長";
				break;
			case 25:
				result = "保健の先生";
				break;
			case 26:
				result = "書道の先生";
				break;
			case 27:
				result = "掃除担当";
				break;
			case 28:
				result = "魚屋";
				break;
			case 29:
				result = "八百屋";
				break;
			case 30:
				result = "肉屋";
				break;
			case 31:
				result = "町内会長";
				break;
			case 32:
				result = "豆腐屋";
				break;
			case 33:
				result = "ソムリエ";
				break;
			case 34:
				result = "ﾗｰﾒﾝ職人";
				break;
			case 35:
				result = "お花屋";
				break;
			case 36:
				result = "温泉女将";
				break;
			case 37:
				result = "ｸﾗｽのﾏﾄﾞﾝﾅ";
				break;
			case 38:
				result = "番長";
				break;
			case 39:
				result = "ｷﾞｬﾝﾌﾞﾗｰ";
				break;
			case 40:
				result = "ﾌﾟﾛｹﾞｰﾏｰ";
				break;
			case 41:
				result = "連射名人";
				break;
			case 42:
				result = "ｹﾞｰｾﾝのぬし";
				break;
			case 43:
				result = "ﾒﾀﾞﾙｹﾞｰﾏｰ";
				break;
			case 44:
				result = "ｸﾚｰﾝｹﾞｰﾏｰ";
				break;
			case 45:
				result = "大学生";
				break;
			case 46:
				result = "社長";
				break;
			case 47:
				result = "部長";
				break;
			case 48:
				result = "課長";
				break;
			case 49:
				result = "ＯＬ";
				break;
			case 50:
				result = "ﾃﾞｻﾞｲﾅｰ";
				break;
			case 51:
				result = "ﾌﾟﾛｸﾞﾗﾏ";
				break;
			case 52:
				result = "ｱﾅｳﾝｻｰ";
				break;
			case 53:
				result = "ﾌﾟﾛﾃﾞﾕｰｻｰ";
				break;
			case 54:
				result = "投資家";
				break;
			case 55:
				result = "大学院生";
				break;
			case 56:
				result = "非常勤講師";
				break;
			case 57:
				result = "助手";
				break;
			case 58:
				result = "教授";
				break;
			case 59:
				result = "理事長";
				break;
			case 60:
				result = "事務員";
				break;
			case 61:
				result = "研究者";
				break;
			case 62:
				result = "博士";
				break;
			case 63:
				result = "ﾀﾚﾝﾄ";
				break;
			case 64:
				result = "ｶﾘｽﾏﾓﾃﾞﾙ";
				break;
			case 65:
				result = "声優";
				break;
			case 66:
				result = "まんが家";
				break;
			case 67:
				result = "ｶﾒﾗﾏﾝ";
				break;
			case 68:
				result = "徹夜ｸﾞﾙｰﾌﾟ";
				break;
			case 69:
				result = "ｲﾍﾞﾝﾄｽﾀｯﾌ";
				break;
			case 70:
				result = "成金";
				break;
			case 71:
				result = "ｲﾍﾞﾝﾄﾏｽﾀｰ";
				break;
			case 72:
				result = "ｾﾚﾌﾞﾏﾀﾞﾑ";
				break;
			case 73:
				result = "ﾄｯﾌﾟｱｲﾄﾞﾙ";
				break;
			case 74:
				result = "映画監督";
				break;
			case 75:
				result = "野球選手";
				break;
			case 76:
				result = "ｻｯｶｰ選手";
				break;
			case 77:
				result = "医師";
				break;
			case 78:
				result = "貴族";
				break;
			case 79:
				result = "政治家";
				break;
			case 80:
				result = "財閥王";
				break;
			case 81:
				result = "霊媒師";
				break;
			case 82:
				result = "手品師";
				break;
			case 83:
				result = "名探偵";
				break;
			case 84:
				result = "猛獣使い";
				break;
			case 85:
				result = "三ツ星ｼｪﾌ";
				break;
			case 86:
				result = "スパイ";
				break;
			case 87:
				result = "冒険家";
				break;
			case 88:
				result = "輸入雑貨王";
				break;
			case 89:
				result = "ﾏﾀﾞｺ星人";
				break;
			case 90:
				result = "ﾄﾞｰﾅｯﾁ";
				break;
			case 91:
				result = "ｽﾍﾟｰｽｶｲﾛくんX";
				break;
			case 92:
				result = "ｺｽﾓｿﾌ子姫Z";
				break;
			case 93:
				result = "ﾒﾀﾎﾞｯｸ";
				break;
			case 94:
				result = "ｶｰﾈﾓｯﾁ星人";
				break;
			case 95:
				result = "銀河ｹｰｷ協会";
				break;
			case 96:
				result = "ﾕﾆﾊﾞｰ猿";
				break;
			}
			return result;
		}

		/// <summary>
		/// Computes a randomized purchase limit. It takes a base from the switch, divides it by 3,
		/// then adds a random amount of up to half the divided value. Ids without a case start from
		/// 0.
		/// </summary>
		public static int GetBuyLimit(int id, int boost)
		{
			// Ids with no case, such as 0, keep 0. The method then reduces to 0 + Random(1).
			int num = 0;
			switch (id)
			{
			case 4:
				num = 30;
				break;
			case 5:
				num = 15;
				break;
			case 6:
				num = 20;
				break;
			case 7:
				num = 30;
				break;
			case 8:
				num = 25;
				break;
			case 9:
				num = 25;
				break;
			case 10:
				num = 50;
				break;
			case 11:
				num = 30;
				break;
			case 12:
				num = 50;
				break;
			case 13:
				num = 35;
				break;
			case 14:
				num = 35;
				break;
			case 15:
				num = 30;
				break;
			case 16:
				num = 30;
				break;
			case 17:
				num = 25;
				break;
			case 18:
				num = 30;
				break;
			case 19:
				num = 22;
				break;
			case 20:
				num = 60;
				break;
			case 21:
				num = 32;
				break;
			case 22:
				num = 65;
				break;
			case 23:
				num = 25;
				break;
			case 24:
				num = 40;
				break;
			case 25:
				num = 45;
				break;
			case 26:
				num = 35;
				break;
			case 27:
				num = 30;
				break;
			case 28:
				num = 30;
				break;
			case 29:
				num = 23;
				break;
			case 30:
				num = 40;
				break;
			case 31:
				num = 70;
				break;
			case 32:
				num = 39;
				break;
			case 33:
				num = 24;
				break;
			case 34:
				num = 29;
				break;
			case 35:
				num = 35;
				break;
			case 36:
				num = 39;
				break;
			case 37:
				num = 30;
				break;
			case 38:
				num = 30;
				break;
			case 39:
				num = 30;
				break;
			case 40:
				num = 40;
				break;
			case 41:
				num = 40;
				break;
			case 42:
				num = 70;
				break;
			case 43:
				num = 30;
				break;
			case 44:
				num = 40;
				break;
			case 45:
				num = 30;
				break;
			case 46:
				num = 80;
				break;
			case 47:
				num = 40;
				break;
			case 48:
				num = 40;
				break;
			case 49:
				num = 30;
				break;
			case 50:
				num = 30;
				break;
			case 51:
				num = 38;
				break;
			case 52:
				num = 35;
				break;
			case 53:
				num = 30;
				break;
			case 54:
				num = 40;
				break;
			case 55:
				num = 40;
				break;
			case 56:
				num = 40;
				break;
			case 57:
				num = 30;
				break;
			case 58:
				num = 30;
				break;
			case 59:
				num = 90;
				break;
			case 60:
				num = 40;
				break;
			case 61:
				num = 30;
				break;
			case 62:
				num = 30;
				break;
			case 63:
				num = 50;
				break;
			case 64:
				num = 70;
				break;
			case 65:
				num = 60;
				break;
			case 66:
				num = 45;
				break;
			case 67:
				num = 50;
				break;
			case 68:
				num = 50;
				break;
			case 69:
				num = 40;
				break;
			case 70:
				num = 70;
				break;
			case 71:
				num = 80;
				break;
			case 72:
				num = 90;
				break;
			case 73:
				num = 120;
				break;
			case 74:
				num = 105;
				break;
			case 75:
				num = 80;
				break;
			case 76:
				num = 70;
				break;
			case 77:
				num = 100;
				break;
			case 78:
				num = 100;
				break;
			case 79:
				num = 80;
				break;
			case 80:
				num = 200;
				break;
			// Ids 1 and 3 sit with the 81–88 block and id 2 with 89–96. The order of cases does
			// not change the result. It mirrors the groups that GetBuyDamage scales together.
			case 1:
				num = 220;
				break;
			case 3:
				num = 170;
				break;
			case 81:
				num = 110;
				break;
			case 82:
				num = 110;
				break;
			case 83:
				num = 110;
				break;
			case 84:
				num = 150;
				break;
			case 85:
				num = 120;
				break;
			case 86:
				num = 200;
				break;
			case 87:
				num = 110;
				break;
			case 88:
				num = 160;
				break;
			case 2:
				num = 120;
				break;
			case 89:
				num = 140;
				break;
			case 90:
				num = 150;
				break;
			case 91:
				num = 255;
				break;
			case 92:
				num = 255;
				break;
			case 93:
				num = 150;
				break;
			case 94:
				num = 180;
				break;
			case 95:
				num = 190;
				break;
			case 96:
				num = 200;
				break;
			}
			// Integer division truncates. For example, id 19 (base 22) gives 7, and id 80 (base
			// 200) gives 66.
			num /= 3;
			// The random upper bound is num / 2 + 1. If Random(n) returns 0 through n-1, id 4
			// gives 10 + Random(6), which is 10 to 15. Id 80 gives 66 + Random(34), which is 66 to
			// 99. Id 91 gives 85 + Random(43), which is 85 to 127.
			num += main.AppData.Random(num / 2 + 1);
			return num;
		}

		/// <summary>
		/// Returns a per-call random minimum purchase amount. Nothing in the body reads id or
		/// boost.
		/// </summary>
		public static int GetBuyMinAmount(int id, int boost)
		{
			// If Random(2) yields 0 or 1, the result is 1 or 2. It can never be zero, so a
			// customer always has a positive minimum.
			int result = main.AppData.Random(2) + 1;
			return result;
		}

		/// <summary>
		/// Looks up a per-id gain, halves it with integer division, and floors it at 1. Every id,
		/// including ones with no case, therefore yields at least 1.
		/// </summary>
		public static int GetUpKutikomi(int id)
		{
			int num = 0;
			switch (id)
			{
			case 4:
				num = 2;
				break;
			case 5:
				num = 1;
				break;
			case 6:
				num = 4;
				break;
			case 7:
				num = 8;
				break;
			case 8:
				num = 3;
				break;
			case 9:
				num = 2;
				break;
			case 10:
				num = 25;
				break;
			case 11:
				num = 5;
				break;
			case 12:
				num = 30;
				break;
			case 13:
				num = 5;
				break;
			case 14:
				num = 2;
				break;
			case 15:
				num = 30;
				break;
			case 16:
				num = 3;
				break;
			case 17:
				num = 6;
				break;
			case 18:
				num = 15;
				break;
			case 19:
				num = 3;
				break;
			case 20:
				num = 40;
				break;
			case 21:
				num = 20;
				break;
			case 22:
				num = 15;
				break;
			case 23:
				num = 2;
				break;
			case 24:
				num = 40;
				break;
			case 25:
				num = 5;
				break;
			case 26:
				num = 6;
				break;
			case 27:
				num = 3;
				break;
			case 28:
				num = 5;
				break;
			case 29:
				num = 8;
				break;
			case 30:
				num = 10;
				break;
			case 31:
				num = 50;
				break;
			case 32:
				num = 5;
				break;
			case 33:
				num = 9;
				break;
			case 34:
				num = 8;
				break;
			case 35:
				num = 3;
				break;
			case 36:
				num = 17;
				break;
			case 37:
				num = 9;
				break;
			case 38:
				num = 8;
				break;
			case 39:
				num = 15;
				break;
			case 40:
				num = 18;
				break;
			case 41:
				num = 22;
				break;
			case 42:
				num = 65;
				break;
			case 43:
				num = 6;
				break;
			case 44:
				num = 5;
				break;
			case 45:
				num = 10;
				break;
			case 46:
				num = 80;
				break;
			case 47:
				num = 30;
				break;
			case 48:
				num = 25;
				break;
			case 49:
				num = 13;
				break;
			case 50:
				num = 8;
				break;
			case 51:
				num = 7;
				break;
			case 52:
				num = 9;
				break;
			case 53:
				num = 12;
				break;
			case 54:
				num = 2;
				break;
			case 55:
				num = 22;
				break;
			case 56:
				num = 1;
				break;
			case 57:
				num = 14;
				break;
			case 58:
				num = 50;
				break;
			case 59:
				num = 90;
				break;
			case 60:
				num = 9;
				break;
			case 61:
				num = 8;
				break;
			case 62:
				num = 26;
				break;
			case 63:
				num = 25;
				break;
			case 64:
				num = 60;
				break;
			case 65:
				num = 20;
				break;
			case 66:
				num = 17;
				break;
			case 67:
				num = 9;
				break;
			case 68:
				num = 10;
				break;
			case 69:
				num = 13;
				break;
			case 70:
				num = 25;
				break;
			case 71:
				num = 100;
				break;
			case 72:
				num = 18;
				break;
			case 73:
				num = 100;
				break;
			case 74:
				num = 28;
				break;
			case 75:
				num = 31;
				break;
			case 76:
				num = 33;
				break;
			case 77:
				num = 14;
				break;
			case 78:
				num = 21;
				break;
			case 79:
				num = 5;
				break;
			case 80:
				num = 120;
				break;
			case 1:
				num = 130;
				break;
			case 3:
				num = 30;
				break;
			case 81:
				num = 1;
				break;
			case 82:
				num = 26;
				break;
			case 83:
				num = 19;
				break;
			case 84:
				num = 8;
				break;
			case 85:
				num = 38;
				break;
			case 86:
				num = 50;
				break;
			case 87:
				num = 16;
				break;
			case 88:
				num = 22;
				break;
			case 2:
				num = 10;
				break;
			case 89:
				num = 5;
				break;
			case 90:
				num = 5;
				break;
			case 91:
				num = 200;
				break;
			case 92:
				num = 200;
				break;
			case 93:
				num = 10;
				break;
			case 94:
				num = 20;
				break;
			case 95:
				num = 45;
				break;
			case 96:
				num = 30;
				break;
			}
			// Halving truncates: id 7 (8) gives 4, id 4 (2) gives 1, and id 5 (1) gives 0, which
			// the floor below then raises.
			num /= 2;
			// This floor also covers ids with no case. They start at 0, halve to 0, and come back
			// as 1. For example, id 5 and id 0 both return 1.
			bool belowOne = num <= 0;
			if (belowOne)
			{
				num = 1;
			}
			return num;
		}

		/// <summary>
		/// Returns a fixed charm gain for ids 1 to 96, with no randomness and no halving, unlike
		/// GetUpKutikomi. The largest shown value is 25 (id 92).
		/// </summary>
		public static int GetUpCharm(int id)
		{
			// Unlike the other gain lookups, there is no floor here, so an id without a case
			// returns 0.
			int result = 0;
			switch (id)
			{
			case 4:
				result = 2;
				break;
			case 5:
				result = 1;
				break;
			case 6:
				result = 2;
				break;
			case 7:
				result = 3;
				break;
			case 8:
				result = 1;
				break;
			case 9:
				result = 2;
				break;
			case 10:
				result = 4;
				break;
			case 11:
				result = 1;
				break;
			case 12:
				result = 5;
				break;
			case 13:
				result = 1;
				break;
			case 14:
				result = 1;
				break;
			case 15:
				result = 4;
				break;
			case 16:
				result = 1;
				break;
			case 17:
				result = 1;
				break;
			case 18:
				result = 2;
				break;
			case 19:
				result = 2;
				break;
			case 20:
				result = 6;
				break;
			case 21:
				result = 4;
				break;
			case 22:
				result = 1;
				break;
			case 23:
				result = 1;
				break;
			case 24:
				result = 3;
				break;
			case 25:
				result = 3;
				break;
			case 26:
				result = 2;
				break;
			case 27:
				result = 1;
				break;
			case 28:
				result = 2;
				break;
			case 29:
				result = 2;
				break;
			case 30:
				result = 2;
				break;
			case 31:
				result = 10;
				break;
			case 32:
				result = 2;
				break;
			case 33:
				result = 3;
				break;
			case 34:
				result = 3;
				break;
			case 35:
				result = 5;
				break;
			case 36:
				result = 6;
				break;
			case 37:
				result = 4;
				break;
			case 38:
				result = 2;
				break;
			case 39:
				result = 2;
				break;
			case 40:
				result = 3;
				break;
			case 41:
				result = 4;
				break;
			case 42:
				result = 10;
				break;
			case 43:
				result = 3;
				break;
			case 44:
				result = 3;
				break;
			case 45:
				result = 1;
				break;
			case 46:
				result = 12;
				break;
			case 47:
				result = 8;
				break;
			case 48:
				result = 6;
				break;
			case 49:
				result = 4;
				break;
			case 50:
				result = 5;
				break;
			case 51:
				result = 5;
				break;
			case 52:
				result = 6;
				break;
			case 53:
				result = 6;
				break;
			case 54:
				result = 3;
				break;
			case 55:
				result = 3;
				break;
			case 56:
				result = 3;
				break;
			case 57:
				result = 4;
				break;
			case 58:
				result = 7;
				break;
			case 59:
				result = 14;
				break;
			case 60:
				result = 1;
				break;
			case 61:
				result = 3;
				break;
			case 62:
				result = 4;
				break;
			case 63:
				result = 8;
				break;
			case 64:
				result = 13;
				break;
			case 65:
				result = 5;
				break;
			case 66:
				result = 4;
				break;
			case 67:
				result = 4;
				break;
			case 68:
				result = 6;
				break;
			case 69:
				result = 2;
				break;
			case 70:
				result = 6;
				break;
			case 71:
				result = 15;
				break;
			case 72:
				result = 6;
				break;
			case 73:
				result = 17;
				break;
			case 74:
				result = 7;
				break;
			case 75:
				result = 6;
				break;
			case 76:
				result = 6;
				break;
			case 77:
				result = 5;
				break;
			case 78:
				result = 9;
				break;
			case 79:
				result = 1;
				break;
			case 80:
				result = 20;
				break;
			case 1:
				result = 22;
				break;
			case 3:
				result = 15;
				break;
			case 81:
				result = 1;
				break;
			case 82:
				result = 6;
				break;
			case 83:
				result = 8;
				break;
			case 84:
				result = 7;
				break;
			case 85:
				result = 11;
				break;
			case 86:
				result = 20;
				break;
			case 87:
				result = 8;
				break;
			case 88:
				result = 15;
				break;
			case 2:
				result = 5;
				break;
			case 89:
				result = 5;
				break;
			case 90:
				result = 9;
				break;
			case 91:
				result = 20;
				break;
			case 92:
				result = 25;
				break;
			case 93:
				result = 8;
				break;
			case 94:
				result = 15;
				break;
			case 95:
				result = 10;
				break;
			case 96:
				result = 18;
				break;
			}
			return result;
		}

		/// <summary>
		/// Computes a per-purchase cost. It looks up a base, scales it by a factor chosen by id
		/// group, then multiplies by a random percent from the comment below and floors the result
		/// at 1. Ids 4 to 27 fall through every group test and keep their unscaled base.
		/// </summary>
		public static int GetBuyDamage(int id)
		{
			// Ids with no case keep 0. They end at 1 through the floor below, since 0 * percent /
			// 100 is 0.
			int num = 0;
			switch (id)
			{
			case 4:
				num = 13;
				break;
			case 5:
				num = 6;
				break;
			case 6:
				num = 7;
				break;
			case 7:
				num = 11;
				break;
			case 8:
				num = 6;
				break;
			case 9:
				num = 10;
				break;
			case 10:
				num = 26;
				break;
			case 11:
				num = 6;
				break;
			case 12:
				num = 42;
				break;
			case 13:
				num = 17;
				break;
			case 14:
				num = 16;
				break;
			case 15:
				num = 27;
				break;
			case 16:
				num = 18;
				break;
			case 17:
				num = 12;
				break;
			case 18:
				num = 12;
				break;
			case 19:
				num = 19;
				break;
			case 20:
				num = 63;
				break;
			case 21:
				num = 48;
				break;
			case 22:
				num = 38;
				break;
			case 23:
				num = 10;
				break;
			case 24:
				num = 48;
				break;
			case 25:
				num = 18;
				break;
			case 26:
				num = 28;
				break;
			case 27:
				num = 18;
				break;
			case 28:
				num = 34;
				break;
			case 29:
				num = 24;
				break;
			case 30:
				num = 34;
				break;
			case 31:
				num = 84;
				break;
			case 32:
				num = 24;
				break;
			case 33:
				num = 54;
				break;
			case 34:
				num = 44;
				break;
			case 35:
				num = 34;
				break;
			case 36:
				num = 84;
				break;
			case 37:
				num = 30;
				break;
			case 38:
				num = 60;
				break;
			case 39:
				num = 50;
				break;
			case 40:
				num = 80;
				break;
			case 41:
				num = 60;
				break;
			case 42:
				num = 100;
				break;
			case 43:
				num = 40;
				break;
			case 44:
				num = 40;
				break;
			case 45:
				num = 30;
				break;
			case 46:
				num = 116;
				break;
			case 47:
				num = 96;
				break;
			case 48:
				num = 76;
				break;
			case 49:
				num = 36;
				break;
			case 50:
				num = 46;
				break;
			case 51:
				num = 46;
				break;
			case 52:
				num = 36;
				break;
			case 53:
				num = 36;
				break;
			case 54:
				num = 46;
				break;
			case 55:
				num = 62;
				break;
			case 56:
				num = 112;
				break;
			case 57:
				num = 102;
				break;
			case 58:
				num = 122;
				break;
			case 59:
				num = 132;
				break;
			case 60:
				num = 42;
				break;
			case 61:
				num = 42;
				break;
			case 62:
				num = 72;
				break;
			case 63:
				num = 58;
				break;
			case 64:
				num = 108;
				break;
			case 65:
				num = 98;
				break;
			case 66:
				num = 68;
				break;
			case 67:
				num = 48;
				break;
			case 68:
				num = 138;
				break;
			case 69:
				num = 48;
				break;
			case 70:
				num = 88;
				break;
			case 71:
				num = 148;
				break;
			case 72:
				num = 84;
				break;
			case 73:
				num = 144;
				break;
			case 74:
				num = 104;
				break;
			case 75:
				num = 54;
				break;
			case 76:
				num = 54;
				break;
			case 77:
				num = 74;
				break;
			case 78:
				num = 114;
				break;
			case 79:
				num = 84;
				break;
			case 80:
				num = 174;
				break;
			case 1:
				num = 210;
				break;
			case 3:
				num = 180;
				break;
			case 81:
				num = 100;
				break;
			case 82:
				num = 60;
				break;
			case 83:
				num = 80;
				break;
			case 84:
				num = 110;
				break;
			case 85:
				num = 60;
				break;
			case 86:
				num = 260;
				break;
			case 87:
				num = 60;
				break;
			case 88:
				num = 140;
				break;
			case 2:
				num = 66;
				break;
			case 89:
				num = 76;
				break;
			case 90:
				num = 76;
				break;
			case 91:
				num = 300;
				break;
			case 92:
				num = 320;
				break;
			case 93:
				num = 86;
				break;
			case 94:
				num = 116;
				break;
			case 95:
				num = 146;
				break;
			case 96:
				num = 166;
				break;
			}
			// The id groups here match the place lists: 28–36 for the mall, 37–45 for the game
			// center, 46–54 for the office town, 55–62 for the university, 63–71 for the event
			// site, 72–80 for the residential area, 1, 3 and 81–88 for the liner, and 2 and 89–96
			// for space. The branches are mutually exclusive, so at most one factor applies.
			bool in28To36 = id >= 28 && id <= 36;
			if (in28To36)
			{
				// The cast truncates toward zero. Id 31 gives 84 * 0.9 = 75.6, which becomes 75.
				// Id 28 gives 34 * 0.9 = 30.6, which becomes 30.
				num = (int)((double)num * 0.9);
			}
			else
			{
				bool in37To45 = id >= 37 && id <= 45;
				if (in37To45)
				{
					num = (int)((double)num * 0.9);
				}
				else
				{
					bool in46To54 = id >= 46 && id <= 54;
					if (in46To54)
					{
						num = (int)((double)num * 0.9);
					}
					else
					{
						// The university (55–62) and event-site (63–71) groups get the steepest
						// cut, 0.8. For example, id 56 gives 112 * 0.8 = 89.6, which becomes 89.
						bool in55To62 = id >= 55 && id <= 62;
						if (in55To62)
						{
							num = (int)((double)num * 0.8);
						}
						else
						{
							bool in63To71 = id >= 63 && id <= 71;
							if (in63To71)
							{
								num = (int)((double)num * 0.8);
							}
							else
							{
								// The residential group uses 0.85. For example, id 72 gives 84 *
								// 0.85 = 71.4, which becomes 71.
								bool in72To80 = id >= 72 && id <= 80;
								if (in72To80)
								{
									num = (int)((double)num * 0.85);
								}
								else
								{
									// Ids 1 and 3 join the 81–88 group. For example, id 1 gives
									// 210 * 0.85 = 178.5, which becomes 178.
									bool in1Or3Or81To88 = id == 1 || id == 3 || (id >= 81 && id <= 88);
									if (in1Or3Or81To88)
									{
										num = (int)((double)num * 0.85);
									}
									else
									{
										// Id 2 joins the 89–96 group with 0.9. For example, id 2
										// gives 66 * 0.9 = 59.4, which becomes 59.
										bool in2Or89To96 = id == 2 || (id >= 89 && id <= 96);
										if (in2Or89To96)
										{
											num = (int)((double)num * 0.9);
										}
									}
								}
							}
						}
					}
				}
			}
			// If Random(21) gives 0..20, randomPercent spans 90 to 110. Multiplying before dividing keeps
			// precision: 30 * 93 / 100 = 27.
			int randomPercent = 100 + main.AppData.Random(21) - 10;
			num *= randomPercent;
			num /= 100;
			// The floor keeps the cost positive after the integer division. For example, an
			// unlisted id goes 0 to 0 and then to 1. Id 5 (base 6) ends between 5 and 6 and is
			// never raised.
			bool belowOne = num < 1;
			if (belowOne)
			{
				num = 1;
			}
			return num;
		}

		/// <summary>
		/// Returns a fixed money amount per id. Apart from a few single-id exceptions (10, 45, 2
		/// and 94), the tiers follow the same id groups as the places. Any id without a case
		/// returns 0.
		/// </summary>
		public static int GetMoney(int id)
		{
			int result = 0;
			switch (id)
			{
			// Ids 4 to 9 and 11 share 1000. Id 10 gets 2000 and ids 12 to 19 get 1500, so amounts
			// are not in strict id order.
			case 4:
				result = 1000;
				break;
			case 5:
				result = 1000;
				break;
			case 6:
				result = 1000;
				break;
			case 7:
				result = 1000;
				break;
			case 8:
				result = 1000;
				break;
			case 9:
				result = 1000;
				break;
			case 10:
				result = 2000;
				break;
			case 11:
				result = 1000;
				break;
			case 12:
				result = 1500;
				break;
			case 13:
				result = 1500;
				break;
			case 14:
				result = 1500;
				break;
			case 15:
				result = 1500;
				break;
			case 16:
				result = 1500;
				break;
			case 17:
				result = 1500;
				break;
			case 18:
				result = 1500;
				break;
			case 19:
				result = 1500;
				break;
			case 20:
				result = 2200;
				break;
			case 21:
				result = 2200;
				break;
			case 22:
				result = 2200;
				break;
			case 23:
				result = 2200;
				break;
			case 24:
				result = 2200;
				break;
			case 25:
				result = 2200;
				break;
			case 26:
				result = 2200;
				break;
			case 27:
				result = 2200;
				break;
			case 28:
				result = 3000;
				break;
			case 29:
				result = 3000;
				break;
			case 30:
				result = 3000;
				break;
			case 31:
				result = 3000;
				break;
			case 32:
				result = 3000;
				break;
			case 33:
				result = 3000;
				break;
			case 34:
				result = 3000;
				break;
			case 35:
				result = 3000;
				break;
			case 36:
				result = 3000;
				break;
			case 37:
				result = 4200;
				break;
			case 38:
				result = 4200;
				break;
			case 39:
				result = 4200;
				break;
			case 40:
				result = 4200;
				break;
			case 41:
				result = 4200;
				break;
			case 42:
				result = 4200;
				break;
			case 43:
				result = 4200;
				break;
			case 44:
				result = 4200;
				break;
			case 45:
				result = 4800;
				break;
			case 46:
				result = 5500;
				break;
			case 47:
				result = 5500;
				break;
			case 48:
				result = 5500;
				break;
			case 49:
				result = 5500;
				break;
			case 50:
				result = 5500;
				break;
			case 51:
				result = 5500;
				break;
			case 52:
				result = 5500;
				break;
			case 53:
				result = 5500;
				break;
			case 54:
				result = 5500;
				break;
			case 55:
				result = 6800;
				break;
			case 56:
				result = 6800;
				break;
			case 57:
				result = 6800;
				break;
			case 58:
				result = 6800;
				break;
			case 59:
				result = 6800;
				break;
			case 60:
				result = 6800;
				break;
			case 61:
				result = 6800;
				break;
			case 62:
				result = 6800;
				break;
			case 63:
				result = 7200;
				break;
			case 64:
				result = 7200;
				break;
			case 65:
				result = 7200;
				break;
			case 66:
				result = 7200;
				break;
			case 67:
				result = 7200;
				break;
			case 68:
				result = 7200;
				break;
			case 69:
				result = 7200;
				break;
			case 70:
				result = 7200;
				break;
			case 71:
				result = 7200;
				break;
			case 72:
				result = 8500;
				break;
			case 73:
				result = 8500;
				break;
			case 74:
				result = 8500;
				break;
			case 75:
				result = 8500;
				break;
			case 76:
				result = 8500;
				break;
			case 77:
				result = 8500;
				break;
			case 78:
				result = 8500;
				break;
			case 79:
				result = 8500;
				break;
			case 80:
				result = 8500;
				break;
			// Ids 1, 3 and 81 to 88 all share 13000. Id 2 gets 10000, less than the 15000 of most
			// of the 89–96 group, and id 94 gets the largest amount, 55000.
			case 3:
				result = 13000;
				break;
			case 1:
				result = 13000;
				break;
			case 81:
				result = 13000;
				break;
			case 82:
				result = 13000;
				break;
			case 83:
				result = 13000;
				break;
			case 84:
				result = 13000;
				break;
			case 85:
				result = 13000;
				break;
			case 86:
				result = 13000;
				break;
			case 87:
				result = 13000;
				break;
			case 88:
				result = 13000;
				break;
			case 2:
				result = 10000;
				break;
			case 89:
				result = 15000;
				break;
			case 90:
				result = 15000;
				break;
			case 91:
				result = 25000;
				break;
			case 92:
				result = 25000;
				break;
			case 93:
				result = 25000;
				break;
			case 94:
				result = 55000;
				break;
			case 95:
				result = 15000;
				break;
			case 96:
				result = 15000;
				break;
			}
			return result;
		}

		/// <summary>
		/// Writes a profile into the shared static likeSweets and returns it. Each case builds
		/// values in tempSweets through GetS, then copies them into likeSweets. For an id with no
		/// case nothing is written, so the object keeps whatever an earlier call left there. The
		/// returned reference is the same object on every call.
		/// </summary>
		public static Sweets GetLikeSweets(int id)
		{
			switch (id)
			{
			// GetS arguments, in order: appearance, taste, flavor, sweet, texture, chocolate,
			// fruit, temperature. In every case the last three are 99, and sweet and texture are
			// 0, 3 or 6. The first three differ from id to id, ranging from 50 (ids 4 to 9) up to
			// 50000 (ids 91 and 92).
			case 1:
				MoveSalesCustomer.GetS(15000, 15000, 15000, 3, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 2:
				MoveSalesCustomer.GetS(19999, 9999, 9999, 0, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 3:
				MoveSalesCustomer.GetS(12000, 12000, 12000, 6, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 4:
				MoveSalesCustomer.GetS(50, 100, 100, 0, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 5:
				MoveSalesCustomer.GetS(100, 50, 100, 6, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 6:
				MoveSalesCustomer.GetS(100, 100, 50, 3, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 7:
				MoveSalesCustomer.GetS(50, 100, 100, 3, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 8:
				MoveSalesCustomer.GetS(100, 50, 100, 6, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 9:
				MoveSalesCustomer.GetS(100, 100, 50, 0, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 10:
				MoveSalesCustomer.GetS(150, 150, 150, 0, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 11:
				MoveSalesCustomer.GetS(100, 100, 100, 6, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 12:
				MoveSalesCustomer.GetS(320, 320, 320, 0, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 13:
				MoveSalesCustomer.GetS(300, 200, 200, 6, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 14:
				MoveSalesCustomer.GetS(200, 300, 200, 6, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 15:
				MoveSalesCustomer.GetS(200, 200, 300, 0, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 16:
				MoveSalesCustomer.GetS(200, 300, 200, 3, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 17:
				MoveSalesCustomer.GetS(300, 200, 200, 0, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 18:
				MoveSalesCustomer.GetS(200, 300, 200, 6, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 19:
				MoveSalesCustomer.GetS(200, 200, 300, 3, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 20:
				MoveSalesCustomer.GetS(500, 500, 500, 3, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 21:
				MoveSalesCustomer.GetS(300, 300, 400, 3, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 22:
				MoveSalesCustomer.GetS(300, 400, 300, 0, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 23:
				MoveSalesCustomer.GetS(300, 400, 300, 0, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 24:
				MoveSalesCustomer.GetS(400, 300, 300, 6, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 25:
				MoveSalesCustomer.GetS(400, 300, 300, 6, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 26:
				MoveSalesCustomer.GetS(300, 300, 400, 0, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 27:
				MoveSalesCustomer.GetS(300, 400, 300, 3, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 28:
				MoveSalesCustomer.GetS(650, 450, 450, 0, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 29:
				MoveSalesCustomer.GetS(450, 650, 450, 0, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 30:
				MoveSalesCustomer.GetS(450, 450, 650, 3, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 31:
				MoveSalesCustomer.GetS(650, 450, 450, 3, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 32:
				MoveSalesCustomer.GetS(450, 650, 450, 6, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 33:
				MoveSalesCustomer.GetS(450, 450, 650, 6, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 34:
				MoveSalesCustomer.GetS(450, 650, 450, 3, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 35:
				MoveSalesCustomer.GetS(450, 650, 450, 0, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 36:
				MoveSalesCustomer.GetS(670, 670, 670, 0, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 37:
				MoveSalesCustomer.GetS(500, 800, 500, 6, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 38:
				MoveSalesCustomer.GetS(800, 500, 500, 0, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 39:
				MoveSalesCustomer.GetS(500, 500, 800, 6, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 40:
				MoveSalesCustomer.GetS(500, 500, 800, 6, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 41:
				MoveSalesCustomer.GetS(500, 800, 500, 3, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 42:
				MoveSalesCustomer.GetS(800, 800, 800, 0, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 43:
				MoveSalesCustomer.GetS(800, 500, 500, 3, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 44:
				MoveSalesCustomer.GetS(800, 500, 500, 6, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 45:
				MoveSalesCustomer.GetS(500, 500, 800, 6, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 46:
				MoveSalesCustomer.GetS(940, 940, 940, 0, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 47:
				MoveSalesCustomer.GetS(600, 600, 900, 6, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 48:
				MoveSalesCustomer.GetS(900, 600, 600, 0, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 49:
				MoveSalesCustomer.GetS(600, 900, 600, 6, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 50:
				MoveSalesCustomer.GetS(600, 600, 900, 3, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 51:
				MoveSalesCustomer.GetS(600, 900, 600, 3, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 52:
				MoveSalesCustomer.GetS(600, 600, 900, 3, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 53:
				MoveSalesCustomer.GetS(900, 600, 600, 6, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 54:
				MoveSalesCustomer.GetS(900, 600, 600, 3, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 55:
				MoveSalesCustomer.GetS(999, 800, 800, 0, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 56:
				MoveSalesCustomer.GetS(800, 800, 999, 6, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 57:
				MoveSalesCustomer.GetS(800, 800, 999, 3, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 58:
				MoveSalesCustomer.GetS(999, 800, 800, 0, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 59:
				MoveSalesCustomer.GetS(1200, 1200, 1200, 6, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 60:
				MoveSalesCustomer.GetS(800, 999, 800, 3, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 61:
				MoveSalesCustomer.GetS(800, 999, 800, 6, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 62:
				MoveSalesCustomer.GetS(800, 999, 800, 3, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 63:
				MoveSalesCustomer.GetS(1800, 1500, 1500, 0, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 64:
				MoveSalesCustomer.GetS(1800, 1500, 1500, 6, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 65:
				MoveSalesCustomer.GetS(1800, 1500, 1500, 0, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 66:
				MoveSalesCustomer.GetS(1500, 1800, 1500, 3, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 67:
				MoveSalesCustomer.GetS(1500, 1800, 1500, 3, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 68:
				MoveSalesCustomer.GetS(1500, 1800, 1500, 0, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 69:
				MoveSalesCustomer.GetS(1500, 1500, 1800, 0, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 70:
				MoveSalesCustomer.GetS(1500, 1500, 1800, 6, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 71:
				MoveSalesCustomer.GetS(2000, 2000, 2000, 0, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 72:
				MoveSalesCustomer.GetS(3000, 4000, 3000, 6, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 73:
				MoveSalesCustomer.GetS(3000, 3000, 4000, 6, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 74:
				MoveSalesCustomer.GetS(4000, 3000, 3000, 3, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 75:
				MoveSalesCustomer.GetS(4000, 3000, 3000, 3, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 76:
				MoveSalesCustomer.GetS(3000, 4000, 3000, 6, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 77:
				MoveSalesCustomer.GetS(4000, 3000, 3000, 6, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 78:
				MoveSalesCustomer.GetS(3000, 3000, 4000, 0, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 79:
				MoveSalesCustomer.GetS(3000, 3000, 4000, 0, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 80:
				MoveSalesCustomer.GetS(5000, 4000, 5000, 0, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 81:
				MoveSalesCustomer.GetS(6000, 9000, 6000, 3, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 82:
				MoveSalesCustomer.GetS(9000, 6000, 6000, 0, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 83:
				MoveSalesCustomer.GetS(6000, 6000, 9000, 6, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 84:
				MoveSalesCustomer.GetS(6000, 9000, 6000, 3, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 85:
				MoveSalesCustomer.GetS(6000, 9000, 6000, 6, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 86:
				MoveSalesCustomer.GetS(6000, 6000, 9000, 0, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 87:
				MoveSalesCustomer.GetS(9000, 6000, 6000, 6, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 88:
				MoveSalesCustomer.GetS(6000, 9000, 6000, 3, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 89:
				MoveSalesCustomer.GetS(9999, 19999, 9999, 6, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 90:
				MoveSalesCustomer.GetS(9999, 19999, 9999, 0, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 91:
				MoveSalesCustomer.GetS(50000, 30000, 15000, 3, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 92:
				MoveSalesCustomer.GetS(20000, 35000, 50000, 6, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 93:
				MoveSalesCustomer.GetS(9999, 9999, 19999, 6, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 94:
				MoveSalesCustomer.GetS(9999, 19999, 9999, 0, 0, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 95:
				MoveSalesCustomer.GetS(19999, 9999, 9999, 3, 3, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			case 96:
				MoveSalesCustomer.GetS(19999, 9999, 9999, 3, 6, 99, 99, 99).CopySweets(MoveSalesCustomer.likeSweets);
				break;
			}
			// Callers that need the values to persist must copy them before the next GetLikeSweets
			// call, as Init does. Holding the returned reference means seeing later overwrites.
			return MoveSalesCustomer.likeSweets;
		}

		/// <summary>
		/// Writes the eight values into the shared static tempSweets and returns that same object,
		/// so no new Sweets is created. A second GetS call overwrites the first one's values, so
		/// the result must be consumed immediately, as GetLikeSweets does with CopySweets.
		/// </summary>
		public static Sweets GetS(int app, int tas, int fla, int swe, int tex, int cho, int fru, int tem)
		{
			// The parameter order here fixes how every table row in GetLikeSweets is read.
			// Reordering either side silently swaps the stats.
			MoveSalesCustomer.tempSweets.finalAppearance_ = app;
			MoveSalesCustomer.tempSweets.finalTaste_ = tas;
			MoveSalesCustomer.tempSweets.finalFlavor_ = fla;
			MoveSalesCustomer.tempSweets.sweet_ = swe;
			MoveSalesCustomer.tempSweets.tex_ = tex;
			MoveSalesCustomer.tempSweets.chocolate_ = cho;
			MoveSalesCustomer.tempSweets.fruit_ = fru;
			MoveSalesCustomer.tempSweets.temperature_ = tem;
			// This reference is to the same object used by every GetS call.
			return MoveSalesCustomer.tempSweets;
		}

		/// <summary>
		/// Returns the preference kind stored in okashiKind_ by Init. The shown values run from 0
		/// to 25, several ids share a value, and an id with no case also returns 0.
		/// </summary>
		public static int GetCharaLikeType(int id)
		{
			// Since 0 is both a real value (for example ids 6, 14 and 18) and the default, an
			// unknown id cannot be told apart from those ids by this result alone.
			int result = 0;
			switch (id)
			{
			case 4:
				result = 5;
				break;
			case 5:
				result = 6;
				break;
			case 6:
				result = 0;
				break;
			case 7:
				result = 2;
				break;
			case 8:
				result = 1;
				break;
			case 9:
				result = 3;
				break;
			case 10:
				result = 10;
				break;
			case 11:
				result = 24;
				break;
			case 12:
				result = 3;
				break;
			case 13:
				result = 3;
				break;
			case 14:
				result = 0;
				break;
			case 15:
				result = 6;
				break;
			case 16:
				result = 2;
				break;
			case 17:
				result = 1;
				break;
			case 18:
				result = 0;
				break;
			case 19:
				result = 0;
				break;
			case 20:
				result = 1;
				break;
			case 21:
				result = 22;
				break;
			case 22:
				result = 2;
				break;
			case 23:
				result = 3;
				break;
			case 24:
				result = 0;
				break;
			case 25:
				result = 5;
				break;
			case 26:
				result = 2;
				break;
			case 27:
				result = 6;
				break;
			case 28:
				result = 1;
				break;
			case 29:
				result = 23;
				break;
			case 30:
				result = 6;
				break;
			case 31:
				result = 10;
				break;
			case 32:
				result = 1;
				break;
			case 33:
				result = 13;
				break;
			case 34:
				result = 5;
				break;
			case 35:
				result = 4;
				break;
			case 36:
				result = 19;
				break;
			case 37:
				result = 2;
				break;
			case 38:
				result = 22;
				break;
			case 39:
				result = 7;
				break;
			case 40:
				result = 0;
				break;
			case 41:
				result = 5;
				break;
			case 42:
				result = 8;
				break;
			case 43:
				result = 20;
				break;
			case 44:
				result = 4;
				break;
			case 45:
				result = 2;
				break;
			case 46:
				result = 22;
				break;
			case 47:
				result = 14;
				break;
			case 48:
				result = 10;
				break;
			case 49:
				result = 2;
				break;
			case 50:
				result = 17;
				break;
			case 51:
				result = 6;
				break;
			case 52:
				result = 3;
				break;
			case 53:
				result = 24;
				break;
			case 54:
				result = 21;
				break;
			case 55:
				result = 20;
				break;
			case 56:
				result = 0;
				break;
			case 57:
				result = 22;
				break;
			case 58:
				result = 2;
				break;
			case 59:
				result = 12;
				break;
			case 60:
				result = 7;
				break;
			case 61:
				result = 22;
				break;
			case 62:
				result = 8;
				break;
			case 63:
				result = 21;
				break;
			case 64:
				result = 4;
				break;
			case 65:
				result = 18;
				break;
			case 66:
				result = 11;
				break;
			case 67:
				result = 23;
				break;
			case 68:
				result = 3;
				break;
			case 69:
				result = 5;
				break;
			case 70:
				result = 16;
				break;
			case 71:
				result = 6;
				break;
			case 72:
				result = 16;
				break;
			case 73:
				result = 1;
				break;
			case 74:
				result = 8;
				break;
			case 75:
				result = 3;
				break;
			case 76:
				result = 23;
				break;
			case 77:
				result = 11;
				break;
			case 78:
				result = 13;
				break;
			case 79:
				result = 10;
				break;
			case 80:
				result = 20;
				break;
			case 1:
				result = 7;
				break;
			case 3:
				result = 18;
				break;
			case 81:
				result = 13;
				break;
			case 82:
				result = 17;
				break;
			case 83:
				result = 11;
				break;
			case 84:
				result = 17;
				break;
			case 85:
				result = 22;
				break;
			case 86:
				result = 15;
				break;
			case 87:
				result = 24;
				break;
			case 88:
				result = 9;
				break;
			case 2:
				result = 11;
				break;
			case 89:
				result = 6;
				break;
			case 90:
				result = 0;
				break;
			case 91:
				result = 15;
				break;
			case 92:
				result = 9;
				break;
			case 93:
				result = 18;
				break;
			case 94:
				result = 16;
				break;
			case 95:
				result = 25;
				break;
			case 96:
				result = 24;
				break;
			}
			return result;
		}

		/// <summary>
		/// Returns three item ids for a customer: slot 0 for the common drop, slot 1 for uncommon
		/// and slot 2 for rare, as GetNowDropItem reads them. The slots are first set to -1 and
		/// then overwritten from the table. Ids 1 to 96 all have a case, so only other ids return
		/// all -1.
		/// </summary>
		public static int[] GetHaveItem(int id)
		{
			// The reset writes into whatever array tempItem currently refers to. After any earlier
			// matched call that is the tItem buffer, because the assignments below point tempItem
			// at the array TempItem returns.
			MoveSalesCustomer.tempItem[0] = -1;
			MoveSalesCustomer.tempItem[1] = -1;
			MoveSalesCustomer.tempItem[2] = -1;
			// Every case assigns tempItem the result of TempItem. From then on tempItem and tItem
			// are the same array object, and the returned array is overwritten by the next
			// GetHaveItem or TempItem call.
			switch (id)
			{
			case 23:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 1, 0);
				break;
			case 4:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 0, 6);
				break;
			case 5:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 1, 0);
				break;
			case 6:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(15, 0, 0);
				break;
			case 7:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 7, 0);
				break;
			case 8:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(10, 0, 0);
				break;
			case 9:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 0, 0);
				break;
			case 10:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 0, 30);
				break;
			case 11:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(5, 0, 0);
				break;
			case 12:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(10, 37, 28);
				break;
			case 13:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(15, 0, 0);
				break;
			case 14:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 10, 20);
				break;
			case 15:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(7, 0, 0);
				break;
			case 16:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(1, 0, 49);
				break;
			case 17:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 2, 12);
				break;
			case 18:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 12, 0);
				break;
			case 19:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(5, 0, 41);
				break;
			case 20:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(21, 0, 0);
				break;
			case 21:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(2, 0, 0);
				break;
			case 22:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 37, 44);
				break;
			case 24:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(13, 0, 0);
				break;
			case 25:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(5, 32, 0);
				break;
			case 26:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(12, 49, 33);
				break;
			case 27:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(6, 0, 0);
				break;
			case 28:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(16, 56, 0);
				break;
			case 29:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 2, 0);
				break;
			case 30:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(11, 44, 0);
				break;
			case 31:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 21, 29);
				break;
			case 32:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(49, 0, 38);
				break;
			case 33:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(41, 0, 51);
				break;
			case 34:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(15, 0, 0);
				break;
			case 35:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(11, 50, 55);
				break;
			case 36:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(7, 0, 0);
				break;
			case 37:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(32, 0, 0);
				break;
			case 38:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(37, 2, 41);
				break;
			case 39:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(20, 0, 0);
				break;
			case 40:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 0, 0);
				break;
			case 41:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 0, 0);
				break;
			case 42:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 0, 31);
				break;
			case 43:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 0, 0);
				break;
			case 44:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 0, 0);
				break;
			case 45:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 0, 3);
				break;
			case 46:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 0, 19);
				break;
			case 47:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(3, 0, 0);
				break;
			case 48:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 45, 0);
				break;
			case 49:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(32, 0, 0);
				break;
			case 50:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 9, 8);
				break;
			case 51:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(2, 0, 3);
				break;
			case 52:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 16, 0);
				break;
			case 53:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(54, 13, 0);
				break;
			case 54:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(8, 0, 0);
				break;
			case 55:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 3, 0);
				break;
			case 56:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 0, 33);
				break;
			case 57:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(51, 17, 22);
				break;
			case 58:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 38, 4);
				break;
			case 59:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(38, 57, 48);
				break;
			case 60:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(54, 0, 18);
				break;
			case 61:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 14, 25);
				break;
			case 62:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 14, 0);
				break;
			case 63:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(51, 0, 0);
				break;
			case 64:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 0, 52);
				break;
			case 65:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(9, 0, 0);
				break;
			case 66:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 38, 0);
				break;
			case 67:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(21, 0, 0);
				break;
			case 68:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(4, 0, 0);
				break;
			case 69:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(57, 0, 0);
				break;
			case 70:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 46, 0);
				break;
			case 71:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(46, 0, 23);
				break;
			case 72:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(41, 0, 58);
				break;
			case 73:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(17, 52, 0);
				break;
			case 74:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(37, 42, 0);
				break;
			case 75:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(45, 0, 39);
				break;
			case 76:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(44, 46, 52);
				break;
			case 77:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 39, 0);
				break;
			case 78:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(56, 10, 0);
				break;
			case 79:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(14, 50, 45);
				break;
			case 80:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 23, 40);
				break;
			case 81:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(32, 22, 0);
				break;
			case 3:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(25, 26, 27);
				break;
			case 1:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(39, 0, 34);
				break;
			case 82:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 33, 18);
				break;
			case 83:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(20, 22, 0);
				break;
			case 84:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(55, 4, 0);
				break;
			case 85:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 46, 47);
				break;
			case 86:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(25, 0, 24);
				break;
			case 87:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(50, 0, 48);
				break;
			case 88:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(45, 0, 53);
				break;
			case 2:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(13, 25, 0);
				break;
			case 89:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(52, 47, 0);
				break;
			case 90:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(14, 18, 0);
				break;
			case 91:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 0, 36);
				break;
			case 92:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 0, 35);
				break;
			case 93:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(4, 0, 0);
				break;
			case 94:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(26, 0, 0);
				break;
			case 95:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 1, 2);
				break;
			case 96:
				MoveSalesCustomer.tempItem = MoveSalesCustomer.TempItem(0, 0, 43);
				break;
			}
			// The caller receives the shared buffer rather than a copy. To keep the three slots,
			// copy them before calling GetHaveItem again.
			return MoveSalesCustomer.tempItem;
		}

		/// <summary>
		/// Writes a, b and c into the static three-slot tItem and returns that array. Each call
		/// reuses one buffer, so an earlier result changes under the caller when this runs again.
		/// </summary>
		public static int[] TempItem(int a, int b, int c)
		{
			MoveSalesCustomer.tItem[0] = a;
			MoveSalesCustomer.tItem[1] = b;
			MoveSalesCustomer.tItem[2] = c;
			// Returning the shared array rather than a new one means that two results from
			// TempItem, or from GetHaveItem, compared side by side show the same contents.
			return MoveSalesCustomer.tItem;
		}

		/// <summary>
		/// Rolls one item drop for this customer and returns a pair [tier, item id], where tier is
		/// 0 for common, 1 for uncommon or 2 for rare. [-1, -1] means nothing dropped. Miss
		/// counters kept by form.GameForm raise the rare and uncommon chances after each miss and
		/// reset on a hit, so the order of rolls matters.
		/// </summary>
		public int[] GetNowDropItem(int adjust)
		{
			// Index 0 holds the tier and index 1 the item id taken from the matching slot of
			// GetHaveItem. Both stay -1 on every no-drop path.
			int[] dropResult = new int[]
			{
				-1,
				-1
			};
			// With equipment id 35 equipped, the method returns before any roll and leaves both
			// miss counters untouched.
			bool noDropEquipped = form.GameForm.CheckEquipItemId(35);
			if (noDropEquipped)
			{
				return dropResult;
			}
			// If Random(3) yields 0 to 2, one roll in three is skipped entirely before the tier
			// rolls, regardless of the adjust value.
			bool skipDrop = main.AppData.Random(3) == 0;
			if (skipDrop)
			{
				// A skipped roll counts double toward both pity counters (+2 each), more than the
				// +1 given for a common drop, so skips shorten the wait for rare and uncommon
				// drops.
				form.GameForm.AddCountNotTresureRare(2);
				form.GameForm.AddCountNotTresureUncommon(2);
				return dropResult;
			}
			// The boost from form.SubForm is added to adjust in both the rare and the uncommon
			// thresholds, but not to the common roll.
			int itemDropBoost_ = form.SubForm.itemDropBoost_;
			// The result is the shared static buffer. It is read right away below, so a later
			// GetHaveItem call cannot change this drop.
			MoveSalesCustomer.tempItem = MoveSalesCustomer.GetHaveItem(this.id_);
			int countNotTresureRare = form.GameForm.GetCountNotTresureRare();
			int countNotTresureUncommon = form.GameForm.GetCountNotTresureUncommon();
			// Each counted miss adds 10 to the rare threshold and 12 to the uncommon threshold.
			// For example, 3 rare misses add 30.
			int rareBonus = 10 * countNotTresureRare;
			int uncommonBonus = 12 * countNotTresureUncommon;
			// A hit means Random(5000) is at most adjust + boost + bonus. For example, with adjust
			// 10, boost 0 and 3 misses, the threshold is 40. If Random(5000) returns 0 to 4999,
			// that is 41 winning values out of 5000. The rare roll comes first, so the uncommon
			// roll happens only on a rare miss.
			bool rareHit = main.AppData.Random(5000) <= adjust + itemDropBoost_ + rareBonus;
			if (rareHit)
			{
				// Tier 2 uses slot 2 of the held items, matching ITEM_RARE_3 = 2.
				dropResult[0] = 2;
				dropResult[1] = MoveSalesCustomer.tempItem[2];
				// A rare hit resets the rare counter but still counts as an uncommon miss, so the
				// uncommon chance keeps climbing.
				form.GameForm.InitCountNotTresureRare();
				form.GameForm.AddCountNotTresureUncommon(1);
			}
			else
			{
				// Same scheme as the rare roll, with a smaller range and a larger per-miss bonus.
				// For example, adjust 10, boost 0 and 2 misses give a threshold of 34, which is 35
				// of 1200 values if Random(1200) returns 0 to 1199.
				bool uncommonHit = main.AppData.Random(1200) <= adjust + itemDropBoost_ + uncommonBonus;
				if (uncommonHit)
				{
					dropResult[0] = 1;
					dropResult[1] = MoveSalesCustomer.tempItem[1];
					// An uncommon hit resets its own counter and adds 1 to the rare counter.
					form.GameForm.InitCountNotTresureUncommon();
					form.GameForm.AddCountNotTresureRare(1);
				}
				else
				{
					// If Random(10) yields 0 to 9, the test passes for nine of ten outcomes, so
					// most rolls that miss both rarer tiers still drop the common item.
					bool commonHit = main.AppData.Random(10) <= 8;
					if (commonHit)
					{
						// Tier 0 uses slot 0. A common drop counts as a miss for both rarer tiers.
						dropResult[0] = 0;
						dropResult[1] = MoveSalesCustomer.tempItem[0];
						form.GameForm.AddCountNotTresureRare(1);
						form.GameForm.AddCountNotTresureUncommon(1);
					}
				}
			}
			// If the common roll also fails, neither counter changes and the pair is still [-1,
			// -1].
			return dropResult;
		}

		/// <summary>
		/// Reports which of the five level lists of a place contain charaId. Entry i of the result
		/// is true when place level i + 1 includes that id. Place ids 0 to 10 select park,
		/// supermarket, elementary school, mall, game center, office town, university, event site,
		/// residential area, liner and space. Any other placeId returns all false. The array
		/// returned is the shared tempLevel_.
		/// </summary>
		public static bool[] GetAppearKutikomiLevel(int placeId, int charaId)
		{
			// The clear step is required because tempLevel_ is reused. Without it, flags from a
			// previous call would remain set for a character that does not appear at this place.
			for (int i = 0; i < 5; i++)
			{
				MoveSalesCustomer.tempLevel_[i] = false;
			}
			// Each case runs the same five scans over that place's lists. An id listed twice in
			// one list just sets the same flag again. For example, charaId 6 at place 0 appears in
			// park lists 2, 3 and 4, giving [false, true, true, true, false].
			switch (placeId)
			{
			case 0:
				// The scan does not stop at the first match. Since only one flag per list is set,
				// finding an id more than once does not change the result.
				for (int j = 0; j < MoveSalesCustomer.place_park_customer_1.Length; j++)
				{
					bool flag = MoveSalesCustomer.place_park_customer_1[j] == charaId;
					if (flag)
					{
						MoveSalesCustomer.tempLevel_[0] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_park_customer_2.Length; j++)
				{
					bool flag2 = MoveSalesCustomer.place_park_customer_2[j] == charaId;
					if (flag2)
					{
						MoveSalesCustomer.tempLevel_[1] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_park_customer_3.Length; j++)
				{
					bool flag3 = MoveSalesCustomer.place_park_customer_3[j] == charaId;
					if (flag3)
					{
						MoveSalesCustomer.tempLevel_[2] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_park_customer_4.Length; j++)
				{
					bool flag4 = MoveSalesCustomer.place_park_customer_4[j] == charaId;
					if (flag4)
					{
						MoveSalesCustomer.tempLevel_[3] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_park_customer_5.Length; j++)
				{
					bool flag5 = MoveSalesCustomer.place_park_customer_5[j] == charaId;
					if (flag5)
					{
						MoveSalesCustomer.tempLevel_[4] = true;
					}
				}
				break;
			// Supermarket lists. For example, id 12 appears only in level 5, so it gives [false,
			// false, false, false, true].
			case 1:
				for (int j = 0; j < MoveSalesCustomer.place_super_customer_1.Length; j++)
				{
					bool flag6 = MoveSalesCustomer.place_super_customer_1[j] == charaId;
					if (flag6)
					{
						MoveSalesCustomer.tempLevel_[0] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_super_customer_2.Length; j++)
				{
					bool flag7 = MoveSalesCustomer.place_super_customer_2[j] == charaId;
					if (flag7)
					{
						MoveSalesCustomer.tempLevel_[1] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_super_customer_3.Length; j++)
				{
					bool flag8 = MoveSalesCustomer.place_super_customer_3[j] == charaId;
					if (flag8)
					{
						MoveSalesCustomer.tempLevel_[2] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_super_customer_4.Length; j++)
				{
					bool flag9 = MoveSalesCustomer.place_super_customer_4[j] == charaId;
					if (flag9)
					{
						MoveSalesCustomer.tempLevel_[3] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_super_customer_5.Length; j++)
				{
					bool flag10 = MoveSalesCustomer.place_super_customer_5[j] == charaId;
					if (flag10)
					{
						MoveSalesCustomer.tempLevel_[4] = true;
					}
				}
				break;
			// Elementary-school lists. For example, id 9 is in levels 1 and 2 only, and id 20 only
			// in level 5.
			case 2:
				for (int j = 0; j < MoveSalesCustomer.place_ele_school_customer_1.Length; j++)
				{
					bool flag11 = MoveSalesCustomer.place_ele_school_customer_1[j] == charaId;
					if (flag11)
					{
						MoveSalesCustomer.tempLevel_[0] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_ele_school_customer_2.Length; j++)
				{
					bool flag12 = MoveSalesCustomer.place_ele_school_customer_2[j] == charaId;
					if (flag12)
					{
						MoveSalesCustomer.tempLevel_[1] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_ele_school_customer_3.Length; j++)
				{
					bool flag13 = MoveSalesCustomer.place_ele_school_customer_3[j] == charaId;
					if (flag13)
					{
						MoveSalesCustomer.tempLevel_[2] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_ele_school_customer_4.Length; j++)
				{
					bool flag14 = MoveSalesCustomer.place_ele_school_customer_4[j] == charaId;
					if (flag14)
					{
						MoveSalesCustomer.tempLevel_[3] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_ele_school_customer_5.Length; j++)
				{
					bool flag15 = MoveSalesCustomer.place_ele_school_customer_5[j] == charaId;
					if (flag15)
					{
						MoveSalesCustomer.tempLevel_[4] = true;
					}
				}
				break;
			// Mall lists. For example, id 28 is in levels 1 to 3 and drops out of levels 4 and 5,
			// while id 36 appears only from level 4 on.
			case 3:
				for (int j = 0; j < MoveSalesCustomer.place_mall_customer_1.Length; j++)
				{
					bool flag16 = MoveSalesCustomer.place_mall_customer_1[j] == charaId;
					if (flag16)
					{
						MoveSalesCustomer.tempLevel_[0] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_mall_customer_2.Length; j++)
				{
					bool flag17 = MoveSalesCustomer.place_mall_customer_2[j] == charaId;
					if (flag17)
					{
						MoveSalesCustomer.tempLevel_[1] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_mall_customer_3.Length; j++)
				{
					bool flag18 = MoveSalesCustomer.place_mall_customer_3[j] == charaId;
					if (flag18)
					{
						MoveSalesCustomer.tempLevel_[2] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_mall_customer_4.Length; j++)
				{
					bool flag19 = MoveSalesCustomer.place_mall_customer_4[j] == charaId;
					if (flag19)
					{
						MoveSalesCustomer.tempLevel_[3] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_mall_customer_5.Length; j++)
				{
					bool flag20 = MoveSalesCustomer.place_mall_customer_5[j] == charaId;
					if (flag20)
					{
						MoveSalesCustomer.tempLevel_[4] = true;
					}
				}
				break;
			// Game-center lists. Id 22 appears here in levels 2 and 3 as well as in the school
			// lists.
			case 4:
				for (int j = 0; j < MoveSalesCustomer.place_gamecenter_customer_1.Length; j++)
				{
					bool flag21 = MoveSalesCustomer.place_gamecenter_customer_1[j] == charaId;
					if (flag21)
					{
						MoveSalesCustomer.tempLevel_[0] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_gamecenter_customer_2.Length; j++)
				{
					bool flag22 = MoveSalesCustomer.place_gamecenter_customer_2[j] == charaId;
					if (flag22)
					{
						MoveSalesCustomer.tempLevel_[1] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_gamecenter_customer_3.Length; j++)
				{
					bool flag23 = MoveSalesCustomer.place_gamecenter_customer_3[j] == charaId;
					if (flag23)
					{
						MoveSalesCustomer.tempLevel_[2] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_gamecenter_customer_4.Length; j++)
				{
					bool flag24 = MoveSalesCustomer.place_gamecenter_customer_4[j] == charaId;
					if (flag24)
					{
						MoveSalesCustomer.tempLevel_[3] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_gamecenter_customer_5.Length; j++)
				{
					bool flag25 = MoveSalesCustomer.place_gamecenter_customer_5[j] == charaId;
					if (flag25)
					{
						MoveSalesCustomer.tempLevel_[4] = true;
					}
				}
				break;
			// Office-town lists. For example, id 46 appears only in level 5, and id 50 only in
			// levels 1 to 3.
			case 5:
				for (int j = 0; j < MoveSalesCustomer.place_office_town_customer_1.Length; j++)
				{
					bool flag26 = MoveSalesCustomer.place_office_town_customer_1[j] == charaId;
					if (flag26)
					{
						MoveSalesCustomer.tempLevel_[0] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_office_town_customer_2.Length; j++)
				{
					bool flag27 = MoveSalesCustomer.place_office_town_customer_2[j] == charaId;
					if (flag27)
					{
						MoveSalesCustomer.tempLevel_[1] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_office_town_customer_3.Length; j++)
				{
					bool flag28 = MoveSalesCustomer.place_office_town_customer_3[j] == charaId;
					if (flag28)
					{
						MoveSalesCustomer.tempLevel_[2] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_office_town_customer_4.Length; j++)
				{
					bool flag29 = MoveSalesCustomer.place_office_town_customer_4[j] == charaId;
					if (flag29)
					{
						MoveSalesCustomer.tempLevel_[3] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_office_town_customer_5.Length; j++)
				{
					bool flag30 = MoveSalesCustomer.place_office_town_customer_5[j] == charaId;
					if (flag30)
					{
						MoveSalesCustomer.tempLevel_[4] = true;
					}
				}
				break;
			// University lists. Id 45 is in all five levels, and id 59 only in level 5.
			case 6:
				for (int j = 0; j < MoveSalesCustomer.place_university_customer_1.Length; j++)
				{
					bool flag31 = MoveSalesCustomer.place_university_customer_1[j] == charaId;
					if (flag31)
					{
						MoveSalesCustomer.tempLevel_[0] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_university_customer_2.Length; j++)
				{
					bool flag32 = MoveSalesCustomer.place_university_customer_2[j] == charaId;
					if (flag32)
					{
						MoveSalesCustomer.tempLevel_[1] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_university_customer_3.Length; j++)
				{
					bool flag33 = MoveSalesCustomer.place_university_customer_3[j] == charaId;
					if (flag33)
					{
						MoveSalesCustomer.tempLevel_[2] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_university_customer_4.Length; j++)
				{
					bool flag34 = MoveSalesCustomer.place_university_customer_4[j] == charaId;
					if (flag34)
					{
						MoveSalesCustomer.tempLevel_[3] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_university_customer_5.Length; j++)
				{
					bool flag35 = MoveSalesCustomer.place_university_customer_5[j] == charaId;
					if (flag35)
					{
						MoveSalesCustomer.tempLevel_[4] = true;
					}
				}
				break;
			// Event-site lists. Id 63 appears in levels 1 to 4 but not in level 5.
			case 7:
				for (int j = 0; j < MoveSalesCustomer.place_event_site_customer_1.Length; j++)
				{
					bool flag36 = MoveSalesCustomer.place_event_site_customer_1[j] == charaId;
					if (flag36)
					{
						MoveSalesCustomer.tempLevel_[0] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_event_site_customer_2.Length; j++)
				{
					bool flag37 = MoveSalesCustomer.place_event_site_customer_2[j] == charaId;
					if (flag37)
					{
						MoveSalesCustomer.tempLevel_[1] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_event_site_customer_3.Length; j++)
				{
					bool flag38 = MoveSalesCustomer.place_event_site_customer_3[j] == charaId;
					if (flag38)
					{
						MoveSalesCustomer.tempLevel_[2] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_event_site_customer_4.Length; j++)
				{
					bool flag39 = MoveSalesCustomer.place_event_site_customer_4[j] == charaId;
					if (flag39)
					{
						MoveSalesCustomer.tempLevel_[3] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_event_site_customer_5.Length; j++)
				{
					bool flag40 = MoveSalesCustomer.place_event_site_customer_5[j] == charaId;
					if (flag40)
					{
						MoveSalesCustomer.tempLevel_[4] = true;
					}
				}
				break;
			// Residential lists. Id 70 appears here in levels 3 to 5, even though its damage and
			// money tier match the event-site group.
			case 8:
				for (int j = 0; j < MoveSalesCustomer.place_residential_customer_1.Length; j++)
				{
					bool flag41 = MoveSalesCustomer.place_residential_customer_1[j] == charaId;
					if (flag41)
					{
						MoveSalesCustomer.tempLevel_[0] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_residential_customer_2.Length; j++)
				{
					bool flag42 = MoveSalesCustomer.place_residential_customer_2[j] == charaId;
					if (flag42)
					{
						MoveSalesCustomer.tempLevel_[1] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_residential_customer_3.Length; j++)
				{
					bool flag43 = MoveSalesCustomer.place_residential_customer_3[j] == charaId;
					if (flag43)
					{
						MoveSalesCustomer.tempLevel_[2] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_residential_customer_4.Length; j++)
				{
					bool flag44 = MoveSalesCustomer.place_residential_customer_4[j] == charaId;
					if (flag44)
					{
						MoveSalesCustomer.tempLevel_[3] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_residential_customer_5.Length; j++)
				{
					bool flag45 = MoveSalesCustomer.place_residential_customer_5[j] == charaId;
					if (flag45)
					{
						MoveSalesCustomer.tempLevel_[4] = true;
					}
				}
				break;
			// Liner lists. Id 3 appears in levels 3 and 4, and id 1 only in level 5.
			case 9:
				for (int j = 0; j < MoveSalesCustomer.place_luxury_liner_customer_1.Length; j++)
				{
					bool flag46 = MoveSalesCustomer.place_luxury_liner_customer_1[j] == charaId;
					if (flag46)
					{
						MoveSalesCustomer.tempLevel_[0] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_luxury_liner_customer_2.Length; j++)
				{
					bool flag47 = MoveSalesCustomer.place_luxury_liner_customer_2[j] == charaId;
					if (flag47)
					{
						MoveSalesCustomer.tempLevel_[1] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_luxury_liner_customer_3.Length; j++)
				{
					bool flag48 = MoveSalesCustomer.place_luxury_liner_customer_3[j] == charaId;
					if (flag48)
					{
						MoveSalesCustomer.tempLevel_[2] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_luxury_liner_customer_4.Length; j++)
				{
					bool flag49 = MoveSalesCustomer.place_luxury_liner_customer_4[j] == charaId;
					if (flag49)
					{
						MoveSalesCustomer.tempLevel_[3] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_luxury_liner_customer_5.Length; j++)
				{
					bool flag50 = MoveSalesCustomer.place_luxury_liner_customer_5[j] == charaId;
					if (flag50)
					{
						MoveSalesCustomer.tempLevel_[4] = true;
					}
				}
				break;
			// Space lists. Id 2 appears only in levels 1 and 2.
			case 10:
				for (int j = 0; j < MoveSalesCustomer.place_space_customer_1.Length; j++)
				{
					bool flag51 = MoveSalesCustomer.place_space_customer_1[j] == charaId;
					if (flag51)
					{
						MoveSalesCustomer.tempLevel_[0] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_space_customer_2.Length; j++)
				{
					bool flag52 = MoveSalesCustomer.place_space_customer_2[j] == charaId;
					if (flag52)
					{
						MoveSalesCustomer.tempLevel_[1] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_space_customer_3.Length; j++)
				{
					bool flag53 = MoveSalesCustomer.place_space_customer_3[j] == charaId;
					if (flag53)
					{
						MoveSalesCustomer.tempLevel_[2] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_space_customer_4.Length; j++)
				{
					bool flag54 = MoveSalesCustomer.place_space_customer_4[j] == charaId;
					if (flag54)
					{
						MoveSalesCustomer.tempLevel_[3] = true;
					}
				}
				for (int j = 0; j < MoveSalesCustomer.place_space_customer_5.Length; j++)
				{
					bool flag55 = MoveSalesCustomer.place_space_customer_5[j] == charaId;
					if (flag55)
					{
						MoveSalesCustomer.tempLevel_[4] = true;
					}
				}
				break;
			}
			// The caller gets the shared five-element buffer. A second call, even for another
			// place, overwrites the flags the caller is holding.
			return MoveSalesCustomer.tempLevel_;
		}

		/// <summary>
		/// Marks every character that appears at the given place in any of its five levels. It
		/// returns the shared 97-element checkCustomer array, where index i is 1 if id i can appear
		/// and 0 otherwise. For a place id outside 0 to 10 every entry stays 0.
		/// </summary>
		public static int[] GetPlaceCustomerAll(int id)
		{
			// 97 matches ID_MOVE_CHARACTER_ALL and the checkCustomer length. Every listed id is at
			// most 96, so the indexing below stays in range.
			for (int i = 0; i < 97; i++)
			{
				MoveSalesCustomer.checkCustomer[i] = 0;
			}
			// The union of the five lists is taken. For example, place 10 marks ids 2, 89, 90, 91,
			// 92, 93, 94, 95 and 96, and place 0 marks 4 to 11 and 23.
			switch (id)
			{
			case 0:
				for (int j = 0; j < MoveSalesCustomer.place_park_customer_1.Length; j++)
				{
					// Checking for 0 before writing 1 means an id listed at several levels is
					// marked once with the same value, so repeated ids across levels do not change
					// the result.
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_park_customer_1[j]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_park_customer_1[j]] = 1;
					}
				}
				for (int k = 0; k < MoveSalesCustomer.place_park_customer_2.Length; k++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_park_customer_2[k]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_park_customer_2[k]] = 1;
					}
				}
				for (int l = 0; l < MoveSalesCustomer.place_park_customer_3.Length; l++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_park_customer_3[l]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_park_customer_3[l]] = 1;
					}
				}
				for (int m = 0; m < MoveSalesCustomer.place_park_customer_4.Length; m++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_park_customer_4[m]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_park_customer_4[m]] = 1;
					}
				}
				for (int n = 0; n < MoveSalesCustomer.place_park_customer_5.Length; n++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_park_customer_5[n]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_park_customer_5[n]] = 1;
					}
				}
				break;
			case 1:
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_super_customer_1.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_super_customer_1[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_super_customer_1[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_super_customer_2.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_super_customer_2[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_super_customer_2[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_super_customer_3.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_super_customer_3[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_super_customer_3[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_super_customer_4.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_super_customer_4[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_super_customer_4[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_super_customer_5.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_super_customer_5[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_super_customer_5[listIndex]] = 1;
					}
				}
				break;
			case 2:
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_ele_school_customer_1.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_ele_school_customer_1[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_ele_school_customer_1[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_ele_school_customer_2.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_ele_school_customer_2[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_ele_school_customer_2[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_ele_school_customer_3.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_ele_school_customer_3[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_ele_school_customer_3[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_ele_school_customer_4.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_ele_school_customer_4[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_ele_school_customer_4[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_ele_school_customer_5.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_ele_school_customer_5[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_ele_school_customer_5[listIndex]] = 1;
					}
				}
				break;
			case 3:
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_mall_customer_1.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_mall_customer_1[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_mall_customer_1[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_mall_customer_2.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_mall_customer_2[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_mall_customer_2[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_mall_customer_3.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_mall_customer_3[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_mall_customer_3[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_mall_customer_4.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_mall_customer_4[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_mall_customer_4[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_mall_customer_5.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_mall_customer_5[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_mall_customer_5[listIndex]] = 1;
					}
				}
				break;
			case 4:
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_gamecenter_customer_1.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_gamecenter_customer_1[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_gamecenter_customer_1[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_gamecenter_customer_2.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_gamecenter_customer_2[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_gamecenter_customer_2[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_gamecenter_customer_3.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_gamecenter_customer_3[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_gamecenter_customer_3[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_gamecenter_customer_4.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_gamecenter_customer_4[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_gamecenter_customer_4[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_gamecenter_customer_5.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_gamecenter_customer_5[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_gamecenter_customer_5[listIndex]] = 1;
					}
				}
				break;
			case 5:
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_office_town_customer_1.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_office_town_customer_1[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_office_town_customer_1[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_office_town_customer_2.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_office_town_customer_2[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_office_town_customer_2[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_office_town_customer_3.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_office_town_customer_3[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_office_town_customer_3[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_office_town_customer_4.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_office_town_customer_4[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_office_town_customer_4[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_office_town_customer_5.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_office_town_customer_5[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_office_town_customer_5[listIndex]] = 1;
					}
				}
				break;
			case 6:
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_university_customer_1.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_university_customer_1[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_university_customer_1[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_university_customer_2.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_university_customer_2[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_university_customer_2[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_university_customer_3.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_university_customer_3[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_university_customer_3[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_university_customer_4.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_university_customer_4[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_university_customer_4[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_university_customer_5.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_university_customer_5[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_university_customer_5[listIndex]] = 1;
					}
				}
				break;
			case 7:
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_event_site_customer_1.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_event_site_customer_1[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_event_site_customer_1[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_event_site_customer_2.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_event_site_customer_2[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_event_site_customer_2[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_event_site_customer_3.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_event_site_customer_3[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_event_site_customer_3[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_event_site_customer_4.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_event_site_customer_4[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_event_site_customer_4[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_event_site_customer_5.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_event_site_customer_5[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_event_site_customer_5[listIndex]] = 1;
					}
				}
				break;
			case 8:
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_residential_customer_1.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_residential_customer_1[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_residential_customer_1[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_residential_customer_2.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_residential_customer_2[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_residential_customer_2[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_residential_customer_3.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_residential_customer_3[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_residential_customer_3[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_residential_customer_4.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_residential_customer_4[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_residential_customer_4[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_residential_customer_5.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_residential_customer_5[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_residential_customer_5[listIndex]] = 1;
					}
				}
				break;
			case 9:
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_luxury_liner_customer_1.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_luxury_liner_customer_1[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_luxury_liner_customer_1[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_luxury_liner_customer_2.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_luxury_liner_customer_2[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_luxury_liner_customer_2[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_luxury_liner_customer_3.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_luxury_liner_customer_3[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_luxury_liner_customer_3[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_luxury_liner_customer_4.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_luxury_liner_customer_4[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_luxury_liner_customer_4[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_luxury_liner_customer_5.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_luxury_liner_customer_5[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_luxury_liner_customer_5[listIndex]] = 1;
					}
				}
				break;
			case 10:
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_space_customer_1.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_space_customer_1[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_space_customer_1[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_space_customer_2.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_space_customer_2[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_space_customer_2[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_space_customer_3.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_space_customer_3[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_space_customer_3[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_space_customer_4.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_space_customer_4[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_space_customer_4[listIndex]] = 1;
					}
				}
				for (int listIndex = 0; listIndex < MoveSalesCustomer.place_space_customer_5.Length; listIndex++)
				{
					bool unmarked = MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_space_customer_5[listIndex]] == 0;
					if (unmarked)
					{
						MoveSalesCustomer.checkCustomer[MoveSalesCustomer.place_space_customer_5[listIndex]] = 1;
					}
				}
				break;
			}
			// The caller receives the shared array. Reading it after another GetPlaceCustomerAll
			// call shows that call's place instead.
			return MoveSalesCustomer.checkCustomer;
		}

		/// <summary>
		/// Returns the Japanese flavor caption shown for each id 1 to 96. An id with no case gives
		/// an empty string, the same fallback as GetName and GetTypeName.
		/// </summary>
		public static string GetCaption(int id)
		{
			// Callers can test for string.Empty to detect an id outside the table, since every
			// listed id has non-empty text.
			string result = string.Empty;
			switch (id)
			{
			case 1:
				result = "ﾎﾟｹｯﾄから札束があふれている";
				break;
			case 2:
				result = "種子島名誉市民として宇宙へ";
				break;
			case 3:
				result = "ﾚｱﾒﾀﾙを追い続ける伝説のｸﾏ";
				break;
			case 4:
				result = "満員電車でもお菓子を食べる";
				break;
			case 5:
				result = "ｼｭｶﾞｰﾌｪｲｽだとよく言われます";
				break;
			case 6:
				result = "最近はEﾒｰﾙで投稿している";
				break;
			case 7:
				result = "甘い笑顔でお客を爆笑の渦へ";
				break;
			case 8:
				result = "お菓子で創作意欲が出るﾀｲﾌﾟ";
				break;
			case 9:
				result = "特売ﾁﾗｼを日々ﾁｪｯｸしている";
				break;
			case 10:
				result = "道という道を制覇した者";
				break;
			case 11:
				result = "対局中も頭はお菓子でいっぱい";
				break;
			case 12:
				result = "髪の中にアメを隠している";
				break;
			case 13:
				result = "甘い生活とお菓子を堪能中";
				break;
			case 14:
				result = "子供に買ったｹｰｷを食べちゃう";
				break;
			case 15:
				result = "ｹｰｷ職人のﾄﾞﾗﾏでｴｷｽﾄﾗ経験あり";
				break;
			case 16:
				result = "落ち着いた和菓子が好物";
				break;
			case 17:
				result = "原稿用紙に時々砂糖が落ちてる";
				break;
			case 18:
				result = "隠れた名店のｽｸｰﾌﾟﾊﾝﾀｰ";
				break;
			case 19:
				result = "芋の煮っ転がしが得意料理";
				break;
			case 20:
				result = "今日も元気に絶好調な感じ";
				break;
			case 21:
				result = "明日は絶好調をめざしている";
				break;
			case 22:
				result = "お菓子学部を卒業して教員へ";
				break;
			case 23:
				result = "将来はﾊﾟﾃｨｼｴをめざしている";
				break;
			case 24:
				result = "会合に持ってくｹｰｷを購入";
				break;
			case 25:
				result = "生徒にお菓子をあげちゃう";
				break;
			case 26:
				result = "墨に砂糖も入れちゃう甘党";
				break;
			case 27:
				result = "休憩中はｹｰｷとﾌﾟﾘﾝを食べる";
				break;
			case 28:
				result = "秋刀魚ｹｰｷを考案している";
				break;
			case 29:
				result = "ﾌﾙｰﾂにはうるさいﾀｲﾌﾟ";
				break;
			case 30:
				result = "良いﾃﾞｻﾞｰﾄを探している";
				break;
			case 31:
				result = "手に持っていた林檎を落とした";
				break;
			case 32:
				result = "早寝早起きして昼寝もたっぷり";
				break;
			case 33:
				result = "お菓子ｿﾑﾘｴ協会の設立を夢見る";
				break;
			case 34:
				result = "ｱｲｽ入りお菓子を発明し休業中";
				break;
			case 35:
				result = "ﾊﾟﾝｼﾞｰが大好きな乙女";
				break;
			case 36:
				result = "浴槽にｹｰｷを落としたのは秘密";
				break;
			case 37:
				result = "甘い恋とお菓子に憧れている";
				break;
			case 38:
				result = "来期の生徒会長戦のﾀﾞｰｸﾎｰｽ";
				break;
			case 39:
				result = "こう見えて定期貯金もしている";
				break;
			case 40:
				result = "対戦の合間にｼｭｰｸﾘｰﾑをﾍﾟﾛﾘ";
				break;
			case 41:
				result = "TVｹﾞｰﾑは1日25時間遊びます";
				break;
			case 42:
				result = "近所のちびっこ憧れの45歳";
				break;
			case 43:
				result = "ﾒﾀﾞﾙで作ったﾒｶﾞﾈをかけてる";
				break;
			case 44:
				result = "たまに体当たりを駆使する悪党";
				break;
			case 45:
				result = "お菓子工学部の8年生";
				break;
			case 46:
				result = "部長からのもらうお菓子は嫌い";
				break;
			case 47:
				result = "社長に好きなお菓子をあげる";
				break;
			case 48:
				result = "来月から転勤を覚悟している";
				break;
			case 49:
				result = "お菓子ﾌﾞﾛｸﾞを13年毎日更新";
				break;
			case 50:
				result = "うっかりﾁｮｺで絵を描いちゃう";
				break;
			case 51:
				result = "BASICが得意なIT技術者";
				break;
			case 52:
				result = "原稿は噛むがお菓子は丸のみ";
				break;
			case 53:
				result = "差し入れのお菓子を持ち帰る";
				break;
			case 54:
				result = "伸びそうな会社に5000円投資";
				break;
			case 55:
				result = "学食のお菓子が好きで院生に";
				break;
			case 56:
				result = "副業で常勤講師もしている";
				break;
			case 57:
				result = "ｴｼﾞﾌﾟﾄでﾋﾟﾗﾐｯﾄﾞを発掘してる";
				break;
			case 58:
				result = "世界的に有名な音楽も作曲";
				break;
			case 59:
				result = "そろそろ引退を考えている";
				break;
			case 60:
				result = "いつか理事長を狙っている";
				break;
			case 61:
				result = "ﾀｲﾑﾏｼﾝの研究をして3ヵ月";
				break;
			case 62:
				result = "本名は西園寺ひろし";
				break;
			case 63:
				result = "歴代総理の顔ﾏﾈが得意";
				break;
			case 64:
				result = "雑誌で有名なｶﾘｽﾏ手ﾓﾃﾞﾙ";
				break;
			case 65:
				result = "七色の声を持ち地声を忘れる";
				break;
			case 66:
				result = "水あめで作ったﾍﾞﾚｰ帽をかぶる";
				break;
			case 67:
				result = "有名ﾊﾟﾃｨｼｴを撮影しﾌﾞﾛｸﾞにUP";
				break;
			case 68:
				result = "徹夜でどこに並ぶか考えるﾀｲﾌﾟ";
				break;
			case 69:
				result = "昨日ｽﾏｰﾄﾌｫﾝを落として割った";
				break;
			case 70:
				result = "人生って甘いよね、が口癖";
				break;
			case 71:
				result = "ﾏｽｸの下にはお菓子がｷﾞｯｼﾘ";
				break;
			case 72:
				result = "反復横とびが思ったより早い";
				break;
			case 73:
				result = "FMﾗｼﾞｵから火がつきﾎﾞﾔ騒ぎに";
				break;
			case 74:
				result = "構想15年、撮影3日の天才ﾀｲﾌﾟ";
				break;
			case 75:
				result = "時速150ｷﾛの剛速球をよけれる";
				break;
			case 76:
				result = "特技はボール磨きです";
				break;
			case 77:
				result = "ｹｰｷを切る手際の良さが評判";
				break;
			case 78:
				result = "大きなお屋敷でよく迷子になる";
				break;
			case 79:
				result = "甘党から立候補して初当選";
				break;
			case 80:
				result = "人生そんなに甘くない、が口癖";
				break;
			case 81:
				result = "ｼｭｰｸﾘｰﾑの霊を呼び出せる";
				break;
			case 82:
				result = "ｹｰｷを隠すﾌﾘして食べちゃう";
				break;
			case 83:
				result = "見た目は大人だが中身は中年";
				break;
			case 84:
				result = "ﾗｲｵﾝの檻の2ﾒｰﾄﾙまで近付ける";
				break;
			case 85:
				result = "調理法を掲載するﾌﾞﾛｸﾞが人気";
				break;
			case 86:
				result = "見つかっちゃいましたか";
				break;
			case 87:
				result = "高尾山を専門とするプロ";
				break;
			case 88:
				result = "世界のﾅｲｽｱｲﾃﾑをﾈｯﾄで輸入販売";
				break;
			case 89:
				result = "お菓子を求めてｺﾛﾆｰめぐり";
				break;
			case 90:
				result = "お腹が減りすぎて穴があいた";
				break;
			case 91:
				result = "最近は格闘ｹﾞｰﾑにこってる";
				break;
			case 92:
				result = "読者ﾌﾟﾚｾﾞﾝﾄでﾉｰﾄが当たった";
				break;
			case 93:
				result = "常に明日からのﾀﾞｲｴｯﾄを計画";
				break;
			case 94:
				result = "宇宙ごみのリサイクル業者";
				break;
			case 95:
				result = "ｱｰﾙｸﾞﾚｲのお茶を一気飲みする";
				break;
			case 96:
				result = "地球でｹﾞｰﾑ会社に就職中";
				break;
			}
			return result;
		}

		/// <summary>
		/// Set by Init and read by GetNowDropItem to pick this customer's held-item table.
		/// </summary>
		public int id_;

		/// <summary>
		/// Copied from GetName at Init. It is empty for ids outside 1 to 96.
		/// </summary>
		public string name_;

		/// <summary>
		/// Copied from GetMoney at Init. It is 0 for ids with no table entry.
		/// </summary>
		public int money_;

		/// <summary>
		/// These id constants match the case labels of every lookup switch in the class, running
		/// from 1 to 96 with no gaps.
		/// </summary>
		public const int ID_OILKING = 1;

		public const int ID_ASTRONAUT = 2;

		public const int ID_RARE_METAL = 3;

		public const int ID_SALARY_MAN = 4;

		public const int ID_KINDER = 5;

		public const int ID_HAGAKI = 6;

		public const int ID_COMEDIAN = 7;

		public const int ID_NOVELIST = 8;

		public const int ID_HOUSE_WIFE = 9;

		public const int ID_SANPO_MASTER = 10;

		public const int ID_KISHI = 11;

		public const int ID_CHAIRMAN_AGED = 12;

		public const int ID_NEWLYWED = 13;

		public const int ID_CHILD_MINDER = 14;

		public const int ID_ACTRESS = 15;

		public const int ID_ELDER_COUPLE = 16;

		public const int ID_WRITER = 17;

		public const int ID_NEWS_REPORTER = 18;

		public const int ID_COOK = 19;

		public const int ID_PRINCIPAL = 20;

		public const int ID_ASSIST_PRINCIPAL = 21;

		public const int ID_TEACHER = 22;

		public const int ID_PRIMARY_CHILD = 23;

		public const int ID_PTA = 24;

		public const int ID_TEACHER_HEALTH = 25;

		public const int ID_TEACHER_SHODOU = 26;

		public const int ID_CLEANING = 27;

		public const int ID_SHOP_FISH = 28;

		public const int ID_SHOP_YAOYA = 29;

		public const int ID_SHOP_BUTCHER = 30;

		public const int ID_TOWN_CHAIRMAN = 31;

		public const int ID_SHOP_TOFU = 32;

		public const int ID_SOMMELIER = 33;

		public const int ID_RAMEN = 34;

		public const int ID_SHOP_FLOWER = 35;

		public const int ID_SPA_OKAMI = 36;

		public const int ID_CLASS_MADONNA = 37;

		public const int ID_BANCHO = 38;

		public const int ID_GAMBLER = 39;

		public const int ID_PRO_GAMER = 40;

		public const int ID_RAPID_MEIZIN = 41;

		public const int ID_GAMECENTER_M = 42;

		public const int ID_MEDAL_GAMER = 43;

		public const int ID_CRANE_GAMER = 44;

		public const int ID_UNIVERSITY = 45;

		public const int ID_PRESIDENT = 46;

		public const int ID_BUTYOU = 47;

		public const int ID_KATYOU = 48;

		public const int ID_OL = 49;

		public const int ID_DESIGNER = 50;

		public const int ID_PROGRAMMER = 51;

		public const int ID_ANOUNCER = 52;

		public const int ID_PRODUCER = 53;

		public const int ID_INVESTOR = 54;

		public const int ID_GRADUATE_STUDENT = 55;

		public const int ID_PARTTIME_TEACHER = 56;

		public const int ID_ASSISTANT = 57;

		public const int ID_PROFESSOR = 58;

		public const int ID_RIZITYOU = 59;

		public const int ID_CLERK = 60;

		public const int ID_RESEARCHER = 61;

		public const int ID_HAKASE = 62;

		public const int ID_TALENT = 63;

		public const int ID_MODEL = 64;

		public const int ID_VOICE_ACTOR = 65;

		public const int ID_CARTOONIST = 66;

		public const int ID_CAMERAMAN = 67;

		public const int ID_TETUYA = 68;

		public const int ID_EVENT_STAFF = 69;

		public const int ID_RICH = 70;

		public const int ID_EVENT_MASTER = 71;

		public const int ID_CELEB = 72;

		public const int ID_TOP_IDOL = 73;

		public const int ID_FILM_DIRECTOR = 74;

		public const int ID_BASEBALL = 75;

		public const int ID_SOCCER = 76;

		public const int ID_DOCTOR = 77;

		public const int ID_ARISTOCRAT = 78;

		public const int ID_POLITICIAN = 79;

		public const int ID_ZAIBATU_KING = 80;

		public const int ID_PSYCHIC = 81;

		public const int ID_MAGICIAN = 82;

		public const int ID_DETECTIVE = 83;

		public const int ID_BEAST_TAMER = 84;

		public const int ID_CHEF = 85;

		public const int ID_SPY = 86;

		public const int ID_ADVENTURER = 87;

		public const int ID_IMPORT_KING = 88;

		public const int ID_MADAKO = 89;

		public const int ID_DONUT = 90;

		public const int ID_SPACE_BRIRILIN = 91;

		public const int ID_COSMO_SOHUKO = 92;

		public const int ID_METABOKKU = 93;

		public const int ID_KANEMOTTI = 94;

		public const int ID_GINGA_CAKE = 95;

		public const int ID_UNIVERSARU = 96;

		/// <summary>
		/// One past the highest customer id. It equals the length of checkCustomer and the loop
		/// bound in GetPlaceCustomerAll.
		/// </summary>
		public const int ID_MOVE_CHARACTER_ALL = 97;

		/// <summary>
		/// These three constants equal the slot indices of GetHaveItem, and the tier values
		/// GetNowDropItem writes to index 0 of its result.
		/// </summary>
		public const int ITEM_RARE_1 = 0;

		public const int ITEM_RARE_2 = 1;

		public const int ITEM_RARE_3 = 2;

		/// <summary>
		/// Set by InitType to a value from 0 to 17 when the random source stays in range.
		/// GetTypeName turns it into a display prefix.
		/// </summary>
		public int type_;

		/// <summary>
		/// These type constants match the case labels in GetTypeName and the values InitType
		/// compares against.
		/// </summary>
		public const int TYPE_NORMAL = 0;

		public const int TYPE_RICH = 1;

		public const int TYPE_POOR = 2;

		public const int TYPE_FUNNY = 3;

		public const int TYPE_SMILE = 4;

		public const int TYPE_RARE = 5;

		public const int TYPE_FRESH = 6;

		public const int TYPE_FAMOUS = 7;

		public const int TYPE_TROUBLE = 8;

		public const int TYPE_HUNGRY = 9;

		public const int TYPE_CURIOUS = 10;

		public const int TYPE_LEGEND = 11;

		public const int TYPE_DOUBT = 12;

		public const int TYPE_CHARISMA = 13;

		public const int TYPE_SIMPLE = 14;

		public const int TYPE_PRESS = 15;

		public const int TYPE_WANDER = 16;

		public const int TYPE_SOLEMN = 17;

		/// <summary>
		/// The count of types, not a type itself. InitType passes it, as the literal 18, to Random,
		/// and GetTypeName has no case for it.
		/// </summary>
		public const int TYPE_ALL = 18;

		/// <summary>
		/// Each instance owns its own Sweets. Init copies the shared static profile into it, so
		/// later static lookups do not disturb it.
		/// </summary>
		public Sweets likeSweets_ = new Sweets();

		/// <summary>
		/// Filled from GetBuyLimit at Init, so it carries that method's random spread. For example,
		/// id 4 gives 10 to 15 if Random(n) returns 0 through n-1.
		/// </summary>
		public int buyLimit_;

		/// <summary>
		/// Filled from GetBuyMinAmount at Init: 1 or 2 when Random(2) returns 0 or 1.
		/// </summary>
		public int buyMinAmount_;

		/// <summary>
		/// A per-instance three-slot array, sized like the GetHaveItem result. GetNowDropItem reads
		/// the static tables rather than this field.
		/// </summary>
		public int[] haveItem = new int[3];

		/// <summary>
		/// Each D_n constant equals 6 * n, from D_1 = 6 to D_11 = 66.
		/// </summary>
		public const int D_1 = 6;

		public const int D_2 = 12;

		public const int D_3 = 18;

		public const int D_4 = 24;

		public const int D_5 = 30;

		public const int D_6 = 36;

		public const int D_7 = 42;

		public const int D_8 = 48;

		public const int D_9 = 54;

		public const int D_10 = 60;

		public const int D_11 = 66;

		/// <summary>
		/// The single shared target that GetLikeSweets copies into and returns. Any caller holding
		/// it sees the profile of the most recent id looked up.
		/// </summary>
		internal static Sweets likeSweets = new Sweets();

		/// <summary>
		/// The single scratch object GetS writes all eight stats into and returns. GetLikeSweets
		/// immediately copies it out before the next GetS call.
		/// </summary>
		public static Sweets tempSweets = new Sweets();

		/// <summary>
		/// After any GetHaveItem call that matches an id, this refers to the same array as tItem,
		/// so the two fields are one buffer.
		/// </summary>
		internal static int[] tempItem = new int[3];

		/// <summary>
		/// The backing buffer that TempItem writes and returns. Anything holding the result of
		/// TempItem or GetHaveItem points here.
		/// </summary>
		internal static int[] tItem = new int[3];

		/// <summary>
		/// Flags for GetPlaceCustomerAll, indexed by customer id 0 to 96. Index 0 is never set by
		/// the shown lists, because no place list contains 0.
		/// </summary>
		public static int[] checkCustomer = new int[97];

		/// <summary>
		/// The level lists for the park, place 0. Each place has five lists, and list n holds the
		/// ids that can appear at level n. Ids can drop out at higher levels. For example, id 8 is
		/// in park lists 1 to 3 only, while id 10 joins at list 5.
		/// </summary>
		public static int[] place_park_customer_1 = new int[]
		{
			23,
			5,
			8,
			9,
			11
		};

		public static int[] place_park_customer_2 = new int[]
		{
			23,
			5,
			8,
			9,
			11,
			6
		};

		public static int[] place_park_customer_3 = new int[]
		{
			23,
			5,
			8,
			9,
			11,
			6,
			4,
			7
		};

		public static int[] place_park_customer_4 = new int[]
		{
			23,
			5,
			9,
			11,
			6,
			4,
			7
		};

		public static int[] place_park_customer_5 = new int[]
		{
			23,
			5,
			11,
			4,
			7,
			10
		};

		/// <summary>
		/// Supermarket lists, place 1. Id 9 is present in all five, and ids 12 and 15 only appear
		/// from later levels.
		/// </summary>
		public static int[] place_super_customer_1 = new int[]
		{
			9,
			14,
			16,
			17,
			18,
			19
		};

		public static int[] place_super_customer_2 = new int[]
		{
			9,
			13,
			14,
			16,
			17,
			18,
			19
		};

		public static int[] place_super_customer_3 = new int[]
		{
			9,
			13,
			14,
			16,
			17,
			18,
			19
		};

		public static int[] place_super_customer_4 = new int[]
		{
			9,
			13,
			15,
			16,
			17,
			18,
			19
		};

		public static int[] place_super_customer_5 = new int[]
		{
			9,
			12,
			13,
			15,
			16,
			17,
			18
		};

		/// <summary>
		/// Elementary-school lists, place 2. Lists 1 and 2 are identical, so levels 1 and 2 offer
		/// the same customers here.
		/// </summary>
		public static int[] place_ele_school_customer_1 = new int[]
		{
			23,
			25,
			26,
			9,
			27
		};

		public static int[] place_ele_school_customer_2 = new int[]
		{
			23,
			25,
			26,
			9,
			27
		};

		public static int[] place_ele_school_customer_3 = new int[]
		{
			22,
			23,
			25,
			26,
			27
		};

		public static int[] place_ele_school_customer_4 = new int[]
		{
			21,
			22,
			23,
			24,
			25,
			26,
			27
		};

		public static int[] place_ele_school_customer_5 = new int[]
		{
			20,
			21,
			22,
			25,
			26,
			27
		};

		/// <summary>
		/// Mall lists, place 3. They use ids 9 and 28 to 36, the group GetBuyDamage scales by 0.9.
		/// </summary>
		public static int[] place_mall_customer_1 = new int[]
		{
			9,
			28,
			29,
			30,
			32,
			35
		};

		public static int[] place_mall_customer_2 = new int[]
		{
			9,
			28,
			29,
			30,
			32,
			34,
			35
		};

		public static int[] place_mall_customer_3 = new int[]
		{
			9,
			28,
			29,
			30,
			32,
			33,
			34,
			35
		};

		public static int[] place_mall_customer_4 = new int[]
		{
			9,
			29,
			30,
			32,
			33,
			34,
			36
		};

		public static int[] place_mall_customer_5 = new int[]
		{
			9,
			30,
			31,
			32,
			33,
			34,
			36
		};

		/// <summary>
		/// Game-center lists, place 4. Id 22 also appears in the school lists, so a character can
		/// belong to more than one place.
		/// </summary>
		public static int[] place_gamecenter_customer_1 = new int[]
		{
			37,
			38,
			43,
			44,
			45
		};

		public static int[] place_gamecenter_customer_2 = new int[]
		{
			37,
			38,
			22,
			43,
			44,
			45
		};

		public static int[] place_gamecenter_customer_3 = new int[]
		{
			37,
			38,
			39,
			22,
			43,
			44,
			45
		};

		public static int[] place_gamecenter_customer_4 = new int[]
		{
			38,
			39,
			40,
			41,
			43,
			44,
			45
		};

		public static int[] place_gamecenter_customer_5 = new int[]
		{
			39,
			40,
			41,
			42,
			43,
			44,
			45
		};

		/// <summary>
		/// Office-town lists, place 5. Lists 1 and 2 are identical, and the list shrinks to four
		/// ids at level 4.
		/// </summary>
		public static int[] place_office_town_customer_1 = new int[]
		{
			49,
			50,
			51,
			52,
			53,
			54
		};

		public static int[] place_office_town_customer_2 = new int[]
		{
			49,
			50,
			51,
			52,
			53,
			54
		};

		public static int[] place_office_town_customer_3 = new int[]
		{
			48,
			49,
			50,
			51,
			52,
			53,
			54
		};

		public static int[] place_office_town_customer_4 = new int[]
		{
			47,
			48,
			49,
			54
		};

		public static int[] place_office_town_customer_5 = new int[]
		{
			46,
			47,
			48,
			49,
			54
		};

		/// <summary>
		/// University lists, place 6. These are the shortest lists, three ids at level 1. Id 45
		/// appears in every level.
		/// </summary>
		public static int[] place_university_customer_1 = new int[]
		{
			45,
			60,
			61
		};

		public static int[] place_university_customer_2 = new int[]
		{
			45,
			57,
			60,
			61
		};

		public static int[] place_university_customer_3 = new int[]
		{
			45,
			55,
			56,
			60,
			61
		};

		public static int[] place_university_customer_4 = new int[]
		{
			45,
			55,
			58,
			62
		};

		public static int[] place_university_customer_5 = new int[]
		{
			45,
			55,
			61,
			62,
			59
		};

		/// <summary>
		/// Event-site lists, place 7. Level 4 has the most ids of any list here (nine), and level 5
		/// drops id 63.
		/// </summary>
		public static int[] place_event_site_customer_1 = new int[]
		{
			63,
			45,
			67,
			69
		};

		public static int[] place_event_site_customer_2 = new int[]
		{
			63,
			45,
			66,
			67,
			69
		};

		public static int[] place_event_site_customer_3 = new int[]
		{
			63,
			45,
			65,
			66,
			67,
			69
		};

		public static int[] place_event_site_customer_4 = new int[]
		{
			63,
			45,
			64,
			65,
			66,
			67,
			68,
			69,
			70
		};

		public static int[] place_event_site_customer_5 = new int[]
		{
			45,
			64,
			65,
			66,
			67,
			69,
			70,
			71
		};

		/// <summary>
		/// Residential lists, place 8. They use ids 72 to 80, plus 70, which is also in the
		/// event-site lists.
		/// </summary>
		public static int[] place_residential_customer_1 = new int[]
		{
			72,
			75,
			76,
			77
		};

		public static int[] place_residential_customer_2 = new int[]
		{
			72,
			74,
			75,
			76,
			77,
			79
		};

		public static int[] place_residential_customer_3 = new int[]
		{
			72,
			74,
			75,
			76,
			70,
			77,
			79
		};

		public static int[] place_residential_customer_4 = new int[]
		{
			72,
			74,
			75,
			76,
			70,
			77,
			78,
			79
		};

		public static int[] place_residential_customer_5 = new int[]
		{
			72,
			73,
			75,
			76,
			70,
			77,
			78,
			80
		};

		/// <summary>
		/// Liner lists, place 9. Lists 1 and 2 are identical, id 3 appears at levels 3 and 4, and
		/// id 1 replaces it at level 5.
		/// </summary>
		public static int[] place_luxury_liner_customer_1 = new int[]
		{
			81,
			82,
			83,
			85,
			87
		};

		public static int[] place_luxury_liner_customer_2 = new int[]
		{
			81,
			82,
			83,
			85,
			87
		};

		public static int[] place_luxury_liner_customer_3 = new int[]
		{
			81,
			3,
			82,
			83,
			84,
			85,
			86,
			87,
			88
		};

		public static int[] place_luxury_liner_customer_4 = new int[]
		{
			3,
			83,
			84,
			85,
			87,
			88
		};

		public static int[] place_luxury_liner_customer_5 = new int[]
		{
			1,
			83,
			84,
			85,
			87,
			88
		};

		/// <summary>
		/// Space lists, place 10. Id 2 leaves after level 2, and ids 91 and 92 appear only at level
		/// 5.
		/// </summary>
		public static int[] place_space_customer_1 = new int[]
		{
			2,
			89,
			90,
			93
		};

		public static int[] place_space_customer_2 = new int[]
		{
			2,
			89,
			90,
			93,
			94
		};

		public static int[] place_space_customer_3 = new int[]
		{
			89,
			90,
			93,
			94,
			95
		};

		public static int[] place_space_customer_4 = new int[]
		{
			94,
			95,
			96
		};

		public static int[] place_space_customer_5 = new int[]
		{
			91,
			92,
			94,
			95,
			96
		};

		/// <summary>
		/// The five flags returned by GetAppearKutikomiLevel, one per place level. This single
		/// buffer is cleared and refilled on every call.
		/// </summary>
		internal static bool[] tempLevel_ = new bool[5];
	}
}
