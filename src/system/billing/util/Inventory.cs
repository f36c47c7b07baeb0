namespace system.billing.util
{
	/// <summary>
	/// The store's answer to a query: the purchases owned and the details of the products asked for,
	/// both by product id.
	/// </summary>
	public class Inventory {
		private System.Collections.Generic.Dictionary<string, Purchase> purchases_ = new System.Collections.Generic.Dictionary<string, Purchase>();
		private System.Collections.Generic.Dictionary<string, SkuDetails> details_ = new System.Collections.Generic.Dictionary<string, SkuDetails>();

		internal void AddPurchase(Purchase p) { purchases_[p.GetSku()] = p; }
		internal void AddSkuDetails(SkuDetails d) { details_[d.GetSku()] = d; }

		public Purchase GetPurchase(string p0) { return p0 != null && purchases_.TryGetValue(p0, out Purchase p) ? p : null; }
		public SkuDetails GetSkuDetails(string p0) { return p0 != null && details_.TryGetValue(p0, out SkuDetails d) ? d : null; }
		public bool HasPurchase(string p0) { return p0 != null && purchases_.ContainsKey(p0); }
	}
}
