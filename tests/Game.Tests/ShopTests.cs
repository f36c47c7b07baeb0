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
		int upkeep = ((data.Shelf)form.GameForm.shelf_.ElementAt(0)).upkeepCost_, wage = (int)form.GameForm.SeekClerkFromId(1).salary_;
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
}
