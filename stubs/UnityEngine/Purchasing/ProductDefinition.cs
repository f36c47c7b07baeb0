namespace UnityEngine.Purchasing
{
	public class ProductDefinition {
		public string storeSpecificId;
		public UnityEngine.Purchasing.ProductType type;
	}
}
