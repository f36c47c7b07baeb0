namespace system.billing.util
{
	public class SkuDetails {
		public string GetPrice() { throw new System.NotImplementedException(); }
		public string GetTypeA() { throw new System.NotImplementedException(); }
	}
}
