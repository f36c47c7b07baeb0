/*
 * Models one sweets display shelf in the shop: its position, its kind and the values derived from
 * that kind, its stock count, its sales counters and the Sweets item it sells. The constructor and
 * SetShelfStatusFromKind fill the name, description, upkeep, capacity, medal cost and attraction
 * from kind_. Update runs once per frame: it advances frame_, refreshes the goods price, ticks the
 * two effect queues and reapplies the capacity for kind_. Draw renders the shelf, its stock boxes
 * laid out by capacity, the head entry of each effect queue, and the bounce and firework that Jump
 * starts and Update counts down. Serialize and Deserialize write and read the saved fields in one
 * fixed order, followed by the goods.
 */
using form;
using kairo.unity.ui;
using kairo.unity.util;
using java.io;
using java.util;
using main;

using System;

namespace data
{
	public class Shelf
	{
		
		internal AppData apdat_;
		internal Canvas canvas_;
		
		/// <summary>
		/// Remaining frames of the jump animation started by Jump. Update lowers it by one per
		/// frame until it reaches 0; Draw turns values 10 to 3 into a bounce and DrawHanabi turns
		/// 10 to 5 into firework frames.
		/// </summary>
		public int jumpTime_ = 0;
		/// <summary>
		/// 名前
		/// </summary>
		public string name_;
        /// <summary>
        /// 最大陳列数
        /// </summary>
        public int maxAmountsOfGoods_;
        /// <summary>
        /// 現在陳列数
        /// </summary>
        public int amountsOfGoods_;
        /// <summary>
        /// 棚ID
        /// </summary>
        public int id_;
        /// <summary>
        /// 棚X座標
        /// </summary>
	public int x_;
	/// <summary>
	/// 棚Y座標
	/// </summary>
	public int y_;
	/// <summary>
	/// Frame counter advanced by Update and reset to 0 before it can overflow. Drawing uses it for
	/// blinking, as in frame_ / 15 % 2 and frame_ / 6 % 2.
	/// </summary>
	public int frame_;	
	/// <summary>
	/// お菓子の種類
	/// </summary>
	public int okashiKind_;
	/// <summary>
	/// 維持費
	/// </summary>
	public int upkeepCost_;
	/// <summary>
	/// 月間販売数
	/// </summary>
	public int salesMonth_;
	/// <summary>
	/// 月間最高販売数
	/// </summary>
	public int salesMonthHigh_;
	/// <summary>
	/// 当年度販売数
	/// </summary>
	public int salesYear_;
	/// <summary>
	/// 当年度最高販売数
	/// </summary>
	public int salesYearHigh_;
	/// <summary>
	/// 生成時点からの累計販売数
	/// </summary>
	public int salesMonthAmount_;
	/// <summary>
	/// 配置判定
	/// </summary>
	public bool available_;

	/// <summary>
	/// Medal cost for the kind, set by SetExpenseMedal to a value from 3 to 99 and saved as one
	/// signed byte.
	/// </summary>
	public int expenseMedal_;
	
	public int size_;
	/// <summary>
	/// One of the KIND_* values. It indexes the shelf sprite and selects the entry in every
	/// per-kind table below, and KIND_DISABLE makes Update clear available_.
	/// </summary>
	public int kind_;
	public const int KIND_DISABLE = 0;
	public const int KIND_NORMAL_SMALL = 1;
	public const int KIND_NORMAL_MIDDLE = 2;
	public const int KIND_NORMAL_LARGE = 3;
	public const int KIND_NORMAL_HUGE = 4;
	public const int KIND_ZIMI_MIDDLE = 5;
	public const int KIND_ZIMI_LARGE = 6;
	public const int KIND_ZIMI_HUGE = 7;
	public const int KIND_GOUKA_LARGE = 8;
	public const int KIND_GOUKA_HUGE = 9;
	public const int KIND_ALL = 10;
	
	public const int EFFECT_ID_INTEREST = 0;
	public const int EFFECT_ID_POP = 1;
	public const int EFFECT_ID_PRICE = 2;
	public const int EFFECT_ID_TASTE = 3;
	public const int EFFECT_ID_APPEARANCE = 4;
	public const int EFFECT_ID_FLAVOR = 5;
	
	/// <summary>
	/// Queue of pending effects held in three parallel arrays of 100 slots: id, value and remaining
	/// frames. A slot whose id is int.MaxValue or negative is free. Only slot 0 is drawn and
	/// ticked, and when it expires the queue shifts left.
	/// </summary>
	public int [] effect_;
	public int [] effectValue_;
	public int [] effectFrame_;
	
	/// <summary>
	/// Second queue with the same layout, holding the EFFECT_ID_* icons that rise above the shelf.
	/// SetUpEffect, SetEffect(int) and the random bonus in UpdateEffect add entries to it.
	/// </summary>
	public int [] upEffect_;
	public int [] upEffectValue_;
	public int [] upEffectFrame_;
	/// <summary>
	/// Upward pixel offset of the rising icon, indexed by its remaining frame from 0 to 20. Frame
	/// 20 gives 0 and frame 17 gives 7, and frames 12 down to 0 all give 11, so the icon climbs
	/// fast and then holds.
	/// </summary>
	internal int [] upMove = {11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 11, 10, 10,  9,  8,  7,    5,    3,    0};
	
	public int atract_;
	
