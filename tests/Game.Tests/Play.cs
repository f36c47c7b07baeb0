using kairo.unity.ui;

// A game in a fresh temporary save folder (SWEETS_SAVE_DIR), fed frame by frame; Dispose puts the folder,
// the clock shift and the forced contest win back and deletes the saves.
sealed class Play : System.IDisposable
{
	public const int DECIDE = 1 << 20;
	public readonly main.GameMain game_;
	readonly string dir_ = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "play_" + System.Guid.NewGuid().ToString("N"));
	readonly string old_ = System.Environment.GetEnvironmentVariable("SWEETS_SAVE_DIR");
	readonly int shift_ = form.GameForm.timeChangeValue_;

	public Play(bool start = true)
	{
		System.Environment.SetEnvironmentVariable("SWEETS_SAVE_DIR", dir_);
		// what a new process starts with: the main menu on its first button, no recipe-list cursor offset pending
		form.GameForm.InitAndroidMenuSelect();
		form.SubForm.recipeZureAmount = 0;
		if (!start) return;
		game_ = new main.GameMain();
		game_.Start();
	}

	public FormManager fm_ => FormManager.GetInstance();
	public main.AppData apdat_ => main.AppData.GetInstance();

	public void Frame(int keys = 0, int soft = -1, int x = -1, int y = -1)
	{
		game_.keys_ = keys; game_.softLabel_ = soft; game_.touchX_ = x; game_.touchY_ = y;
		game_.Update();
	}

	// decide (every other frame) through the title until the shop is form 0
	public void ToGame()
	{
		for (int i = 0; i < 40 && fm_.GetForm(0) != apdat_.frmGame_; i++) Frame(i % 2 == 0 ? DECIDE : 0);
	}

	// then let the server-time fetch (a thread) go, a few frames at least, and decide through the day's
	// login talk until the shop is the only form
	public void ToShop()
	{
		ToGame();
		for (int i = 0; i < 600 && (i < 5 || fm_.GetFormsNum() > 1); i++)
		{
			Frame(i >= 5 && i % 2 == 1 ? DECIDE : 0);
			System.Threading.Thread.Sleep(1);
		}
	}

	public void Dispose()
	{
		form.GameForm.timeChangeValue_ = shift_;
		form.GameForm.winConcourForce_ = false;
		System.Environment.SetEnvironmentVariable("SWEETS_SAVE_DIR", old_);
		if (System.IO.Directory.Exists(dir_)) System.IO.Directory.Delete(dir_, true);
	}
}
