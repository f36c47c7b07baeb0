/*
 * Keeps the game's shared state behind one instance that GetInstance returns, plus many static
 * fields that every caller sees. Save data goes into two RecordStore records. The game record
 * holds the version, save_, money, move level, the GameValues array, interiors, accounts, awards
 * and availability flags, then GameForm's own data. The system record holds sys_, tickets, the
 * high score, the login total and the new-gatya flag. Each Load method must read fields in exactly
 * the order its Save method writes them. Around this sit money, medal and ticket arithmetic with
 * caps, the month close that books and pays fixed costs, clock helpers shifted by
 * GameForm.timeChangeValue_, interior names, costs and reservations, friend slots copied into
 * GameForm, per-frame soft-label presses, sound lookup and drawing helpers.
 */
using System;
using System.Collections.Generic;
using form;
using kairo.unity.ui;
using kairo.unity.util;
using java.io;

namespace main
{
	// The application's data: save records, money/medals/tickets, the clock, resources and shared drawing.
	public class AppData {
		public enum GET_COIN_TYPE { NONE, SCREEN_SHOT }

		// records in RecordStore (store, record)
		public const int RS_STORE = 0, RS_GAME = 0, RS_SYSTEM = 1;
		/// <summary>
		/// Written as the first int of both records; LoadGame and LoadSystem read it and drop it,
		/// so the layout after it never branches on the version.
		/// </summary>
		const int SAVE_VERSION = 1;
		/// <summary>
		/// Multiplier used by TicketRate; at 1 the rated count equals n, so ReplaceRate only swaps
		/// a full-width number for the same digits in half width.
		/// </summary>
		const int TICKET_RATE = 1;
		/// <summary>
		/// INTERIOR_KINDS sizes interior_, reserveInterior_ and the name and cost tables.
		/// INTERIOR_MAX is the number of ids per kind and the length of every availability array.
		/// The save layout depends on both being 8.
		/// </summary>
		public const int INTERIOR_KINDS = 8, INTERIOR_MAX = 8;
		/// <summary>
		/// Starting value of paramLimit_; LoadGame overwrites it from index 3 of the saved game
		/// values.
		/// </summary>
		public const int PARAM_LIMIT_DEFAULT = 3000;

		/// <summary>
		/// Set by the constructor, so GetInstance returns null until an AppData exists and returns
		/// the most recent one after that.
		/// </summary>
		static AppData instance_;
		/// <summary>
		/// One generator shared by all Random calls, seeded when the type is first used.
		/// </summary>
		static readonly System.Random rand_ = new System.Random();

		/// <summary>
		/// 256 ints and 8 strings. ReadInts and ReadStrs never resize these arrays, so their
		/// lengths fix how much of a loaded record is kept.
		/// </summary>
		public main.SaveData save_;
		/// <summary>
		/// System-record counterpart of save_ with 32 ints; saved only by SaveSystem.
		/// </summary>
		public main.SaveData sys_;
		/// <summary>
		/// Each change builds a new SecureLong rather than changing the stored one. AddMoney and
		/// BanDataCheck cap the value at 9,999,999,999. SubMoney has no floor, so the balance can
		/// go below zero.
		/// </summary>
		public kairo.unity.util.SecureLong secureMoney_ = new SecureLong(0);
		public kairo.unity.util.SecureInt secureMoveLevel_ = new SecureInt(0);
		/// <summary>
		/// Premium ticket count. It is stored in the system record, so SaveGame(false) does not
		/// persist ticket changes.
		/// </summary>
		public kairo.unity.util.SecureInt secureTicket_ = new SecureInt(0);
		public int serverUnixTime_ = -1;
		public main.AppData.GET_COIN_TYPE getCoinType_;
		public data.Character[] characters_;
		public string[] manualTexts_;
		public main.SoundResource resSound_;
		public form.GameForm frmGame_;
		public kairo.unity.form.FormBase frmHome_;
		public kairo.unity.form.FormBase frmMaking_;
		public kairo.unity.form.FormBase frmTitle_;

		// game-save values
		int medal_, recyclePoint_, dendouPoint_, paramLimit_ = PARAM_LIMIT_DEFAULT;
		/// <summary>
		/// Like medal_ through paramLimit_ above, these are saved as one int array at the index
		/// GameValues gives them. A new field needs the same index in both GameValues and
		/// SetGameValues.
		/// </summary>
		int expVolume_, expTaste_, expFlavor_, evolveGetTicket_, gyousyouAmount_, allCookAmount_;
		int getMedalEstimate_, gatyaGetSousakuAmount_, nowGatyaCampaignID_ = -1;
		bool flagGatyaGetSousakuPointUp_;
		/// <summary>
		/// reserveProduction_ is -1 while no region is reserved, and EndMonth moves it into
		/// save_.ints[38]. waitMakingEnd_ is a unix-second deadline checked by CheckMakingAvail.
		/// lastBootTime_ stays -1 until the first SaveGame.
		/// </summary>
		int reserveProduction_ = -1, beforeSelectDish_, waitMakingEnd_, medalFrame_, platinumMedalFrame_;
		int myselfHead_, myselfUpper_, myselfLower_, lastBootTime_ = -1, accessCounter_;
		// the real day (yyyymmdd) of the last login counted
		int loginDay_;
		/// <summary>
		/// The part id in use for each kind 0..7; every kind starts at id 0.
		/// </summary>
		readonly int[] interior_ = new int[INTERIOR_KINDS];
		/// <summary>
		/// -1 means nothing is reserved for that kind. ApplyReserveInterior copies the other values
		/// into interior_ and resets all eight to -1.
		/// </summary>
		readonly int[] reserveInterior_ = { -1, -1, -1, -1, -1, -1, -1, -1 };
		// accounts: this month and this year
		public const int AC_SALES = 0, AC_SHELF = 1, AC_PRODUCTION = 2, AC_RUNNING = 3, AC_CONCOUR = 4, AC_CUSTOMER = 5,
			AC_INVEST = 6, AC_MATERIAL = 7, AC_SHOP = 8, AC_USE_DISH = 9, AC_NUM = 10;
		/// <summary>
		/// Totals for the open game month; EndMonth folds them into year_ and clears them.
		/// </summary>
		readonly int[] month_ = new int[AC_NUM];
		/// <summary>
		/// Sum of the closed months of the current year. Year(kind) adds month_ so yearly figures
		/// include the open month.
		/// </summary>
		readonly int[] year_ = new int[AC_NUM];
		// system-save values
		long highScore_;
		/// <summary>
		/// Raised only by CountLoginDay or set directly, and kept in the system record.
		/// </summary>
		int totalLoginAmount_;
		/// <summary>
		/// Static and kept in the system record, not the game record.
		/// </summary>
		static bool newGatya_;

		// by award entry 1..12 (SubForm.ClerkShopUpdate.cs, SubForm.AwardWindow.cs): the rank and the points of its results
		public static int[] allAwardResult_ = new int[13];
		/// <summary>
		/// Both award arrays have 13 entries so entries 1..12 can be indexed directly; both are
		/// saved with length prefixes in the game record.
		/// </summary>
		public static int[] allAwardResultScore_ = new int[13];
		public static bool alphaRectPossible_ = true;
		/// <summary>
		/// Day of week 0 (Sunday) to 6 from the most recent SetTodayWeek call; the constructor
		/// makes the first call.
		/// </summary>
		public static int nowWeek_;
		public static int offlineAppliTime;
		public static int reformSelect_;