	public int adTime_;
	public int adId_;
	/// <summary>
	/// 購入意欲値
	/// </summary>
	public int interst_;
	public int popChild_man_;
	public int popChild_woman_;
	public int popYoung_man_;
	public int popYoung_woman_;
	public int popElder_man_;
	public int popElder_woman_;
	public const int SHELF_SIZE_NONE = 0;
	public const int SHELF_SIZE_SMALL = 1;
	public const int SHELF_SIZE_NORMAL = 2;
	public const int SHELF_SIZE_LARGE = 3;
	/// <summary>
	/// Trend bonus of the goods for the current month, computed by CulcTrendBoost; it is 0 while
	/// the shelf is not available.
	/// </summary>
	public int trendBoost_;
	
		/// <summary>
		/// Description set by SetExplain. The field is static, so all shelves share one value and
		/// the last call wins.
		/// </summary>
		public static string explain_ = null;
	public Sweets goods_ = new Sweets();
	/// <summary>
	/// Box sprite indices for the stock drawn on the shelf; GetShelfMaterialDrawID maps material
	/// ids to these.
	/// </summary>
	public const int SWEETS_SHELF_DONUT 		= 0x00;
	public const int SWEETS_SHELF_SHORT 		= 0x01;
	public const int SWEETS_SHELF_CHOCOLAT 	= 0x02;
	public const int SWEETS_SHELF_PDING 		= 0x03;
	public const int SWEETS_SHELF_PUFF 		= 0x04;
	public const int SWEETS_SHELF_ICE 			= 0x05;
	public const int SWEETS_SHELF_JELLY 		= 0x06;
	public const int SWEETS_SHELF_ZAHHA 		= 0x07;
	public const int SWEETS_SHELF_BAUMU 		= 0x08;
	public const int SWEETS_SHELF_BRIRILIN 		= 0x09;
	public const int SWEETS_SHELF_TIRAMISU	 	= 0x0a;
	public const int SWEETS_SHELF_PANNA		= 0x0b;
	public const int SWEETS_SHELF_BIG_PDING 	= 0x0c;
	public const int SWEETS_SHELF_BABAROA	 	= 0x0d;
	public const int SWEETS_SHELF_R_CHEEZE  	= 0x0e;
	public const int SWEETS_SHELF_WAIRO		= 0x0f;
	public const int SWEETS_SHELF_3DAN  		= 0x10;
	public const int SWEETS_SHELF_NOER  		= 0x11;
	public const int SWEETS_SHELF_MAKARON 		= 0x12;
	public const int SWEETS_SHELF_TARUTO 		= 0x13;
	public const int SWEETS_SHELF_GRANITE 		= 0x14;
	public const int SWEETS_SHELF_BIG_PAFE 	= 0x15;
	public const int SWEETS_SHELF_MILLEFILLE	= 0x16;
	public const int SWEETS_SHELF_ROLE			= 0x17;
	public const int SWEETS_SHELF_WAFFLE		= 0x18;
	public const int SWEETS_SHELF_ORG_SPONGE	= 0x19;
	/// <summary>
	/// Only the position is set here. effect_ and upEffect_ stay null, and the effect methods that
	/// Draw and Update call index those arrays, so this instance is not ready for Draw or Update as
	/// it stands.
	/// </summary>
	public Shelf()
	{
		x_ = 0;
		y_ = 0;
	}
	
	public Shelf(int id, int x, int y, int kind)
	{
		id_ = id;
		x_ = x;
		y_ = y;
		
		frame_ = 0;
		

		// Capacity is set to 40 here and to 0 further down; the value that remains is the one
		// SetShelfStatusFromKind derives from kind at the end.
		maxAmountsOfGoods_ = 40;
		amountsOfGoods_ = 0;
		goods_.defaultPrice_ = 0;
		goods_.sellPrice_ = 0;
		goods_.ratioPrice_ = 100;
		salesMonth_ = 0;

		salesMonthHigh_ = 0;
		salesYear_ = 0;
		salesYearHigh_ = 0;
		salesMonthAmount_ = 0;
		available_ = false;

		// Default upkeep, which remains only for kinds that SetUpkeepCost does not list, such as
		// KIND_DISABLE.
		upkeepCost_ = 2000;
		
		maxAmountsOfGoods_ = 0;
		okashiKind_ = 0;
		kind_ = kind;
		
		// Every slot starts free: id int.MaxValue, value 0 and frame -1.
		effect_ = new int[100];
		effectValue_ = new int[100];
		effectFrame_ = new int[100];;
		for(int i = 0 ; i < effect_.Length ; i++){
			effect_[i] = int.MaxValue;
			effectValue_[i] = 0;
			effectFrame_[i] = -1;
		}
		upEffect_ = new int[100];
		upEffectValue_ = new int[100];
		upEffectFrame_ = new int[100];;
		for(int i = 0 ; i < upEffect_.Length ; i++){
			upEffect_[i] = int.MaxValue;
			upEffectValue_[i] = 0;
			upEffectFrame_[i] = -1;
		}
		
		
				{
					// Fills the name, description, upkeep, capacity, medal cost and attraction
					// from kind_.
					SetName(kind_);
					SetShelfStatusFromKind();
				}
		atract_ = 0;
		
	}
	
