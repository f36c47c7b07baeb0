using kairo.unity.ui;
using form;
using Xunit;

[Collection("RecordStore")]
public class ShopTests
{
	// A new game's shop, left running: the oven stocks the shelf, customers buy from it, and each
	// sale takes one from the shelf, adds its price to the money and leaves satisfaction medals (1, or 3
	// for the kind the customer likes).
	[Fact]
	public void CustomersBuyFromTheShelves()
	{
		using Play p = new Play();
		main.AppData apdat = p.apdat_;
		p.ToShop();
		Assert.Same(apdat.frmGame_, p.fm_.GetTopForm());
		data.Shelf shelf = (data.Shelf)GameForm.shelf_.ElementAt(0);
		int price = shelf.goods_.sellPrice_;
		Assert.True(price > 0);
		long money = apdat.GetNowMoney();
		int medal = apdat.GetMedal();
		int sales = 0;
		int sold = 0;
		for (int f = 0; f < 1500; f++)
		{
			int before = shelf.amountsOfGoods_;
			long m = apdat.GetNowMoney();
			p.Frame();
			if (apdat.GetNowMoney() > m)
			{
				sales++;
				Assert.Equal(m + price, apdat.GetNowMoney());
				Assert.True(shelf.amountsOfGoods_ < before || before == 0);
			}
			sold += shelf.salesMonthAmount_ > sold ? shelf.salesMonthAmount_ - sold : 0;
		}
		Assert.True(sales >= 5);
		Assert.True(apdat.save_.ints[12] >= sales);	// 合計来客数: every buyer came in
		Assert.Equal(sales, sold);
		Assert.Equal(money + (long)sales * price, apdat.GetNowMoney());
		Assert.InRange(apdat.GetMedal() - medal, sales, sales * 3);
	}

	// 菓子 → 産地 (type 34) reserves a second region for the next month. At closing time the month ends:
	// the reserved region becomes the current one, the new month's shelf upkeep, clerks' wages and the
	// region's contract are booked and paid from the money, and the shop saves on its next frame.
	[Fact]
	public void MonthEndPaysTheCostsAndSwitchesTheReservedRegion()
	{
		using Play p = new Play();
		main.AppData apdat = p.apdat_;
		p.ToShop();
		int[] v = apdat.save_.ints;
		GameForm.SetProductionAvail(1);	// as the production exp window opens it
		// menu, 菓子, 産地, its talk
		p.OpenMenu(24, 25, 247);
		p.DecideUntil(34);
		// the next region, decide, はい
		p.Key(1 << 18);
		p.Key(Play.DECIDE);
		p.Key(Play.DECIDE);
		Assert.Equal(1, apdat.GetReserveProduction());
		p.DecideUntil(-1);
		v[4] = GameForm.CLOSE_MINUTE - GameForm.MINUTE;
		int upkeep = ((data.Shelf)GameForm.shelf_.ElementAt(0)).upkeepCost_;
		int wage = 0;
		foreach (int c in GameForm.clerkManage_)
		{
			if (c > 0)
			{
				wage += (int)GameForm.SeekClerkFromId(c).salary_;	// the employed clerks' wages
			}
		}
		int contract = GameForm.GetProductionContract(1);
		long money = 0;
		int sales = 0;
		for (int f = 0; f < 20 && v[2] == 0; f++)
		{
			money = apdat.GetNowMoney();
			sales = apdat.GetThisYearSales();
			p.Frame();
		}
		Assert.Equal(1, v[2]);
		Assert.Equal(1, v[38]);
		Assert.Equal(-1, apdat.GetReserveProduction());
		Assert.Equal(upkeep, apdat.GetThisMonthShelfCost());
		Assert.Equal(wage, apdat.GetThisMonthRunningCost());
		Assert.Equal(contract, apdat.GetThisMonthProductionContract());
		Assert.Equal(money + apdat.GetThisYearSales() - sales - upkeep - wage - contract, apdat.GetNowMoney());
		// the next start loads the new month
		p.Frame();
		main.GameMain next = new main.GameMain();
		next.Start();
		Assert.True(next.loaded_);
		Assert.Equal(1, main.AppData.GetInstance().save_.ints[2]);
	}

