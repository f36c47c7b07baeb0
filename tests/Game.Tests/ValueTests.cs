using kairo.unity.ui;
using form;
using Xunit;

// Values computed from the play: medals from the shop's customers, a sweet's stats from its combos and finishing clerk.
[Collection("RecordStore")]
public class ValueTests
{
	// Each customer who buys leaves satisfaction medals (1, or 3 for the kind it likes).
	[Fact]
	public void SatisfiedCustomersGiveMedals()
	{
		using Play p = new Play();
		main.AppData apdat = p.apdat_;
		p.ToShop();
		int medal = apdat.GetMedal(), sales = 0;
		for (int f = 0; f < 1500; f++) {
			long m = apdat.GetNowMoney();
			p.Frame();
			if (apdat.GetNowMoney() > m) sales++;
		}
		Assert.True(sales > 0);
		Assert.InRange(apdat.GetMedal() - medal, sales, sales * 3);
	}

	// 創作: cake dish, cream puff, strawberry sauce twice fills the plate; the sauce makes combos, whose medals are
	// paid, and the combos and the finishing clerk's skill raise the stats the new recipe keeps.
	[Fact]
	public void CombosAndTheFinishingClerkRaiseTheStats()
	{
		using Play p = new Play();
		FormManager fm = p.fm_;
		main.AppData apdat = p.apdat_;
		p.ToShop();
		int recipes = GameForm.GetHaveRecipeAmount(), medal = apdat.GetMedal();
		p.Frame(0, GameForm.MENU_LABEL); p.Frame();
		p.Frame(0, -1, 24, 290); p.Frame();
		p.Frame(1 << 19); p.Frame(Play.DECIDE);
		for (int i = 0; i < 10 && fm.GetForm(0) != apdat.frmMaking_; i++) p.Frame();
		// decide through the talks, the dish and the main; on the topping list switch to the sauces (RIGHT)
		for (int i = 0; i < 4000 && fm.GetForm(0) == apdat.frmMaking_; i++) {
			bool deco = MakingForm.selectCategory_ == 2 && fm.GetTopForm() == apdat.frmMaking_;
			p.Frame(i % 2 == 1 ? 0 : deco ? 1 << 18 : Play.DECIDE);
		}
		Assert.Equal(recipes + 1, GameForm.GetHaveRecipeAmount());
		data.Sweets made = GameForm.GetSelectRecipe(recipes);
		Assert.Contains(true, GameForm.discoverComboList_);
		Assert.True(apdat.GetMedal() > medal);
		Assert.True(made.appearanceBoost_ > 0 && made.tasteBoost_ > 0 && made.flavorBoost_ > 0);
		Assert.Equal(made.appearance_ + made.appearanceBoost_, made.finalAppearance_);
		Assert.Equal(made.taste_ + made.tasteBoost_, made.finalTaste_);
		Assert.Equal(made.flavor_ + made.flavorBoost_, made.finalFlavor_);
	}

	// A hall-of-fame challenge's landed boxes draw their prizes from the drop tables of its difficulty (difficulty 1:
	// blond, silver, gold boxes from tables 1, 2, 3), and the medals it won are paid once the shop runs again.
	[Fact]
	public void HallOfFamePrizesComeFromTheDropTablesAndItsMedalsArePaid()
	{
		using Play p = new Play();
		p.ToShop();
		MakingForm.SetDendouDiff(1);
		MakingForm.SetDendouType(data.Dendou.DENDOU_ID_NORMAL);
		MakingForm.dendouNowGetBoxBlond_ = 2;
		MakingForm.dendouNowGetBoxSilver_ = 1;
		MakingForm.dendouNowGetBoxGold_ = 1;
		new MakingForm().CulcNowDendouGetAllTresure();
		Assert.Equal(new[] { 0, 0, 1, 2, -1 }, MakingForm.dendouBoxKind[0..5]);
		Assert.Contains(MakingForm.dendouBoxItemId[1], data.Dendou.DROP_ITEM_TABLE_1);
		Assert.Contains(MakingForm.dendouBoxItemId[2], data.Dendou.DROP_ITEM_TABLE_2);
		Assert.Contains(MakingForm.dendouBoxItemId[3], data.Dendou.DROP_ITEM_TABLE_3);
		int medal = p.apdat_.GetMedal();
		GameForm.getDendouMedal_ = 11;
		p.Frame();
		Assert.Equal(0, GameForm.getDendouMedal_);
		Assert.InRange(p.apdat_.GetMedal() - medal, 11, 14);
	}
}
