// Stand-in for the framework's kairo.unity.system.KairoBase (account and payment service): a local account whose friend id
// and payment total live in memory and in the save folder (RecordStore store 9, record 1); no server is called.
// Save() also writes the billing state (BillingManager.Write) to RecordStore store 9, record 2.
namespace kairo.unity.system
{
	public class KairoBase {
		private static KairoBase instance_;
		private long friendId_;
		private int paymentMoney_;

		public static kairo.unity.system.KairoBase GetInstance() {
			if (instance_ == null) {
				instance_ = new KairoBase();
				instance_.LoadAccount();
			}
			return instance_;
		}

		// An event (e.g. "purchase") for the server's counters: no server here, nothing is counted.
		public void AccessCounter(int p0, string p1) { }

		// productId, orderId, token, value, count, test: adds value * count to the paid total.
		public void AddPaymentMoney(string p0, string p1, string p2, int p3, int p4, bool p5) {
			paymentMoney_ += p3 * p4;
			SaveAccount();
		}

		public long GetFriendIdInt() { return friendId_; }
		public int GetPaymentMoney() { return paymentMoney_; }

		public void Save() {
			SaveAccount();
			if (kairo.unity.system.payment.BillingManager.instance_ != null) {
				kairo.unity.io.RecordStore.WriteRecord(9, 2, kairo.unity.system.payment.BillingManager.instance_.Write());
			}
		}

		// This stand-in makes no reserved saves: only explicit Save calls write.
		public void SetReserveSaveEnable(bool p0) { }

		// The account: friend id (made once, 9 digits), paid total.
		private void LoadAccount() {
			byte[] b = null;
			try {
				b = kairo.unity.io.RecordStore.ReadRecord(9, 1);
			} catch (System.Exception) {
			}
			if (b != null && b.Length >= 12) {
				java.io.ByteArrayInputStream s = new java.io.ByteArrayInputStream(b);
				friendId_ = kairo.unity.util.StreamUtil.ReadLong(s);
				paymentMoney_ = kairo.unity.util.StreamUtil.ReadInt(s);
				return;
			}
			friendId_ = new System.Random().Next(100000000, 999999999);
			SaveAccount();
		}

		private void SaveAccount() {
			java.io.ByteArrayOutputStream os = new java.io.ByteArrayOutputStream();
			kairo.unity.util.StreamUtil.WriteLong(os, friendId_);
			kairo.unity.util.StreamUtil.WriteInt(os, paymentMoney_);
			try {
				kairo.unity.io.RecordStore.WriteRecord(9, 1, os.ToByteArray());
			} catch (System.Exception e) {
				kairo.unity.util.Http.SetError(-1, "通信に失敗しました");
				kairo.unity.util.Log.Info("KairoBase save", e);
			}
		}
	}
}
