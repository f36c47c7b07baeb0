using kairo.unity.ui;
using Xunit;

// 創作 end to end: dish, main, finish, clerk, taste test; the sweet becomes a recipe.
[Collection("RecordStore")]
public class MakingTests
{
	[Fact]
	public void FinishingASweetAddsItAsARecipe()
	{
		using Play p = new Play();
		FormManager fm = p.fm_;
		main.AppData apdat = p.apdat_;
		p.ToShop();
		int recipes = form.GameForm.GetHaveRecipeAmount();
		// menu, 菓子, 創作
		p.Frame(0, form.GameForm.MENU_LABEL); p.Frame();
		p.Frame(0, -1, 24, 290); p.Frame();
		p.Frame(1 << 19); p.Frame(Play.DECIDE);
		for (int i = 0; i < 10 && fm.GetForm(0) != apdat.frmMaking_; i++) p.Frame();
		Assert.Same(apdat.frmMaking_, fm.GetForm(0));
		// decide through the dish, the talks and the main; finish once a main sits on the dish
		bool finished = false;
		for (int i = 0; i < 4000 && fm.GetForm(0) == apdat.frmMaking_; i++) {
			bool ready = fm.GetTopForm() == apdat.frmMaking_ && data.Sweets.GetInstance().haveMaterial_.Size() >= 2
				&& form.MakingForm.mainOkashiUse && !form.MakingForm.resultNow_ && !((form.MakingForm)apdat.frmMaking_).CantSelectNowIs();
			if (ready && !finished) { finished = true; p.Frame(0, 12); continue; }
			p.Frame(i % 2 == 0 ? Play.DECIDE : 0);
		}
		Assert.Same(apdat.frmGame_, fm.GetForm(0));
		Assert.Equal(recipes + 1, form.GameForm.GetHaveRecipeAmount());
		data.Sweets made = form.GameForm.GetSelectRecipe(recipes);
		Assert.True(made.haveMaterial_.Size() >= 2);
		Assert.True(made.finalTaste_ > made.taste_ && made.taste_ > 0);	// its stats, raised by the finishing clerk
	}
}
