namespace form
{
	// The on-screen touch pad (SubForm.pad_): mode 2 = shown over the bottom of the view; this program shows none.
	public class TouchPad {
		private int mode_ = 0;
		private int scaleRatio_ = 1;

		public int GetMode() { return mode_; }
		public int GetScaleRatio() { return scaleRatio_; }
	}
}
