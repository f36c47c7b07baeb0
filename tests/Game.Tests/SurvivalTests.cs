using kairo.unity.ui;
using form;
using Xunit;

[Collection("RecordStore")]
public class SurvivalTests
{
	// 行動 -> 殿堂: the list's survival entry starts the making screen in mode 2 (the clock, the score);
	// a sweet the judge likes scores, and やめる brings the player back to the shop.
	[Fact]
	public void SurvivalChallengeIsPlayedToItsScoreAndBackToTheShop()
	{
		using Play p = new Play();
		FormManager fm = p.fm_;
		main.AppData apdat = p.apdat_;
		p.ToShop();
		// menu, 行動, 殿堂 (its fifth entry); UP from the first challenge selects the last, the survival one
		p.Frame(0, GameForm.MENU_LABEL); p.Frame();
		p.Frame(0, -1, 72, 290); p.Frame();
		p.Frame(0, -1, 72, 290); p.Frame();
		for (int i = 0; i < 5; i++) { p.Frame(1 << 19); p.Frame(); }
		p.Frame(Play.DECIDE); p.Frame();
		p.Frame(1 << 17); p.Frame();
		// decide: the first challenge's talk and the make-point dialog (はい)
		for (int i = 0; i < 20 && fm.GetForm(0) != apdat.frmMaking_; i++) p.Frame(i % 2 == 0 ? Play.DECIDE : 0);
		Assert.Same(apdat.frmMaking_, fm.GetForm(0));
		Assert.Equal(2, MakingForm.GetNowMode());
		Assert.True(MakingForm.dendouNowSurvival_);
		Assert.Equal(120, MakingForm.dendouSurvivalRestTime_);
		Assert.Equal(0, MakingForm.nowSuvScore_);
		for (int i = 0; i < 300; i++) p.Frame();
		// the judge's likes are drawn at random: here it likes a sweet on a sweet alone
		MakingForm.dendouJudge1_like = new int[] { data.Sweets.COMBO_SWEET_SWEET, -1, -1, -1 };
		// ﾊﾞﾆﾗｱｲｽ, then 大ｲﾁｺﾞ (a decide shows the judge's word, a second one puts it on), served (ﾚｼﾋﾟ, はい)
		p.Frame(Play.DECIDE);
		for (int i = 0; i < 60; i++) p.Frame();
		p.Frame(1 << 19); p.Frame();
		p.Frame(Play.DECIDE);
		for (int i = 0; i < 30; i++) p.Frame();
		p.Frame(Play.DECIDE);
		for (int i = 0; i < 60; i++) p.Frame();
		p.Frame(0, 12); p.Frame();
		p.Frame(Play.DECIDE);
		for (int i = 0; i < 1500 && MakingForm.nowSuvScore_ == 0; i++) p.Frame();
		Assert.True(MakingForm.nowSuvScore_ > 0);
		for (int i = 0; i < 300; i++) p.Frame();
		// やめる, はい; the medals won ask for a ticket: いいえ, and the shop is back
		p.Frame(0, 39); p.Frame();
		p.Frame(Play.DECIDE); p.Frame();
		p.Frame(1 << 18); p.Frame();
		p.Frame(Play.DECIDE); p.Frame();
		Assert.Same(apdat.frmGame_, fm.GetForm(0));
		Assert.Equal(1, fm.GetFormsNum());
	}
}
