/*
 * Runs the screen that shows friends' shops and downloads ranking data, and uploads the player's
 * own shop data to the game server. ThreadStart starts a JThread that calls Run, and the work is
 * picked by threadType_. Run reports back only through threadState_ and error_, which _update
 * polls on each frame to close the form or show an error. For the friend-shop type, Run ends by
 * calling SetTempFriendArray, which maps each of the ten pages to a friend slot. Every Draw and
 * Get helper then reads that slot's data from GameForm's per-slot static fields through
 * GetDrawFriendArrayId.
 */
namespace system.form
{
	using global::form;
	using game;
	using data;
	using java.io;
	using java.lang;
	using java.util;
	using kairo.common.cfg;
	using kairo.unity.form;
	using kairo.unity.io;
	using kairo.unity.surface;
	using kairo.unity.system;
	using kairo.unity.ui;
	using kairo.unity.util;
	using system.friend.ui;
	using main;
	using global::surface;
	using System;

	/// <summary>
	/// Form with id 904 that is also a JRunnable, so the same instance acts as the form and as the
	/// body of the worker thread that ThreadStart creates. Fields written in Run are read in
	/// _update and _draw on the form's own thread.
	/// </summary>
	public class MatchForm : MyFormBase, JRunnable
	{
		/// <summary>
		/// Friend list singleton, fetched in Run before the loop over friendList_ for thread types
		/// 0 and 2.
		/// </summary>
		private FriendData friendData_;
		public const int FORMID_MATCH = 904;
		/// <summary>
		/// The type_ values: TYPE_MATCHING shows friend shops and TYPE_RANKING loads the ranking.
		/// Init, _draw, _update and SetSoftlabel all branch on type_.
		/// </summary>
		public const int TYPE_MATCHING = 0;
		public const int TYPE_RANKING = 1;
		public int type_;
		/// <summary>
		/// Starts true in both constructors and is cleared on the first _update, so _draw shows
		/// only the make-point until the form has been updated once.
		/// </summary>
		public bool untilActiveHide_;
		/// <summary>
		/// Cursor that KEY_UP and KEY_DOWN wrap over USER_MAX + 1 positions; it is also exposed
		/// through the 131072 touch key.
		/// </summary>
		private int select_;
		/// <summary>
		/// Which button under a friend shop is highlighted: 0 is buy, 1 is view shop, and -1 is
		/// neither. It is reset to -1 in Init and on every page change.
		/// </summary>
		private int friendSelect_;
		private int command_;
		private int x_;
		private int y_;
		/// <summary>
		/// Horizontal distance from the screen centre (120) to each page arrow, before the bobbing
		/// offset and the small extra gap.
		/// </summary>
		internal static readonly int ARROR_WIDTH = 84;
		/// <summary>
		/// Counts up on each _update that gets past the thread checks. DrawCommand passes it on to
		/// AppData.DrawCommand.
		/// </summary>
		private int loopCounter_;
		/// <summary>
		/// Set the first time _draw gets past the connect check. Until then a running thread
		/// replaces the whole screen with the connect indicator; after that the indicator is drawn
		/// over the content.
		/// </summary>
		private bool draw_;
		/// <summary>
		/// Friend page shown, from 0 to 9; _update wraps it into that range and the title shows it
		/// as page_ + 1 out of 10.
		/// </summary>
		public int page_;
		/// <summary>
		/// Which DrawParamData page is shown in the lower panel; it is changed only through the
		/// 262144 touch key.
		/// </summary>
		public int scrollPageNow_;
		/// <summary>
		/// Frame counter that drives the arrow bobbing and the blinking of the max badge. It wraps
		/// below int.MaxValue so it never goes negative.
		/// </summary>
		public int frame_;
		/// <summary>
		/// Set only by Init for the matching type, so the first Run uploads the player's record and
		/// then clears the flag.
		/// </summary>
		public bool uploadFlag_;
		private UserRecord[] userList_ = new UserRecord[0];
		/// <summary>
		/// USER_MAX sizes the select_ cycle (11 positions), and TOPRANK_MAX is sent as the ranking
		/// request's count argument.
		/// </summary>
		internal int USER_MAX = 10;
		internal int TOPRANK_MAX = 7;
		/// <summary>
		/// Two rows of ranking results, each starting as an empty array. Run replaces row group
		/// with an array of the length the server returns for that group.
		/// </summary>
		internal UserRecord[][] rankList_ = JTool.MakeArray<UserRecord[][]>(new int[] { 2, 0 });
		/// <summary>
		/// Record whose number_ Run uses in the download branch (thread type 2).
		/// </summary>
		private UserRecord dlUser_;
		/// <summary>
		/// Values for threadType_, the job Run performs.
		/// </summary>
		private const int THTYPE_MATCHING = 0;
		private const int THTYPE_RANKING = 1;
		private const int THTYPE_DOWNLOAD = 2;
		private int threadType_;
		/// <summary>
		/// Values for threadState_: NONE is idle, RUN means the worker is busy, and SUCCESS or
		/// FAILURE is set by Run for _update to consume and reset to NONE.
		/// </summary>
		private const int THSTATE_NONE = 0;
		private const int THSTATE_RUN = 1;
		private const int THSTATE_SUCCESS = 2;
		private const int THSTATE_FAILURE = 3;
		private int threadState_;
		/// <summary>
		/// Error text from Http.PopErrorText after a failed Run, shown in a dialog by _update.
		/// </summary>
		private string error_;
		private JThread th_;
		private static byte[] upload_;
		/// <summary>
		/// One row per form type: soft label indices left and right, then a y offset that Draw
		/// applies when the game form is at the bottom of the form stack. Both rows are {0, 3, 13}.
		/// </summary>
		private static readonly int[][] configData_ = new int[][]{new int[]{0, 3, 13}, new int[]{0, 3, 13}};
		/// <summary>
		/// Eight entries that the download branch of Run resets to -1 for each friend.
		/// </summary>
		public int[] tempInterior_;
		/// <summary>
		/// Friend human whose money, satisfaction and presents DrawFriendCharacter reads. It is
		/// reassigned to an entry of GameForm.humans_ for the current slot.
		/// </summary>
		internal Human tempFriendH;
		/// <summary>
		/// Holds the result of the last GetFriendSweets call; for a slot outside 0–9 that method
		/// returns this value unchanged.
		/// </summary>
		internal Sweets tSweets;
		/// <summary>
		/// Sweets last drawn by DrawFriendSweets; its price and order badge are read right after
		/// the switch.
		/// </summary>
		internal Sweets tempFriendSweets;
		/// <summary>
		/// tempFriendArray_ maps a page to a friend slot and tempRestFriendArray_ marks slots not
		/// yet assigned. Both are filled by SetTempFriendArray and must stay ten long, because
		/// page_ runs from 0 to 9.
		/// </summary>
		internal int[] tempFriendArray_;
		internal int[] tempRestFriendArray_;
		/// <summary>
		/// Static, so its value outlives this form. _update clears it when the form is closed with
		/// the back soft label, so the next MatchForm opens in the normal view.
		/// </summary>
		public static bool drawOnlyShop_;
		public int alpha;

		/// <summary>
		/// Parameterless form: type_ keeps its default 0, so Init treats it as the friend-shop
		/// type.
		/// </summary>
		public MatchForm() : base(904)
		{
			this.tempInterior_ = new int[8];
			this.tempFriendH = new Human();
			this.tSweets = new Sweets();
			this.tempFriendSweets = new Sweets();
			this.tempFriendArray_ = new int[10];
			this.tempRestFriendArray_ = new int[10];
			this.alpha = 255;
			this.untilActiveHide_ = true;
		}

		/// <summary>
		/// Builds the form for a given type_ (0 matching, 1 ranking). Both constructors allocate
		/// the same temporary buffers with the sizes that SetTempFriendArray and Run expect.
		/// </summary>
		public MatchForm(int type) : base(904)
		{
			this.tempInterior_ = new int[8];
			this.tempFriendH = new Human();
			this.tSweets = new Sweets();
			this.tempFriendSweets = new Sweets();
			this.tempFriendArray_ = new int[10];
			this.tempRestFriendArray_ = new int[10];
			this.alpha = 255;
			this.type_ = type;
			this.select_ = 0;
			this.untilActiveHide_ = true;
			this.friendSelect_ = 0;
		}

		/// <summary>
		/// Debug text with the type, for example "MatchForm:1" for the ranking form.
		/// </summary>
		public override string ToString()
		{
			return "MatchForm:" + this.type_;
		}

		/// <summary>
		/// Starts the network job that matches the type: the matching type also requests an upload
		/// and clears the button highlight, and the ranking type only fetches. Any other type_
		/// starts no thread. SetSoftlabel runs after ThreadStart, so the labels already reflect the
		/// running state.
		/// </summary>
		public override bool Init()
		{
			base.Init();
			if (this.type_ == 0)
			{
				this.uploadFlag_ = true;
				this.friendSelect_ = -1;
				this.ThreadStart(0);
			}
			else if (this.type_ == 1)
			{
				this.ThreadStart(1);
			}
			this.SetSoftlabel();
			return true;
		}

		/// <summary>
		/// Works out the screen origin for this form, draws through _draw, and always restores the
		/// origin to (0, 0).
		/// </summary>
		public override void Draw(Graphics g)
		{
			base.Draw(g);
			int originX = this.x_;
			int originY = this.y_;
			// GetForm(0) is the bottom of the form stack; when that is the game form, the content
			// is shifted down by the type's offset (13).
			if (formMan_.GetForm(0) == MyFormBase.apdat_.frmGame_)
			{
				originY += MatchForm.configData_[this.type_][2];
			}
			// Centres the 240-pixel design area on larger screens. For example, a 320 by 240 game
			// adds (320 - 240) / 2 = 40 to x and 0 to y.
			if (view_.GetGameWidth() > 240 || view_.GetGameHeight() > 240)
			{
				originX += (view_.GetGameWidth() - 240) / 2;
				originY += (view_.GetGameHeight() - 240) / 2;
			}
			g.SetOrigin((float) originX, (float) originY);
			// Exceptions from _draw are swallowed so that a drawing error does not stop the frame,
			// and the finally block keeps the shifted origin from leaking into later drawing.
			try
			{
				this._draw(g);
			}
			catch (Exception)
			{
			}
			finally
			{
				g.SetOrigin(0f, 0f);
			}
		}

