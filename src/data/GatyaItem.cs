/*
 * Describes gacha rewards by integer id and applies them. Static GetNowAppearItemRare and
 * GetNowAppearItemNormal draw an id from tables picked by box (0, 1 or 2) and rank (0 to 9). The
 * rare draw can then be replaced by interior, creation-point, campaign and low-stock rules. An
 * instance wraps one drawn id: GetName gives its label, GetTypeA its category, and GetAction
 * applies the reward through form.GameForm and main.AppData. The campaign flag and its masu id are
 * static, so they are shared by every instance. GetNowAppearItemRare sets them and GetAction
 * clears them.
 */
using System;

namespace data
{
	/// <summary>
	/// One instance holds one reward id in id_. Its three small int arrays are reused as scratch
	/// and return buffers on every call, so one instance should not be shared by callers that keep
	/// the returned arrays.
	/// </summary>
	public class GatyaItem
	{
		/// <summary>
		/// Leaves id_ at -1 and type_ at its default of 0. Because -1 matches no case, GetName,
		/// GetAction and GetTypeA all fall through to their defaults for such an item.
		/// </summary>
		public GatyaItem()
		{
			this.Init();
		}

		/// <summary>
		/// type_ is computed only here. A later Init(int) call changes id_ but leaves type_ with
		/// the category of the old id.
		/// </summary>
		public GatyaItem(int id)
		{
			this.Init(id);
			this.type_ = this.GetTypeA();
		}

		/// <summary>
		/// -1 lies outside the id range 0 to 63, so every id switch falls through and all three
		/// CheckGet methods return false.
		/// </summary>
		public void Init()
		{
			this.id_ = -1;
		}

		/// <summary>
		/// Only stores the id. It neither validates the id nor recomputes type_.
		/// </summary>
		public void Init(int id)
		{
			this.id_ = id;
		}

