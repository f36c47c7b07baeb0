using System.Linq;
using kairo.unity.ui;
using form;
using Xunit;

// Screens that show what the play set: sound and sort rows, shop-info pages, a refused duplicate sale slot,
// a new ingredient's name, a friend's shop, the notice of a run cut short, the shop's save, a trip's stamina.
[Collection("RecordStore")]
public class ScreenValueTests
{
	const int DOWN = 1 << 19, LEFT = 1 << 16;

	static void Tap(Play p, int x, int y) { p.Frame(0, -1, x, y); p.Frame(); }
	static void Key(Play p, int key) { p.Frame(key); p.Frame(); }
	static string Forms(Play p) { string s = ""; for (int i = 0; i < p.fm_.GetFormsNum(); i++) s += p.fm_.GetForm(i) is SubForm f ? " " + f.type_ : " " + p.fm_.GetForm(i).GetType().Name; return s; }
	static string Texts(Play p) { return p.fm_.GetGraphics().FormatTexts(); }
	static SubForm Top(Play p) { return p.fm_.GetTopForm() as SubForm; }

	// menu, a bar button, then an entry of its submenu (two taps each)
	static void OpenMenu(Play p, int barX, int entryX, int entryY)
	{
		p.Frame(0, GameForm.MENU_LABEL); p.Frame();
		Tap(p, barX, 290); Tap(p, barX, 290); p.Frame();
		Tap(p, entryX, entryY); Tap(p, entryX, entryY); p.Frame();
	}

	// ｼｽﾃﾑ → サウンド: the rows hold the values its update sets
	[Fact]
	public void SoundWindowListsTheSettingsItChanges()
	{
		using Play p = new Play();
		p.ToShop();
		OpenMenu(p, 264, 20, 150);
		Assert.Equal(5, Top(p).type_);
		int bgm = p.apdat_.sys_.ints[2];
		Assert.Contains("ｻｳﾝﾄﾞ ON", Texts(p));
		Assert.Contains("BGM " + bgm, Texts(p));
		Key(p, DOWN); Key(p, LEFT);
		Assert.Contains("BGM " + (bgm - 1), Texts(p));
	}

	// 創作 shows 並替; it opens the sort window, whose rows are GameForm.SortMaterial's orders
	[Fact]
	public void MakingOffersTheSortWindowWithItsOrders()
	{
		using Play p = new Play();
		main.AppData apdat = p.apdat_;
		p.ToShop();
		p.Frame(0, GameForm.MENU_LABEL); p.Frame();
		Tap(p, 24, 290);
		p.Frame(DOWN); p.Frame(Play.DECIDE);
		// through the dish and the talks to the main materials
		for (int i = 0; i < 400 && (p.fm_.GetTopForm() != apdat.frmMaking_ || MakingForm.selectCategory_ != MakingForm.CATEGORY_MAIN); i++) p.Frame(i % 2 == 0 ? Play.DECIDE : 0);
		p.Frame();
		Assert.Equal("並替", main.AppData.nowSoftLabels_[2]);
		p.Frame(0, 15); p.Frame();
		Assert.Equal(12, Top(p).type_);
		Assert.Contains("価格順", Texts(p));
		Assert.DoesNotContain("ああああ", Texts(p));
		// the third order (価格順) sorts the lists by price
		Key(p, DOWN); Key(p, DOWN); Key(p, Play.DECIDE);
		int[] prices = new int[GameForm.availMain_.Size()];
		for (int i = 0; i < prices.Length; i++) prices[i] = ((data.Material)GameForm.availMain_.ElementAt(i)).price_;
		Assert.Equal(prices.OrderBy(x => x), prices);
	}