		/// <summary>
		/// Draws the form's contents, returning early when the form should stay hidden or while
		/// data is still loading. Only the matching type draws friend shops; the ranking type gets
		/// only the make-point and, at most, the connect indicator.
		/// </summary>
		private void _draw(Graphics g)
		{
			// Drawn before every early return, so it appears even while the form is hidden.
			GameForm.DrawMakePoint(g, 4, 3);
			if (this.untilActiveHide_)
			{
				return;
			}
			// When another form is above this one, this form is still drawn only if the top form
			// has id 4 (a SubForm), and that SubForm is either a menu or has the same type_ as
			// this form. Every form between the top and this one must also be a menu SubForm;
			// otherwise nothing is drawn.
			if (!apdat_.IsTopForm(this))
			{
				kairo.unity.form.FormBase current = formMan_.GetTopForm();
				if (current.GetId() != 4)
				{
					return;
				}
				SubForm subForm = (SubForm) current;
				if (!subForm.IsMenu() && subForm.type_ != this.type_)
				{
					return;
				}
				// Starts one below the top, because the top form was checked just above, and walks
				// down until it reaches this form.
				for (int index = formMan_.GetFormsNum() - 2; index >= 0; index--)
				{
					current = formMan_.GetForm(index);
					if (current == this)
					{
						break;
					}
					if (current.GetId() != 4 || !((SubForm) current).IsMenu())
					{
						return;
					}
				}
			}
			if (!this.Active())
			{
				return;
			}
			// While Run is working and the content has never been drawn, only the connect screen
			// is shown, because the friend data is not ready yet.
			if (this.threadState_ != 0 && !this.draw_)
			{
				ConnectForm.DrawConnect(g);
				return;
			}
			this.draw_ = true;
			if (this.type_ == 0)
			{
				string title = LT("ﾌﾚﾝﾄﾞのお店情報");
				string titleBase = title;
				// For example, page_ 0 gives the title suffix " 1/10".
				title = titleBase + " " + (this.page_ + 1) + "/10";
				int originX = g.GetOriginX();
				int originY = g.GetOriginY();
				apdat_.DrawWindow(g, 234, 250, -10, title);
				g.SetOrigin((float) originX, (float) originY);
				g.SetColor(60, 100, 200);
				// A slot head of -2 means the page has no friend, so a placeholder with the two
				// page arrows is drawn. This is checked before the -1 not-registered case.
				if (this.CheckFriendEmpty(this.page_))
				{
					apdat_.DrawBox(g, 10, 27, 230, 209);
					int offset = -6;
					g.SetClip(31f, (float) (54 + offset), 177f, 78f);
					g.DrawImage(AppData.resBack_.img[25], 30f, (float) (54 + offset));
					g.ClearClip();
					AppData.resCom_.DrawSeb(g, 58f, (float) (67 + offset), 228, 0);
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					g.DrawString("ﾌﾚﾝﾄﾞ募集中", 120f, (float) (72 + offset), 2);
					int step = 13;
					int baseX = 80;
					int iconY = 98 + offset;
					// Six icons from frame 5 to 10 of sprite 233, 13 pixels apart, starting at x
					// 80.
					AppData.resCom_.DrawSeb(g, (float) (baseX + step * 0), (float) iconY, 233, 5);
					AppData.resCom_.DrawSeb(g, (float) (baseX + step), (float) iconY, 233, 6);
					AppData.resCom_.DrawSeb(g, (float) (baseX + step * 2), (float) iconY, 233, 7);
					AppData.resCom_.DrawSeb(g, (float) (baseX + step * 3), (float) iconY, 233, 8);
					AppData.resCom_.DrawSeb(g, (float) (baseX + step * 4), (float) iconY, 233, 9);
					AppData.resCom_.DrawSeb(g, (float) (baseX + step * 5), (float) iconY, 233, 10);
					g.DrawString("フレンドが増えると", 120f, 149f, 2);
					g.DrawString("ここに表示されるよ", 120f, 167f, 2);
					g.DrawString("ﾒﾆｭｰ｢その他｣→｢フレンド｣を開いてね", 120f, 215f, 2);
					// Left and right page arrows. frame_ % 20 / 5 steps through 0 to 3, so each
					// arrow moves outward by up to 3 pixels. The left one sits between x 30 and
					// 27, and the right one between 207 and 210.
					GameView.AddTouch(g, 1, 120 - MatchForm.ARROR_WIDTH - 6 - this.frame_ % 20 / 5, -8, AppData.resCom_.seb[16], 3, 16);
					GameView.AddTouch(g, 1, 120 + MatchForm.ARROR_WIDTH + 3 + this.frame_ % 20 / 5, -8, AppData.resCom_.seb[16], 2, 18);
					if (this.threadState_ != 0)
					{
						ConnectForm.DrawConnect(g);
					}
					return;
				}
				// A head of -1 means the slot has a friend but no shop data yet, so an event
				// picture is shown with the friend's name instead of the shop.
				if (this.CheckFriendNotRegist(this.page_))
				{
					apdat_.DrawBox(g, 10, 27, 230, 209);
					int offset = -6;
					g.SetClip(31f, (float) (54 + offset), 180f, 78f);
					AppData.resEvent_.DrawSeb(g, (float) ((240 - AppData.resEvent_.img[1].GetWidth()) / 2), (float) (54 + offset), 1, 0);
					g.ClearClip();
					int step = 13;
					int baseX = 80;
					int iconY = 98 + offset;
					AppData.resCom_.DrawSeb(g, (float) (baseX + step * 0), (float) iconY, 233, 5);
					AppData.resCom_.DrawSeb(g, (float) (baseX + step), (float) iconY, 233, 6);
					AppData.resCom_.DrawSeb(g, (float) (baseX + step * 2), (float) iconY, 233, 7);
					AppData.resCom_.DrawSeb(g, (float) (baseX + step * 3), (float) iconY, 233, 8);
					AppData.resCom_.DrawSeb(g, (float) (baseX + step * 4), (float) iconY, 233, 9);
					AppData.resCom_.DrawSeb(g, (float) (baseX + step * 5), (float) iconY, 233, 10);
					g.SetClip(31f, (float) (54 + offset), 180f, 78f);
					AppData.resEvent_.DrawSeb(g, (float) ((240 - AppData.resEvent_.img[0].GetWidth()) / 2), (float) (54 + offset), 0, 0);
					g.ClearClip();
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					g.DrawString("フレンドがゲームを進めると", 120f, 149f, 2);
					g.DrawString("ここにレシピが表示されるよ", 120f, 167f, 2);
					AppData.resCom_.DrawSeb(g, 58f, (float) (67 + offset), 228, 0);
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					g.DrawString("鋭意制作中", 120f, (float) (72 + offset), 2);
					g.DrawString(LT("<0>さんのお店", this.GetFriendName(this.page_)), 120f, 10f, 2);
					GameView.AddTouch(g, 1, 120 - MatchForm.ARROR_WIDTH - 6 - this.frame_ % 20 / 5, -8, AppData.resCom_.seb[16], 3, 16);
					GameView.AddTouch(g, 1, 120 + MatchForm.ARROR_WIDTH + 3 + this.frame_ % 20 / 5, -8, AppData.resCom_.seb[16], 2, 18);
					if (this.threadState_ != 0)
					{
						ConnectForm.DrawConnect(g);
					}
					return;
				}
				g.SetColor(0, 0, 0);
				// Shop-only view: the first time it opens, a one-off talk message is pushed and
				// flag 156 is set so it is not shown again. The friend's shop interior is drawn in
				// place of the panel box.
				if (MatchForm.drawOnlyShop_)
				{
					if (!GameForm.flag_list[156])
					{
						this.Push(SubForm.MakeTalkForm("フレンドのお店が見れます。<br>棚とテーブルは、フレンドの殿堂ﾎﾟｲﾝﾄに連動して豪華になりますよ。" + "\t我が店もどんどんｲﾝﾃﾘｱをﾘｯﾁにしたり殿堂ﾎﾟｲﾝﾄを貯めて…お店を自慢しちゃいましょう!!" + "\t殿堂ﾎﾟｲﾝﾄはｹﾞｰﾑを進めると登場する｢<co=0066cc>殿堂ﾁｬﾚﾝｼﾞ</co>｣という所で獲得できるみたいですよ。"));
						GameForm.flag_list[156] = true;
					}
					this.DrawFriendInterior(g, this.page_);
				}
				else
				{
					apdat_.DrawBox(g, 10, 27, 230, 209);
				}
				if (!MatchForm.drawOnlyShop_)
				{
					// The normal view draws the panel one pixel lower so its parts line up with
					// the box drawn just above.
					int shopOriginX = g.GetOriginX();
					int shopOriginY = g.GetOriginY();
					g.SetOrigin((float) shopOriginX, (float) (shopOriginY + 2));
					g.SetColor(255, 251, 239);
					g.FillRect(15f, 88f, 209f, 117f);
					// scrollPageNow_ picks the DrawParamData page, and the sweets picture is drawn
					// only on page 0 because the other pages use that space for their own rows.
					if (this.scrollPageNow_ == 0)
					{
						this.DrawFriendSweetsParam(g, this.page_, this.scrollPageNow_);
					}
					else
					{
						this.DrawFriendSweetsParam(g, this.page_, this.scrollPageNow_);
					}
					if (this.scrollPageNow_ == 0)
					{
						this.DrawFriendSweets(g, this.page_, view_.GetGameHeight());
					}
					this.DrawFriendSweetsName(g, this.page_);
					// The character and hall point are drawn with a further offset of 4 pixels
					// right and 1 pixel down from the panel origin.
					g.SetOrigin((float) (shopOriginX + 4), (float) (shopOriginY + 1));
					this.DrawFriendCharacter(g, this.page_);
					this.DrawFriendDendouPoint(g, this.page_);
					g.SetOrigin((float) shopOriginX, (float) (shopOriginY - 1));
					// Two touch areas for the buy button (left) and the view-shop button (right).
					// Both keys mask to 1507328 in GetTouchValue and SetTouchValue, so a touch on
					// either writes friendSelect_.
					GameView.AddTouch(g, 3, 23, 213, 91, 18, 1507328, TouchOption.Create(256));
					GameView.AddTouch(g, 3, 127, 213, 91, 18, 1507329, TouchOption.Create(256));
					// The highlight follows friendSelect_: 0 fills the buy area and 1 fills the
					// view-shop area, each with a cursor sprite at its right edge. -1 highlights
					// neither.
					if (this.friendSelect_ == 0)
					{
						g.SetColor(AppData.COLOR_SELECT_FILL);
						g.FillRect(23f, 213f, 91f, 18f);
						AppData.resCom_.seb[6].Draw(g, 116f, 223f, AppData.resCom_.img, -1);
					}
					else if (this.friendSelect_ == 1)
					{
						g.SetColor(AppData.COLOR_SELECT_FILL);
						g.FillRect(127f, 213f, 91f, 18f);
						AppData.resCom_.seb[6].Draw(g, 219f, 223f, AppData.resCom_.img, -1);
					}
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					g.DrawString("お店を見る", 172f, 216f, 2);
					// The price is grey when the player has fewer medals than it, which matches
					// the check _update makes before opening the buy dialog.
					int price = this.GetFriendSweetsPrice(this.page_);
					if (apdat_.GetMedal() < price)
					{
						g.SetColor(AppData.COLOR_TEXT_GRAY);
					}
					// The full-width spaces leave room for the medal icon and the price number
					// drawn next. Their x positions differ between Jp() and other text layouts.
					g.DrawString("\u3000\u3000\u3000\u3000で購入", 66f, 216f, 2);
					if (Jp())
					{
						AppData.resCombo_.DrawSeb(g, 30f, 215f, 0);
						apdat_.DrawNumImage(g, 93, (long) price, 58, 216, 2);
					}
					else
					{
						AppData.resCombo_.DrawSeb(g, 70f, 215f, 0);
						apdat_.DrawNumImage(g, 93, (long) price, 98, 216, 2);
					}
					g.SetOrigin((float) shopOriginX, (float) shopOriginY);
					int scrollX = 222;
					int scrollY = 89;
					int scrollHeight = 118;
					int scrollWidth = 4;
					// Scroll bar at the right edge of the panel, driven by scrollPageNow_.
					apdat_.DrawVerticalScroll2(g, scrollX, scrollY, scrollWidth, scrollHeight, this.scrollPageNow_, 2, 1);
				}
				else
				{
					g.ClearClip();
					// In the shop-only view, a touch anywhere writes the friendSelect_ key with
					// the view-shop id, which lets the player leave that view.
					GameView.AddTouch(g, 2, 0, 0, view_.GetGameWidth(), view_.GetGameHeight(), 1507329);
					g.SetColor(AppData.COLOR_TEXT_BLACK);
					g.DrawString("画面タッチで戻る", 120f, 215f, 2);
				}
				// The friend and shop names and the page arrows are drawn in both views, and a
				// running thread adds the connect indicator on top.
				this.DrawFriendShopName(g, this.page_);
				GameView.AddTouch(g, 1, 120 - MatchForm.ARROR_WIDTH - 6 - this.frame_ % 20 / 5, -8, AppData.resCom_.seb[16], 3, 16);
				GameView.AddTouch(g, 1, 120 + MatchForm.ARROR_WIDTH + 3 + this.frame_ % 20 / 5, -8, AppData.resCom_.seb[16], 2, 18);
				if (this.threadState_ != 0)
				{
					ConnectForm.DrawConnect(g);
				}
			}
		}