		// interior kinds: 0 yane, 1 hisashi, 2 hashira, 3 genkan, 4 inner shop, 5 kadan, 6 table, 7 shutter
		public static bool[] interiorAvailYane_ = new bool[INTERIOR_MAX];
		/// <summary>
		/// All eight availability arrays are static, so every AppData shares them. They are saved
		/// in InteriorAvail order.
		/// </summary>
		public static bool[] interiorAvailHisashi_ = new bool[INTERIOR_MAX];
		public static bool[] interiorAvailHashira_ = new bool[INTERIOR_MAX];
		public static bool[] interiorAvailGenkan_ = new bool[INTERIOR_MAX];
		public static bool[] interiorAvailInnerShop_ = new bool[INTERIOR_MAX];
		public static bool[] interiorAvailKadan_ = new bool[INTERIOR_MAX];
		public static bool[] interiorAvailTable_ = new bool[INTERIOR_MAX];
		public static bool[] interiorAvailShutter_ = new bool[INTERIOR_MAX];
		/// <summary>
		/// INTERIOR_KIND_NAME is indexed by kind and INTERIOR_STYLE by id; GetInteriorName joins
		/// style then kind, e.g. kind 0 with id 2 gives "モダン屋根".
		/// </summary>
		static readonly string[] INTERIOR_KIND_NAME = { "屋根", "ひさし", "柱", "玄関", "店内", "花壇", "テーブル", "シャッター" };
		static readonly string[] INTERIOR_STYLE = { "ベーシック", "カントリー", "モダン", "和風", "ファンシー", "メルヘン", "シック", "ゴージャス" };
		// satisfaction medals (the picker's price in 枚; TalkString: 満足ﾒﾀﾞﾙが足りませんよ)
		static readonly int[] INTERIOR_COST_BASE = { 30, 10, 15, 20, 50, 8, 12, 10 };

		public static int COLOR_TEXT_BLACK = 0x070707;
		public static int COLOR_TEXT_WHITE = 0xFFFFFF;
		public static int COLOR_TEXT_RED = 0xE00000;
		public static int COLOR_TEXT_BLUE = 0x0000FF;
		public static int COLOR_TEXT_GRAY = 0x808080;
		public static int COLOR_SELECT_FILL = 0xFFE68C;
		public static int COLOR_MENU_SELECT_FILL = 0xFFC8A0;

		/// <summary>
		/// Static sprite sheets built by InitResources; constructing another AppData replaces them
		/// for all callers.
		/// </summary>
		public static kairo.unity.ui.ResourceManager resCom_, resEffect_, resBox_, resBack_, resMaterial_, resShelf_, resFurniture_,
			resEvent_, resCombo_, resHead_, resBodyUpper_, resBodyLower_;

		// soft labels: the label table, the labels the soft keys show now (set by MyFormBase.SetSoftLabel) and this frame's push
		public static string[] softLabels_ = {
			"", "決定", "OK", "戻る", "はい", "いいえ", "ﾒﾆｭｰ", "ｾｰﾌﾞ", "情報", "閉じる",
			"次へ", "ｻｲﾄ", "ﾚｼﾋﾟ", "前へ", "お店へ", "並替", "ﾚｼﾋﾟ帳", "選択", "解雇", "詳細",
			"簡易", "棚情報", "ﾍﾙﾌﾟ", "表示", "購入", "売却", "撤去", "消去", "使用", "強化中",
			"中止", "切替", "ﾘｽﾄ", "ｾｯﾄ", "ﾛｸﾞ", "編集", "招待", "名前", "送信", "やめる",
			"強化", "受取", "試食", "ｼｮｯﾌﾟ", "規約", "ﾁｹｯﾄ", "全て", "ﾊﾟﾃｨくじ",
		};
		/// <summary>
		/// Four entries, one per soft key.
		/// </summary>
		public static string[] nowSoftLabels_ = new string[4];
		/// <summary>
		/// Index into softLabels_ of the label pressed this frame, or -1 when none is pressed.
		/// </summary>
		static int pushSoftLabel_ = -1;

		// popups shown over the shop: text and frames left
		public readonly List<KeyValuePair<string, int>> popups_ = new List<KeyValuePair<string, int>>();
		/// <summary>
		/// The records passed to the last SetAllFriendCustomer; SeekThisFriendId searches these.
		/// </summary>
		static game.GameDataRecord[] friends_ = new game.GameDataRecord[0];

		public AppData() {
			// Registers itself as the shared instance first. A later AppData replaces it and also
			// resets the static sheets and the interior availability.
			instance_ = this;
			save_ = new SaveData { ints = new int[256], strs = new string[8] };
			sys_ = new SaveData { ints = new int[32], strs = new string[8] };
			// String slots start empty rather than null.
			for (int i = 0; i < 8; i++) { save_.strs[i] = string.Empty; sys_.strs[i] = string.Empty; }
			// The system ints start at 0 apart from these two slots.
			sys_.ints[2] = 3;
			sys_.ints[3] = 3;
			InitResources();
			// Clears every availability flag and then marks id 0 of each kind as held.
			ResetInterior();
			characters_ = new data.Character[0];
			manualTexts_ = new string[] {
				"お菓子を作って棚に並べ、お客さんに買ってもらいましょう。売上はお店の資金になります。",
				"満足したお客さんからは満足ﾒﾀﾞﾙがもらえます。ﾒﾀﾞﾙは棚の設置や材料の強化に使えます。",
				"創作ﾎﾟｲﾝﾄを使って新しいﾚｼﾋﾟを創作しましょう。創作ﾎﾟｲﾝﾄは時間で回復します。",
				"ﾌﾟﾚﾐｱﾁｹｯﾄを使うと、創作ﾎﾟｲﾝﾄの回復やﾊﾟﾃｨくじなどの特典が受けられます。",
			};
			// Fills nowWeek_ from the shifted wall clock at construction.
			SetTodayWeek();
		}

		public static main.AppData GetInstance() { return instance_; }

		/// <summary>
		/// Each sheet is a ResourceManager created by name. Sound entries are the names "se_00" to
		/// "se_31", so PlaySe(7) plays "se_07".
		/// </summary>
		void InitResources() {
			resCom_ = Res("com");
			resEffect_ = Res("effect");
			resBox_ = Res("box");
			resBack_ = Res("back");
			resMaterial_ = Res("material");
			resShelf_ = Res("shelf");
			resFurniture_ = Res("furniture");
			resEvent_ = Res("event");
			resCombo_ = Res("combo");
			resHead_ = Res("head");
			resBodyUpper_ = Res("bodyupper");
			resBodyLower_ = Res("bodylower");
			resSound_ = new SoundResource { sound = new object[32] };
			for (int i = 0; i < resSound_.sound.Length; i++) {
				resSound_.sound[i] = "se_" + i.ToString("00");
			}
		}

		static ResourceManager Res(string name) {
			return new ResourceManager(name, null, null, null, null, null, null);
		}

		// ---------------- save / load ----------------

		public void SaveGame() { SaveGame(true); }

		// writes the game record; withSystem also writes the system record (tickets)
		public void SaveGame(bool withSystem) {
			// The time is stamped before the values are packed, so the saved lastBootTime_ is the
			// time of this save.
			lastBootTime_ = GetNowTime();
			ByteArrayOutputStream os = new ByteArrayOutputStream();
			StreamUtil.WriteInt(os, SAVE_VERSION);
			WriteInts(os, save_.ints);
			WriteStrs(os, save_.strs);
			StreamUtil.WriteLong(os, secureMoney_.Get());
			StreamUtil.WriteInt(os, secureMoveLevel_.Get());
			// A snapshot of the scalar game values in GameValues order, written with a length
			// prefix.
			int[] vals = GameValues();
			WriteInts(os, vals);
			WriteInts(os, interior_);
			WriteInts(os, reserveInterior_);
			WriteInts(os, month_);
			WriteInts(os, year_);
			WriteInts(os, allAwardResult_);
			WriteInts(os, allAwardResultScore_);
			// Eight booleans per kind with no length prefix, so reading them back depends on
			// INTERIOR_MAX being unchanged.
			foreach (bool[] a in InteriorAvail()) {
				for (int i = 0; i < a.Length; i++) StreamUtil.WriteBoolean(os, a[i]);
			}
			// GameForm's data comes after everything AppData writes; LoadGame reads it back at the
			// same point.
			GameForm.WriteSaveData(os);
			// The whole record is replaced by the new bytes.
			kairo.unity.io.RecordStore.WriteRecord(RS_STORE, RS_GAME, os.ToByteArray());
			os.Close();
			if (withSystem) SaveSystem();
		}

