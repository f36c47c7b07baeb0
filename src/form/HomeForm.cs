/*
 * Runs the home screen: a form that draws a plain background, an access counter and a cursor
 * sprite, and lets the d-pad move that cursor. The cursor position is kept in the shared save data
 * (ints[5] and ints[6]), so it is read and written there and not in this form. Init must run
 * before Update or Draw, because it fetches the AppData, Canvas and FormManager instances and
 * builds the menu sub-form that Update later pushes. Each Update call moves the cursor with
 * acceleration, then checks soft label 3 to switch to the game form and soft label 8 to open the
 * menu.
 */
using System;
using main;
using kairo.unity.ui;
using kairo.unity.form;
using kairo.unity.util;

/*
 *ホーム画面
 */
namespace form{
	public class HomeForm : MyFormBase
	{

		/// <summary>
		/// Single shared instance handed out by GetInstance.
		/// </summary>
		private static readonly HomeForm instance_ = new HomeForm();
		public static int select_ = 0; //	十字ボタン選択位置
		public static bool first_init = false;

		public static int selectCategory_ = 0;
		public int state_;
		public int type_;
		public const int TYPE_MAKING = 0;
		public const int TYPE_MENU = 1;
		public const int TYPE_DIALOG = 2;
		public const int STATE_MAIN = 0;
		public const int STATE_RESULT = 2;

		/// <summary>
		/// Each row is indexed by state and holds the left and right indexes into
		/// AppData.softLabels_ that SetStateSoftLabel uses; the third row is two zeros.
		/// </summary>
		private static readonly int[][] softLabels_ = 
		{
			new int[]{3, 8},
			new int[]{3, 3},
			new int[2],
		};

		private SubForm dialog_, menu_;
		private int frame_;
		/// <summary>
		/// Number of frames the hide countdown is reset to each time the cursor actually moves.
		/// </summary>
		private const int CURSOR_HIDE_WAIT = 30;
		private int cursorPressCnt_, cursorHideWait_;




        internal int debugComboId;
        internal int nowSelectCleak;

		public int comboMakeWait_;

		public HomeForm()
			: base(7)
		{
		}

		public override string ToString()
		{
			return "MakingForm:" + type_;
		}

        public static int temp_boost_app = 0;
        public static int temp_boost_tas = 0;
        public static int temp_boost_fla = 0;
		/* (非 Javadoc)
		 * @see form.MyFormBase#Init()
		 */
		public override bool Init()
		{
			apdat_ = AppData.GetInstance();
			canvas_ = Canvas.GetInstance();
			formMan_ = FormManager.GetInstance();
			canvas_.DecideKeyState();
			
            ChangeState ( 0 );
            
            first_init = true;
			menu_ = new SubForm(60, 5, 25);

			canvas_.ClearKeyBuffer();

            apdat_.PlayBgm(1);
			return true;
		}
		
		
		/* (非 Javadoc)
		 * @see form.MyFormBase#Draw(Graphics)
		 */
		public override void Draw(Graphics g)
		{	
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			// Clears the 240x240 screen to white, then paints a 90-pixel band from y=150 down.
			g.FillRect(0, 0, 240, 240);
			g.SetColor(Graphics.GetColorOfRGB(240, 200, 170));
			g.FillRect(0, 150, 240, 90);

			DrawAccessCounter(g);

            // Drawn last so the cursor sprite sits on top, at the position stored in save data.
            AppData.resCom_.seb[13].Draw(g, apdat_.save_.ints[5],apdat_.save_.ints[6], AppData.resCom_.img, -1);
		}

		/* (非 Javadoc)
		 * @see form.MyFormBase#Update()
		 */
		public override bool Update()
		{
			// The modulo wraps frame_ to 0 when it would reach int.MaxValue, so the increment
			// cannot overflow.
			frame_ = (frame_ + 1) % int.MaxValue;

			GameForm.frameSkipEnable_ = true;

            MoveCursor();

			// Before handing over to the game form, the base form is updated and re-initialised.
			if ( apdat_.IsPushSoftLabel( 3 ) ){
				// STARTボタン
                base.Update();
                base.Init();
                return formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
			} 
			
			if ( apdat_.IsPushSoftLabel( 8 ) ){
				// SELECTボタン
				return base.Push( menu_ );
			} 

			return true;
		}

		/* (非 Javadoc)
		 * @see form.MyFormBase#Resume()
		 */
		public override bool Resume()
		{
			return true;
		}

