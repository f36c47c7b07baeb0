/*
 * A partial Material class that holds one material's state (seven colour counts, level, base
 * calorie, growth rates, a used flag, an animation frame and an effect list) and a set of lookup
 * tables keyed by an integer material id. Each lookup is a switch that returns a default for ids
 * it does not list: 0 for price, calorie, cream, cost, size and make point, -1 for coupon and
 * genre, false for availability. GetOkashiCaloryLimit mixes the instance fields calory_ and lv_
 * with a per-id bonus, and GetOkashiDendouAvailable runs its table, an ownership check and the
 * dummy filter in a fixed order. The tables are not cross-checked, so an id added to one switch
 * has to be added to each of the others by hand.
 */
using kairo.unity;
using kairo.unity.ui;

namespace data
{
public partial class Material
{


	//材料ID
	public const int MATERIAL_SWEETS_SPONGE_CAKE_BIG = 13;
	/// <summary>
	/// Of these constants, only the two sponge cake ids and the hugashi id are referenced here,
	/// inside CheckDammyData. Several others share values with literal case labels; for example, 46
	/// in GetOkashiPrice is the same number as MATERIAL_SWEETS_3DAN_HOLE. Changing a constant
	/// therefore does not change those switches.
	/// </summary>
	public const int MATERIAL_DECO_STRAWBERRY_THREE = 16;
	public const int MATERIAL_SWEETS_SPONGE_CAKE_MIDDLE = 22;
	public const int MATERIAL_SWEETS_HUGASHI = 25;
	public const int MATERIAL_SWEETS_3DAN_HOLE = 46;
	public const int MATERIAL_SWEETS_NOER = 47;
	public const int MATERIAL_SWEETS_M_TOWER = 48;
	public const int MATERIAL_SWEETS_TARTE = 49;
	public const int MATERIAL_SWEETS_GRANITE = 50;
	public const int MATERIAL_SWEETS_JUMBO_PAFE = 51;
	public const int MATERIAL_DECO_MELON = 57;
	/// <summary>
	/// 130 appears in none of the switches below and is not in CheckDammyData's list, so every
	/// lookup returns its default for it: price 0, genre -1, coupon -1, availability false unless
	/// the ownership check says it is held.
	/// </summary>
	public const int MATERIAL_DAMMY_19 = 130;

	//スキル用フラグ
	public bool used_; //使用したか

	/// <summary>
	/// The seven colour counts are read together only by CheckNothingColor, which treats a count of
	/// zero or below as empty.
	/// </summary>
	public int colorR_;
	public int colorG_;
	public int colorB_;
	public int colorY_;
	public int colorP_;
	public int colorK_;
	public int colorW_;

	/// <summary>
	/// Each level adds 15 to the result of GetOkashiCaloryLimit, after the per-id bonus.
	/// </summary>
	public int lv_; //レベル
	/// <summary>
	/// This is the base that GetOkashiCaloryLimit builds on. The static GetOkashiCalory does not
	/// read it, so the caller must set it before asking for a limit.
	/// </summary>
	public int calory_;

	//成長率
	public int appearanceGrowthRate_; //見栄えの成長率
	/// <summary>
	/// The three growth rates are written together by InputGrowthRate; nothing in this file reads
	/// them back.
	/// </summary>
	public int tasteGrowthRate_; //味の成長率
	public int flavorGrowthRate_; //香りの成長率

	//アニメフレーム
	public int frame_;

	/// <summary>
	/// CheckEndEffect calls Size on this vector and casts each element to Effect. It must therefore
	/// be non-null and hold only Effect objects before that call.
	/// </summary>
	public java.util.Vector effect_;//効果

