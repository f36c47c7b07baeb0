namespace kairo.unity.system.payment
{
	public class PurchaseRecord {
		public PurchaseRecord() { }
		public PurchaseRecord(string p0, string p1) { }
		public void ChangeState(int p0, global::system.billing.util.Purchase p1) { throw new System.NotImplementedException(); }
		public void Deserialize(java.io.ByteArrayInputStream p0) { throw new System.NotImplementedException(); }
		public string orderId_;
		public string productId_;
		public void Serialize(java.io.ByteArrayOutputStream p0) { throw new System.NotImplementedException(); }
	}
}
