namespace kairo.unity.system.payment
{
	public class BillingItem {
		public void ChangeState(int p0) { throw new System.NotImplementedException(); }
		public bool Check(int p0) { throw new System.NotImplementedException(); }
		public string GetProductId() { throw new System.NotImplementedException(); }
		public string GetProvisionType() { throw new System.NotImplementedException(); }
		public int GetProvisionValue() { throw new System.NotImplementedException(); }
		public global::system.billing.util.Purchase GetPurchase() { throw new System.NotImplementedException(); }
		public int GetState() { throw new System.NotImplementedException(); }
		public int id_;
		public string price_;
		public bool provision_;
		public void Serialize(java.io.ByteArrayOutputStream p0) { throw new System.NotImplementedException(); }
		public void SetPurchase(global::system.billing.util.Purchase p0) { throw new System.NotImplementedException(); }
		public int type_;
	}
}