	//お菓子の値段取得
	public int GetOkashiPrice(int id)
	{
		// An unlisted id falls through with 0. That is the same value the ten ids 3, 12, 15, 19,
		// 55, 74, 77, 89, 90 and 91 are given explicitly, so a caller cannot tell an unknown id
		// from a free one. Those ten are the same ids that the cost, size and make-point tables
		// list and that GetGenre puts in genre 4. The dummy ids from CheckDammyData have no case
		// here and also yield 0. Example: GetOkashiPrice(46) returns 3000.
		int price = 0;
		switch(id)
		{
		case 92:
			price = 30;
			break;
		case 9:
			price = 30;
			break;
		case 16:
			price = 40;
			break;
		case 8:
			price = 20;
			break;
		case 11:
			price = 40;
			break;
		case 10:
			price = 20;
			break;
		case 56:
			price = 10;
			break;
		case 88:
			price = 30;
			break;
		case 78:
			price = 10;
			break;
		case 84:
			price = 50;
			break;
		case 14:
			price = 50;
			break;
		case 64:
			price = 150;
			break;
		case 65:
			price = 90;
			break;
		case 38:
			price = 20;
			break;
		case 61:
			price = 50;
			break;
		case 57:
			price = 200;
			break;
		case 63:
			price = 60;
			break;
		case 79:
			price = 100;
			break;
		case 24:
			price = 400;
			break;
		case 27:
			price = 300;
			break;
		case 36:
			price = 500;
			break;
		case 60:
			price = 110;
			break;
		case 62:
			price = 90;
			break;
		case 80:
			price = 120;
			break;
		case 81:
			price = 300;
			break;
		case 87:
			price = 250;
			break;
		case 37:
			price = 600;
			break;
		case 85:
			price = 450;
			break;
		case 86:
			price = 20;
			break;
		case 58:
			price = 800;
			break;
		case 59:
			price = 750;
			break;
		case 82:
			price = 500;
			break;
		case 66:
			price = 1200;
			break;
		case 67:
			price = 1500;
			break;
		case 73:
			price = 990;
			break;
		case 75:
			price = 2500;
			break;
		case 4:
			price = 60;
			break;
		case 7:
			price = 60;
			break;
		case 17:
			price = 50;
			break;
		case 23:
			price = 80;
			break;
		case 33:
			price = 120;
			break;
		case 68:
			price = 150;
			break;
		case 70:
			price = 100;
			break;
		case 31:
			price = 300;
			break;
		case 32:
			price = 100;
			break;
		case 72:
			price = 200;
			break;
		case 76:
			price = 90;
			break;
		case 83:
			price = 150;
			break;
		case 3:
			price = 0;
			break;
		case 19:
			price = 0;
			break;
		case 12:
			price = 0;
			break;
		case 15:
			price = 0;
			break;
		case 90:
			price = 0;
			break;
		case 91:
			price = 0;
			break;
		case 55:
			price = 0;
			break;
		case 74:
			price = 0;
			break;
		case 77:
			price = 0;
			break;
		case 89:
			price = 0;
			break;
		case 30:
			price = 400;
			break;
		case 41:
			price = 500;
			break;
		case 43:
			price = 600;
			break;
		case 42:
			price = 2000;
			break;
		case 6:
			price = 400;
			break;
		case 40:
			price = 450;
			break;
		case 21:
			price = 1500;
			break;
		case 45:
			price = 2500;
			break;
		case 34:
			price = 500;
			break;
		case 52:
			price = 600;
			break;
		case 44:
			price = 1200;
			break;
		case 46:
			price = 3000;
			break;
		case 29:
			price = 400;
			break;
		case 53:
			price = 700;
			break;
		case 35:
			price = 1000;
			break;
		case 47:
			price = 4000;
			break;
		case 5:
			price = 400;
			break;
		case 54:
			price = 600;
			break;
		case 49:
			price = 800;
			break;
		case 48:
			price = 3500;
			break;
		case 1:
			price = 300;
			break;
		case 2:
			price = 350;
			break;
		case 50:
			price = 700;
			break;
		case 51:
			price = 3000;
			break;
		case 39:
			price = 5000;
			break;
		case 0:
			price = 300;
			break;
		case 95:
			price = 150;
			break;
		case 104:
			price = 30;
			break;
		case 94:
			price = 20;
			break;
		case 97:
			price = 30;
			break;
		case 99:
			price = 50;
			break;
		case 103:
			price = 50;
			break;
		case 101:
			price = 60;
			break;
		case 102:
			price = 100;
			break;
		case 98:
			price = 80;
			break;
		case 93:
			price = 900;
			break;
		case 100:
			price = 500;
			break;
		case 105:
			price = 1100;
			break;
		case 96:
			price = 3500;
			break;
		case 107:
			price = 60;
			break;
		case 109:
			price = 250;
			break;
		case 111:
			price = 80;
			break;
		case 106:
			price = 10;
			break;
		case 108:
			price = 120;
			break;
		case 112:
			price = 100;
			break;
		case 113:
			price = 200;
			break;
		case 110:
			price = 650;
			break;
		}

		// No instance field is read, so the result depends only on id.
		return price;
	}

	//成長率をセットする
	public void InputGrowthRate( int app_growth, int tas_growth, int fla_growth )
	{
		// The arguments are positional and all ints, so passing them out of order silently swaps
		// appearance, taste and flavour rates.
		appearanceGrowthRate_ = app_growth;
		tasteGrowthRate_ = tas_growth;
		flavorGrowthRate_ = fla_growth;
	}

	//色を丸に変換して描画(テスト用)
	public void DrawImageColorSample(Graphics g, int x, int y)
	{
	}

	//料理の値段を取得
	public static int GetDishPrice(int id)
	{
		int price = 0;

		return price;
	}