		// loads the game record; false when there is none
		public bool LoadGame() {
			byte[] b = kairo.unity.io.RecordStore.ReadRecord(RS_STORE, RS_GAME);
			// A missing or empty record returns false and leaves every field unchanged.
			if (b == null || b.Length == 0) return false;
			ByteArrayInputStream s = new ByteArrayInputStream(b);
			// The version int is consumed so the stream lines up with the fields after it.
			StreamUtil.ReadInt(s);
			ReadInts(s, save_.ints);
			ReadStrs(s, save_.strs);
			// Money and move level get new secure wrappers around the values that were read.
			secureMoney_ = new SecureLong(StreamUtil.ReadLong(s));
			secureMoveLevel_ = new SecureInt(StreamUtil.ReadInt(s));
			// The current values give an array of the right length. ReadInts overwrites the
			// entries present in the record, and any entries missing from a shorter record keep
			// their in-memory values before SetGameValues applies them.
			int[] vals = GameValues();
			ReadInts(s, vals);
			SetGameValues(vals);
			// Raised after the saved value is restored, so each successful load counts one more;
			// the new count is kept at the next SaveGame.
			accessCounter_++;
			ReadInts(s, interior_);
			ReadInts(s, reserveInterior_);
			ReadInts(s, month_);
			ReadInts(s, year_);
			ReadInts(s, allAwardResult_);
			ReadInts(s, allAwardResultScore_);
			// Must match SaveGame's kind-by-kind order, eight flags per kind.
			foreach (bool[] a in InteriorAvail()) {
				for (int i = 0; i < a.Length; i++) a[i] = StreamUtil.ReadBoolean(s);
			}
			GameForm.ReadSaveData(s);
			s.Close();
			return true;
		}

		/// <summary>
		/// Layout: version, sys_ ints, sys_ strings, tickets, high score, login total, new-gatya
		/// flag; LoadSystem reads it back in this order.
		/// </summary>
		public void SaveSystem() {
			ByteArrayOutputStream os = new ByteArrayOutputStream();
			StreamUtil.WriteInt(os, SAVE_VERSION);
			WriteInts(os, sys_.ints);
			WriteStrs(os, sys_.strs);
			StreamUtil.WriteInt(os, secureTicket_.Get());
			StreamUtil.WriteLong(os, highScore_);
			StreamUtil.WriteInt(os, totalLoginAmount_);
			StreamUtil.WriteBoolean(os, newGatya_);
			kairo.unity.io.RecordStore.WriteRecord(RS_STORE, RS_SYSTEM, os.ToByteArray());
			os.Close();
		}

		// loads the system record; false when there is none
		public bool LoadSystem() {
			// A missing or empty record returns false and keeps the current system values.
			byte[] b = kairo.unity.io.RecordStore.ReadRecord(RS_STORE, RS_SYSTEM);
			if (b == null || b.Length == 0) return false;
			ByteArrayInputStream s = new ByteArrayInputStream(b);
			StreamUtil.ReadInt(s);
			ReadInts(s, sys_.ints);
			ReadStrs(s, sys_.strs);
			secureTicket_ = new SecureInt(StreamUtil.ReadInt(s));
			highScore_ = StreamUtil.ReadLong(s);
			totalLoginAmount_ = StreamUtil.ReadInt(s);
			newGatya_ = StreamUtil.ReadBoolean(s);
			s.Close();
			return true;
		}

		// the travelling sale's ticket use: tickets and the sale state are kept at once
		public void SaveMoveSaleMedal() { SaveGame(true); }

		/// <summary>
		/// Index table for the saved array: 0 medal_, 3 paramLimit_, 12 nowGatyaCampaignID_, 13 the
		/// flag as 1 or 0, 14 reserveProduction_, 22 lastBootTime_, 23 accessCounter_, 24
		/// loginDay_; 25 entries in all.
		/// </summary>
		int[] GameValues() {
			return new int[] { medal_, recyclePoint_, dendouPoint_, paramLimit_, expVolume_, expTaste_, expFlavor_, evolveGetTicket_,
				gyousyouAmount_, allCookAmount_, getMedalEstimate_, gatyaGetSousakuAmount_, nowGatyaCampaignID_,
				flagGatyaGetSousakuPointUp_ ? 1 : 0, reserveProduction_, beforeSelectDish_, waitMakingEnd_, medalFrame_,
				platinumMedalFrame_, myselfHead_, myselfUpper_, myselfLower_, lastBootTime_, accessCounter_, loginDay_ };
		}

		/// <summary>
		/// Reads indexes 0..24, so the array needs at least 25 entries; LoadGame passes one sized
		/// by GameValues.
		/// </summary>
		void SetGameValues(int[] v) {
			medal_ = v[0];
			recyclePoint_ = v[1];
			dendouPoint_ = v[2];
			paramLimit_ = v[3];
			expVolume_ = v[4];
			expTaste_ = v[5];
			expFlavor_ = v[6];
			evolveGetTicket_ = v[7];
			gyousyouAmount_ = v[8];
			allCookAmount_ = v[9];
			getMedalEstimate_ = v[10];
			gatyaGetSousakuAmount_ = v[11];
			nowGatyaCampaignID_ = v[12];
			flagGatyaGetSousakuPointUp_ = v[13] != 0;
			reserveProduction_ = v[14];
			beforeSelectDish_ = v[15];
			waitMakingEnd_ = v[16];
			medalFrame_ = v[17];
			platinumMedalFrame_ = v[18];
			myselfHead_ = v[19];
			myselfUpper_ = v[20];
			myselfLower_ = v[21];
			lastBootTime_ = v[22];
			accessCounter_ = v[23];
			loginDay_ = v[24];
		}

		/// <summary>
		/// Writes the length and then each value, so a reader can skip entries it does not need.
		/// </summary>
		static void WriteInts(OutputStream os, int[] a) {
			StreamUtil.WriteInt(os, a.Length);
			foreach (int v in a) StreamUtil.WriteInt(os, v);
		}

		// reads into a; extra values are skipped, missing ones stay
		static void ReadInts(InputStream s, int[] a) {
			// Every stored value is read so the stream stays aligned. A record holding 30 values
			// read into 25 slots drops the last 5. A record holding 20 leaves slots 20..24 as they
			// were.
			int n = StreamUtil.ReadInt(s);
			for (int i = 0; i < n; i++) {
				int v = StreamUtil.ReadInt(s);
				if (i < a.Length) a[i] = v;
			}
		}

		/// <summary>
		/// Null entries are written as empty strings, so they load back as "" and never as null.
		/// </summary>
		static void WriteStrs(OutputStream os, string[] a) {
			StreamUtil.WriteInt(os, a.Length);
			foreach (string v in a) StreamUtil.WriteString(os, v ?? string.Empty);
		}

		static void ReadStrs(InputStream s, string[] a) {
			// Follows the same rule as ReadInts: surplus strings are read and dropped, and missing
			// ones leave the slot untouched.
			int n = StreamUtil.ReadInt(s);
			for (int i = 0; i < n; i++) {
				string v = StreamUtil.ReadString(s);
				if (i < a.Length) a[i] = v;
			}
		}

		/// <summary>
		/// Null from the stream becomes an empty string.
		/// </summary>
		public static string ReadStringA(java.io.InputStream p0) { return StreamUtil.ReadString(p0) ?? string.Empty; }

		// ---------------- money, medals, tickets, points ----------------

		public long GetNowMoney() { return secureMoney_.Get(); }
		/// <summary>
		/// The int is widened to long before adding. Only the upper cap applies, so a negative v
		/// lowers the balance.
		/// </summary>
		public void AddMoney(int v) { secureMoney_ = new SecureLong(ClampMax(secureMoney_.Get() + v, 9999999999L)); }
		// callers check the money first; running costs may leave the shop in debt
		public void SubMoney(long v) { secureMoney_ = new SecureLong(secureMoney_.Get() - v); }
		public string GetCurrncy() { return "円"; }

		public int GetMedal() { return medal_; }
		/// <summary>
		/// Capped at 99,999,999 with no floor here; BanDataCheck raises a negative count back to 0.
		/// </summary>
		public void AddMedal(int v) { medal_ = ClampMax(medal_ + v, 99999999); }
		// takes v medals when there are enough; false leaves them as they are
		public bool SubMedal(int v) {
			// A negative amount or a short balance returns false without changing the count.
			if (v < 0 || medal_ < v) return false;
			medal_ -= v;
			return true;
		}

