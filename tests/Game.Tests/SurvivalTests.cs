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
		// menu, 行動, 殿堂; UP from the first challenge selects the last, the survival one
		p.OpenMenu(72, 61, 247);
		p.Key(1 << 17);
		// decide: the first challenge's talk and the make-point dialog (はい)
		for (int i = 0; i < 20 && fm.GetForm(0) != apdat.frmMaking_; i++)
		{
			p.Frame(i % 2 == 0 ? Play.DECIDE : 0);
		}
		Assert.Same(apdat.frmMaking_, fm.GetForm(0));
		Assert.Equal(2, MakingForm.GetNowMode());
		Assert.True(MakingForm.dendouNowSurvival_);
		Assert.Equal(120, MakingForm.dendouSurvivalRestTime_);
		Assert.Equal(0, MakingForm.nowSuvScore_);
		p.Frames(300);
		// the judge's likes are drawn at random: here it likes a sweet on a sweet alone
		MakingForm.dendouJudge1_like = new int[] { data.Sweets.COMBO_SWEET_SWEET, -1, -1, -1 };
		p.ServeStrawberryOnIce();
		for (int i = 0; i < 1500 && MakingForm.nowSuvScore_ == 0; i++)
		{
			p.Frame();
		}
		Assert.True(MakingForm.nowSuvScore_ > 0);
		p.Frames(300);
		// やめる, はい; the medals won ask for a ticket: いいえ, and the shop is back
		p.Frame(0, 39);
		p.Frame();
		p.Key(Play.DECIDE);
		p.Key(1 << 18);
		p.Key(Play.DECIDE);
		Assert.Same(apdat.frmGame_, fm.GetForm(0));
		Assert.Equal(1, fm.GetFormsNum());
	}
}
