namespace data
{
	public partial class Sweets {
		public static int chanceBonus;
		public int[][] COMBO_PARA;
		public static bool culcComboAll_;
		public static bool dendouEndFrameExtend_;
		public static int icon_zure_x;
		public static int icon_zure_y;
		public static data.Sweets instance_;
		public static java.util.Random random_;
	}
}