	public void Draw(Graphics g, int x, int y, int frame)
	{
		// Vertical offset of the stock boxes. It starts from the shelf sprite height and is
		// replaced by fixed values for kinds 1, 2, 3 and 5; for example, a sprite 30 pixels high
		// gives 13 - 30 = -17.
		int shelf_y_improve = 13 - AppData.resShelf_.img[kind_].GetHeight();
		switch(kind_)
		{
		case 1:
			shelf_y_improve = 6;
			break;
		case 2:
			shelf_y_improve = 2;
			break;
		case 3:
			shelf_y_improve = -17;
			break;
		case 5:
			shelf_y_improve = 2;
			break;
		}
		// Bounce offset from jumpTime_: 10 gives -2, 9 gives -3, 8 and 7 give -4, 6 gives -3, 5
		// gives -2 and every other value gives 0. The shelf therefore rises and falls once during
		// Jump(10).
		int y_rev = 0;
		if(jumpTime_ == 10)
		{
			y_rev = -2;
		}
		else if(jumpTime_ == 9)
		{
			y_rev = -3;
		}
		else if(jumpTime_ == 8)
		{
			y_rev = -4;
		}
		else if(jumpTime_ == 7)
		{
			y_rev = -4;
		}
		else if(jumpTime_ == 6)
		{
			y_rev = -3;
		}
		else if(jumpTime_ == 5)
		{
			y_rev = -2;
		}
		else if(jumpTime_ == 4)
		{
			y_rev = 0;
		}
		else if(jumpTime_ == 3)
		{
			y_rev = 0;
		}

		// A shelf that is not available draws nothing, including its effects and fireworks.
		if(!available_)
			return;
		{
			AppData.resShelf_.DrawSeb(g, x, y + -18 - 2 + y_rev, 0, kind_);
		}
    	int okashiK = -1;
		if(goods_.okashi_ == 0)
		{
			okashiK = 0;
		}
		else if(goods_.okashi_ == 2)
		{
			okashiK = 1;
		}
		else if(goods_.okashi_ == 1)
		{
			okashiK = 2;
		}
    	// The box sprite comes from the first genre-3 material of the goods and is also written
    	// into goods_.okashiKind_, so every Draw updates that field.
    	int kind = GetShelfMaterialDrawID(GetMainMaterialID());
		goods_.okashiKind_ = kind;
		// The stock layout is chosen by capacity, not by kind. For example, with capacity 12 and i
		// = 7, the column is 7 / 3 = 2, so x + 3 + 16 + 1 = x + 20, and the row is 7 % 3 = 1, so
		// +8.
		switch(maxAmountsOfGoods_)
		{
		case 8:
	    	for(int i = 0 ; i < amountsOfGoods_ ; i++)
			{
				int x_dis = 0;
				int y_dis = 0;
				AppData.resBox_.DrawSeb(g, x + 3 + (i / 2) * 8 + 1, y + 2 + (i % 2) * 9 + shelf_y_improve - 23 + y_rev, 0, kind);
			}
			break;
		// Capacity 4 uses a single row. Capacities 18 and 24 space their columns 5 and 4 pixels
		// apart so that more columns fit.
		case 4:
	    	for(int i = 0 ; i < amountsOfGoods_ ; i++)
			{
				int x_dis = 0;
				int y_dis = 0;
				AppData.resBox_.DrawSeb(g, x + 3 + i * 8 + 1, y + shelf_y_improve - 16 + y_rev, 0, kind);
			}
			break;
		case 12:
	    	for(int i = 0 ; i < amountsOfGoods_ ; i++)
			{
				int x_dis = 0;
				int y_dis = 0;
				AppData.resBox_.DrawSeb(g, x + 3 + (i / 3) * 8 + 1, y + 2 + (i % 3) * 8 + shelf_y_improve - 13 + 1 + y_rev, 0, kind);
			}
			break;
		case 18:
	    	for(int i = 0 ; i < amountsOfGoods_ ; i++)
			{
				int x_dis = 0;
				int y_dis = 0;
				AppData.resBox_.DrawSeb(g, x + 3 + (i / 3) * 5 + 1, y + 2 + (i % 3) * 8 + shelf_y_improve - 13 + 1 + y_rev, 0, kind);
			}
			break;
		case 24:
	    	for(int i = 0 ; i < amountsOfGoods_ ; i++)
			{
				int x_dis = 0;
				int y_dis = 0;
				AppData.resBox_.DrawSeb(g, x + 3 + (i / 3) * 4, y + 2 + (i % 3) * 8 + shelf_y_improve - 13 + 1 + y_rev, 0, kind);
			}
			break;
		}
		DrawEffect(g, x, y);
		DrawUpEffect(g, x, y);
		// The half-price marker is placed by the shelf's own x_ and y_, not by the x and y passed
		// in.
		if(GameForm.sale_halfPrice_ > 0)
		{
			// Blinks each 15 frames: the icon moves down one pixel on
			// odd periods.
			AppData.resCom_.DrawSeb(g, (float)(x_ + 17 - 10), (float)(y_ - 20 + 12 + frame_ / 15 % 2), 153, 0);
		}
		if(kairo.common.cfg.Config.DEBUG && GameForm.debugFPS_)
		{
			AppData.GetInstance().DrawNumImage(g, 120, trendBoost_, x + 22, y + -18 + 3, 4);
		}
		
		DrawHanabi(g, x + 22, y + -18 + 3);
	}
	
	
	public void DrawOffScreen(int x, int y, int frame)
	{
		Log.Info("Shelf.DrawOffScreen", (Exception)null);
	}
	
	public void Update()
	{
		// In debug builds the shelf stays frozen while GameForm.enableShelfUpdate_ is set;
		// otherwise the flag has no effect here.
		if(GameForm.enableShelfUpdate_)
		{
			if(kairo.common.cfg.Config.DEBUG)
				return;
		}
		
		frame_++;
		if(frame_ >= int.MaxValue)
		{
			frame_ = 0;
		}
		if(kind_ == KIND_DISABLE)
		{
			available_ = false;
		}
		
		// Per-frame order: price, then the effect queue (which may add an up effect), then the
		// up-effect queue, then the capacity for kind_. This overwrites any SetMaxAmounds value
		// for kinds 1 to 9.
		UpdateOkashiPrice();
		UpdateEffect(true);
		UpdateUpEffect(true);
		SetMaxAboutKind(kind_);
		
		if(jumpTime_ > 0)
		{
			jumpTime_--;
		}
	}
	
