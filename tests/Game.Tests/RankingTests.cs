using kairo.unity.ui;
using Xunit;

[Collection("RecordStore")]
public class RankingTests
{
	static void Frame(main.GameMain game, int keys = 0) { game.keys_ = keys; game.softLabel_ = -1; game.touchX_ = -1; game.touchY_ = -1; game.Update(); }

	// this shop's record, uploaded by MatchForm (対戦), comes back ranked in the Netﾗﾝｷﾝｸﾞ (RankForm)
	[Fact]
	public void UploadedShopIsRanked()
	{
		string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rank_" + System.Guid.NewGuid().ToString("N"));
		string old = System.Environment.GetEnvironmentVariable("SWEETS_SAVE_DIR");
		System.Environment.SetEnvironmentVariable("SWEETS_SAVE_DIR", dir);
		try {
			main.GameMain game = new main.GameMain();
			game.Start();
			FormManager fm = FormManager.GetInstance();
			main.AppData apdat = main.AppData.GetInstance();
			for (int i = 0; i < 100 && (fm.GetForm(0) != apdat.frmGame_ || fm.GetFormsNum() > 1); i++) Frame(game, i % 2 == 0 ? 1 << 20 : 0);
			apdat.save_.strs[0] = "ﾗﾝｸ菓子店";
			apdat.save_.ints[1] = 4;
			system.form.MatchForm match = new system.form.MatchForm(0);
			match.uploadFlag_ = true;
			match.Run();
			form.RankForm rank = new form.RankForm();
			apdat.frmGame_.Push(rank);
			for (int i = 0; i < 200 && !fm.GetGraphics().FormatTexts().Contains("ﾗﾝｸ菓子店"); i++) { Frame(game); System.Threading.Thread.Sleep(5); }
			string texts = fm.GetGraphics().FormatTexts();
			Assert.Contains("1位 -- ﾗﾝｸ菓子店", texts);
			Assert.Contains("5年目", texts);
		} finally {
			System.Environment.SetEnvironmentVariable("SWEETS_SAVE_DIR", old);
			if (System.IO.Directory.Exists(dir)) System.IO.Directory.Delete(dir, true);
		}
	}
}