	//お菓子のカロリーを取得(スキル補正なし)
	public static int GetOkashiCalory(int id)
	{
		// This static table gives the base calorie with no skill or level adjustment. Unlisted ids
		// and the explicit zero ids, including 31 and the ten genre-4 ids, all return 0. Example:
		// id 48 gives 1200, the largest value in the table.
		int calory = 0;
		switch(id)
		{
		case 92:
			calory = 50;
			break;
		case 9:
			calory = 20;
			break;
		case 16:
			calory = 20;
			break;
		case 8:
			calory = 10;
			break;
		case 11:
			calory = 80;
			break;
		case 10:
			calory = 100;
			break;
		case 56:
			calory = 10;
			break;
		case 88:
			calory = 10;
			break;
		case 78:
			calory = 10;
			break;
		case 84:
			calory = 80;
			break;
		case 14:
			calory = 100;
			break;
		case 64:
			calory = 20;
			break;
		case 65:
			calory = 120;
			break;
		case 38:
			calory = 10;
			break;
		case 61:
			calory = 20;
			break;
		case 57:
			calory = 30;
			break;
		case 63:
			calory = 60;
			break;
		case 79:
			calory = 90;
			break;
		case 24:
			calory = 130;
			break;
		case 27:
			calory = 200;
			break;
		case 36:
			calory = 100;
			break;
		case 60:
			calory = 20;
			break;
		case 62:
			calory = 50;
			break;
		case 80:
			calory = 150;
			break;
		case 81:
			calory = 50;
			break;
		case 87:
			calory = 30;
			break;
		case 37:
			calory = 300;
			break;
		case 85:
			calory = 100;
			break;
		case 86:
			calory = 80;
			break;
		case 58:
			calory = 400;
			break;
		case 59:
			calory = 350;
			break;
		case 82:
			calory = 100;
			break;
		case 66:
			calory = 300;
			break;
		case 67:
			calory = 300;
			break;
		case 73:
			calory = 250;
			break;
		case 75:
			calory = 500;
			break;
		case 4:
			calory = 50;
			break;
		case 7:
			calory = 80;
			break;
		case 17:
			calory = 100;
			break;
		case 23:
			calory = 80;
			break;
		case 33:
			calory = 10;
			break;
		case 68:
			calory = 10;
			break;
		case 70:
			calory = 110;
			break;
		case 31:
			calory = 0;
			break;
		case 32:
			calory = 20;
			break;
		case 72:
			calory = 120;
			break;
		case 76:
			calory = 150;
			break;
		case 83:
			calory = 50;
			break;
		case 3:
			calory = 0;
			break;
		case 19:
			calory = 0;
			break;
		case 12:
			calory = 0;
			break;
		case 15:
			calory = 0;
			break;
		case 90:
			calory = 0;
			break;
		case 91:
			calory = 0;
			break;
		case 55:
			calory = 0;
			break;
		case 74:
			calory = 0;
			break;
		case 77:
			calory = 0;
			break;
		case 89:
			calory = 0;
			break;
		case 30:
			calory = 300;
			break;
		case 41:
			calory = 400;
			break;
		case 43:
			calory = 500;
			break;
		case 42:
			calory = 800;
			break;
		case 6:
			calory = 400;
			break;
		case 40:
			calory = 450;
			break;
		case 21:
			calory = 900;
			break;
		case 45:
			calory = 1000;
			break;
		case 34:
			calory = 350;
			break;
		case 52:
			calory = 500;
			break;
		case 44:
			calory = 600;
			break;
		case 46:
			calory = 900;
			break;
		case 29:
			calory = 400;
			break;
		case 53:
			calory = 500;
			break;
		case 35:
			calory = 800;
			break;
		case 47:
			calory = 950;
			break;
		case 5:
			calory = 350;
			break;
		case 54:
			calory = 450;
			break;
		case 49:
			calory = 500;
			break;
		case 48:
			calory = 1200;
			break;
		case 1:
			calory = 300;
			break;
		case 2:
			calory = 350;
			break;
		case 50:
			calory = 400;
			break;
		case 51:
			calory = 1000;
			break;
		case 39:
			calory = 500;
			break;
		case 0:
			calory = 200;
			break;
		case 95:
			calory = 150;
			break;
		case 104:
			calory = 30;
			break;
		case 94:
			calory = 10;
			break;
		case 97:
			calory = 70;
			break;
		case 99:
			calory = 20;
			break;
		case 103:
			calory = 50;
			break;
		case 101:
			calory = 100;
			break;
		case 102:
			calory = 130;
			break;
		case 98:
			calory = 80;
			break;
		case 93:
			calory = 170;
			break;
		case 100:
			calory = 60;
			break;
		case 105:
			calory = 250;
			break;
		case 96:
			calory = 160;
			break;
		case 107:
			calory = 60;
			break;
		case 109:
			calory = 60;
			break;
		case 111:
			calory = 30;
			break;
		case 106:
			calory = 5;
			break;
		case 108:
			calory = 50;
			break;
		case 112:
			calory = 40;
			break;
		case 113:
			calory = 80;
			break;
		case 110:
			calory = 220;
			break;
		}

		return calory;
	}

