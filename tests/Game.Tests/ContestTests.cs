using kairo.unity.ui;
using form;
using Xunit;

[Collection("RecordStore")]
public class ContestTests
{
	// An entry (as type 47 confirms it) is judged by the shop at 14:00; a forced win at level 3 of the
	// first contest pays its prize money, moves the contest on a level and greets its new customer (type 56).
	[Fact]
	public void EnteredContestIsJudgedAndAWinPaysAndBringsACustomer()
	{
		using Play p = new Play();
		FormManager fm = p.fm_;
		main.AppData apdat = p.apdat_;
		Assert.True(GameForm.GetAvailableConcoursAmount() > 0 && GameForm.flag_list[17]);
		p.ToShop();
		Assert.Equal(1, fm.GetFormsNum());
		GameForm.nowConcourId_ = 0;
		GameForm.nowConcourLv_ = GameForm.availConcours_[0] = 3;
		GameForm.GetSelectRecipe(0).CopySweets(GameForm.concour_sweets);
		GameForm.flag_list[51] = true;
		int prize = new data.Concours(0, 3).WinReward()[1], reward = apdat.GetThisYearConcourReward();
		GameForm.winConcourForce_ = true;
		apdat.save_.ints[4] = 14 * GameForm.HOUR - GameForm.MINUTE;
		for (int i = 0; i < 20 && fm.GetFormsNum() == 1; i++) p.Frame();
		Assert.Equal(44, Assert.IsType<SubForm>(fm.GetTopForm()).type_);
		string greeted = null;
		for (int i = 0; i < 3000 && (fm.GetFormsNum() > 1 || greeted == null); i++) {
			SubForm top = fm.GetTopForm() as SubForm;
			if (top != null && top.type_ == 44) SubForm.concourTurbo_ = true;
			if (top != null && top.type_ == SubForm.TYPE_NEW_CUSTOMER) greeted = top.textAry_[0];
			p.Frame(i % 2 == 0 ? Play.DECIDE : 0);
		}
		Assert.Equal(1, fm.GetFormsNum());
		Assert.Equal(reward + prize, apdat.GetThisYearConcourReward());
		Assert.True(SubForm.comPoint_A > 0 && SubForm.comPoint_B > 0 && SubForm.comPoint_C > 0);	// the first recipe's completeness
		Assert.Equal(4, GameForm.availConcours_[0]);
		Assert.False(GameForm.flag_list[51]);
		Assert.Contains(data.Character.GetName(43), greeted);
		Assert.Contains(43, GameForm.GetAvailableCustomerList());
	}
}
