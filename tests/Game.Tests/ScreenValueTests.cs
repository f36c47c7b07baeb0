using System.Linq;
using form;
using Xunit;

// Screens that show what the play set: sound rows, sort orders, shop-info and recipe-info pages, a new
// ingredient's name, a friend's shop, the notice of a sweet cut short.
[Collection("RecordStore")]
public class ScreenValueTests
{
	const int DOWN = 1 << 19;
	const int LEFT = 1 << 16;

	// ｼｽﾃﾑ → サウンド: the rows hold the values its update sets
	[Fact]
	public void SoundWindowListsTheSettingsItChanges()
	{
		using Play p = new Play();
		p.ToShop();
		p.OpenMenu(264, 20, 150);
		Assert.Equal(5, p.Top().type_);
		int bgm = p.apdat_.sys_.ints[2];
		Assert.Contains("ｻｳﾝﾄﾞ ON", p.Texts());
		Assert.Contains("BGM " + bgm, p.Texts());
		p.Key(DOWN);
		p.Key(LEFT);
		Assert.Contains("BGM " + (bgm - 1), p.Texts());
	}

	// 創作 shows 並替; it opens the sort window, whose rows are GameForm.SortMaterial's orders
	[Fact]
	public void MakingOffersTheSortWindowWithItsOrders()
	{
		using Play p = new Play();
		main.AppData apdat = p.apdat_;
		p.ToShop();
		p.OpenMenu(24, 25, 200);
		// through the dish and the talks to the main materials
		for (int i = 0; i < 400 && (p.fm_.GetTopForm() != apdat.frmMaking_ || MakingForm.selectCategory_ != MakingForm.CATEGORY_MAIN); i++)
		{
			p.Frame(i % 2 == 0 ? Play.DECIDE : 0);
		}
		p.Frame();
		Assert.Equal("並替", main.AppData.nowSoftLabels_[2]);
		p.Frame(0, 15);
		p.Frame();
		Assert.Equal(12, p.Top().type_);
		Assert.Contains("価格順", p.Texts());
		Assert.DoesNotContain("ああああ", p.Texts());
		// the third order (価格順) sorts the lists by price
		p.Key(DOWN);
		p.Key(DOWN);
		p.Key(Play.DECIDE);
		int[] prices = new int[GameForm.availMain_.Size()];
		for (int i = 0; i < prices.Length; i++)
		{
			prices[i] = ((data.Material)GameForm.availMain_.ElementAt(i)).price_;
		}
		Assert.Equal(prices.OrderBy(x => x), prices);
	}

	// 情報 → お店情報: down turns the three pages
	[Fact]
	public void ShopInfoTurnsItsPages()
	{
		using Play p = new Play();
		p.ToShop();
		p.OpenMenu(216, 190, 250);
		Assert.Equal(49, p.Top().type_);
		Assert.Contains("合計来客数", p.Texts());
		p.Key(DOWN);
		Assert.Contains("全世代合計人気", p.Texts());
		p.Key(DOWN);
		Assert.Contains("殿堂ﾎﾟｲﾝﾄ", p.Texts());
	}

	// 情報 → ﾚｼﾋﾟ, the first recipe's info window (type 23): a tap on its right arrow turns to the details page
	[Fact]
	public void RecipeInfoArrowTurnsToItsDetailsPage()
	{
		using Play p = new Play();
		p.ToShop();
		p.OpenMenu(216, 192, 200);
		p.Key(Play.DECIDE);
		Assert.Equal(23, p.Top().type_);
		Assert.Contains("名前を変える", p.Texts());
		p.Tap(230, 80);
		p.Frame();
		Assert.Contains("詳細情報", p.Texts());
		Assert.Contains("見た目", p.Texts());
		Assert.DoesNotContain("名前を変える", p.Texts());
	}