	//カロリー上限を取得(有効なスキルおよびレベル計算込み)
	public int GetOkashiCaloryLimit(int id)
	{
		// The limit starts from the instance field calory_, not from GetOkashiCalory(id), so it
		// reflects whatever base was stored on this object.
		int calory = calory_;


		// Each listed id adds this rate times its own multiplier, from 3 to 9. The 26 listed ids
		// are exactly the genre-3 ids from GetGenre that CheckDammyData does not reject. Any other
		// id gets no bonus.
		int heavy_rate = 150;

		// Example: with calory_ = 400, lv_ = 2 and id 45, the total is 400 + 150*9 + 2*15 = 1780.
		// With id 92 and the same fields, it is 400 + 30 = 430.
		switch(id)
		{
		case 30:
			calory += heavy_rate*3;
			break;
		case 41:
			calory += heavy_rate*4;
			break;
		case 43:
			calory += heavy_rate*4;
			break;
		case 42:
			calory += heavy_rate*7;
			break;
		case 6:
			calory += heavy_rate*3;
			break;
		case 40:
			calory += heavy_rate*4;
			break;
		case 21:
			calory += heavy_rate*6;
			break;
		case 45:
			calory += heavy_rate*9;
			break;
		case 34:
			calory += heavy_rate*3;
			break;
		case 52:
			calory += heavy_rate*4;
			break;
		case 44:
			calory += heavy_rate*6;
			break;
		case 46:
			calory += heavy_rate*6;
			break;
		case 29:
			calory += heavy_rate*3;
			break;
		case 53:
			calory += heavy_rate*4;
			break;
		case 35:
			calory += heavy_rate*6;
			break;
		case 47:
			calory += heavy_rate*7;
			break;
		case 5:
			calory += heavy_rate*3;
			break;
		case 54:
			calory += heavy_rate*3;
			break;
		case 49:
			calory += heavy_rate*5;
			break;
		case 48:
			calory += heavy_rate*8;
			break;
		case 1:
			calory += heavy_rate*4;
			break;
		case 2:
			calory += heavy_rate*3;
			break;
		case 50:
			calory += heavy_rate*3;
			break;
		case 51:
			calory += heavy_rate*7;
			break;
		case 39:
			calory += heavy_rate*9;
			break;
		case 0:
			calory += heavy_rate*3;
			break;
		}

		// The level bonus is added for every id, including those with no switch case.
		calory += lv_ * 15;
		return calory;
	}