	/// <summary>
	/// Places the shelf in one of four fixed slots 40 pixels apart at y 100. Ids outside 0 to 3
	/// change nothing, not even id_.
	/// </summary>
	public void SetData(int id)
	{
		switch(id)
		{
		case 0:
			id_ = id;
			x_ = 0;
			y_ = 100;
			break;
		case 1:
			id_ = id;
			x_ = 40;
			y_ = 100;
			break;
		case 2:
			id_ = id;
			x_ = 80;
			y_ = 100;
			break;
		case 3:
			id_ = id;
			x_ = 120;
			y_ = 100;
			break;
		}
	}
	
	/// <summary>
	/// Removes stock without going below 0; for example, 3 in stock minus 5 leaves 0.
	/// </summary>
	public void SubGoods(int sub)
	{
		amountsOfGoods_ -= sub;
		if(amountsOfGoods_ < 0)
			amountsOfGoods_ = 0;
	}
	
	/// <summary>
	/// Adds stock up to maxAmountsOfGoods_; with capacity 8 and 6 in stock, adding 5 gives 8.
	/// </summary>
	public void PlusGoods(int plus)
	{
		amountsOfGoods_ += plus;
		if(amountsOfGoods_ > maxAmountsOfGoods_)
			amountsOfGoods_ = maxAmountsOfGoods_;
	}
	
	/// <summary>
	/// Takes save_.ints[2] + 1 as a month number from 1 to 12 and copies the matching
	/// trendBoostMonth_ field of the goods, so a stored 3 selects trendBoostMonth_4. Any value
	/// outside that range leaves the boost at 0.
	/// </summary>
	public void CulcTrendBoost()
	{
		trendBoost_ = 0;
		if(!available_)
		{
			trendBoost_ = 0;
			return;
		}
		switch(AppData.GetInstance().save_.ints[2] + 1)
		{
		case 1:
			trendBoost_ = goods_.trendBoostMonth_1;
			break;
		case 2:
			trendBoost_ = goods_.trendBoostMonth_2;
			break;
		case 3:
			trendBoost_ = goods_.trendBoostMonth_3;
			break;
		case 4:
			trendBoost_ = goods_.trendBoostMonth_4;
			break;
		case 5:
			trendBoost_ = goods_.trendBoostMonth_5;
			break;
		case 6:
			trendBoost_ = goods_.trendBoostMonth_6;
			break;
		case 7:
			trendBoost_ = goods_.trendBoostMonth_7;
			break;
		case 8:
			trendBoost_ = goods_.trendBoostMonth_8;
			break;
		case 9:
			trendBoost_ = goods_.trendBoostMonth_9;
			break;
		case 10:
			trendBoost_ = goods_.trendBoostMonth_10;
			break;
		case 11:
			trendBoost_ = goods_.trendBoostMonth_11;
			break;
		case 12:
			trendBoost_ = goods_.trendBoostMonth_12;
			break;
		}
	}
	
	/// <summary>
	/// Switches between two sparkle frames every 6 frames of frame_.
	/// </summary>
	public void DrawKira(Graphics g, int x, int y)
	{
		AppData.resEffect_.DrawSeb(g, x, y, 0, frame_ / 6 % 2);
	}
	
	/// <summary>
	/// Draws the boost with a one-pixel white outline: four white copies shifted left, right, up
	/// and down, then the red number on top.
	/// </summary>
	public void DrawTrendInfo(Graphics g)
	{
		
		g.SetColor(255, 255, 255);
		g.DrawString(trendBoost_, x_ + 17 - 10 - 1 + 10, y_ - 40);
		g.DrawString(trendBoost_, x_ + 17 - 10 + 1 + 10, y_ - 40);
		g.DrawString(trendBoost_, x_ + 17 - 10 + 10, y_ - 40 - 1);
		g.DrawString(trendBoost_, x_ + 17 - 10 + 10, y_ - 40 + 1);
		
		g.SetColor(255, 0, 0);
		g.DrawString(trendBoost_, x_ + 17 - 10 + 10, y_ - 40);
	}
	
	public void AddSalesMonth(int add)
	{
		salesMonth_ += add;
	}
	public void AddSalesMonthAmount(int add)
	{
		salesMonthAmount_ += add;
	}
	
	/// <summary>
	/// The field order must match Deserialize exactly. Capacity, stock, okashiKind_, kind_ and
	/// expenseMedal_ are written as signed bytes (-128 to 127), and id_, x_, y_, upkeepCost_ and
	/// atract_ as shorts (-32768 to 32767). The name, effect queues, trend boost and jump timer are
	/// not written.
	/// </summary>
	public void Serialize(OutputStream os)
	{
		StreamUtil.WriteByte(os, (sbyte)maxAmountsOfGoods_);
		StreamUtil.WriteByte(os, (sbyte)amountsOfGoods_);	
		StreamUtil.WriteShort(os, (short)id_);
		StreamUtil.WriteShort(os, (short)x_);
		StreamUtil.WriteShort(os, (short)y_);
		StreamUtil.WriteInt(os, frame_);
		StreamUtil.WriteByte(os, (sbyte)okashiKind_);
		StreamUtil.WriteByte(os, (sbyte)kind_);
		StreamUtil.WriteInt(os, salesMonth_);

		StreamUtil.WriteInt(os, salesMonthHigh_);
		StreamUtil.WriteInt(os, salesYear_);
		StreamUtil.WriteInt(os, salesYearHigh_);
		StreamUtil.WriteInt(os, salesMonthAmount_);
		StreamUtil.WriteShort(os, (short)upkeepCost_);
		StreamUtil.WriteBoolean(os, available_);
		StreamUtil.WriteShort(os, (short)atract_);
		StreamUtil.WriteByte(os, (sbyte)expenseMedal_);
		
		goods_.Serialize(os);
	}
	
