// Replacement for the framework's kairo.unity.system.payment.ApplyTask: a pending provision (type 0) or cancel (type 1)
// of an item, or a gift (no item) that carries a talk text.
namespace kairo.unity.system.payment
{
	public class ApplyTask {
		public kairo.unity.system.payment.BillingItem item_;
		public bool notice_;
		public kairo.unity.util.SecureString provisionType_;
		public kairo.unity.util.SecureInt provisionValueI_;
		public string talkText_;
		public int type_;
		private int itemId_ = -1;

		public ApplyTask() { }

		internal ApplyTask(BillingItem item, int type) {
			item_ = item;
			itemId_ = item.id_;
			type_ = type;
			provisionType_ = (kairo.unity.util.SecureString)item.GetProvisionType();
			provisionValueI_ = (kairo.unity.util.SecureInt)item.GetProvisionValue();
		}

		// A saved task whose item is no longer in the table is dropped on load.
		public bool Enable() { return itemId_ < 0 || item_ != null; }
		public bool IsGift() { return itemId_ < 0; }
		public bool IsItem() { return item_ != null; }

		public void Serialize(java.io.ByteArrayOutputStream p0) {
			kairo.unity.util.StreamUtil.WriteInt(p0, type_);
			kairo.unity.util.StreamUtil.WriteInt(p0, itemId_);
			kairo.unity.util.StreamUtil.WriteBoolean(p0, notice_);
			kairo.unity.util.StreamUtil.WriteString(p0, kairo.unity.util.SecureString.ToString(provisionType_));
			kairo.unity.util.StreamUtil.WriteInt(p0, provisionValueI_ == null ? 0 : provisionValueI_.Get());
			kairo.unity.util.StreamUtil.WriteString(p0, talkText_);
		}

		public void Deserialize(java.io.ByteArrayInputStream p0) {
			type_ = kairo.unity.util.StreamUtil.ReadInt(p0);
			itemId_ = kairo.unity.util.StreamUtil.ReadInt(p0);
			notice_ = kairo.unity.util.StreamUtil.ReadBoolean(p0);
			provisionType_ = (kairo.unity.util.SecureString)kairo.unity.util.StreamUtil.ReadString(p0);
			provisionValueI_ = (kairo.unity.util.SecureInt)kairo.unity.util.StreamUtil.ReadInt(p0);
			talkText_ = kairo.unity.util.StreamUtil.ReadString(p0);
			item_ = null;
			BillingItem[] items = BillingManager.instance_ == null ? null : BillingManager.instance_.GetItems();
			if (items != null && itemId_ >= 0 && itemId_ < items.Length) {
				item_ = items[itemId_];
			}
		}
	}
}