	//お菓子のクリーム取得
	public int GetOkashiCream(int id)
	{
		// Cream counts run from 0 to 3, and unlisted ids give 0. Only 42 and 46 reach 3, and 17,
		// 37, 51 and 98 give 2. Like GetOkashiPrice, this is an instance method that reads no
		// instance state.
		int cream = 0;
		switch(id)
		{
		case 92:
			cream = 0;
			break;
		case 9:
			cream = 0;
			break;
		case 16:
			cream = 0;
			break;
		case 8:
			cream = 0;
			break;
		case 11:
			cream = 0;
			break;
		case 10:
			cream = 1;
			break;
		case 56:
			cream = 0;
			break;
		case 88:
			cream = 0;
			break;
		case 78:
			cream = 0;
			break;
		case 84:
			cream = 0;
			break;
		case 14:
			cream = 0;
			break;
		case 64:
			cream = 0;
			break;
		case 65:
			cream = 1;
			break;
		case 38:
			cream = 0;
			break;
		case 61:
			cream = 0;
			break;
		case 57:
			cream = 0;
			break;
		case 63:
			cream = 0;
			break;
		case 79:
			cream = 1;
			break;
		case 24:
			cream = 0;
			break;
		case 27:
			cream = 0;
			break;
		case 36:
			cream = 0;
			break;
		case 60:
			cream = 0;
			break;
		case 62:
			cream = 0;
			break;
		case 80:
			cream = 1;
			break;
		case 81:
			cream = 0;
			break;
		case 87:
			cream = 0;
			break;
		case 37:
			cream = 2;
			break;
		case 85:
			cream = 0;
			break;
		case 86:
			cream = 0;
			break;
		case 58:
			cream = 0;
			break;
		case 59:
			cream = 0;
			break;
		case 82:
			cream = 0;
			break;
		case 66:
			cream = 0;
			break;
		case 67:
			cream = 0;
			break;
		case 73:
			cream = 0;
			break;
		case 75:
			cream = 0;
			break;
		case 4:
			cream = 0;
			break;
		case 7:
			cream = 0;
			break;
		case 17:
			cream = 2;
			break;
		case 23:
			cream = 0;
			break;
		case 33:
			cream = 0;
			break;
		case 68:
			cream = 0;
			break;
		case 70:
			cream = 1;
			break;
		case 31:
			cream = 0;
			break;
		case 32:
			cream = 0;
			break;
		case 72:
			cream = 0;
			break;
		case 76:
			cream = 0;
			break;
		case 83:
			cream = 0;
			break;
		case 3:
			cream = 0;
			break;
		case 19:
			cream = 0;
			break;
		case 12:
			cream = 0;
			break;
		case 15:
			cream = 0;
			break;
		case 90:
			cream = 0;
			break;
		case 91:
			cream = 0;
			break;
		case 55:
			cream = 0;
			break;
		case 74:
			cream = 0;
			break;
		case 77:
			cream = 0;
			break;
		case 89:
			cream = 0;
			break;
		case 30:
			cream = 1;
			break;
		case 41:
			cream = 1;
			break;
		case 43:
			cream = 1;
			break;
		case 42:
			cream = 3;
			break;
		case 6:
			cream = 0;
			break;
		case 40:
			cream = 0;
			break;
		case 21:
			cream = 0;
			break;
		case 45:
			cream = 0;
			break;
		case 34:
			cream = 1;
			break;
		case 52:
			cream = 1;
			break;
		case 44:
			cream = 1;
			break;
		case 46:
			cream = 3;
			break;
		case 29:
			cream = 0;
			break;
		case 53:
			cream = 1;
			break;
		case 35:
			cream = 0;
			break;
		case 47:
			cream = 1;
			break;
		case 5:
			cream = 1;
			break;
		case 54:
			cream = 0;
			break;
		case 49:
			cream = 0;
			break;
		case 48:
			cream = 0;
			break;
		case 1:
			cream = 1;
			break;
		case 2:
			cream = 0;
			break;
		case 50:
			cream = 1;
			break;
		case 51:
			cream = 2;
			break;
		case 39:
			cream = 0;
			break;
		case 0:
			cream = 0;
			break;
		case 95:
			cream = 0;
			break;
		case 104:
			cream = 0;
			break;
		case 94:
			cream = 0;
			break;
		case 97:
			cream = 1;
			break;
		case 99:
			cream = 0;
			break;
		case 103:
			cream = 0;
			break;
		case 101:
			cream = 0;
			break;
		case 102:
			cream = 0;
			break;
		case 98:
			cream = 2;
			break;
		case 93:
			cream = 0;
			break;
		case 100:
			cream = 0;
			break;
		case 105:
			cream = 1;
			break;
		case 96:
			cream = 0;
			break;
		case 107:
			cream = 0;
			break;
		case 109:
			cream = 0;
			break;
		case 111:
			cream = 0;
			break;
		case 106:
			cream = 0;
			break;
		case 108:
			cream = 0;
			break;
		case 112:
			cream = 0;
			break;
		case 113:
			cream = 0;
			break;
		case 110:
			cream = 1;
			break;
		}

		return cream;
	}

	//使用ポイント取得(食材開始レベルに影響)
	public int GetCostFromDishId(int id)
	{
		// Only the ten genre-4 ids have a cost, from 3 to 7, and every other id returns 0.
		// Example: 77 and 89 both cost 7, while 3 costs 3.
		int cost = 0;
		switch(id)
		{
		case 3:
			cost = 3;
			break;
		case 12:
			cost = 4;
			break;
		case 90:
			cost = 4;
			break;
		case 19:
			cost = 4;
			break;
		case 15:
			cost = 5;
			break;
		case 74:
			cost = 6;
			break;
		case 91:
			cost = 5;
			break;
		case 55:
			cost = 6;
			break;
		case 77:
			cost = 7;
			break;
		case 89:
			cost = 7;
			break;
		}

		return cost;
	}

	//サイズ取得
	public int GetSizeFromDishId(int id)
	{
		// Sizes are 2 or 3 for the same ten ids that GetCostFromDishId lists, and 0 for everything
		// else. Example: 12 gives 3 and 19 gives 2.
		int size = 0;
		switch(id)
		{
		case 3://さくら餅
			size = 2;
			break;
		case 12://和菓子詰合せ
			size = 3;
			break;
		case 90://団子粉
			size = 2;
			break;
		case 19://みたらし団子
			size = 2;
			break;
		case 15://餡子餅
			size = 2;
			break;
		case 74://大福
			size = 2;
			break;
		case 91://アーモンド粉
			size = 3;
			break;
		case 55://ロールケーキ
			size = 3;
			break;
		case 77://興味澄乃江戸
			size = 2;
			break;
		case 89://ソフトクッキー
			size = 3;
			break;
		}

		return size;
	}

	//おからっぽかの判定
	public bool CheckNothingColor()
	{
		// The flag starts true and any single positive count clears it, so the order of the checks
		// does not matter. All counts zero, or all negative, gives true.
		bool flag = true;
		if(colorB_ > 0)
			flag = false;
		if(colorG_ > 0)
			flag = false;
		if(colorK_ > 0)
			flag = false;
		if(colorP_ > 0)
			flag = false;
		if(colorR_ > 0)
			flag = false;
		if(colorW_ > 0)
			flag = false;
		if(colorY_ > 0)
			flag = false;
		return flag;
	}

