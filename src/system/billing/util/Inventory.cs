namespace system.billing.util
{
	public class Inventory {
		public system.billing.util.Purchase GetPurchase(string p0) { throw new System.NotImplementedException(); }
		public system.billing.util.SkuDetails GetSkuDetails(string p0) { throw new System.NotImplementedException(); }
		public bool HasPurchase(string p0) { throw new System.NotImplementedException(); }
	}
}
