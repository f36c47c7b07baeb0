using kairo.unity.ui;
using form;
using Xunit;

// 創作 end to end: dish, main, toppings, clerk, taste test; the sweet becomes a recipe.
[Collection("RecordStore")]
public class MakingTests
{
	// Decides through the talks, the dish (a cake dish) and the main (a cream puff); on the topping list
	// RIGHT switches to the sauces, and strawberry sauce twice fills the plate. The sauce makes combos,
	// whose medals are paid; the combos and the finishing clerk's skill raise the stats the new recipe keeps.
	[Fact]
	public void FinishingASweetAddsItAsARecipe()
	{
		using Play p = new Play();
		FormManager fm = p.fm_;
		main.AppData apdat = p.apdat_;
		p.ToShop();
		int recipes = GameForm.GetHaveRecipeAmount();
		int medal = apdat.GetMedal();
		p.OpenMenu(24, 25, 200);
		for (int i = 0; i < 10 && fm.GetForm(0) != apdat.frmMaking_; i++)
		{
			p.Frame();
		}
		Assert.Same(apdat.frmMaking_, fm.GetForm(0));
		for (int i = 0; i < 4000 && fm.GetForm(0) == apdat.frmMaking_; i++)
		{
			bool deco = MakingForm.selectCategory_ == MakingForm.CATEGORY_DECO && fm.GetTopForm() == apdat.frmMaking_;
			p.Frame(i % 2 == 1 ? 0 : deco ? 1 << 18 : Play.DECIDE);
		}
		Assert.Same(apdat.frmGame_, fm.GetForm(0));
		Assert.Equal(recipes + 1, GameForm.GetHaveRecipeAmount());
		data.Sweets made = GameForm.GetSelectRecipe(recipes);
		Assert.True(made.haveMaterial_.Size() >= 3);
		Assert.Contains(true, GameForm.discoverComboList_);
		Assert.True(apdat.GetMedal() > medal);
		Assert.True(made.taste_ > 0);
		Assert.True(made.appearanceBoost_ > 0 && made.tasteBoost_ > 0 && made.flavorBoost_ > 0);
		Assert.Equal(made.appearance_ + made.appearanceBoost_, made.finalAppearance_);
		Assert.Equal(made.taste_ + made.tasteBoost_, made.finalTaste_);
		Assert.Equal(made.flavor_ + made.flavorBoost_, made.finalFlavor_);
	}
}