	//使用フラグを設定
	public void SetUsed(bool used)
	{
		// This sets the same field as the public used_, so either route leaves the same state.
		used_ = used;
	}

	//おてんとうで消せる素材の判定
	public static bool GetOkashiDendouAvailable(int id)
	{
		// The table only supplies a starting value. The ownership check below can raise it to
		// true, and the dummy filter after that can force it to false. Ids with no case start at
		// false.
		bool available = false;

		// Example: 64 is false in the table but becomes true once the material is held. 25 has no
		// case, and even if held it ends false because CheckDammyData rejects it.
		switch(id)
		{
		case 92:
			available = true;
			break;
		case 9:
			available = true;
			break;
		case 16:
			available = true;
			break;
		case 8:
			available = true;
			break;
		case 11:
			available = true;
			break;
		case 10:
			available = true;
			break;
		case 56:
			available = true;
			break;
		case 88:
			available = true;
			break;
		case 78:
			available = true;
			break;
		case 84:
			available = true;
			break;
		case 14:
			available = true;
			break;
		case 64:
			available = false;
			break;
		case 65:
			available = false;
			break;
		case 38:
			available = true;
			break;
		case 61:
			available = true;
			break;
		case 57:
			available = false;
			break;
		case 63:
			available = true;
			break;
		case 79:
			available = true;
			break;
		case 24:
			available = true;
			break;
		case 27:
			available = true;
			break;
		case 36:
			available = true;
			break;
		case 60:
			available = true;
			break;
		case 62:
			available = false;
			break;
		case 80:
			available = true;
			break;
		case 81:
			available = false;
			break;
		case 87:
			available = false;
			break;
		case 37:
			available = false;
			break;
		case 85:
			available = false;
			break;
		case 86:
			available = false;
			break;
		case 58:
			available = false;
			break;
		case 59:
			available = false;
			break;
		case 82:
			available = false;
			break;
		case 66:
			available = false;
			break;
		case 67:
			available = false;
			break;
		case 73:
			available = false;
			break;
		case 75:
			available = false;
			break;
		case 4:
			available = true;
			break;
		case 7:
			available = true;
			break;
		case 17:
			available = true;
			break;
		case 23:
			available = true;
			break;
		case 33:
			available = true;
			break;
		case 68:
			available = true;
			break;
		case 70:
			available = true;
			break;
		case 31:
			available = true;
			break;
		case 32:
			available = true;
			break;
		case 72:
			available = false;
			break;
		case 76:
			available = true;
			break;
		case 83:
			available = false;
			break;
		case 3:
			available = false;
			break;
		case 19:
			available = false;
			break;
		case 12:
			available = false;
			break;
		case 15:
			available = false;
			break;
		case 90:
			available = false;
			break;
		case 91:
			available = false;
			break;
		case 55:
			available = false;
			break;
		case 74:
			available = false;
			break;
		case 77:
			available = false;
			break;
		case 89:
			available = false;
			break;
		case 30:
			available = true;
			break;
		case 41:
			available = true;
			break;
		case 43:
			available = false;
			break;
		case 42:
			available = false;
			break;
		case 6:
			available = true;
			break;
		case 40:
			available = true;
			break;
		case 21:
			available = true;
			break;
		case 45:
			available = false;
			break;
		case 34:
			available = true;
			break;
		case 52:
			available = true;
			break;
		case 44:
			available = false;
			break;
		case 46:
			available = false;
			break;
		case 29:
			available = true;
			break;
		case 53:
			available = true;
			break;
		case 35:
			available = false;
			break;
		case 47:
			available = false;
			break;
		case 5:
			available = true;
			break;
		case 54:
			available = true;
			break;
		case 49:
			available = false;
			break;
		case 48:
			available = false;
			break;
		case 1:
			available = true;
			break;
		case 2:
			available = true;
			break;
		case 50:
			available = false;
			break;
		case 51:
			available = false;
			break;
		case 39:
			available = false;
			break;
		case 0:
			available = false;
			break;
		case 95:
			available = false;
			break;
		case 104:
			available = false;
			break;
		case 94:
			available = true;
			break;
		case 97:
			available = true;
			break;
		case 99:
			available = false;
			break;
		case 103:
			available = false;
			break;
		case 101:
			available = true;
			break;
		case 102:
			available = false;
			break;
		case 98:
			available = false;
			break;
		case 93:
			available = false;
			break;
		case 100:
			available = false;
			break;
		case 105:
			available = false;
			break;
		case 96:
			available = false;
			break;
		case 107:
			available = false;
			break;
		case 109:
			available = false;
			break;
		case 111:
			available = false;
			break;
		case 106:
			available = false;
			break;
		case 108:
			available = false;
			break;
		case 112:
			available = false;
			break;
		case 113:
			available = false;
			break;
		case 110:
			available = false;
			break;
		}

		//所持している素材は対象にする
		if(form.GameForm.CheckMaterialHave(id))
		{
			// This overrides a false table entry, so any held id counts, whatever its row says.
			available = true;
		}

		//ダミーデータは弾く
		if(CheckDammyData(id))
		{
			// Running this after the ownership check means a dummy id is rejected even when it is
			// held. Swapping the two blocks would let held dummy ids through.
			available = false;
		}

		return available;
	}

