using form;
using Xunit;

// 行動 → 殿堂 (type 74): the challenges on offer, each with its time left, and a challenge played.
[Collection("RecordStore")]
public class HallOfFameTests
{
	// The first challenge of the list is started; its first judge's likes are drawn at random, here it
	// likes a sweet on a sweet alone: 大ｲﾁｺﾞ on ﾊﾞﾆﾗｱｲｽ fills the gauge and lands medals and prize boxes.
	// やめる with a premium ticket keeps them: the prize window lists what the boxes held, its 了解
	// keeps the prizes as items, and the shop pays the medals.
	[Fact]
	public void ChallengeQuitWithATicketKeepsItsPrizes()
	{
		using Play p = new Play();
		main.AppData apdat = p.apdat_;
		p.ToShop();
		p.OpenMenu(72, 61, 247);
		Assert.Equal(74, p.Top().type_);
		// the challenge's talk and the make-point dialog (はい)
		for (int i = 0; i < 20 && p.fm_.GetForm(0) != apdat.frmMaking_; i++)
		{
			p.Frame(i % 2 == 0 ? Play.DECIDE : 0);
		}
		Assert.Equal(1, MakingForm.GetNowMode());
		p.Frames(300);
		MakingForm.dendouJudge1_like = new int[] { data.Sweets.COMBO_SWEET_SWEET, -1, -1, -1 };
		p.ServeStrawberryOnIce();
		for (int i = 0; i < 3000 && MakingForm.dendouJudgeNowStage_ == 1; i++)
		{
			p.Frame();
		}
		Assert.Equal(2, MakingForm.dendouJudgeNowStage_);
		int medals = MakingForm.dendouNowGetMedal_;
		int boxes = MakingForm.dendouNowGetBoxBlond_ + MakingForm.dendouNowGetBoxSilver_ + MakingForm.dendouNowGetBoxGold_;
		Assert.True(medals > 0);
		Assert.True(boxes > 0);
		// やめる, はい, and はい to the ticket
		apdat.AddPlatinumMedal(main.AppData.TicketRate(1));
		p.Frame(0, 39);
		p.Key(Play.DECIDE);
		p.Key(Play.DECIDE);
		Assert.Equal(SubForm.TYPE_GET_DENDOU_TRESURE_RESULT, p.Top().type_);
		Assert.Equal(0, apdat.GetPlatinumMedal());
		// what the boxes held, drawn from the drop tables (a box may hold the challenge's feature item instead)
		int[][] tables =
		{
			data.Dendou.DROP_ITEM_TABLE_1, data.Dendou.DROP_ITEM_TABLE_2, data.Dendou.DROP_ITEM_TABLE_3, data.Dendou.DROP_ITEM_TABLE_4,
			data.Dendou.DROP_ITEM_TABLE_5, data.Dendou.DROP_ITEM_TABLE_6, data.Dendou.DROP_ITEM_TABLE_7, data.Dendou.DROP_ITEM_TABLE_8
		};
		int[] items = (int[])GameForm.haveEquipItemAll_.Clone();
		int medal = apdat.GetMedal();
		int[] prizes = (int[])SubForm.nowGetDendouItem.Clone();
		Assert.Equal(-1, prizes[boxes]);
		for (int i = 0; i < boxes; i++)
		{
			int prize = prizes[i];
			if (prize < 200)
			{
				Assert.Contains(tables, t => System.Array.IndexOf(t, prize) >= 0);
				Assert.Contains(data.MoveItem.GetName(prize), p.Texts());
			}
		}
		// 了解: the prizes are kept, and back in the shop the medals are paid
		p.Key(Play.DECIDE);
		p.DecideUntil(-1);
		p.Frame();
		Assert.Same(apdat.frmGame_, p.fm_.GetForm(0));
		for (int i = 0; i < boxes; i++)
		{
			int prize = prizes[i];
			if (prize < 200)
			{
				Assert.True(GameForm.haveEquipItemAll_[prize] > items[prize]);
			}
		}
		Assert.True(apdat.GetMedal() >= medal + medals);
	}

	// A challenge on the list is offered for a day: a day later the open list shows it timed out, and
	// once the shop has run again the list holds new challenges, a day long.
	[Fact]
	public void ChallengeTimesOutInTheList()
	{
		using Play p = new Play();
		p.ToShop();
		p.OpenMenu(72, 61, 247);
		Assert.Equal(74, p.Top().type_);
		Assert.Matches("あと 2[34]時間", p.Texts());
		GameForm.timeChangeValue_ += 86400000 + 60000;
		p.Frame();
		Assert.Contains("残り時間 : 時間切れ", p.Texts());
		// back; the shop's new day (its login talk) drops the timed-out challenges and tops the list up
		p.Frame(0, 3);
		p.DecideUntil(-1);
		p.OpenMenu(72, 61, 247);
		Assert.Equal(74, p.Top().type_);
		Assert.Matches("あと 2[34]時間", p.Texts());
	}
}
