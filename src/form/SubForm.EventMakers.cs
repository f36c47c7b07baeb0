/*
 * Builds the SubForm screens through static factory methods. Each method creates a SubForm, gives
 * it a type_ code, puts it at position 0,0, sets select_, and sets up a TextLayout with the same
 * size, speed, colour and line spacing. Most methods also split the given text on tabs into
 * textAry_. Many methods also reset or fill static fields of the class, such as infoSweets_, the
 * kyouka gauges, the scroll values, needPoint and the move-sales copies. A new form of a kind
 * therefore overwrites the shared state that an earlier form of that kind was using. Callers must
 * make the form and its static setup in one step, before the form runs.
 */
namespace form
{
	using java.lang;
	using java.util;
	using kairo.unity.util;
	using kairo.unity.ui;
	using main;
	using data;

	public partial class SubForm : MyFormBase, JRunnable
	{
		// okashi info

		public static SubForm MakeOkashiInfoWindowGameForm(string text, Sweets sweets_)
		{
			// Builds the type 36 info window. The sweets shown are copied into the shared
			// infoSweets_, so the caller's object is not the one the window reads.
			SubForm subForm = new SubForm();
			subForm.type_ = 36;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			// prepare new information
			infoSweets_.ResetSweets();
			Sweets.infoNow_ = true;
			// The receiver is the source and the argument is the target, the same order used when
			// allRecipe_ entries are copied into moveSaleSweets_ below. A null sweets_ throws
			// before the form is returned.
			sweets_.CopySweets(infoSweets_);
			// Runs after the copy so that it counts pages on the new sweets and not on the data
			// just reset.
			CheckComboPageAmount(infoSweets_);

			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			// These layout values (172 by 60, speed 3000, colour 7,7,7, line space 4) are repeated
			// in every factory in this file, so a change to one form's look has to be made per
			// method.
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);

			// Starts recipe browsing at index 0 each time the window opens, whatever was selected
			// in the previous window.
			nowSelectRecipeNo_ = 0;

			return subForm;
		}