		/* (非 Javadoc)
		 * @see form.MyFormBase#Finish()
		 */
		public override bool Finish()
		{
			return true;
		}
		
		/**
		 * soft labelの設定
		 * @param state state
		 */
		public void SetStateSoftLabel(int state)
		{
			// A state outside 0 to 2 throws here, before the try block, so that exception is not
			// logged but passed to the caller.
			int[] act = softLabels_[state];
			if ( act != null ){
				try {
					base.Finish();
					base.Resume();
                    SetSoftLabel(AppData.softLabels_[act[0]], AppData.softLabels_[act[1]], null, null);
				} catch (Exception e){
					Log.Info( e );
				}
			}
		}
		
		/**
		 * 画面の状態をstateに変える.
		 * @param state 変更するstate
		 */
		public void ChangeState(int state)
		{
			// Soft labels are set first, then the frame counter and any open dialog are reset for
			// the new state.
			SetStateSoftLabel(state);
			frame_ = 0;
			dialog_ = null;
			state_ = state;
		}
		
		
		/**
		 * インスタンスを返す
		 * @return HomeFormのstatic領域のインスタンス
		 */
		public static HomeForm GetInstance()
		{
			return instance_;
		}

        public bool MoveCursor() {
            float x = 0;
            float y = 0;
            float ampL;
            float ampR;

            // Speed grows the longer a direction is held: 3 or 4 for the first three frames, 6 or
            // 8 up to 20 frames, and 12 or 10 after that.
            if (cursorPressCnt_ < 3) {
                ampL = 3;
                ampR = 4;
            } else if (cursorPressCnt_ <= 20) {
                ampL = 6;
                ampR = 8;
            } else {
                ampL = 12;
                ampR = 10;
            }

            bool up = canvas_.CheckKeyState(surface.GameView.KEY_UP);
            bool down = canvas_.CheckKeyState(surface.GameView.KEY_DOWN);
            bool left = canvas_.CheckKeyState(surface.GameView.KEY_LEFT);
            bool right = canvas_.CheckKeyState(surface.GameView.KEY_RIGHT);

            // Diagonals are checked first and scaled by 1/1.4; with a count of 5, right and up
            // from (100,100) gives about (105.71, 94.29), which SetCursor truncates to (105, 94).
            if (right && up) {
                x = (float)(ampR/1.4);
                y = (float)(-ampR/1.4);
            } else if (right && down) {
                x = (float)(ampR/1.4);
                y = (float)(ampR/1.4);
            } else if (left && up) {
                x = (float)(-ampR/1.4);
                y = (float)(-ampR/1.4);
            } else if (left && down) {
                x = (float)(-ampR/1.4);
                y = (float)(ampR/1.4);
            } else {
                // With no diagonal pair, up takes precedence over down, and down over right and
                // left.
                if (up) {
                    y = -ampL;
                } else if (down) {
                    y = ampL;
                } else if (right) {
                    x = ampL;
                } else if (left) {
                    x = -ampL;
                }
            }

            float tempX = apdat_.save_.ints[5];
            float tempY = apdat_.save_.ints[6];

            if (x == 0 && y == 0) {
                // Releasing all directions resets the count, so the next press starts slow again.
                cursorPressCnt_ = 0;
            } else {
                cursorPressCnt_++;
                SetCursor((int)(apdat_.save_.ints[5]+x), (int)(apdat_.save_.ints[6]+y));
            }

            // Pushing against a screen edge clamps the position, so moved stays false and the hide
            // countdown keeps running.
            bool moved = (tempX != apdat_.save_.ints[5] || tempY != apdat_.save_.ints[6]);

            if (moved) {
                cursorHideWait_ = CURSOR_HIDE_WAIT;
                return true;
            } else {
                cursorHideWait_ = AppData.ClampMin(cursorHideWait_- 1, 0);
                return false;
            }
        }

        public void SetCursor(int x, int y) {
            // Both axes are kept within 0 to 234.
            apdat_.save_.ints[5] = AppData.Clamp(x, 0, 234);
            apdat_.save_.ints[6] = AppData.Clamp(y, 0, 234);
        }

        public void DrawAccessCounter(Graphics g) {
            int counter = apdat_.GetAccessCounter();
            apdat_.DrawNumImage(g, 120, counter, 120, 140, 2);
        }
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