	//ダミーデータかどうかを確認
	public static bool CheckDammyData(int id)
	{
		// Nine ids are rejected, three of them through the named constants 13, 22 and 25. GetGenre
		// still gives all nine a genre (3, or 1 for 69 and 71), so callers that only check the
		// genre do not filter them.
		bool flag = false;
		if(id == 26 || id == 18 || id == MATERIAL_SWEETS_HUGASHI || id == 20 || id == 28 ||
			id == MATERIAL_SWEETS_SPONGE_CAKE_MIDDLE ||
			id == MATERIAL_SWEETS_SPONGE_CAKE_BIG || id == 69 || id == 71)
		{
			flag = true;
		}
		return flag;
	}

	//素材IDからクーポンIDへ変換する
	public static int GetCouponIdFromMaterialId(int id)
	{
		// -1 marks an id with no coupon. The 25 mapped ids are the 26 ids that get a heavy bonus
		// in GetOkashiCaloryLimit, except 0.
		int couponId = -1;
		switch(id)
		{
		case 2:
			couponId = 41;
			break;
		case 1:
			couponId = 42;
			break;
		case 21:
			couponId = 43;
			break;
		case 29:
			couponId = 44;
			break;
		case 30:
			couponId = 45;
			break;
		case 34:
			// These cases give coupon ids 41 to 65 in a continuous run,
			// with 34 giving 46 and 49 giving 57.
			couponId = 46;
			break;
		case 35:
			couponId = 47;
			break;
		case 40:
			couponId = 48;
			break;
		case 41:
			couponId = 49;
			break;
		case 42:
			couponId = 50;
			break;
		case 43:
			couponId = 51;
			break;
		case 44:
			couponId = 52;
			break;
		case 45:
			couponId = 53;
			break;
		case 46:
			couponId = 54;
			break;
		case 47:
			couponId = 55;
			break;
		case 48:
			couponId = 56;
			break;
		case 49:
			couponId = 57;
			break;
		case 50:
			couponId = 58;
			break;
		case 51:
			couponId = 59;
			break;
		case 52:
			couponId = 60;
			break;
		case 53:
			couponId = 61;
			break;
		case 54:
			couponId = 62;
			break;
		case 5:
			couponId = 63;
			break;
		case 6:
			couponId = 64;
			break;
		case 39:
			couponId = 65;
			break;
		}

		return couponId;
	}

	/// <summary>
	/// This static table gives make points for the same ten genre-4 ids, from 3 up to 25, and
	/// returns 0 for any other id. Example: 3 gives 3 and 89 gives 25. Points do not follow cost
	/// one-for-one: 91 costs 5 but gives 12.
	/// </summary>
	public static int GetDishMakePoint(int id)
	{
		int point = 0;
		switch( id )
		{
		//ゲームレシピ
		case 3:
			point = 3;
			break;
		case 90:
			point = 5;
			break;
		case 19:
			point = 5;
			break;
		case 12:
			point = 8;
			break;
		case 15:
			point = 10;
			break;
		case 74:
			point = 12;
			break;
		case 91:
			point = 12;
			break;
		case 55://ロールケーキ
			point = 16;
			break;
		case 77://興味澄乃江戸
			point = 20;
			break;
		case 89://ソフトクッキー
			point = 25;
			break;
		}
		return point;
	}

	//エフェクトがない場合true
	public bool CheckEndEffect()
	{
		// An empty vector skips the loop and returns true.
		bool endFlag = true;
		for(int i = 0; i < effect_.Size(); i++)
		{
			// The loop stops at the first effect whose frame is 60 or below. Example: with frames
			// 75 then 40, the second one sets the result to false. With frames 61 and 90, it
			// returns true.
			if(((Effect)effect_.ElementAt(i)).frame_ <= 60)
			{
				endFlag = false;
				break;
			}
		}
		return endFlag;
	}