		// premium tickets
		public int GetPlatinumMedal() { return secureTicket_.Get(); }
		/// <summary>
		/// Capped at 99,999 tickets.
		/// </summary>
		public void AddPlatinumMedal(int v) { secureTicket_ = new SecureInt(ClampMax(secureTicket_.Get() + v, 99999)); }
		public bool SubPlatinumMedal(int v) {
			// Same rule as SubMedal: negative or unaffordable amounts return false and leave the
			// count unchanged.
			if (v < 0 || secureTicket_.Get() < v) return false;
			secureTicket_ = new SecureInt(secureTicket_.Get() - v);
			return true;
		}
		// ticket count after the locale's rate
		public static int TicketRate(int n) { return n * TICKET_RATE; }
		// puts the rated count in place of the ticket count n in a text (full or half width digits)
		public static string ReplaceRate(string text, int n) {
			// The full-width form of n is tried first, then the half-width form. Only the first
			// occurrence anywhere in the text is replaced. For n = 5, "チケット５枚" becomes "チケット5枚".
			if (text == null) return null;
			string rated = TicketRate(n).ToString();
			string half = n.ToString();
			string full = string.Empty;
			// Each ASCII digit is shifted by its offset from '0' onto '０', e.g. "12" becomes "１２".
			foreach (char c in half) full += (char) ('０' + (c - '0'));
			int i = text.IndexOf(full, StringComparison.Ordinal);
			if (i >= 0) return text.Substring(0, i) + rated + text.Substring(i + full.Length);
			i = text.IndexOf(half, StringComparison.Ordinal);
			if (i >= 0) return text.Substring(0, i) + rated + text.Substring(i + half.Length);
			return text;
		}

		// sugar points (SP)
		public int GetRecyclePoint() { return recyclePoint_; }
		/// <summary>
		/// Sugar points are capped at 9,999,999.
		/// </summary>
		public void AddRecyclePoint(int v) { recyclePoint_ = ClampMax(recyclePoint_ + v, 9999999); }
		/// <summary>
		/// Sugar points are floored at 0, so subtracting more than is held leaves zero.
		/// </summary>
		public void SubRecyclePoint(int v) { recyclePoint_ = ClampMin(recyclePoint_ - v, 0); }

		public int GetDendouPoint() { return dendouPoint_; }
		// GameForm.myselfDendouPoint is the copy MatchForm uploads
		public void AddDendouPoint(int v) { dendouPoint_ += v; GameForm.myselfDendouPoint = dendouPoint_; }
		public int GetParamLimit() { return paramLimit_; }
		/// <summary>
		/// The experience and limit adders below have no cap.
		/// </summary>
		public void AddParamLimit(int v) { paramLimit_ += v; }
		public void AddExpVolume(int v) { expVolume_ += v; }
		public void AddExpTaste(int v) { expTaste_ += v; }
		public void AddExpFlavor(int v) { expFlavor_ += v; }
		// a first evolution grants premium tickets (Sweets.Trend.cs); the count is kept
		public void AddEvolveGetTicket(int v) { evolveGetTicket_ += v; AddPlatinumMedal(v); }
		public void AddGyousyouAmount() { gyousyouAmount_++; }
		public int GetGyousyouAmount() { return gyousyouAmount_; }
		public int GetAllCookAmount() { return allCookAmount_; }
		public int GetGetMedalEstimate() { return getMedalEstimate_; }
		public void SetGetMedalEstimate(int v) { getMedalEstimate_ = v; }
		public void AddGetMedalEstimate(int v) { getMedalEstimate_ += v; }
		public bool GetFlagGatyaGetSousakuPointUp() { return flagGatyaGetSousakuPointUp_; }
		public void SetFlagGatyaGetSousakuPointUp(bool v) { flagGatyaGetSousakuPointUp_ = v; }
		public int GetGatyaGetSousakuAmount() { return gatyaGetSousakuAmount_; }
		public void AddGatyaGetSousakuAmount() { gatyaGetSousakuAmount_++; }
		public int GetNowGatyaCampaignID() { return nowGatyaCampaignID_; }
		public void SetNowGatyaCampaignID(int v) { nowGatyaCampaignID_ = v; }
		/// <summary>
		/// -1 means no campaign; any id of 0 or more counts as running.
		/// </summary>
		public bool CheckGatyaCampaignNow() { return nowGatyaCampaignID_ >= 0; }
		public static bool CheckNewGatya() { return newGatya_; }
		public static void SetNewGatya(bool v) { newGatya_ = v; }
		public long GetHighScore() { return highScore_; }
		/// <summary>
		/// Keeps the larger value, so a lower score never replaces the record.
		/// </summary>
		public void SetHighScore(long v) { if (v > highScore_) highScore_ = v; }
		public int GetTotalLoginAmount() { return totalLoginAmount_; }
		public void SetTotalLoginAmount(int v) { totalLoginAmount_ = v; }
		// the first login of a new real day counts one more login day; false on a day already counted
		public bool CountLoginDay() {
			// Uses local time with the offset. Month 3, day 7 gives Y*10000 + 307. A second call
			// on the same day returns false, and the next new day counts again.
			DateTime t = NowLocal();
			int day = t.Year * 10000 + t.Month * 100 + t.Day;
			if (day == loginDay_) return false;
			loginDay_ = day;
			totalLoginAmount_++;
			return true;
		}
		public int GetAccessCounter() { return accessCounter_; }
		public int GetReserveProduction() { return reserveProduction_; }
		public void SetReserveProduction(int v) { reserveProduction_ = v; }
		public int GetBeforeSelectDish() { return beforeSelectDish_; }
		public void SetBeforeSelectDish(int v) { beforeSelectDish_ = v; }
		// a recipe was made: the next one waits v seconds
		public void SetWaitMakingRest(int v) { waitMakingEnd_ = GetNowTime() + v; allCookAmount_++; }
		public void SetMedalFrame(int v) { medalFrame_ = v; }
		public void SetPlatinumMedalFrame(int v) { platinumMedalFrame_ = v; }
		public void SetMyselfHead(int v) { myselfHead_ = v; }
		public void SetMyselfUpper(int v) { myselfUpper_ = v; }
		public void SetMyselfLower(int v) { myselfLower_ = v; }
		// clerks that can be employed: 3, one more per 雇用人数ｱｯﾌﾟ item bought (save_.ints[12] counts visitors)
		public int GetClerkMax() { return Clamp(3 + GameForm.GetKindItem(data.ItemData.ITEM_CLERK_EXTEND), 3, GameForm.CLERK_SLOT); }
		/// <summary>
		/// waitMakingEnd_ starts at 0, so making is available until the first SetWaitMakingRest.
		/// </summary>
		public bool CheckMakingAvail() { return GetNowTime() >= waitMakingEnd_; }
		// rival clerks can be hired after the tenth contest win (save_.ints[42] counts wins)
		public bool CheckRivalEmployable() { return save_.ints[42] >= 10; }
		/// <summary>
		/// Caps money at the maximum and raises tickets and medals from below zero to 0. Negative
		/// money is left as it is.
		/// </summary>
		public void BanDataCheck() {
			if (secureMoney_.Get() > 9999999999L) secureMoney_ = new SecureLong(9999999999L);
			if (secureTicket_.Get() < 0) secureTicket_ = new SecureInt(0);
			if (medal_ < 0) medal_ = 0;
		}

		public static int ClampMax(int v, int max) { return v > max ? max : v; }
		public static long ClampMax(long v, long max) { return v > max ? max : v; }
		public static int ClampMin(int v, int min) { return v < min ? min : v; }
		public static int Clamp(int v, int min, int max) { return v < min ? min : (v > max ? max : v); }
		/// <summary>
		/// A count of 0 or less returns 0 instead of throwing; otherwise the result is 0..n-1.
		/// </summary>
		public static int Random(int n) { return n <= 0 ? 0 : rand_.Next(n); }
		// the amount that rounds v to the nearest ten (v + RoundNum(v) ends in 0)
		public static int RoundNum(int v) { return (v + 5) / 10 * 10 - v; }
		/// <summary>
		/// The invariant culture always groups with ",", e.g. 1234567 gives "1,234,567";
		/// DrawNumMoneyCommaImage relies on that comma.
		/// </summary>
		public static string CommaSeparate(long v) { return v.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture); }