		public override bool Finish()
		{
			base.Finish();
			return true;
		}

		public override bool Resume()
		{
			base.Resume();
			return true;
		}

		/// <summary>
		/// SetSoftlabel runs after _update, so the labels reflect any thread state change made
		/// during this update.
		/// </summary>
		public override bool Update()
		{
			base.Update();
			bool result = this._update();
			this.SetSoftlabel();
			return result;
		}

		/// <summary>
		/// Handles the worker thread's result, then the input for the current type. The return
		/// value is Update's result, usually what Push or Pop returns.
		/// </summary>
		private bool _update()
		{
			// Clearing this on the first update lets _draw start drawing contents.
			this.untilActiveHide_ = false;
			this.frame_ = (this.frame_ + 1) % 2147483647;
			// While the worker is running, input is ignored by returning early. A finished job is
			// consumed by resetting the state to NONE, so each result is handled once.
			if (this.threadState_ != 0)
			{
				if (this.threadState_ == 1)
				{
					return true;
				}
				if (this.threadState_ == 2)
				{
					this.threadState_ = 0;
					// A finished download job re-initialises the game form and closes this form.
					// Matching and ranking jobs just carry on, and their data is drawn from now
					// on.
					if (this.threadType_ == 2)
					{
						MyFormBase.apdat_.frmGame_.Init();
						return this.Pop();
					}
				}
				else if (this.threadState_ == 3)
				{
					this.threadState_ = 0;
					if (Config.PRINT)
					{
						Log.Info(this.error_, (Exception) null);
					}
					// The error dialog is pushed first, and then the result of Pop is returned for
					// both the ranking and the matching type.
					this.Push(SubForm.MakeDialog(this.error_));
					if (this.type_ == 1)
					{
						return this.Pop();
					}
					if (this.type_ == 0)
					{
						return this.Pop();
					}
				}
			}
			this.loopCounter_ = (this.loopCounter_ + 1) % 2147483647;
			AppData.resCom_.seb[6].Frame();
			AppData.resCom_.seb[7].Frame();
			if (this.type_ == 0)
			{
				// dialog_ is set only when the buy confirmation is pushed. Once it returns,
				// result_ 0, the first choice, confirms the purchase and any other value cancels;
				// dialog_ is cleared either way so the result is handled once.
				if (this.dialog_ != null)
				{
					int dialogResult = this.dialog_.result_;
					int price = this.GetFriendSweetsPrice(this.page_);
					if (dialogResult == 0)
					{
						// Confirming a buy still checks, in this order, that the recipe box has
						// room and that the player has enough medals. Only then does it take the
						// medals and add the friend's recipe.
						if (GameForm.GetHaveRecipeAmount() >= GameForm.GetNowStockRecipeLimit())
						{
							this.Push(SubForm.MakeTalkForm("ﾚｼﾋﾟBOXがいっぱいです。<br><co=0000ff>BOXを拡張</co>するか、<co=0000ff>売却</co>して<br>SP(ｼｭｶﾞｰﾎﾟｲﾝﾄ)を手に入れちゃいましょう!!"));
						}
						else if (apdat_.GetMedal() < price)
						{
							this.Push(SubForm.MakeTalkForm("満足ﾒﾀﾞﾙが足りません…"));
						}
						else
						{
							apdat_.SubMedal(price);
							this.AddFriendRecipeToHaveRecipe(this.page_);
							this.Push(SubForm.MakeTalkForm("フレンドのオススメお菓子レシピを購入しました!!店内に並べてみましょう。"));
						}
						this.dialog_ = null;
					}
					else
					{
						this.dialog_ = null;
					}
				}
				// select_ wraps over USER_MAX + 1 = 11 positions; for example, KEY_UP from 0 gives
				// (0 - 1 + 11) % 11 = 10.
				int listSize = this.USER_MAX + 1;
				if (canvas_.CheckKeyRepeat(GameView.KEY_UP))
				{
					this.select_ = (this.select_ - 1 + listSize) % listSize;
				}
				else if (canvas_.CheckKeyRepeat(GameView.KEY_DOWN))
				{
					this.select_ = (this.select_ + 1 + listSize) % listSize;
				}
				// Changing page clears the button highlight so a buy cannot apply to a friend the
				// player has not selected on the new page.
				if (canvas_.CheckKeyRepeat(GameView.KEY_LEFT))
				{
					this.page_--;
					this.friendSelect_ = -1;
				}
				else if (canvas_.CheckKeyRepeat(GameView.KEY_RIGHT))
				{
					this.page_++;
					this.friendSelect_ = -1;
				}
				// Pages wrap around: left from 0 gives 9 and right from 9 gives 0, which keeps
				// page_ a valid index for tempFriendArray_.
				if (this.page_ < 0)
				{
					this.page_ = 9;
				}
				else if (this.page_ > 9)
				{
					this.page_ = 0;
				}
				if (canvas_.CheckKeyPulse(GameView.KEY_ENT))
				{
					// Enter on the buy button checks medals before asking, so the confirmation
					// dialog only opens when the purchase can be paid for. The box-full check
					// waits until the player confirms.
					if (this.friendSelect_ == 0)
					{
						int price = this.GetFriendSweetsPrice(this.page_);
						if (apdat_.GetMedal() < price)
						{
							return this.Push(SubForm.MakeTalkForm("満足ﾒﾀﾞﾙが足りません…"));
						}
						string message = "このﾚｼﾋﾟを購入しますか？";
						this.dialog_ = SubForm.MakeDialog(message, "はい\tいいえ");
						return this.Push(this.dialog_);
					}
					// Enter on the view-shop button toggles between the shop-only view and the
					// normal panel.
					if (this.friendSelect_ == 1)
					{
						if (!MatchForm.drawOnlyShop_)
						{
							MatchForm.drawOnlyShop_ = true;
						}
						else
						{
							MatchForm.drawOnlyShop_ = false;
						}
					}
				}
				else if (apdat_.IsPushSoftLabel(3))
				{
					MatchForm.drawOnlyShop_ = false;
					return this.Pop();
				}
			}
			else if (this.type_ == 1)
			{
				if (apdat_.IsPushSoftLabel(3))
				{
					return this.Pop();
				}
			}
			return true;
		}

		/// <summary>
		/// Draws a command through AppData.DrawCommand, passing this form and loopCounter_ along.
		/// </summary>
		public int[] DrawCommand(Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor)
		{
			return apdat_.DrawCommand(g, str, x, y, anchor, active, margin, cursor, this, this.loopCounter_);
		}

		/// <summary>
		/// Touch keys use only the upper 16 bits. For example, 1507329 &amp; 0xffff0000 = 1507328,
		/// so that id reads friendSelect_. The other keys are 0x20000 for select_, 0x30000 for
		/// command_ and 0x40000 for scrollPageNow_; anything else goes to the base form.
		/// </summary>
		public override int GetTouchValue(int type, int index)
		{
			type = (int) (type & 0xffff0000L);
			switch (type)
			{
				case 1507328:
				{
					return this.friendSelect_;
				}
				case 131072:
				{
					return this.select_;
				}
				case 196608:
				{
					return this.command_;
				}
				case 262144:
				{
					return this.scrollPageNow_;
				}
			}
			return base.GetTouchValue(type, index);
		}

		/// <summary>
		/// Writes the field chosen by the same masked key as GetTouchValue, so the two methods stay
		/// in step.
		/// </summary>
		public override void SetTouchValue(int type, int value)
		{
			type = (int) (type & 0xffff0000L);
			switch (type)
			{
				case 1507328:
				{
					this.friendSelect_ = value;
					break;
				}
				case 131072:
				{
					this.select_ = value;
					break;
				}
				case 196608:
				{
					this.command_ = value;
					break;
				}
				case 262144:
				{
					this.scrollPageNow_ = value;
					break;
				}
				default:
				{
					base.SetTouchValue(type, value);
					break;
				}
			}
		}

		public override bool CheckMainWindow()
		{
			return false;
		}

		/// <summary>
		/// Reads the left and right label indices from configData_ for this type and blanks both to
		/// label 0 while a thread state is set. Indexing by type_ assumes type_ is 0 or 1.
		/// </summary>
		public void SetSoftlabel()
		{
			int leftLabel = MatchForm.configData_[this.type_][0];
			int rightLabel = MatchForm.configData_[this.type_][1];
			if (this.threadState_ != 0)
			{
				leftLabel = rightLabel = 0;
			}
			base.SetSoftLabel(AppData.softLabels_[leftLabel], AppData.softLabels_[rightLabel], null, null);
		}

		/// <summary>
		/// The state is set to RUN before the thread starts, so _update and _draw treat the job as
		/// busy from this moment. A stale error_ is also cleared first.
		/// </summary>
		public void ThreadStart(int type)
		{
			this.threadType_ = type;
			this.threadState_ = 1;
			this.error_ = null;
			this.th_ = new JThread(this);
			this.th_.Start();
		}

