namespace system.billing
{
	public class MyBillingItem : kairo.unity.system.payment.BillingItem {
		public MyBillingItem() { }
		public void Deserialize(java.io.ByteArrayInputStream p0) { throw new System.NotImplementedException(); }
		public void deserialize2(java.io.ByteArrayInputStream p0) { throw new System.NotImplementedException(); }
		public void deserialize3(java.io.ByteArrayInputStream p0) { throw new System.NotImplementedException(); }
		public system.billing.util.Purchase GetPurchase() { throw new System.NotImplementedException(); }
		public short id_;
		public java.util.Vector<kairo.unity.system.payment.ConsumeInfo> infoList_;
		public void Serialize2(java.io.ByteArrayOutputStream p0) { throw new System.NotImplementedException(); }
		public void Serialize3(java.io.ByteArrayOutputStream p0) { throw new System.NotImplementedException(); }
	}
}
