// Replacement for the framework's kairo.unity.system.payment.PaymentDataRecord: one use of bought goods to report to the server.
namespace kairo.unity.system.payment
{
	public class PaymentDataRecord {
		public string productId_;
		public string orderId_;
		public int value_;
		public int type_;
		public string token_;
		public bool send_;
		public long time_;

		public PaymentDataRecord() { }

		// productId, orderId, value used, kind (2: use).
		public PaymentDataRecord(string p0, string p1, int p2, int p3) {
			productId_ = p0;
			orderId_ = p1;
			value_ = p2;
			type_ = p3;
		}

		public void SetPurchaseToken(string p0) { token_ = p0; }
		public void SetSendFlags(bool p0) { send_ = p0; }
		public void SetTimeStamp(long p0) { time_ = p0; }

		public void Serialize(java.io.ByteArrayOutputStream p0) {
			kairo.unity.util.StreamUtil.WriteString(p0, productId_);
			kairo.unity.util.StreamUtil.WriteString(p0, orderId_);
			kairo.unity.util.StreamUtil.WriteInt(p0, value_);
			kairo.unity.util.StreamUtil.WriteInt(p0, type_);
			kairo.unity.util.StreamUtil.WriteString(p0, token_);
			kairo.unity.util.StreamUtil.WriteBoolean(p0, send_);
			kairo.unity.util.StreamUtil.WriteLong(p0, time_);
		}

		public void Deserialize(java.io.ByteArrayInputStream p0) {
			productId_ = kairo.unity.util.StreamUtil.ReadString(p0);
			orderId_ = kairo.unity.util.StreamUtil.ReadString(p0);
			value_ = kairo.unity.util.StreamUtil.ReadInt(p0);
			type_ = kairo.unity.util.StreamUtil.ReadInt(p0);
			token_ = kairo.unity.util.StreamUtil.ReadString(p0);
			send_ = kairo.unity.util.StreamUtil.ReadBoolean(p0);
			time_ = kairo.unity.util.StreamUtil.ReadLong(p0);
		}
	}
}
