namespace main
{
	public class SoftLabel {
		public enum SoftKind { LBL_BACK, LBL_SHOP }
	}
}
