using kairo.unity.ui;
using Xunit;

[Collection("RecordStore")]
public class StartTests
{
	[Fact]
	public void TitleLeadsToTheShopAndItsMenu()
	{
		using Play p = new Play();
		Assert.False(p.game_.loaded_);
		FormManager fm = p.fm_;
		main.AppData apdat = p.apdat_;
		// the title first, the shop after a decide (at most a few screens of it)
		Assert.IsType<form.TitleForm>(fm.GetForm(0));
		p.ToGame();
		Assert.Same(apdat.frmGame_, fm.GetForm(0));
		// the server-time fetch sits over the shop at first and goes
		p.Frame();
		Assert.Equal(form.SubForm.TYPE_GET_SERVER_TIME, Assert.IsType<form.SubForm>(fm.GetTopForm()).type_);
		p.ToShop();
		Assert.Equal(1, fm.GetFormsNum());
		Assert.Contains("G", fm.GetGraphics().FormatTexts());
		// the menu soft label opens the main command menu over the shop
		p.Frame(0, form.GameForm.MENU_LABEL);
		p.Frame();
		form.SubForm menu = Assert.IsType<form.SubForm>(fm.GetTopForm());
		Assert.Equal(3, menu.type_);
		Assert.Same(apdat.frmGame_, fm.GetForm(0));
		// a tap on the bar's first button (菓子, selected at first) opens the sweets submenu
		p.Frame(0, -1, 24, 290);
		p.Frame();
		form.SubForm sub = Assert.IsType<form.SubForm>(fm.GetTopForm());
		Assert.Equal(25, sub.type_);
		Assert.Equal(menu.y_, sub.y_);	// laid out against the menu row it opened from (the first)
		Assert.Contains("創作", fm.GetGraphics().FormatTexts());
		// left closes the submenu, back closes the menu
		p.Frame(1 << 16);
		p.Frame();
		Assert.Equal(3, Assert.IsType<form.SubForm>(fm.GetTopForm()).type_);
		p.Frame(0, 3);
		Assert.Same(apdat.frmGame_, fm.GetTopForm());
	}
}
