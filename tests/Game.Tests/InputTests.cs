using kairo.unity.ui;
using Xunit;

// Harmless input on the first commit's screens: nothing throws and no screen is left behind.
[Collection("RecordStore")]
public class InputTests
{
	const int DOWN = 1 << 19;
	const int RIGHT = 1 << 18;

	static int TypeOf(FormManager fm, int i)
	{
		return ((form.SubForm)fm.GetForm(i)).type_;
	}

	// A submenu just opened has nothing chosen (select_ -1): decide and right confirm nothing; once down
	// has picked an entry (食材情報), decide opens it and the menus close.
	[Fact]
	public void SubmenuJustOpenedConfirmsNothingUntilAnEntryIsChosen()
	{
		using Play p = new Play();
		FormManager fm = p.fm_;
		p.ToShop();
		p.Frame(0, form.GameForm.MENU_LABEL);
		p.Frame();
		p.Tap(24, 290);
		Assert.Equal(25, TypeOf(fm, 2));
		p.Key(Play.DECIDE);
		p.Key(RIGHT);
		Assert.Equal(3, fm.GetFormsNum());
		Assert.Equal(25, TypeOf(fm, 2));
		p.Key(DOWN);
		p.Key(DOWN);
		p.Key(Play.DECIDE);
		Assert.Equal(2, fm.GetFormsNum());
		Assert.Equal(27, TypeOf(fm, 1));
	}

	// 情報 -> ﾚｼﾋﾟ -> a recipe -> its shelf (soft label 21) -> 商品変更 -> another recipe -> この商品ﾚｼﾋﾟを陳列する:
	// the closing loop takes off every screen between the shop and the talk it leaves.
	[Fact]
	public void PuttingARecipeOnAShelfLeavesTheShopAndTheTalk()
	{
		using Play p = new Play();
		FormManager fm = p.fm_;
		p.ToShop();
		data.Sweets second = new data.Sweets();
		form.GameForm.GetSelectRecipe(0).CopySweets(second);
		second.name_ = "ﾃｽﾄ餅";
		form.GameForm.AddNewRecipe(second, true);
		p.Frame(0, form.GameForm.MENU_LABEL);
		p.Frame();
		p.Frame(0, -1, 216, 290);
		p.Tap(216, 290);
		p.Frame(DOWN);
		p.Key(Play.DECIDE);
		p.Key(Play.DECIDE);
		p.Frame(0, 21);
		p.Frame();
		Assert.Equal(31, TypeOf(fm, fm.GetFormsNum() - 1));
		p.Frame(RIGHT);
		p.Key(Play.DECIDE);
		p.Frame(DOWN);
		p.Key(Play.DECIDE);
		Assert.Equal(42, TypeOf(fm, fm.GetFormsNum() - 1));
		p.Key(Play.DECIDE);
		Assert.Equal(2, fm.GetFormsNum());
		Assert.Same(p.apdat_.frmGame_, fm.GetForm(0));
		Assert.Equal(0, TypeOf(fm, 1));
		Assert.Equal("ﾃｽﾄ餅", ((data.Shelf)form.GameForm.shelf_.ElementAt(form.GameForm.selectShelf_)).goods_.name_);
	}
}
