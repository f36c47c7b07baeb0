using kairo.unity.ui;
using Xunit;

// The recipe labo with its robot board, and the lottery, reached as a player reaches them.
[Collection("RecordStore")]
public class LaboTests
{
	static int Prizes(main.AppData apdat)
	{
		int n = apdat.GetMedal();
		foreach (int a in form.GameForm.haveEquipItemAll_)
		{
			n += a;
		}
		return n;
	}

	// a spinning slot stopped by a decide; the result runs, and a talk or prize window over it is closed
	// with decides 40 frames apart, until the slot can start again
	static void Stop(Play p)
	{
		p.Frames(70);
		p.Frame(Play.DECIDE);
		Assert.True(form.SubForm.slotStop_);
		for (int i = 0; i < 1000 && !(form.SubForm.slotStartAvailbale_ && p.Top().type_ == form.SubForm.TYPE_GATYA); i++)
		{
			p.Frame(p.Top().type_ != form.SubForm.TYPE_GATYA && i % 40 == 39 ? Play.DECIDE : 0);
		}
		Assert.True(form.SubForm.slotStartAvailbale_);
	}

	// ｼｮｯﾌﾟ's ﾊﾟﾃｨくじ: each SP spin takes 200 SP, runs until a decide stops it and pays the prize it
	// stops on; with less than 200 SP left a decide starts nothing.
	[Fact]
	public void LotteryFromTheShopSpinsForSp()
	{
		using Play p = new Play();
		main.AppData apdat = p.apdat_;
		p.ToShop();
		apdat.AddRecyclePoint(400);
		p.OpenMenu(72, 58, 222);
		Assert.Equal(15, p.Top().type_);
		p.Frame(0, 47);
		p.Frame();
		Assert.Equal(form.SubForm.TYPE_GATYA_MENU, p.Top().type_);
		// the SP lottery (selected at first) and its first-time talk
		p.Key(Play.DECIDE);
		p.DecideUntil(form.SubForm.TYPE_GATYA);
		Assert.Equal(form.SubForm.TYPE_GATYA, p.Top().type_);
		for (int spin = 1; spin <= 2; spin++)
		{
			int prizes = Prizes(apdat);
			p.Frame();
			p.Frame(Play.DECIDE);
			Assert.Equal(400 - 200 * spin, apdat.GetRecyclePoint());
			Assert.False(form.SubForm.slotStop_);
			Stop(p);
			Assert.True(Prizes(apdat) > prizes);
		}
		p.Frame();
		p.Frame(Play.DECIDE);
		Assert.True(form.SubForm.slotStop_);
		Assert.Equal(0, apdat.GetRecyclePoint());
	}

	// the items of this id that are had
	static int Count(int item)
	{
		int n = 0;
		for (int i = 0; i < form.GameForm.haveItem_.Size(); i++)
		{
			n += ((data.ItemData)form.GameForm.haveItem_.ElementAt(i)).id_ == item ? 1 : 0;
		}
		return n;
	}

	// the rank-1 interiors of the lottery's list that are owned
	static int OwnedInteriors()
	{
		int n = 0;
		foreach (int[] part in data.GatyaItem.itemInteriorList_1)
		{
			n += data.GatyaItem.CheckHaveInterior(part[0], part[1]) ? 1 : 0;
		}
		return n;
	}

	// The レアパティくじ (the lottery menu's upper panel), its first spin free and the next ones for
	// premium tickets, stopped on a prize put on every reel: ﾃﾞｶﾌﾟﾘﾝ's set gives the one pudding its name
	// says, and a rank-1 interior gives one of the unowned interiors of that list, kind and part together.
	[Fact]
	public void RareLotteryGivesThePrizeItNames()
	{
		using Play p = new Play();
		main.AppData apdat = p.apdat_;
		p.ToShop();
		apdat.AddPlatinumMedal(main.AppData.TicketRate(3) * 2);
		p.OpenMenu(72, 58, 222);
		p.Frame(0, 47);
		p.Frame();
		p.Tap(120, 100);
		p.DecideUntil(form.SubForm.TYPE_GATYA);
		foreach (int prize in new int[] { 10, 49, 49 })
		{
			int puddings = Count(50);
			int interiors = OwnedInteriors();
			p.Frame();
			p.Frame(Play.DECIDE);
			Assert.False(form.SubForm.slotStop_);
			form.SubForm.slotItem1_[3] = form.SubForm.slotItem2_[3] = form.SubForm.slotItem3_[3] = prize;
			form.SubForm.slotItem4_[3] = form.SubForm.slotItem5_[3] = prize;
			Stop(p);
			Assert.Equal(prize == 10 ? puddings + 1 : puddings, Count(50));
			Assert.Equal(prize == 49 ? interiors + 1 : interiors, OwnedInteriors());
		}
		Assert.Equal(0, apdat.GetPlatinumMedal());
	}