		// ---------------- accounts ----------------

		public void AddThisMonth(int kind, int v) { month_[kind] += v; }
		public void AddThisMonthConcourReward(int v) { month_[AC_CONCOUR] += v; }
		public void AddThisMonthUseDishCost(int v) { month_[AC_USE_DISH] += v; }
		public int GetThisMonthShelfCost() { return month_[AC_SHELF]; }
		public int GetThisMonthProductionContract() { return month_[AC_PRODUCTION]; }
		public int GetThisMonthRunningCost() { return month_[AC_RUNNING]; }
		/// <summary>
		/// The closed months plus the open month.
		/// </summary>
		int Year(int kind) { return year_[kind] + month_[kind]; }
		public int GetThisYearSales() { return Year(AC_SALES); }
		public int GetThisYearShelfCost() { return Year(AC_SHELF); }
		public int GetThisYearProductionContract() { return Year(AC_PRODUCTION); }
		public int GetThisYearRunningCost() { return Year(AC_RUNNING); }
		public int GetThisYearConcourReward() { return Year(AC_CONCOUR); }
		public int GetThisYearCustomerReward() { return Year(AC_CUSTOMER); }
		public int GetThisYearInvestCost() { return Year(AC_INVEST); }
		public int GetThisYearMaterialCost() { return Year(AC_MATERIAL); }
		public int GetThisYearShopCost() { return Year(AC_SHOP); }
		public int GetThisYearUseDishCost() { return Year(AC_USE_DISH); }
		// the game calendar: save_.ints[1] the year (from 0), ints[2] the month (0..11), ints[4] the time of day (GameForm.MINUTE steps a minute)
		public long GetYearCount() { return save_.ints[1] + 1; }
		// closes the game month: its accounts go to the year (month 12 also closes the year), a reserved
		// production region (save_.ints[38]) starts, the coming month's fixed costs (shelves' upkeep, employed
		// clerks' wages, the region's contract) are booked and paid, shelves' month sales restart, recipes age
		public void EndMonth(int month) {
			// Each account's month total moves into the year, then the month starts again at zero.
			for (int i = 0; i < AC_NUM; i++) { year_[i] += month_[i]; month_[i] = 0; }
			// Runs after the fold, so on month 12, 24 and so on (and 0) the year's totals are
			// cleared.
			if (month % 12 == 0) Array.Clear(year_, 0, AC_NUM);
			// A reserved region takes effect now, and the reservation returns to -1.
			if (reserveProduction_ != -1) { save_.ints[38] = reserveProduction_; reserveProduction_ = -1; }
			for (int i = 0; i < GameForm.shelf_.Size(); i++) {
				data.Shelf s = (data.Shelf) GameForm.shelf_.ElementAt(i);
				s.salesMonth_ = s.salesMonthAmount_ = 0;
				// Upkeep of available shelves is booked into the month just cleared, so the new
				// month opens with its fixed costs.
				if (s.available_) month_[AC_SHELF] += s.upkeepCost_;
			}
			// Negative slot ids and ids SeekClerkFromId does not find are skipped. Each salary is
			// cast to int before it is added.
			foreach (int c in GameForm.clerkManage_) { game.Human h = c < 0 ? null : GameForm.SeekClerkFromId(c); if (h != null) month_[AC_RUNNING] += (int) h.salary_; }
			// The contract for the current region replaces any earlier value rather than adding to
			// it.
			month_[AC_PRODUCTION] = GameForm.GetProductionContract(save_.ints[38]);
			// The three fixed costs are paid at once. SubMoney has no check, so the balance may go
			// below zero.
			SubMoney(month_[AC_SHELF] + month_[AC_RUNNING] + month_[AC_PRODUCTION]);
			// Each recipe's month counter rises by one and stops at 100.
			for (int i = 0; i < GameForm.allRecipe_.Size(); i++) { data.Sweets r = (data.Sweets) GameForm.allRecipe_.ElementAt(i); if (r.month_ela < 100) r.month_ela++; }
		}

		// ---------------- clock ----------------

		// real time in milliseconds, moved by the debug offset
		static long NowMillis() { return java.lang.JSystem.CurrentTimeMillis() + GameForm.timeChangeValue_; }
		/// <summary>
		/// Converts the shifted milliseconds to the device's local time zone.
		/// </summary>
		static DateTime NowLocal() { return DateTimeOffset.FromUnixTimeMilliseconds(NowMillis()).ToLocalTime().DateTime; }
		// unix seconds
		public int GetNowTime() { return (int) (NowMillis() / 1000); }
		public long GetNowRealTime() { return NowMillis() / 1000; }
		// app time in seconds (travelling sales: end = now + plan hours*60 + minutes of GetAllPlanTimeHour/Minute, which count seconds)
		public int GetAppliTime() { return (int) (NowMillis() / 1000); }
		// the game's time of day (save_.ints[4]) in seconds since midnight
		public int GetTime() { return save_.ints[4] * 3600 / form.GameForm.HOUR; }
		// the unix seconds of the last save, -1 before the first
		public int GetLastBootTime() { return lastBootTime_; }
		/// <summary>
		/// DayOfWeek numbers Sunday as 0, which matches the TodayIs checks below.
		/// </summary>
		public void SetTodayWeek() { nowWeek_ = (int) NowLocal().DayOfWeek; }
		public static int appliTimeMonth_ { get { return NowLocal().Month; } }
		public static int appliTimeDay_ { get { return NowLocal().Day; } }
		public static int appliTimeHour_ { get { return NowLocal().Hour; } }
		public static int appliTimeMinute_ { get { return NowLocal().Minute; } }
		/// <summary>
		/// These two read tomorrow, so on the last day of a month the month is the next one.
		/// </summary>
		public static int appliTimeNextMonth_ { get { return NowLocal().AddDays(1).Month; } }
		public static int appliTimeNextDay_ { get { return NowLocal().AddDays(1).Day; } }
		// day of week 0 Sunday .. 6 Saturday; the debug switch opens every day's bonus
		public static bool WeeklyBonusNow(int week) { return GameForm.allWeekly_ || nowWeek_ == week; }
		public static bool TodayIsMonday() { return nowWeek_ == 1; }
		public static bool TodayIsTuesday() { return nowWeek_ == 2; }
		public static bool TodayIsThursday() { return nowWeek_ == 4; }
		public static bool TodayIsFriday() { return nowWeek_ == 5; }
		public static bool TodayIsSaturday() { return nowWeek_ == 6; }

		// ---------------- interior ----------------

