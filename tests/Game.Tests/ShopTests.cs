using kairo.unity.ui;
using Xunit;

[Collection("RecordStore")]
public class ShopTests
{
	// A new game's shop, left running: the oven stocks the shelf, customers buy from it, and each
	// sale takes one from the shelf and adds its price to the money.
	[Fact]
	public void CustomersBuyFromTheShelves()
	{
		using Play p = new Play();
		main.AppData apdat = p.apdat_;
		p.ToShop();
		Assert.Same(apdat.frmGame_, p.fm_.GetTopForm());
		data.Shelf shelf = (data.Shelf)form.GameForm.shelf_.ElementAt(0);
		int price = shelf.goods_.sellPrice_;
		Assert.True(price > 0);
		long money = apdat.GetNowMoney();
		int sales = 0, sold = 0;
		for (int f = 0; f < 1500; f++) {
			int before = shelf.amountsOfGoods_;
			long m = apdat.GetNowMoney();
			p.Frame();
			if (apdat.GetNowMoney() > m) {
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
	}
	// At closing time the month ends: the reserved production region becomes the current one, and the new
	// month's shelf upkeep, clerks' wages and the region's contract are booked and paid from the money.
	[Fact]
	public void MonthEndPaysTheCostsAndSwitchesTheReservedRegion()
	{
		using Play p = new Play();
		main.AppData apdat = p.apdat_;
		p.ToShop();
		int[] v = apdat.save_.ints;
		form.GameForm.SetProductionAvail(1);
		apdat.SetReserveProduction(1);
		v[4] = form.GameForm.CLOSE_MINUTE - form.GameForm.MINUTE;
		int upkeep = ((data.Shelf)form.GameForm.shelf_.ElementAt(0)).upkeepCost_, wage = 0;
		foreach (int c in form.GameForm.clerkManage_) if (c > 0) wage += (int)form.GameForm.SeekClerkFromId(c).salary_;	// the employed clerks' wages
		int contract = form.GameForm.GetProductionContract(1);
		long money = 0; int sales = 0;
		for (int f = 0; f < 20 && v[2] == 0; f++) { money = apdat.GetNowMoney(); sales = apdat.GetThisYearSales(); p.Frame(); }
		Assert.Equal(1, v[2]);
		Assert.Equal(1, v[38]);
		Assert.Equal(-1, apdat.GetReserveProduction());
		Assert.Equal(upkeep, apdat.GetThisMonthShelfCost());
		Assert.Equal(wage, apdat.GetThisMonthRunningCost());
		Assert.Equal(contract, apdat.GetThisMonthProductionContract());
		Assert.Equal(money + apdat.GetThisYearSales() - sales - upkeep - wage - contract, apdat.GetNowMoney());
	}
	// Opening a second shelf and showing a second recipe on it leaves the first shelf's recipe on sale:
	// an empty shelf holds recipe id 100 (none), which the confirm window (type 42) skips.
	[Fact]
	public void NewShelfGetsARecipeAndTheFirstStaysOnSale()
	{
		using Play p = new Play();
		p.ToShop();
		p.apdat_.AddMedal(100);
		data.Sweets second = new data.Sweets();
		form.GameForm.GetSelectRecipe(0).CopySweets(second);
		second.name_ = "ﾃｽﾄ餅";
		form.GameForm.AddNewRecipe(second, true);
		form.GameForm.selectShelf_ = 1;
		p.apdat_.frmGame_.Push(form.SubForm.MakeSelectShelfForm());
		foreach (int key in new[] { 0, Play.DECIDE, 1 << 19, Play.DECIDE, Play.DECIDE }) { p.Frame(key); p.Frame(); }
		data.Shelf shelf = (data.Shelf)form.GameForm.shelf_.ElementAt(1);
		Assert.True(shelf.available_);
		Assert.Equal("ﾃｽﾄ餅", shelf.goods_.name_);
		Assert.True(form.GameForm.GetSelectRecipe(1).sellingNow_);
		Assert.True(form.GameForm.GetSelectRecipe(0).sellingNow_);
	}
	// 経営計画: the first plan is offered from the start; chosen in type 46 it is paid and runs (the menu refuses
	// another) until the month closes, then its two customers come and the next plan is offered.
	[Fact]
	public void InvestPlanRunsUntilTheMonthEndsThenItsCustomersCome()
	{
		using Play p = new Play();
		p.ToShop();
		long money = p.apdat_.GetNowMoney() + 100000;
		p.apdat_.AddMoney(100000);
		Assert.Equal(1, form.GameForm.GetAvailableInvestAmount());
		p.apdat_.frmGame_.Push(new form.SubForm(46));
		p.Frame(); p.Frame(Play.DECIDE); p.Frame();
		Assert.True(form.GameForm.CheckInvestDoing());
		Assert.Equal(money - new data.Invest(0).cost_, p.apdat_.GetNowMoney());
		Assert.DoesNotContain(20, form.GameForm.GetAvailableCustomerList());
		p.apdat_.save_.ints[4] = form.GameForm.CLOSE_MINUTE - form.GameForm.MINUTE;
		for (int f = 0; f < 60 && form.GameForm.CheckInvestDoing(); f++) p.Frame(f % 2 == 0 ? Play.DECIDE : 0);
		Assert.False(form.GameForm.CheckInvestDoing());
		for (int f = 0; f < 60 && form.GameForm.GetAvailableCustomerAmount() < 22; f++) p.Frame(f % 2 == 0 ? Play.DECIDE : 0);
		Assert.Contains(20, form.GameForm.GetAvailableCustomerList());
		Assert.Contains(21, form.GameForm.GetAvailableCustomerList());
		Assert.Equal(2, form.GameForm.GetAvailableInvestAmount());
	}
}
