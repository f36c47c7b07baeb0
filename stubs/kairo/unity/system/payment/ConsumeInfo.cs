// Replacement for the framework's kairo.unity.system.payment.ConsumeInfo: one bought lot of a consumable
// (the item's provision value, less what was used) with its purchase time and order id.
namespace kairo.unity.system.payment
{
	public class ConsumeInfo {
		private BillingItem item_;
		private int used_;
		private long purchaseTime_;
		private string orderId_;

		// p1: lives of the lot already used; p2: purchase time.
		public ConsumeInfo(BillingItem p0, int p1, long p2) {
			item_ = p0;
			used_ = p1;
			purchaseTime_ = p2;
			global::system.billing.util.Purchase pu = p0 == null ? null : p0.GetPurchase();
			orderId_ = pu == null ? null : pu.GetOrderId();
		}

		public bool Check(int p0) { return item_ != null && item_.Check(p0); }
		public int GetConsumeLife() { return item_ == null ? 0 : System.Math.Max(0, item_.GetProvisionValue() - used_); }
		public string GetOrderId() { return orderId_; }
		public string GetProductId() { return item_ == null ? null : item_.GetProductId(); }
		public long GetPurchaseTime() { return purchaseTime_; }
		public bool IsConsume() { return GetConsumeLife() > 0; }

		// Takes up to p0 lives from this lot; returns what is still to take.
		public int SubConsumeLife(int p0) {
			int take = System.Math.Min(p0, GetConsumeLife());
			used_ += take;
			return p0 - take;
		}
	}
}