	// 情報 → お店情報: down turns the three pages
	[Fact]
	public void ShopInfoTurnsItsPages()
	{
		using Play p = new Play();
		p.ToShop();
		OpenMenu(p, 216, 190, 250);
		Assert.Equal(49, Top(p).type_);
		Assert.Contains("合計来客数", Texts(p));
		Key(p, DOWN);
		Assert.Contains("全世代合計人気", Texts(p));
		Key(p, DOWN);
		Assert.Contains("殿堂ﾎﾟｲﾝﾄ", Texts(p));
	}

	// the travelling-sale order (type 20): a recipe already in a slot is refused for another
	[Fact]
	public void SaleSlotRefusesARecipeAlreadySet()
	{
		using Play p = new Play();
		p.ToShop();
		p.apdat_.frmGame_.Push(SubForm.MakeMailOrderSelectForm());
		p.Frame();
		for (int i = 0; i < 40 && Top(p).type_ != 20; i++) p.Frame(i % 2 == 0 ? Play.DECIDE : 0);	// its first talk
		Tap(p, 151, 176);	// the first sweets slot: the recipe list
		Assert.True(SubForm.TYPE_RECIPE_MOVESALE_SET == Top(p).type_, Forms(p) + "\n" + Texts(p));
		Key(p, Play.DECIDE);
		Key(p, Play.DECIDE);	// its info window sets it
		Assert.Equal(0, GameForm.moveOkashi1_recipeId);
		for (int i = 0; i < 40 && Top(p).type_ != 20; i++) p.Frame(i % 2 == 0 ? Play.DECIDE : 0);
		Tap(p, 176, 176);	// the second slot, the same recipe
		Key(p, Play.DECIDE);
		Assert.Equal(0, Top(p).type_);
		Assert.Contains("そのお菓子は設定されています", Top(p).textAry_[0]);
		Assert.Equal(-1, GameForm.moveOkashi2_recipeId);
	}

	// ﾊﾟﾝﾌﾟｷﾝ商会: a material bought opens the new-ingredient window (type 55) with its name
	[Fact]
	public void NewIngredientWindowNamesIt()
	{
		using Play p = new Play();
		p.ToShop();
		p.apdat_.AddMoney(100000);
		p.apdat_.frmGame_.Push(new SubForm(15));
		p.Frame();
		for (int i = 0; i < 9; i++) Key(p, DOWN);	// ﾚｼﾋﾟ[ｾﾞﾘｰ]
		Key(p, Play.DECIDE);
		for (int i = 0; i < 40 && Top(p).type_ != 55; i++) p.Frame(i % 2 == 0 ? Play.DECIDE : 0);	// the shop's thanks first
		for (int i = 0; i < 40; i++) p.Frame();
		string name = Top(p).tempGetNewMaterial.name_;
		Assert.False(string.IsNullOrEmpty(name));
		Assert.Contains(name + "を使えるようになりました!!", Texts(p));
	}

