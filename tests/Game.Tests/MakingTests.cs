using kairo.unity.ui;
using Xunit;

// 創作 end to end: dish, main, finish, clerk, taste test; the sweet becomes a recipe.
[Collection("RecordStore")]
public class MakingTests
{
	static void Frame(main.GameMain game, int keys = 0, int soft = -1, int x = -1, int y = -1)
	{
		game.keys_ = keys; game.softLabel_ = soft; game.touchX_ = x; game.touchY_ = y;
		game.Update();
	}

	[Fact]
	public void FinishingASweetAddsItAsARecipe()
	{
		string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "making_" + System.Guid.NewGuid().ToString("N"));
		string old = System.Environment.GetEnvironmentVariable("SWEETS_SAVE_DIR");
		System.Environment.SetEnvironmentVariable("SWEETS_SAVE_DIR", dir);
		try {
			main.GameMain game = new main.GameMain();
			game.Start();
			FormManager fm = FormManager.GetInstance();
			main.AppData apdat = main.AppData.GetInstance();
			for (int i = 0; i < 40 && fm.GetForm(0) != apdat.frmGame_; i++) Frame(game, i % 2 == 0 ? 1 << 20 : 0);
			Frame(game);
			for (int i = 0; i < 60 && fm.GetFormsNum() > 1; i++) Frame(game);
			int recipes = form.GameForm.GetHaveRecipeAmount();
			// menu, 菓子, 創作
			Frame(game, 0, form.GameForm.MENU_LABEL); Frame(game);
			Frame(game, 0, -1, 24, 290); Frame(game);
			Frame(game, 1 << 19); Frame(game, 1 << 20);
			for (int i = 0; i < 10 && fm.GetForm(0) != apdat.frmMaking_; i++) Frame(game);
			Assert.Same(apdat.frmMaking_, fm.GetForm(0));
			// decide through the dish, the talks and the main; finish once a main sits on the dish
			bool finished = false;
			for (int i = 0; i < 4000 && fm.GetForm(0) == apdat.frmMaking_; i++) {
				bool ready = fm.GetTopForm() == apdat.frmMaking_ && data.Sweets.GetInstance().haveMaterial_.Size() >= 2
					&& form.MakingForm.mainOkashiUse && !form.MakingForm.resultNow_ && !((form.MakingForm)apdat.frmMaking_).CantSelectNowIs();
				if (ready && !finished) { finished = true; Frame(game, 0, 12); continue; }
				Frame(game, i % 2 == 0 ? 1 << 20 : 0);
			}
			Assert.Same(apdat.frmGame_, fm.GetForm(0));
			Assert.Equal(recipes + 1, form.GameForm.GetHaveRecipeAmount());
			data.Sweets made = form.GameForm.GetSelectRecipe(recipes);
			Assert.True(made.haveMaterial_.Size() >= 2);
		} finally {
			System.Environment.SetEnvironmentVariable("SWEETS_SAVE_DIR", old);
			if (System.IO.Directory.Exists(dir)) System.IO.Directory.Delete(dir, true);
		}
	}
}
