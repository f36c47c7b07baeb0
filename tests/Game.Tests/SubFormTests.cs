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
}