		/// <summary>
		/// Worker thread body. It logs in if needed, uploads the player's record once, and then
		/// runs the job chosen by threadType_. Its only results are threadState_ (SUCCESS or
		/// FAILURE), error_, and the fields and GameForm data it fills.
		/// </summary>
		public void Run()
		{
			try
			{
				KairoService service = KairoService.GetInstance();
				if (!service.IsLogin())
				{
					service.ConnectLogin(true, false);
				}
				// The player's record: v0 and s0 come from the save data, and s1 joins three save
				// counters with secureMoney_ using commas. d1 holds binary data in write order:
				// three shorts for head, upper and lower, an int hall point, the serialized
				// sweets, then eight interior bytes.
				if (this.uploadFlag_)
				{
					string counts = apdat_.save_.ints[1] + "," + apdat_.save_.ints[2] + "," + apdat_.save_.ints[3];
					GameDataRecord record = new GameDataRecord(0, true);
					record.Add("v0", (long) apdat_.save_.ints[1]);
					record.Add("s0", apdat_.save_.strs[0]);
					record.Add("s1", counts + "," + apdat_.secureMoney_);
					ByteArrayOutputStream stream = new ByteArrayOutputStream();
					StreamUtil.WriteShort(stream, (short) GameForm.myself_head);
					StreamUtil.WriteShort(stream, (short) GameForm.myself_upper);
					StreamUtil.WriteShort(stream, (short) GameForm.myself_lower);
					StreamUtil.WriteInt(stream, GameForm.myselfDendouPoint);
					GameForm.myselfSweets.Serialize(stream);
					StreamUtil.WriteByte(stream, (sbyte) apdat_.GetInteriorGenkan());
					StreamUtil.WriteByte(stream, (sbyte) apdat_.GetInteriorHashira());
					StreamUtil.WriteByte(stream, (sbyte) apdat_.GetInteriorHisashi());
					StreamUtil.WriteByte(stream, (sbyte) apdat_.GetInteriorInnerShop());
					StreamUtil.WriteByte(stream, (sbyte) apdat_.GetInteriorKadan());
					StreamUtil.WriteByte(stream, (sbyte) apdat_.GetInteriorShutter());
					StreamUtil.WriteByte(stream, (sbyte) apdat_.GetInteriorTable());
					StreamUtil.WriteByte(stream, (sbyte) apdat_.GetInteriorYane());
					record.Add("d1", stream.ToByteArray());
					stream.Close();
					record.Add("is_alive", 1L);
					service.ConnectGameData(record);
					MatchForm.upload_ = null;
					// Cleared after the upload succeeds, so later Run calls from this form skip
					// it. A failure before this point leaves it set.
					this.uploadFlag_ = false;
				}
				if (this.threadType_ == 0)
				{
					this.friendData_ = FriendData.GetInstance();
					// Ten slots start at -1. Each friend's id goes into the first free slot, so
					// friends after the tenth are still requested but get no slot here.
					int[] friendIds = new int[10];
					for (int slot = 0; slot < 10; slot++)
					{
						friendIds[slot] = -1;
					}
					GameDataRecord[] records = new GameDataRecord[this.friendData_.friendList_.Size()];
					for (int index = 0; index < this.friendData_.friendList_.Size(); index++)
					{
						int friendId = JInteger.ParseInt(((Friend) this.friendData_.friendList_.ElementAt(index)).friendId_.Get());
						// Each request asks for the friend's s0, d1 and t_user.name. All requests
						// go to the server in one ConnectGameData call.
						GameDataRecord request = new GameDataRecord(friendId, 0, true);
						request.Add("s0");
						request.Add("d1");
						request.Add("t_user.name");
						records[index] = request;
						for (int slot = 0; slot < 10; slot++)
						{
							if (friendIds[slot] == -1)
							{
								friendIds[slot] = friendId;
								break;
							}
						}
					}
					records = service.ConnectGameData(records);
					// The friend data is reset before the downloaded records are applied.
					// SetTempFriendArray then builds the page-to-slot map that every
					// friend-drawing method uses.
					MyFormBase.apdat_.InitFriendData();
					MyFormBase.apdat_.SetAllFriendCustomer(records);
					this.SetTempFriendArray(friendIds);
				}
				else
				{
					if (this.threadType_ == 1)
					{
						// Ranking query: friendid, number, v0, the user name and s0, limited to
						// this PID and to rows with ban=0 and is_alive=1. The rows are ordered by
						// v0, with TOPRANK_MAX sent as a string.
						string columns = "friendid, number, v0, t_user.name, s0";
						string condition = "pid=" + Config.PID + ", ban=0, is_alive=1";
						GameDataRecord[][] ranking = service.ConnectGameDataRanking(service.GetFriendId(), columns, condition, "v0", JString.ValueOf(this.TOPRANK_MAX), true, null);
						// Each returned group replaces the row of rankList_ with the same index. A
						// missing user name is shown as "--".
						for (int group = 0; group < ranking.Length; group++)
						{
							this.rankList_[group] = new UserRecord[ranking[group].Length];
							for (int index = 0; index < this.rankList_[group].Length; index++)
							{
								GameDataRecord record = ranking[group][index];
								UserRecord user = this.rankList_[group][index] = new UserRecord();
								user.friendId_ = record.GetFriendId();
								user.number_ = record.GetNumber();
								user.visitor_ = (int) record.GetValue("v0");
								user.name_ = record.GetString("t_user.name");
								user.innName_ = record.GetString("s0");
								user.rank_ = (int) record.GetValue("_rank");
								if (user.name_ == null)
								{
									user.name_ = "--";
								}
							}
						}
					}
					else
					{
						if (this.threadType_ == 2)
						{
							this.friendData_ = FriendData.GetInstance();
							// For each of the first ten friends, sends a request with the number
							// from dlUser_, setting v1 to the expression "v1+1" and asking for d1
							// and v1.
							for (int index = 0; index < 10; index++)
							{
								if (index >= this.friendData_.friendList_.Size())
								{
									break;
								}
								for (int slot = 0; slot < this.tempInterior_.Length; slot++)
								{
									this.tempInterior_[slot] = -1;
								}
								int friendId = JInteger.ParseInt(((Friend) this.friendData_.friendList_.ElementAt(index)).friendId_.Get());
								GameDataRecord request = new GameDataRecord(friendId, this.dlUser_.number_, true);
								request.Add("v1", "v1+1");
								request.Add("d1");
								request.Add("v1");
								request = service.ConnectGameData(request);
							}
						}
					}
				}
				// SUCCESS is set only after all the work above has finished, so _update never acts
				// on partly filled data.
				this.threadState_ = 2;
				return;
			}
			catch (Exception ex)
			{
				Log.Info(ex);
				this.error_ = Http.PopErrorText();
				this.threadState_ = 3;
				this.th_ = null;
				return;
			}
			finally
			{
				this.th_ = null;
			}
		}

