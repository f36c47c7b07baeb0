// Replacement for the framework's kairo.unity.system.payment.BillingItem: one store product from the billing table,
// its flags (PriceID digits: 1 consumable, 2 use records sent, 4 no detail retry), state (0 none, 1 owned) and purchase.
namespace kairo.unity.system.payment
{
	public class BillingItem {
		public int id_;
		public string price_;
		public bool provision_;
		public int type_;
		internal string productId_;
		internal string provisionType_;
		internal int provisionValue_;
		internal int flags_;
		private int state_;
		private global::system.billing.util.Purchase purchase_;

		// Reads one table row: ID, PriceID, ProductID, Title, Desc, Price, Jpy.
		internal void SetRow(string[] row, string ticketProductId) {
			id_ = int.Parse(row[0]);
			flags_ = 0;
			for (int i = 0; i < row[1].Length; i++) {
				if (row[1][i] == '1') {
					flags_ |= 1 << i;
				}
			}
			productId_ = row[2];
			price_ = row[5];
			string[] ps = productId_.Split('_');
			provisionType_ = productId_.StartsWith(ticketProductId) ? ticketProductId : ps[0];
			provisionValue_ = ps.Length > 1 && int.TryParse(ps[1], out int v) ? v : 1;
		}

		// Setting state 1 queues a provision task unless already provided; dropping an owned
		// non-consumable back to 0 queues a cancel task. ChangeState(GetState()) reapplies the state.
		public void ChangeState(int p0) {
			state_ = p0;
			BillingManager m = BillingManager.instance_;
			if (m == null) {
				return;
			}
			if (p0 == 1 && !provision_) {
				m.AddApplyTask(m.MakeTask(this, 0), false);
			} else if (p0 == 0 && provision_ && !Check(1)) {
				m.AddApplyTask(m.MakeTask(this, 1), false);
			}
		}

		public bool Check(int p0) { return (flags_ & p0) != 0; }
		public string GetProductId() { return productId_; }
		public string GetProvisionType() { return provisionType_; }
		public int GetProvisionValue() { return provisionValue_; }
		public global::system.billing.util.Purchase GetPurchase() { return purchase_; }
		public int GetState() { return state_; }
		public void SetPurchase(global::system.billing.util.Purchase p0) { purchase_ = p0; }

		public void Serialize(java.io.ByteArrayOutputStream p0) {
			kairo.unity.util.StreamUtil.WriteInt(p0, state_);
			kairo.unity.util.StreamUtil.WriteBoolean(p0, provision_);
			kairo.unity.util.StreamUtil.WriteString(p0, price_);
			kairo.unity.util.StreamUtil.WriteInt(p0, type_);
			global::system.billing.util.Purchase.Write(p0, purchase_);
		}

		// Reads what Serialize wrote (MyBillingItem.Deserialize reads its base part through this).
		public void Deserialize(java.io.ByteArrayInputStream p0) {
			state_ = kairo.unity.util.StreamUtil.ReadInt(p0);
			provision_ = kairo.unity.util.StreamUtil.ReadBoolean(p0);
			price_ = kairo.unity.util.StreamUtil.ReadString(p0);
			type_ = kairo.unity.util.StreamUtil.ReadInt(p0);
			purchase_ = global::system.billing.util.Purchase.Read(p0);
		}
	}
}
