/*
 * Builds and prepares the pop-up sub-screens that are stacked over the game, then draws them. Each
 * static factory makes a SubForm with the same text-layout defaults and a numeric type code; some
 * also write class-wide static state (page limits, selected recipe, clerk index, material list)
 * before the form is shown. When the form is activated, Init reads the type code to pick soft-key
 * labels, build menus, reset selection and run one-off setup such as saving or pushing talk
 * dialogs. Draw then works out a screen origin from the type, the bottom form and the view size,
 * and delegates to _draw with that origin applied.
 */
using kairo.unity.form;
using kairo.unity.ui;
using kairo.unity.util;
using main;
using surface;
using system;
using system.form;
using java.lang;
using java.util;
using kairo;
using data;
namespace form
{

    public partial class SubForm : MyFormBase, JRunnable
    {
        /// <summary>
        /// Makes a type-52 form with the shared text-layout defaults and no preselected clerk,
        /// resetting the static clerkSelectNow_ to 0. It also picks commentId at random, so either
        /// value can come up each time the form is made. Init later clears menus_ and select_ for
        /// this type.
        /// </summary>
        public static SubForm MakeEducateForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 52;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            // clerkSelectNow_ is static, so this reset applies class-wide and not only to the new
            // instance.
            clerkSelectNow_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new kairo.unity.ui.TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            // eventAnim_ is four ints, and every factory here allocates it in the same way.
            subForm.eventAnim_ = new int[4];
            // AppData.Random(2) is used as a coin flip that picks commentId 0 or 1.
            if (AppData.Random(2) == 0)
            {
                commentId = 0;
            }
            else
            {
                commentId = 1;
            }
            return subForm;
        }

