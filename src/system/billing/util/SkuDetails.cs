namespace system.billing.util
{
	/// <summary>
	/// A product's store details (productId, type "inapp"/"subs", price, title, description) read
	/// from the detail JSON.
	/// </summary>
	public class SkuDetails {
		private string sku_;
		private string type_;
		private string price_;

		internal SkuDetails(string json) {
			sku_ = Purchase.ReadJson(json, "productId");
			type_ = Purchase.ReadJson(json, "type") ?? "inapp";
			price_ = Purchase.ReadJson(json, "price");
		}

		public string GetPrice() { return price_; }
		public string GetTypeA() { return type_; }
		internal string GetSku() { return sku_; }
	}
}
