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
		string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "shop_" + System.Guid.NewGuid().ToString("N"));
		string old = System.Environment.GetEnvironmentVariable("SWEETS_SAVE_DIR");
		System.Environment.SetEnvironmentVariable("SWEETS_SAVE_DIR", dir);
		try {
			main.GameMain game = new main.GameMain();
			game.Start();
			FormManager fm = FormManager.GetInstance();
			main.AppData apdat = main.AppData.GetInstance();
			for (int i = 0; i < 40 && fm.GetForm(0) != apdat.frmGame_; i++) { game.keys_ = i % 2 == 0 ? 1 << 20 : 0; game.Update(); }
			game.keys_ = 0;
			for (int i = 0; i < 60 && fm.GetFormsNum() > 1; i++) game.Update();
			Assert.Same(apdat.frmGame_, fm.GetTopForm());
			data.Shelf shelf = (data.Shelf)form.GameForm.shelf_.ElementAt(0);
			int price = shelf.goods_.sellPrice_;
			Assert.True(price > 0);
			long money = apdat.GetNowMoney();
			int sales = 0, sold = 0;
			for (int f = 0; f < 1500; f++) {
				int before = shelf.amountsOfGoods_;
				long m = apdat.GetNowMoney();
				game.Update();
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
		} finally {
			System.Environment.SetEnvironmentVariable("SWEETS_SAVE_DIR", old);
			if (System.IO.Directory.Exists(dir)) System.IO.Directory.Delete(dir, true);
		}
	}
}
