// Stand-in for Unity IAP's UnityEngine.Purchasing.ProductDefinition: plain data (store id, type).
namespace UnityEngine.Purchasing
{
	public class ProductDefinition {
		public string storeSpecificId;
		public UnityEngine.Purchasing.ProductType type;
	}
}
