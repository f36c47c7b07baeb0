// Replacement for the framework's kairo.unity.system.payment.PurchaseRecord: a purchase log line (product, order, state, time).
namespace kairo.unity.system.payment
{
	public class PurchaseRecord {
		public string orderId_;
		public string productId_;
		private int state_;
		private long time_;

		public PurchaseRecord() { }

		public PurchaseRecord(string p0, string p1) {
			productId_ = p0;
			orderId_ = p1;
		}

		// state: BillingManager.PURCHASE_LOG_STATE_0 (bought) or _1 (refunded).
		public void ChangeState(int p0, global::system.billing.util.Purchase p1) {
			state_ = p0;
			time_ = p1 != null ? p1.GetPurchaseTime() : java.lang.JSystem.CurrentTimeMillis();
		}

		public void Serialize(java.io.ByteArrayOutputStream p0) {
			kairo.unity.util.StreamUtil.WriteString(p0, productId_);
			kairo.unity.util.StreamUtil.WriteString(p0, orderId_);
			kairo.unity.util.StreamUtil.WriteInt(p0, state_);
			kairo.unity.util.StreamUtil.WriteLong(p0, time_);
		}

		public void Deserialize(java.io.ByteArrayInputStream p0) {
			productId_ = kairo.unity.util.StreamUtil.ReadString(p0);
			orderId_ = kairo.unity.util.StreamUtil.ReadString(p0);
			state_ = kairo.unity.util.StreamUtil.ReadInt(p0);
			time_ = kairo.unity.util.StreamUtil.ReadLong(p0);
		}
	}
}