	// 行動 → 経営計画 (type 46): the first plan is offered from the start; chosen, it is paid and runs (the
	// menu refuses another) until the month closes, then its two customers come and the next plan is offered
	// in its place.
	[Fact]
	public void InvestPlanRunsUntilTheMonthEndsThenItsCustomersCome()
	{
		using Play p = new Play();
		p.ToShop();
		long money = p.apdat_.GetNowMoney() + 100000;
		p.apdat_.AddMoney(100000);
		Assert.Equal(1, GameForm.GetAvailableInvestAmount());
		p.OpenMenu(72, 49, 147);
		p.DecideUntil(46);
		p.Frame();
		p.Key(Play.DECIDE);
		Assert.True(GameForm.CheckInvestDoing());
		Assert.Equal(money - new data.Invest(0).cost_, p.apdat_.GetNowMoney());
		Assert.DoesNotContain(20, GameForm.GetAvailableCustomerList());
		p.apdat_.save_.ints[4] = GameForm.CLOSE_MINUTE - GameForm.MINUTE;
		for (int f = 0; f < 60 && GameForm.CheckInvestDoing(); f++)
		{
			p.Frame(f % 2 == 0 ? Play.DECIDE : 0);
		}
		Assert.False(GameForm.CheckInvestDoing());
		for (int f = 0; f < 60 && GameForm.GetAvailableCustomerAmount() < 22; f++)
		{
			p.Frame(f % 2 == 0 ? Play.DECIDE : 0);
		}
		Assert.Contains(20, GameForm.GetAvailableCustomerList());
		Assert.Contains(21, GameForm.GetAvailableCustomerList());
		Assert.Equal(1, GameForm.GetAvailableInvestAmount());
		Assert.Equal(1, GameForm.nowInvestIdOrder_[0]);
	}

	// With a later recipe on the shelf, erasing the first recipe (情報 → ﾚｼﾋﾟ → 消去) sells it for SP: the
	// later ones move up, and the shelf points at the recipe it shows under its new number.
	[Fact]
	public void ErasedRecipeRenumbersTheShelfThatShowsALaterOne()
	{
		using Play p = new Play();
		main.AppData apdat = p.apdat_;
		p.ToShop();
		data.Sweets second = new data.Sweets();
		GameForm.GetSelectRecipe(0).CopySweets(second);
		second.name_ = "ﾃｽﾄ餅";
		GameForm.AddNewRecipe(second, true);
		// 情報 → ﾚｼﾋﾟ → さくら餅 → 棚情報 → 商品変更 → ﾃｽﾄ餅 → この商品ﾚｼﾋﾟを陳列する, and its talk
		p.OpenMenu(216, 192, 200);
		p.Key(Play.DECIDE);
		p.Frame(0, 21);
		p.Frame();
		p.Frame(1 << 18);
		p.Key(Play.DECIDE);
		p.Frame(1 << 19);
		p.Key(Play.DECIDE);
		p.Key(Play.DECIDE);
		p.DecideUntil(-1);
		data.Shelf shelf = (data.Shelf)GameForm.shelf_.ElementAt(0);
		Assert.Equal(1, shelf.goods_.recipeId_);
		// 情報 → ﾚｼﾋﾟ, さくら餅 (the list's first), 消去, はい
		int sp = apdat.GetRecyclePoint();
		p.OpenMenu(216, 192, 200);
		Assert.Equal(17, p.Top().type_);
		p.Frame(0, 27);
		p.Frame();
		Assert.Contains("さくら餅を", p.Texts());
		p.Key(Play.DECIDE);
		Assert.Equal(1, GameForm.GetHaveRecipeAmount());
		Assert.Equal("ﾃｽﾄ餅", GameForm.GetSelectRecipe(0).name_);
		Assert.Equal(0, shelf.goods_.recipeId_);
		Assert.True(apdat.GetRecyclePoint() > sp);
	}
}