		/// <summary>
		/// Works without an instance. Ids with no case, such as -1 or 64 and above, return
		/// string.Empty.
		/// </summary>
		public static string GetName(int id)
		{
			string text = string.Empty;
			switch (id)
			{
			case 0:
				text = "創作ﾎﾟｲﾝﾄ全回復";
				break;
			case 1:
				// For product-set ids 1 to 24, the product name and its count are joined by a tab
				// into one argument for the template. The count matches the quantity GetAction
				// grants. For example, id 4 appends 2 here and GetAction calls AddHaveItem(51, 2).
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ｶｲﾛ芋ﾖｳｶﾝ\t" + 1
				});
				break;
			case 2:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ﾜｲﾛｹｰｷ\t" + 1
				});
				break;
			case 3:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"3段ﾎｰﾙ\t" + 1
				});
				break;
			case 4:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ﾊﾞﾊﾞﾛｱ\t" + 2
				});
				break;
			case 5:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ﾊﾞｳﾑｸｰﾍﾝ\t" + 2
				});
				break;
			case 6:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ｼｮｺﾗ\t" + 3
				});
				break;
			case 7:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ｼｭｰｸﾘｰﾑ\t" + 3
				});
				break;
			case 8:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ﾄﾞｰﾅﾂ\t" + 3
				});
				break;
			case 9:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ｸﾞﾗﾆﾃ\t" + 2
				});
				break;
			case 10:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ﾃﾞｶﾌﾟﾘﾝ\t" + 1
				});
				break;
			case 11:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ﾋﾞｯｸﾞﾊﾟﾌｪ\t" + 1
				});
				break;
			case 12:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ﾏｶﾛﾝﾀﾜｰ\t" + 1
				});
				break;
			case 13:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ﾌﾞｯｼｭﾉｴﾙ\t" + 2
				});
				break;
			case 14:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ﾊﾟﾝﾅｺｯﾀ\t" + 2
				});
				break;
			case 15:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ﾌﾟﾘﾝ\t" + 3
				});
				break;
			case 16:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ﾛｰﾙｹｰｷ\t" + 2
				});
				break;
			case 17:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ｼｮｰﾄｹｰｷ\t" + 3
				});
				break;
			case 18:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ﾀﾙﾄ\t" + 2
				});
				break;
			case 19:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ﾃｨﾗﾐｽ\t" + 3
				});
				break;
			case 20:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ﾊﾞﾆﾗｱｲｽ\t" + 3
				});
				break;
			case 21:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ﾜｯﾌﾙ\t" + 2
				});
				break;
			case 22:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ｻﾞｯﾊﾄﾙﾃ\t" + 2
				});
				break;
			case 23:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ﾐﾙﾌｨｰﾕ\t" + 2
				});
				break;
			case 24:
				text = system.KairoText.LT("<0>ｾｯﾄ <1>個", new string[]
				{
					"ﾚｱﾁｰｽﾞｹｰｷ\t" + 2
				});
				break;
			case 25:
				// Ids 25 to 44 and 55 to 59 pass only a number. For ids 30 to 44 and 55 to 59 that
				// number equals the medal amount GetAction adds. For example, id 41 passes 25 and
				// GetAction calls AddGetMedalEstimate(25).
				text = system.KairoText.LT("", new object[]
				{
					25
				});
				break;
			case 26:
				text = system.KairoText.LT("", new object[]
				{
					50
				});
				break;
			case 27:
				text = system.KairoText.LT("", new object[]
				{
					75
				});
				break;
			case 28:
				text = system.KairoText.LT("", new object[]
				{
					100
				});
				break;
			case 29:
				text = system.KairoText.LT("", new object[]
				{
					200
				});
				break;
			case 30:
				text = system.KairoText.LT("", new object[]
				{
					1
				});
				break;
			case 31:
				text = system.KairoText.LT("", new object[]
				{
					2
				});
				break;
			case 32:
				text = system.KairoText.LT("", new object[]
				{
					3
				});
				break;
			case 33:
				text = system.KairoText.LT("", new object[]
				{
					4
				});
				break;
			case 34:
				text = system.KairoText.LT("", new object[]
				{
					5
				});
				break;
			case 35:
				text = system.KairoText.LT("", new object[]
				{
					6
				});
				break;
			case 36:
				text = system.KairoText.LT("", new object[]
				{
					7
				});
				break;
			case 37:
				text = system.KairoText.LT("", new object[]
				{
					8
				});
				break;
			case 38:
				text = system.KairoText.LT("", new object[]
				{
					9
				});
				break;
			case 39:
				text = system.KairoText.LT("", new object[]
				{
					10
				});
				break;
			case 40:
				text = system.KairoText.LT("", new object[]
				{
					20
				});
				break;
			case 41:
				text = system.KairoText.LT("", new object[]
				{
					25
				});
				break;
			case 42:
				text = system.KairoText.LT("", new object[]
				{
					30
				});
				break;
			case 43:
				text = system.KairoText.LT("", new object[]
				{
					40
				});
				break;
			case 44:
				text = system.KairoText.LT("", new object[]
				{
					50
				});
				break;
			case 45:
				// Ids 45 to 48 reuse the MoveItem names for MoveItem ids 59 to 62. These are the
				// same ids that GetAction passes to AddNewMoveItem.
				text = MoveItem.GetName(59);
				break;
			case 46:
				text = MoveItem.GetName(60);
				break;
			case 47:
				text = MoveItem.GetName(61);
				break;
			case 48:
				text = MoveItem.GetName(62);
				break;
			case 49:
				// Ids 49 to 53 share one fixed label because the concrete interior is picked at
				// random only when GetAction runs. The label therefore cannot name it in advance.
				text = "珍しいｲﾝﾃﾘｱ";
				break;
			case 50:
				text = "珍しいｲﾝﾃﾘｱ";
				break;
			case 51:
				text = "珍しいｲﾝﾃﾘｱ";
				break;
			case 52:
				text = "珍しいｲﾝﾃﾘｱ";
				break;
			case 53:
				text = "珍しいｲﾝﾃﾘｱ";
				break;
			case 54:
				text = "創作P 限界+1";
				break;
			case 55:
				text = system.KairoText.LT("", new object[]
				{
					60
				});
				break;
			case 56:
				text = system.KairoText.LT("", new object[]
				{
					70
				});
				break;
			case 57:
				text = system.KairoText.LT("", new object[]
				{
					80
				});
				break;
			case 58:
				text = system.KairoText.LT("", new object[]
				{
					90
				});
				break;
			case 59:
				text = system.KairoText.LT("", new object[]
				{
					100
				});
				break;
			case 60:
				// Ids 60 to 63 repeat the MoveItem names of ids 45 to 48 with a count of 3. This
				// matches the AddNewMoveItem(id, 3) calls in GetAction.
				text = system.KairoText.LT("<0><1>個", new string[]
				{
					MoveItem.GetName(59) + "\t" + 3
				});
				break;
			case 61:
				text = system.KairoText.LT("<0><1>個", new string[]
				{
					MoveItem.GetName(60) + "\t" + 3
				});
				break;
			case 62:
				text = system.KairoText.LT("<0><1>個", new string[]
				{
					MoveItem.GetName(61) + "\t" + 3
				});
				break;
			case 63:
				text = system.KairoText.LT("<0><1>個", new string[]
				{
					MoveItem.GetName(62) + "\t" + 3
				});
				break;
			}
			return text;
		}

		/// <summary>
		/// Applies the reward for id_ as a side effect. It returns this.getAction holding [interior
		/// kind, interior id] when an interior was granted, or [-1, -1] for any other id. masuID is
		/// used only to release the campaign slot recorded by GetNowAppearItemRare.
		/// </summary>
		public int[] GetAction(int masuID)
		{
			// These -1 defaults survive into the result for every id except 49 to 53.
			int interiorKind = -1;
			int interiorId = -1;
			switch (this.id_)
			{
			case 1:
				// Each product-set id grants a fixed product id and quantity. The quantity equals
				// the count shown by GetName for the same id.
				form.GameForm.AddHaveItem(65, 1);
				break;
			case 2:
				form.GameForm.AddHaveItem(53, 1);
				break;
			case 3:
				form.GameForm.AddHaveItem(54, 1);
				break;
			case 4:
				form.GameForm.AddHaveItem(51, 2);
				break;
			case 5:
				form.GameForm.AddHaveItem(47, 2);
				break;
			case 6:
				form.GameForm.AddHaveItem(64, 3);
				break;
			case 7:
				form.GameForm.AddHaveItem(63, 3);
				break;
			case 8:
				form.GameForm.AddHaveItem(44, 3);
				break;
			case 9:
				form.GameForm.AddHaveItem(58, 2);
				break;
			case 10:
				form.GameForm.AddHaveItem(50, 1);
				break;
			case 11:
				form.GameForm.AddHaveItem(59, 1);
				break;
			case 12:
				form.GameForm.AddHaveItem(56, 1);
				break;
			case 13:
				form.GameForm.AddHaveItem(55, 2);
				break;
			case 14:
				form.GameForm.AddHaveItem(49, 2);
				break;
			case 15:
				form.GameForm.AddHaveItem(45, 3);
				break;
			case 16:
				form.GameForm.AddHaveItem(61, 2);
				break;
			case 17:
				form.GameForm.AddHaveItem(46, 3);
				break;
			case 18:
				form.GameForm.AddHaveItem(57, 2);
				break;
			case 19:
				form.GameForm.AddHaveItem(48, 3);
				break;
			case 20:
				form.GameForm.AddHaveItem(42, 3);
				break;
			case 21:
				form.GameForm.AddHaveItem(62, 2);
				break;
			case 22:
				form.GameForm.AddHaveItem(43, 2);
				break;
			case 23:
				form.GameForm.AddHaveItem(60, 2);
				break;
			case 24:
				form.GameForm.AddHaveItem(52, 2);
				break;
			case 30:
				// Medal ids only add to the medal estimate. The amount grows with the id, from 1
				// for id 30 to 50 for id 44.
				main.AppData.GetInstance().AddGetMedalEstimate(1);
				break;
			case 31:
				main.AppData.GetInstance().AddGetMedalEstimate(2);
				break;
			case 32:
				main.AppData.GetInstance().AddGetMedalEstimate(3);
				break;
			case 33:
				main.AppData.GetInstance().AddGetMedalEstimate(4);
				break;
			case 34:
				main.AppData.GetInstance().AddGetMedalEstimate(5);
				break;
			case 35:
				main.AppData.GetInstance().AddGetMedalEstimate(6);
				break;
			case 36:
				main.AppData.GetInstance().AddGetMedalEstimate(7);
				break;
			case 37:
				main.AppData.GetInstance().AddGetMedalEstimate(8);
				break;
			case 38:
				main.AppData.GetInstance().AddGetMedalEstimate(9);
				break;
			case 39:
				main.AppData.GetInstance().AddGetMedalEstimate(10);
				break;
			case 40:
				main.AppData.GetInstance().AddGetMedalEstimate(20);
				break;
			case 41:
				main.AppData.GetInstance().AddGetMedalEstimate(25);
				break;
			case 42:
				main.AppData.GetInstance().AddGetMedalEstimate(30);
				break;
			case 43:
				main.AppData.GetInstance().AddGetMedalEstimate(40);
				break;
			case 44:
				main.AppData.GetInstance().AddGetMedalEstimate(50);
				break;
			case 45:
				// Adds a single move item. Ids 60 to 63 below grant the same items with a count of
				// 3.
				form.GameForm.AddNewMoveItem(59);
				break;
			case 46:
				form.GameForm.AddNewMoveItem(60);
				break;
			case 47:
				form.GameForm.AddNewMoveItem(61);
				break;
			case 48:
				form.GameForm.AddNewMoveItem(62);
				break;
			case 49:
				// GetNotGetInterior returns this.notGet itself, so element [0] and this.notGet[1]
				// come from the same pair. Ids 49 to 53 use interior ranks 1 to 5 in order. An
				// unowned pair must remain in that list, as GetNowAppearItemRare checks before
				// offering the id. Otherwise the pair chosen by a previous call, or {0, 0}, is
				// enabled again.
				interiorKind = this.GetNotGetInterior(1)[0];
				interiorId = this.notGet[1];
				main.AppData.EnableInterior(interiorKind, interiorId);
				break;
			case 50:
				interiorKind = this.GetNotGetInterior(2)[0];
				interiorId = this.notGet[1];
				main.AppData.EnableInterior(interiorKind, interiorId);
				break;
			case 51:
				interiorKind = this.GetNotGetInterior(3)[0];
				interiorId = this.notGet[1];
				main.AppData.EnableInterior(interiorKind, interiorId);
				break;
			case 52:
				interiorKind = this.GetNotGetInterior(4)[0];
				interiorId = this.notGet[1];
				main.AppData.EnableInterior(interiorKind, interiorId);
				break;
			case 53:
				interiorKind = this.GetNotGetInterior(5)[0];
				interiorId = this.notGet[1];
				main.AppData.EnableInterior(interiorKind, interiorId);
				break;
			case 54:
				// Sets the flag and bumps the counter together. GetNowAppearItemRare stops
				// offering id 54 once GetGatyaGetSousakuAmount reaches 5.
				main.AppData.GetInstance().SetFlagGatyaGetSousakuPointUp(true);
				main.AppData.GetInstance().AddGatyaGetSousakuAmount();
				break;
			case 55:
				main.AppData.GetInstance().AddGetMedalEstimate(60);
				break;
			case 56:
				main.AppData.GetInstance().AddGetMedalEstimate(70);
				break;
			case 57:
				main.AppData.GetInstance().AddGetMedalEstimate(80);
				break;
			case 58:
				main.AppData.GetInstance().AddGetMedalEstimate(90);
				break;
			case 59:
				main.AppData.GetInstance().AddGetMedalEstimate(100);
				break;
			case 60:
				form.GameForm.AddNewMoveItem(59, 3);
				break;
			case 61:
				form.GameForm.AddNewMoveItem(60, 3);
				break;
			case 62:
				form.GameForm.AddNewMoveItem(61, 3);
				break;
			case 63:
				form.GameForm.AddNewMoveItem(62, 3);
				break;
			}
			// The campaign slot is released only when the reward taken is on the same masu that
			// received the campaign pick, and only while the campaign is running. Actions on other
			// masus leave addedCampaignRare_ set, which blocks any further campaign picks.
			if (main.AppData.GetInstance().CheckGatyaCampaignNow() && GatyaItem.addedCampaignRareMasuID_ == masuID)
			{
				GatyaItem.addedCampaignRare_ = false;
				GatyaItem.addedCampaignRareMasuID_ = -1;
			}
			// The same array is overwritten on every call and returned by reference. A caller that
			// needs an earlier result must copy it before calling again.
			this.getAction[0] = interiorKind;
			this.getAction[1] = interiorId;
			return this.getAction;
		}

		/// <summary>
		/// Picks one interior pair from list rank (1 to 5) that the player does not yet own. It
		/// starts the scan at a random position and wraps around, so any unowned pair can be found
		/// and the first one hit is taken.
		/// </summary>
		public int[] GetNotGetInterior(int rank)
		{
			switch (rank)
			{
			case 1:
			{
				// The modulo wraps the index. For example, a list of length 7 with start 5 checks
				// indices 5, 6, 0, 1, 2, 3 and 4, visiting each entry exactly once.
				int startIndex = main.AppData.Random(GatyaItem.itemInteriorList_1.Length);
				for (int i = startIndex; i < startIndex + GatyaItem.itemInteriorList_1.Length; i++)
				{
					int listIndex = i % GatyaItem.itemInteriorList_1.Length;
					// nowCheck is left holding the last pair examined, even after the loop ends.
					this.nowCheck = GatyaItem.itemInteriorList_1[listIndex];
					if (!GatyaItem.CheckHaveInterior(this.nowCheck[0], this.nowCheck[1]))
					{
						// notGet now refers to the static table row itself rather than a copy, so
						// writing into the returned array would change the table.
						this.notGet = GatyaItem.itemInteriorList_1[listIndex];
						break;
					}
				}
				break;
			}
			case 2:
			{
				int startIndex = main.AppData.Random(GatyaItem.itemInteriorList_2.Length);
				for (int i = startIndex; i < startIndex + GatyaItem.itemInteriorList_2.Length; i++)
				{
					int listIndex = i % GatyaItem.itemInteriorList_2.Length;
					this.nowCheck = GatyaItem.itemInteriorList_2[listIndex];
					if (!GatyaItem.CheckHaveInterior(this.nowCheck[0], this.nowCheck[1]))
					{
						this.notGet = GatyaItem.itemInteriorList_2[listIndex];
						break;
					}
				}
				break;
			}
			case 3:
			{
				int startIndex = main.AppData.Random(GatyaItem.itemInteriorList_3.Length);
				for (int i = startIndex; i < startIndex + GatyaItem.itemInteriorList_3.Length; i++)
				{
					int listIndex = i % GatyaItem.itemInteriorList_3.Length;
					this.nowCheck = GatyaItem.itemInteriorList_3[listIndex];
					if (!GatyaItem.CheckHaveInterior(this.nowCheck[0], this.nowCheck[1]))
					{
						this.notGet = GatyaItem.itemInteriorList_3[listIndex];
						break;
					}
				}
				break;
			}
			case 4:
			{
				int startIndex = main.AppData.Random(GatyaItem.itemInteriorList_4.Length);
				for (int i = startIndex; i < startIndex + GatyaItem.itemInteriorList_4.Length; i++)
				{
					int listIndex = i % GatyaItem.itemInteriorList_4.Length;
					this.nowCheck = GatyaItem.itemInteriorList_4[listIndex];
					if (!GatyaItem.CheckHaveInterior(this.nowCheck[0], this.nowCheck[1]))
					{
						this.notGet = GatyaItem.itemInteriorList_4[listIndex];
						break;
					}
				}
				break;
			}
			case 5:
			{
				int startIndex = main.AppData.Random(GatyaItem.itemInteriorList_5.Length);
				for (int i = startIndex; i < startIndex + GatyaItem.itemInteriorList_5.Length; i++)
				{
					int listIndex = i % GatyaItem.itemInteriorList_5.Length;
					this.nowCheck = GatyaItem.itemInteriorList_5[listIndex];
					if (!GatyaItem.CheckHaveInterior(this.nowCheck[0], this.nowCheck[1]))
					{
						this.notGet = GatyaItem.itemInteriorList_5[listIndex];
						break;
					}
				}
				break;
			}
			}
			// For a rank outside 1 to 5, or when every pair in the list is owned, notGet is
			// returned unchanged. That is the previous pick, or {0, 0} before any pick.
			return this.notGet;
		}

		/// <summary>
		/// Maps id_ to a category code. Ids 1 to 24 give 2, and ids 0, 25 to 29, 45 to 48 and 60 to
		/// 63 give 1. Ids 49 to 53 give 3, id 54 gives 4, and ids 30 to 44 and 55 to 59 give 0.
		/// Unknown ids also fall back to 0.
		/// </summary>
		public int GetTypeA()
		{
			int result = 0;
			switch (this.id_)
			{
			case 0:
				result = 1;
				break;
			case 1:
				result = 2;
				break;
			case 2:
				result = 2;
				break;
			case 3:
				result = 2;
				break;
			case 4:
				result = 2;
				break;
			case 5:
				result = 2;
				break;
			case 6:
				result = 2;
				break;
			case 7:
				result = 2;
				break;
			case 8:
				result = 2;
				break;
			case 9:
				result = 2;
				break;
			case 10:
				result = 2;
				break;
			case 11:
				result = 2;
				break;
			case 12:
				result = 2;
				break;
			case 13:
				result = 2;
				break;
			case 14:
				result = 2;
				break;
			case 15:
				result = 2;
				break;
			case 16:
				result = 2;
				break;
			case 17:
				result = 2;
				break;
			case 18:
				result = 2;
				break;
			case 19:
				result = 2;
				break;
			case 20:
				result = 2;
				break;
			case 21:
				result = 2;
				break;
			case 22:
				result = 2;
				break;
			case 23:
				result = 2;
				break;
			case 24:
				result = 2;
				break;
			case 25:
				result = 1;
				break;
			case 26:
				result = 1;
				break;
			case 27:
				result = 1;
				break;
			case 28:
				result = 1;
				break;
			case 29:
				result = 1;
				break;
			case 30:
				// This group of ids 30 to 44, together with ids 55 to 59 below, is exactly the set
				// that CheckGetMedalItem accepts.
				result = 0;
				break;
			case 31:
				result = 0;
				break;
			case 32:
				result = 0;
				break;
			case 33:
				result = 0;
				break;
			case 34:
				result = 0;
				break;
			case 35:
				result = 0;
				break;
			case 36:
				result = 0;
				break;
			case 37:
				result = 0;
				break;
			case 38:
				result = 0;
				break;
			case 39:
				result = 0;
				break;
			case 40:
				result = 0;
				break;
			case 41:
				result = 0;
				break;
			case 42:
				result = 0;
				break;
			case 43:
				result = 0;
				break;
			case 44:
				result = 0;
				break;
			case 45:
				result = 1;
				break;
			case 46:
				result = 1;
				break;
			case 47:
				result = 1;
				break;
			case 48:
				result = 1;
				break;
			case 49:
				result = 3;
				break;
			case 50:
				result = 3;
				break;
			case 51:
				result = 3;
				break;
			case 52:
				result = 3;
				break;
			case 53:
				result = 3;
				break;
			case 54:
				result = 4;
				break;
			case 55:
				result = 0;
				break;
			case 56:
				result = 0;
				break;
			case 57:
				result = 0;
				break;
			case 58:
				result = 0;
				break;
			case 59:
				result = 0;
				break;
			case 60:
				result = 1;
				break;
			case 61:
				result = 1;
				break;
			case 62:
				result = 1;
				break;
			case 63:
				result = 1;
				break;
			}
			// Any id not listed, including -1 from Init(), returns 0, the same code as the medal
			// ids.
			return result;
		}

		/// <summary>
		/// Draws a rare reward id in stages, and each later stage may overwrite the earlier result.
		/// First comes the base table draw for box and rank. Then, for box 2 only, come the
		/// interior override, the creation-point override and the campaign override. Last, the
		/// low-stock substitution applies to any box.
		/// </summary>
		public static int GetNowAppearItemRare(int rank, int box, int masuID)
		{
			int num = 0;
			// Box 0, 1 and 2 select the blond, silver and gold tables. Any other box, or a rank
			// outside 0 to 9, leaves num at 0 before the overrides run.
			if (box == 0)
			{
				switch (rank)
				{
				case 0:
					// The draw indexes the table with Random(Length), so an id repeated in a table
					// takes that many of its slots. For example, rare_rank_1_item_blond yields 42
					// from nine of its ten slots and 44 from one.
					num = GatyaItem.rare_rank_1_item_blond[main.AppData.Random(GatyaItem.rare_rank_1_item_blond.Length)];
					break;
				case 1:
					num = GatyaItem.rare_rank_2_item_blond[main.AppData.Random(GatyaItem.rare_rank_2_item_blond.Length)];
					break;
				case 2:
					num = GatyaItem.rare_rank_3_item_blond[main.AppData.Random(GatyaItem.rare_rank_3_item_blond.Length)];
					break;
				case 3:
					num = GatyaItem.rare_rank_4_item_blond[main.AppData.Random(GatyaItem.rare_rank_4_item_blond.Length)];
					break;
				case 4:
					num = GatyaItem.rare_rank_5_item_blond[main.AppData.Random(GatyaItem.rare_rank_5_item_blond.Length)];
					break;
				case 5:
					num = GatyaItem.rare_rank_6_item_blond[main.AppData.Random(GatyaItem.rare_rank_6_item_blond.Length)];
					break;
				case 6:
					num = GatyaItem.rare_rank_7_item_blond[main.AppData.Random(GatyaItem.rare_rank_7_item_blond.Length)];
					break;
				case 7:
					num = GatyaItem.rare_rank_8_item_blond[main.AppData.Random(GatyaItem.rare_rank_8_item_blond.Length)];
					break;
				case 8:
					num = GatyaItem.rare_rank_9_item_blond[main.AppData.Random(GatyaItem.rare_rank_9_item_blond.Length)];
					break;
				case 9:
					num = GatyaItem.rare_rank_10_item_blond[main.AppData.Random(GatyaItem.rare_rank_10_item_blond.Length)];
					break;
				}
			}
			else if (box == 1)
			{
				switch (rank)
				{
				case 0:
					num = GatyaItem.rare_rank_1_item_silver[main.AppData.Random(GatyaItem.rare_rank_1_item_silver.Length)];
					break;
				case 1:
					num = GatyaItem.rare_rank_2_item_silver[main.AppData.Random(GatyaItem.rare_rank_2_item_silver.Length)];
					break;
				case 2:
					num = GatyaItem.rare_rank_3_item_silver[main.AppData.Random(GatyaItem.rare_rank_3_item_silver.Length)];
					break;
				case 3:
					num = GatyaItem.rare_rank_4_item_silver[main.AppData.Random(GatyaItem.rare_rank_4_item_silver.Length)];
					break;
				case 4:
					num = GatyaItem.rare_rank_5_item_silver[main.AppData.Random(GatyaItem.rare_rank_5_item_silver.Length)];
					break;
				case 5:
					num = GatyaItem.rare_rank_6_item_silver[main.AppData.Random(GatyaItem.rare_rank_6_item_silver.Length)];
					break;
				case 6:
					num = GatyaItem.rare_rank_7_item_silver[main.AppData.Random(GatyaItem.rare_rank_7_item_silver.Length)];
					break;
				case 7:
					num = GatyaItem.rare_rank_8_item_silver[main.AppData.Random(GatyaItem.rare_rank_8_item_silver.Length)];
					break;
				case 8:
					num = GatyaItem.rare_rank_9_item_silver[main.AppData.Random(GatyaItem.rare_rank_9_item_silver.Length)];
					break;
				case 9:
					num = GatyaItem.rare_rank_10_item_silver[main.AppData.Random(GatyaItem.rare_rank_10_item_silver.Length)];
					break;
				}
			}
			else if (box == 2)
			{
				switch (rank)
				{
				case 0:
					num = GatyaItem.rare_rank_1_item_gold[main.AppData.Random(GatyaItem.rare_rank_1_item_gold.Length)];
					break;
				case 1:
					num = GatyaItem.rare_rank_2_item_gold[main.AppData.Random(GatyaItem.rare_rank_2_item_gold.Length)];
					break;
				case 2:
					num = GatyaItem.rare_rank_3_item_gold[main.AppData.Random(GatyaItem.rare_rank_3_item_gold.Length)];
					break;
				case 3:
					num = GatyaItem.rare_rank_4_item_gold[main.AppData.Random(GatyaItem.rare_rank_4_item_gold.Length)];
					break;
				case 4:
					num = GatyaItem.rare_rank_5_item_gold[main.AppData.Random(GatyaItem.rare_rank_5_item_gold.Length)];
					break;
				case 5:
					num = GatyaItem.rare_rank_6_item_gold[main.AppData.Random(GatyaItem.rare_rank_6_item_gold.Length)];
					break;
				case 6:
					num = GatyaItem.rare_rank_7_item_gold[main.AppData.Random(GatyaItem.rare_rank_7_item_gold.Length)];
					break;
				case 7:
					num = GatyaItem.rare_rank_8_item_gold[main.AppData.Random(GatyaItem.rare_rank_8_item_gold.Length)];
					break;
				case 8:
					num = GatyaItem.rare_rank_9_item_gold[main.AppData.Random(GatyaItem.rare_rank_9_item_gold.Length)];
					break;
				case 9:
					num = GatyaItem.rare_rank_10_item_gold[main.AppData.Random(GatyaItem.rare_rank_10_item_gold.Length)];
					break;
				}
			}
			// For gold draws where SubForm allows interiors, a 1-in-3 roll replaces the base pick
			// with an interior id. Ranks pair up onto interior levels: 0–1 to 1, 2–3 to 2, up to
			// 8–9 to 5. The replacement is made only while that level still has an unowned pair,
			// which GetAction depends on.
			if (box == 2 && form.SubForm.CheckAddSlotInterior() && main.AppData.Random(3) == 1)
			{
				switch (rank)
				{
				case 0:
				case 1:
					if (GatyaItem.CheckRestInteriorLevel_1())
					{
						num = GatyaItem.G_ID_INTERIOR_RARE_1;
					}
					break;
				case 2:
				case 3:
					if (GatyaItem.CheckRestInteriorLevel_2())
					{
						num = GatyaItem.G_ID_INTERIOR_RARE_2;
					}
					break;
				case 4:
				case 5:
					if (GatyaItem.CheckRestInteriorLevel_3())
					{
						num = GatyaItem.G_ID_INTERIOR_RARE_3;
					}
					break;
				case 6:
				case 7:
					if (GatyaItem.CheckRestInteriorLevel_4())
					{
						num = GatyaItem.G_ID_INTERIOR_RARE_4;
					}
					break;
				case 8:
				case 9:
					if (GatyaItem.CheckRestInteriorLevel_5())
					{
						num = GatyaItem.G_ID_INTERIOR_RARE_5;
					}
					break;
				}
			}
			// This check runs after the interior override with its own independent roll, so a
			// creation-point pick can replace an interior pick. It is offered only while fewer
			// than 5 have been collected.
			if (box == 2 && form.SubForm.CheckAddSlotSousakuMaxUp() && main.AppData.GetInstance().GetGatyaGetSousakuAmount() < 5 && main.AppData.Random(3) == 0)
			{
				num = GatyaItem.G_ID_SOUSAKU_MAX_UP;
			}
			// While a campaign runs, the first gold draw with the slot free ignores rank and takes
			// an item from the rank 8, 9 or 10 gold tables. This replaces every earlier override.
			// The slot then stays taken until GetAction is called for the recorded masu.
			if (main.AppData.GetInstance().CheckGatyaCampaignNow() && !GatyaItem.addedCampaignRare_ && box == 2)
			{
				// Random(3) serves as an array index in this file, so it yields 0 to 2 and
				// campaignRank lies in 7 to 9. The clamp keeps the value at most 9 regardless.
				int campaignRank = 7 + main.AppData.Random(3);
				if (campaignRank > 9)
				{
					campaignRank = 9;
				}
				switch (campaignRank)
				{
				case 7:
					num = GatyaItem.rare_rank_8_item_gold[main.AppData.Random(GatyaItem.rare_rank_8_item_gold.Length)];
					break;
				case 8:
					num = GatyaItem.rare_rank_9_item_gold[main.AppData.Random(GatyaItem.rare_rank_9_item_gold.Length)];
					break;
				case 9:
					num = GatyaItem.rare_rank_10_item_gold[main.AppData.Random(GatyaItem.rare_rank_10_item_gold.Length)];
					break;
				}
				// Records which masu holds the campaign pick, so GetAction can free the slot when
				// exactly that reward is taken.
				GatyaItem.addedCampaignRare_ = true;
				GatyaItem.addedCampaignRareMasuID_ = masuID;
			}
			// Runs last, so it also applies to campaign picks. When 3 or fewer products are
			// available, the eight listed set ids become medals instead: id 44 for ranks 0 to 2,
			// id 55 for ranks 3 to 5 and id 56 for ranks 6 to 9. For example, rank 4 with id 5
			// becomes 55.
			if (form.GameForm.GetAvailProductAmount() <= 3)
			{
				if (num == GatyaItem.G_ID_SET_3DAN || num == GatyaItem.G_ID_SET_BAUMU || num == GatyaItem.G_ID_SET_HUGE_PDING || num == GatyaItem.G_ID_SET_JUMBO_PAFE || num == GatyaItem.G_ID_SET_M_TOWER || num == GatyaItem.G_ID_SET_TARTO || num == GatyaItem.G_ID_SET_ZAHHA || num == GatyaItem.G_ID_SET_R_CHEEZE)
				{
					if (rank == 0 || rank == 1 || rank == 2)
					{
						num = GatyaItem.G_ID_MEDAL_50;
					}
					else if (rank == 3 || rank == 4 || rank == 5)
					{
						num = GatyaItem.G_ID_MEDAL_60;
					}
					else if (rank == 6 || rank == 7 || rank == 8 || rank == 9)
					{
						num = GatyaItem.G_ID_MEDAL_70;
					}
				}
			}
			return num;
		}

		/// <summary>
		/// Performs the same box and rank table lookup as the rare draw, with no overrides and no
		/// shared state. An unknown box or rank returns 0.
		/// </summary>
		public static int GetNowAppearItemNormal(int rank, int box)
		{
			int num = 0;
			if (box == 0)
			{
				switch (rank)
				{
				case 0:
					num = GatyaItem.normal_rank_1_item_blond[main.AppData.Random(GatyaItem.normal_rank_1_item_blond.Length)];
					break;
				case 1:
					num = GatyaItem.normal_rank_2_item_blond[main.AppData.Random(GatyaItem.normal_rank_2_item_blond.Length)];
					break;
				case 2:
					num = GatyaItem.normal_rank_3_item_blond[main.AppData.Random(GatyaItem.normal_rank_3_item_blond.Length)];
					break;
				case 3:
					num = GatyaItem.normal_rank_4_item_blond[main.AppData.Random(GatyaItem.normal_rank_4_item_blond.Length)];
					break;
				case 4:
					num = GatyaItem.normal_rank_5_item_blond[main.AppData.Random(GatyaItem.normal_rank_5_item_blond.Length)];
					break;
				case 5:
					num = GatyaItem.normal_rank_6_item_blond[main.AppData.Random(GatyaItem.normal_rank_6_item_blond.Length)];
					break;
				case 6:
					num = GatyaItem.normal_rank_7_item_blond[main.AppData.Random(GatyaItem.normal_rank_7_item_blond.Length)];
					break;
				case 7:
					num = GatyaItem.normal_rank_8_item_blond[main.AppData.Random(GatyaItem.normal_rank_8_item_blond.Length)];
					break;
				case 8:
					num = GatyaItem.normal_rank_9_item_blond[main.AppData.Random(GatyaItem.normal_rank_9_item_blond.Length)];
					break;
				case 9:
					num = GatyaItem.normal_rank_10_item_blond[main.AppData.Random(GatyaItem.normal_rank_10_item_blond.Length)];
					break;
				}
			}
			else if (box == 1)
			{
				switch (rank)
				{
				case 0:
					num = GatyaItem.normal_rank_1_item_silver[main.AppData.Random(GatyaItem.normal_rank_1_item_silver.Length)];
					break;
				case 1:
					num = GatyaItem.normal_rank_2_item_silver[main.AppData.Random(GatyaItem.normal_rank_2_item_silver.Length)];
					break;
				case 2:
					num = GatyaItem.normal_rank_3_item_silver[main.AppData.Random(GatyaItem.normal_rank_3_item_silver.Length)];
					break;
				case 3:
					num = GatyaItem.normal_rank_4_item_silver[main.AppData.Random(GatyaItem.normal_rank_4_item_silver.Length)];
					break;
				case 4:
					num = GatyaItem.normal_rank_5_item_silver[main.AppData.Random(GatyaItem.normal_rank_5_item_silver.Length)];
					break;
				case 5:
					num = GatyaItem.normal_rank_6_item_silver[main.AppData.Random(GatyaItem.normal_rank_6_item_silver.Length)];
					break;
				case 6:
					num = GatyaItem.normal_rank_7_item_silver[main.AppData.Random(GatyaItem.normal_rank_7_item_silver.Length)];
					break;
				case 7:
					num = GatyaItem.normal_rank_8_item_silver[main.AppData.Random(GatyaItem.normal_rank_8_item_silver.Length)];
					break;
				case 8:
					num = GatyaItem.normal_rank_9_item_silver[main.AppData.Random(GatyaItem.normal_rank_9_item_silver.Length)];
					break;
				case 9:
					num = GatyaItem.normal_rank_10_item_silver[main.AppData.Random(GatyaItem.normal_rank_10_item_silver.Length)];
					break;
				}
			}
			else if (box == 2)
			{
				switch (rank)
				{
				case 0:
					num = GatyaItem.normal_rank_1_item_gold[main.AppData.Random(GatyaItem.normal_rank_1_item_gold.Length)];
					break;
				case 1:
					num = GatyaItem.normal_rank_2_item_gold[main.AppData.Random(GatyaItem.normal_rank_2_item_gold.Length)];
					break;
				case 2:
					num = GatyaItem.normal_rank_3_item_gold[main.AppData.Random(GatyaItem.normal_rank_3_item_gold.Length)];
					break;
				case 3:
					num = GatyaItem.normal_rank_4_item_gold[main.AppData.Random(GatyaItem.normal_rank_4_item_gold.Length)];
					break;
				case 4:
					num = GatyaItem.normal_rank_5_item_gold[main.AppData.Random(GatyaItem.normal_rank_5_item_gold.Length)];
					break;
				case 5:
					num = GatyaItem.normal_rank_6_item_gold[main.AppData.Random(GatyaItem.normal_rank_6_item_gold.Length)];
					break;
				case 6:
					num = GatyaItem.normal_rank_7_item_gold[main.AppData.Random(GatyaItem.normal_rank_7_item_gold.Length)];
					break;
				case 7:
					num = GatyaItem.normal_rank_8_item_gold[main.AppData.Random(GatyaItem.normal_rank_8_item_gold.Length)];
					break;
				case 8:
					num = GatyaItem.normal_rank_9_item_gold[main.AppData.Random(GatyaItem.normal_rank_9_item_gold.Length)];
					break;
				case 9:
					num = GatyaItem.normal_rank_10_item_gold[main.AppData.Random(GatyaItem.normal_rank_10_item_gold.Length)];
					break;
				}
			}
			return num;
		}

		/// <summary>
		/// The pair's kind (0 to 7) selects one of main.AppData's availability arrays, and id
		/// indexes that array directly. Any other kind returns false. The id must be a valid index
		/// for the array selected by kind.
		/// </summary>
		public static bool CheckHaveInterior(int kind, int id)
		{
			bool result = false;
			// Every pair in the itemInteriorList tables has a kind from 0 to 7 and an id from 1 to
			// 7. Those values reach this switch only through those tables.
			switch (kind)
			{
			case 0:
				if (main.AppData.interiorAvailYane_[id])
				{
					result = true;
				}
				break;
			case 1:
				if (main.AppData.interiorAvailHisashi_[id])
				{
					result = true;
				}
				break;
			case 2:
				if (main.AppData.interiorAvailHashira_[id])
				{
					result = true;
				}
				break;
			case 3:
				if (main.AppData.interiorAvailGenkan_[id])
				{
					result = true;
				}
				break;
			case 4:
				if (main.AppData.interiorAvailInnerShop_[id])
				{
					result = true;
				}
				break;
			case 5:
				if (main.AppData.interiorAvailKadan_[id])
				{
					result = true;
				}
				break;
			case 6:
				if (main.AppData.interiorAvailTable_[id])
				{
					result = true;
				}
				break;
			case 7:
				if (main.AppData.interiorAvailShutter_[id])
				{
					result = true;
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// Returns true as soon as one pair in list 1 is unowned. GetNowAppearItemRare uses this to
		/// decide whether id 49 may be offered. An empty list would return false.
		/// </summary>
		public static bool CheckRestInteriorLevel_1()
		{
			bool result = false;
			for (int i = 0; i < GatyaItem.itemInteriorList_1.Length; i++)
			{
				if (!GatyaItem.CheckHaveInterior(GatyaItem.itemInteriorList_1[i][0], GatyaItem.itemInteriorList_1[i][1]))
				{
					result = true;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Performs the same check over list 2, which guards offering id 50.
		/// </summary>
		public static bool CheckRestInteriorLevel_2()
		{
			bool result = false;
			for (int i = 0; i < GatyaItem.itemInteriorList_2.Length; i++)
			{
				if (!GatyaItem.CheckHaveInterior(GatyaItem.itemInteriorList_2[i][0], GatyaItem.itemInteriorList_2[i][1]))
				{
					result = true;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Performs the same check over list 3, which guards offering id 51.
		/// </summary>
		public static bool CheckRestInteriorLevel_3()
		{
			bool result = false;
			for (int i = 0; i < GatyaItem.itemInteriorList_3.Length; i++)
			{
				if (!GatyaItem.CheckHaveInterior(GatyaItem.itemInteriorList_3[i][0], GatyaItem.itemInteriorList_3[i][1]))
				{
					result = true;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Performs the same check over list 4, which guards offering id 52.
		/// </summary>
		public static bool CheckRestInteriorLevel_4()
		{
			bool result = false;
			for (int i = 0; i < GatyaItem.itemInteriorList_4.Length; i++)
			{
				if (!GatyaItem.CheckHaveInterior(GatyaItem.itemInteriorList_4[i][0], GatyaItem.itemInteriorList_4[i][1]))
				{
					result = true;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Performs the same check over list 5, which guards offering id 53.
		/// </summary>
		public static bool CheckRestInteriorLevel_5()
		{
			bool result = false;
			for (int i = 0; i < GatyaItem.itemInteriorList_5.Length; i++)
			{
				if (!GatyaItem.CheckHaveInterior(GatyaItem.itemInteriorList_5[i][0], GatyaItem.itemInteriorList_5[i][1]))
				{
					result = true;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Accepts ids 30 to 44 and 55 to 59. Within 0 to 63, these are exactly the ids for which
		/// GetTypeA returns 0 and GetAction adds to the medal estimate.
		/// </summary>
		public bool CheckGetMedalItem()
		{
			return this.id_ == 30 || this.id_ == 31 || this.id_ == 32 || this.id_ == 33 || this.id_ == 34 || this.id_ == 35 || this.id_ == 36 || this.id_ == 37 || this.id_ == 38 || this.id_ == 39 || this.id_ == 40 || this.id_ == 41 || this.id_ == 42 || this.id_ == 43 || this.id_ == 44 || this.id_ == 55 || this.id_ == 56 || this.id_ == 57 || this.id_ == 58 || this.id_ == 59;
		}

		/// <summary>
		/// Accepts ids 49 to 53, the ids GetTypeA classes as 3 and GetAction grants as an interior.
		/// </summary>
		public bool CheckGetInteriorItem()
		{
			return this.id_ == 49 || this.id_ == 50 || this.id_ == 51 || this.id_ == 52 || this.id_ == 53;
		}

		/// <summary>
		/// Id 54 is the only id for which GetAction raises the creation-point flag and counter.
		/// </summary>
		public bool CheckGetSousakuPointUp()
		{
			return this.id_ == 54;
		}

		/// <summary>
		/// Reward ids run from 0 to 63. They serve as id_, as switch cases throughout the class and
		/// as the entries of the draw tables, so renumbering one means updating all of those
		/// places.
		/// </summary>
		public const int G_ID_1 = 0;

		public const int G_ID_SET_KAIRO = 1;

		public const int G_ID_SET_WAIRO = 2;

		public const int G_ID_SET_3DAN = 3;

		public const int G_ID_SET_BABAROA = 4;

		public const int G_ID_SET_BAUMU = 5;

		public const int G_ID_SET_CHOCOLAT = 6;

		public const int G_ID_SET_PUFF = 7;

		public const int G_ID_SET_DONUT = 8;

		public const int G_ID_SET_GRANITE = 9;

		public const int G_ID_SET_HUGE_PDING = 10;

		public const int G_ID_SET_JUMBO_PAFE = 11;

		public const int G_ID_SET_M_TOWER = 12;

		public const int G_ID_SET_NOER = 13;

		public const int G_ID_SET_PANNA = 14;

		public const int G_ID_SET_PDING = 15;

		public const int G_ID_SET_ROLE = 16;

		public const int G_ID_SET_SHORT = 17;

		public const int G_ID_SET_TARTO = 18;

		public const int G_ID_SET_TIRAMIS = 19;

		public const int G_ID_SET_VANILLA = 20;

		public const int G_ID_SET_WAFFLE = 21;

		public const int G_ID_SET_ZAHHA = 22;

		public const int G_ID_SET_MILLE = 23;

		public const int G_ID_SET_R_CHEEZE = 24;

		public const int G_ID_26 = 25;

		public const int G_ID_27 = 26;

		public const int G_ID_28 = 27;

		public const int G_ID_29 = 28;

		public const int G_ID_30 = 29;

		public const int G_ID_MEDAL_1 = 30;

		public const int G_ID_MEDAL_2 = 31;

		public const int G_ID_MEDAL_3 = 32;

		public const int G_ID_MEDAL_4 = 33;

		public const int G_ID_MEDAL_5 = 34;

		public const int G_ID_MEDAL_6 = 35;

		public const int G_ID_MEDAL_7 = 36;

		public const int G_ID_MEDAL_8 = 37;

		public const int G_ID_MEDAL_9 = 38;

		public const int G_ID_MEDAL_10 = 39;

		public const int G_ID_MEDAL_20 = 40;

		public const int G_ID_MEDAL_25 = 41;

		public const int G_ID_MEDAL_30 = 42;

		public const int G_ID_MEDAL_40 = 43;

		public const int G_ID_MEDAL_50 = 44;

		public const int G_ID_EQUIP_EXP_1 = 45;

		public const int G_ID_EQUIP_EXP_2 = 46;

		public const int G_ID_EQUIP_EXP_3 = 47;

		public const int G_ID_EQUIP_EXP_4 = 48;

		public const int G_ID_INTERIOR_RARE_1 = 49;

		public const int G_ID_INTERIOR_RARE_2 = 50;

		public const int G_ID_INTERIOR_RARE_3 = 51;

		public const int G_ID_INTERIOR_RARE_4 = 52;

		public const int G_ID_INTERIOR_RARE_5 = 53;

		public const int G_ID_SOUSAKU_MAX_UP = 54;

		public const int G_ID_MEDAL_60 = 55;

		public const int G_ID_MEDAL_70 = 56;

		public const int G_ID_MEDAL_80 = 57;

		public const int G_ID_MEDAL_90 = 58;

		public const int G_ID_MEDAL_100 = 59;

		public const int G_ID_EQUIP_EXP_1_MANY = 60;

		public const int G_ID_EQUIP_EXP_2_MANY = 61;

		public const int G_ID_EQUIP_EXP_3_MANY = 62;

		public const int G_ID_EQUIP_EXP_4_MANY = 63;

		/// <summary>
		/// Equals one past the last reward id, which is the number of ids from 0 to 63.
		/// </summary>
		public const int G_ID_ALL = 64;

		public const int G_AMOUNT_KAIRO = 1;

		public const int G_AMOUNT_WAIRO = 1;

		public const int G_AMOUNT_3DAN = 1;

		public const int G_AMOUNT_BABAROA = 2;

		public const int G_AMOUNT_BAUMU = 2;

		public const int G_AMOUNT_CHOCOLAT = 3;

		public const int G_AMOUNT_PUFF = 3;

		public const int G_AMOUNT_DONUT = 3;

		public const int G_AMOUNT_GRANITE = 2;

		public const int G_AMOUNT_HUGE_PDING = 1;

		public const int G_AMOUNT_JUMBO_PAFE = 1;

		public const int G_AMOUNT_M_TOWER = 1;

		public const int G_AMOUNT_NOER = 2;

		public const int G_AMOUNT_PANNA = 2;

		public const int G_AMOUNT_PDING = 3;

		public const int G_AMOUNT_ROLE = 2;

		public const int G_AMOUNT_SHORT = 3;

		public const int G_AMOUNT_TARTO = 2;

		public const int G_AMOUNT_TIRAMISU = 3;

		public const int G_AMOUNT_VANILLA = 3;

		public const int G_AMOUNT_WAFFLE = 2;

		public const int G_AMOUNT_ZAHHA = 2;

		public const int G_AMOUNT_MILLE = 2;

		public const int G_AMOUNT_R_CHEEZE = 2;

		/// <summary>
		/// Return buffer of GetAction, holding [interior kind, interior id] with -1 for none. It is
		/// reused on every call.
		/// </summary>
		internal int[] getAction = new int[2];

		/// <summary>
		/// Result of GetNotGetInterior. After a successful pick it refers to a row of a static
		/// interior list rather than its own array.
		/// </summary>
		internal int[] notGet = new int[2];

		/// <summary>
		/// Scratch reference to the pair currently being tested in GetNotGetInterior.
		/// </summary>
		internal int[] nowCheck = new int[2];

		/// <summary>
		/// Reward id from 0 to 63, or -1 after Init(). It drives GetAction, GetTypeA and the
		/// CheckGet methods.
		/// </summary>
		public int id_;

		public int box_;

		public int kind_;

		/// <summary>
		/// Category from GetTypeA, set only by the int constructor.
		/// </summary>
		public int type_;

		/// <summary>
		/// Each row is a [kind, id] pair for CheckHaveInterior. List n feeds interior rank n, which
		/// is used by GetNotGetInterior(n), CheckRestInteriorLevel_n and reward id 48 + n. No pair
		/// appears in more than one of the five lists, so each interior belongs to exactly one
		/// level.
		/// </summary>
		public static readonly int[][] itemInteriorList_1 = new int[][]
		{
			new int[]
			{
				0,
				7
			},
			new int[]
			{
				1,
				5
			},
			new int[]
			{
				2,
				4
			},
			new int[]
			{
				3,
				3
			},
			new int[]
			{
				5,
				4
			},
			new int[]
			{
				6,
				7
			},
			new int[]
			{
				7,
				3
			}
		};

		/// <summary>
		/// This list holds two kind-3 pairs and no kind-5 pair. Rows need not cover every kind
		/// once, because the scan just walks the rows.
		/// </summary>
		public static readonly int[][] itemInteriorList_2 = new int[][]
		{
			new int[]
			{
				0,
				2
			},
			new int[]
			{
				1,
				4
			},
			new int[]
			{
				2,
				7
			},
			new int[]
			{
				3,
				4
			},
			new int[]
			{
				3,
				5
			},
			new int[]
			{
				4,
				2
			},
			new int[]
			{
				6,
				1
			},
			new int[]
			{
				7,
				7
			}
		};

		public static readonly int[][] itemInteriorList_3 = new int[][]
		{
			new int[]
			{
				0,
				3
			},
			new int[]
			{
				1,
				1
			},
			new int[]
			{
				2,
				2
			},
			new int[]
			{
				3,
				1
			},
			new int[]
			{
				4,
				1
			},
			new int[]
			{
				5,
				7
			},
			new int[]
			{
				6,
				4
			},
			new int[]
			{
				7,
				2
			}
		};

		public static readonly int[][] itemInteriorList_4 = new int[][]
		{
			new int[]
			{
				0,
				4
			},
			new int[]
			{
				1,
				2
			},
			new int[]
			{
				2,
				5
			},
			new int[]
			{
				3,
				7
			},
			new int[]
			{
				4,
				4
			},
			new int[]
			{
				5,
				1
			},
			new int[]
			{
				6,
				3
			},
			new int[]
			{
				7,
				1
			}
		};

		public static readonly int[][] itemInteriorList_5 = new int[][]
		{
			new int[]
			{
				0,
				1
			},
			new int[]
			{
				1,
				7
			},
			new int[]
			{
				2,
				1
			},
			new int[]
			{
				3,
				2
			},
			new int[]
			{
				4,
				3
			},
			new int[]
			{
				5,
				2
			},
			new int[]
			{
				6,
				5
			},
			new int[]
			{
				7,
				4
			}
		};

		/// <summary>
		/// Static, so the campaign pick is limited once across all instances. GetNowAppearItemRare
		/// sets it, and GetAction clears it for the matching masu.
		/// </summary>
		public static bool addedCampaignRare_ = false;

		/// <summary>
		/// -1 means no masu holds a campaign pick. GetAction compares its masuID argument against
		/// this value.
		/// </summary>
		public static int addedCampaignRareMasuID_ = -1;

		/// <summary>
		/// Gold rank 1: ids 6, 20 and 17 take three slots each out of twelve. Ids 44, 16 and 5 take
		/// one each, so each of them comes up in 1 of 12 draws.
		/// </summary>
		public static int[] rare_rank_1_item_gold = new int[]
		{
			6,
			20,
			17,
			6,
			20,
			17,
			6,
			20,
			17,
			44,
			16,
			5
		};

		/// <summary>
		/// Silver tables mix repeated and single entries. Here id 61 fills four of six slots, and
		/// ids 62 and 44 fill one each.
		/// </summary>
		public static int[] rare_rank_1_item_silver = new int[]
		{
			61,
			61,
			61,
			61,
			62,
			44
		};

		/// <summary>
		/// Blond rare tables are almost uniform. Ranks 1 to 3 use 42 in nine of ten slots, ranks 4
		/// to 6 use 43, and ranks 7 to 9 always give 44.
		/// </summary>
		public static int[] rare_rank_1_item_blond = new int[]
		{
			42,
			42,
			42,
			42,
			42,
			42,
			42,
			42,
			42,
			44
		};

		public static int[] rare_rank_2_item_gold = new int[]
		{
			7,
			8,
			15,
			7,
			8,
			15,
			7,
			8,
			15,
			44,
			22,
			24
		};

		public static int[] rare_rank_2_item_silver = new int[]
		{
			61,
			61,
			61,
			61,
			62,
			44
		};

		public static int[] rare_rank_2_item_blond = new int[]
		{
			42,
			42,
			42,
			42,
			42,
			42,
			42,
			42,
			42,
			44
		};

		public static int[] rare_rank_3_item_gold = new int[]
		{
			19,
			21,
			9,
			19,
			21,
			9,
			19,
			21,
			9,
			55,
			13,
			18
		};

		public static int[] rare_rank_3_item_silver = new int[]
		{
			6,
			20,
			17,
			62,
			62,
			44
		};

		public static int[] rare_rank_3_item_blond = new int[]
		{
			42,
			42,
			42,
			42,
			42,
			42,
			42,
			42,
			42,
			44
		};

		public static int[] rare_rank_4_item_gold = new int[]
		{
			14,
			4,
			23,
			14,
			4,
			23,
			14,
			4,
			23,
			55,
			13,
			18
		};

		public static int[] rare_rank_4_item_silver = new int[]
		{
			7,
			8,
			15,
			62,
			62,
			55
		};

		public static int[] rare_rank_4_item_blond = new int[]
		{
			43,
			43,
			43,
			43,
			43,
			43,
			43,
			43,
			43,
			44
		};

		public static int[] rare_rank_5_item_gold = new int[]
		{
			16,
			5,
			16,
			5,
			16,
			5,
			63,
			56,
			3
		};

		public static int[] rare_rank_5_item_silver = new int[]
		{
			19,
			21,
			9,
			62,
			55
		};

		public static int[] rare_rank_5_item_blond = new int[]
		{
			43,
			43,
			43,
			43,
			43,
			43,
			43,
			43,
			43,
			44
		};

		public static int[] rare_rank_6_item_gold = new int[]
		{
			22,
			24,
			22,
			24,
			22,
			24,
			63,
			56,
			10
		};

		public static int[] rare_rank_6_item_silver = new int[]
		{
			14,
			4,
			23,
			62,
			55
		};

		public static int[] rare_rank_6_item_blond = new int[]
		{
			43,
			43,
			43,
			43,
			43,
			43,
			43,
			43,
			43,
			44
		};

		public static int[] rare_rank_7_item_gold = new int[]
		{
			13,
			18,
			13,
			18,
			13,
			18,
			63,
			12,
			57
		};

		public static int[] rare_rank_7_item_silver = new int[]
		{
			16,
			5,
			62,
			56
		};

		public static int[] rare_rank_7_item_blond = new int[]
		{
			44,
			44,
			44,
			44,
			44,
			44,
			44,
			44,
			44,
			44
		};

		public static int[] rare_rank_8_item_gold = new int[]
		{
			3,
			10,
			3,
			10,
			3,
			10,
			63,
			11,
			57
		};

		public static int[] rare_rank_8_item_silver = new int[]
		{
			22,
			24,
			62,
			62,
			56
		};

		public static int[] rare_rank_8_item_blond = new int[]
		{
			44,
			44,
			44,
			44,
			44,
			44,
			44,
			44,
			44,
			44
		};

		/// <summary>
		/// Seven slots, so ids 11 and 12 each take two sevenths of gold rank 9 draws.
		/// </summary>
		public static int[] rare_rank_9_item_gold = new int[]
		{
			11,
			12,
			11,
			12,
			63,
			2,
			58
		};

		public static int[] rare_rank_9_item_silver = new int[]
		{
			13,
			18,
			62,
			62,
			56
		};

		public static int[] rare_rank_9_item_blond = new int[]
		{
			44,
			44,
			44,
			44,
			44,
			44,
			44,
			44,
			44,
			44
		};

		/// <summary>
		/// Four distinct entries, so each of ids 1, 2, 63 and 59 takes one quarter of gold rank 10
		/// draws. This table is also one of the three the campaign override draws from.
		/// </summary>
		public static int[] rare_rank_10_item_gold = new int[]
		{
			1,
			2,
			63,
			59
		};

		public static int[] rare_rank_10_item_silver = new int[]
		{
			3,
			10,
			62,
			56
		};

		/// <summary>
		/// A single entry, so blond rank 10 rare draws always return 44.
		/// </summary>
		public static int[] rare_rank_10_item_blond = new int[]
		{
			44
		};

		/// <summary>
		/// Normal tables with one entry always return that id. Here every gold rank 1 normal draw
		/// gives 45.
		/// </summary>
		public static int[] normal_rank_1_item_gold = new int[]
		{
			45
		};

		public static int[] normal_rank_1_item_silver = new int[]
		{
			33
		};

		public static int[] normal_rank_1_item_blond = new int[]
		{
			31,
			30
		};

		/// <summary>
		/// Id 45 fills six of nine slots. Ids 46, 40 and 39 fill one slot each.
		/// </summary>
		public static int[] normal_rank_2_item_gold = new int[]
		{
			45,
			45,
			45,
			45,
			45,
			45,
			46,
			40,
			39
		};

		public static int[] normal_rank_2_item_silver = new int[]
		{
			34
		};

		public static int[] normal_rank_2_item_blond = new int[]
		{
			31
		};

		public static int[] normal_rank_3_item_gold = new int[]
		{
			45,
			45,
			45,
			45,
			45,
			46,
			46,
			46,
			40,
			39
		};

		public static int[] normal_rank_3_item_silver = new int[]
		{
			35,
			34
		};

		public static int[] normal_rank_3_item_blond = new int[]
		{
			32
		};

		public static int[] normal_rank_4_item_gold = new int[]
		{
			45,
			45,
			45,
			45,
			46,
			46,
			46,
			46,
			40,
			39
		};

		public static int[] normal_rank_4_item_silver = new int[]
		{
			35
		};

		public static int[] normal_rank_4_item_blond = new int[]
		{
			32
		};

		public static int[] normal_rank_5_item_gold = new int[]
		{
			46,
			46,
			46,
			46,
			46,
			46,
			46,
			42,
			39
		};

		public static int[] normal_rank_5_item_silver = new int[]
		{
			36,
			35
		};

		/// <summary>
		/// From rank 5 on, blond normal tables add a second id, so each of the two ids takes half
		/// the draws.
		/// </summary>
		public static int[] normal_rank_5_item_blond = new int[]
		{
			33,
			45
		};

		public static int[] normal_rank_6_item_gold = new int[]
		{
			46,
			46,
			46,
			46,
			46,
			46,
			46,
			42,
			40
		};

		public static int[] normal_rank_6_item_silver = new int[]
		{
			36
		};

		public static int[] normal_rank_6_item_blond = new int[]
		{
			33,
			45
		};

		public static int[] normal_rank_7_item_gold = new int[]
		{
			46,
			46,
			46,
			46,
			46,
			46,
			47,
			42,
			40
		};

		public static int[] normal_rank_7_item_silver = new int[]
		{
			37,
			36
		};

		public static int[] normal_rank_7_item_blond = new int[]
		{
			33,
			45
		};

		public static int[] normal_rank_8_item_gold = new int[]
		{
			46,
			46,
			46,
			46,
			46,
			46,
			47,
			43,
			40
		};

		public static int[] normal_rank_8_item_silver = new int[]
		{
			37
		};

		public static int[] normal_rank_8_item_blond = new int[]
		{
			34,
			45
		};

		public static int[] normal_rank_9_item_gold = new int[]
		{
			46,
			46,
			46,
			46,
			47,
			47,
			47,
			43,
			40
		};

		public static int[] normal_rank_9_item_silver = new int[]
		{
			38,
			37
		};

		public static int[] normal_rank_9_item_blond = new int[]
		{
			34,
			45
		};

		/// <summary>
		/// The top gold normal table gives 47 in seven of nine slots. Ids 44 and 41 take one slot
		/// each.
		/// </summary>
		public static int[] normal_rank_10_item_gold = new int[]
		{
			47,
			47,
			47,
			47,
			47,
			47,
			47,
			44,
			41
		};

		public static int[] normal_rank_10_item_silver = new int[]
		{
			39
		};

		public static int[] normal_rank_10_item_blond = new int[]
		{
			34,
			46
		};
	}
}