	/// <summary>
	/// Reads the fields in the same order as Serialize. It does not set name_ or any other per-kind
	/// value missing from the stream; SetShelfStatusFromKind derives those from kind_.
	/// </summary>
	public void Deserialize(InputStream var_is)
	{
		maxAmountsOfGoods_ = StreamUtil.ReadByte(var_is);
		amountsOfGoods_ = StreamUtil.ReadByte(var_is);
		id_ = StreamUtil.ReadShort(var_is);
		x_ = StreamUtil.ReadShort(var_is);
		y_ = StreamUtil.ReadShort(var_is);
		frame_ = StreamUtil.ReadInt(var_is);
		okashiKind_ = StreamUtil.ReadByte(var_is);
		kind_ = StreamUtil.ReadByte(var_is);
		salesMonth_ = StreamUtil.ReadInt(var_is);

		salesMonthHigh_ = StreamUtil.ReadInt(var_is);
		salesYear_ = StreamUtil.ReadInt(var_is);
		salesYearHigh_ = StreamUtil.ReadInt(var_is);
		salesMonthAmount_ = StreamUtil.ReadInt(var_is);
		upkeepCost_ = StreamUtil.ReadShort(var_is);
		available_ = StreamUtil.ReadBoolean(var_is);
		atract_ = StreamUtil.ReadShort(var_is);
		
		expenseMedal_ = StreamUtil.ReadByte(var_is);
		goods_.Deserialize(var_is);
		
	}
	
	/// <summary>
	/// Sets the capacity directly and does not clamp the current stock; for kinds 1 to 9, Update
	/// replaces the value from kind_ on the next frame.
	/// </summary>
	public void SetMaxAmounds(int max)
	{
		maxAmountsOfGoods_ = max;
	}
	
	public void UpdateOkashiPrice()
	{
		goods_.UpdatePrice();
	}
	
	/// <summary>
	/// The green and red markers share sprite 177 with variants 0 and 1. They appear only while a
	/// shelf is being chosen or sweets are being placed.
	/// </summary>
	public void DrawGreenSquare(Graphics g)
	{
		if(GameForm.selectChelfFlag_ || GameForm.setSweetsNow_)
		{
			AppData.resCom_.DrawSeb(g, x_, y_ - 26 - 5 - 2, 177, 0);
		}
	}
	public void DrawRedSquare(Graphics g)
	{
		if(GameForm.selectChelfFlag_ || GameForm.setSweetsNow_)
		{
			AppData.resCom_.DrawSeb(g, x_, y_ - 26 - 5 - 2, 177, 1);
		}
	}
	/// <summary>
	/// Returns the id of the first material in the goods whose genre_ is 3, or 0 if none exists;
	/// GetShelfMaterialDrawID then maps 0 to SWEETS_SHELF_ORG_SPONGE.
	/// </summary>
	public int GetMainMaterialID()
	{
		int mainMaterialId = 0;
		{
			for(int i = 0 ; i < goods_.haveMaterial_.Size() ; i++)
			{
				if(((Material)goods_.haveMaterial_.ElementAt(i)).genre_ == 3)
				{
					mainMaterialId = ((Material)goods_.haveMaterial_.ElementAt(i)).id_;
					break;
				}
			}
		}
		return mainMaterialId;
	}
	/// <summary>
	/// Maps a material id to a box sprite index; for example, 30 gives SWEETS_SHELF_PDING (3), and
	/// any id not listed falls back to SWEETS_SHELF_SHORT (1).
	/// </summary>
	public static int GetShelfMaterialDrawID(int id)
	{
		int drawShelf = 0;
		{
			switch(id)
			{
			case 30:
				drawShelf = SWEETS_SHELF_PDING;
				break;
			case 41:
				drawShelf = SWEETS_SHELF_PANNA;
				break;
			case 43:
				drawShelf = SWEETS_SHELF_BABAROA;
				break;
			case 42:
				drawShelf = SWEETS_SHELF_BIG_PDING;
				break;
			case 6:
				drawShelf = SWEETS_SHELF_CHOCOLAT;
				break;
			case 40:
				drawShelf = SWEETS_SHELF_TIRAMISU;
				break;
			case 21:
				drawShelf = SWEETS_SHELF_ZAHHA;
				break;
			case 45:
				drawShelf = SWEETS_SHELF_WAIRO;
				break;
			case 44:
				drawShelf = SWEETS_SHELF_R_CHEEZE;
				break;
			case 46:
				drawShelf = SWEETS_SHELF_3DAN;
				break;
			case 34:
				drawShelf = SWEETS_SHELF_SHORT;
				break;
			case 52:
				drawShelf = SWEETS_SHELF_MILLEFILLE;
				break;
			case 29:
				drawShelf = SWEETS_SHELF_DONUT;
				break;
			case 53:
				drawShelf = SWEETS_SHELF_ROLE;
				break;
			case 35:
				drawShelf = SWEETS_SHELF_BAUMU;
				break;
			case 47:
				drawShelf = SWEETS_SHELF_NOER;
				break;
			case 5:
				drawShelf = SWEETS_SHELF_PUFF;
				break;
			case 54:
				drawShelf = SWEETS_SHELF_WAFFLE;
				break;
			case 49:
				drawShelf = SWEETS_SHELF_TARUTO;
				break;
			case 48:
				drawShelf = SWEETS_SHELF_MAKARON;
				break;
			case 1:
				drawShelf = SWEETS_SHELF_ICE;
				break;
			case 2:
				drawShelf = SWEETS_SHELF_JELLY;
				break;
			case 50:
				drawShelf = SWEETS_SHELF_GRANITE;
				break;
			case 51:
				drawShelf = SWEETS_SHELF_BIG_PAFE;
				break;
			case 39:
				drawShelf = SWEETS_SHELF_BRIRILIN;
				break;
			case 0:
				drawShelf = SWEETS_SHELF_ORG_SPONGE;
				break;
			default:
				drawShelf = SWEETS_SHELF_SHORT;
				break;
			}
		}
		return drawShelf;
	}
	public void DrawShelf(Graphics g, int x, int y, int kind)
	{
		AppData.resShelf_.DrawSeb(g, x, y, 0, kind);
	}
	/// <summary>
	/// The capacities are 4, 8, 12, 18 and 24.
	/// Draw has a stock layout for exactly these values, so any new capacity needs a
	/// matching case there, or its stock is not drawn. Kind 0 and unknown kinds keep the old value.
	/// </summary>
	public void SetMaxAboutKind(int kind)
	{
		// Update calls this every frame with kind_, so the capacity keeps following the kind.
		switch(kind)
		{
		case 1:
			maxAmountsOfGoods_ = 4;
			break;
		case 2:
			maxAmountsOfGoods_ = 8;
			break;
		case 3:
			maxAmountsOfGoods_ = 12;
			break;
		case 4:
			maxAmountsOfGoods_ = 18;
			break;
			
		case 5:
			maxAmountsOfGoods_ = 8;
			break;
		case 6:
			maxAmountsOfGoods_ = 12;
			break;
		case 7:
			maxAmountsOfGoods_ = 18;
			break;
			
		case 8:
			maxAmountsOfGoods_ = 18;
			break;
		case 9:
			maxAmountsOfGoods_ = 24;
			break;
		}
	}
	/// <summary>
	/// Kinds not listed, including 0, leave expenseMedal_ unchanged.
	/// </summary>
	public void SetExpenseMedal(int kind)
	{
		switch(kind)
		{
		case 1:
			expenseMedal_ = 3;
			break;
		case 2:
			expenseMedal_ = 5;
			break;
		case 3:
			expenseMedal_ = 20;
			break;
		case 4:
			expenseMedal_ = 40;
			break;
			
		case 5:
			expenseMedal_ = 20;
			break;
		case 6:
			expenseMedal_ = 30;
			break;
		case 7:
			expenseMedal_ = 50;
			break;
			
		case 8:
			expenseMedal_ = 60;
			break;
		case 9:
			expenseMedal_ = 99;
			break;
		}
	}
	
	
	
