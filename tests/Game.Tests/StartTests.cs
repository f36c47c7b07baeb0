using kairo.unity.ui;
using Xunit;

[Collection("RecordStore")]
public class StartTests
{
	static void Frame(main.GameMain game, int keys = 0, int soft = -1, int x = -1, int y = -1)
	{
		game.keys_ = keys;
		game.softLabel_ = soft;
		game.touchX_ = x;
		game.touchY_ = y;
		game.Update();
	}

	[Fact]
	public void TitleLeadsToTheShopAndItsMenu()
	{
		string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "start_" + System.Guid.NewGuid().ToString("N"));
		string old = System.Environment.GetEnvironmentVariable("SWEETS_SAVE_DIR");
		System.Environment.SetEnvironmentVariable("SWEETS_SAVE_DIR", dir);
		try {
			main.GameMain game = new main.GameMain();
			game.Start();
			Assert.False(game.loaded_);
			FormManager fm = FormManager.GetInstance();
			main.AppData apdat = main.AppData.GetInstance();
			// the title first, the shop after a decide (at most a few screens of it)
			Assert.IsType<form.TitleForm>(fm.GetForm(0));
			for (int i = 0; i < 40 && fm.GetForm(0) != apdat.frmGame_; i++) Frame(game, i % 2 == 0 ? 1 << 20 : 0);
			Assert.Same(apdat.frmGame_, fm.GetForm(0));
			// the server-time fetch sits over the shop at first and goes
			Frame(game);
			Assert.Equal(form.SubForm.TYPE_GET_SERVER_TIME, Assert.IsType<form.SubForm>(fm.GetTopForm()).type_);
			for (int i = 0; i < 60 && fm.GetFormsNum() > 1; i++) Frame(game);
			Assert.Equal(1, fm.GetFormsNum());
			Assert.Contains("G", fm.GetGraphics().FormatTexts());
			// the menu soft label opens the main command menu over the shop
			Frame(game, 0, form.GameForm.MENU_LABEL);
			Frame(game);
			form.SubForm menu = Assert.IsType<form.SubForm>(fm.GetTopForm());
			Assert.Equal(3, menu.type_);
			Assert.Same(apdat.frmGame_, fm.GetForm(0));
			// a tap on the bar's first button (菓子, selected at first) opens the sweets submenu
			Frame(game, 0, -1, 24, 290);
			Frame(game);
			Assert.Equal(25, Assert.IsType<form.SubForm>(fm.GetTopForm()).type_);
			Assert.Contains("創作", fm.GetGraphics().FormatTexts());
			// left closes the submenu, back closes the menu
			Frame(game, 1 << 16);
			Frame(game);
			Assert.Equal(3, Assert.IsType<form.SubForm>(fm.GetTopForm()).type_);
			Frame(game, 0, 3);
			Assert.Same(apdat.frmGame_, fm.GetTopForm());
		} finally {
			System.Environment.SetEnvironmentVariable("SWEETS_SAVE_DIR", old);
			if (System.IO.Directory.Exists(dir)) System.IO.Directory.Delete(dir, true);
		}
	}
}
