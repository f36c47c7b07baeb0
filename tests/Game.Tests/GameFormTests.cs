using data;
using form;
using Xunit;

[Collection("RecordStore")]
public class GameFormTests
{
	static void Catalogue()
	{
		GameForm.materialAll_.RemoveAllElements();
		for (int i = 0; i < GameForm.MATERIAL_AMOUNT; i++) GameForm.materialAll_.AddElement(new Material(i));
	}

	[Fact]
	public void SavedStateReadsBackEqual()
	{
		Catalogue();
		GameForm.allRecipe_.RemoveAllElements();
		Sweets s = new Sweets();
		s.name_ = "ﾃｽﾄ餅";
		s.sellPrice_ = 345;
		s.AddMaterial(3);
		GameForm.AddNewRecipe(s, true);
		GameForm.AddNewRecipe(s, true, true, "友", "友の店");
		GameForm.haveItem_.RemoveAllElements();
		GameForm.AddHaveItem(ItemData.ITEM_SHELF_EXTEND, 2);
		GameForm.shop_item_stock[7] = 3;
		GameForm.AddAvailMaterial(46);
		GameForm.SetMakePointLimit(9);
		GameForm.SetMakePointNow(6);
		GameForm.flag_list[51] = true;
		GameForm.productionLv_[2] = 4;
		GameForm.AddNewMoveItem(12, 5);
		GameForm.shelf_.RemoveAllElements();
		Shelf sh = new Shelf(0, 10, 20, 1);
		sh.available_ = true;
		GameForm.GetSelectRecipe(0).CopySweets(sh.goods_);
		GameForm.shelf_.AddElement(sh);
		GameForm.friend3_name = "ﾌﾚﾝﾄﾞ";

		var os = new java.io.ByteArrayOutputStream();
		GameForm.WriteSaveData(os);

		// wipe what was written
		GameForm.allRecipe_.RemoveAllElements();
		GameForm.haveItem_.RemoveAllElements();
		GameForm.shop_item_stock[7] = 0;
		GameForm.availList_[46] = false;
		GameForm.SetMakePointLimit(1);
		GameForm.flag_list[51] = false;
		GameForm.productionLv_[2] = 0;
		GameForm.haveEquipItemAll_[12] = 0;
		GameForm.shelf_.RemoveAllElements();
		GameForm.friend3_name = "";

		GameForm.ReadSaveData(new java.io.ByteArrayInputStream(os.ToByteArray()));

		Assert.Equal(2, GameForm.GetHaveRecipeAmount());
		Sweets r = GameForm.GetSelectRecipe(0);
		Assert.Equal("ﾃｽﾄ餅", r.name_);
		Assert.Equal(345, r.sellPrice_);
		Assert.Equal(1, r.haveMaterial_.Size());
		Assert.Equal(3, ((Material)r.haveMaterial_.ElementAt(0)).id_);
		Assert.Equal(1, GameForm.GetSelectRecipe(1).recipeId_);
		Assert.Equal("友の店", GameForm.GetSelectRecipe(1).friendShopName_);
		Assert.Equal(2, GameForm.GetKindItem(ItemData.ITEM_SHELF_EXTEND));
		Assert.Equal(3, GameForm.shop_item_stock[7]);
		Assert.True(GameForm.CheckMaterialHave(46));
		Assert.Equal(9, GameForm.GetMakePointLimit());
		Assert.Equal(6, GameForm.GetMakePointNow());
		Assert.True(GameForm.flag_list[51]);
		Assert.Equal(4, GameForm.productionLv_[2]);
		Assert.Equal(5, GameForm.haveEquipItemAll_[12]);
		Assert.Equal(1, GameForm.shelf_.Size());
		Assert.True(((Shelf)GameForm.shelf_.ElementAt(0)).available_);
		Assert.Equal("ﾃｽﾄ餅", ((Shelf)GameForm.shelf_.ElementAt(0)).goods_.name_);
		Assert.Equal("ﾌﾚﾝﾄﾞ", GameForm.friend3_name);
		Assert.Equal(GameForm.MATERIAL_AMOUNT, GameForm.materialAll_.Size());
	}

	[Fact]
	public void MakePointsStayWithinLimitAndHealOverTime()
	{
		GameForm.SetMakePointLimit(5);
		GameForm.FullHealMakePoint();
		GameForm.AddMakePoint(3);
		Assert.Equal(5, GameForm.GetMakePointNow());
		GameForm.SubMakePoint(4);
		Assert.Equal(1, GameForm.GetMakePointNow());
		GameForm.SubMakePoint(9);
		Assert.Equal(0, GameForm.GetMakePointNow());
		// offline for two heal periods and a bit: two points come back
		GameForm.CheckHealMakePointTimeOffLineTime(GameForm.MAKE_POINT_HEAL_SEC * 2 + 10);
		Assert.Equal(2, GameForm.GetMakePointNow());
		GameForm.ExtendMakePointLimit(-4);
		Assert.Equal(1, GameForm.GetMakePointLimit());
		Assert.Equal(1, GameForm.GetMakePointNow());
	}

	[Fact]
	public void ErasingARecipeRenumbersTheRest()
	{
		Catalogue();
		GameForm.allRecipe_.RemoveAllElements();
		GameForm.shelf_.RemoveAllElements();
		for (int i = 0; i < 3; i++) { Sweets s = new Sweets(); s.name_ = "r" + i; GameForm.AddNewRecipe(s, true); }
		Shelf sh = new Shelf(0, 0, 0, 1);
		sh.goods_.recipeId_ = 2;
		GameForm.shelf_.AddElement(sh);
		GameForm.moveOkashi1_recipeId = 1;
		GameForm.EraseSelectRecipe(1);
		Assert.Equal(2, GameForm.GetHaveRecipeAmount());
		Assert.Equal("r2", GameForm.GetSelectRecipe(1).name_);
		Assert.Equal(1, GameForm.GetSelectRecipe(1).recipeId_);
		Assert.Equal(1, sh.goods_.recipeId_);
		Assert.Equal(-1, GameForm.moveOkashi1_recipeId);
	}
}