		static bool[][] InteriorAvail() {
			// A new outer array on each call that holds the same static arrays, so writes through
			// it change the shared flags. Its order defines both the kind index and the save
			// order.
			return new bool[][] { interiorAvailYane_, interiorAvailHisashi_, interiorAvailHashira_, interiorAvailGenkan_,
				interiorAvailInnerShop_, interiorAvailKadan_, interiorAvailTable_, interiorAvailShutter_ };
		}
		static void ResetInterior() {
			// After this only id 0 of each kind is held.
			foreach (bool[] a in InteriorAvail()) { Array.Clear(a, 0, a.Length); a[0] = true; }
		}
		public static void EnableInterior(int kind, int id) {
			bool[][] all = InteriorAvail();
			// Out-of-range kinds or ids are ignored without error.
			if (kind >= 0 && kind < all.Length && id >= 0 && id < INTERIOR_MAX) all[kind][id] = true;
		}
		public static void SetAllInteriorAvailable() {
			foreach (bool[] a in InteriorAvail()) for (int i = 0; i < a.Length; i++) a[i] = true;
		}
		// kind from the select form's type (78 yane .. 87 inner shop) or 0..7
		static int InteriorKind(int type) {
			// Maps the select form's type codes to kinds 0..7. Any other value is returned
			// unchanged, so callers must pass a listed code or a kind 0..7.
			switch (type) {
			case 78:
				return 0;
			case 79:
				return 1;
			case 84:
				return 2;
			case 80:
				return 3;
			case 87:
				return 4;
			case 81:
				return 5;
			case 86:
				return 6;
			case 85:
				return 7;
			}
			return type;
		}
		// the ids held of a kind
		public static int[] GetListAvailInterior(int type) {
			// Lists the held ids in ascending order; a fresh reset gives {0}.
			bool[] a = InteriorAvail()[InteriorKind(type)];
			List<int> l = new List<int>();
			for (int i = 0; i < a.Length; i++) if (a[i]) l.Add(i);
			return l.ToArray();
		}
		public static string GetInteriorName(int kind, int id) {
			// Out-of-range input returns an empty name instead of throwing.
			if (kind < 0 || kind >= INTERIOR_KINDS || id < 0 || id >= INTERIOR_MAX) return string.Empty;
			return INTERIOR_STYLE[id] + INTERIOR_KIND_NAME[kind];
		}
		/// <summary>
		/// Id 0 is free; otherwise the cost is the base times (id + 1). Kind 4 (base 50) with id 3
		/// costs 200. kind is not range-checked.
		/// </summary>
		public static int InteriorCost(int kind, int id) { return id <= 0 ? 0 : INTERIOR_COST_BASE[kind] * (id + 1); }
		public static string GetInteriorNameYane(int id) { return GetInteriorName(0, id); }
		public static string GetInteriorNameHisashi(int id) { return GetInteriorName(1, id); }
		public static string GetInteriorNameHashira(int id) { return GetInteriorName(2, id); }
		public static string GetInteriorNameGenkan(int id) { return GetInteriorName(3, id); }
		public static string GetInteriorNameInnerShop(int id) { return GetInteriorName(4, id); }
		public static string GetInteriorNameKadan(int id) { return GetInteriorName(5, id); }
		public static string GetInteriorNameTable(int id) { return GetInteriorName(6, id); }
		public static string GetInteriorNameShutter(int id) { return GetInteriorName(7, id); }
		public static int GetInteriorCostYane(int id) { return InteriorCost(0, id); }
		public static int GetInteriorCostHisashi(int id) { return InteriorCost(1, id); }
		public static int GetInteriorCostHashira(int id) { return InteriorCost(2, id); }
		public static int GetInteriorCostGenkan(int id) { return InteriorCost(3, id); }
		public static int GetInteriorCostInnerShop(int id) { return InteriorCost(4, id); }
		public static int GetInteriorCostKadan(int id) { return InteriorCost(5, id); }
		public static int GetInteriorCostTable(int id) { return InteriorCost(6, id); }
		public static int GetInteriorCostShutter(int id) { return InteriorCost(7, id); }
		public int GetInteriorYane() { return interior_[0]; }
		public int GetInteriorHisashi() { return interior_[1]; }
		public int GetInteriorHashira() { return interior_[2]; }
		public int GetInteriorGenkan() { return interior_[3]; }
		public int GetInteriorInnerShop() { return interior_[4]; }
		public int GetInteriorKadan() { return interior_[5]; }
		public int GetInteriorTable() { return interior_[6]; }
		public int GetInteriorShutter() { return interior_[7]; }
		public int GetReserveInteriorYane() { return reserveInterior_[0]; }
		public int GetReserveInteriorHisashi() { return reserveInterior_[1]; }
		public int GetReserveInteriorHashira() { return reserveInterior_[2]; }
		public int GetReserveInteriorGenkan() { return reserveInterior_[3]; }
		public int GetReserveInteriorInnerShop() { return reserveInterior_[4]; }
		public int GetReserveInteriorKadan() { return reserveInterior_[5]; }
		public int GetReserveInteriorTable() { return reserveInterior_[6]; }
		public int GetReserveInteriorShutter() { return reserveInterior_[7]; }
		// 1 while a reservation is held (paid or not: GameForm.CheckReformReservedNow tells a paid one)
		public int GetReserveNow() { foreach (int r in reserveInterior_) if (r != -1) return 1; return 0; }
		// the part of a kind (0..7) a renovation reserves; -1 leaves it
		public void SetReserveInterior(int kind, int id) { reserveInterior_[kind] = id; }
		// the next opening: the reserved parts become the interior and the reservation ends
		public void ApplyReserveInterior() {
			for (int i = 0; i < INTERIOR_KINDS; i++) {
				// Kinds left at -1 keep their current part; every slot is then reset to -1.
				if (reserveInterior_[i] != -1) interior_[i] = reserveInterior_[i];
				reserveInterior_[i] = -1;
			}
		}

		// ---------------- friends ----------------

		public void InitFriendData() { friends_ = new game.GameDataRecord[0]; }
		// fills friend slot i (GameForm.friendN_*, customer 75 + i) from fetched record i: head -2 no friend,
		// -1 no shop data yet; d1 as MatchForm uploads it (head, upper, lower, hall point, sweets, 8 interior bytes)
		public void SetAllFriendCustomer(game.GameDataRecord[] records) {
			// Null becomes an empty list. All ten slots are always rewritten, and slots beyond the
			// records get head -2 with empty names.
			friends_ = records ?? new game.GameDataRecord[0];
			for (int i = 0; i < 10; i++) {
				game.GameDataRecord r = i < friends_.Length ? friends_[i] : null;
				// head starts at -2 for an empty slot and -1 for a record whose data is missing or
				// unreadable.
				int head = r == null ? -2 : -1, upper = 0, lower = 0, dendou = 0;
				data.Sweets sw = new data.Sweets();
				int[] interior = new int[8];
				byte[] d1 = r == null ? null : r.GetBytes("d1");
				if (d1 != null) {
					try {
						ByteArrayInputStream s = new ByteArrayInputStream(d1);
						// Field order: short head, short upper, short lower, int hall point,
						// sweets, 8 interior bytes. head is set only after every read succeeds, so
						// a failed parse is logged and the slot keeps -1.
						int h = StreamUtil.ReadShort(s);
						upper = StreamUtil.ReadShort(s);
						lower = StreamUtil.ReadShort(s);
						dendou = StreamUtil.ReadInt(s);
						sw.Deserialize(s);
						for (int k = 0; k < 8; k++) interior[k] = StreamUtil.ReadByte(s);
						head = h;
					} catch (Exception e) { Log.Info("friend data", e); }
				}
				// A record with no name shows "--"; a missing shop name becomes an empty string.
				string name = r == null ? "" : r.GetString("t_user.name") ?? "--", shop = r == null ? "" : r.GetString("s0") ?? "";
				SetFriendSlot(i, head, name, shop, dendou, sw, interior);
				// Friend i drives customer 75 + i when that many humans exist.
				if (GameForm.humans_ != null && 75 + i < GameForm.humans_.Size()) {
					game.Human hm = (game.Human) GameForm.humans_.ElementAt(75 + i);
					// friendId_ is 0 for an empty slot or one with no shop data. The look is
					// copied only for a valid head.
					hm.friendId_ = r == null || head < 0 ? 0 : r.GetFriendId();
					if (head >= 0) {
						hm.head_ = head;
						hm.bodyUpper_ = upper;
						hm.bodyLower_ = lower;
					}
				}
			}
		}
		static void SetFriendSlot(int i, int h, string n, string sn, int dp, data.Sweets s, object it) {
			// Slots 0..8 map to friend1..friend9; every other index, including 9, writes friend10.
			switch (i) {
			case 0:
				GameForm.friend1_head = h;
				GameForm.friend1_name = n;
				GameForm.friend1_shopName = sn;
				GameForm.friendDendouPoint_1 = dp;
				GameForm.friendSweets_1 = s;
				GameForm.friend1_interior = it;
				break;
			case 1:
				GameForm.friend2_head = h;
				GameForm.friend2_name = n;
				GameForm.friend2_shopName = sn;
				GameForm.friendDendouPoint_2 = dp;
				GameForm.friendSweets_2 = s;
				GameForm.friend2_interior = it;
				break;
			case 2:
				GameForm.friend3_head = h;
				GameForm.friend3_name = n;
				GameForm.friend3_shopName = sn;
				GameForm.friendDendouPoint_3 = dp;
				GameForm.friendSweets_3 = s;
				GameForm.friend3_interior = it;
				break;
			case 3:
				GameForm.friend4_head = h;
				GameForm.friend4_name = n;
				GameForm.friend4_shopName = sn;
				GameForm.friendDendouPoint_4 = dp;
				GameForm.friendSweets_4 = s;
				GameForm.friend4_interior = it;
				break;
			case 4:
				GameForm.friend5_head = h;
				GameForm.friend5_name = n;
				GameForm.friend5_shopName = sn;
				GameForm.friendDendouPoint_5 = dp;
				GameForm.friendSweets_5 = s;
				GameForm.friend5_interior = it;
				break;
			case 5:
				GameForm.friend6_head = h;
				GameForm.friend6_name = n;
				GameForm.friend6_shopName = sn;
				GameForm.friendDendouPoint_6 = dp;
				GameForm.friendSweets_6 = s;
				GameForm.friend6_interior = it;
				break;
			case 6:
				GameForm.friend7_head = h;
				GameForm.friend7_name = n;
				GameForm.friend7_shopName = sn;
				GameForm.friendDendouPoint_7 = dp;
				GameForm.friendSweets_7 = s;
				GameForm.friend7_interior = it;
				break;
			case 7:
				GameForm.friend8_head = h;
				GameForm.friend8_name = n;
				GameForm.friend8_shopName = sn;
				GameForm.friendDendouPoint_8 = dp;
				GameForm.friendSweets_8 = s;
				GameForm.friend8_interior = it;
				break;
			case 8:
				GameForm.friend9_head = h;
				GameForm.friend9_name = n;
				GameForm.friend9_shopName = sn;
				GameForm.friendDendouPoint_9 = dp;
				GameForm.friendSweets_9 = s;
				GameForm.friend9_interior = it;
				break;
			default:
				GameForm.friend10_head = h;
				GameForm.friend10_name = n;
				GameForm.friend10_shopName = sn;
				GameForm.friendDendouPoint_10 = dp;
				GameForm.friendSweets_10 = s;
				GameForm.friend10_interior = it;
				break;
			}
		}
		// the slot 0..9 of a friend id among the fetched records, -1 if absent
		public static int SeekThisFriendId(int id) {
			// Only the first ten records are searched, matching the ten slots; a null record is
			// skipped.
			for (int i = 0; i < friends_.Length && i < 10; i++) {
				if (friends_[i] != null && friends_[i].GetFriendId() == id) return i;
			}
			return -1;
		}

