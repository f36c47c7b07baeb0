namespace kairo.unity.system.payment
{
	public class BillingManager {
		public void AddApplyTask(kairo.unity.system.payment.ApplyTask p0, bool p1) { throw new System.NotImplementedException(); }
		public static kairo.unity.util.SecureString BASE64_PUBLIC_KEY;
		public virtual void Cancel(kairo.unity.system.payment.ApplyTask task) { throw new System.NotImplementedException(); }
		public virtual bool CheckPlayingGame() { throw new System.NotImplementedException(); }
		public virtual bool ExecuteApplyTask(kairo.unity.system.payment.ApplyTask task) { throw new System.NotImplementedException(); }
		public java.util.Vector GetApplyTaskList(bool p0) { throw new System.NotImplementedException(); }
		public kairo.unity.system.payment.BillingItem[][] GetItemGroup() { throw new System.NotImplementedException(); }
		public java.util.Vector GetItemList(bool p0) { throw new System.NotImplementedException(); }
		public java.util.Vector GetItemListAll() { throw new System.NotImplementedException(); }
		public kairo.unity.system.payment.BillingItem[] GetItems() { throw new System.NotImplementedException(); }
		public java.util.Vector GetPurchaseLog() { throw new System.NotImplementedException(); }
		public void Init<T>(string[][] table, string ticketProductId, object p2) { throw new System.NotImplementedException(); }
		public static kairo.unity.system.payment.BillingManager instance_;
		public void Load(java.io.ByteArrayInputStream p0) { throw new System.NotImplementedException(); }
		public virtual void Load(byte[] data) { throw new System.NotImplementedException(); }
		public virtual void Provisioning(kairo.unity.system.payment.ApplyTask task) { throw new System.NotImplementedException(); }
		public void Purchase(kairo.unity.system.payment.BillingItem p0) { throw new System.NotImplementedException(); }
		public static int PURCHASE_LOG_STATE_0;
		public static int PURCHASE_LOG_STATE_1;
		public global::system.billing.util.Inventory QueryInventory(bool p0, System.Collections.Generic.List<string> p1, bool p2) { throw new System.NotImplementedException(); }
		public void RemoveApplyTask(kairo.unity.system.payment.BillingItem p0, int p1) { throw new System.NotImplementedException(); }
		public void Save(java.io.ByteArrayOutputStream p0) { throw new System.NotImplementedException(); }
		public void UpdateApplyTask(bool p0) { throw new System.NotImplementedException(); }
		public virtual void UpdateBillingItems(bool detail) { throw new System.NotImplementedException(); }
		public virtual byte[] Write() { throw new System.NotImplementedException(); }
	}
}
