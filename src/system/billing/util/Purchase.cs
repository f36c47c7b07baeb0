/*
 * Reads a store purchase from its JSON and keeps the order id, product id, token and purchase time
 * it finds there. Write and Read store it as a presence flag, then type, JSON, signature and time.
 */
namespace system.billing.util
{
	/// <summary>
	/// A store purchase: item type ("inapp"/"subs"), the purchase JSON (orderId, productId,
	/// purchaseTime, token/purchaseToken, ...) and its signature.
	/// </summary>
	public class Purchase {
		private string itemType_;
		private string json_;
		private string signature_;
		private string orderId_;
		private string sku_;
		private string token_;
		private long purchaseTime_;

		public Purchase(string p0, string p1, string p2) {
			itemType_ = p0;
			// A null JSON becomes empty so ReadJson's Regex.Match gets text; every field then
			// reads as null, and the time as 0.
			json_ = p1 ?? "";
			signature_ = p2;
			orderId_ = ReadJson(json_, "orderId");
			sku_ = ReadJson(json_, "productId");
			// "purchaseToken" is used only when no "token" key matches.
			token_ = ReadJson(json_, "token") ?? ReadJson(json_, "purchaseToken");
			// A failed parse leaves the time 0, e.g. when the key is missing.
			long.TryParse(ReadJson(json_, "purchaseTime"), out purchaseTime_);
		}

		public string GetOrderId() { return orderId_; }
		public long GetPurchaseTime() { return purchaseTime_; }
		public string GetToken() { return token_; }
		public void SetPurchaseTime(long p0) { purchaseTime_ = p0; }
		internal string GetSku() { return sku_; }

		// The value of "key": "text" or "key": number, or null.
		internal static string ReadJson(string json, string key) {
			System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(json,
				"\"" + System.Text.RegularExpressions.Regex.Escape(key) + "\"\\s*:\\s*(\"[^\"]*\"|-?[0-9.]+)");
			// Quotes are trimmed from text values: "orderId": "A1" gives A1, and "purchaseTime":
			// 123 gives 123.
			return m.Success ? m.Groups[1].Value.Trim('"') : null;
		}

		// Saved form inside BillingItem data: a flag, then type, json, signature and time.
		internal static void Write(java.io.OutputStream os, Purchase p) {
			kairo.unity.util.StreamUtil.WriteBoolean(os, p != null);
			if (p != null) {
				kairo.unity.util.StreamUtil.WriteString(os, p.itemType_);
				kairo.unity.util.StreamUtil.WriteString(os, p.json_);
				kairo.unity.util.StreamUtil.WriteString(os, p.signature_);
				kairo.unity.util.StreamUtil.WriteLong(os, p.purchaseTime_);
			}
		}

		internal static Purchase Read(java.io.InputStream s) {
			if (!kairo.unity.util.StreamUtil.ReadBoolean(s)) {
				return null;
			}
			Purchase p = new Purchase(kairo.unity.util.StreamUtil.ReadString(s), kairo.unity.util.StreamUtil.ReadString(s), kairo.unity.util.StreamUtil.ReadString(s));
			// The saved time replaces the one parsed from the JSON, so a time set with
			// SetPurchaseTime survives saving.
			p.purchaseTime_ = kairo.unity.util.StreamUtil.ReadLong(s);
			return p;
		}
	}
}
