using Xunit;

[Collection("RecordStore")]
public class RankingTests
{
	// this shop's record, uploaded when ｼｽﾃﾑ → 対戦 opens the friends' shops (MatchForm 0), comes back ranked
	// in the Netﾗﾝｷﾝｸﾞ (RankForm; the menu's entry shows the trial build's notice, so the test opens it)
	[Fact]
	public void UploadedShopIsRanked()
	{
		using Play p = new Play();
		main.AppData apdat = p.apdat_;
		p.ToShop();
		apdat.save_.strs[0] = "ﾗﾝｸ菓子店";
		apdat.save_.ints[1] = 4;
		// 対戦 (its first-time talk), the left panel
		p.OpenMenu(264, 13, 100);
		p.DecideUntil(form.SubForm.TYPE_SELECT_OSUSUME_MENU);
		p.Tap(60, 130);
		p.Tap(60, 130);
		system.form.MatchForm match = Assert.IsType<system.form.MatchForm>(p.fm_.GetTopForm());
		for (int i = 0; i < 5000 && match.uploadFlag_; i++)
		{
			p.Frame();
			System.Threading.Thread.Sleep(2);
		}
		Assert.False(match.uploadFlag_);
		form.RankForm rank = new form.RankForm();
		apdat.frmGame_.Push(rank);
		for (int i = 0; i < 2000 && !p.Texts().Contains("ﾗﾝｸ菓子店"); i++)
		{
			p.Frame();
			System.Threading.Thread.Sleep(5);
		}
		string texts = p.Texts();
		Assert.Contains("1位 -- ﾗﾝｸ菓子店", texts);
		Assert.Contains("5年目", texts);
	}
}