	/// <summary>
	/// Stores the entry in the first free slot, meaning one whose id is int.MaxValue or negative;
	/// if all 100 slots are taken, the entry is dropped.
	/// </summary>
	public void SetEffect(int effect, int value, int frame)
	{
		//適当に値を設定
		for(int i = 0 ; i < effect_.Length ; i++){
			if((effect_[i] == int.MaxValue) || (effect_[i] < 0)){
				effect_[i] = effect;
				effectValue_[i] = value;
				effectFrame_[i] = frame;
				break;
			}
		}
	}
	public void SetUpEffect(int effect, int value, int frame)
	{
		//適当に値を設定
		for(int i = 0 ; i < upEffect_.Length ; i++){
			if((upEffect_[i] == int.MaxValue) || (upEffect_[i] < 0)){
				upEffect_[i] = effect;
				upEffectValue_[i] = value;
				upEffectFrame_[i] = frame;
				break;
			}
		}
	}
	/// <summary>
	/// Adds an entry to the up-effect queue with value 0 for 20 frames; it does not touch effect_.
	/// </summary>
	public void SetEffect(int effectId)
	{
		//適当に値を設定
		SetUpEffect(effectId, 0, 20);
	}
	
	
	/// <summary>
	/// Only the head entry is drawn, and only when its id is 0 (EFFECT_ID_INTEREST). As its frame
	/// counts down from 19 to 0, the animation frame 9 - frame / 2 rises from 0 to 9, one step
	/// every two game frames.
	/// </summary>
	public void DrawEffect(Graphics g, int x, int y)
	{
		if(effect_[0] == int.MaxValue)
			return;
		if(effect_[0] == 0)
		{
			int max = 20;
			int dis = max - effectFrame_[0];
			int x_dis = x;
			int y_dis = y - 50;
			int size = 0;
			if(dis < 14)
			{
				size = dis / 2;
				y_dis += 14 - dis;
			}
			else
			{
				size = 6;
			}
			AppData.resEffect_.seb[3].DrawFrame(g, x + 20, y - 18, AppData.resEffect_.img, 9 - effectFrame_[0] / 2, -1);
		}
	}
	
	/// <summary>
	/// Draws the head up effect when its id is 0 to 5, using the id as the icon variant and raising
	/// it by upMove[frame]; for example, frame 17 draws at y - 18 - 7 - 6 = y - 31. The frame must
	/// stay between 0 and 20 to index upMove.
	/// </summary>
	public void DrawUpEffect(Graphics g, int x, int y)
	{
		if(upEffect_[0] == int.MaxValue)
			return;
		if(upEffect_[0] >= 0 && upEffect_[0] <= 5)
		{
			int max = 20;
			int dis = max - upEffectFrame_[0];
			int x_dis = x;
			int y_dis = y - 50;
			int size = 0;
			if(dis < 14)
			{
				size = dis / 2;
				y_dis += 14 - dis;
			}
			else
			{
				size = 6;
			}
			int effectFrame = upEffectFrame_[0];
			AppData.resCom_.DrawSeb(g, x + 20, y - 18 - upMove[effectFrame] - 6, 115, upEffect_[0]);
		}
	}
	
