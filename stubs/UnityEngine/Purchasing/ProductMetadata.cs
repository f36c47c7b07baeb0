namespace UnityEngine.Purchasing
{
	public class ProductMetadata {
		public string localizedDescription;
		public string localizedPriceString;
		public string localizedTitle;
	}
}
