/*
 * Builds one shop catalogue entry (display name, description text, price and a usable flag) from a
 * numeric item id, and supplies static lookups keyed by the same ids. The constructor runs Init
 * and then Load, and Load picks all values from one large switch. For tiered items, Load and
 * TicketItem both read GameForm.GetKindItem for the same id and pick a price from it. Serialize
 * and Deserialize move only the id and the price through a stream. On reading, the name comes from
 * the static GetName rather than from Load. GetItemEquipKind, GetItemEquipPrice and
 * GetCouponIdFromRecipeId are pure id-to-value tables.
 */
namespace data
{
	using java.io;
	using kairo.unity.util;
    using form;


	/// <summary>
	/// Each instance describes one catalogue id. The id_ field is inherited from BaseData, and Load
	/// reads nothing else of the instance to fill the remaining fields.
	/// </summary>
	public class ItemData:BaseData
	{
        /// <summary>
        /// Static, so a single AppData reference is shared by every ItemData instance. None of the
        /// methods shown here read it.
        /// </summary>
        public static main.AppData apdat_;
		public string name_;
		/// <summary>
		/// Load sets this text, but neither CopyItemData nor Serialize carries it. Deserialize also
		/// leaves it alone, so a read-back entry keeps whatever text the instance already had.
		/// </summary>
		public string explain_;
		/// <summary>
		/// Holds the price of the next purchase. For tiered ids it depends on what
		/// GameForm.GetKindItem returned when Load last ran, so the value is stale if that result
		/// changes and Load is not run again.
		/// </summary>
		public int price_;
		public bool new_;
		/// <summary>
		/// Load clears this flag first and sets it back to true in only seven cases: skill boost,
		/// sales manual, friend use, stock, training, clerk extend and make-max-up.
		/// </summary>
		public bool usable_;
        /// <summary>
        /// Item ids run without gaps from 0 through 94. They double as switch labels in every
        /// method of this class, and Serialize writes them as one signed byte, so they must stay
        /// below 128.
        /// </summary>
        public const int SPECIAL_STAMINA_FULL = 0;
        public const int SPECIAL_KUMAX_REFORM = 1;
        public const int ITEM_STOCK_TOREI = 2;
        public const int ITEM_HIGH_TRANING = 3;
        public const int ITEM_CLERK_EXTEND = 4;
        public const int ITEM_SHELF_EXTEND = 5;
        public const int ITEM_TABLE_SET = 6;
        public const int ITEM_SUPER_OVEN = 7;
        public const int ITEM_SUPER_REGI = 8;
        public const int ITEM_MOCHIMOCHI = 9;
        public const int ITEM_SPEED_CONVEYOR = 10;
        /// <summary>
        /// Recipe ids occupy 11 through 35. Each one is paired with a set id exactly 30 higher, for
        /// example 11 with 41 and 35 with 65.
        /// </summary>
        public const int ITEM_RECIPE_JELLY = 11;
        public const int ITEM_RECIPE_VANILLA_ICE = 12;
        public const int ITEM_RECIPE_ZAHHA = 13;
        public const int ITEM_RECIPE_DONUT = 14;
        public const int ITEM_RECIPE_PDING = 15;
        public const int ITEM_RECIPE_SHORT = 16;
        public const int ITEM_RECIPE_BAUMU = 17;
        public const int ITEM_RECIPE_TIRAMISU = 18;
        public const int ITEM_RECIPE_PANNA = 19;
        public const int ITEM_RECIPE_HUGE_PDING = 20;
        public const int ITEM_RECIPE_BABAROA = 21;
        public const int ITEM_RECIPE_SPONGE_DECO = 22;
        public const int ITEM_RECIPE_WAIRO = 23;
        public const int ITEM_RECIPE_3DAN_HOLE = 24;
        public const int ITEM_RECIPE_NOER = 25;
        public const int ITEM_RECIPE_M_TOWER = 26;
        public const int ITEM_RECIPE_TARTE = 27;
        public const int ITEM_RECIPE_GRANITE = 28;
        public const int ITEM_RECIPE_JUMBO_PAFE = 29;
        public const int ITEM_RECIPE_MILL_FILLE = 30;
        public const int ITEM_RECIPE_ROLE_CAKE = 31;
        public const int ITEM_RECIPE_WAFFLE = 32;
        public const int ITEM_RECIPE_CREEM_PUFF = 33;
        public const int ITEM_RECIPE_CHOCOLAT = 34;
        public const int ITEM_RECIPE_KAIRO = 35;
        public const int ITEM_SKILL_BOOST = 36;
        public const int ITEM_MAKE_MAX_UP = 37;
        public const int ITEM_SALES_MANUAL = 38;
        public const int ITEM_KOKOROE = 39;
        public const int ITEM_KANBAN = 40;
        /// <summary>
        /// Set ids occupy 41 through 65. In Load and GetName each set case uses the same material
        /// number as its recipe case, and GetCouponIdFromRecipeId maps each recipe to the set 30
        /// above it.
        /// </summary>
        public const int ITEM_COUPON_JELLY = 41;
        public const int ITEM_COUPON_VANILLA_ICE = 42;
        public const int ITEM_COUPON_ZAHHA = 43;
        public const int ITEM_COUPON_DONUT = 44;
        public const int ITEM_COUPON_PDING = 45;
        public const int ITEM_COUPON_SHORT = 46;
        public const int ITEM_COUPON_BAUMU = 47;
        public const int ITEM_COUPON_TIRAMISU = 48;
        public const int ITEM_COUPON_PANNA = 49;
        public const int ITEM_COUPON_HUGE_PDING = 50;
        public const int ITEM_COUPON_BABAROA = 51;
        public const int ITEM_COUPON_SPONGE_DECO = 52;
        public const int ITEM_COUPON_WAIRO = 53;
        public const int ITEM_COUPON_3DAN_HOLE = 54;
        public const int ITEM_COUPON_NOER = 55;
        public const int ITEM_COUPON_M_TOWER = 56;
        public const int ITEM_COUPON_TARTE = 57;
        public const int ITEM_COUPON_GRANITE = 58;
        public const int ITEM_COUPON_JUMBO_PAFE = 59;
        public const int ITEM_COUPON_MILL_FILLE = 60;
        public const int ITEM_COUPON_ROLE_CAKE = 61;
        public const int ITEM_COUPON_WAFFLE = 62;
        public const int ITEM_COUPON_CREEM_PUFF = 63;
        public const int ITEM_COUPON_CHOCOLAT = 64;
        public const int ITEM_COUPON_KAIRO = 65;
        public const int ITEM_EXTEND_LIMIT = 66;
        public const int ITEM_MOVE_TRACK = 67;
        public const int ITEM_FRIEND_USE = 68;
        public const int ITEM_YOBI_2 = 69;
        public const int ITEM_YOBI_3 = 70;
        public const int ITEM_YOBI_4 = 71;
        public const int ITEM_YOBI_5 = 72;
        public const int ITEM_YOBI_6 = 73;
        public const int ITEM_YOBI_7 = 74;
        /// <summary>
        /// Equipment ids occupy 75 through 94. Load fills these entries from GetItemEquipPrice,
        /// GetItemEquipKind and MoveItem, not from literals.
        /// </summary>
        public const int ITEM_EQUIP_ITEM_1 = 75;
        public const int ITEM_EQUIP_ITEM_2 = 76;
        public const int ITEM_EQUIP_ITEM_3 = 77;
        public const int ITEM_EQUIP_ITEM_4 = 78;
        public const int ITEM_EQUIP_ITEM_5 = 79;
        public const int ITEM_EQUIP_ITEM_6 = 80;
        public const int ITEM_EQUIP_ITEM_7 = 81;
        public const int ITEM_EQUIP_ITEM_8 = 82;
        public const int ITEM_EQUIP_ITEM_9 = 83;
        public const int ITEM_EQUIP_ITEM_10 = 84;
        public const int ITEM_EQUIP_ITEM_11 = 85;
        public const int ITEM_EQUIP_ITEM_12 = 86;
        public const int ITEM_EQUIP_ITEM_13 = 87;
        public const int ITEM_EQUIP_ITEM_14 = 88;
        public const int ITEM_EQUIP_ITEM_15 = 89;
        public const int ITEM_EQUIP_ITEM_16 = 90;
        public const int ITEM_EQUIP_ITEM_17 = 91;
        public const int ITEM_EQUIP_ITEM_18 = 92;
        public const int ITEM_EQUIP_ITEM_19 = 93;
        public const int ITEM_EQUIP_ITEM_20 = 94;
        /// <summary>
        /// One past the highest id (94). Because ids 0 to 94 have no gaps, this also equals the
        /// number of ids.
        /// </summary>
        public const int AMOUNT_KIND = 95;
        /// <summary>
        /// The same suffix text that ends the set label patterns in Load and in the static GetName.
        /// </summary>
        public const string couponName_ = "ｾｯﾄ";

