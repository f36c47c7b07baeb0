namespace kairo.unity.system.payment
{
	public class PaymentDataRecord {
		public PaymentDataRecord() { }
		public PaymentDataRecord(string p0, string p1, int p2, int p3) { }
		public void Deserialize(java.io.ByteArrayInputStream p0) { throw new System.NotImplementedException(); }
		public void Serialize(java.io.ByteArrayOutputStream p0) { throw new System.NotImplementedException(); }
		public void SetPurchaseToken(string p0) { throw new System.NotImplementedException(); }
		public void SetSendFlags(bool p0) { throw new System.NotImplementedException(); }
		public void SetTimeStamp(long p0) { throw new System.NotImplementedException(); }
	}
}
