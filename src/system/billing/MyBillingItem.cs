using java.io;
using java.util;
using kairo.unity.system.payment;
using kairo.unity.util;

namespace system.billing
{
	// A store product of this game: the base item plus its bought lots (infoList_: lives left and
	// purchase time). Section 2 of the save keeps each lot's used lives, section 3 its purchase time.
	public class MyBillingItem : BillingItem {
		public Vector<ConsumeInfo> infoList_ = new Vector<ConsumeInfo>();

		public MyBillingItem() { }

		// the table id (kept by the base item)
		public new short id_ {
			get { return (short)base.id_; }
			set { base.id_ = value; }
		}

		public new system.billing.util.Purchase GetPurchase() { return base.GetPurchase(); }

		public new void Deserialize(ByteArrayInputStream p0) { base.Deserialize(p0); }

		public void Serialize2(ByteArrayOutputStream p0) {
			StreamUtil.WriteInt(p0, infoList_.Size());
			for (int i = 0; i < infoList_.Size(); i++) {
				ConsumeInfo c = infoList_.ElementAt(i);
				StreamUtil.WriteInt(p0, GetProvisionValue() - c.GetConsumeLife());
			}
		}

		// the lots with their used lives (purchase times follow in section 3)
		public void deserialize2(ByteArrayInputStream p0) {
			int n = StreamUtil.ReadInt(p0);
			infoList_ = new Vector<ConsumeInfo>();
			for (int i = 0; i < n; i++) infoList_.AddElement(new ConsumeInfo(this, StreamUtil.ReadInt(p0), 0L));
		}

		public void Serialize3(ByteArrayOutputStream p0) {
			StreamUtil.WriteInt(p0, infoList_.Size());
			for (int i = 0; i < infoList_.Size(); i++) StreamUtil.WriteLong(p0, infoList_.ElementAt(i).GetPurchaseTime());
		}

		public void deserialize3(ByteArrayInputStream p0) {
			int n = StreamUtil.ReadInt(p0);
			Vector<ConsumeInfo> list = new Vector<ConsumeInfo>();
			for (int i = 0; i < n; i++) {
				long time = StreamUtil.ReadLong(p0);
				int used = i < infoList_.Size() ? GetProvisionValue() - infoList_.ElementAt(i).GetConsumeLife() : 0;
				list.AddElement(new ConsumeInfo(this, used, time));
			}
			infoList_ = list;
		}
	}
}
