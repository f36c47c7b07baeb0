namespace main
{
	// Named soft labels: ids into AppData.softLabels_ (3 = back, 11 = shop site).
	public class SoftLabel {
		public enum SoftKind { LBL_BACK = 3, LBL_SHOP = 11 }
	}
}
