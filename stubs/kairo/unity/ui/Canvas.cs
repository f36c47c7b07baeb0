// Replacement for the framework's kairo.unity.ui.Canvas: key state per frame fed by the host. Keys are bit
// masks: left 1<<16, up 1<<17, right 1<<18, down 1<<19, decide 1<<20, pound 1<<11.
// Each frame the host calls SetKeyState(held keys) first, then hands on touches, then runs the forms.
namespace kairo.unity.ui
{
	public class Canvas {
		public const int WIDTH = 240, HEIGHT = 320;
		// a held key repeats after REPEAT_DELAY frames, every REPEAT_STEP frames
		public const int REPEAT_DELAY = 8, REPEAT_STEP = 2;
		private static Canvas instance_;

		private int held_, locked_, state_, pulse_, repeat_;
		private int[] count_ = new int[32];

		public Canvas() { instance_ = this; }
		public static Canvas GetInstance() { return instance_ ?? new Canvas(); }

		// the frame step: the keys held this frame
		public void SetKeyState(int mask) {
			int prev = held_;
			held_ = mask;
			locked_ &= mask;
			state_ = mask & ~locked_;
			pulse_ = state_ & ~prev;
			repeat_ = 0;
			for (int i = 0; i < 32; i++) {
				int bit = 1 << i;
				count_[i] = (state_ & bit) != 0 ? count_[i] + 1 : 0;
				int n = count_[i];
				if (n == 1 || (n > REPEAT_DELAY && (n - REPEAT_DELAY - 1) % REPEAT_STEP == 0)) repeat_ |= bit & state_;
			}
		}

		// pressed this frame
		public bool CheckKeyPulse(int mask) { return (pulse_ & mask) != 0; }
		// pressed this frame, or held long enough to repeat this frame
		public bool CheckKeyRepeat(int mask) { return (repeat_ & mask) != 0; }
		// held
		public bool CheckKeyState(int mask) { return (state_ & mask) != 0; }
		// forgets the keys of this frame
		public void ClearKeyBuffer() { state_ = pulse_ = repeat_ = 0; }
		// settles the keys: the ones held now count as not held until they are let go
		public void DecideKeyState() { locked_ = held_; state_ = pulse_ = repeat_ = 0; }
		// a key pressed as if by hand this frame (a touch standing in for it)
		public void KeyClick(int mask) {
			state_ |= mask;
			pulse_ |= mask;
			repeat_ |= mask;
		}
		public int GetWidth() { return WIDTH; }
		public int GetHeight() { return HEIGHT; }
		// no browser here: nothing opens
		public static bool OpenBrowser(string url) { return true; }
	}
}
