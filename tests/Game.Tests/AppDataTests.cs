using main;
using Xunit;

[Collection("RecordStore")]
public class AppDataTests
{
	[Fact]
	public void MoneyMedalsTicketsSurviveSaveAndLoad()
	{
		using Play p = new Play(false);
		AppData a = new AppData();
		Assert.False(a.LoadGame());
		a.AddMoney(12000);
		a.SubMoney(2000);
		a.AddMedal(30);
		a.AddPlatinumMedal(5);
		Assert.True(a.SubPlatinumMedal(2));
		a.AddRecyclePoint(300);
		a.save_.strs[0] = "ｽｲｰﾂ堂";
		a.save_.ints[42] = 7;
		a.SaveGame(true);

		AppData b = new AppData();
		Assert.True(b.LoadSystem());
		Assert.True(b.LoadGame());
		Assert.Equal(10000L, b.GetNowMoney());
		Assert.Equal(30, b.GetMedal());
		Assert.Equal(3, b.GetPlatinumMedal());
		Assert.Equal(300, b.GetRecyclePoint());
		Assert.Equal("ｽｲｰﾂ堂", b.save_.strs[0]);
		Assert.Equal(7, b.save_.ints[42]);
		Assert.NotEqual(-1, b.GetLastBootTime());
	}

	[Fact]
	public void SpendingMoreThanHeldIsRefused()
	{
		AppData a = new AppData();
		a.AddMedal(10);
		a.AddPlatinumMedal(1);
		// callers branch on false and show "not enough"; nothing is taken
		Assert.False(a.SubMedal(11));
		Assert.Equal(10, a.GetMedal());
		Assert.False(a.SubPlatinumMedal(2));
		Assert.Equal(1, a.GetPlatinumMedal());
		Assert.True(a.SubMedal(10));
		Assert.Equal(0, a.GetMedal());
		// sugar points never go below zero
		a.SubRecyclePoint(200);
		Assert.Equal(0, a.GetRecyclePoint());
	}
}
