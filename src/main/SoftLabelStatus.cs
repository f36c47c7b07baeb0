namespace main
{
	public class SoftLabelStatus {
		public static int B_ACTION_BACK;
		public static int I_ACTION_L;
		public static int I_ACTION_Y;
		public static int POINTER_B_1;
	}
}
