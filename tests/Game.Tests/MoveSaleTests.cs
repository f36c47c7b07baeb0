using kairo.unity.ui;
using form;
using Xunit;

[Collection("RecordStore")]
public class MoveSaleTests
{
	const int DOWN = 1 << 19;

	// 行商 → 行商計画 (type 20): three recipes set in the sweets slots (the one already set is refused for
	// another slot), the place, time and plan left as offered, 出発する, はい. The trip runs until its end
	// time, its log holding each customer's arrival, purchase and find, its live log (行商 → 行商ﾛｸﾞ) showing the trip's stamina; then the shop shows its result, and
	// closing that brings the takings home and keeps the trip as the newest past log.
	[Fact]
	public void PlannedSaleRunsToItsEndAndBringsItsTakingsBack()
	{
		using Play p = new Play();
		FormManager fm = p.fm_;
		main.AppData apdat = p.apdat_;
		p.ToShop();
		// two more recipes, priced one and two above the first so that each slot's takings count
		foreach (string name in new string[] { "ﾃｽﾄ餅", "ﾃｽﾄ団子" })
		{
			data.Sweets s = new data.Sweets();
			GameForm.GetSelectRecipe(0).CopySweets(s);
			s.name_ = name;
			s.sellPrice_ += GameForm.GetHaveRecipeAmount();
			GameForm.AddNewRecipe(s, true);
		}
		// menu, 行商 and its first-time talk, 行商計画 and its talk
		p.Frame(0, GameForm.MENU_LABEL);
		p.Frame();
		p.Tap(120, 290);
		p.Tap(120, 290);
		p.Frame();
		p.DecideUntil(59);
		p.Key(DOWN);
		p.Key(Play.DECIDE);
		p.DecideUntil(20);
		// the first sweets slot: the recipe list (its talk first), the first recipe, its info window sets it
		p.Tap(151, 176);
		p.DecideUntil(SubForm.TYPE_RECIPE_MOVESALE_SET);
		p.Key(Play.DECIDE);
		p.Key(Play.DECIDE);
		p.DecideUntil(20);
		Assert.Equal(0, GameForm.moveOkashi1_recipeId);
		// the second slot: the same recipe is refused, the next one is set
		p.Tap(176, 176);
		p.Key(Play.DECIDE);
		Assert.Equal(0, p.Top().type_);
		Assert.Contains("そのお菓子は設定されています", p.Top().textAry_[0]);
		p.DecideUntil(SubForm.TYPE_RECIPE_MOVESALE_SET);
		Assert.Equal(-1, GameForm.moveOkashi2_recipeId);
		p.Key(DOWN);
		p.Key(Play.DECIDE);
		p.Key(Play.DECIDE);
		p.DecideUntil(20);
		// the third slot, the third recipe
		p.Tap(201, 176);
		p.DecideUntil(SubForm.TYPE_RECIPE_MOVESALE_SET);
		p.Key(DOWN);
		p.Key(DOWN);
		p.Key(Play.DECIDE);
		p.Key(Play.DECIDE);
		p.DecideUntil(20);
		Assert.Equal(1, GameForm.moveOkashi2_recipeId);
		Assert.Equal(2, GameForm.moveOkashi3_recipeId);
		// 出発する, はい, the advice talk
		p.Tap(120, 213);
		p.Key(Play.DECIDE);
		p.DecideUntil(-1);
		Assert.Same(apdat.frmGame_, fm.GetTopForm());
		int n = GameForm.allMoveSellOccurenece_.Size();
		Assert.True(n >= 3);
		Assert.True(GameForm.GetReleasedEvent() < n);
		data.MoveSellOccurence start = (data.MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(0);
		Assert.Equal(30, start.sellTime_);
		// the log (SubForm.MoveSaleLog.cs) reads each customer as its arrival (32), its purchase (26..29) and its find (36/39/40) if any
		for (int i = 1; i < n; i++)
		{
			int kind = ((data.MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(i)).kind_;
			int before = ((data.MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(i - 1)).kind_;
			if (kind >= 26 && kind <= 29)
			{
				Assert.Equal(32, before);
			}
			else if (kind != 32)
			{
				Assert.InRange(before, 26, 29);
			}
		}
		Assert.Equal(GameForm.moveEquipItemStaminaSum_, start.nowStamina_);	// the trip starts from the order's stamina
		long sold = GameForm.GetMoveSellOkashi1Amount() * (long)GameForm.moveSaleSweets_1.sellPrice_;
		sold += GameForm.GetMoveSellOkashi2Amount() * (long)GameForm.moveSaleSweets_2.sellPrice_;
		sold += GameForm.GetMoveSellOkashi3Amount() * (long)GameForm.moveSaleSweets_3.sellPrice_;
		Assert.True(sold > 0);
		// 10 minutes on, 行商 → 行商ﾛｸﾞ: the live log's top bar holds the trip's stamina as its customers left it; back closes it
		GameForm.timeChangeValue_ += 10 * 60 * 1000;
		int stamina = ((data.MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(GameForm.GetReleasedEvent() - 1)).nowStamina_;
		Assert.True(stamina < GameForm.moveEquipItemStaminaSum_);
		p.OpenMenu(120, 100, 175);
		Assert.Equal(65, p.Top().type_);
		Assert.Contains(fm.GetGraphics().records_, r => r.kind_ == "text" && r.text_ == "体力 " + stamina && r.y_ >= 0 && r.y_ < 35);
		p.Frame(0, main.SoftLabelStatus.B_ACTION_BACK);
		p.Frame();
		Assert.Same(apdat.frmGame_, fm.GetTopForm());
		// 31 minutes after the start the shop shows the result
		GameForm.timeChangeValue_ += 21 * 60 * 1000;
		Assert.Equal(n, GameForm.GetReleasedEvent());
		long money = apdat.GetNowMoney();
		int[] items = (int[])GameForm.haveEquipItemAll_.Clone();	// the customers' finds, kept as items
		for (int f = 1; GameForm.SeekRewardAt(f).kind_ >= 0; f++)
		{
			items[GameForm.SeekRewardAt(f).rewardItem_]++;
		}
		p.Frame();
		Assert.Equal(SubForm.TYPE_MOVE_SALES_RESULT, Assert.IsType<SubForm>(fm.GetTopForm()).type_);
		for (int i = 0; i < 600 && GameForm.allMoveSellOccurenece_.Size() > 0; i++)
		{
			p.Frame(i % 2 == 0 ? Play.DECIDE : 0);
		}
		Assert.Equal(0, GameForm.allMoveSellOccurenece_.Size());
		Assert.Equal(n + 1, GameForm.movePastLog1_.Size());	// and the return the shop added at its end time
		Assert.Equal(35, ((data.MoveSellOccurence)GameForm.movePastLog1_.LastElement()).kind_);
		Assert.Equal(money + sold, apdat.GetNowMoney());
		Assert.Equal(items, GameForm.haveEquipItemAll_);
	}

	// 行商 → ｱｲﾃﾑ合成 (type 75), decide on the first item (type 76): RIGHT past the sixth item turns to the
	// page holding it; a row tapped there, tapped again, is the item made
	[Fact]
	public void CompositionTurnsToTheChosenItemAndMakesTheRowTapped()
	{
		using Play p = new Play();
		p.ToShop();
		for (int id = 0; id < 59; id++)
		{
			GameForm.AddNewMoveItem(id, 2);
		}
		int[] list = data.MoveItem.GetCompositionEstimateList();
		p.Frame(0, GameForm.MENU_LABEL);
		p.Frame();
		p.Tap(120, 290);
		p.Tap(120, 290);
		p.Frame();
		p.DecideUntil(59);
		p.Tap(120, 224);
		p.Tap(120, 224);
		p.DecideUntil(75);
		p.Frames(5);
		p.Key(Play.DECIDE);
		Assert.Equal(SubForm.TYPE_ITEM_COMPOTISION_INFO, p.Top().type_);
		for (int i = 0; i < 7; i++)
		{
			p.Key(1 << 18);
		}
		Assert.Contains(data.MoveItem.GetCompName(list[7]), p.Texts());
		// the third row of that page (item 8)
		p.Tap(60, 158);
		p.Tap(60, 158);
		Assert.Equal(1, GameForm.haveEquipItemAll_[list[8]]);
		Assert.Equal(0, GameForm.haveEquipItemAll_[list[7]]);
	}
}