	// 行動 → ｼｮｯﾌﾟ (ﾊﾟﾝﾌﾟｷﾝ商会, type 15): a material bought is paid for and opens the new-ingredient
	// window (type 55) with its name
	[Fact]
	public void NewIngredientWindowNamesIt()
	{
		using Play p = new Play();
		p.ToShop();
		p.apdat_.AddMoney(100000);
		p.OpenMenu(72, 58, 222);
		p.DecideUntil(15);
		long money = p.apdat_.GetNowMoney();
		for (int i = 0; i < 9; i++)
		{
			p.Key(DOWN);	// ﾚｼﾋﾟ[ｾﾞﾘｰ]
		}
		p.Key(Play.DECIDE);
		// the shop's thanks first
		for (int i = 0; i < 40 && p.Top().type_ != 55; i++)
		{
			p.Frame(i % 2 == 0 ? Play.DECIDE : 0);
		}
		p.Frames(40);
		string name = p.Top().tempGetNewMaterial.name_;
		Assert.False(string.IsNullOrEmpty(name));
		Assert.Contains(name + "を使えるようになりました!!", p.Texts());
		Assert.True(p.apdat_.GetNowMoney() < money);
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
		foreach (int part in new int[] { 1, 2, 3 })
		{
			kairo.unity.util.StreamUtil.WriteShort(os, part);
		}
		kairo.unity.util.StreamUtil.WriteInt(os, 250);
		sw.Serialize(os);
		foreach (int b in interior)
		{
			kairo.unity.util.StreamUtil.WriteByte(os, (sbyte)b);
		}
		game.GameDataRecord row = new game.GameDataRecord(123456789, 0, true);
		row.Add("d1", os.ToByteArray());
		system.KairoService.GetInstance().ConnectGameData(row);
		system.friend.ui.FriendData friends = system.friend.ui.FriendData.GetInstance();
		try
		{
			// フレンド: the friend's id entered
			p.OpenMenu(264, 20, 74);
			panel.MainPanel.Enter("123456789");
			p.Frame(0, 36);
			p.Frame();
			p.Frame(0, 3);
			p.Frame();
			p.OpenMenu(264, 13, 100);
			// 対戦 opens the recommended-sweet menu (its hint talk first); its left panel is the friends' shops
			for (int i = 0; i < 12 && p.Top().type_ != SubForm.TYPE_SELECT_OSUSUME_MENU; i++)
			{
				p.Key(Play.DECIDE);
			}
			p.Tap(60, 130);
			p.Tap(60, 130);
			for (int i = 0; i < 4000 && !p.Texts().Contains("ﾌﾚﾝﾄﾞ餅"); i++)
			{
				p.Frame();
				System.Threading.Thread.Sleep(2);
			}
			p.Tap(172, 275);
			p.Tap(172, 275);
			p.Frame();
			var drawn = p.fm_.GetGraphics().records_;
			int[] sheets = { 5, 7, 8, 12, 9, 10, 11, 6 };
			for (int i = 0; i < 8; i++)
			{
				int frame = i == 6 ? 2 : interior[i];	// the table follows the hall points (250: level 2)
				Assert.Contains(drawn, r => r.kind_ == "sprite" && r.name_ == "furniture" && r.no_ == sheets[i] && r.frame_ == frame);
			}
			Assert.Contains(drawn, r => r.kind_ == "sprite" && r.name_ == "shelf" && r.frame_ == 3);
			Assert.DoesNotContain("System.Int32", p.Texts());
			Assert.Contains("ﾌﾚﾝﾄﾞ餅", p.Texts());
		}
		finally
		{
			friends.friendList_.RemoveAllElements();
		}
	}

	// a sweet under way when the game ended: the next start tells of it once the shop opens
	[Fact]
	public void MakingCutShortIsToldAtTheNextStart()
	{
		using Play p = new Play();
		p.ToShop();
		p.OpenMenu(24, 25, 200);
		for (int i = 0; i < 20 && (p.Top() == null || p.Top().type_ != 22); i++)
		{
			p.Frame();
		}
		Assert.Equal(22, p.Top().type_);
		p.Key(Play.DECIDE);
		// the dish's make points counted off: the sweet is under way (and saved)
		for (int i = 0; i < 100 && p.Top() != null && p.Top().type_ == 22; i++)
		{
			p.Frame();
		}
		main.GameMain next = new main.GameMain();
		next.Start();
		Assert.True(next.loaded_);
		string told = null;
		for (int i = 0; i < 200 && told == null; i++)
		{
			next.keys_ = i % 2 == 0 ? Play.DECIDE : 0;
			next.Update();
			SubForm t = p.Top();
			if (t != null && t.type_ == 0 && p.fm_.GetForm(0) == main.AppData.GetInstance().frmGame_)
			{
				told = t.textAry_[0] + t.textAry_[1];
			}
		}
		Assert.Contains("新レシピの創作中にゲームが終了", told);
	}
}
