// Stand-in for Unity IAP's UnityEngine.Purchasing.ProductMetadata: plain data (shown title, description, price).
namespace UnityEngine.Purchasing
{
	public class ProductMetadata {
		public string localizedDescription;
		public string localizedPriceString;
		public string localizedTitle;
	}
}
