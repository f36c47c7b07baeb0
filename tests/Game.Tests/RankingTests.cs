using Xunit;

[Collection("RecordStore")]
public class RankingTests
{
	// this shop's record, uploaded by MatchForm (対戦), comes back ranked in the Netﾗﾝｷﾝｸﾞ (RankForm)
	[Fact]
	public void UploadedShopIsRanked()
	{
		using Play p = new Play();
		main.AppData apdat = p.apdat_;
		p.ToShop();
		apdat.save_.strs[0] = "ﾗﾝｸ菓子店";
		apdat.save_.ints[1] = 4;
		system.form.MatchForm match = new system.form.MatchForm(0);
		match.uploadFlag_ = true;
		match.Run();
		form.RankForm rank = new form.RankForm();
		apdat.frmGame_.Push(rank);
		for (int i = 0; i < 200 && !p.fm_.GetGraphics().FormatTexts().Contains("ﾗﾝｸ菓子店"); i++) { p.Frame(); System.Threading.Thread.Sleep(5); }
		string texts = p.fm_.GetGraphics().FormatTexts();
		Assert.Contains("1位 -- ﾗﾝｸ菓子店", texts);
		Assert.Contains("5年目", texts);
	}
}