		/// <summary>
		/// Draws one page of a sweets' parameters at (x, y) and restores the caller's origin at the
		/// end. Page 0 shows three graded stats and popularity, page 1 shows cost, texture,
		/// sweetness, calories and colour, and page 2 shows twelve monthly trend gauges. Any other
		/// page draws nothing.
		/// </summary>
		public void DrawParamData(Graphics g, Sweets tempSweets, int x, int y, int page)
		{
			int originX = g.GetOriginX();
			int originY = g.GetOriginY();
			g.SetOrigin((float) x, (float) y);
			if (page == 0)
			{
				// Page 0 draws 13 pixels higher than the other pages.
				g.SetOrigin((float) x, (float) (y - 13));
				g.SetColor(255, 235, 219);
				g.FillRect(119f, 94f, 99f, 68f);
				g.SetColor(250, 232, 212);
				g.DrawRect2(119f, 94f, 99f, 68f);
				g.SetColor(254, 249, 237);
				g.DrawRect(120f, 95f, 96f, 65f);
				int appearanceY = 101;
				int tasteY = 122;
				int flavorY = 143;
				AppData.resEffect_.DrawSeb(g, 121f, (float) appearanceY, 4, 0);
				AppData.resEffect_.DrawSeb(g, 121f, (float) tasteY, 4, 1);
				AppData.resEffect_.DrawSeb(g, 121f, (float) flavorY, 4, 2);
				AppData.GetInstance().DrawHasen(g, 122, 86, 93, 1);
				AppData.GetInstance().DrawHasen(g, 122, 191, 93, 1);
				AppData.resCom_.DrawSeb(g, 136f, (float) appearanceY, 73, 0);
				AppData.resCom_.DrawSeb(g, 136f, (float) tasteY, 73, 1);
				AppData.resCom_.DrawSeb(g, 136f, (float) flavorY, 73, 2);
				int appearance = tempSweets.finalAppearance_;
				int taste = tempSweets.finalTaste_;
				int flavor = tempSweets.finalFlavor_;
				// Each stat is scaled by the product multiplier and then by its own strengthening
				// multiplier, cut to an int after each step. For example, 500 × 1.2 = 600 and 600
				// × 1.5 = 900.
				appearance = (int) (appearance * GameForm.GetProductMag());
				taste = (int) (taste * GameForm.GetProductMag());
				flavor = (int) (flavor * GameForm.GetProductMag());
				appearance = (int) (appearance * tempSweets.GetKyoukaMagVolume());
				taste = (int) (taste * tempSweets.GetKyoukaMagTaste());
				flavor = (int) (flavor * tempSweets.GetKyoukaMagFlavor());
				bool appearanceMax = false;
				bool tasteMax = false;
				bool flavorMax = false;
				// A stat at or above the parameter limit is drawn as the limit and marked so the
				// max badge appears.
				if (appearance >= MyFormBase.apdat_.GetParamLimit())
				{
					appearance = MyFormBase.apdat_.GetParamLimit();
					appearanceMax = true;
				}
				if (taste >= MyFormBase.apdat_.GetParamLimit())
				{
					taste = MyFormBase.apdat_.GetParamLimit();
					tasteMax = true;
				}
				if (flavor >= MyFormBase.apdat_.GetParamLimit())
				{
					flavor = MyFormBase.apdat_.GetParamLimit();
					flavorMax = true;
				}
				// Wider numbers push the grade sprite left: 2 pixels once any stat reaches 1000,
				// and 10 more once any reaches 10000, so 12 in all. The shift is shared by all
				// three rows.
				int thousandShift = 0;
				if (appearance >= 1000 || taste >= 1000 || flavor >= 1000)
				{
					thousandShift = -2;
				}
				int tenThousandShift = 0;
				if (appearance >= 10000 || taste >= 10000 || flavor >= 10000)
				{
					tenThousandShift = -10;
				}
				AppData.GetInstance().DrawNumImage(g, 58, (long) appearance, 215, appearanceY, 4);
				AppData.resCom_.DrawSeb(g, (float) (175 + thousandShift + tenThousandShift), (float) appearanceY, 100, MakingForm.CheckGrade(appearance));
				AppData.GetInstance().DrawNumImage(g, 58, (long) taste, 215, tasteY, 4);
				AppData.resCom_.DrawSeb(g, (float) (175 + thousandShift + tenThousandShift), (float) tasteY, 100, MakingForm.CheckGrade(taste));
				AppData.GetInstance().DrawNumImage(g, 58, (long) flavor, 215, flavorY, 4);
				AppData.resCom_.DrawSeb(g, (float) (175 + thousandShift + tenThousandShift), (float) flavorY, 100, MakingForm.CheckGrade(flavor));
				// frame_ / 12 % 2 makes the max badges show for 12 frames and hide for 12.
				if (this.frame_ / 12 % 2 == 0)
				{
					if (appearanceMax)
					{
						AppData.resCom_.DrawSeb(g, 188f, (float) appearanceY, 368);
					}
					if (tasteMax)
					{
						AppData.resCom_.DrawSeb(g, 188f, (float) tasteY, 368);
					}
					if (flavorMax)
					{
						AppData.resCom_.DrawSeb(g, 188f, (float) flavorY, 368);
					}
				}
				int popOffsetY = 0;
				AppData.resCom_.DrawSeb(g, 127f, (float) (168 + popOffsetY), 127);
				// The popularity grade comes from the sum of the six customer-group pop values.
				int popTotal = 0;
				popTotal += tempSweets.popChild_man_;
				popTotal += tempSweets.popChild_woman_;
				popTotal += tempSweets.popYoung_man_;
				popTotal += tempSweets.popYoung_woman_;
				popTotal += tempSweets.popElder_man_;
				popTotal += tempSweets.popElder_woman_;
				AppData.resCom_.DrawSeb(g, 198f, (float) (171 + popOffsetY), 100, MakingForm.CheckSamplingPopGrade(popTotal));
			}
			else
			{
				if (page == 1)
				{
					AppData.GetInstance().DrawHasen(g, 25, 73, 190, 1);
					AppData.GetInstance().DrawHasen(g, 25, 94, 190, 1);
					AppData.GetInstance().DrawHasen(g, 25, 115, 190, 1);
					AppData.GetInstance().DrawHasen(g, 25, 136, 190, 1);
					AppData.GetInstance().DrawHasen(g, 25, 157, 190, 1);
					AppData.GetInstance().DrawHasen(g, 25, 178, 190, 1);
					int costY = 78;
					int texY = 99;
					int sweetY = 120;
					int caloryY = 141;
					int colorY = 162;
					int labelX = 123;
					int valueX = 214;
					g.SetColor(255, 210, 174);
					// Each label is drawn twice: first one pixel lower in a light colour as a
					// shadow, then in the main colour on top.
					g.DrawString("食材費", (float) labelX, (float) (costY + 1));
					g.DrawString("食感", (float) labelX, (float) (texY + 1));
					g.DrawString("甘さ", (float) labelX, (float) (sweetY + 1));
					g.DrawString("ｶﾛﾘｰ", (float) labelX, (float) (caloryY + 1));
					g.DrawString("ﾃｰﾏ色", (float) labelX, (float) (colorY + 1));
					g.SetColor(123, 51, 0);
					g.DrawString("食材費", (float) labelX, (float) costY);
					g.DrawString("食感", (float) labelX, (float) texY);
					g.DrawString("甘さ", (float) labelX, (float) sweetY);
					g.DrawString("ｶﾛﾘｰ", (float) labelX, (float) caloryY);
					g.DrawString("ﾃｰﾏ色", (float) labelX, (float) colorY);
					g.SetColor(0, 0, 0);
					g.DrawString(AppData.CommaSeparate(tempSweets.foodCost_) + MyFormBase.apdat_.GetCurrncy(), (float) valueX, (float) costY, 4);
					// Calories are drawn in red when calory_over is set, and the colour is reset
					// to black afterwards.
					if (tempSweets.calory_over)
					{
						g.SetColor(255, 0, 0);
					}
					g.DrawString(tempSweets.calory_ + "kcal", (float) valueX, (float) caloryY, 4);
					g.SetColor(0, 0, 0);
					tempSweets.DrawImageColorSample(g, valueX - 16, colorY - 2);
					int infoX = 215;
					g.SetColor(AppData.COLOR_TEXT_BLUE);
					g.DrawString(Sweets.GetTexInfo(tempSweets.tex_), (float) infoX, (float) texY, 4);
					Sweets.DrawTexIcon(g, tempSweets.tex_, infoX - 60, texY);
					g.DrawString(Sweets.GetSweetInfo(tempSweets.sweet_), (float) infoX, (float) sweetY, 4);
					Sweets.DrawSweetIcon(g, tempSweets.sweet_, infoX - 60, sweetY);
					SubForm.DrawOkashiPop(g, tempSweets, -11);
				}
				else
				{
					if (page == 2)
					{
						int boost1 = tempSweets.GetMonthTrendBoost_1();
						int boost2 = tempSweets.GetMonthTrendBoost_2();
						int boost3 = tempSweets.GetMonthTrendBoost_3();
						int boost4 = tempSweets.GetMonthTrendBoost_4();
						int boost5 = tempSweets.GetMonthTrendBoost_5();
						int boost6 = tempSweets.GetMonthTrendBoost_6();
						int boost7 = tempSweets.GetMonthTrendBoost_7();
						int boost8 = tempSweets.GetMonthTrendBoost_8();
						int boost9 = tempSweets.GetMonthTrendBoost_9();
						int boost10 = tempSweets.GetMonthTrendBoost_10();
						int boost11 = tempSweets.GetMonthTrendBoost_11();
						int boost12 = tempSweets.GetMonthTrendBoost_12();
						// Twelve months in two columns of six: months 1 to 6 on the left at x 45
						// and 7 to 12 on the right at x 141. The rows are 18 pixels apart,
						// starting at y 75, each with a label, a divider line and a trend gauge.
						int row1Y = 75;
						int row2Y = 93;
						int row3Y = 111;
						int row4Y = 129;
						int row5Y = 147;
						int row6Y = 165;
						int leftX = 45;
						int rightX = 141;
						int gaugeOffsetX = 32;
						int gaugeOffsetY = 1;
						int lineOffsetX = -16;
						int lineOffsetY = 15;
						int lineLength = 81;
						int monthOffsetX = 12;
						int monthOffsetY = 0;
						AppData.GetInstance().DrawNumImage(g, 40, 1L, leftX + 10, row1Y, 4);
						AppData.GetInstance().DrawNumImage(g, 40, 2L, leftX + 10, row2Y, 4);
						AppData.GetInstance().DrawNumImage(g, 40, 3L, leftX + 10, row3Y, 4);
						AppData.GetInstance().DrawNumImage(g, 40, 4L, leftX + 10, row4Y, 4);
						AppData.GetInstance().DrawNumImage(g, 40, 5L, leftX + 10, row5Y, 4);
						AppData.GetInstance().DrawNumImage(g, 40, 6L, leftX + 10, row6Y, 4);
						AppData.GetInstance().DrawNumImage(g, 40, 7L, rightX + 10, row1Y, 4);
						AppData.GetInstance().DrawNumImage(g, 40, 8L, rightX + 10, row2Y, 4);
						AppData.GetInstance().DrawNumImage(g, 40, 9L, rightX + 10, row3Y, 4);
						AppData.GetInstance().DrawNumImage(g, 40, 10L, rightX + 10, row4Y, 4);
						AppData.GetInstance().DrawNumImage(g, 40, 11L, rightX + 10, row5Y, 4);
						AppData.GetInstance().DrawNumImage(g, 40, 12L, rightX + 10, row6Y, 4);
						AppData.resCom_.DrawSeb(g, (float) (leftX + monthOffsetX), (float) (row1Y + monthOffsetY), 40, 11);
						AppData.resCom_.DrawSeb(g, (float) (leftX + monthOffsetX), (float) (row2Y + monthOffsetY), 40, 11);
						AppData.resCom_.DrawSeb(g, (float) (leftX + monthOffsetX), (float) (row3Y + monthOffsetY), 40, 11);
						AppData.resCom_.DrawSeb(g, (float) (leftX + monthOffsetX), (float) (row4Y + monthOffsetY), 40, 11);
						AppData.resCom_.DrawSeb(g, (float) (leftX + monthOffsetX), (float) (row5Y + monthOffsetY), 40, 11);
						AppData.resCom_.DrawSeb(g, (float) (leftX + monthOffsetX), (float) (row6Y + monthOffsetY), 40, 11);
						AppData.resCom_.DrawSeb(g, (float) (rightX + monthOffsetX), (float) (row1Y + monthOffsetY), 40, 11);
						AppData.resCom_.DrawSeb(g, (float) (rightX + monthOffsetX), (float) (row2Y + monthOffsetY), 40, 11);
						AppData.resCom_.DrawSeb(g, (float) (rightX + monthOffsetX), (float) (row3Y + monthOffsetY), 40, 11);
						AppData.resCom_.DrawSeb(g, (float) (rightX + monthOffsetX), (float) (row4Y + monthOffsetY), 40, 11);
						AppData.resCom_.DrawSeb(g, (float) (rightX + monthOffsetX), (float) (row5Y + monthOffsetY), 40, 11);
						AppData.resCom_.DrawSeb(g, (float) (rightX + monthOffsetX), (float) (row6Y + monthOffsetY), 40, 11);
						g.SetColor(198, 224, 232);
						g.DrawLine((float) (leftX + lineOffsetX), (float) (row1Y + lineOffsetY), (float) (leftX + lineOffsetX + lineLength), (float) (row1Y + lineOffsetY), 1f);
						g.DrawLine((float) (leftX + lineOffsetX), (float) (row2Y + lineOffsetY), (float) (leftX + lineOffsetX + lineLength), (float) (row2Y + lineOffsetY), 1f);
						g.DrawLine((float) (leftX + lineOffsetX), (float) (row3Y + lineOffsetY), (float) (leftX + lineOffsetX + lineLength), (float) (row3Y + lineOffsetY), 1f);
						g.DrawLine((float) (leftX + lineOffsetX), (float) (row4Y + lineOffsetY), (float) (leftX + lineOffsetX + lineLength), (float) (row4Y + lineOffsetY), 1f);
						g.DrawLine((float) (leftX + lineOffsetX), (float) (row5Y + lineOffsetY), (float) (leftX + lineOffsetX + lineLength), (float) (row5Y + lineOffsetY), 1f);
						g.DrawLine((float) (leftX + lineOffsetX), (float) (row6Y + lineOffsetY), (float) (leftX + lineOffsetX + lineLength), (float) (row6Y + lineOffsetY), 1f);
						g.DrawLine((float) (rightX + lineOffsetX), (float) (row1Y + lineOffsetY), (float) (rightX + lineOffsetX + lineLength), (float) (row1Y + lineOffsetY), 1f);
						g.DrawLine((float) (rightX + lineOffsetX), (float) (row2Y + lineOffsetY), (float) (rightX + lineOffsetX + lineLength), (float) (row2Y + lineOffsetY), 1f);
						g.DrawLine((float) (rightX + lineOffsetX), (float) (row3Y + lineOffsetY), (float) (rightX + lineOffsetX + lineLength), (float) (row3Y + lineOffsetY), 1f);
						g.DrawLine((float) (rightX + lineOffsetX), (float) (row4Y + lineOffsetY), (float) (rightX + lineOffsetX + lineLength), (float) (row4Y + lineOffsetY), 1f);
						g.DrawLine((float) (rightX + lineOffsetX), (float) (row5Y + lineOffsetY), (float) (rightX + lineOffsetX + lineLength), (float) (row5Y + lineOffsetY), 1f);
						g.DrawLine((float) (rightX + lineOffsetX), (float) (row6Y + lineOffsetY), (float) (rightX + lineOffsetX + lineLength), (float) (row6Y + lineOffsetY), 1f);
						GameForm.DrawTrendGauge2(g, leftX + gaugeOffsetX, row1Y + gaugeOffsetY, boost1);
						GameForm.DrawTrendGauge2(g, leftX + gaugeOffsetX, row2Y + gaugeOffsetY, boost2);
						GameForm.DrawTrendGauge2(g, leftX + gaugeOffsetX, row3Y + gaugeOffsetY, boost3);
						GameForm.DrawTrendGauge2(g, leftX + gaugeOffsetX, row4Y + gaugeOffsetY, boost4);
						GameForm.DrawTrendGauge2(g, leftX + gaugeOffsetX, row5Y + gaugeOffsetY, boost5);
						GameForm.DrawTrendGauge2(g, leftX + gaugeOffsetX, row6Y + gaugeOffsetY, boost6);
						GameForm.DrawTrendGauge2(g, rightX + gaugeOffsetX, row1Y + gaugeOffsetY, boost7);
						GameForm.DrawTrendGauge2(g, rightX + gaugeOffsetX, row2Y + gaugeOffsetY, boost8);
						GameForm.DrawTrendGauge2(g, rightX + gaugeOffsetX, row3Y + gaugeOffsetY, boost9);
						GameForm.DrawTrendGauge2(g, rightX + gaugeOffsetX, row4Y + gaugeOffsetY, boost10);
						GameForm.DrawTrendGauge2(g, rightX + gaugeOffsetX, row5Y + gaugeOffsetY, boost11);
						GameForm.DrawTrendGauge2(g, rightX + gaugeOffsetX, row6Y + gaugeOffsetY, boost12);
					}
				}
			}
			g.SetOrigin((float) originX, (float) originY);
		}

		/// <summary>
		/// Returns friendId % 7, a weekday index from 0 to 6. A negative id gives a negative
		/// remainder that no case matches, so the result stays 0.
		/// </summary>
		public int GetFriendSaleWeek(int friendId)
		{
			int week = 0;
			switch (friendId % 7)
			{
				case 0:
				{
					week = 0;
					break;
				}
				case 1:
				{
					week = 1;
					break;
				}
				case 2:
				{
					week = 2;
					break;
				}
				case 3:
				{
					week = 3;
					break;
				}
				case 4:
				{
					week = 4;
					break;
				}
				case 5:
				{
					week = 5;
					break;
				}
				case 6:
				{
					week = 6;
					break;
				}
			}
			return week;
		}

