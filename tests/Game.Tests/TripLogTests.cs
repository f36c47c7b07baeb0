using data;
using form;
using kairo.unity.ui;
using Xunit;

[Collection("RecordStore")]
public class TripLogTests
{
	const int UP = 1 << 17;
	const int DOWN = 1 << 19;

	static SubForm Top(FormManager fm) { return fm.GetTopForm() as SubForm; }
	static MoveSellOccurence Occ(int i) { return (MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(i); }

	// A trip started from the plan screen's 出発 is logged as the log (SubForm.31.cs) reads it: each
	// customer's arrival (32), then its purchase (26..29: sweet, amount, hearts), then its find if any
	// (36/39/40); the result's amount of each sweet is what the purchases bought.
	[Fact]
	public void TripFromThePlanLogsEachCustomerAsArrivalPurchaseFind()
	{
		using Play p = new Play();
		FormManager fm = p.fm_;
		p.ToShop();
		// the order's three sweets as its recipe picker keeps them (the plan screen copies them in)
		GameForm.moveOkashi1_recipeId = 0;
		GameForm.moveOkashi2_recipeId = 0;
		GameForm.moveOkashi3_recipeId = 0;
		SubForm.thisPlaceId_ = 0;
		SubForm.planNow_[0] = 0;
		// menu, 行商 (two taps), its first talk, then 行商計画
		p.Frame(0, GameForm.MENU_LABEL);
		p.Frame();
		for (int i = 0; i < 2; i++)
		{
			p.Frame(0, -1, 120, 290);
			p.Frame();
		}
		p.Frame();
		for (int i = 0; i < 40 && Top(fm).type_ != 59; i++)
		{
			p.Frame(i % 2 == 0 ? Play.DECIDE : 0);
		}
		p.Frame();
		p.Frame(DOWN);
		p.Frame();
		p.Frame(Play.DECIDE);
		p.Frame();
		for (int i = 0; i < 40 && !(Top(fm).type_ == 20 && fm.GetFormsNum() == 2); i++)
		{
			p.Frame(i % 2 == 0 ? Play.DECIDE : 0);
		}
		Assert.Equal(20, Top(fm).type_);
		// UP from the first row to 出発する, then yes and through the advice
		p.Frame(UP);
		p.Frame();
		for (int i = 0; i < 40 && GameForm.allMoveSellOccurenece_.Size() == 0; i++)
		{
			p.Frame(i % 2 == 0 ? Play.DECIDE : 0);
		}
		int n = GameForm.allMoveSellOccurenece_.Size();
		Assert.Equal(30, Occ(0).kind_);
		int[] bought = new int[4];
		int customers = 0;
		for (int i = 1; i < n; i++)
		{
			MoveSellOccurence o = Occ(i);
			if (o.kind_ == 32)
			{
				customers++;
				Assert.InRange(Occ(i + 1).kind_, 26, 29);
			}
			else if (o.kind_ >= 26 && o.kind_ <= 29)
			{
				Assert.Equal(32, Occ(i - 1).kind_);
				Assert.Equal(Occ(i - 1).comeCustomerId_, o.comeCustomerId_);
				Assert.Equal(Occ(i - 1).releaseTime_, o.releaseTime_);
				Assert.InRange(o.likeSweetsPoint_, 0, 5);
				bought[o.buySweetId_] += o.buySweetsAmount_;
			}
			else
			{
				Assert.Contains(o.kind_, new[] { 36, 39, 40 });
				Assert.InRange(Occ(i - 1).kind_, 26, 29);
				Assert.Equal(32, Occ(i - 2).kind_);
				Assert.Equal(Occ(i - 2).comeCustomerId_, o.comeCustomerId_);
			}
		}
		Assert.True(customers > 0);
		Assert.True(bought[1] + bought[2] + bought[3] > 0);
		Assert.Equal(bought[1], GameForm.GetMoveSellOkashi1Amount());
		Assert.Equal(bought[2], GameForm.GetMoveSellOkashi2Amount());
		Assert.Equal(bought[3], GameForm.GetMoveSellOkashi3Amount());
	}
}