	/// <summary>
	/// Counts down the head entry. Once its frame drops below 0, the main loop shifts the queue
	/// left by one and frees the last slot, while other callers clear only the head.
	/// </summary>
	public void UpdateEffect(bool main_loop)
	{
		if(effect_[0] != int.MaxValue)
		{
			effectFrame_[0]--;
			if(effectFrame_[0] < 0)
			{
				if(main_loop)
				{
					for(int i = 0 ; i + 1 < effect_.Length ; i++)
					{
						effect_[i] = effect_[i + 1];
						effectValue_[i] = effectValue_[i + 1];
						effectFrame_[i] = effectFrame_[i + 1];
					}
					effect_[effect_.Length -1] = int.MaxValue;
					effectValue_[effectValue_.Length -1] = int.MaxValue;
					effectFrame_[effectFrame_.Length -1] = int.MaxValue;
				}
				else
				{
					effect_[0] = int.MaxValue;
					effectValue_[0] = int.MaxValue;
					effectFrame_[0] = int.MaxValue;
				}
			}
		}
		// The bonus fires on the update where the head frame equals exactly 19, so an entry queued
		// with frame 20 grants it once, on its first tick. Free heads never match: frame -1 gives
		// 21, and int.MaxValue gives a large negative number.
		int max = 20;
		int dis = max - effectFrame_[0];
		if(dis == 1)
		{
			// Results 0 to 3 each add one goods bonus (price +100, or taste, appearance or flavor
			// +50) and queue the matching icon; any other result adds nothing.
			switch( AppData.Random(4))
			{
			case 0:
				goods_.AddBonusSellPrice(100);
				SetUpEffect(EFFECT_ID_PRICE, 0, 20);
				break;
			case 1:
				goods_.AddBonusTaste(50);
				SetUpEffect(EFFECT_ID_TASTE, 0, 20);
				break;
			case 2:
				goods_.AddBonusAppearance(50);
				SetUpEffect(EFFECT_ID_APPEARANCE, 0, 20);
				break;
			case 3:
				goods_.AddBonusFlavor(50);
				SetUpEffect(EFFECT_ID_FLAVOR, 0, 20);
				break;
			}
		}
	}
	
	/// <summary>
	/// Same countdown and shift as UpdateEffect, but with no random bonus.
	/// </summary>
	public void UpdateUpEffect(bool main_loop)
	{
		if(upEffect_[0] != int.MaxValue)
		{
			upEffectFrame_[0]--;
			if(upEffectFrame_[0] < 0)
			{
				if(main_loop)
				{
					for(int i = 0 ; i + 1 < upEffect_.Length ; i++)
					{
						upEffect_[i] = upEffect_[i + 1];
						upEffectValue_[i] = upEffectValue_[i + 1];
						upEffectFrame_[i] = upEffectFrame_[i + 1];
					}
					upEffect_[upEffect_.Length -1] = int.MaxValue;
					upEffectValue_[upEffectValue_.Length -1] = int.MaxValue;
					upEffectFrame_[upEffectFrame_.Length -1] = int.MaxValue;
				}
				else
				{
					upEffect_[0] = int.MaxValue;
					upEffectValue_[0] = int.MaxValue;
					upEffectFrame_[0] = int.MaxValue;
				}
			}
		}
	}
	/// <summary>
	/// Kinds not listed, including 0, leave the name empty.
	/// </summary>
	public void SetName(int kind)
	{
		name_ = string.Empty;
		switch(kind){
		case 1:
			name_ = "普通の棚・小";
			break;
		case 2:
			name_ = "普通の棚・中";
			break;
		case 3:
			name_ = "普通の棚・大";
			break;
		case 4:
			name_ = "普通の棚・特大";
			break;
			
		case 5:
			name_ = "質素な棚・中";
			break;
		case 6:
			name_ = "質素な棚・大";
			break;
		case 7:
			name_ = "質素な棚・特大";
			break;
			
		case 8:
			name_ = "豪華な棚・大";
			break;
		case 9:
			name_ = "豪華な棚・特大";
			break;
		}
	}
	/// <summary>
	/// Same table as SetName, but static and returning the text, so a kind can be named without a
	/// shelf instance.
	/// </summary>
	public static string GetName(int kind)
	{
		string name = string.Empty;
		switch(kind){
		case 1:
			name = "普通の棚・小";
			break;
		case 2:
			name = "普通の棚・中";
			break;
		case 3:
			name = "普通の棚・大";
			break;
		case 4:
			name = "普通の棚・特大";
			break;
			
		case 5:
			name = "質素な棚・中";
			break;
		case 6:
			name = "質素な棚・大";
			break;
		case 7:
			name = "質素な棚・特大";
			break;
			
		case 8:
			name = "豪華な棚・大";
			break;
		case 9:
			name = "豪華な棚・特大";
			break;
		}
		return name;
	}
	/// <summary>
	/// Reads kind_ rather than a parameter; kinds not listed keep the previous atract_.
	/// </summary>
	public void SetAtract()
	{
		switch(kind_){
		case 1:
			atract_ = 10;
			break;
		case 2:
			atract_ = 20;
			break;
		case 3:
			atract_ = 30;
			break;
		case 4:
			atract_ = 50;
			break;
			
		case 5:
			atract_ = 5;
			break;
		case 6:
			atract_ = 10;
			break;
		case 7:
			atract_ = 20;
			break;
			
		case 8:
			atract_ = 40;
			break;
		case 9:
			atract_ = 80;
			break;
		}
	}
	/// <summary>
	/// Writes the static explain_, so every shelf sees the description from the last call.
	/// </summary>
	public void SetExplain(int kind)
	{
		explain_ = string.Empty;
		switch(kind){
		case 1:
			explain_ = "小さいが合理的な機能性";
			break;
		case 2:
			explain_ = "よく見る普通の商品棚";
			break;
		case 3:
			explain_ = "高価だが大きめの棚";
			break;
		case 4:
			explain_ = "たっぷり陳列できる棚";
			break;
			
		case 5:
			explain_ = "注目度が低いが維持費も安い";
			break;
		case 6:
			explain_ = "静かな佇まいのモダンな棚";
			break;
		case 7:
			explain_ = "大人の落ち着きを見せる棚";
			break;
			
		case 8:
			explain_ = "職人が手作りした立派な棚";
			break;
		case 9:
			explain_ = "贅沢に作り込まれた高級品";
			break;
		}
	}
	/// <summary>
	/// Kinds not listed keep the previous upkeepCost_, such as the 2000 set in the constructor.
	/// </summary>
	public void SetUpkeepCost(int kind)
	{
		switch(kind){
		case 1:
			upkeepCost_ = 20;
			break;
		case 2:
			upkeepCost_ = 100;
			break;
		case 3:
			upkeepCost_ = 3000;
			break;
		case 4:
			upkeepCost_ = 7000;
			break;
			
		case 5:
			upkeepCost_ = 10;
			break;
		case 6:
			upkeepCost_ = 1800;
			break;
		case 7:
			upkeepCost_ = 5000;
			break;
			
		case 8:
			upkeepCost_ = 8000;
			break;
		case 9:
			upkeepCost_ = 25000;
			break;
		}
	}
	