		/// <summary>
		/// Scans GameForm.humans_ entries 75 to 84, the ten friend slots that DrawFriendCharacter
		/// also uses, for a human with this friend id.
		/// </summary>
		public static bool CheckNowExistFriendList(int friendId)
		{
			bool exists = false;
			for (int index = 75; index < 85; index++)
			{
				if (((Human) GameForm.humans_.ElementAt(index)).friendId_ == friendId)
				{
					exists = true;
					break;
				}
			}
			return exists;
		}

		public void CheckAndEraseHuman()
		{
		}

		/// <summary>
		/// Draws the parameter page for the friend on page id, with the vertical centring offset
		/// for tall screens plus 34. A slot outside 0–9 draws nothing.
		/// </summary>
		public void DrawFriendSweetsParam(Graphics g, int id, int page)
		{
			int offsetX = 0;
			int offsetY = (view_.GetGameHeight() - 240) / 2;
			switch (this.GetDrawFriendArrayId(id))
			{
				case 0:
				{
					this.DrawParamData(g, GameForm.friendSweets_1, offsetX, 34 + offsetY, page);
					break;
				}
				case 1:
				{
					this.DrawParamData(g, GameForm.friendSweets_2, offsetX, 34 + offsetY, page);
					break;
				}
				case 2:
				{
					this.DrawParamData(g, GameForm.friendSweets_3, offsetX, 34 + offsetY, page);
					break;
				}
				case 3:
				{
					this.DrawParamData(g, GameForm.friendSweets_4, offsetX, 34 + offsetY, page);
					break;
				}
				case 4:
				{
					this.DrawParamData(g, GameForm.friendSweets_5, offsetX, 34 + offsetY, page);
					break;
				}
				case 5:
				{
					this.DrawParamData(g, GameForm.friendSweets_6, offsetX, 34 + offsetY, page);
					break;
				}
				case 6:
				{
					this.DrawParamData(g, GameForm.friendSweets_7, offsetX, 34 + offsetY, page);
					break;
				}
				case 7:
				{
					this.DrawParamData(g, GameForm.friendSweets_8, offsetX, 34 + offsetY, page);
					break;
				}
				case 8:
				{
					this.DrawParamData(g, GameForm.friendSweets_9, offsetX, 34 + offsetY, page);
					break;
				}
				case 9:
				{
					this.DrawParamData(g, GameForm.friendSweets_10, offsetX, 34 + offsetY, page);
					break;
				}
			}
		}

		/// <summary>
		/// Draws the friend's header area: money and satisfaction level, a satisfaction gauge, the
		/// character inside a framed background, and four present icons. The human comes from
		/// entries 75 to 84 of GameForm.humans_, chosen by slot.
		/// </summary>
		public void DrawFriendCharacter(Graphics g, int id)
		{
			int charaX = 50;
			int charaY = 51;
			g.SetColor(255, 251, 239);
			g.FillRect(19f, 28f, 198f, 41f);
			switch (this.GetDrawFriendArrayId(id))
			{
				case 0:
				{
					this.tempFriendH = (Human) GameForm.humans_.ElementAt(75);
					break;
				}
				case 1:
				{
					this.tempFriendH = (Human) GameForm.humans_.ElementAt(76);
					break;
				}
				case 2:
				{
					this.tempFriendH = (Human) GameForm.humans_.ElementAt(77);
					break;
				}
				case 3:
				{
					this.tempFriendH = (Human) GameForm.humans_.ElementAt(78);
					break;
				}
				case 4:
				{
					this.tempFriendH = (Human) GameForm.humans_.ElementAt(79);
					break;
				}
				case 5:
				{
					this.tempFriendH = (Human) GameForm.humans_.ElementAt(80);
					break;
				}
				case 6:
				{
					this.tempFriendH = (Human) GameForm.humans_.ElementAt(81);
					break;
				}
				case 7:
				{
					this.tempFriendH = (Human) GameForm.humans_.ElementAt(82);
					break;
				}
				case 8:
				{
					this.tempFriendH = (Human) GameForm.humans_.ElementAt(83);
					break;
				}
				case 9:
				{
					this.tempFriendH = (Human) GameForm.humans_.ElementAt(84);
					break;
				}
			}
			int offsetY = -58;
			int offsetX = -3;
			SubForm.DrawParamWaku(g, 102 + offsetX, 88 + offsetY);
			SubForm.DrawParamWaku(g, 102 + offsetX, 106 + offsetY);
			AppData.GetInstance().DrawNumImage(g, 58, (long) this.tempFriendH.money_lv_, 167 + offsetX, 111 + offsetY, 2);
			g.SetColor(AppData.COLOR_TEXT_BLUE);
			g.DrawString("所持金", (float) (126 + offsetX), (float) (92 + offsetY), 2);
			g.DrawString("満足Lv.", (float) (126 + offsetX), (float) (110 + offsetY), 2);
			// Money is the level boost times the default money, plus (money_lv_ × 200 − 200), plus
			// AppData.RoundNum of that subtotal, capped at 9,999,999. For example, money_lv_ 3
			// adds 400 before the RoundNum step.
			int money = (int) (this.tempFriendH.GetLevelMoneyBoost() * this.tempFriendH.defaultMoney_);
			money += this.tempFriendH.money_lv_ * 200 - 200;
			money += AppData.RoundNum(money);
			if (money > 9999999)
			{
				money = 9999999;
			}
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(money + MyFormBase.apdat_.GetCurrncy(), (float) (209 + offsetX), (float) (92 + offsetY), 4);
			// In integer maths this is satisfaction_ × 26 / 1000, clamped to 0–26 pixels. For
			// example, 500 gives 13, half of the 28-pixel inner bar.
			int gauge = this.tempFriendH.satisfaction_ * 1000 / 1000 * 26 / 1000;
			if (gauge > 26)
			{
				gauge = 26;
			}
			if (gauge < 0)
			{
				gauge = 0;
			}
			int gaugeWidth = 30;
			int gaugeHeight = 6;
			int gaugeX = 180;
			int gaugeY = 108 + offsetY + 5;
			g.SetColor(218, 196, 211);
			g.FillRect((float) (gaugeX - 1 + offsetX), (float) (gaugeY - 1), (float) gaugeWidth, (float) gaugeHeight);
			g.SetColor(86, 0, 8);
			g.FillRect((float) (gaugeX + offsetX), (float) gaugeY, (float) (gaugeWidth - 2), (float) (gaugeHeight - 2));
			g.SetColor(255, 190, 75);
			g.FillRect((float) (gaugeX + 1 + offsetX), (float) (gaugeY + 1), (float) gauge, 1f);
			g.SetColor(255, 73, 48);
			g.FillRect((float) (gaugeX + 1 + offsetX), (float) (gaugeY + 2), (float) gauge, 1f);
			// The frame sits at (50 − 25, 51 + 35 − 60) = (25, 26). The background image is
			// clipped to the frame's inside before the character is drawn on top.
			int frameX = charaX - 15 - 10;
			int frameY = charaY + 35 - 60;
			int frameWidth = 61;
			int frameHeight = 37;
			int frameMargin = 8;
			g.SetColor(218, 171, 97);
			g.FillRect((float) (frameX - frameMargin / 2), (float) (frameY + 3), (float) (frameWidth + 2 + frameMargin), (float) (frameHeight + 2));
			g.SetClip((float) (frameX + 1 - frameMargin / 2), (float) (frameY + 1 + 3), (float) (frameWidth + frameMargin), (float) frameHeight);
			g.DrawImage(AppData.resBack_.img[25], (float) (frameX - 15), (float) (frameY - 28));
			g.ClearClip();
			g.SetColor(189, 101, 49);
			g.DrawRect((float) (frameX - frameMargin / 2), (float) (frameY + 3), (float) (frameWidth + 2 + frameMargin - 1), (float) (frameHeight + 2 - 1));
			int charaOffsetX = 6;
			int charaOffsetY = 13;
			charaX += charaOffsetX;
			charaY += charaOffsetY;
			switch (this.GetDrawFriendArrayId(id))
			{
				case 0:
				{
					((data.Character) GameForm.charas_.ElementAt(75)).Draw(g, charaX, charaY);
					break;
				}
				case 1:
				{
					((data.Character) GameForm.charas_.ElementAt(76)).Draw(g, charaX, charaY);
					break;
				}
				case 2:
				{
					((data.Character) GameForm.charas_.ElementAt(77)).Draw(g, charaX, charaY);
					break;
				}
				case 3:
				{
					((data.Character) GameForm.charas_.ElementAt(78)).Draw(g, charaX, charaY);
					break;
				}
				case 4:
				{
					((data.Character) GameForm.charas_.ElementAt(79)).Draw(g, charaX, charaY);
					break;
				}
				case 5:
				{
					((data.Character) GameForm.charas_.ElementAt(80)).Draw(g, charaX, charaY);
					break;
				}
				case 6:
				{
					((data.Character) GameForm.charas_.ElementAt(81)).Draw(g, charaX, charaY);
					break;
				}
				case 7:
				{
					((data.Character) GameForm.charas_.ElementAt(82)).Draw(g, charaX, charaY);
					break;
				}
				case 8:
				{
					((data.Character) GameForm.charas_.ElementAt(83)).Draw(g, charaX, charaY);
					break;
				}
				case 9:
				{
					((data.Character) GameForm.charas_.ElementAt(84)).Draw(g, charaX, charaY);
					break;
				}
			}
			// Four present icons in a 2 × 2 grid; the first `presents` icons use frame 1. For
			// example, 2 lights the two left-column icons.
			int presents = this.tempFriendH.GetGivePresentAmount();
			for (int index = 0; index < 4; index++)
			{
				int iconX = 0;
				int iconY = 0;
				if (index == 0)
				{
					iconX = 25;
					iconY = 32;
				}
				else
				{
					if (index == 1)
					{
						iconX = 25;
						iconY = 49;
					}
					else
					{
						if (index == 2)
						{
							iconX = 71;
							iconY = 32;
						}
						else
						{
							if (index == 3)
							{
								iconX = 71;
								iconY = 49;
							}
						}
					}
				}
				int iconFrame = 0;
				if (presents >= index + 1)
				{
					iconFrame = 1;
				}
				AppData.resCom_.DrawSeb(g, (float) iconX, (float) iconY, 181, iconFrame);
			}
		}

