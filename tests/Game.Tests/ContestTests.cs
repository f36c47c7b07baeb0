using kairo.unity.ui;
using form;
using Xunit;

[Collection("RecordStore")]
public class ContestTests
{
	// 行動 → ｺﾝｸｰﾙ (type 13): the first contest, here at level 3, is entered for its fee with the first
	// recipe (33 → 47, はい) in the game's morning of a real afternoon: the talk says it leaves this
	// afternoon, and the list closes without the notice of an entry already made. The shop judges it at
	// 14:00, watched at normal speed (no touch); a forced win pays its prize money, moves the contest on a
	// level and greets its new customer (type 56).
	[Fact]
	public void EnteredContestIsJudgedAndAWinPaysAndBringsACustomer()
	{
		using Play p = new Play();
		FormManager fm = p.fm_;
		main.AppData apdat = p.apdat_;
		Assert.True(GameForm.GetAvailableConcoursAmount() > 0 && GameForm.flag_list[17]);
		p.ToShop();
		GameForm.timeChangeValue_ += 3 * 3600000;
		apdat.AddMoney(100000);
		GameForm.availConcours_[0] = 3;
		// the menu, its first-time talk, the contest, the recipe list, the first recipe's window, はい
		p.OpenMenu(72, 58, 175);
		p.Frame();
		p.DecideUntil(13);
		long money = apdat.GetNowMoney();
		p.Key(Play.DECIDE);
		p.DecideUntil(33);
		p.Key(Play.DECIDE);
		p.Key(Play.DECIDE);
		p.Key(Play.DECIDE);
		p.Key(Play.DECIDE);
		Assert.Contains("いよいよ午後から", p.Top().textAry_[0]);
		string said = "";
		for (int i = 0; i < 8000 && fm.GetFormsNum() > 1; i++)
		{
			p.Frame(i % 40 == 39 ? Play.DECIDE : 0);
			said += p.Texts();
		}
		Assert.DoesNotContain("既に応募", said);
		Assert.Equal(1, fm.GetFormsNum());
		Assert.True(GameForm.flag_list[51]);
		Assert.Equal(0, GameForm.nowConcourId_);
		Assert.Equal(3, GameForm.nowConcourLv_);
		Assert.Equal(GameForm.GetSelectRecipe(0).name_, GameForm.concour_sweets.name_);
		Assert.True(apdat.GetNowMoney() < money);
		int prize = new data.Concours(0, 3).WinReward()[1];
		int reward = apdat.GetThisYearConcourReward();
		GameForm.winConcourForce_ = true;
		apdat.save_.ints[4] = 14 * GameForm.HOUR - GameForm.MINUTE;
		for (int i = 0; i < 20 && fm.GetFormsNum() == 1; i++)
		{
			p.Frame();
		}
		Assert.Equal(44, Assert.IsType<SubForm>(fm.GetTopForm()).type_);
		string greeted = null;
		for (int i = 0; i < 3000 && (fm.GetFormsNum() > 1 || greeted == null); i++)
		{
			SubForm top = fm.GetTopForm() as SubForm;
			if (top != null && top.type_ == SubForm.TYPE_NEW_CUSTOMER)
			{
				greeted = top.textAry_[0];
			}
			p.Frame(i % 2 == 0 ? Play.DECIDE : 0);
		}
		Assert.Equal(1, fm.GetFormsNum());
		Assert.Equal(reward + prize, apdat.GetThisYearConcourReward());
		// the first recipe's completeness
		Assert.True(SubForm.comPoint_A > 0 && SubForm.comPoint_B > 0 && SubForm.comPoint_C > 0);
		Assert.Equal(4, GameForm.availConcours_[0]);
		Assert.False(GameForm.flag_list[51]);
		Assert.Contains(data.Character.GetName(43), greeted);
		Assert.Contains(43, GameForm.GetAvailableCustomerList());
	}
}
