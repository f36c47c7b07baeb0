namespace main
{
	// Soft label ids passed to AppData.IsPushSoftLabel by the travelling-sales screens.
	public class SoftLabelStatus {
		public const int B_ACTION_BACK = 3;
		public const int I_ACTION_Y = 2;
		public const int I_ACTION_L = 26;
		public const int POINTER_B_1 = 43;
	}
}
