using Xunit;

[Collection("RecordStore")]
public class SubFormTests
{
	static string[] Buttons(form.SubForm f)
	{
		return (string[])typeof(form.SubForm).GetField("selectButtons_", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
	}

	[Fact]
	public void DialogButtonsComeFromTheTabSeparatedList()
	{
		form.SubForm d = form.SubForm.MakeDialog("行商を途中であきらめて<br>すぐに帰還させます", form.SubForm.BUTTONSTR_HAI_IIE);
		Assert.Equal(1, d.type_);
		Assert.Equal(new[] { "はい", "いいえ" }, Buttons(d));
		Assert.Equal(-1, d.result_);
		Assert.Equal(new[] { "OK" }, Buttons(form.SubForm.MakeDialog("消去しました")));
		Assert.Equal(3, Buttons(form.SubForm.MakeDialog("?", "A\tB\tC", 2)).Length);
		Assert.True(form.SubForm.MakeTicketDialog("ﾁｹｯﾄが足りません").tapjoyDaialog_);
	}

	[Fact]
	public void MainMenuEntriesNameTheirSubmenus()
	{
		// the ids type 3 builds (SubForm.4.cs) and the labels DrawMenu tests for icons and badges
		form.SubForm m = new form.SubForm(3);
		int[] ids = { 7, 18, 12, 14, 6, 0 };
		string[] want = { "菓子", "行動", "行商", "店員", "情報", "ｼｽﾃﾑ" };
		for (int i = 0; i < ids.Length; i++) Assert.Equal(want[i], m.MENU_STR[ids[i]]);
		Assert.Equal("経営計画", m.MENU_STR[27]);
		Assert.Equal("ｺﾝｸｰﾙ", m.MENU_STR[13]);
		Assert.Equal("ｼｮｯﾌﾟ", m.MENU_STR[25]);
		// the main menu's soft labels: save on the left, back on the right
		Assert.Equal(7, m.configData_[3][0]);
		Assert.Equal(3, m.configData_[3][1]);
	}

	[Fact]
	public void MakingUpEffectsEndAfterTheirFrames()
	{
		form.MakingForm mf = new form.MakingForm();
		form.MakingForm.InitUpEffectAll();
		form.MakingForm.InitUpHanabiEffectAll();
		Assert.False(mf.CheckEmit());
		mf.SetUpEffect(0, 1, 60, 180);
		Assert.True(mf.CheckEmit());
		for (int i = 0; i < 21; i++) mf.UpdateUpEffectAll();
		Assert.False(mf.CheckEmit());
	}
}
