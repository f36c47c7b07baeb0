namespace kairo.unity.system.payment
{
	public class ConsumeInfo {
		public ConsumeInfo(BillingItem p0, int p1, long p2) { }
		public bool Check(int p0) { throw new System.NotImplementedException(); }
		public int GetConsumeLife() { throw new System.NotImplementedException(); }
		public string GetOrderId() { throw new System.NotImplementedException(); }
		public string GetProductId() { throw new System.NotImplementedException(); }
		public long GetPurchaseTime() { throw new System.NotImplementedException(); }
		public bool IsConsume() { throw new System.NotImplementedException(); }
		public int SubConsumeLife(int p0) { throw new System.NotImplementedException(); }
	}
}
