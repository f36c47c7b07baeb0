namespace kairo.unity.system.payment
{
	public class ApplyTask {
		public ApplyTask() { }
		public void Deserialize(java.io.ByteArrayInputStream p0) { throw new System.NotImplementedException(); }
		public bool Enable() { throw new System.NotImplementedException(); }
		public bool IsGift() { throw new System.NotImplementedException(); }
		public bool IsItem() { throw new System.NotImplementedException(); }
		public kairo.unity.system.payment.BillingItem item_;
		public bool notice_;
		public kairo.unity.util.SecureString provisionType_;
		public kairo.unity.util.SecureInt provisionValueI_;
		public void Serialize(java.io.ByteArrayOutputStream p0) { throw new System.NotImplementedException(); }
		public string talkText_;
		public int type_;
	}
}
