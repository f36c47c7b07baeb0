// Stand-in for Unity IAP's UnityEngine.Purchasing.Product: plain data of a store product and its receipt.
namespace UnityEngine.Purchasing
{
	public class Product {
		public UnityEngine.Purchasing.ProductDefinition definition;
		public UnityEngine.Purchasing.ProductMetadata metadata;
		public string receipt;
	}
}