		// ---------------- forms ----------------

		public bool IsTopForm(kairo.unity.form.FormBase f) { return FormManager.GetInstance().GetTopForm() == f; }
		// takes the command menus off the stack; the screens a menu opened stay
		public bool RemoveAllMenuForms() {
			FormManager fm = FormManager.GetInstance();
			// Walks from the top of the stack downward, so removing a form never shifts an index
			// still to be visited.
			for (int i = fm.GetFormsNum() - 1; i >= 0; i--) {
				form.SubForm f = fm.GetForm(i) as form.SubForm;
				if (f != null && f.IsMenu()) fm.Remove(f);
			}
			// Always returns true.
			return true;
		}
		public static void RemoveAllSubForms() {
			FormManager fm = FormManager.GetInstance();
			// Every SubForm is removed, menus and screens alike; other FormBase forms stay.
			for (int i = fm.GetFormsNum() - 1; i >= 0; i--) {
				kairo.unity.form.FormBase f = fm.GetForm(i);
				if (f is form.SubForm) fm.Remove(f);
			}
		}
		/// <summary>
		/// Appends; frames is the display time counted down elsewhere.
		/// </summary>
		public void AddPopup(string text, int frames) { popups_.Add(new KeyValuePair<string, int>(text, frames)); }

		// ---------------- soft labels ----------------

		// soft label n was pressed this frame
		public bool IsPushSoftLabel(int n) {
			// 0 is the empty label and out-of-range numbers are invalid, so neither is ever
			// reported as pressed.
			if (n <= 0 || n >= softLabels_.Length) return false;
			return pushSoftLabel_ == n;
		}
		// the soft label or the key
		public bool IsPushSoftLabel(int n, int key) { return IsPushSoftLabel(n) || MyFormBase.canvas_.CheckKeyPulse(key); }
		// host/GameView: the soft label n was touched
		public static void PushSoftLabel(int n) { pushSoftLabel_ = n; }
		// the start class calls this after each frame
		public static void ClearPushSoftLabel() { pushSoftLabel_ = -1; }

		// ---------------- sound ----------------

		public void PlaySe(int n) {
			// Out-of-range numbers play nothing.
			if (n >= 0 && n < resSound_.sound.Length) SoundPlayer.GetInstance().Play(resSound_.sound[n]);
		}
		/// <summary>
		/// Names are zero-padded to two digits: 7 becomes "bgm_07"; PlayJingle uses the same form.
		/// </summary>
		public void PlayBgm(int n) { SoundPlayer.GetInstance().Play("bgm_" + n.ToString("00")); }
		public void PlayJingle(int n) { SoundPlayer.GetInstance().Play("jingle_" + n.ToString("00")); }

		// ---------------- drawing ----------------

