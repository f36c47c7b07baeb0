using kairo.unity.ui;
using form;
using Xunit;

[Collection("RecordStore")]
public class MoveSaleTests
{
	// A travelling sale started as the plan screen starts it runs until its end time; then the shop
	// shows its result, and closing that brings the takings home and keeps the trip as the newest past log.
	[Fact]
	public void PlannedSaleRunsToItsEndAndBringsItsTakingsBack()
	{
		using Play p = new Play();
		FormManager fm = p.fm_;
		main.AppData apdat = p.apdat_;
		p.ToShop();
		Assert.Equal(1, fm.GetFormsNum());
		// three sweets, a place and 30 minutes, started as SubForm type 20 starts it
		data.Sweets[] goods = { GameForm.moveSaleSweets_1, GameForm.moveSaleSweets_2, GameForm.moveSaleSweets_3 };
		for (int i = 0; i < 3; i++) { ((data.Sweets)GameForm.allRecipe_.ElementAt(0)).CopySweets(goods[i]); goods[i].sellPrice_ = 100 + i; }
		SubForm.thisPlaceId_ = 0;
		SubForm.thisPlanTime_ = 30;
		SubForm.planNow_[0] = 0;
		GameForm.moveEquipItemStaminaSum_ = GameForm.GetNowDefaultHp() + 100;	// the order's total stamina (base HP and items), set by the order form
		GameForm.SetMoveSalesEndTime(apdat.GetAppliTime() + SubForm.GetAllPlanTimeHour() * 60 + SubForm.GetAllPlanTimeMinute());
		GameForm.InitAllMovaSalesParam();
		GameForm.CulcMoveSaleAll();
		GameForm.CulcMoveSaleAllCustomerId();
		((data.MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(0)).sellTime_ = SubForm.thisPlanTime_;
		int n = GameForm.allMoveSellOccurenece_.Size();
		Assert.True(n >= 3);
		Assert.Equal(GameForm.GetNowDefaultHp() + 100, ((data.MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(0)).nowStamina_);	// the trip starts from the order's stamina
		Assert.True(GameForm.GetReleasedEvent() < n);
		long sold = GameForm.GetMoveSellOkashi1Amount() * 100L + GameForm.GetMoveSellOkashi2Amount() * 101L + GameForm.GetMoveSellOkashi3Amount() * 102L;
		Assert.True(sold > 0);
		// before its end the shop runs on; 31 minutes later it shows the result
		for (int i = 0; i < 5; i++) p.Frame();
		Assert.Equal(1, fm.GetFormsNum());
		GameForm.timeChangeValue_ += 31 * 60 * 1000;
		Assert.Equal(n, GameForm.GetReleasedEvent());
		long money = apdat.GetNowMoney();
		int[] items = (int[])GameForm.haveEquipItemAll_.Clone();	// the customers' finds, kept as items
		for (int f = 1; GameForm.SeekRewardAt(f).kind_ >= 0; f++) items[GameForm.SeekRewardAt(f).rewardItem_]++;
		p.Frame();
		Assert.Equal(SubForm.TYPE_MOVE_SALES_RESULT, Assert.IsType<SubForm>(fm.GetTopForm()).type_);
		for (int i = 0; i < 600 && GameForm.allMoveSellOccurenece_.Size() > 0; i++) p.Frame(i % 2 == 0 ? Play.DECIDE : 0);
		Assert.Equal(0, GameForm.allMoveSellOccurenece_.Size());
		Assert.Equal(n + 1, GameForm.movePastLog1_.Size());	// and the return the shop added at its end time
		Assert.Equal(35, ((data.MoveSellOccurence)GameForm.movePastLog1_.LastElement()).kind_);
		Assert.Equal(money + sold, apdat.GetNowMoney());
		Assert.Equal(items, GameForm.haveEquipItemAll_);
	}
}
