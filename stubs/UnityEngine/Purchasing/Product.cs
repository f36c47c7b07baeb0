namespace UnityEngine.Purchasing
{
	public class Product {
		public UnityEngine.Purchasing.ProductDefinition definition;
		public UnityEngine.Purchasing.ProductMetadata metadata;
		public string receipt;
	}
}
