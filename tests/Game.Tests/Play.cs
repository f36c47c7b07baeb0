using kairo.unity.ui;

// A game in a fresh temporary save folder (SWEETS_SAVE_DIR), fed frame by frame; Dispose puts the folder,
// the clock shift and the forced contest win back and deletes the saves.
sealed class Play : System.IDisposable
{
	public const int DECIDE = 1 << 20;
	public main.GameMain game_;
	readonly string dir_ = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "play_" + System.Guid.NewGuid().ToString("N"));
	readonly string old_ = System.Environment.GetEnvironmentVariable("SWEETS_SAVE_DIR");
	readonly int shift_ = form.GameForm.timeChangeValue_;

	public Play()
	{
		System.Environment.SetEnvironmentVariable("SWEETS_SAVE_DIR", dir_);
		form.GameForm.timeChangeValue_ = MondayNoon();
		// what a new process starts with: the main menu on its first button, no recipe-list cursor offset pending
		form.GameForm.InitAndroidMenuSelect();
		form.SubForm.recipeZureAmount = 0;
		// the shop's name, which the new game asks for at the title
		panel.MainPanel.Enter("ﾃｽﾄ菓子店");
		game_ = new main.GameMain();
		game_.Start();
	}

	// the shift that puts the game's clock at noon of the last Monday that isn't the 22nd (the tickets'
	// day): each run has the same weekly bonus, and a test's shift crosses midnight only where it means to
	static int MondayNoon()
	{
		System.DateTime day = System.DateTime.Today;
		while (day.DayOfWeek != System.DayOfWeek.Monday || day.Day == 22)
		{
			day = day.AddDays(-1);
		}
		return (int)(day.AddHours(12) - System.DateTime.Now).TotalMilliseconds;
	}

	// a new process on the same save folder: the start class again, which loads the save, and its title
	public void Restart()
	{
		game_ = new main.GameMain();
		game_.Start();
	}

	public FormManager fm_ => FormManager.GetInstance();
	public main.AppData apdat_ => main.AppData.GetInstance();

	public void Frame(int keys = 0, int soft = -1, int x = -1, int y = -1)
	{
		game_.keys_ = keys;
		game_.softLabel_ = soft;
		game_.touchX_ = x;
		game_.touchY_ = y;
		game_.Update();
	}

	public void Frames(int n)
	{
		for (int i = 0; i < n; i++)
		{
			Frame();
		}
	}

	// a key (or a tap) and the frame after it, which a tap's release and click need
	public void Key(int keys)
	{
		Frame(keys);
		Frame();
	}

	public void Tap(int x, int y)
	{
		Frame(0, -1, x, y);
		Frame();
	}

	// the main menu (soft label ﾒﾆｭｰ), a button of its bottom bar (a tap selects it, a tap on the selected
	// one opens its submenu) and an entry of that submenu (two taps)
	public void OpenMenu(int barX, int entryX, int entryY)
	{
		Frame(0, form.GameForm.MENU_LABEL);
		Frame();
		Tap(barX, 290);
		if (fm_.GetFormsNum() == 2)
		{
			Tap(barX, 290);
		}
		Tap(entryX, entryY);
		Tap(entryX, entryY);
	}

	public form.SubForm Top()
	{
		return fm_.GetTopForm() as form.SubForm;
	}

	public string Texts()
	{
		return fm_.GetGraphics().FormatTexts();
	}

	// decides 40 frames apart (a talk page types out in that time) until the top form is of the type
	// (the shop, for -1)
	public void DecideUntil(int type)
	{
		for (int i = 0; i < 8000 && !(Top() != null ? Top().type_ == type : type < 0); i++)
		{
			Frame(i % 40 == 39 ? DECIDE : 0);
		}
	}

	// decide (every other frame) through the title until the shop is form 0
	public void ToGame()
	{
		for (int i = 0; i < 40 && fm_.GetForm(0) != apdat_.frmGame_; i++)
		{
			Frame(i % 2 == 0 ? DECIDE : 0);
		}
	}

	// then let the server-time fetch (a thread) go, a few frames at least, and decide through the day's
	// login talk until the shop is the only form
	public void ToShop()
	{
		ToGame();
		for (int i = 0; i < 6000 && (i < 5 || fm_.GetFormsNum() > 1); i++)
		{
			Frame(i >= 5 && i % 2 == 1 ? DECIDE : 0);
			System.Threading.Thread.Sleep(1);
		}
	}

	// on a hall-of-fame challenge's making screen: ﾊﾞﾆﾗｱｲｽ (the first main), then 大ｲﾁｺﾞ (a decide shows
	// the judge's word, a second one puts it on), served (soft label ﾚｼﾋﾟ, はい)
	public void ServeStrawberryOnIce()
	{
		Frame(DECIDE);
		Frames(60);
		Key(1 << 19);
		Frame(DECIDE);
		Frames(30);
		Frame(DECIDE);
		Frames(60);
		Frame(0, 12);
		Frame();
		Frame(DECIDE);
	}

	public void Dispose()
	{
		form.GameForm.timeChangeValue_ = shift_;
		form.GameForm.winConcourForce_ = false;
		System.Environment.SetEnvironmentVariable("SWEETS_SAVE_DIR", old_);
		if (System.IO.Directory.Exists(dir_))
		{
			System.IO.Directory.Delete(dir_, true);
		}
	}
}