		/// <summary>
		/// Init must run before Load, because Load assigns name, price and text only in the ids it
		/// has a case for. An id with no case therefore keeps the placeholder values from Init.
		/// </summary>
		public ItemData(int no)
		{
			this.Init();
			this.id_ = no;
			this.Load(this.id_);
		}

		/// <summary>
		/// Fills the placeholder name, price and text. These values stay visible for any id Load
		/// does not recognise, such as 69 to 74 or anything above 94.
		/// </summary>
		public void  Init()
		{
			this.name_ = "初期化";
			this.price_ = 999999999;
			this.explain_ = "初期化メッセージ";
		}

		/// <summary>
		/// Fills the fields for the given id from literals or lookups. It can be called again on an
		/// existing instance to refresh tiered prices after GameForm.GetKindItem changes.
		/// </summary>
		public void  Load(int id)
		{
			// The flag is cleared first, so only the cases that set it end up true. That includes
			// a repeated Load on an instance that was usable for a different id.
			this.usable_ = false;

			// Tiered cases assign price_ only inside their inner switch. When GameForm.GetKindItem
			// returns a value with no label, price_ keeps what it held before this call, which for
			// a fresh instance is the Init value.
			switch (id)
			{
				case ItemData.SPECIAL_KUMAX_REFORM:
					this.name_ = "森野工務店";
					this.price_ = 0;
					this.explain_ = "お店のﾘﾌｫｰﾑを依頼します";
					break;
				
				case ItemData.SPECIAL_STAMINA_FULL:
					this.name_ = "ﾊﾟﾃｨﾄﾞﾘﾝｸ";
					this.price_ = 0;
					this.explain_ = "創作ﾎﾟｲﾝﾄが全回復します";
					break;
		            
				case ItemData.ITEM_SKILL_BOOST:
					this.name_ = "創作ｽｷﾙ効果超ｱｯﾌﾟ";
					this.price_ = 15000000;
					this.explain_ = "店員の創作ｽｷﾙの効果が超ｱｯﾌﾟ";
					this.usable_ = true;
					break;
				
				case ItemData.ITEM_SALES_MANUAL:
					this.name_ = "営業ｺﾏﾝﾄﾞ追加";
					this.price_ = 3000;
					this.explain_ = "営業ｺﾏﾝﾄﾞが使えるようになる";
					this.usable_ = true;
					break;
		            
				// The 3000 set here survives only when GameForm.GetKindItem returns something
				// other than 0 to 6. Any value in that range replaces it in the switch below.
				case ItemData.ITEM_FRIEND_USE:
					this.name_ = "ﾌﾚﾝﾄﾞ菓子許可証";
					this.price_ = 3000;
					// Example: a return value of 4 selects 50000. TicketItem maps the same value
					// to 30 tickets.
					switch (GameForm.GetKindItem(ItemData.ITEM_FRIEND_USE))
					{
						
						case 0: this.price_ = 10000;  break;
						
						case 1: this.price_ = 20000;  break;
						
						case 2: this.price_ = 30000;  break;
						
						case 3: this.price_ = 40000;  break;
						
						case 4: this.price_ = 50000;  break;
						
						case 5: this.price_ = 1000000; break;
						
						case 6: this.price_ = 5000000; break;
					}
					
					this.explain_ = "ﾌﾚﾝﾄﾞのお菓子の設置限界数UP";
					this.usable_ = true;
					break;
				
				case ItemData.ITEM_STOCK_TOREI:
					this.name_ = "お菓子ｽﾄｯｸ数ｱｯﾌﾟ";
					// Eight tiers, 0 to 7. A return value of 3 gives 40000, while 8 falls through
					// and leaves price_ unchanged, because no price is set before this switch.
					switch (GameForm.GetKindItem(ItemData.ITEM_STOCK_TOREI))
					{
						
						case 0: this.price_ = 10000; break;
						
						case 1: this.price_ = 20000; break;
						
						case 2: this.price_ = 30000; break;
						
						case 3: this.price_ = 40000; break;
						
						case 4: this.price_ = 50000; break;
						
						case 5: this.price_ = 1000000; break;
						
						case 6: this.price_ = 5000000; break;
						
						case 7: this.price_ = 8200000; break;
					}
					


					this.explain_ = "作り置き出来る数が増えます";
					this.usable_ = true;
					break;
				
				case ItemData.ITEM_HIGH_TRANING:
					this.name_ = "教育ﾒﾆｭｰ数ｱｯﾌﾟ";
					this.price_ = 800000;
					this.explain_ = "店員の教育ﾒﾆｭｰが増えます";
					this.usable_ = true;
					break;
				
				case ItemData.ITEM_CLERK_EXTEND:
					this.name_ = "雇用人数ｱｯﾌﾟ";
					// Three tiers, 0 to 2. TicketItem gives this id ticket prices for exactly the
					// same three values (3, 5 and 10).
					switch (GameForm.GetKindItem(ItemData.ITEM_CLERK_EXTEND))
					{
						
						case 0: this.price_ = 50000; break;
						
						case 1: this.price_ = 100000; break;
						
						case 2: this.price_ = 810000; break;
					}
					
					this.explain_ = "店員を雇える数が増えます";
					this.usable_ = true;
					break;
				
				// This case never sets usable_, so the flag stays false from the start of Load. It
				// has five tiers, 0 to 4.
				case ItemData.ITEM_SHELF_EXTEND:
					this.name_ = "棚設置数ｱｯﾌﾟ";
					switch (GameForm.GetKindItem(ItemData.ITEM_SHELF_EXTEND))
					{
						
						case 0: this.price_ = 30000; break;
						
						case 1: this.price_ = 40000; break;
						
						case 2: this.price_ = 50000; break;
						
						case 3: this.price_ = 160000; break;
						
						case 4: this.price_ = 380000; break;
					}
					
					this.explain_ = "棚を設置できる数が増えます";
					break;

				case ItemData.ITEM_TABLE_SET:
					this.name_ = "座席数ｱｯﾌﾟ";

                    // Two tiers, 0 and 1, matching the two ticket prices in TicketItem. Any other
                    // value leaves price_ unchanged.
                    switch (GameForm.GetKindItem(ItemData.ITEM_TABLE_SET))
					{
						
						case 0: this.price_ = 100000; break;
						
						case 1: this.price_ = 670000; break;
					}
					
					this.explain_ = "お店にﾃｰﾌﾞﾙｾｯﾄを追加できます";
					break;
				
				case ItemData.ITEM_SUPER_OVEN:
					this.name_ = "生産量ｱｯﾌﾟ";
					// Six tiers, 0 to 5. For example, a return value of 3 selects 3200000.
					switch (GameForm.GetKindItem(ItemData.ITEM_SUPER_OVEN))
					{
						
						case 0: this.price_ = 5000; break;
						
						case 1: this.price_ = 50000; break;
						
						case 2: this.price_ = 100000; break;
						
						case 3: this.price_ = 3200000; break;
						
						case 4: this.price_ = 5900000; break;
						
						case 5: this.price_ = 6000000; break;
					}
					
					this.explain_ = "ｷｯﾁﾝﾚﾝｼﾞから飛び出る数がｱｯﾌﾟ";
					break;
				
				case ItemData.ITEM_SPEED_CONVEYOR:
					this.name_ = "運搬速度ｱｯﾌﾟ";
					this.price_ = 3000000;
					this.explain_ = "棚への補充速度がｱｯﾌﾟ";
					break;
				
				case ItemData.ITEM_SUPER_REGI:
					this.name_ = "ﾚｼﾞ速度ｱｯﾌﾟ";
					this.price_ = 7500000;
					this.explain_ = "ﾚｼﾞ打ちの速度が早くなります";
					break;
				
				case ItemData.ITEM_MOCHIMOCHI:
					this.name_ = "すごい生地率ｱｯﾌﾟ";
					// Four tiers, 0 to 3. There is no default price before the switch.
					switch (GameForm.GetKindItem(ItemData.ITEM_MOCHIMOCHI))
					{
						
						case 0: this.price_ = 10000; break;
						
						case 1: this.price_ = 50000; break;
						
						case 2: this.price_ = 5000000; break;
						
						case 3: this.price_ = 8000000; break;
					}
					
					this.explain_ = "光るもちもち生地の発生率ｱｯﾌﾟ";
					break;
				
				case ItemData.ITEM_RECIPE_JELLY:
					// The material number passed to Material.GetName chooses which material name
					// appears in the label. The matching set case further down must use the same
					// number so that the recipe and its set show the same name.
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(2));
					this.price_ = 10000;
					this.explain_ = "創作時ベースとして使えます";
					break;

				// Every recipe case uses one shared description, a flat price and leaves usable_
				// false. Only the material number and the price differ from case to case.
				case ItemData.ITEM_RECIPE_VANILLA_ICE:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(1));
					this.price_ = 8000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_RECIPE_ZAHHA:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(21));
					this.price_ = 75000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_RECIPE_DONUT:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(29));
					this.price_ = 5000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_RECIPE_PDING:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(30));
					this.price_ = 6000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_RECIPE_SHORT:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(34));
					this.price_ = 5000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_RECIPE_BAUMU:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(35));
					this.price_ = 50000;
					this.explain_ = "創作時ベースとして使えます";
					break;



				
				case ItemData.ITEM_RECIPE_TIRAMISU:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(40));
					this.price_ = 15000;
					this.explain_ = "創作時ベースとして使えます";
					break;

				case ItemData.ITEM_RECIPE_PANNA:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(41));
					this.price_ = 15000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_RECIPE_HUGE_PDING:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(42));
					this.price_ = 80000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_RECIPE_BABAROA:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(43));
					this.price_ = 15000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_RECIPE_SPONGE_DECO:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(44));
					this.price_ = 60000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_RECIPE_WAIRO:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(45));
					this.price_ = 120000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_RECIPE_3DAN_HOLE:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(46));
					this.price_ = 100000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_RECIPE_NOER:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(47));
					this.price_ = 50000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_RECIPE_M_TOWER:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(48));
					this.price_ = 100000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_RECIPE_TARTE:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(49));
					this.price_ = 50000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_RECIPE_GRANITE:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(50));
					this.price_ = 40000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_RECIPE_JUMBO_PAFE:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(51));
					this.price_ = 100000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_RECIPE_MILL_FILLE:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(52));
					this.price_ = 15000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_RECIPE_ROLE_CAKE:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(53));
					this.price_ = 15000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_RECIPE_WAFFLE:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(54));
					this.price_ = 20000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_RECIPE_CREEM_PUFF:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(5));
					this.price_ = 6000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_RECIPE_CHOCOLAT:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(6));
					this.price_ = 5000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_RECIPE_KAIRO:
					this.name_ = system.KairoText.LT("ﾚｼﾋﾟ[<0>]", Material.GetName(39));
					this.price_ = 250000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				// The 5000000 assigned first is kept for any return value outside 0 to 29. Inside
				// that range, for example, 20 gives 11000000 and 29 gives 99999999, which still
				// fits in an int.
				case ItemData.ITEM_MAKE_MAX_UP:
					this.name_ = "創作ﾎﾟｲﾝﾄ限界ｱｯﾌﾟ";
					this.price_ = 5000000;
					switch (GameForm.GetKindItem(ItemData.ITEM_MAKE_MAX_UP))
					{
						
						case 0: this.price_ = 50000; break;
						
						case 1: this.price_ = 60000; break;
						
						case 2: this.price_ = 80000; break;
						
						case 3: this.price_ = 100000; break;
						
						case 4: this.price_ = 150000; break;
						
						case 5: this.price_ = 200000; break;
						
						case 6: this.price_ = 300000; break;
						
						case 7: this.price_ = 350000; break;
						
						case 8: this.price_ = 400000; break;
						
						case 9: this.price_ = 500000; break;
						
						case 10: this.price_ = 550000; break;
						
						case 11: this.price_ = 600000; break;
						
						case 12: this.price_ = 650000; break;
						
						case 13: this.price_ = 700000; break;
						
						case 14: this.price_ = 750000; break;
						
						case 15: this.price_ = 800000; break;
						
						case 16: this.price_ = 850000; break;
						
						case 17: this.price_ = 900000; break;
						
						case 18: this.price_ = 950000; break;
						
						case 19: this.price_ = 1000000; break;
						
						case 20: this.price_ = 11000000; break;
						
						case 21: this.price_ = 12000000; break;
						
						case 22: this.price_ = 22500000; break;
						
						case 23: this.price_ = 33000000; break;
						
						case 24: this.price_ = 45000000; break;
						
						case 25: this.price_ = 56000000; break;
						
						case 26: this.price_ = 67000000; break;
						
						case 27: this.price_ = 78000000; break;
						
						case 28: this.price_ = 89000000; break;
						
						case 29: this.price_ = 99999999; break;
					}
					
					this.explain_ = "創作ﾎﾟｲﾝﾄの限界が１増えます";
					this.usable_ = true;
					break;
				
				case ItemData.ITEM_KOKOROE:
					this.name_ = "上級ﾊﾟﾃｨｼｴの心得";
					this.price_ = 270000;
					this.explain_ = "創作で皿にｼﾛｯﾌﾟを使用可能";
					break;
				
				case ItemData.ITEM_KANBAN:
					this.name_ = "店頭看板";
					this.price_ = 5000;
					this.explain_ = "ｵｽｽﾒ菓子を設定可能になります";
					break;
				
				// Each set case repeats its recipe's material number and description. Prices often
				// match the recipe, but not always: the jelly recipe is 10000 while its set is
				// 80000.
				case ItemData.ITEM_COUPON_JELLY:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(2));
					this.price_ = 80000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_VANILLA_ICE:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(1));
					this.price_ = 8500;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_ZAHHA:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(21));
					this.price_ = 75000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_DONUT:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(29));
					this.price_ = 8000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				
				case ItemData.ITEM_COUPON_PDING:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(30));
					this.price_ = 9000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_SHORT:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(34));
					this.price_ = 8500;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_BAUMU:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(35));
					this.price_ = 50000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_TIRAMISU:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(40));
					this.price_ = 15000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_PANNA:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(41));
					this.price_ = 15000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_HUGE_PDING:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(42));
					this.price_ = 80000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_BABAROA:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(43));
					this.price_ = 16000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_SPONGE_DECO:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(44));
					this.price_ = 60000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_WAIRO:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(45));
					this.price_ = 120000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_3DAN_HOLE:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(46));
					this.price_ = 100000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_NOER:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(47));
					this.price_ = 50000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_M_TOWER:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(48));
					this.price_ = 100000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_TARTE:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(49));
					this.price_ = 50000;
					this.explain_ = "創作時ベースとして使えます";
					break;

				case ItemData.ITEM_COUPON_GRANITE:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(50));
					this.price_ = 40000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_JUMBO_PAFE:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(51));
					this.price_ = 100000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_MILL_FILLE:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(52));
					this.price_ = 15000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_ROLE_CAKE:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(53));
					this.price_ = 16000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_WAFFLE:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(54));
					this.price_ = 18000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_CREEM_PUFF:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(5));
					this.price_ = 8000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_CHOCOLAT:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(6));
					this.price_ = 7500;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				case ItemData.ITEM_COUPON_KAIRO:
					this.name_ = system.KairoText.LT("｢<0>｣ｾｯﾄ", Material.GetName(39));
					this.price_ = 250000;
					this.explain_ = "創作時ベースとして使えます";
					break;
				
				// Flat price here. TicketItem also lists this id at a fixed two tickets.
				case ItemData.ITEM_EXTEND_LIMIT:
					this.name_ = "限界突破ﾊﾟｽ";
					this.price_ = 5000000;
					this.explain_ = "お菓子のﾊﾟﾗﾒｰﾀ限界が1000ｱｯﾌﾟ";
					break;
				
				case ItemData.ITEM_MOVE_TRACK:
					this.name_ = "行商ﾄﾗｯｸ";
					this.price_ = 3000;
					this.explain_ = "行商ができるようになります";
					break;
				
				// All twenty equipment ids share one body that goes through the static tables.
				// Adding an equipment id means adding it here, in GetItemEquipKind and in
				// GetItemEquipPrice.
				case ItemData.ITEM_EQUIP_ITEM_1:
				case ItemData.ITEM_EQUIP_ITEM_2:
				case ItemData.ITEM_EQUIP_ITEM_3:
				case ItemData.ITEM_EQUIP_ITEM_4:
				case ItemData.ITEM_EQUIP_ITEM_5:
				case ItemData.ITEM_EQUIP_ITEM_6:
				case ItemData.ITEM_EQUIP_ITEM_7:
				case ItemData.ITEM_EQUIP_ITEM_8:
				case ItemData.ITEM_EQUIP_ITEM_9:
				case ItemData.ITEM_EQUIP_ITEM_10:
				case ItemData.ITEM_EQUIP_ITEM_11:
				case ItemData.ITEM_EQUIP_ITEM_12:
				case ItemData.ITEM_EQUIP_ITEM_13:
				case ItemData.ITEM_EQUIP_ITEM_14:
				case ItemData.ITEM_EQUIP_ITEM_15:
				case ItemData.ITEM_EQUIP_ITEM_16:
				case ItemData.ITEM_EQUIP_ITEM_17:
				case ItemData.ITEM_EQUIP_ITEM_18:
				case ItemData.ITEM_EQUIP_ITEM_19:
				case ItemData.ITEM_EQUIP_ITEM_20:
					this.price_ = GetItemEquipPrice(id);
					// Name and caption both use the kind from GetItemEquipKind, not the id itself.
					// For example, ITEM_EQUIP_ITEM_1 (75) becomes kind 2 before MoveItem is asked.
					this.name_ = MoveItem.GetName(GetItemEquipKind(id));
					this.explain_ = MoveItem.GetCaption(GetItemEquipKind(id));
					break;
				// Unlisted ids, including 69 to 74 and anything out of range, change nothing but
				// usable_. They keep the earlier name, price and text.
				default:
					break;
				
			}
		}

		/// <summary>
		/// Returns whatever Init, Load or Deserialize last stored. After Deserialize it is the
		/// static GetName result and may be empty.
		/// </summary>
		public string GetName()
		{
			return this.name_;
		}

		/// <summary>
		/// Returns whatever Init, Load or Deserialize last stored.
		/// </summary>
		public int GetPrice()
		{
			return this.price_;
		}

		/// <summary>
		/// Copies id, price, name and the usable flag into dst. The dst object keeps its own
		/// explain_ and new_.
		/// </summary>
		public void  CopyItemData(ItemData dst)
		{
			dst.id_ = this.id_;
			dst.price_ = this.price_;
			dst.name_ = this.name_;
			dst.usable_ = this.usable_;
		}

		/// <summary>
		/// A lighter name lookup that needs no instance and reads no tier. Deserialize relies on
		/// it.
		/// </summary>
		public static string GetName(int id)
		{
			// Stays empty for ids without a case here, including 0, 1, 9, every recipe id and
			// every equipment id.
			string str = string.Empty;
			
			switch (id)
			{
				case ITEM_SKILL_BOOST:
					str = "創作ｽｷﾙ効果超ｱｯﾌﾟ";
					break;

				case ItemData.ITEM_SALES_MANUAL:
					str = "棚設置数ｱｯﾌﾟ";
					break;
				
				case ItemData.ITEM_STOCK_TOREI:
					str = "お菓子ｽﾄｯｸ数ｱｯﾌﾟ";
					break;
				
				case ItemData.ITEM_HIGH_TRANING:
					str = "教育ﾒﾆｭｰ数ｱｯﾌﾟ";
					break;
				
				case ItemData.ITEM_CLERK_EXTEND:
					str = "雇用人数ｱｯﾌﾟ";
					break;
				
				case ItemData.ITEM_SHELF_EXTEND:
					str = "棚設置数ｱｯﾌﾟ";
					break;
				
				case ItemData.ITEM_TABLE_SET:
					str = "座席数ｱｯﾌﾟ";
					break;
				
				case ItemData.ITEM_SUPER_OVEN:
					str = "生産量ｱｯﾌﾟ";
					break;
				
				case ItemData.ITEM_SUPER_REGI:
					str = "ﾚｼﾞ速度ｱｯﾌﾟ";
					break;
				
				case ItemData.ITEM_MOCHIMOCHI:
					str = "すごい生地率ｱｯﾌﾟ";
					break;
				
				case ItemData.ITEM_SPEED_CONVEYOR:
					str = "運搬速度ｱｯﾌﾟ";
					break;
				
				case ItemData.ITEM_MAKE_MAX_UP:
					str = "創作ﾎﾟｲﾝﾄ限界ｱｯﾌﾟ";
					break;
				
				case ItemData.ITEM_KOKOROE:
					str = "上級ﾊﾟﾃｨｼｴの心得";
					break;
				
				case ItemData.ITEM_KANBAN:
					str = "店頭看板";
					break;
				
				case ItemData.ITEM_EXTEND_LIMIT:
					str = "限界突破ﾊﾟｽ";
					break;
				
				case ItemData.ITEM_MOVE_TRACK:
					str = "行商ﾄﾗｯｸ";
					break;
				
				case ItemData.ITEM_FRIEND_USE:
					str = "ﾌﾚﾝﾄﾞ菓子許可証";
					break;

				// Set labels take the same material number as the matching set case in Load. Keep
				// the two switches in step when adding a set.
				case ItemData.ITEM_COUPON_JELLY:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(2));
					break;
				
				case ItemData.ITEM_COUPON_VANILLA_ICE:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(1));
					break;
				
				case ItemData.ITEM_COUPON_ZAHHA:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(21));
					break;
				
				case ItemData.ITEM_COUPON_DONUT:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(29));
					break;
				
				case ItemData.ITEM_COUPON_PDING:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(30));
					break;
				
				case ItemData.ITEM_COUPON_SHORT:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(34));
					break;
				
				case ItemData.ITEM_COUPON_BAUMU:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(35));
					break;
				
				case ItemData.ITEM_COUPON_TIRAMISU:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(40));
					break;
				
				case ItemData.ITEM_COUPON_PANNA:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(41));
					break;
				
				case ItemData.ITEM_COUPON_HUGE_PDING:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(42));
					break;
				
				case ItemData.ITEM_COUPON_BABAROA:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(43));
					break;
				
				case ItemData.ITEM_COUPON_SPONGE_DECO:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(44));
					break;
				
				case ItemData.ITEM_COUPON_WAIRO:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(45));
					break;
				
				case ItemData.ITEM_COUPON_3DAN_HOLE:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(46));
					break;
				
				case ItemData.ITEM_COUPON_NOER:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(47));
					break;
				
				case ItemData.ITEM_COUPON_M_TOWER:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(48));
					break;
				
				case ItemData.ITEM_COUPON_TARTE:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(49));
					break;
				
				case ItemData.ITEM_COUPON_GRANITE:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(50));
					break;
				
				case ItemData.ITEM_COUPON_JUMBO_PAFE:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(51));
					break;
				
				case ItemData.ITEM_COUPON_MILL_FILLE:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(52));
					break;
				
				case ItemData.ITEM_COUPON_ROLE_CAKE:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(53));
					break;
				
				case ItemData.ITEM_COUPON_WAFFLE:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(54));
					break;
				
				case ItemData.ITEM_COUPON_CREEM_PUFF:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(5));
					break;
				
				case ItemData.ITEM_COUPON_CHOCOLAT:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(6));
					break;
				
				case ItemData.ITEM_COUPON_KAIRO:
					str = system.KairoText.LT("「<0>」ｾｯﾄ", Material.GetName(39));
					break;
				
			}
			return str;
		}

        /// <summary>
        /// Writes two fields only, id then price. A reader must take them back in exactly that
        /// order.
        /// </summary>
        public void Serialize(OutputStream os)
		{
			// Cast to sbyte, so one byte holds the id. Every defined id (0 to 94) fits in a signed
			// byte.
			StreamUtil.WriteByte(os, (sbyte) this.id_);
			// The price is written whole: upgrade and recipe prices set in Load often exceed 16 bits.
			StreamUtil.WriteInt(os, this.price_);
		}
        
        /// <summary>
        /// Does not call Load. The price read from the stream is kept as written even if the tier
        /// has moved since, and explain_ and usable_ are left as they were.
        /// </summary>
        public void Deserialize(InputStream var_is)
		{
			// The read order must match Serialize: one byte for the id, then one int for the
			// price.
			this.id_ = StreamUtil.ReadByte(var_is);
			this.price_ = StreamUtil.ReadInt(var_is);
			// The name is rebuilt from the id rather than read from the stream. For ids the static
			// GetName has no case for, name_ becomes an empty string.
			this.name_ = GetName(this.id_);
		}
		/// <summary>
		/// Maps an equipment id (75 to 94) to the kind number that MoveItem uses. Any id outside the
		/// equipment range returns 0.
		/// </summary>
		public static int GetItemEquipKind(int id)
		{
			int equipKind = 0;
			// The kind numbers do not follow id order. For example, ITEM_EQUIP_ITEM_7 maps to 33
			// and ITEM_EQUIP_ITEM_18 maps to 19.
			switch (id)
			{
				case ItemData.ITEM_EQUIP_ITEM_1:
					equipKind = 2;
					break;
				case ItemData.ITEM_EQUIP_ITEM_2:
					equipKind = 7;
					break;
				case ItemData.ITEM_EQUIP_ITEM_3:
					equipKind = 12;
					break;
				case ItemData.ITEM_EQUIP_ITEM_4:
					equipKind = 4;
					break;
				case ItemData.ITEM_EQUIP_ITEM_5:
					equipKind = 9;
					break;
				case ItemData.ITEM_EQUIP_ITEM_6:
					equipKind = 14;
					break;
				case ItemData.ITEM_EQUIP_ITEM_7:
					equipKind = 33;
					break;
				case ItemData.ITEM_EQUIP_ITEM_8:
					equipKind = 38;
					break;
				case ItemData.ITEM_EQUIP_ITEM_9:
					equipKind = 25;
					break;
				case ItemData.ITEM_EQUIP_ITEM_10:
					equipKind = 18;
					break;
				case ItemData.ITEM_EQUIP_ITEM_11:
					equipKind = 41;
					break;
				case ItemData.ITEM_EQUIP_ITEM_12:
					equipKind = 45;
					break;
				case ItemData.ITEM_EQUIP_ITEM_13:
					equipKind = 46;
					break;
				case ItemData.ITEM_EQUIP_ITEM_14:
					equipKind = 50;
					break;
				case ItemData.ITEM_EQUIP_ITEM_15:
					equipKind = 51;
					break;
				case ItemData.ITEM_EQUIP_ITEM_16:
					equipKind = 55;
					break;
				case ItemData.ITEM_EQUIP_ITEM_17:
					equipKind = 56;
					break;
				case ItemData.ITEM_EQUIP_ITEM_18:
					equipKind = 19;
					break;
				case ItemData.ITEM_EQUIP_ITEM_19:
					equipKind = 22;
					break;
				case ItemData.ITEM_EQUIP_ITEM_20:
					equipKind = 23;
					break;
			}
			return equipKind;
		}
		
		/// <summary>
		/// Returns the price of an equipment item. Ids outside the equipment range return 0.
		/// </summary>
		public static int GetItemEquipPrice(int id)
		{
			int equipPrice = 0;
			// The values here (30 to 500) are far below the literal prices in Load. Load stores
			// them in the same price_ field.
			switch (id)
			{

				case ItemData.ITEM_EQUIP_ITEM_1:

					equipPrice = 30;
					break;
				case ItemData.ITEM_EQUIP_ITEM_2:
					equipPrice = 30;
					break;
				case ItemData.ITEM_EQUIP_ITEM_3:
					equipPrice = 30;
					break;
				case ItemData.ITEM_EQUIP_ITEM_4:
					equipPrice = 100;
					break;
				case ItemData.ITEM_EQUIP_ITEM_5:
					equipPrice = 100;
					break;
				case ItemData.ITEM_EQUIP_ITEM_6:
					equipPrice = 100;
					break;
				case ItemData.ITEM_EQUIP_ITEM_7:
					equipPrice = 180;
					break;
				case ItemData.ITEM_EQUIP_ITEM_8:
					equipPrice = 200;
					break;
				case ItemData.ITEM_EQUIP_ITEM_9:
					equipPrice = 160;
					break;
				case ItemData.ITEM_EQUIP_ITEM_10:
					equipPrice = 90;
					break;
				case ItemData.ITEM_EQUIP_ITEM_11:
					equipPrice = 60;
					break;
				case ItemData.ITEM_EQUIP_ITEM_12:
					equipPrice = 140;
					break;
				case ItemData.ITEM_EQUIP_ITEM_13:
					equipPrice = 250;
					break;
				case ItemData.ITEM_EQUIP_ITEM_14:
					equipPrice = 80;
					break;
				case ItemData.ITEM_EQUIP_ITEM_15:
					equipPrice = 160;
					break;
				case ItemData.ITEM_EQUIP_ITEM_16:
					equipPrice = 80;
					break;
				case ItemData.ITEM_EQUIP_ITEM_17:
					equipPrice = 160;
					break;
				case ItemData.ITEM_EQUIP_ITEM_18:
					equipPrice = 100;
					break;
				case ItemData.ITEM_EQUIP_ITEM_19:
					equipPrice = 300;
					break;
				case ItemData.ITEM_EQUIP_ITEM_20:
					equipPrice = 500;
					break;
			}
			return equipPrice;
		}
		/// <summary>
		/// Maps each recipe id to its set id. Every mapped pair differs by 30; for example,
		/// ITEM_RECIPE_TARTE (27) gives ITEM_COUPON_TARTE (57).
		/// </summary>
		public static int GetCouponIdFromRecipeId(int recipeId)
		{
			// Any id that is not a recipe returns 0, which is also the value of
			// SPECIAL_STAMINA_FULL.
			int couponId = 0;
			switch (recipeId)
			{
				case ItemData.ITEM_RECIPE_JELLY:
					couponId = ItemData.ITEM_COUPON_JELLY;
					break;
				case ItemData.ITEM_RECIPE_VANILLA_ICE:
					couponId = ItemData.ITEM_COUPON_VANILLA_ICE;
					break;
				case ItemData.ITEM_RECIPE_ZAHHA:
					couponId = ItemData.ITEM_COUPON_ZAHHA;
					break;
				case ItemData.ITEM_RECIPE_DONUT:
					couponId = ItemData.ITEM_COUPON_DONUT;
					break;
				case ItemData.ITEM_RECIPE_PDING:
					couponId = ItemData.ITEM_COUPON_PDING;
					break;
				case ItemData.ITEM_RECIPE_SHORT:
					couponId = ItemData.ITEM_COUPON_SHORT;
					break;
				case ItemData.ITEM_RECIPE_BAUMU:
					couponId = ItemData.ITEM_COUPON_BAUMU;
					break;
				case ItemData.ITEM_RECIPE_TIRAMISU:
					couponId = ItemData.ITEM_COUPON_TIRAMISU;
					break;
				case ItemData.ITEM_RECIPE_PANNA:
					couponId = ItemData.ITEM_COUPON_PANNA;
					break;
				case ItemData.ITEM_RECIPE_HUGE_PDING:
					couponId = ItemData.ITEM_COUPON_HUGE_PDING;
					break;
				case ItemData.ITEM_RECIPE_BABAROA:
					couponId = ItemData.ITEM_COUPON_BABAROA;
					break;
				case ItemData.ITEM_RECIPE_SPONGE_DECO:
					couponId = ItemData.ITEM_COUPON_SPONGE_DECO;
					break;
				case ItemData.ITEM_RECIPE_WAIRO:
					couponId = ItemData.ITEM_COUPON_WAIRO;
					break;
				case ItemData.ITEM_RECIPE_3DAN_HOLE:
					couponId = ItemData.ITEM_COUPON_3DAN_HOLE;
					break;
				case ItemData.ITEM_RECIPE_NOER:
					couponId = ItemData.ITEM_COUPON_NOER;
					break;
				case ItemData.ITEM_RECIPE_M_TOWER:
					couponId = ItemData.ITEM_COUPON_M_TOWER;
					break;
				case ItemData.ITEM_RECIPE_TARTE:
					couponId = ItemData.ITEM_COUPON_TARTE;
					break;
				case ItemData.ITEM_RECIPE_GRANITE:
					couponId = ItemData.ITEM_COUPON_GRANITE;
					break;
				case ItemData.ITEM_RECIPE_JUMBO_PAFE:
					couponId = ItemData.ITEM_COUPON_JUMBO_PAFE;
					break;
				case ItemData.ITEM_RECIPE_MILL_FILLE:
					couponId = ItemData.ITEM_COUPON_MILL_FILLE;
					break;
				case ItemData.ITEM_RECIPE_ROLE_CAKE:
					couponId = ItemData.ITEM_COUPON_ROLE_CAKE;
					break;
				case ItemData.ITEM_RECIPE_WAFFLE:
					couponId = ItemData.ITEM_COUPON_WAFFLE;
					break;
				case ItemData.ITEM_RECIPE_CREEM_PUFF:
					couponId = ItemData.ITEM_COUPON_CREEM_PUFF;
					break;
				case ItemData.ITEM_RECIPE_CHOCOLAT:
					couponId = ItemData.ITEM_COUPON_CHOCOLAT;
					break;
				case ItemData.ITEM_RECIPE_KAIRO:
					couponId = ItemData.ITEM_COUPON_KAIRO;
					break;
			}
			return couponId;
		}

		/// <summary>
		/// Returns the price in tickets of the next purchase, using the same owned counts as Load.
		/// It returns -1 when the item cannot be bought with tickets, or when the owned count is
		/// past the last tier.
		/// </summary>
		public static int TicketItem(int id)
		{
			// Stays -1 for every id not tested below and for tier values with no label.
			int ticketPrice = -1;
			if (id == ItemData.ITEM_CLERK_EXTEND)
			{
				// Uses the same three tiers as the money prices in Load. For example, a return
				// value of 1 costs 5 tickets here and 100000 in Load.
				switch (GameForm.GetKindItem(ItemData.ITEM_CLERK_EXTEND))
				{
					case 0:
						ticketPrice = 3;
						break;
					case 1:
						ticketPrice = 5;
						break;
					case 2:
						ticketPrice = 10;
						break;
				}
			}
			else if (id == ItemData.ITEM_EXTEND_LIMIT)
			{
				// A fixed cost that does not read any tier.
				ticketPrice = 2;
			}
			else if (id == ItemData.ITEM_FRIEND_USE)
			{
				// Seven tiers, 0 to 6, the same values Load prices for this id. For example, 6
				// costs 50 tickets.
				switch (GameForm.GetKindItem(ItemData.ITEM_FRIEND_USE))
				{
					case 0:
						ticketPrice = 1;
						break;
					case 1:
						ticketPrice = 3;
						break;
					case 2:
						ticketPrice = 5;
						break;
					case 3:
						ticketPrice = 15;
						break;
					case 4:
						ticketPrice = 30;
						break;
					case 5:
						ticketPrice = 40;
						break;
					case 6:
						ticketPrice = 50;
						break;
				}
			}
			else if (id == ItemData.ITEM_TABLE_SET)
            {
                // Two tiers. A return value of 1 costs 8 tickets, and any value above 1 returns
                // -1.
                switch (GameForm.GetKindItem(ItemData.ITEM_TABLE_SET))
				{
					case 0:
						ticketPrice = 5;
						break;
					case 1:
						ticketPrice = 8;
						break;
				}
			}
			else if (id == ItemData.SPECIAL_STAMINA_FULL)
			{
				// A fixed cost of one ticket. Load sets this id's money price to 0.
				ticketPrice = 1;
			}
			return ticketPrice;
		}
	}
}
