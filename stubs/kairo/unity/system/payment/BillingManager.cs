// Replacement for the framework's kairo.unity.system.payment.BillingManager: the product table, pending apply tasks and
// purchase log, over a store stand-in that owns no purchases (it answers unpaid; only a test's own call to
// StorePutPurchase puts one in it) and ends every purchase request as cancelled.
namespace kairo.unity.system.payment
{
	public class BillingManager {
		// set by MyBilling; the store stand-in checks no signature, so nothing reads it
		public static kairo.unity.util.SecureString BASE64_PUBLIC_KEY;
		public static kairo.unity.system.payment.BillingManager instance_;
		public static int PURCHASE_LOG_STATE_0 = 0;
		public static int PURCHASE_LOG_STATE_1 = 1;

		// The store stand-in's owned purchases, by product id.
		private static System.Collections.Generic.Dictionary<string, global::system.billing.util.Purchase> store_ = new System.Collections.Generic.Dictionary<string, global::system.billing.util.Purchase>();

		private BillingItem[] items_ = new BillingItem[0];
		private java.util.Vector itemList_ = new java.util.Vector();
		private java.util.Vector applyList_ = new java.util.Vector();
		private java.util.Vector purchaseLog_ = new java.util.Vector();
		private System.Collections.Generic.List<string> consumed_ = new System.Collections.Generic.List<string>();
		private bool updating_;
		// 0 none, 1 bought, 2 cancelled: the outcome of the last Purchase request.
		public int lastResult_;

		// Test hook: the store stand-in will report this purchase as owned.
		public static void StorePutPurchase(global::system.billing.util.Purchase p) {
			lock (store_) {
				store_[p.GetSku()] = p;
			}
		}

		// Rows: ID, PriceID, ProductID, Title, Desc, Price, Jpy. Items are indexed by ID.
		public void Init<T>(string[][] table, string ticketProductId, object p2) where T : BillingItem, new() {
			int max = -1;
			System.Collections.Generic.List<BillingItem> list = new System.Collections.Generic.List<BillingItem>();
			foreach (string[] row in table) {
				T item = new T();
				item.SetRow(row, ticketProductId);
				list.Add(item);
				max = System.Math.Max(max, item.id_);
			}
			items_ = new BillingItem[max + 1];
			itemList_ = new java.util.Vector();
			foreach (BillingItem item in list) {
				items_[item.id_] = item;
				itemList_.AddElement(item);
			}
			applyList_ = new java.util.Vector();
			purchaseLog_ = new java.util.Vector();
		}

		public kairo.unity.system.payment.BillingItem[] GetItems() { return items_; }
		public java.util.Vector GetItemListAll() { return itemList_; }
		public java.util.Vector GetPurchaseLog() { return purchaseLog_; }

		// p0 true: the consumable items; false: the others.
		public java.util.Vector GetItemList(bool p0) {
			java.util.Vector v = new java.util.Vector();
			for (int i = 0; i < itemList_.Size(); i++) {
				BillingItem item = (BillingItem)itemList_.ElementAt(i);
				if (item.Check(1) == p0) {
					v.AddElement(item);
				}
			}
			return v;
		}

		// Items sharing a product id form one group; the first one is asked for details.
		public kairo.unity.system.payment.BillingItem[][] GetItemGroup() {
			System.Collections.Generic.List<System.Collections.Generic.List<BillingItem>> groups = new System.Collections.Generic.List<System.Collections.Generic.List<BillingItem>>();
			for (int i = 0; i < itemList_.Size(); i++) {
				BillingItem item = (BillingItem)itemList_.ElementAt(i);
				System.Collections.Generic.List<BillingItem> g = groups.Find(x => x[0].GetProductId() == item.GetProductId());
				if (g == null) {
					groups.Add(g = new System.Collections.Generic.List<BillingItem>());
				}
				g.Add(item);
			}
			return groups.ConvertAll(g => g.ToArray()).ToArray();
		}

		// Asks the store stand-in: the owned purchases among p1 and, when p0, their details (price from the table).
		public global::system.billing.util.Inventory QueryInventory(bool p0, System.Collections.Generic.List<string> p1, bool p2) {
			global::system.billing.util.Inventory inv = new global::system.billing.util.Inventory();
			foreach (string sku in p1) {
				lock (store_) {
					if (store_.TryGetValue(sku, out global::system.billing.util.Purchase pu)) {
						inv.AddPurchase(pu);
					}
				}
				if (!p0) {
					continue;
				}
				for (int i = 0; i < itemList_.Size(); i++) {
					BillingItem item = (BillingItem)itemList_.ElementAt(i);
					if (item.GetProductId() == sku) {
						inv.AddSkuDetails(new global::system.billing.util.SkuDetails("{\"productId\":\"" + sku + "\",\"type\":\"inapp\",\"price\":\"" + item.price_ + "\"}"));
						break;
					}
				}
			}
			return inv;
		}