	//膨張か収縮か(スキルに加えるか否かの判断で使われる 1:早食べ 2:遅食べ 3:共通 4:食材)
	public static int GetGenre(int id)
	{
		// Every id from 0 through 113 has a case here, including the dummy ids, so -1 only comes
		// back for ids outside that range, such as 130.
		int genre = -1;
		switch(id)
		{
		case 92:
			genre = 1;
			break;
		case 9:
			genre = 1;
			break;
		case 16:
			genre = 1;
			break;
		case 3:
			genre = 4;
			break;
		case 4:
			genre = 2;
			break;
		case 5:
			genre = 3;
			break;
		case 6:
			genre = 3;
			break;
		case 7:
			genre = 2;
			break;
		case 8:
			genre = 1;
			break;
		case 2:
			genre = 3;
			break;
		case 10:
			genre = 1;
			break;
		case 11:
			genre = 1;
			break;
		case 12:
			genre = 4;
			break;
		case 13:
			genre = 3;
			break;
		case 14:
			genre = 1;
			break;
		case 15:
			genre = 4;
			break;
		case 1:
			genre = 3;
			break;
		case 17:
			genre = 2;
			break;
		case 18:
			genre = 3;
			break;
		case 19:
			genre = 4;
			break;
		case 20:
			genre = 3;
			break;
		case 21:
			genre = 3;
			break;
		case 22:
			genre = 3;
			break;
		case 23:
			genre = 2;
			break;
		case 24:
			genre = 1;
			break;
		case 25:
			genre = 3;
			break;
		case 26:
			genre = 3;
			break;
		case 27:
			genre = 1;
			break;
		case 28:
			genre = 3;
			break;
		case 29:
			genre = 3;
			break;
		case 30:
			genre = 3;
			break;
		case 31:
			genre = 2;
			break;
		case 32:
			genre = 2;
			break;
		case 33:
			genre = 2;
			break;
		case 34:
			genre = 3;
			break;
		case 35:
			genre = 3;
			break;
		case 36:
			genre = 1;
			break;
		case 37:
			genre = 1;
			break;
		case 38:
			genre = 1;
			break;
		case 39:
			genre = 3;
			break;
		case 40:
			genre = 3;
			break;
		case 41:
			genre = 3;
			break;
		case 42:
			genre = 3;
			break;
		case 43:
			genre = 3;
			break;
		case 44:
			genre = 3;
			break;
		case 45:
			genre = 3;
			break;
		case 46:
			genre = 3;
			break;
		case 47:
			genre = 3;
			break;
		case 48:
			genre = 3;
			break;
		case 49:
			genre = 3;
			break;
		case 50:
			genre = 3;
			break;
		case 51:
			genre = 3;
			break;
		case 52:
			genre = 3;
			break;
		case 53:
			genre = 3;
			break;
		case 54:
			genre = 3;
			break;
		case 55:
			genre = 4;
			break;
		case 56:
			genre = 1;
			break;
		case 57:
			genre = 1;
			break;
		case 58:
			genre = 1;
			break;
		case 59:
			genre = 1;
			break;
		case 60:
			genre = 1;
			break;
		case 61:
			genre = 1;
			break;
		case 62:
			genre = 1;
			break;
		case 63:
			genre = 1;
			break;
		case 64:
			genre = 1;
			break;
		case 65:
			genre = 1;
			break;
		case 66:
			genre = 1;
			break;
		case 67:
			genre = 1;
			break;
		case 68:
			genre = 2;
			break;
		case 69:
			genre = 1;
			break;
		case 70:
			genre = 2;
			break;
		case 71:
			genre = 1;
			break;
		case 72:
			genre = 2;
			break;
		case 73:
			genre = 1;
			break;
		case 74:
			genre = 4;
			break;
		case 75:
			genre = 1;
			break;
		case 76:
			genre = 2;
			break;
		case 77:
			genre = 4;
			break;
		case 78:
			genre = 1;
			break;
		case 79:
			genre = 1;
			break;
		case 80:
			genre = 1;
			break;
		case 81:
			genre = 1;
			break;
		case 82:
			genre = 1;
			break;
		case 83:
			genre = 2;
			break;
		case 84:
			genre = 1;
			break;
		case 85:
			genre = 1;
			break;
		case 86:
			genre = 1;
			break;
		case 87:
			genre = 1;
			break;
		case 88:
			genre = 1;
			break;
		case 89:
			genre = 4;
			break;
		case 90:
			genre = 4;
			break;
		case 91:
			genre = 4;
			break;
		case 0:
			genre = 3;
			break;
		case 93:
			genre = 1;
			break;
		case 94:
			genre = 1;
			break;
		case 95:
			genre = 1;
			break;
		case 96:
			genre = 1;
			break;
		case 97:
			genre = 1;
			break;
		case 98:
			genre = 1;
			break;
		case 99:
			genre = 1;
			break;
		case 100:
			genre = 1;
			break;
		case 101:
			genre = 1;
			break;
		case 102:
			genre = 1;
			break;
		case 103:
			genre = 1;
			break;
		case 104:
			genre = 1;
			break;
		case 105:
			genre = 1;
			break;
		case 106:
			genre = 2;
			break;
		case 107:
			genre = 2;
			break;
		case 108:
			genre = 2;
			break;
		case 109:
			genre = 2;
			break;
		case 110:
			genre = 2;
			break;
		case 111:
			genre = 2;
			break;
		case 112:
			genre = 2;
			break;
		case 113:
			genre = 2;
			break;
		}
		// The ten ids given genre 4 are the only ids listed by the cost, size and make-point
		// tables.
		return genre;
	}
}
}