        /// <summary>
        /// Same as the parameterless overload, except that it records the given clerk index in the
        /// static clerkSelectNow_ and raises charaStatusDrawFlagReserve_, where the other overload
        /// resets the clerk to 0.
        /// </summary>
        public static SubForm MakeEducateForm(int selectClerk)
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 52;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new kairo.unity.ui.TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            if (AppData.Random(2) == 0)
            {
                commentId = 0;
            }
            else
            {
                commentId = 1;
            }
            charaStatusDrawFlagReserve_ = true;
            clerkSelectNow_ = selectClerk;
            return subForm;
        }

        /// <summary>
        /// Makes a type-53 form with only the shared defaults and no extra static state. Init gives
        /// it an empty menu and select_ 0.
        /// </summary>
        public static SubForm MakeEducateResultForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 53;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new kairo.unity.ui.TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            return subForm;
        }

        /// <summary>
        /// Makes a type-14 form with only the shared text-layout defaults.
        /// </summary>
        public static SubForm MakeClerkForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 14;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new kairo.unity.ui.TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            return subForm;
        }

        /// <summary>
        /// Makes a type-94 form with only the shared defaults. Init has no branch of its own for
        /// 94, so the form gets only the common resets and the configured soft labels.
        /// </summary>
        public static SubForm MakeClerkUseItemListForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 94;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new kairo.unity.ui.TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            return subForm;
        }

        /// <summary>
        /// Same shared setup, with the type taken from the named constant TYPE_MAKING_CLERK rather
        /// than a literal.
        /// </summary>
        public static SubForm MakeMakingClerkForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = TYPE_MAKING_CLERK;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new kairo.unity.ui.TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            return subForm;
        }

        /// <summary>
        /// Makes a type-110 form and sets the static page limit from the owned-recipe count. Type
        /// 110 shares Init's recipe-list branch with 17, 37 and 66.
        /// </summary>
        public static SubForm MakeSelectOsusumeMyShopForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 110;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new kairo.unity.ui.TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            // This is the zero-based index of the last page at six entries per page. For example,
            // 13 recipes give (13-1)/6 = 2, that is pages 0 to 2, and 6 recipes give 0. With no
            // recipes, C# integer division truncates -1/6 to 0, so the limit never drops below 0.
            pageMaxNow_ = (GameForm.GetHaveRecipeAmount() - 1) / 6;
            return subForm;
        }

        /// <summary>
        /// Makes the type-17 recipe list and sets the same six-per-page limit as the other recipe
        /// lists.
        /// </summary>
        public static SubForm MakeRecipeForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 17;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new kairo.unity.ui.TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            pageMaxNow_ = (GameForm.GetHaveRecipeAmount() - 1) / 6;
            return subForm;
        }

        /// <summary>
        /// Makes the type-66 recipe list, sets the page limit, and copies the static selected_ into
        /// nowSelectRecipeNo_ so that the list opens on the current choice.
        /// </summary>
        public static SubForm MakeSelectMoveSaleRecipeForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 66;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new kairo.unity.ui.TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            pageMaxNow_ = (GameForm.GetHaveRecipeAmount() - 1) / 6;
            // selected_ must already hold the chosen recipe when this factory runs, because it is
            // read here, not later in Init.
            nowSelectRecipeNo_ = selected_;
            return subForm;
        }

        /// <summary>
        /// Same as the type-66 factory but with type 37. For type 37, Init also checks whether the
        /// selected shelf's goods have recipe id 100 and, if so, records that shelf's cost and
        /// index.
        /// </summary>
        public static SubForm MakeSelectRecipeForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 37;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new kairo.unity.ui.TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            pageMaxNow_ = (GameForm.GetHaveRecipeAmount() - 1) / 6;
            nowSelectRecipeNo_ = selected_;
            return subForm;
        }

        /// <summary>
        /// Makes a type-43 form with only the shared defaults and no Init branch of its own.
        /// </summary>
        public static SubForm MakeSelectShelfForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 43;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new kairo.unity.ui.TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            return subForm;
        }
        /// <summary>
        /// Makes a type-74 form and, when GameForm.CheckDendouWeeklyExist reports true, moves the
        /// first entry with id 7 to the front of GameForm.availDendouAll_. Init for type 74 also
        /// saves the game.
        /// </summary>
        public static SubForm MakeDendouForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 74;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new kairo.unity.ui.TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            // Any exception during the reordering is caught here and discarded, so the form is
            // still returned and the list is left as far as the reordering got.
            try
            {
                if (GameForm.CheckDendouWeeklyExist())
                {
                    for(int i = 0; i < GameForm.availDendouAll_.Size(); i++)
                    {
                        Dendou d = (Dendou)GameForm.availDendouAll_.ElementAt(i);
                        if(d.id_ == 7)
                        {
                            // After the insert at index 0, every later element shifts up one
                            // place, so the original entry is now at i+1. For example, [a,b,X,c]
                            // with X at i=2 becomes [X,a,b,X,c], and removing index 3 leaves
                            // [X,a,b,c].
                            GameForm.availDendouAll_.InsertElementAt(d, 0);
                            GameForm.availDendouAll_.RemoveElementAt(i + 1);
                            // Only the first entry with id 7 is moved, because the loop stops here
                            // and the shifted indices would no longer match i.
                            break;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            return subForm;
        }

        /// <summary>
        /// Makes a type-31 form whose page_ is the currently selected shelf index. Init for type 31
        /// reads GameForm.selectShelf_ again to decide the soft labels.
        /// </summary>
        public static SubForm MakeShelfInfoForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 31;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new kairo.unity.ui.TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            subForm.page_ = GameForm.selectShelf_;
            return subForm;
        }

        /// <summary>
        /// Makes a type-93 material list and builds the static mateList from GameForm. This one
        /// uses the "without dish" variants of the availability check and the count, so the page
        /// limit matches the list that CheckAvailableOkashiListWithoutDish prepares.
        /// </summary>
        public static SubForm MakeItemUseMaterialListForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 93;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new kairo.unity.ui.TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            // Sorting runs before the availability check, so materialList_ is rebuilt from sorted
            // data before mateList captures it.
            GameForm.SortOkashiAll();
            GameForm.CheckAvailableOkashiListWithoutDish();
            // mateList is assigned GameForm.materialList_ only after the check has refreshed it.
            mateList = GameForm.materialList_;
            pageMaxNow_ = (GameForm.GetHaveMaterialWithoutDishAmount() - 1) / 6;
            return subForm;
        }

        /// <summary>
        /// Makes a type-27 form in the same way as the type-93 list, but it calls the full
        /// CheckAvailableOkashiList and GetHaveMaterialAmount instead of the without-dish variants.
        /// </summary>
        public static SubForm MakeMaterialInfoForm()
        {
            SubForm subForm = new SubForm();
            subForm.type_ = 27;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.textAry_ = StringUtil.Split("ああああ", "\t");
            subForm.textIdx_ = 0;
            subForm.textLay_ = new kairo.unity.ui.TextLayout();
            subForm.textLay_.SetSize(172f, 60f);
            subForm.textLay_.SetSpeed(3000);
            subForm.textLay_.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(7, 7, 7));
            subForm.textLay_.SetLineSpace(4);
            subForm.textLay_.SetText("ああああ");
            subForm.eventAnim_ = new int[4];
            GameForm.SortOkashiAll();
            GameForm.CheckAvailableOkashiList();
            mateList = GameForm.materialList_;
            pageMaxNow_ = (GameForm.GetHaveMaterialAmount() - 1) / 6;
            return subForm;
        }

        /// <summary>
        /// Runs each time the form is activated. It refreshes the shared singletons, resets
        /// per-open state, chooses soft labels, and then takes exactly one type-specific branch. It
        /// returns true, except for type 91, which returns the result of pushing a billing form.
        /// </summary>
        public override bool Init()
        {
            base.Init();
            // The singletons are re-fetched into MyFormBase's static fields on every Init, so
            // later code in this form can use apdat_, canvas_ and formMan_ directly.
            MyFormBase.apdat_ = AppData.GetInstance();
            MyFormBase.canvas_ = Canvas.GetInstance();
            MyFormBase.formMan_ = FormManager.GetInstance();
            MyFormBase.canvas_.DecideKeyState();
            drawRankNewRecord_ = false;
            // The three dialog flags survive only when type_ is 1; every other type clears them on
            // open.
            if (type_ != 1)
            {
                nowHealMakePointDialog_ = false;
                nowHealMakePointDialogGoToShop_ = false;
                nowKakunin_ = false;
            }
            setLogLatest_ = false;
            frame_ = 0;
            frame2_ = 0;
            // configData_[type_] is read as a row: column 0 is the left soft-label index, column 1
            // the right, and Draw uses column 2 as a vertical offset. Every type used here
            // therefore needs a row in that table.
            int num = configData_[type_][0];
            int num2 = configData_[type_][1];
            SetSoftLabel(AppData.softLabels_[num], AppData.softLabels_[num2], (string)null, (string)null);
            // The label overrides run in sequence, so a later one wins. The making-result flag
            // sets label 0 on both sides and is consumed here, and the recipe flag after it can
            // then replace those labels.
            if (MakingForm.resultNow_)
            {
                SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[0], (string)null, (string)null);
                MakingForm.resultNow_ = false;
            }
            // Type 70 leaves recipeNow_ set, so the flag survives for a later form. Types 67, 100
            // and 111 clear it but keep their configured labels.
            if (recipeNow_ && type_ != 70)
            {
                if (type_ != 67 && type_ != 100 && type_ != 111)
                {
                    SetSoftLabel(AppData.softLabels_[27], AppData.softLabels_[3], (string)null, (string)null);
                }
                recipeNow_ = false;
            }
            // Type 3 clears menus_ before adding its six entries, so reopening it does not keep
            // entries from before.
            if (type_ == 3)
            {
                menus_ = null;
                AddMenu(7, 1);
                AddMenu(18, 1);
                AddMenu(12, 1);
                AddMenu(14, 1);
                AddMenu(6, 1);
                AddMenu(0, 1);
            }
            else if (type_ == 4)
            {
                AddMenu(48, 1);
                AddMenu(49, 1);
                AddMenu(1, 1);
                AddMenu(2, 1);
                AddMenu(3, 1);
                AddMenu(4, 1);
                AddMenu(45, 1);
                AddMenu(5, 1);
            }
            else if (type_ == 6)
            {
                // Type 6 replaces the factory's text layout with a new one. The width depends on
                // Jp(): 146 wide when it is true, 186 otherwise. The text comes from manualTexts_
                // at the current page_, so page_ must be a valid index into that array before
                // Init.
                textLay_ = new kairo.unity.ui.TextLayout();
                if (Jp())
                {
                    textLay_.SetSize(146f, 124f);
                }
                else
                {
                    textLay_.SetSize(186f, 124f);
                }
                textLay_.SetLineSpace(6);
                textLay_.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(30, 30, 30));
                textLay_.SetText(MyFormBase.apdat_.manualTexts_[page_]);
                textLay_.Flush();
            }
            else if (type_ == 7)
            {
                InitDialog("ゲームセーブ中", string.Empty);
            }
            else if (type_ == 11)
            {
                menus_ = null;
                select_ = 0;
                AddMenu(8, 1);
                AddMenu(9, 1);
                AddMenu(11, 1);
            }
            else if (type_ == 12)
            {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 13)
            {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 51)
            {
                AddMenu(30, 1);
                AddMenu(47, 1);
                AddMenu(31, 1);
                select_ = -1;
            }
            else if (type_ == 52)
            {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 53)
            {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 14)
            {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 57)
            {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 15)
            {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 17 || type_ == 37 || type_ == 66 || type_ == 110)
            {
                menus_ = null;
                select_ = 0;
                // Only type 37 uses this check. The shelf at GameForm.selectShelf_ must exist,
                // because ElementAt is called for all four list types even when type_ is not 37.
                if (((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).goods_.recipeId_ == 100 && type_ == 37)
                {
                    nowSetShelf_ = true;
                    nowSetShelfCost_ = ((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).expenseMedal_;
                    nowSetShelfId_ = GameForm.selectShelf_;
                }
            }
            else if (type_ == 46)
            {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 49)
            {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 18)
            {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 19)
            {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 20)
            {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 65)
            {
                menus_ = null;
                select_ = 0;
                setLogLatest_ = true;
            }
            else if (type_ == 72)
            {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 21)
            {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 22)
            {
                menus_ = null;
                select_ = 0;
                // The two temporary stacks start at zero each time this form opens.
                tempStackMoney_ = 0;
                tempStackMakePoint_ = 0;
                // Converts the previously chosen dish id into a MakingForm.select_ position from 0
                // to 9. For example, 90 gives 2 and 89 gives 9. Any id not listed leaves
                // MakingForm.select_ unchanged.
                switch (MyFormBase.apdat_.GetBeforeSelectDish())
                {
                    case 3:
                        MakingForm.select_ = 0;
                        break;
                    case 19:
                        MakingForm.select_ = 1;
                        break;
                    case 90:
                        MakingForm.select_ = 2;
                        break;
                    case 12:
                        MakingForm.select_ = 3;
                        break;
                    case 15:
                        MakingForm.select_ = 4;
                        break;
                    case 74:
                        MakingForm.select_ = 5;
                        break;
                    case 91:
                        MakingForm.select_ = 6;
                        break;
                    case 55:
                        MakingForm.select_ = 7;
                        break;
                    case 77:
                        MakingForm.select_ = 8;
                        break;
                    case 89:
                        MakingForm.select_ = 9;
                        break;
                }
            }
            else if (type_ == 23 || type_ == 36 || type_ == 70 || type_ == 100 || type_ == 111)
            {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 25)
            {
                AddMenu(19, 1);
                AddMenu(21, 1);
                AddMenu(24, 1);
                // Menu 26 is added only when item 40 is held, so the number of entries in this
                // menu varies.
                if (GameForm.CheckHaveItem(40))
                {
                    AddMenu(26, 1);
                }
                select_ = -1;
            }
            else if (type_ == 30)
            {
                AddMenu(27, 1);
                // Menus 13 and 25 depend on game state: menu 13 on flag 17, and menu 25 on save
                // int 77 being exactly 1.
                if (GameForm.flag_list[17])
                {
                    AddMenu(13, 1);
                }
                AddMenu(46, 1);
                if (MyFormBase.apdat_.save_.ints[77] == 1)
                {
                    AddMenu(25, 1);
                }
                AddMenu(43, 1);
                // the recipe labo opens at 20 days of login (TalkString: ｢経営｣からラボ)
                if (MyFormBase.apdat_.GetTotalLoginAmount() >= 20)
                {
                    AddMenu(51, 1);
                }
                select_ = -1;
            }
            else if (type_ == 59)
            {
                AddMenu(41, 1);
                AddMenu(35, 1);
                AddMenu(42, 1);
                AddMenu(44, 1);
                AddMenu(34, 1);
                select_ = -1;
            }
            else if (type_ == 48)
            {
                AddMenu(20, 1);
                AddMenu(28, 1);
                AddMenu(29, 1);
                select_ = -1;
            }
            else if (type_ == 45)
            {
                AddMenu(22, 1);
            }
            else if (type_ == 54)
            {
                AddMenu(32, 1);
                AddMenu(33, 1);
            }
            else if (type_ == 60)
            {
                menus_ = null;
                AddMenu(36, 1);
                AddMenu(37, 1);
                AddMenu(38, 1);
                AddMenu(39, 1);
                AddMenu(40, 1);
            }
            else if (type_ == 55)
            {
                menus_ = null;
                select_ = 0;
            }
            else if (type_ == 71)
            {
                // Type 71 opens with the second entry selected and sets dontShowSoftCheer_.
                select_ = 1;
                dontShowSoftCheer_ = true;
            }
            else if (type_ == 9)
            {
                // The layout is flushed before the dialog is pushed over this form.
                textLay_.Flush();
                Push(MakeDialog("業界新聞｢ｽｲｰﾂ通信｣が<br>発行されました。"));
            }
            else if (type_ == 31)
            {
                // When the selected shelf is not available, the configured labels are replaced
                // with label 0 on the left and 3 on the right.
                if (!((Shelf)GameForm.shelf_.ElementAt(GameForm.selectShelf_)).available_)
                {
                    SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], (string)null, (string)null);
                }
            }
            else if (type_ == 58)
            {
                // Builds ten rows of values with their point worth. Slots 0 to 3 and 5 to 8 are
                // read from game state. Slot 4 stays 0 at first, and slot 9 starts at 0.
                long[] nums = new long[10];
                edItems_ = new string[10];
                edPoints_ = new long[10];
                edEffectPoints_ = new long[10];
                nums[0] = MyFormBase.apdat_.GetNowMoney();
                nums[1] = MyFormBase.apdat_.save_.ints[73];
                nums[2] = MyFormBase.apdat_.save_.ints[74];
                nums[3] = MyFormBase.apdat_.save_.ints[75];
                nums[5] = GameForm.GetAvailableCustomerAmount();
                nums[6] = MyFormBase.apdat_.save_.ints[72];
                nums[7] = GameForm.GetHaveMaterialAmount();
                nums[8] = MyFormBase.apdat_.save_.ints[42];
                for (int i = 0; i < nums.Length; i++)
                {
                    // Each raw value is scaled by its POINT_MUL factor and truncated to a long.
                    // For slots 4 and 9 this gives 0, because both are still 0 at this point.
                    edPoints_[i] = (long)((float)nums[i] * POINT_MUL[i]);
                }
                // Slot 4 becomes the sum of the points of slots 0 to 3, and edPoints_[4] is
                // overwritten with that sum.
                nums[4] += edPoints_[0];
                nums[4] += edPoints_[1];
                nums[4] += edPoints_[2];
                nums[4] += edPoints_[3];
                edPoints_[4] = nums[4];
                // Slot 9 is the grand total: the subtotal in slot 4 plus the points of slots 5 to
                // 8. This has to come after slot 4 is filled, or the subtotal would be missing.
                nums[9] += edPoints_[4];
                nums[9] += edPoints_[5];
                nums[9] += edPoints_[6];
                nums[9] += edPoints_[7];
                nums[9] += edPoints_[8];
                edPoints_[9] = nums[9];
                for (int j = 0; j < edPoints_.Length; j++)
                {
                    // Slot 6 is shown as a grade string from its raw value: 0 gives F, 1 gives E,
                    // up to 10 giving SSS and 11 giving ∞. Any other value leaves the text empty.
                    // All other slots show their raw value with comma separators rather than their
                    // points; for slots 4 and 9, that value is the point sum.
                    if (j == 6)
                    {
                        string text = string.Empty;
                        switch ((int)nums[j])
                        {
                            case 11:
                                text = "∞";
                                break;
                            case 10:
                                text = "SSS";
                                break;
                            case 9:
                                text = "SS";
                                break;
                            case 8:
                                text = "S";
                                break;
                            case 7:
                                text = "AAA";
                                break;
                            case 6:
                                text = "AA";
                                break;
                            case 5:
                                text = "A";
                                break;
                            case 4:
                                text = "B";
                                break;
                            case 3:
                                text = "C";
                                break;
                            case 2:
                                text = "D";
                                break;
                            case 1:
                                text = "E";
                                break;
                            case 0:
                                text = "F";
                                break;
                        }
                        edItems_[j] = StringUtil.Replace(MyFormBase.LT(POINT_STR[j][1]), "<0>", MyFormBase.LT(text));
                    }
                    else
                    {
                        edItems_[j] = StringUtil.Replace(MyFormBase.LT(POINT_STR[j][1]), "<0>", AppData.CommaSeparate(nums[j]));
                    }
                }
            }
            else if (type_ == 34)
            {
                // select_ and proSelect_ both start from save int 38, so this screen reopens on
                // the last stored choice.
                select_ = MyFormBase.apdat_.save_.ints[38];
                proSelect_ = 0;
                int num3 = AppData.GetInstance().save_.ints[38];
                proSelect_ = num3;
            }
            else if (type_ == 95)
            {
                select_ = MyFormBase.apdat_.save_.ints[38];
                proSelect_ = 0;
                // Save int 38 is used as an index into the available-product list, so it must be
                // within that array's bounds.
                int[] availProductAmountList = GameForm.GetAvailProductAmountList();
                int num4 = availProductAmountList[AppData.GetInstance().save_.ints[38]];
                // frame_ was reset to 0 earlier in Init, so here the jump to frame 75 depends only
                // on whether the product's production level is 9.
                if (GameForm.productionLv_[num4] == 9 && frame_ < 75)
                {
                    frame_ = 75;
                }
            }
            else if (type_ == 74)
            {
                menus_ = null;
                select_ = 0;
                // The game is saved with the argument true whenever this form opens.
                MyFormBase.apdat_.SaveGame(true);
            }
            else if (type_ == 99)
            {
                menus_ = null;
                select_ = 0;
                // Flag 80 makes the two-part introduction appear only on the first visit, and it
                // is set as soon as the introduction is pushed. Later visits push a single
                // greeting instead.
                if (!GameForm.flag_list[80])
                {
                    Push(MakeTalkForm("レアメタル…ですか。<br>ここは私にお任せ下さい!!高校の時はレアメタル採集部に入っていました。\t最初の挑戦ではあまり人気のない商品レシピから試して慣れてみると良さそうですよ。"));
                    Push(MakeTalkForm(130, "あ、初めてのご利用ですね!!<br>お待ちしておりました。\tこちらはレシピロボという最新鋭の設備を置くモダンでエコなグルメ研究所でございます。\tお店のレシピを賭けて<co=0066cc>更なる強化</co>に挑戦頂けますが、失敗すると<co=ff0000>レシピが消滅</co>してしまう危険なチャレンジです。\tなお成功には一定数の大変貴重なレアメタルが必要です。"));
                    GameForm.flag_list[80] = true;
                }
                else
                {
                    Push(MakeTalkForm(130, "レシピラボへようこそ。<br>強化したいレシピを選んでね。"));
                }
            }
            else if (type_ == 102)
            {
                InitEffExplodeAll();
            }
            else if (type_ == 103)
            {
                InitEffExplodeAll();
            }
            else if (type_ == 106)
            {
                InitGatyaSlot();
            }
            else if (type_ == 91)
            {
                // Type 91 pops itself and pushes a version-checked billing form in its place. The
                // early return skips the scroll reset and SetUpdateNewFlag at the end of Init.
                Pop();
                return Push(CreateCheckVersion(new system.form.BillingForm(2)));
            }
            else if (type_ == 90)
            {
                closeMainSystem_ = false;
            }
            else if (type_ == 63)
            {
                // When a focus id is pending, it is split into a six-per-page page and position,
                // and then recombined. For example, 14 gives page_ 2 and equipSelect_ 2+12 = 14.
                // equipFocusId_ is set back to 0 so the focus is applied only once.
                if (equipFocusId_ > 0)
                {
                    int num5 = 0;
                    if (equipFocusId_ != -1)
                    {
                        num5 = equipFocusId_;
                        equipFocusId_ = 0;
                    }
                    page_ = num5 / 6;
                    equipSelect_ = num5 % 6;
                    equipSelect_ += page_ * 6;
                }
            }
            else if (type_ == 116)
            {
                InitGetServerTime();
            }
            // The scroll page is reset and SetUpdateNewFlag runs for every type except 91, which
            // has already returned.
            scrollPageNow_ = 0;
            GameForm.SetUpdateNewFlag();
            return true;
        }

        /// <summary>
        /// Computes the screen origin for this form, applies it with sharpening enabled, and draws
        /// the content through _draw. The graphics state is restored afterwards even if _draw
        /// throws.
        /// </summary>
        public override void Draw(kairo.unity.ui.Graphics g)
        {
            base.Draw(g);
            // Type 3 and any submenu re-run the menu layout on every frame before drawing.
            if (type_ == 3 || submenuParent_ != null)
            {
                UpdateMenuLayout();
            }
            int drawOriginX = x_;
            int drawOriginY = y_;
            // The configured vertical offset, column 2 of configData_, applies only when the
            // bottom form is the game form.
            if (MyFormBase.formMan_.GetForm(0) == MyFormBase.apdat_.frmGame_)
            {
                drawOriginY += configData_[type_][2];
            }
            int extraX = 0;
            // Views larger than 240 in either dimension centre the 240-pixel layout. For example,
            // a width of 320 adds (320-240)/2 = 40 to x.
            if (MyFormBase.view_.GetGameWidth() > 240 || MyFormBase.view_.GetGameHeight() > 240)
            {
                FormBase form = MyFormBase.formMan_.GetForm(0);
                // A menu over form id 2 is only moved up 9 pixels and is not centred.
                if (form.GetId() == 2 && IsMenu())
                {
                    drawOriginY -= 9;
                }
                else if (type_ == 5)
                {
                    drawOriginX += (MyFormBase.view_.GetGameWidth() - 240) / 2;
                    drawOriginY += (MyFormBase.view_.GetGameHeight() - 240) / 2;
                    // For type 5, if centring pushes the bottom edge (origin plus 237) past the
                    // view height, y is reset to the bare centring offset, which drops y_ and the
                    // configured offset.
                    if (drawOriginY + 237 >= MyFormBase.view_.GetGameHeight())
                    {
                        drawOriginY = (MyFormBase.view_.GetGameHeight() - 240) / 2;
                    }
                }
                else
                {
                    drawOriginX += (MyFormBase.view_.GetGameWidth() - 240) / 2;
                    // Other types are centred and then raised 12 pixels.
                    drawOriginY += (MyFormBase.view_.GetGameHeight() - 240) / 2 - 12;
                }
            }

            g.SetSharpnessEnable(true, 1, 48, 48);
            FormBase topForm = MyFormBase.formMan_.GetTopForm();
            g.SetOrigin((float)(drawOriginX + extraX), (float)drawOriginY);
            try
            {
                _draw(g);
            }
            finally
            {
                // Resetting the origin and sharpening in finally keeps later draws unshifted even
                // when _draw fails.
                g.SetOrigin(0f, 0f);
                g.SetSharpnessEnable(false);
                // For 500 ms after touchInvalidTime_ is set, touch components are cleared on every
                // draw. A value of 0 turns this off.
                if (touchInvalidTime_ != 0L && JSystem.CurrentTimeMillis() - touchInvalidTime_ < 500)
                {
                    surface.GameView.GetInstance().ClearTouchComponent();
                }
            }
            // A nonzero threadState_ makes the connection overlay draw on top, after the origin
            // has been reset.
            if (threadState_ != 0)
            {
                ConnectForm.DrawConnect(g);
            }
        }
    }

}