	/// <summary>
	/// Call this after kind_ changes to refresh every per-kind value. Each setter writes its own
	/// field, so their order does not affect the result.
	/// </summary>
	public void SetShelfStatusFromKind()
	{
		SetExplain(kind_);
		SetName(kind_);
		SetUpkeepCost(kind_);
		SetMaxAboutKind(kind_);
		SetExpenseMedal(kind_);
		SetAtract();
	}
	
	public bool CheckThisShelfKindIs(int kind)
	{
		bool flg = false;
		if(kind_ == kind)
		{
			flg = true;
		}
		return flg;
	}
	
	/// <summary>
	/// ~0 has all bits set, so this always returns -1.
	/// </summary>
	public int CulcGoodsInterst()
	{
		int interst = ~0;
		return interst;
	}
	
	/// <summary>
	/// The shelf keeps its own copies of the six popularity values of the goods, so call this again
	/// after the goods change.
	/// </summary>
	public void CulcPopAll()
	{
		popChild_man_ = goods_.popChild_man_;
		popChild_woman_ = goods_.popChild_woman_;
		popYoung_man_ = goods_.popYoung_man_;
		popYoung_woman_ = goods_.popYoung_woman_;
		popElder_man_ = goods_.popElder_man_;
		popElder_woman_ = goods_.popElder_woman_;
	}
	
	public void DrawInterestMark(Graphics g)
	{
	}
	
	/// <summary>
	/// Fills a 25-pixel bar below the shelf. The share is (material count - CheckDisInterstAmount()
	/// - 2) * 100 / material count, capped at 100, and the bar is never drawn shorter than 0. For
	/// example, 6 materials and 1 gives 3 * 100 / 6 = 50, which is a 12-pixel yellow bar.
	/// </summary>
	public void DrawInterstGauge(Graphics g)
	{
		int amount = goods_.haveMaterial_.Size();
		int disInterst = amount - goods_.CheckDisInterstAmount() - 2;
		int persentage = disInterst * 100 / amount;
		
		if(persentage > 100)
		{
			persentage = 100;
		}
		g.SetColor(0, 0, 0);
		g.FillRect(x_ + 7, y_ - 4, 25, 2);
		int draw = 25 * persentage / 100;
		if(draw < 0)
		{
			draw = 0;
		}
		g.SetColor(255, 240, 0);
		g.FillRect(x_ + 7, y_ - 4, draw, 2);
	}
	
	/// <summary>
	/// Starts the bounce and fireworks, and Update counts jumpTime_ down each frame. Draw reacts to
	/// 10 down to 3, so Jump(10) plays the full animation, while larger values show nothing until
	/// the count reaches 10.
	/// </summary>
	public void Jump(int jumpTime)
	{
		jumpTime_ = jumpTime;
		
	}
	
	/// <summary>
	/// The firework frame is 10 - jumpTime_ for jumpTime_ 10 to 5, giving sprite frames 0 to 5;
	/// other values draw nothing.
	/// </summary>
	public void DrawHanabi(Graphics g, int x, int y)
	{
		if(jumpTime_ > 0)
		{
			int hanabiFrame = -1;
			switch(jumpTime_)
			{
			case 10:
				hanabiFrame = 0;
				break;
			case 9:
				hanabiFrame = 1;
				break;
			case 8:
				hanabiFrame = 2;
				break;
			case 7:
				hanabiFrame = 3;
				break;
			case 6:
				hanabiFrame = 4;
				break;
			case 5:
				hanabiFrame = 5;
				break;
			default:
				hanabiFrame = -1;
				break;
			}
			if(hanabiFrame != -1)
			{
				
				AppData.resEffect_.DrawSeb(g, x, y, 10, hanabiFrame);
			}
		}
	}
}
}