		/// <summary>
		/// Draws the friend's full shop for the shop-only view, passing the slot's sweets, interior
		/// and hall point.
		/// </summary>
		public void DrawFriendInterior(Graphics g, int id)
		{
			switch (this.GetDrawFriendArrayId(id))
			{
				case 0:
				{
					GameForm.DrawFriendShopInterior(g, this.GetFriendSweets(id), GameForm.friend1_interior, view_.GetGameHeight(), GameForm.friendDendouPoint_1);
					break;
				}
				case 1:
				{
					GameForm.DrawFriendShopInterior(g, this.GetFriendSweets(id), GameForm.friend2_interior, view_.GetGameHeight(), GameForm.friendDendouPoint_2);
					break;
				}
				case 2:
				{
					GameForm.DrawFriendShopInterior(g, this.GetFriendSweets(id), GameForm.friend3_interior, view_.GetGameHeight(), GameForm.friendDendouPoint_3);
					break;
				}
				case 3:
				{
					GameForm.DrawFriendShopInterior(g, this.GetFriendSweets(id), GameForm.friend4_interior, view_.GetGameHeight(), GameForm.friendDendouPoint_4);
					break;
				}
				case 4:
				{
					GameForm.DrawFriendShopInterior(g, this.GetFriendSweets(id), GameForm.friend5_interior, view_.GetGameHeight(), GameForm.friendDendouPoint_5);
					break;
				}
				case 5:
				{
					GameForm.DrawFriendShopInterior(g, this.GetFriendSweets(id), GameForm.friend6_interior, view_.GetGameHeight(), GameForm.friendDendouPoint_6);
					break;
				}
				case 6:
				{
					GameForm.DrawFriendShopInterior(g, this.GetFriendSweets(id), GameForm.friend7_interior, view_.GetGameHeight(), GameForm.friendDendouPoint_7);
					break;
				}
				case 7:
				{
					GameForm.DrawFriendShopInterior(g, this.GetFriendSweets(id), GameForm.friend8_interior, view_.GetGameHeight(), GameForm.friendDendouPoint_8);
					break;
				}
				case 8:
				{
					GameForm.DrawFriendShopInterior(g, this.GetFriendSweets(id), GameForm.friend9_interior, view_.GetGameHeight(), GameForm.friendDendouPoint_9);
					break;
				}
				case 9:
				{
					GameForm.DrawFriendShopInterior(g, this.GetFriendSweets(id), GameForm.friend10_interior, view_.GetGameHeight(), GameForm.friendDendouPoint_10);
					break;
				}
			}
		}

		/// <summary>
		/// Draws the sweets name centred on a banner at y 72; a slot outside 0–9 draws an empty
		/// name.
		/// </summary>
		public void DrawFriendSweetsName(Graphics g, int id)
		{
			int nameY = 72;
			string name = string.Empty;
			switch (this.GetDrawFriendArrayId(id))
			{
				case 0:
				{
					name = GameForm.friendSweets_1.name_;
					break;
				}
				case 1:
				{
					name = GameForm.friendSweets_2.name_;
					break;
				}
				case 2:
				{
					name = GameForm.friendSweets_3.name_;
					break;
				}
				case 3:
				{
					name = GameForm.friendSweets_4.name_;
					break;
				}
				case 4:
				{
					name = GameForm.friendSweets_5.name_;
					break;
				}
				case 5:
				{
					name = GameForm.friendSweets_6.name_;
					break;
				}
				case 6:
				{
					name = GameForm.friendSweets_7.name_;
					break;
				}
				case 7:
				{
					name = GameForm.friendSweets_8.name_;
					break;
				}
				case 8:
				{
					name = GameForm.friendSweets_9.name_;
					break;
				}
				case 9:
				{
					name = GameForm.friendSweets_10.name_;
					break;
				}
			}
			AppData.resCom_.DrawSeb(g, 0f, (float) (nameY - 3), 383);
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			g.DrawString(name, 120f, (float) nameY, 2);
		}

		/// <summary>
		/// Returns the GameForm sweets for the page's slot and keeps it in tSweets. A slot outside
		/// 0–9 returns whatever tSweets held last.
		/// </summary>
		public Sweets GetFriendSweets(int id)
		{
			switch (this.GetDrawFriendArrayId(id))
			{
				case 0:
				{
					this.tSweets = GameForm.friendSweets_1;
					break;
				}
				case 1:
				{
					this.tSweets = GameForm.friendSweets_2;
					break;
				}
				case 2:
				{
					this.tSweets = GameForm.friendSweets_3;
					break;
				}
				case 3:
				{
					this.tSweets = GameForm.friendSweets_4;
					break;
				}
				case 4:
				{
					this.tSweets = GameForm.friendSweets_5;
					break;
				}
				case 5:
				{
					this.tSweets = GameForm.friendSweets_6;
					break;
				}
				case 6:
				{
					this.tSweets = GameForm.friendSweets_7;
					break;
				}
				case 7:
				{
					this.tSweets = GameForm.friendSweets_8;
					break;
				}
				case 8:
				{
					this.tSweets = GameForm.friendSweets_9;
					break;
				}
				case 9:
				{
					this.tSweets = GameForm.friendSweets_10;
					break;
				}
			}
			return this.tSweets;
		}

		/// <summary>
		/// Friend name for the page's slot, used in the not-registered title; empty for a slot
		/// outside 0–9.
		/// </summary>
		private string GetFriendName(int id)
		{
			string name = string.Empty;
			switch (this.GetDrawFriendArrayId(id))
			{
				case 0:
				{
					name = GameForm.friend1_name;
					break;
				}
				case 1:
				{
					name = GameForm.friend2_name;
					break;
				}
				case 2:
				{
					name = GameForm.friend3_name;
					break;
				}
				case 3:
				{
					name = GameForm.friend4_name;
					break;
				}
				case 4:
				{
					name = GameForm.friend5_name;
					break;
				}
				case 5:
				{
					name = GameForm.friend6_name;
					break;
				}
				case 6:
				{
					name = GameForm.friend7_name;
					break;
				}
				case 7:
				{
					name = GameForm.friend8_name;
					break;
				}
				case 8:
				{
					name = GameForm.friend9_name;
					break;
				}
				case 9:
				{
					name = GameForm.friend10_name;
					break;
				}
			}
			return name;
		}

		/// <summary>
		/// Draws the friend name at x 60 and the shop name at x 180 on the title row.
		/// </summary>
		private void DrawFriendShopName(Graphics g, int id)
		{
			g.SetColor(AppData.COLOR_TEXT_BLACK);
			string name = string.Empty;
			string shopName = string.Empty;
			switch (this.GetDrawFriendArrayId(id))
			{
				case 0:
				{
					name = GameForm.friend1_name;
					shopName = GameForm.friend1_shopName;
					break;
				}
				case 1:
				{
					name = GameForm.friend2_name;
					shopName = GameForm.friend2_shopName;
					break;
				}
				case 2:
				{
					name = GameForm.friend3_name;
					shopName = GameForm.friend3_shopName;
					break;
				}
				case 3:
				{
					name = GameForm.friend4_name;
					shopName = GameForm.friend4_shopName;
					break;
				}
				case 4:
				{
					name = GameForm.friend5_name;
					shopName = GameForm.friend5_shopName;
					break;
				}
				case 5:
				{
					name = GameForm.friend6_name;
					shopName = GameForm.friend6_shopName;
					break;
				}
				case 6:
				{
					name = GameForm.friend7_name;
					shopName = GameForm.friend7_shopName;
					break;
				}
				case 7:
				{
					name = GameForm.friend8_name;
					shopName = GameForm.friend8_shopName;
					break;
				}
				case 8:
				{
					name = GameForm.friend9_name;
					shopName = GameForm.friend9_shopName;
					break;
				}
				case 9:
				{
					name = GameForm.friend10_name;
					shopName = GameForm.friend10_shopName;
					break;
				}
			}
			g.DrawString(name, 60f, 9f, 2);
			g.DrawString(shopName, 180f, 9f, 2);
		}

		/// <summary>
		/// Draws the sweets inside a clipped frame with its price tag and an order badge. The y
		/// position is centred for the game height: for a height of 240, sweetsY is 0 + 41 = 41.
		/// </summary>
		public void DrawFriendSweets(Graphics g, int id, int gameHeight)
		{
			int originX = g.GetOriginX();
			int originY = g.GetOriginY();
			int sweetsX = 0;
			int sweetsY = (gameHeight - 240) / 2;
			sweetsX += 5;
			sweetsY += 41;
			// The background sprites are drawn with the origin moved up to sweetsY − 15, and the
			// caller's origin is restored before the sweets are drawn.
			g.SetOrigin(0f, (float) (sweetsY - 15));
			g.SetClip((float) (sweetsX + 12), 79f, 97f, 113f);
			AppData.resCom_.DrawSeb(g, (float) (sweetsX + 9 - 8), 79f, 72, 1);
			AppData.resCom_.DrawSeb(g, (float) (sweetsX + 10 + 6 + 8), 79f, 72, 1);
			g.SetOrigin((float) originX, (float) originY);
			switch (this.GetDrawFriendArrayId(id))
			{
				case 0:
				{
					GameForm.friendSweets_1.Draw(g, sweetsX, sweetsY);
					this.tempFriendSweets = GameForm.friendSweets_1;
					break;
				}
				case 1:
				{
					GameForm.friendSweets_2.Draw(g, sweetsX, sweetsY);
					this.tempFriendSweets = GameForm.friendSweets_2;
					break;
				}
				case 2:
				{
					GameForm.friendSweets_3.Draw(g, sweetsX, sweetsY);
					this.tempFriendSweets = GameForm.friendSweets_3;
					break;
				}
				case 3:
				{
					GameForm.friendSweets_4.Draw(g, sweetsX, sweetsY);
					this.tempFriendSweets = GameForm.friendSweets_4;
					break;
				}
				case 4:
				{
					GameForm.friendSweets_5.Draw(g, sweetsX, sweetsY);
					this.tempFriendSweets = GameForm.friendSweets_5;
					break;
				}
				case 5:
				{
					GameForm.friendSweets_6.Draw(g, sweetsX, sweetsY);
					this.tempFriendSweets = GameForm.friendSweets_6;
					break;
				}
				case 6:
				{
					GameForm.friendSweets_7.Draw(g, sweetsX, sweetsY);
					this.tempFriendSweets = GameForm.friendSweets_7;
					break;
				}
				case 7:
				{
					GameForm.friendSweets_8.Draw(g, sweetsX, sweetsY);
					this.tempFriendSweets = GameForm.friendSweets_8;
					break;
				}
				case 8:
				{
					GameForm.friendSweets_9.Draw(g, sweetsX, sweetsY);
					this.tempFriendSweets = GameForm.friendSweets_9;
					break;
				}
				case 9:
				{
					GameForm.friendSweets_10.Draw(g, sweetsX, sweetsY);
					this.tempFriendSweets = GameForm.friendSweets_10;
					break;
				}
			}
			// The price tag and badge read tempFriendSweets, which the switch above just set to
			// the slot's sweets.
			g.ClearClip();
			AppData.GetInstance().DrawNehudaNumImage(g, 69, (long) this.tempFriendSweets.sellPrice_, 58, 187, 2);
			if (this.tempFriendSweets.haveOrder_ > 0)
			{
				AppData.resCom_.DrawSeb(g, 26f, 87f, 191);
			}
			g.SetOrigin(0f, (float) (sweetsY - 15));
			g.SetColor(255, 229, 192);
			g.DrawRect((float) (sweetsX - 2 + 13), 78f, 98f, 114f);
			g.SetColor(189, 101, 49);
			g.DrawRect((float) (sweetsX - 3 + 13), 77f, 100f, 116f);
			g.SetOrigin((float) originX, (float) originY);
		}

		/// <summary>
		/// Purchase price from the slot's sweets; 0 for a slot outside 0–9. Both _draw and _update
		/// call this, so the shown price and the charged price match.
		/// </summary>
		public int GetFriendSweetsPrice(int id)
		{
			int price = 0;
			switch (this.GetDrawFriendArrayId(id))
			{
				case 0:
				{
					price = GameForm.friendSweets_1.GetCulcFriendSweetsPrice();
					break;
				}
				case 1:
				{
					price = GameForm.friendSweets_2.GetCulcFriendSweetsPrice();
					break;
				}
				case 2:
				{
					price = GameForm.friendSweets_3.GetCulcFriendSweetsPrice();
					break;
				}
				case 3:
				{
					price = GameForm.friendSweets_4.GetCulcFriendSweetsPrice();
					break;
				}
				case 4:
				{
					price = GameForm.friendSweets_5.GetCulcFriendSweetsPrice();
					break;
				}
				case 5:
				{
					price = GameForm.friendSweets_6.GetCulcFriendSweetsPrice();
					break;
				}
				case 6:
				{
					price = GameForm.friendSweets_7.GetCulcFriendSweetsPrice();
					break;
				}
				case 7:
				{
					price = GameForm.friendSweets_8.GetCulcFriendSweetsPrice();
					break;
				}
				case 8:
				{
					price = GameForm.friendSweets_9.GetCulcFriendSweetsPrice();
					break;
				}
				case 9:
				{
					price = GameForm.friendSweets_10.GetCulcFriendSweetsPrice();
					break;
				}
			}
			return price;
		}