		// A purchase request. The store stand-in sells nothing: unless it already holds the product
		// (test hook) the request ends cancelled; otherwise the inventory is read again through
		// UpdateBillingItems, whose checks decide.
		public void Purchase(kairo.unity.system.payment.BillingItem p0) {
			bool owned;
			lock (store_) {
				owned = store_.ContainsKey(p0.GetProductId());
			}
			lastResult_ = owned ? 1 : 2;
			if (owned) {
				UpdateBillingItems(false);
			}
		}

		internal ApplyTask MakeTask(BillingItem item, int type) { return new ApplyTask(item, type); }

		// p1: run the pending tasks at once.
		public void AddApplyTask(kairo.unity.system.payment.ApplyTask p0, bool p1) {
			applyList_.AddElement(p0);
			if (p1) {
				UpdateApplyTask(false);
			}
		}

		// p0 true: only tasks that wait for a notice form; false: all.
		public java.util.Vector GetApplyTaskList(bool p0) {
			java.util.Vector v = new java.util.Vector();
			for (int i = 0; i < applyList_.Size(); i++) {
				ApplyTask t = (ApplyTask)applyList_.ElementAt(i);
				if (!p0 || t.notice_) {
					v.AddElement(t);
				}
			}
			return v;
		}

		// Drops the item's pending tasks of kind p1 (0 provision, 1 cancel).
		public void RemoveApplyTask(kairo.unity.system.payment.BillingItem p0, int p1) {
			for (int i = applyList_.Size() - 1; i >= 0; i--) {
				ApplyTask t = (ApplyTask)applyList_.ElementAt(i);
				if (t.item_ == p0 && t.type_ == p1) {
					applyList_.RemoveElementAt(i);
				}
			}
		}

		// Runs the pending tasks; a consumable's task waits while CheckPlayingGame says so. p0: save after a change.
		public void UpdateApplyTask(bool p0) {
			bool done = false;
			java.util.Vector list = GetApplyTaskList(false);
			for (int i = 0; i < list.Size(); i++) {
				ApplyTask t = (ApplyTask)list.ElementAt(i);
				if (t.item_ != null && t.item_.Check(1) && CheckPlayingGame()) {
					continue;
				}
				updating_ = true;
				try {
					if (ExecuteApplyTask(t)) {
						for (int k = applyList_.Size() - 1; k >= 0; k--) {
							if (applyList_.ElementAt(k) == t) {
								applyList_.RemoveElementAt(k);
							}
						}
						done = true;
					}
				} finally {
					updating_ = false;
				}
			}
			if (done && p0) {
				KairoBase.GetInstance().Save();
			}
		}

		// MyBilling applies the tasks
		public virtual bool ExecuteApplyTask(kairo.unity.system.payment.ApplyTask task) { return false; }

		// Marks the item provided; a consumable is used up at the store and goes back to state 0.
		public virtual void Provisioning(kairo.unity.system.payment.ApplyTask task) {
			BillingItem item = task.item_;
			if (item == null) {
				return;
			}
			item.provision_ = true;
			if (item.Check(1)) {
				global::system.billing.util.Purchase pu = item.GetPurchase();
				if (pu != null && pu.GetOrderId() != null && !consumed_.Contains(pu.GetOrderId())) {
					consumed_.Add(pu.GetOrderId());
				}
				lock (store_) {
					store_.Remove(item.GetProductId());
				}
				item.provision_ = false;
				item.ChangeState(0);
			}
		}

		public virtual void Cancel(kairo.unity.system.payment.ApplyTask task) {
			if (task.item_ != null) {
				task.item_.provision_ = false;
			}
		}

		// True while a task is running, so a consumable is not used twice at once.
		public virtual bool CheckPlayingGame() { return updating_; }

		// MyBilling reads the inventory and checks it
		public virtual void UpdateBillingItems(bool detail) { }

		// The base part of the save: the consumed order ids.
		public void Save(java.io.ByteArrayOutputStream p0) {
			kairo.unity.util.StreamUtil.WriteInt(p0, consumed_.Count);
			foreach (string s in consumed_) {
				kairo.unity.util.StreamUtil.WriteString(p0, s);
			}
		}

		public void Load(java.io.ByteArrayInputStream p0) {
			consumed_.Clear();
			if (p0.Available() <= 0) {
				return;
			}
			int n = kairo.unity.util.StreamUtil.ReadInt(p0);
			for (int i = 0; i < n; i++) {
				consumed_.Add(kairo.unity.util.StreamUtil.ReadString(p0));
			}
		}

		// MyBilling writes its save (with the base part through Save)
		public virtual byte[] Write() { return new byte[0]; }

		// MyBilling reads its save
		public virtual void Load(byte[] data) { }
	}
}
