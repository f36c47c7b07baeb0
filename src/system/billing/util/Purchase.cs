namespace system.billing.util
{
	public class Purchase {
		public Purchase(string p0, string p1, string p2) { }
		public string GetOrderId() { throw new System.NotImplementedException(); }
		public long GetPurchaseTime() { throw new System.NotImplementedException(); }
		public string GetToken() { throw new System.NotImplementedException(); }
		public void SetPurchaseTime(long p0) { throw new System.NotImplementedException(); }
	}
}