	// 対戦, お店を見る: a friend's uploaded shop is drawn from its interior ids and hall points
	[Fact]
	public void FriendShopIsDrawnFromItsUpload()
	{
		using Play p = new Play();
		p.ToShop();
		// the friend's row as MatchForm uploads it: head, upper, lower, hall points, sweet, eight interior bytes
		int[] interior = { 1, 2, 3, 4, 5, 6, 0, 7 };
		data.Sweets sw = new data.Sweets();
		GameForm.GetSelectRecipe(0).CopySweets(sw);
		sw.name_ = "ﾌﾚﾝﾄﾞ餅";
		java.io.ByteArrayOutputStream os = new java.io.ByteArrayOutputStream();
		kairo.unity.util.StreamUtil.WriteShort(os, 1); kairo.unity.util.StreamUtil.WriteShort(os, 2); kairo.unity.util.StreamUtil.WriteShort(os, 3);
		kairo.unity.util.StreamUtil.WriteInt(os, 250);
		sw.Serialize(os);
		foreach (int b in interior) kairo.unity.util.StreamUtil.WriteByte(os, (sbyte)b);
		game.GameDataRecord row = new game.GameDataRecord(123456789, 0, true);
		row.Add("d1", os.ToByteArray());
		system.KairoService.GetInstance().ConnectGameData(row);
		system.friend.ui.FriendData friends = system.friend.ui.FriendData.GetInstance();
		try {
			// フレンド: the friend's id entered
			OpenMenu(p, 264, 20, 74);
			panel.MainPanel.Enter("123456789");
			p.Frame(0, 36); p.Frame();
			p.Frame(0, 3); p.Frame();
			OpenMenu(p, 264, 13, 100);
			// 対戦 opens the recommended-sweet menu (its hint talk first); its left panel is the friends' shops
			for (int i = 0; i < 12 && Top(p).type_ != SubForm.TYPE_SELECT_OSUSUME_MENU; i++) Key(p, Play.DECIDE);
			Tap(p, 60, 130); Tap(p, 60, 130);
			for (int i = 0; i < 400 && !Texts(p).Contains("ﾌﾚﾝﾄﾞ餅"); i++) { p.Frame(); System.Threading.Thread.Sleep(2); }
			Tap(p, 172, 275); Tap(p, 172, 275); p.Frame();
			var drawn = p.fm_.GetGraphics().records_;
			int[] sheets = { 5, 7, 8, 12, 9, 10, 11, 6 };
			for (int i = 0; i < 8; i++) {
				int frame = i == 6 ? 2 : interior[i];	// the table follows the hall points (250: level 2)
				Assert.Contains(drawn, r => r.kind_ == "sprite" && r.name_ == "furniture" && r.no_ == sheets[i] && r.frame_ == frame);
			}
			Assert.Contains(drawn, r => r.kind_ == "sprite" && r.name_ == "shelf" && r.frame_ == 3);
			Assert.DoesNotContain("System.Int32", Texts(p));
			Assert.Contains("ﾌﾚﾝﾄﾞ餅", Texts(p));
		} finally {
			friends.friendList_.RemoveAllElements();
		}
	}

	// a sweet under way when the game ended: the next start tells of it once the shop opens
	[Fact]
	public void MakingCutShortIsToldAtTheNextStart()
	{
		using Play p = new Play();
		main.AppData apdat = p.apdat_;
		p.ToShop();
		p.Frame(0, GameForm.MENU_LABEL); p.Frame();
		Tap(p, 24, 290);
		p.Frame(DOWN); p.Frame(Play.DECIDE);
		for (int i = 0; i < 20 && (Top(p) == null || Top(p).type_ != 22); i++) p.Frame();
		Assert.True(Top(p).type_ == 22, Forms(p));
		Key(p, Play.DECIDE);
		for (int i = 0; i < 100 && Top(p) != null && Top(p).type_ == 22; i++) p.Frame();	// the dish's make points counted off: the sweet is under way (and saved)
		main.GameMain next = new main.GameMain();
		next.Start();
		Assert.True(next.loaded_);
		string told = null;
		for (int i = 0; i < 200 && told == null; i++) {
			next.keys_ = i % 2 == 0 ? Play.DECIDE : 0;
			next.Update();
			SubForm t = Top(p);
			if (t != null && t.type_ == 0 && p.fm_.GetForm(0) == main.AppData.GetInstance().frmGame_) told = t.textAry_[0] + t.textAry_[1];
		}
		Assert.Contains("新レシピの創作中にゲームが終了", told);
	}

	// the month's end asks for a save (SetAutoSave): the shop saves on its next frame
	[Fact]
	public void ShopSavesAfterTheMonthEnds()
	{
		using Play p = new Play();
		int[] v = p.apdat_.save_.ints;
		p.ToShop();
		v[4] = GameForm.CLOSE_MINUTE - GameForm.MINUTE;
		for (int f = 0; f < 20 && v[2] == 0; f++) p.Frame();
		Assert.Equal(1, v[2]);
		p.Frame();
		main.GameMain next = new main.GameMain();
		next.Start();
		Assert.True(next.loaded_);
		Assert.Equal(1, main.AppData.GetInstance().save_.ints[2]);
	}

