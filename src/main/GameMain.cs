using kairo.unity.form;
using kairo.unity.ui;
using form;

namespace main
{
	// The class the engine calls: Start once creates the shell (AppData and its screens, Canvas,
	// FormManager, GameView, billing), loads the save and sets the title going; Update runs one frame.
	public class GameMain : UnityEngine.MonoBehaviour
	{
		// this frame's input, set by the engine (the host) before Update and cleared after it
		public int keys_;
		public int softLabel_ = -1;
		public int touchX_ = -1, touchY_ = -1;
		private int upX_ = -1, upY_;
		// false when there was no save and a fresh game was set up
		public bool loaded_;

		public void Start()
		{
			AppData apdat = new AppData();
			MyFormBase.apdat_ = apdat;
			MyFormBase.canvas_ = Canvas.GetInstance();
			MyFormBase.formMan_ = FormManager.GetInstance();
			MyFormBase.view_ = surface.GameView.GetInstance();
			apdat.frmTitle_ = new TitleForm();
			apdat.frmGame_ = new GameForm();
			apdat.frmMaking_ = MakingForm.instance_ = new MakingForm();
			apdat.frmHome_ = HomeForm.GetInstance();
			system.billing.MyBilling.GetInstance().Init();
			SubForm.Initialize();
			SubForm.InitKyoukaSweets();	// the recipe labo starts empty (recipeId_ -1); a save keeps the recipe in the labo
			loaded_ = apdat.LoadGame();
			if (!loaded_)
			{
				GameForm.InitNewGame();
			}
			apdat.LoadSystem();
			MyFormBase.formMan_.ChangeCurrentForm(apdat.frmTitle_, false);
		}

		// one frame: the input into Canvas/GameView, the top form's Update, then every form drawn
		// (the touch areas are registered afresh by the drawing)
		public void Update()
		{
			FormManager fm = FormManager.GetInstance();
			surface.GameView view = surface.GameView.GetInstance();
			Canvas.GetInstance().SetKeyState(keys_);
			if (softLabel_ >= 0)
			{
				AppData.PushSoftLabel(softLabel_);
			}
			// a tap as a finger makes it: down in this frame (so a hold, e.g. the contest's turbo, is seen
			// by this frame's Update), up and its click at the start of the next
			if (upX_ >= 0)
			{
				view.TouchUp(upX_, upY_);
				upX_ = -1;
			}
			if (touchX_ >= 0)
			{
				view.TouchDown(touchX_, touchY_);
				upX_ = touchX_;
				upY_ = touchY_;
			}
			fm.Update();
			view.ClearTouchComponent();
			fm.DrawAllForms();
			AppData.ClearPushSoftLabel();
			keys_ = 0;
			softLabel_ = touchX_ = touchY_ = -1;
		}
	}
}
