namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, Subscription }
}