	// a trip started from the order's stamina: spent on a customer, the trip returns for want of it there
	// (TalkString.cs:294); a ticket's heal (the live log's menu, row 2) carries a trip on to its return
	[Fact]
	public void TripReturnsForWantOfStaminaUnlessHealed()
	{
		using Play p = new Play();
		main.AppData apdat = p.apdat_;
		p.ToShop();
		data.Sweets[] goods = { GameForm.moveSaleSweets_1, GameForm.moveSaleSweets_2, GameForm.moveSaleSweets_3 };
		foreach (data.Sweets g in goods) GameForm.GetSelectRecipe(0).CopySweets(g);
		SubForm.thisPlaceId_ = 0;
		SubForm.thisPlanTime_ = 30;
		SubForm.planNow_[0] = 0;
		for (int heal = 0; heal < 2; heal++) {
			GameForm.moveEquipItemStaminaSum_ = 1;
			GameForm.SetMoveSalesEndTime(apdat.GetAppliTime() + SubForm.GetAllPlanTimeHour() * 60 + SubForm.GetAllPlanTimeMinute());
			GameForm.InitAllMovaSalesParam();
			GameForm.CulcMoveSaleAll();
			((data.MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(0)).sellTime_ = SubForm.thisPlanTime_;
			if (heal == 1) {
				apdat.AddPlatinumMedal(main.AppData.TicketRate(1));
				apdat.frmGame_.Push(SubForm.MakeMoveSalesLogForm(GameForm.allMoveSellOccurenece_));
				p.Frame();
				// the live log's top bar holds the trip's stamina (DrawMoveSalesParam's -207)
				Assert.Contains(p.fm_.GetGraphics().records_, r => r.kind_ == "text" && r.text_ == "体力 1" && r.y_ >= 0 && r.y_ < 35);
				p.Frame(0, main.SoftLabelStatus.POINTER_B_1); p.Frame();
				Top(p).SetTouchValue(131074, 2);	// 体力を増やす, as its touch (131074) sets it: the menu has no drawer
				Key(p, Play.DECIDE);
				Key(p, Play.DECIDE);	// はい
				Assert.Contains("行商中の体力が", Top(p).textAry_[0]);
				for (int i = 0; i < 20 && Top(p).type_ != 65; i++) p.Frame(i % 2 == 0 ? Play.DECIDE : 0);
				p.Frame(0, main.SoftLabelStatus.B_ACTION_BACK); p.Frame();	// the menu closes, then the log
				p.Frame(0, main.SoftLabelStatus.B_ACTION_BACK); p.Frame();
			}
			Assert.Same(apdat.frmGame_, p.fm_.GetTopForm());
			GameForm.timeChangeValue_ += 31 * 60 * 1000;
			p.Frame();
			data.MoveSellOccurence end = (data.MoveSellOccurence)GameForm.allMoveSellOccurenece_.LastElement();
			Assert.Equal(heal == 1 ? 35 : 37, end.kind_);
			if (heal == 0) {
				Assert.Equal(2, GameForm.allMoveSellOccurenece_.Size());	// the call-out, then the first customer spent it
				Assert.Equal("すみません、行商中に体力不足に陥ってしまいました。<br>残念ですが帰還致します!!", end.GetTextFromTextId(end.textId_, GameForm.allMoveSellOccurenece_));
			}
			Assert.Equal(SubForm.TYPE_MOVE_SALES_RESULT, ((SubForm)p.fm_.GetForm(1)).type_);
			for (int i = 0; i < 600 && (GameForm.allMoveSellOccurenece_.Size() > 0 || p.fm_.GetFormsNum() > 1); i++) p.Frame(i % 2 == 0 ? Play.DECIDE : 0);
			Assert.Equal(0, GameForm.allMoveSellOccurenece_.Size());
		}
	}
}
