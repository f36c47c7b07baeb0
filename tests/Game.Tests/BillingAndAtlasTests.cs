/*
 * Three tests on saved and billed data. The first saves a receipt built from a store product's
 * JSON and loads it back, and the second saves atlas hints and loads them back. The third buys a
 * ticket through MyBilling, first with nothing in the store and then with a purchase the test puts
 * there, and expects every item to end in state 0 with no coins or apply tasks left.
 */
using ext.billing.ui;
using ext.util;
using java.io;
using kairo.unity.system.payment;
using kairo.unity.ui;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>
/// xUnit never runs tests of the same collection in parallel, so these tests take turns on the
/// shared record store.
/// </summary>
[Collection("RecordStore")]
public class BillingAndAtlasTests
{
	[Fact]
	public void ReceiptSavedLoadsBackEqual()
	{
		Product p = new Product();
		p.definition = new ProductDefinition();
		p.definition.storeSpecificId = "ticket_6_case0";
		p.definition.type = ProductType.Consumable;
		// The order id, product id and purchase time come from this JSON; purchaseTime is a string
		// here but must load back as the long 1700000000123.
		p.receipt = "{\"orderId\":\"TEST-ORDER-7\",\"productId\":\"ticket_6_case0\",\"purchaseTime\":\"1700000000123\",\"token\":\"tok\"}";
		Receipt r = new Receipt(p);
		r.fundSettlement_ = true;

		ByteArrayOutputStream os = new ByteArrayOutputStream();
		r.Save(os);
		Receipt back = Receipt.Load(new ByteArrayInputStream(os.ToByteArray()));

		Assert.True(back.Equals(r));
		Assert.Equal("TEST-ORDER-7", back.GetOrderId());
		Assert.Equal("ticket_6_case0", back.GetProductID());
		Assert.True(back.IsTicketProduct());
		Assert.True(back.fundSettlement_);
		Assert.Equal(1700000000123L, (long)back.purchaseTime_);
		Assert.Equal(ProductType.Consumable, back.GetProductType());
	}

	[Fact]
	public void AtlasHintsSavedLoadBack()
	{
		ImageAtlasManager iam = ImageAtlasManager.GetInstance();
		iam.CreateImageAtlas(3, 2, 2, Image.Format.IR5G5B5A8);
		// The hint holds two height points, then one image whose y and h the asserts read as 6 and
		// 8.
		iam.GetAtlas(3).SetHint("2\n10,20\n30,40\n1\nshop_bg,4,6,16,8");
		// The saved data carries this image list (atlas 3, 64), and Load refuses a list that
		// differs, such as (3, 32).
		ImageAtlasUtil.loadList_ = new System.Collections.Generic.List<int[]> { new int[] { 3, 64 } };
		byte[] data = ImageAtlasUtil.Save();

		Assert.True(ImageAtlasUtil.Load(data, new int[][] { new int[] { 3, 64 } }));
		ImageAtlasUtil.Hint h = ImageAtlasUtil.hints_.Find(x => x.atlasIndex_ == 3);
		Assert.Equal(new int[] { 30, 40 }, h.heightPointList_[1]);
		Assert.Equal("shop_bg", h.imgInfoList_[0].name_);
		Assert.Equal(6, h.imgInfoList_[0].y_);
		Assert.Equal(8, h.imgInfoList_[0].h_);
		// a different image list is refused
		Assert.False(ImageAtlasUtil.Load(data, new int[][] { new int[] { 3, 32 } }));
	}

	[Fact]
	public void StoreAnswersUnpaidThroughMyBilling()
	{
		system.billing.MyBilling b = system.billing.MyBilling.GetInstance();
		b.Init();
		b.UpdateBillingItems(true);
		BillingItem ticket = (BillingItem)b.GetItemListAll().ElementAt(1);
		b.Purchase(ticket);
		Assert.Equal(2, b.lastResult_);
		// a purchase a test puts in the store still meets MyBilling's order-id check
		BillingManager.StorePutPurchase(new system.billing.util.Purchase("inapp", "{\"orderId\":\"TEST-ORDER-9\",\"productId\":\"" + ticket.GetProductId() + "\",\"purchaseTime\":1}", ""));
		b.Purchase(ticket);
		// After the second purchase and this apply pass, nothing may stay pending.
		b.UpdateApplyTask(false);
		for (int i = 0; i < b.GetItemListAll().Size(); i++) {
			Assert.Equal(0, ((BillingItem)b.GetItemListAll().ElementAt(i)).GetState());
		}
		Assert.Equal(0, b.GetPurchaseCoin());
		Assert.Equal(0, b.GetApplyTaskList(false).Size());
	}
}