		public static void FillRect(Graphics g, int x, int y, int w, int h, int color) {
			g.SetColor(color);
			g.FillRect(x, y, w, h);
		}
		// a rectangle in three bands: light top, middle, dark bottom
		public static void FillRect3(Graphics g, int x, int y, int w, int h, int c1, int c2, int c3) {
			// The band height is a quarter of h, at least 1: h 20 gives bands of 5, 10 and 5.
			int b = Math.Max(1, h / 4);
			FillRect(g, x, y, w, b, c1);
			FillRect(g, x, y + b, w, h - b * 2, c2);
			FillRect(g, x, y + h - b, w, b, c3);
		}
		// vertical gradient from rgb (r1,g1,b1) to (r2,g2,b2) over w x h at x+ox, y+oy
		public static void DrawGradation(Graphics g, int x, int y, int ox, int oy, int w, int h, int r1, int g1, int b1, int r2, int g2, int b2) {
			for (int i = 0; i < h; i++) {
				// d runs from 0 to 256 across the rows, so the last row is exactly the second
				// colour. With h 5, d is 0, 64, 128, 192, 256. With h 1 only the first colour is
				// drawn.
				int d = h <= 1 ? 0 : i * 256 / (h - 1);
				g.SetColor(r1 + (r2 - r1) * d / 256, g1 + (g2 - g1) * d / 256, b1 + (b2 - b1) * d / 256);
				g.FillRect(x + ox, y + oy + i, w, 1);
			}
		}
		// a framed box from (x1,y1) to (x2,y2)
		public void DrawBox(Graphics g, int x1, int y1, int x2, int y2) { Box(g, x1, y1, x2, y2, 0xFFFFF0, 0xA06030); }
		/// <summary>
		/// Draws through Box with a different fill and frame colour than DrawBox.
		/// </summary>
		public void DrawBox_Type2(Graphics g, int x1, int y1, int x2, int y2) { Box(g, x1, y1, x2, y2, 0xFFFFFF, 0xE08080); }
		public void DrawGrayBox(Graphics g, int x1, int y1, int x2, int y2) { Box(g, x1, y1, x2, y2, 0xD0D0D0, 0x808080); }
		/// <summary>
		/// Fills first, then draws the frame over the same rectangle so the border stays visible.
		/// </summary>
		static void Box(Graphics g, int x1, int y1, int x2, int y2, int fill, int frame) {
			FillRect(g, x1, y1, x2 - x1, y2 - y1, fill);
			g.SetColor(frame);
			g.DrawRect(x1, y1, x2 - x1, y2 - y1);
		}
		// a w x h window centred across the screen, top at 30 + top, with its title
		public void DrawWindow(Graphics g, int w, int h, int top, string title) {
			// Centred on a 240-wide screen; the title is drawn at x 120 with anchor 2, 4 pixels
			// below the top.
			int x = (240 - w) / 2, y = 30 + top;
			FillRect(g, x, y, w, h, 0xFFF4DC);
			FillRect(g, x, y, w, 20, 0xF08CA0);
			g.SetColor(0x804040);
			g.DrawRect(x, y, w, h);
			g.SetColor(COLOR_TEXT_WHITE);
			g.DrawString(title ?? string.Empty, 120f, y + 4, 2);
		}
		// a dashed line from x over w at y; kind 1 is grey
		public void DrawHasen(Graphics g, int x, int y, int w, int kind) {
			g.SetColor(kind == 1 ? 0xA0A0A0 : 0xC08060);
			// Draws a 2-pixel dash every 4 pixels; the last dash is cut to fit inside w.
			for (int i = 0; i < w; i += 4) g.FillRect(x + i, y, Math.Min(2, w - i), 1);
		}
		// a speech bubble at (x,y) w wide
		public void DrawFukidashi(Graphics g, int x, int y, int w) {
			// A 24-high box with a small tail drawn under its left side.
			FillRect(g, x, y, w, 24, COLOR_TEXT_WHITE);
			g.SetColor(COLOR_TEXT_BLACK);
			g.DrawRect(x, y, w, 24);
			FillRect(g, x + 10, y + 24, 6, 5, COLOR_TEXT_WHITE);
		}
		// digits of v with the com sheet's number sprite seb (frame = digit); anchor 1 left, 2 centre, 4 right
		public void DrawNumImage(Graphics g, int seb, long v, int x, int y, int anchor, int space) {
			// Only the absolute value is drawn, so there is no minus sign. 305 at x 100, anchor 2,
			// space 7: width 21, digits at 90, 97 and 104. Any anchor other than 2 or 4 aligns
			// left.
			string s = Math.Abs(v).ToString();
			int w = s.Length * space;
			int sx = anchor == 2 ? x - w / 2 : (anchor == 4 ? x - w : x);
			for (int i = 0; i < s.Length; i++) resCom_.DrawSeb(g, sx + i * space, y, seb, s[i] - '0');
		}
		public void DrawNumImage(Graphics g, int seb, long v, int x, int y, int anchor) { DrawNumImage(g, seb, v, x, y, anchor, 7); }
		public void DrawNumImage(Graphics g, int seb, long v, int x, int y) { DrawNumImage(g, seb, v, x, y, 1, 7); }
		public void DrawNumImageTight(Graphics g, int seb, int v, int x, int y, int anchor) { DrawNumImage(g, seb, v, x, y, anchor, 5); }
		// a price tag number: digits with the yen mark (frame 10) after them
		public void DrawNehudaNumImage(Graphics g, int seb, long v, int x, int y, int anchor) {
			// The width includes one extra cell for the yen mark. 120 is 4 cells (28 pixels), and
			// the mark sits in the last cell at sx + 21.
			int w = (Math.Abs(v).ToString().Length + 1) * 7;
			int sx = anchor == 2 ? x - w / 2 : (anchor == 4 ? x - w : x);
			DrawNumImage(g, seb, v, sx, y, 1, 7);
			resCom_.DrawSeb(g, sx + w - 7, y, seb, 10);
		}
		// money with commas (frame 10 a comma); int.MaxValue leaves a value unused
		public static void DrawNumMoneyCommaImage(Graphics g, ResourceManager res, int seb, int p3, int v, int p5, int x, int y, int p8, int anchor) {
			// 12345 becomes "12,345", six cells 7 pixels apart, and each comma is drawn with frame
			// 10.
			string s = CommaSeparate(v);
			int w = s.Length * 7;
			int sx = anchor == 2 ? x - w / 2 : (anchor == 4 ? x - w : x);
			for (int i = 0; i < s.Length; i++) res.DrawSeb(g, sx + i * 7, y, seb, s[i] == ',' ? 10 : s[i] - '0');
		}
		// the small sweets icon (box sheet, kind), grey when not held
		public static void DrawOkashiMiniIcon(Graphics g, int x, int y, int kind, int size, bool have) {
			// Frame is the sweets kind; sprite 1 is used when held and 2 when not.
			resBox_.DrawSeb(g, x, y, have ? 1 : 2, kind);
		}
		// the popularity rank letter (com sheet 120) for a sum
		public static void DrawPopSumRank(Graphics g, int x, int y, int sum) { resCom_.DrawSeb(g, x, y, 120, Clamp(sum / 100, 0, 10)); }
		public void DrawSeb(Graphics g, int x, int y, Seb seb, Image img, int frame) { seb.Draw(g, (float) x, (float) y, new Image[] { img }, frame); }
		public void DrawSebScale(Graphics g, int x, int y, Seb seb, int frame, int w, int h) { seb.Draw(g, (float) x, (float) y, resCom_.img, frame); }
		// a scroll bar at (x,y): length h, value of max
		public void DrawVerticalScroll(Graphics g, int x, int y, int w, int h, int value, int max, int p7) {
			FillRect(g, x, y, w, h, 0xE0E0E0);
			// The knob is h/(max+1) high, at least 4. With h 100, max 4, value 2: knob 20 and
			// offset 80*2/4 = 40. A max of 0 or less fills the whole track.
			int kh = Math.Max(4, max <= 0 ? h : h / (max + 1));
			int ky = max <= 0 ? 0 : (h - kh) * Clamp(value, 0, max) / max;
			FillRect(g, x, y + ky, w, kh, 0xA06030);
		}
		/// <summary>
		/// Forces the width to at least 3 pixels.
		/// </summary>
		public void DrawVerticalScroll2(Graphics g, int x, int y, int w, int h, int value, int max, int p7) { DrawVerticalScroll(g, x, y, Math.Max(w, 3), h, value, max, p7); }
		public void DrawScaledVerticalScroll2(float scale, Graphics g, int x, int y, int w, int h, int value, int max, int p8) {
			// Scales only the geometry; value and max are passed unscaled.
			DrawVerticalScroll(g, (int) (x * scale), (int) (y * scale), Math.Max(3, (int) (w * scale)), (int) (h * scale), value, max, p8);
		}
		// a command label; returns its rect {x, y, w, h}
		public int[] DrawCommand(Graphics g, string text, int x, int y, int anchor, bool active, int margin, bool cursor, kairo.unity.form.FormBase form, int loop) {
			// 12 pixels per character plus a margin on each side. The returned {x, y, w, h} is the
			// same area the cursor fill covers.
			int w = (text ?? string.Empty).Length * 12 + margin * 2;
			int sx = anchor == 2 ? x - w / 2 : (anchor == 4 ? x - w : x);
			if (cursor) FillRect(g, sx, y - 2, w, 16, COLOR_SELECT_FILL);
			g.SetColor(active ? COLOR_TEXT_BLACK : COLOR_TEXT_GRAY);
			g.DrawString(text ?? string.Empty, sx + margin, y);
			return new int[] { sx, y - 2, w, 16 };
		}
		// debug: the money and tickets in a corner
		public void DebugDraw(Graphics g) {
			g.SetColor(COLOR_TEXT_RED);
			g.DrawString("M:" + GetNowMoney() + " T:" + GetPlatinumMedal(), 2f, 2f);
		}
		public void DrawMemory(Graphics g, int x, int y) {
			g.SetColor(COLOR_TEXT_RED);
			// Managed heap size from GC.GetTotalMemory(false), in KB, drawn with anchor 4.
			g.DrawString(GC.GetTotalMemory(false) / 1024 + "KB", x, y, 4);
		}
		public double[] HSV2RGB(double h, double s, double v) {
			// s and v are on a 0..255 scale and h is in degrees; the result is r, g, b as doubles
			// on 0..255.
			s /= 255.0;
			v /= 255.0;
			// Wraps any angle into 0..360, e.g. -30 becomes 330.
			h = ((h % 360) + 360) % 360;
			// For h 120 with s and v 255: c = 1, x = 0, m = 0, and the h < 180 branch gives (0,
			// 255, 0).
			double c = v * s, x = c * (1 - Math.Abs(h / 60 % 2 - 1)), m = v - c, r = 0, gg = 0, b = 0;
			if (h < 60) {
				r = c;
				gg = x;
			} else if (h < 120) {
				r = x;
				gg = c;
			} else if (h < 180) {
				gg = c;
				b = x;
			} else if (h < 240) {
				gg = x;
				b = c;
			} else if (h < 300) {
				r = x;
				b = c;
			} else {
				r = c;
				b = x;
			}
			return new double[] { (r + m) * 255, (gg + m) * 255, (b + m) * 255 };
		}
	}
}
