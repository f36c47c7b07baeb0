using form;
using Xunit;

// The shop as the hub: its shelves, the renovation and the daily login, through the screens it opens.
[Collection("RecordStore")]
public class HubTests
{
	const int DOWN = 1 << 19;

	// decide until the shop is on top again
	static void DecideToShop(Play p)
	{
		p.DecideUntil(-1);
		Assert.Same(p.apdat_.frmGame_, p.fm_.GetTopForm());
	}

	// menu, 行動, its ｼｮｯﾌﾟ: the Pumpkin shop, and its first item
	static void OpenFirstShopItem(Play p)
	{
		p.OpenMenu(72, 70, 226);
		Assert.Equal(15, p.Top().type_);
		p.Key(Play.DECIDE);
	}

	// A touch on a shelf opens its window; down goes to the next place, where a shelf is bought for
	// medals and stocked with the second recipe; both shelves then sell; the second is removed from its
	// shelf info, the last one's removal is refused.
	[Fact]
	public void TouchedShelfIsBoughtStockedSellsAndIsRemoved()
	{
		using Play p = new Play();
		p.ToShop();
		p.apdat_.AddMedal(10);
		data.Sweets second = new data.Sweets();
		GameForm.GetSelectRecipe(0).CopySweets(second);
		second.name_ = "ﾃｽﾄ餅";
		GameForm.AddNewRecipe(second, true);
		p.Tap(40, 130);
		Assert.Equal(36, p.Top().type_);
		Assert.Equal(0, GameForm.selectShelf_);
		p.Key(DOWN);
		Assert.Equal(1, GameForm.selectShelf_);
		p.Key(Play.DECIDE);
		Assert.Equal(43, p.Top().type_);
		p.Key(Play.DECIDE);
		Assert.Equal(37, p.Top().type_);
		p.Tap(100, 110);
		Assert.Equal(42, p.Top().type_);
		p.Key(Play.DECIDE);
		DecideToShop(p);
		data.Shelf s0 = (data.Shelf)GameForm.shelf_.ElementAt(0);
		data.Shelf s1 = (data.Shelf)GameForm.shelf_.ElementAt(1);
		Assert.True(s1.available_);
		Assert.Equal("ﾃｽﾄ餅", s1.goods_.name_);
		Assert.True(p.apdat_.GetMedal() < 10);
		for (int f = 0; f < 3000 && (s0.salesMonthAmount_ == 0 || s1.salesMonthAmount_ == 0); f++)
		{
			p.Frame();
		}
		Assert.True(s0.salesMonthAmount_ > 0 && s1.salesMonthAmount_ > 0);
		foreach (int x in new[] { 90, 40 })
		{
			p.Tap(x, 130);
			p.Frame(0, 21);
			p.Frame();
			Assert.Equal(31, p.Top().type_);
			p.Frame(0, 26);
			p.Frame();
			p.Key(Play.DECIDE);
			DecideToShop(p);
		}
		Assert.False(s1.available_);
		Assert.True(s0.available_);
	}

	// With an interior owned, 森野工務店 comes into the Pumpkin shop. Its renovation mode shows the
	// picked roof; short of medals the choice is held (not paid), the next visit edits it, 決定する pays
	// and the next opening puts the roof on the shop.
	[Fact]
	public void RenovationIsHeldPaidAndDoneAtTheNextOpening()
	{
		using Play p = new Play();
		main.AppData apdat = p.apdat_;
		p.ToShop();
		main.AppData.EnableInterior(0, 1);
		p.Frame();
		Assert.Equal(1, GameForm.shop_item_stock[data.ItemData.SPECIAL_KUMAX_REFORM]);
		DecideToShop(p);
		OpenFirstShopItem(p);
		DecideToShop(p);
		Assert.True(GameForm.nowReformMode_);
		p.Tap(100, 48);
		Assert.Equal(SubForm.TYPE_INTERIOR_SELECT_YANE, p.Top().type_);
		p.Key(DOWN);
		p.Key(Play.DECIDE);
		p.Tap(120, 180);
		Assert.Equal(1, apdat.GetReserveNow());
		Assert.False(GameForm.CheckReformReservedNow());
		DecideToShop(p);
		p.Frame(0, 3);
		p.Frame();
		Assert.False(GameForm.nowReformMode_);
		apdat.AddMedal(100);
		OpenFirstShopItem(p);
		DecideToShop(p);
		Assert.Equal(1, SubForm.tempReserveSelectYane_);
		p.Tap(120, 180);
		Assert.True(GameForm.CheckReformReservedNow());
		Assert.Equal(100 - main.AppData.GetInteriorCostYane(1), apdat.GetMedal());
		DecideToShop(p);
		apdat.save_.ints[4] = GameForm.CLOSE_MINUTE - GameForm.MINUTE;
		for (int f = 0; f < 20 && apdat.GetInteriorYane() == 0; f++)
		{
			p.Frame();
		}
		Assert.Equal(1, apdat.GetInteriorYane());
		Assert.Equal(0, apdat.GetReserveNow());
		Assert.False(GameForm.CheckReformReservedNow());
	}

	// A game started at noon of a 21st (the nearest to today) and the clock moved a day on: the shop's
	// first frame of the 22nd counts the second login day, shows its talk with the count, then the
	// shortcake day's talk and its three tickets; the shop's next frame saves both.
	[Fact]
	public void NewDayCountsALoginDayAndTheTwentySecondGivesTickets()
	{
		using Play p = new Play();
		main.AppData apdat = p.apdat_;
		System.DateTime day = System.DateTime.Today.AddDays(-15);
		while (day.Day != 21)
		{
			day = day.AddDays(1);
		}
		GameForm.timeChangeValue_ = (int)(day.AddHours(12) - System.DateTime.Now).TotalMilliseconds;
		p.ToShop();
		Assert.Equal(1, apdat.GetTotalLoginAmount());
		GameForm.timeChangeValue_ += 86400000;
		int tickets = apdat.GetPlatinumMedal();
		p.Frame();
		Assert.Equal(2, apdat.GetTotalLoginAmount());
		Assert.Contains("2日目", p.Top().textAry_[0]);
		DecideToShop(p);
		Assert.Equal(tickets + 3, apdat.GetPlatinumMedal());
		p.Frame();
		main.AppData saved = new main.AppData();
		saved.LoadSystem();
		Assert.Equal(2, saved.GetTotalLoginAmount());
		Assert.Equal(tickets + 3, saved.GetPlatinumMedal());
	}
}
