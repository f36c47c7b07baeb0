using kairo.unity.ui;
using form;
using Xunit;

// 創作 end to end: dish, main, toppings, clerk, taste test; the sweet becomes a recipe.
[Collection("RecordStore")]
public class MakingTests
{
	// From the shop, menu → 菓子 → 創作; decides through the talks, the dish (a cake dish) and the main (a
	// cream puff); on the topping list RIGHT switches to the sauces, and strawberry sauce is put on until the
	// sweet holds the materials or the making ends (a full plate goes on by itself).
	static void Make(Play p, int materials)
	{
		FormManager fm = p.fm_;
		main.AppData apdat = p.apdat_;
		p.OpenMenu(24, 25, 200);
		for (int i = 0; i < 10 && fm.GetForm(0) != apdat.frmMaking_; i++)
		{
			p.Frame();
		}
		Assert.Same(apdat.frmMaking_, fm.GetForm(0));
		for (int i = 0; i < 4000 && fm.GetForm(0) == apdat.frmMaking_ && data.Sweets.GetInstance().haveMaterial_.Size() < materials; i++)
		{
			bool deco = MakingForm.selectCategory_ == MakingForm.CATEGORY_DECO && fm.GetTopForm() == apdat.frmMaking_;
			p.Frame(i % 2 == 1 ? 0 : deco ? 1 << 18 : Play.DECIDE);
		}
	}

	// decides through the clerk and the taste test until the shop is back
	static void FinishMaking(Play p)
	{
		for (int i = 0; i < 4000 && p.fm_.GetForm(0) == p.apdat_.frmMaking_; i++)
		{
			p.Frame(i % 2 == 1 ? 0 : Play.DECIDE);
		}
		Assert.Same(p.apdat_.frmGame_, p.fm_.GetForm(0));
	}

	// Strawberry sauce twice fills the plate. The sauce makes combos, whose medals are paid; the combos and
	// the finishing clerk's skill raise the stats the new recipe keeps.
	[Fact]
	public void FinishingASweetAddsItAsARecipe()
	{
		using Play p = new Play();
		main.AppData apdat = p.apdat_;
		p.ToShop();
		int recipes = GameForm.GetHaveRecipeAmount();
		int medal = apdat.GetMedal();
		Make(p, 99);
		FinishMaking(p);
		Assert.Equal(recipes + 1, GameForm.GetHaveRecipeAmount());
		data.Sweets made = GameForm.GetSelectRecipe(recipes);
		Assert.True(made.haveMaterial_.Size() >= 3);
		Assert.Contains(true, GameForm.discoverComboList_);
		Assert.Equal(medal + System.Linq.Enumerable.Count(made.haveCombo_, c => c != 0), apdat.GetMedal());
		Assert.True(made.taste_ > 0);
		Assert.True(made.appearanceBoost_ > 0 && made.tasteBoost_ > 0 && made.flavorBoost_ > 0);
		Assert.Equal(made.appearance_ + made.appearanceBoost_, made.finalAppearance_);
		Assert.Equal(made.taste_ + made.tasteBoost_, made.finalTaste_);
		Assert.Equal(made.flavor_ + made.flavorBoost_, made.finalFlavor_);
	}

	// A game saved (情報 → ｾｰﾌﾞ) and started again keeps an item's price and a shelf's month sales past
	// 16 and 8 bits, and makes a sweet as a new one does: the loaded ingredients are named and the plate
	// takes toppings. Ended with 完成 (soft label ﾚｼﾋﾟ, はい) after one sauce, the sweet's combo medals
	// are paid as well; its exp takes the region to level 2, whose popup names the skill learned in its
	// brackets and tells what it does below.
	[Fact]
	public void ReloadedGameMakesASweetEndedWithKansei()
	{
		using Play p = new Play();
		p.ToShop();
		GameForm.AddHaveItem(data.ItemData.ITEM_HIGH_TRANING);
		((data.Shelf)GameForm.shelf_.ElementAt(0)).salesMonthAmount_ = 200;
		p.Frame(0, 8);
		p.Frame();
		p.Frame(0, 7);
		p.DecideUntil(-1);
		p.Restart();
		Assert.True(p.game_.loaded_);
		Assert.Equal(800000, ((data.ItemData)GameForm.haveItem_.LastElement()).price_);
		Assert.Equal(200, ((data.Shelf)GameForm.shelf_.ElementAt(0)).salesMonthAmount_);
		p.ToShop();
		main.AppData apdat = p.apdat_;
		int recipes = GameForm.GetHaveRecipeAmount();
		int medal = apdat.GetMedal();
		int region = GameForm.GetAvailProductAmountList()[apdat.save_.ints[38]];
		int need = GameForm.GetProductionNeedExp(region) - 1;
		GameForm.productionNeedExpVolume_[region] = GameForm.productionNeedExpTaste_[region] = GameForm.productionNeedExpFlavor_[region] = need;
		Make(p, 3);
		Assert.Equal(3, data.Sweets.GetInstance().haveMaterial_.Size());
		p.Frames(60);
		p.Frame(0, 12);
		p.Frame();
		string popup = string.Empty;
		for (int i = 0; i < 4000 && p.fm_.GetForm(0) == apdat.frmMaking_; i++)
		{
			p.Frame(i % 2 == 1 ? 0 : Play.DECIDE);
			popup += p.Top() != null && p.Top().type_ == 96 ? p.Texts() : string.Empty;
		}
		Assert.Same(apdat.frmGame_, p.fm_.GetForm(0));
		int bracket = popup.IndexOf("」を習得");
		Assert.InRange(popup.IndexOf(GameForm.GetProductionSkill_A(region)), 0, bracket);
		Assert.True(popup.IndexOf(GameForm.GetProductionSkill_A_String(region)) > bracket);
		Assert.Equal(recipes + 1, GameForm.GetHaveRecipeAmount());
		data.Sweets made = GameForm.GetSelectRecipe(recipes);
		Assert.Equal(3, made.haveMaterial_.Size());
		Assert.Equal(data.Material.GetName(((data.Material)made.haveMaterial_.ElementAt(2)).id_), ((data.Material)made.haveMaterial_.ElementAt(2)).name_);
		int combos = System.Linq.Enumerable.Count(made.haveCombo_, c => c != 0);
		Assert.True(combos > 0);
		Assert.Equal(medal + combos, apdat.GetMedal());
	}
}
