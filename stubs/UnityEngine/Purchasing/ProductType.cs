// Stand-in for Unity IAP's UnityEngine.Purchasing.ProductType (Unity's numbering; saved as int in receipts).
namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable = 0, Subscription = 2 }
}
