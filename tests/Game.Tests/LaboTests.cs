using kairo.unity.ui;
using Xunit;

// The recipe labo with its robot board, and the lottery, reached as a player reaches them.
[Collection("RecordStore")]
public class LaboTests
{
	static form.SubForm Top(Play p) { return p.fm_.GetTopForm() as form.SubForm; }

	// main menu, 行動 (two taps), then an entry of its submenu (two taps)
	static void OpenAction(Play p, int y)
	{
		p.Frame(0, form.GameForm.MENU_LABEL); p.Frame();
		p.Frame(0, -1, 72, 290); p.Frame();
		p.Frame(0, -1, 72, 290); p.Frame();
		p.Frame(0, -1, 58, y); p.Frame();
		p.Frame(0, -1, 58, y); p.Frame();
	}

	static int Prizes(main.AppData apdat)
	{
		int n = apdat.GetMedal();
		foreach (int a in form.GameForm.haveEquipItemAll_) n += a;
		return n;
	}

	// ｼｮｯﾌﾟ's ﾊﾟﾃｨくじ: each SP spin takes 200 SP, runs until a decide stops it and pays the prize it
	// stops on; with less than 200 SP left a decide starts nothing.
	[Fact]
	public void LotteryFromTheShopSpinsForSp()
	{
		using Play p = new Play();
		main.AppData apdat = p.apdat_;
		p.ToShop();
		apdat.AddRecyclePoint(400);
		OpenAction(p, 222);
		Assert.Equal(15, Top(p).type_);
		p.Frame(0, 47); p.Frame();
		Assert.Equal(form.SubForm.TYPE_GATYA_MENU, Top(p).type_);
		// the SP lottery (selected at first) and its first-time talk
		p.Frame(Play.DECIDE); p.Frame();
		for (int i = 0; i < 200 && Top(p).type_ != form.SubForm.TYPE_GATYA; i++) p.Frame(i % 40 == 39 ? Play.DECIDE : 0);
		Assert.Equal(form.SubForm.TYPE_GATYA, Top(p).type_);
		for (int spin = 1; spin <= 2; spin++) {
			int prizes = Prizes(apdat);
			p.Frame();
			p.Frame(Play.DECIDE);
			Assert.Equal(400 - 200 * spin, apdat.GetRecyclePoint());
			Assert.False(form.SubForm.slotStop_);
			for (int i = 0; i < 70; i++) p.Frame();
			p.Frame(Play.DECIDE);
			Assert.True(form.SubForm.slotStop_);
			// the result runs; a talk or prize window over it is closed with decides 40 frames apart
			for (int i = 0; i < 1000 && !(form.SubForm.slotStartAvailbale_ && Top(p).type_ == form.SubForm.TYPE_GATYA); i++)
				p.Frame(Top(p).type_ != form.SubForm.TYPE_GATYA && i % 40 == 39 ? Play.DECIDE : 0);
			Assert.True(form.SubForm.slotStartAvailbale_);
			Assert.True(Prizes(apdat) > prizes);
		}
		p.Frame();
		p.Frame(Play.DECIDE);
		Assert.True(form.SubForm.slotStop_);
		Assert.Equal(0, apdat.GetRecyclePoint());
	}
}
