using data;
using form;
using Xunit;

// Sweets, Shelf and Dendou (first-commit data) run over the catalogue materials.
[Collection("RecordStore")]
public class DataTests
{
	static void Catalogue()
	{
		GameForm.materialAll_.RemoveAllElements();
		for (int i = 0; i < GameForm.MATERIAL_AMOUNT; i++) GameForm.materialAll_.AddElement(new Material(i));
	}

	[Fact]
	public void SweetsGainsTheParametersOfEachAddedMaterial()
	{
		new main.AppData();
		Catalogue();
		Material dish = (Material)GameForm.materialAll_.ElementAt(3);
		Material cake = (Material)GameForm.materialAll_.ElementAt(34);
		Sweets s = new Sweets();
		s.AddMaterial(3);
		s.Update();
		Assert.Equal(dish.appearance_, s.appearance_);
		Assert.Equal(dish.taste_, s.taste_);
		s.AddMaterial(34);
		s.Update();
		// each material's stats are added once, on the first Update after it is put on
		Assert.Equal(dish.appearance_ + cake.appearance_, s.appearance_);
		Assert.Equal(dish.taste_ + cake.taste_, s.taste_);
		Assert.Equal(dish.flavor_ + cake.flavor_, s.flavor_);
		s.Update();
		Assert.Equal(dish.taste_ + cake.taste_, s.taste_);
		Assert.True(cake.taste_ > 0);
	}

	[Fact]
	public void ShelfGoodsGoDownWhenSoldAndUpWhenStocked()
	{
		Shelf sh = new Shelf(0, 10, 20, 1);
		int max = sh.maxAmountsOfGoods_;
		Assert.True(max > 2);
		sh.PlusGoods(max + 5);
		Assert.Equal(max, sh.amountsOfGoods_);
		sh.SubGoods(2);
		Assert.Equal(max - 2, sh.amountsOfGoods_);
		sh.PlusGoods(1);
		Assert.Equal(max - 1, sh.amountsOfGoods_);
		sh.SubGoods(max + 1);
		Assert.Equal(0, sh.amountsOfGoods_);
	}

	[Fact]
	public void HallOfFameChallengeTimesOutAtItsEndTerm()
	{
		long end = 1_000_000;
		Dendou d = new Dendou(Dendou.DENDOU_ID_NORMAL, end, 3, 1, 2);
		Assert.False(d.CheckTimeOver(end - 60));
		Assert.False(d.CheckTimeOver(end));
		Assert.True(d.CheckTimeOver(end + 1));
		Assert.False(d.EraseMySelf(end - 60));
		Assert.True(d.EraseMySelf(end + 1));
	}

	// The hall-of-fame judge likes combos (dendouJudgeN_like): a sweet with the liked combos
	// scores over the pass line, one without them scores nothing.
	static int Saiten(params int[] ids)
	{
		Sweets s = Sweets.GetInstance();
		s.haveMaterial_.RemoveAllElements();
		foreach (int id in ids) s.AddMaterial(id);
		for (int i = 0; i < s.haveMaterial_.Size(); i++) ((Material)s.haveMaterial_.ElementAt(i)).emitEffect_ = true;
		return new game.Human().GetAllDendouSaitenPoint(true);
	}

	[Fact]
	public void HallOfFameJudgePassesASweetWithTheLikedCombos()
	{
		new main.AppData();
		Catalogue();
		MakingForm.dendouJudgeNowStage_ = 1;
		MakingForm.dendouJudge1_like = new int[] { Sweets.COMBO_SAUCE_AND_DISH, Sweets.COMBO_SWEET_SWEET, 1, Sweets.COMBO_SAME_FRUIT };
		MakingForm.SetDendouDiff(1);
		new MakingForm().CulcAndSetDendouBorder();
		int border = MakingForm.dendouNowBorder_;
		Assert.InRange(border, 1, MakingForm.DENDOU_GAUGE_MAX - 1);
		// cake dish (12), strawberry sauce on it (4), sponge (0), whipped cream on the sponge (10)
		int good = Saiten(12, 4, 0, 10);
		Assert.True(good >= border, good + " < " + border);
		// the same dish with the sponge alone makes no liked combo
		Assert.Equal(0, Saiten(12, 0));
		Assert.True(Saiten(12, 4) < border);
	}
}