		/// <summary>
		/// Draws the hall point number with its icon only when it is positive. The icon moves 4
		/// pixels left for each extra digit.
		/// </summary>
		public void DrawFriendDendouPoint(Graphics g, int id)
		{
			int point = 0;
			switch (this.GetDrawFriendArrayId(id))
			{
				case 0:
				{
					point = GameForm.friendDendouPoint_1;
					break;
				}
				case 1:
				{
					point = GameForm.friendDendouPoint_2;
					break;
				}
				case 2:
				{
					point = GameForm.friendDendouPoint_3;
					break;
				}
				case 3:
				{
					point = GameForm.friendDendouPoint_4;
					break;
				}
				case 4:
				{
					point = GameForm.friendDendouPoint_5;
					break;
				}
				case 5:
				{
					point = GameForm.friendDendouPoint_6;
					break;
				}
				case 6:
				{
					point = GameForm.friendDendouPoint_7;
					break;
				}
				case 7:
				{
					point = GameForm.friendDendouPoint_8;
					break;
				}
				case 8:
				{
					point = GameForm.friendDendouPoint_9;
					break;
				}
				case 9:
				{
					point = GameForm.friendDendouPoint_10;
					break;
				}
			}
			// digits counts divisions by ten, so it is the digit count minus one. For example, 345
			// gives 2 and the icon lands at 45 − 8 + 3 = 40.
			int rest = point;
			int digits = 0;
			while (rest >= 10)
			{
				rest /= 10;
				digits++;
			}
			if (point > 0)
			{
				MyFormBase.apdat_.DrawNumImage(g, 58, (long) point, 59, 24, 2);
				AppData.resCom_.DrawSeb(g, (float) (45 - digits * 4 + 3), 25f, 379);
			}
		}

		/// <summary>
		/// Maps a weekday index from 0 (Sunday) to 6 (Saturday) to its day name and adds a fixed
		/// suffix; other values give only the suffix.
		/// </summary>
		public string GetSaleWeekString(int week)
		{
			string text = string.Empty;
			switch (week)
			{
				case 0:
				{
					text = "日曜日";
					break;
				}
				case 1:
				{
					text = "月曜日";
					break;
				}
				case 2:
				{
					text = "火曜日";
					break;
				}
				case 3:
				{
					text = "水曜日";
					break;
				}
				case 4:
				{
					text = "木曜日";
					break;
				}
				case 5:
				{
					text = "金曜日";
					break;
				}
				case 6:
				{
					text = "土曜日";
					break;
				}
			}
			text += "セール";
			return text;
		}

		/// <summary>
		/// True when the slot's head value is -1. The matching type's _draw treats that as a friend
		/// without shop data. It is false for a slot outside 0–9.
		/// </summary>
		public bool CheckFriendNotRegist(int id)
		{
			bool result = false;
			switch (this.GetDrawFriendArrayId(id))
			{
				case 0:
				{
					if (GameForm.friend1_head == -1)
					{
						result = true;
					}
					break;
				}
				case 1:
				{
					if (GameForm.friend2_head == -1)
					{
						result = true;
					}
					break;
				}
				case 2:
				{
					if (GameForm.friend3_head == -1)
					{
						result = true;
					}
					break;
				}
				case 3:
				{
					if (GameForm.friend4_head == -1)
					{
						result = true;
					}
					break;
				}
				case 4:
				{
					if (GameForm.friend5_head == -1)
					{
						result = true;
					}
					break;
				}
				case 5:
				{
					if (GameForm.friend6_head == -1)
					{
						result = true;
					}
					break;
				}
				case 6:
				{
					if (GameForm.friend7_head == -1)
					{
						result = true;
					}
					break;
				}
				case 7:
				{
					if (GameForm.friend8_head == -1)
					{
						result = true;
					}
					break;
				}
				case 8:
				{
					if (GameForm.friend9_head == -1)
					{
						result = true;
					}
					break;
				}
				case 9:
				{
					if (GameForm.friend10_head == -1)
					{
						result = true;
					}
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// True when the slot's head value is -2, which _draw treats as a page with no friend. It
		/// is false for a slot outside 0–9.
		/// </summary>
		public bool CheckFriendEmpty(int id)
		{
			bool result = false;
			switch (this.GetDrawFriendArrayId(id))
			{
				case 0:
				{
					if (GameForm.friend1_head == -2)
					{
						result = true;
					}
					break;
				}
				case 1:
				{
					if (GameForm.friend2_head == -2)
					{
						result = true;
					}
					break;
				}
				case 2:
				{
					if (GameForm.friend3_head == -2)
					{
						result = true;
					}
					break;
				}
				case 3:
				{
					if (GameForm.friend4_head == -2)
					{
						result = true;
					}
					break;
				}
				case 4:
				{
					if (GameForm.friend5_head == -2)
					{
						result = true;
					}
					break;
				}
				case 5:
				{
					if (GameForm.friend6_head == -2)
					{
						result = true;
					}
					break;
				}
				case 6:
				{
					if (GameForm.friend7_head == -2)
					{
						result = true;
					}
					break;
				}
				case 7:
				{
					if (GameForm.friend8_head == -2)
					{
						result = true;
					}
					break;
				}
				case 8:
				{
					if (GameForm.friend9_head == -2)
					{
						result = true;
					}
					break;
				}
				case 9:
				{
					if (GameForm.friend10_head == -2)
					{
						result = true;
					}
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Adds the slot's sweets to the player's recipes, passing two true flags with the friend
		/// and shop names. It is called only after the box and medal checks in _update.
		/// </summary>
		private void AddFriendRecipeToHaveRecipe(int id)
		{
			switch (this.GetDrawFriendArrayId(id))
			{
				case 0:
				{
					GameForm.AddNewRecipe(GameForm.friendSweets_1, true, true, GameForm.friend1_name, GameForm.friend1_shopName);
					break;
				}
				case 1:
				{
					GameForm.AddNewRecipe(GameForm.friendSweets_2, true, true, GameForm.friend2_name, GameForm.friend2_shopName);
					break;
				}
				case 2:
				{
					GameForm.AddNewRecipe(GameForm.friendSweets_3, true, true, GameForm.friend3_name, GameForm.friend3_shopName);
					break;
				}
				case 3:
				{
					GameForm.AddNewRecipe(GameForm.friendSweets_4, true, true, GameForm.friend4_name, GameForm.friend4_shopName);
					break;
				}
				case 4:
				{
					GameForm.AddNewRecipe(GameForm.friendSweets_5, true, true, GameForm.friend5_name, GameForm.friend5_shopName);
					break;
				}
				case 5:
				{
					GameForm.AddNewRecipe(GameForm.friendSweets_6, true, true, GameForm.friend6_name, GameForm.friend6_shopName);
					break;
				}
				case 6:
				{
					GameForm.AddNewRecipe(GameForm.friendSweets_7, true, true, GameForm.friend7_name, GameForm.friend7_shopName);
					break;
				}
				case 7:
				{
					GameForm.AddNewRecipe(GameForm.friendSweets_8, true, true, GameForm.friend8_name, GameForm.friend8_shopName);
					break;
				}
				case 8:
				{
					GameForm.AddNewRecipe(GameForm.friendSweets_9, true, true, GameForm.friend9_name, GameForm.friend9_shopName);
					break;
				}
				case 9:
				{
					GameForm.AddNewRecipe(GameForm.friendSweets_10, true, true, GameForm.friend10_name, GameForm.friend10_shopName);
					break;
				}
			}
		}

		/// <summary>
		/// Shop name for the page's slot; empty for a slot outside 0–9.
		/// </summary>
		public string GetFriendShopName(int id)
		{
			string shopName = string.Empty;
			switch (this.GetDrawFriendArrayId(id))
			{
				case 0:
				{
					shopName = GameForm.friend1_shopName;
					break;
				}
				case 1:
				{
					shopName = GameForm.friend2_shopName;
					break;
				}
				case 2:
				{
					shopName = GameForm.friend3_shopName;
					break;
				}
				case 3:
				{
					shopName = GameForm.friend4_shopName;
					break;
				}
				case 4:
				{
					shopName = GameForm.friend5_shopName;
					break;
				}
				case 5:
				{
					shopName = GameForm.friend6_shopName;
					break;
				}
				case 6:
				{
					shopName = GameForm.friend7_shopName;
					break;
				}
				case 7:
				{
					shopName = GameForm.friend8_shopName;
					break;
				}
				case 8:
				{
					shopName = GameForm.friend9_shopName;
					break;
				}
				case 9:
				{
					shopName = GameForm.friend10_shopName;
					break;
				}
			}
			return shopName;
		}

		/// <summary>
		/// Builds the page-to-slot map. tempFriendIdList holds up to ten friend ids in order, with
		/// -1 for none. Each present id is turned into a slot index by AppData.SeekThisFriendId and
		/// placed on the next page in order. Those slots are then marked used in
		/// tempRestFriendArray_.
		/// </summary>
		public void SetTempFriendArray(int[] tempFriendIdList)
		{
			for (int i = 0; i < this.tempFriendArray_.Length; i++)
			{
				this.tempFriendArray_[i] = -1;
				this.tempRestFriendArray_[i] = i;
			}
			int count = 0;
			for (int i = 0; i < 10; i++)
			{
				if (tempFriendIdList[i] != -1)
				{
					// The result is used below as an index into tempRestFriendArray_, so
					// SeekThisFriendId must return a value from 0 to 9, or -1.
					this.tempFriendArray_[count] = main.AppData.SeekThisFriendId(tempFriendIdList[i]);
					count++;
				}
			}
			for (int i = 0; i < 10; i++)
			{
				if (this.tempFriendArray_[i] != -1)
				{
					this.tempRestFriendArray_[this.tempFriendArray_[i]] = -1;
				}
			}
			// Each page still at -1 takes an unused slot. With no break in the inner loop, that is
			// the highest unused index: if slots 3 and 7 are used, every remaining page gets 9.
			for (int i = 0; i < 10; i++)
			{
				if (this.tempFriendArray_[i] == -1)
				{
					for (int j = 0; j < 10; j++)
					{
						if (this.tempRestFriendArray_[j] != -1)
						{
							this.tempFriendArray_[i] = this.tempRestFriendArray_[j];
						}
					}
				}
			}
		}

		/// <summary>
		/// Page-to-slot lookup behind every per-friend helper. page must be 0–9. Before
		/// SetTempFriendArray runs, the array holds zeros, so every page maps to slot 0.
		/// </summary>
		public int GetDrawFriendArrayId(int page)
		{
			return this.tempFriendArray_[page];
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// One ranking entry. Run fills rank_, friendId_, number_, visitor_ (from v0), name_ and
		/// innName_ (from s0); the other fields are not set here.
		/// </summary>
		internal class UserRecord
		{
			public int rank_;
			public int friendId_;
			public int number_;
			public int visitor_;
			public string innName_;
			public int year_;
			public int month_;
			public int week_;
			public long money_;
			public string country_;
			public string name_;
			public Image image_;

			public UserRecord()
			{
			}
		}
	}

}