		/// <summary>
		/// Does the same as MakeOkashiInfoWindowGameForm but uses type 47 and also records which
		/// entry of the full recipe list was chosen.
		/// </summary>
		public static SubForm MakeConcourOkashiInfo(string text, Sweets sweets_, int selectId)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 47;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			// prepare new information
			infoSweets_.ResetSweets();
			Sweets.infoNow_ = true;
			sweets_.CopySweets(infoSweets_);
			CheckComboPageAmount(infoSweets_);

			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);

			// Stored in a static field, so it stays until the next call overwrites it.
			nowAllRecipeSelectId = selectId;
			nowSelectRecipeNo_ = 0;

			return subForm;
		}

		// kyouka
		public static SubForm MakeKyoukaRecipeForm(string text)
		{
			// Opens the kyouka recipe form. It sets the starting point budget and snapshots
			// tempKyoukaSweets, which must already be set before this call.
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_KYOUKA_RECIPE;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;

			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);

			// The spendable points start from the current sugoroku reward points.
			nowRestKyoukaPoint_ = GameForm.sugorokuRewardPoint_;

			// Records the six kyouka amounts as they are when the form opens, before any gauge
			// changes.
			firstKyoukaVolume_ = tempKyoukaSweets.kyoukaAmountVolume_;
			firstKyoukaTaste_ = tempKyoukaSweets.kyoukaAmountTaste_;
			firstKyoukaFlavor_ = tempKyoukaSweets.kyoukaAmountFlavor_;
			firstKyoukaSweet_ = tempKyoukaSweets.kyoukaAmountSweet_;
			firstKyoukaTex_ = tempKyoukaSweets.kyoukaAmountTex_;
			firstKyoukaTemper_ = tempKyoukaSweets.kyoukaAmountTemper_;

			// Sets all six gauges, their old_ copies and old_tempRest to 0, so values left by an
			// earlier kyouka form do not carry over.
			recipeKyoukaGaugeVolume_ = 0;
			recipeKyoukaGaugeTaste_ = 0;
			recipeKyoukaGaugeFlavor_ = 0;
			recipeKyoukaGaugeSweet_ = 0;
			recipeKyoukaGaugeTex_ = 0;
			recipeKyoukaGaugeTemper_ = 0;
			old_recipeKyoukaGaugeVolume_ = 0;
			old_recipeKyoukaGaugeTaste_ = 0;
			old_recipeKyoukaGaugeFlavor_ = 0;
			old_recipeKyoukaGaugeSweet_ = 0;
			old_recipeKyoukaGaugeTex_ = 0;
			old_recipeKyoukaGaugeTemper_ = 0;
			old_tempRest = 0;
			return subForm;
		}

		// kyouka
		public static SubForm MakeSelectKyoukaRecipeForm(string text, int recipeRank, int kyoukaAmount)
		{
			// Opens the kyouka course selection. Unlike most forms here, select_ starts at -1.
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_SELECT_KYOUKA_COURSE;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = -1;
			subForm.humanCharaIndex_ = -1;

			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);

			// Rank and current kyouka amount are kept in static fields, because the cost lookups
			// and scaling below read them from there.
			kyoukaCourseRank_ = recipeRank;
			kyoukaAmountNowRecipe_ = kyoukaAmount;

			// KYOUKA_NEED_MAKE_POINT holds three values per rank, with rank 10 first, so rank r
			// reads offsets (10 - r) * 3 to (10 - r) * 3 + 2. For example, rank 7 reads 9, 10 and
			// 11. A rank outside 0 to 10 matches no case, SetNMP is not called, and the earlier
			// values stay.
			int[] needKyoukaPoint = KYOUKA_NEED_MAKE_POINT;
			switch (kyoukaCourseRank_)
			{
			case 10:
				SetNMP(needKyoukaPoint[0], needKyoukaPoint[1], needKyoukaPoint[2]);
				break;
			case 9:
				SetNMP(needKyoukaPoint[3], needKyoukaPoint[4], needKyoukaPoint[5]);
				break;
			case 8:
				SetNMP(needKyoukaPoint[6], needKyoukaPoint[7], needKyoukaPoint[8]);
				break;
			case 7:
				SetNMP(needKyoukaPoint[9], needKyoukaPoint[10], needKyoukaPoint[11]);
				break;
			case 6:
				SetNMP(needKyoukaPoint[12], needKyoukaPoint[13], needKyoukaPoint[14]);
				break;
			case 5:
				SetNMP(needKyoukaPoint[15], needKyoukaPoint[16], needKyoukaPoint[17]);
				break;
			case 4:
				SetNMP(needKyoukaPoint[18], needKyoukaPoint[19], needKyoukaPoint[20]);
				break;
			case 3:
				SetNMP(needKyoukaPoint[21], needKyoukaPoint[22], needKyoukaPoint[23]);
				break;
			case 2:
				SetNMP(needKyoukaPoint[24], needKyoukaPoint[25], needKyoukaPoint[26]);
				break;
			case 1:
				SetNMP(needKyoukaPoint[27], needKyoukaPoint[28], needKyoukaPoint[29]);
				break;
			case 0:
				SetNMP(needKyoukaPoint[30], needKyoukaPoint[31], needKyoukaPoint[32]);
				break;
			}

			// KYOUKA_NEED_RAREMETAL uses the same layout of three per rank, with rank 10 at offset
			// 0. Both tables need at least 33 entries for rank 0 to work.
			int[] needRareMetal = KYOUKA_NEED_RAREMETAL;
			switch (kyoukaCourseRank_)
			{
			case 10:
				SetNP(needRareMetal[0], needRareMetal[1], needRareMetal[2]);
				break;
			case 9:
				SetNP(needRareMetal[3], needRareMetal[4], needRareMetal[5]);
				break;
			case 8:
				SetNP(needRareMetal[6], needRareMetal[7], needRareMetal[8]);
				break;
			case 7:
				SetNP(needRareMetal[9], needRareMetal[10], needRareMetal[11]);
				break;
			case 6:
				SetNP(needRareMetal[12], needRareMetal[13], needRareMetal[14]);
				break;
			case 5:
				SetNP(needRareMetal[15], needRareMetal[16], needRareMetal[17]);
				break;
			case 4:
				SetNP(needRareMetal[18], needRareMetal[19], needRareMetal[20]);
				break;
			case 3:
				SetNP(needRareMetal[21], needRareMetal[22], needRareMetal[23]);
				break;
			case 2:
				SetNP(needRareMetal[24], needRareMetal[25], needRareMetal[26]);
				break;
			case 1:
				SetNP(needRareMetal[27], needRareMetal[28], needRareMetal[29]);
				break;
			case 0:
				SetNP(needRareMetal[30], needRareMetal[31], needRareMetal[32]);
				break;
			}

			// Each earlier kyouka raises the cost by half the base. For example, kyoukaAmount 2
			// gives 1 + 2 * 0.5 = 2.0.
			double multiplier = 1.0 + (double)kyoukaAmount * 0.5;
			
			// The cast truncates: 333 * 1.5 = 499.5 becomes 499. Only the three needPoint entries
			// are scaled.
			needPoint[0] = (int)((double)needPoint[0] * multiplier);
			needPoint[1] = (int)((double)needPoint[1] * multiplier);
			needPoint[2] = (int)((double)needPoint[2] * multiplier);

			// Each entry is capped at 9999 on its own after scaling. For example, 8000 * 1.5 =
			// 12000 is stored as 9999, while a second entry of 4000 * 1.5 = 6000 stays as it is.
			if (needPoint[0] > 9999)
			{
				needPoint[0] = 9999;
			}

			if (needPoint[1] > 9999)
			{
				needPoint[1] = 9999;
			}

			if (needPoint[2] > 9999)
			{
				needPoint[2] = 9999;
			}

			return subForm;
		}

		// Recipe Labo

		public static SubForm MakeRecipeLaboForm(string text)
		{
			// Opens the recipe labo list and works out its last page from how many recipes are
			// held.
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_RECIPE_LABO;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;

			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);

			// Gives the zero-based last page at six recipes per page. For example, 13 recipes give
			// 12 / 6 = 2 (pages 0 to 2), 6 recipes give 0, and 0 recipes give -1 / 6, which C#
			// truncates to 0.
			pageMaxNow_ = (GameForm.GetHaveRecipeAmount() - 1) / 6;

			return subForm;
		}

		// Chara Change

		public static SubForm MakeChangeRoleForm(string text, int roleSelect)
		{
			// Stores the chosen role in a static field before the form is built, for the type 21
			// role-change screen to read.
			SubForm subForm = new SubForm();
			charaRoleChangeSelect_ = roleSelect;
			subForm.type_ = 21;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;

			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);
			return subForm;
		}

		// Chara Make Upper Button

		public static SubForm MakeCharaMakeUpperForm()
		{
			// The chara-make button forms set no text. They only prepare an empty layout and a
			// four-slot eventAnim_ array.
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_CHARA_MAKE_UPPER;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);

			subForm.eventAnim_ = new int[4];
			return subForm;
		}

		// Chara Make Lower Button

		public static SubForm MakeCharaMakeLowerForm()
		{
			// Does the same as MakeCharaMakeUpperForm but with the lower type code. It leaves the
			// current selections alone.
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_CHARA_MAKE_LOWER;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);

			subForm.eventAnim_ = new int[4];
			return subForm;
		}

		// Chara Make Head Button

		public static SubForm MakeCharaMakeHeadForm()
		{
			// Of the chara-make factories, only this one clears the choices.
			SubForm subForm = new SubForm();
			subForm.type_ = 114;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);

			subForm.eventAnim_ = new int[4];

			// All three GameForm selections go back to -1 here, so opening the head form starts
			// the make-up from nothing, while the upper and lower forms keep the earlier picks.
			GameForm.myself_head = -1;
			GameForm.myself_upper = -1;
			GameForm.myself_lower = -1;

			return subForm;
		}

		// Chara Make Menu Button

		public static SubForm MakeCharaMakeMenuForm()
		{
			// Has the same shape as the other chara-make button forms, with type 115 and no effect
			// on shared state.
			SubForm subForm = new SubForm();
			subForm.type_ = 115;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);

			subForm.eventAnim_ = new int[4];

			return subForm;
		}

		// Recipe Labo NG! Form

		public static SubForm MakeLaboEventNGForm(string text)
		{
			// Builds a text form with type TYPE_LABO_EVENT_NG and a four-slot eventAnim_, and
			// changes no static state.
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_LABO_EVENT_NG;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);
			subForm.eventAnim_ = new int[4];

			return subForm;
		}

		// Recipe Labo OK! Form

		public static SubForm MakeLaboEventOKForm(string text)
		{
			// Has the same setup as the NG form, plus a new hakaseAction_ roll.
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_LABO_EVENT_OK;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);
			subForm.eventAnim_ = new int[4];
			// A new value is drawn from AppData.Random(4) each time this form is made, so
			// reopening the form can change the action.
			hakaseAction_ = AppData.Random(4);

			return subForm;
		}

		// Recipe Labo Challenge! Form

		public static SubForm MakeLaboEventChallengeForm(string text)
		{
			// Has the same setup as the NG form, with the challenge type code.
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_LABO_EVENT_CHALLENGE;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);
			subForm.eventAnim_ = new int[4];

			return subForm;
		}


		/// <summary>
		/// All four event factories below share type 10 and differ only in the static fields they
		/// set.
		/// </summary>
		public static SubForm MakeEventForm(string text)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 10;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);
			subForm.eventAnim_ = new int[4];
			// Marks the event as happy, turns on notPlaySound and adds one to playSoundRest_. Each
			// call adds one more, so making two event forms raises the count by two.
			eventHappy_ = true;
			notPlaySound = true;
			++playSoundRest_;

			return subForm;
		}

		/// <summary>
		/// Also records addMoney_. The other overloads leave addMoney_ untouched, so the value
		/// stays until the next call to this overload.
		/// </summary>
		public static SubForm MakeEventForm(string text, int addMoney)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 10;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);
			subForm.eventAnim_ = new int[4];
			eventHappy_ = true;
			addMoney_ = addMoney;
			notPlaySound = true;
			++playSoundRest_;

			return subForm;
		}

		/// <summary>
		/// The bool parameter separates this overload from MakeEventForm(string, int), so that its
		/// int is stored as addTicket_ and not as addMoney_.
		/// </summary>
		public static SubForm MakeEventForm(string text, bool dammy, int addTicket)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 10;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);
			subForm.eventAnim_ = new int[4];
			eventHappy_ = true;
			addTicket_ = addTicket;
			notPlaySound = true;
			++playSoundRest_;

			return subForm;
		}

		/// <summary>
		/// Sets eventHappy_ to false and jingle_ to 10. Unlike the happy overloads, it does not
		/// change notPlaySound or playSoundRest_.
		/// </summary>
		public static SubForm MakeKanasiiEventForm(string text)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 10;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);
			subForm.eventAnim_ = new int[4];
			eventHappy_ = false;
			jingle_ = 10;
			return subForm;
		}

		/// <summary>
		/// Builds the type 12 form with fixed text and no shared setup.
		/// </summary>
		public static SubForm MakeSortForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 12;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textAry_ = StringUtil.Split("ああああ", "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText("ああああ");
			subForm.eventAnim_ = new int[4];

			return subForm;
		}

		// Gatya

		public static SubForm MakeGatyaForm(int mode)
		{
			// The gatya form keeps mode in gatyaMode_, a static field, so the last form made
			// decides the mode.
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_GATYA;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);

			subForm.eventAnim_ = new int[4];

			gatyaMode_ = mode;
			return subForm;
		}

		public static SubForm MakeSelectOsusumeMenuForm()
		{
			// Like the kyouka course form, starts with select_ at -1 and sets no text.
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_SELECT_OSUSUME_MENU;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = -1;

			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);

			subForm.eventAnim_ = new int[4];

			return subForm;
		}

		// Gatya Menu

		public static SubForm MakeGatyaMenuForm()
		{
			// Builds a form with no text and with the TYPE_GATYA_MENU code.
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_GATYA_MENU;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);

			subForm.eventAnim_ = new int[4];

			return subForm;
		}

		public static SubForm MakeContestForm()
		{
			// Sets contestTalkFlag_, which stays true after this form until other code clears it.
			SubForm subForm = new SubForm();
			subForm.type_ = 13;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textAry_ = StringUtil.Split("ああああ", "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText("ああああ");
			subForm.eventAnim_ = new int[4];

			contestTalkFlag_ = true;

			return subForm;
		}

		public static SubForm MakeExamForm()
		{
			// Builds the type 18 form with fixed text and no other setup.
			SubForm subForm = new SubForm();
			subForm.type_ = 18;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textAry_ = StringUtil.Split("ああああ", "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText("ああああ");
			subForm.eventAnim_ = new int[4];

			return subForm;
		}

		public static SubForm MakeItemCompositionForm()
		{
			// Builds the item composition list from the current equipment counts and places the
			// cursor on a requested item if one was queued.
			SubForm subForm = new SubForm();
			subForm.type_ = 75;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textAry_ = StringUtil.Split("ああああ", "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText("ああああ");
			subForm.eventAnim_ = new int[4];

			// focus stays 0 unless a focus id was queued. 0 and negative values never take either
			// branch below.
			int focus = 0;
			int heldKindCount = 0;
			// Rebuilds haveEquipItemTemp_ from scratch: one MoveItem per index of
			// haveEquipItemAll_ with a count above 0, carrying that count in amount_. Zero counts
			// are skipped.
			GameForm.haveEquipItemTemp_.RemoveAllElements();
			for (int i = 0; i < GameForm.haveEquipItemAll_.Length; ++i)
			{
				if (GameForm.haveEquipItemAll_[i] > 0)
				{
					GameForm.haveEquipItemTemp_.AddElement(new MoveItem(i));
					((MoveItem) GameForm.haveEquipItemTemp_.LastElement()).amount_ = GameForm.haveEquipItemAll_[i];
					heldKindCount++;
				}
			}

			equipSelect_ = 0;
			// -1 means no queued focus. The id is used once and then set to 0, not -1, and 0 also
			// leaves the cursor at the top on the next call.
			if (equipFocusId_ != -1)
			{
				focus = equipFocusId_;
				equipFocusId_ = 0;
			}

			// Six rows are visible, so the scroll limit is the number of kinds minus 6, floored at
			// 0. For example, 10 kinds give 4 and 4 kinds give 0.
			scrollMax_ = heldKindCount - 6;
			if (scrollMax_ <= 0)
			{
				scrollMax_ = 0;
			}

			scrollPageNow_ = 0;
			// A focus from 1 to 5 moves the cursor without scrolling. From 6 up, the list scrolls
			// to put the focus at the top, and any overshoot past scrollMax_ moves into the
			// cursor. For example, with 10 kinds and focus 7, tempScrollPageNow_ is clamped to 4
			// and equipSelect_ becomes 3, so row 4 + 3 = 7. scrollPageNow_ keeps the unclamped 7.
			if (focus > 0)
			{
				if (focus >= 6)
				{
					scrollPageNow_ = focus;
					tempScrollPageNow_ = focus;
					equipSelect_ = 0;
					if (tempScrollPageNow_ > scrollMax_)
					{
						equipSelect_ = tempScrollPageNow_ - scrollMax_;
						tempScrollPageNow_ = scrollMax_;
					}
				}
				else
				{
					equipSelect_ = focus;
				}
			}

			return subForm;
		}

		public static SubForm MakeItemCompositionInfoForm(int id)
		{
			// Stores the item id for the info page and sets pageAdjust_ to -1.
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_ITEM_COMPOTISION_INFO;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textAry_ = StringUtil.Split("ああああ", "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText("ああああ");
			subForm.eventAnim_ = new int[4];

			compInfoItemId_ = id;
			pageAdjust_ = -1;

			return subForm;
		}

		// Mail Order
		public static SubForm MakeMailOrderResultForm()
		{
			// Builds the type 19 result form, with no setup beyond the common fields.
			SubForm subForm = new SubForm();
			subForm.type_ = 19;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textAry_ = StringUtil.Split("ああああ", "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText("ああああ");
			subForm.eventAnim_ = new int[4];

			return subForm;
		}

		/// <summary>
		/// -1 is the empty-slot marker that MakeMailOrderSelectForm skips, so after this every slot
		/// reads as empty.
		/// </summary>
		public static void InitEquipItem()
		{
			for (int i = 0; i < equipItemNow_.Length; ++i)
			{
				equipItemNow_[i] = -1;
			}
		}

		/// <summary>
		/// Prepares the mail-order selection. It drops equipment no longer held, presets place and
		/// time from the current values, loads the three sale recipes, and resets the equipment
		/// totals.
		/// </summary>
		public static SubForm MakeMailOrderSelectForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 20;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textAry_ = StringUtil.Split("ああああ", "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText("ああああ");
			subForm.eventAnim_ = new int[4];

			// A slot stays set only while GameForm still reports that item as held. Otherwise it
			// goes back to -1.
			for (int i = 0; i < equipItemNow_.Length; ++i)
			{
				if (equipItemNow_[i] == -1)
				{
					continue;
				}

				if (!GameForm.CheckEquipItemHave(equipItemNow_[i]))
				{
					equipItemNow_[i] = -1;
				}
			}

			// The place choice starts at the current place, and the equipment cursor starts at
			// slot 0.
			thisPlaceIdSelect_ = thisPlaceId_;
			equipItemSelect_ = 0;

			// Finds the index of the current plan time in planTimeAll. If no entry matches,
			// thisPlanTimeSelectId_ keeps whatever value it had before.
			for (int i = 0; i < planTimeAll.Length; ++i)
			{
				if (planTimeAll[i] == thisPlanTime_)
				{
					thisPlanTimeSelectId_ = i;
					break;
				}
			}

			// A recipe id is used as a position in allRecipe_, and -1 marks an empty sale slot.
			int recipe1Id = GameForm.moveOkashi1_recipeId;
			int recipe2Id = GameForm.moveOkashi2_recipeId;
			int recipe3Id = GameForm.moveOkashi3_recipeId;

			if (recipe1Id != -1)
			{
				((Sweets) GameForm.allRecipe_.ElementAt(recipe1Id)).CopySweets(GameForm.moveSaleSweets_1);
			}
			else
			{
				// An empty slot has only its haveMaterial_ list cleared, and the rest of
				// moveSaleSweets_1 is left as it was.
				GameForm.moveSaleSweets_1.haveMaterial_.RemoveAllElements();
			}

			if (recipe2Id != -1)
			{
				((Sweets) GameForm.allRecipe_.ElementAt(recipe2Id)).CopySweets(GameForm.moveSaleSweets_2);
			}
			else
			{
				GameForm.moveSaleSweets_2.haveMaterial_.RemoveAllElements();
			}

			if (recipe3Id != -1)
			{
				((Sweets) GameForm.allRecipe_.ElementAt(recipe3Id)).CopySweets(GameForm.moveSaleSweets_3);
			}
			else
			{
				GameForm.moveSaleSweets_3.haveMaterial_.RemoveAllElements();
			}

			// Runs after the sale sweets are loaded and before the totals are reset.
			ReadyToBlackBack();

			// The stamina total starts at the default HP, while charm and kutikomi start at 0,
			// before any equipment is counted.
			GameForm.moveEquipItemStaminaSum_ = GameForm.GetNowDefaultHp();
			GameForm.moveEquipItemCharmSum_ = 0;
			GameForm.moveEquipItemKutikomiSum_ = 0;

			return subForm;
		}

		public static SubForm MakeMoveSalesLogForm(Vector srcVector)
		{
			// Shows a move-sales log. The caller's Vector is copied into nowLogVector_, and the
			// changes between neighbouring entries are worked out.
			SubForm subForm = new SubForm();
			subForm.type_ = 65;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textAry_ = StringUtil.Split("ああああ", "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText("ああああ");
			subForm.eventAnim_ = new int[4];

			// Cleared first, because it is set only when the source is the live log vector.
			thisLogIsNowMove_ = false;
			GameForm.CopyVector(srcVector, nowLogVector_);

			// The test compares references, so only the GameForm.allMoveSellOccurenece_ object
			// itself marks the log as live, not a vector with the same entries.
			if (srcVector == GameForm.allMoveSellOccurenece_)
			{
				thisLogIsNowMove_ = true;
			}

			// PARAM CHANGE
			scrollLog_ = 0;
			// The scroll position and counters restart, so a new log does not open at an old
			// offset.
			oldScrollLog_ = 0;
			allLogCount_ = 0;
			nowLogAmount = 0;

			// Has one row per log entry and three columns: stamina, charm and kutikomi.
			allParamChange_ = JTool.MakeArray<int[][]>(new int[]{ nowLogVector_.Size(), 3});

			// Row i holds entry i minus entry i - 1, so stamina going from 50 to 42 gives -8. Row
			// 0 is not written here. An empty or one-entry log leaves the loop without work, and
			// every element must be a MoveSellOccurence, or the cast fails.
			for (int i = 1; i < allParamChange_.Length; ++i)
			{
				MoveSellOccurence mso1 = (MoveSellOccurence) nowLogVector_.ElementAt(i);
				MoveSellOccurence mso2 = (MoveSellOccurence) nowLogVector_.ElementAt(i - 1);

				allParamChange_[i][0] = mso1.nowStamina_ - mso2.nowStamina_;
				allParamChange_[i][1] = mso1.nowCharm_ - mso2.nowCharm_;
				allParamChange_[i][2] = mso1.nowKutikomi_ - mso2.nowKutikomi_;
			}

			return subForm;
		}

		public static SubForm MakeMoveSalesPastLogForm()
		{
			// Builds a fixed-text form with TYPE_MOVE_SALES_PAST_LOG and no shared setup.
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_MOVE_SALES_PAST_LOG;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textAry_ = StringUtil.Split("ああああ", "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText("ああああ");
			subForm.eventAnim_ = new int[4];

			return subForm;
		}

		public static SubForm MakeBuyForm()
		{
			// Opens the buy form.
			SubForm subForm = new SubForm();
			subForm.type_ = 15;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;

			subForm.textAry_ = StringUtil.Split("ああああ", "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172, 60);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText("ああああ");
			subForm.eventAnim_ = new int[4];

			// The scroll limit is one less than the number of sellable kinds. For example, 5 kinds
			// give 4, and 0 kinds give -1.
			scrollMax_ = GameForm.CheckSellKind() - 1;
			return subForm;
		}
	}
}
