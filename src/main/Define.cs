namespace main
{
	// Sprite numbers in the common/effect sheets and sound effect numbers.
	public class Define {
		// resCom_ sprite numbers (SUB_MENU_DANGO is the arrow sprite also drawn as seb[16])
		public enum COM_SEB { BACK_BOX2 = 6, SUB_MENU_DANGO = 16, NUM_MONEY = 20, NUM_ATM_ORANGE = 21, NUM_ATM_RED = 22, LV_UP_D_G = 160, MATE_SWEETS = 161, INTERIOR_APPEARANCE = 162, SNS_ARROW_DEL = 163 }
		// resEffect_ sprite numbers
		public enum EFFECT_SEB { EDUCATE_MOWAMOWA = 40, EDUCATE_NEVI_ANTENNA = 41, LEVEL_UP_ORANGE_CLAPPER = 42, LEVEL_UP_PLUS_STUNNER = 43, MAT_ZUKAN_HALO = 44 }
		// AppData.PlaySe numbers
		public enum SE { KAMI = 12, POWER_UP = 13 }
	}
}
