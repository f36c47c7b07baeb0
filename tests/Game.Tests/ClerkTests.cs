using form;
using Xunit;

[Collection("RecordStore")]
public class ClerkTests
{
	const int UP = 1 << 17;
	const int DOWN = 1 << 19;

	// 店員 → 店員管理 (type 14): 募集する shows a candidate with its wage and contract fee; 雇用する, はい
	// hires the candidate for the fee, who joins the list of clerks with the wage.
	[Fact]
	public void CandidateIsHiredForItsContractFee()
	{
		using Play p = new Play();
		main.AppData apdat = p.apdat_;
		p.ToShop();
		apdat.AddMoney(100000);
		p.OpenMenu(168, 145, 250);
		p.DecideUntil(14);
		int hired = GameForm.GetEmployeeClerkAmount();
		// 募集する (below the clerks), its talk, the candidate
		p.Key(DOWN);
		p.Key(DOWN);
		Assert.Contains("新しい店員を探す", p.Texts());
		p.Key(Play.DECIDE);
		p.DecideUntil(14);
		Assert.Contains("で雇用する", p.Texts());
		// 雇用する, はい: the fee is paid, the new clerk's word, and the list holds the clerk with the wage
		p.DecideUntil(1);
		long money = apdat.GetNowMoney();
		p.DecideUntil(0);
		Assert.Equal(hired + 1, GameForm.GetEmployeeClerkAmount());
		game.Human clerk = GameForm.SeekClerkFromId(GameForm.clerkManage_[hired]);
		Assert.Equal(money - clerk.contract_, apdat.GetNowMoney());
		p.DecideUntil(14);
		Assert.Contains(clerk.name_, p.Texts());
		Assert.Contains(clerk.salary_.ToString("N0", System.Globalization.CultureInfo.InvariantCulture) + "円", p.Texts());
	}

	// 店員 → 店員教育 (type 52): UP on the first course goes round to the last one, which is paid in medals
	// once; the decide that closes its result balloon starts no course again, and the list waits for the
	// next choice.
	[Fact]
	public void EducationCourseIsChargedOnce()
	{
		using Play p = new Play();
		main.AppData apdat = p.apdat_;
		p.ToShop();
		apdat.AddMedal(50);
		p.OpenMenu(168, 145, 197);
		p.DecideUntil(52);
		SubForm list = p.Top();
		p.Key(UP);
		int cost = list.GetEducateMedal(4);
		p.Key(Play.DECIDE);
		Assert.Equal(50 - cost, apdat.GetMedal());
		p.Frames(200);
		Assert.True(list.educateDrawFukidashi_ > 0);
		p.Key(Play.DECIDE);
		p.Frames(60);
		Assert.Equal(0, list.educateDrawFukidashi_);
		Assert.Equal(0, list.educateNow_);
		Assert.Equal(50 - cost, apdat.GetMedal());
	}

	// 店員 → 店員管理, the first clerk (a kitchen clerk) → 担当変更 (type 21): a tap on ﾎｰﾙ makes the clerk a hall clerk
	[Fact]
	public void RoleIsChangedByATapOnItsRow()
	{
		using Play p = new Play();
		p.ToShop();
		p.OpenMenu(168, 145, 250);
		p.DecideUntil(14);
		game.Human clerk = GameForm.SeekClerkFromId(GameForm.clerkManage_[0]);
		Assert.Equal(1, clerk.role_);
		p.Frames(5);
		p.Key(Play.DECIDE);
		p.Key(DOWN);
		p.Key(Play.DECIDE);
		Assert.Equal(21, p.Top().type_);
		p.Tap(60, 110);
		Assert.Equal(2, clerk.role_);
	}
}