	// A second recipe (not on a shelf), 20 days of login: 行動 -> ﾚｼﾋﾟﾗﾎﾞ, its talks, the recipe, its
	// info, course 0 (30 rare metal, 1 make point). With no make point left, the course first asks for a
	// heal: はい with one premium ticket fills them. Then はい to the course once; back in the shop the
	// robot runs.
	static void AcceptCourse(Play p)
	{
		p.ToShop();
		p.apdat_.SetTotalLoginAmount(20);
		data.Sweets second = new data.Sweets();
		form.GameForm.GetSelectRecipe(0).CopySweets(second);
		second.name_ = "ﾃｽﾄ餅";
		second.sellingNow_ = false;
		form.GameForm.AddNewRecipe(second, true);
		p.OpenMenu(72, 58, 247);
		p.DecideUntil(form.SubForm.TYPE_RECIPE_LABO);
		p.Frame(1 << 19);
		p.Key(Play.DECIDE);
		Assert.Equal(100, p.Top().type_);
		p.Key(Play.DECIDE);
		Assert.Equal(form.SubForm.TYPE_SELECT_KYOUKA_COURSE, p.Top().type_);
		p.Tap(120, 230);
		form.GameForm.SubMakePoint(form.GameForm.GetMakePointNow());
		p.apdat_.AddPlatinumMedal(main.AppData.TicketRate(1));
		p.Key(Play.DECIDE);
		Assert.Equal(1, p.Top().type_);
		p.Key(Play.DECIDE);
		p.DecideUntil(form.SubForm.TYPE_SELECT_KYOUKA_COURSE);
		Assert.Equal(5, form.GameForm.GetMakePointNow());
		p.Frame();
		p.Key(Play.DECIDE);
		Assert.Equal(1, p.Top().type_);
		p.Key(Play.DECIDE);
		p.DecideUntil(-1);
		Assert.Equal(0, p.apdat_.GetPlatinumMedal());
		Assert.True(form.GameForm.sugorokuNow_);
		Assert.Equal(30, form.GameForm.tiyokoPointNorma_);
		Assert.Equal(4, form.GameForm.GetMakePointNow());
	}

	// The robot mines with each sweet sold; at the month's end it asks for a make point, which is paid;
	// at 30 rare metal the recipe is strengthened with the course's point, put by a tap on the taste row's
	// right arrow (its left arrow takes it off again).
	[Fact]
	public void LaboCourseRunsOnSalesAndStrengthensTheRecipe()
	{
		using Play p = new Play();
		AcceptCourse(p);
		int[] v = p.apdat_.save_.ints;
		for (int i = 0; i < 1200 && form.GameForm.tiyokoPoint_ < 5; i++)
		{
			p.Frame(p.fm_.GetFormsNum() > 1 && i % 40 == 39 ? Play.DECIDE : 0);
		}
		Assert.True(form.GameForm.tiyokoPoint_ >= 5);
		v[4] = form.GameForm.CLOSE_MINUTE - form.GameForm.MINUTE;
		p.DecideUntil(1);
		p.Frame();
		p.Key(Play.DECIDE);
		Assert.Equal(3, form.GameForm.GetMakePointNow());
		Assert.True(form.GameForm.sugorokuNow_);
		p.DecideUntil(form.SubForm.TYPE_KYOUKA_RECIPE);
		Assert.False(form.GameForm.sugorokuNow_);
		p.Tap(210, 165);
		Assert.Equal(1, form.SubForm.recipeKyoukaGaugeTaste_);
		p.Tap(130, 165);
		Assert.Equal(0, form.SubForm.recipeKyoukaGaugeTaste_);
		p.Tap(210, 165);
		p.Frame(0, 40);
		p.Frame();
		p.Key(Play.DECIDE);
		Assert.Equal(form.SubForm.TYPE_LABO_EVENT_OK, p.Top().type_);
		data.Sweets recipe = form.GameForm.GetSelectRecipe(1);
		Assert.Equal(1, recipe.GetKyoukaAmount());
		Assert.Equal(0, recipe.kyoukaAmountVolume_);
		Assert.Equal(1, recipe.kyoukaAmountTaste_);
	}

	// Refused, the robot explodes (type 102) and the recipe in the labo is gone.
	[Fact]
	public void LaboEnergyRefusedLosesTheRecipe()
	{
		using Play p = new Play();
		AcceptCourse(p);
		p.apdat_.save_.ints[4] = form.GameForm.CLOSE_MINUTE - form.GameForm.MINUTE;
		p.DecideUntil(1);
		p.Frame(1 << 18);
		p.Key(Play.DECIDE);
		Assert.Equal(form.SubForm.TYPE_LABO_EVENT_NG, p.Top().type_);
		Assert.False(form.GameForm.sugorokuNow_);
		Assert.Equal(1, form.GameForm.GetHaveRecipeAmount());
		Assert.Equal(4, form.GameForm.GetMakePointNow());
	}
}
