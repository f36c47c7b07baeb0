/*
 * Runs in-app billing for the app: it builds the product table by language, saves billing state to
 * a byte array and loads it back, applies and cancels purchase tasks, and tracks ticket balances
 * per purchase. Each purchased ticket becomes a ConsumeInfo entry, kept both on its MyBillingItem
 * and in one shared list sorted oldest first, so SubPurchaseCoin draws down older purchases before
 * newer ones and queues a record of each draw. Those queued batches live in useMoneySendList_;
 * Write saves them, Load reads them back, and the send methods drop each batch the server accepts.
 * GetInstance creates the single instance, and Init or Load must run before Write so the send list
 * exists. A static receipt list drives the fund settlement helpers.
 */
using System;
using system.billing;
using system.billing.util;
using system.form;
using kairo.common;
using kairo.common.cfg;
using kairo.unity;
using kairo.unity.form;
using kairo.unity.io;
using kairo.unity.system;
using kairo.unity.system.payment;
using kairo.unity.ui;
using kairo.unity.util;
using main;
using java.lang;
using java.util;
using java.io;
using ext.billing.ui;
using System.Collections.Generic;
namespace system.billing{

    /// <summary>
    /// The singleton billing manager. It adds the layout of saved data, ticket tracking and server
    /// reporting of used tickets to the shared BillingManager behaviour.
    /// </summary>
    public class MyBilling : BillingManager {
        /// <summary>
        /// The constructor sets these three static fields, so they hold values only after
        /// GetInstance has run once.
        /// </summary>
        internal static IApplication app_;
        internal static FormManagerBase fm_;
        internal static AppData apdat_;
		/// <summary>
		/// Static receipt list read by the fund settlement methods; a receipt counts as pending
		/// while fundSettlement_ is false and it is a ticket product.
		/// </summary>
		private static List<Receipt> receipts_ = new List<Receipt>();
        /// <summary>
        /// While this is Run, ExistFundSettlement reports no pending settlement whatever the
        /// receipts hold.
        /// </summary>
        public static MyBilling.RestoreFlowState restoreFlowState_ = MyBilling.RestoreFlowState.None;
        /// <summary>
        /// Every ticket ConsumeInfo across all items, gathered from each item's infoList_ on Load
        /// and extended by Provisioning; after Load it is sorted by purchase time, oldest first.
        /// </summary>
        public Vector<ConsumeInfo> consumeInfoList_;
        
        public const int ITEM_AD_OFF = 0;
        public const string TICKET_PRODUCT = "ticket";
        /// <summary>
        /// SHOP_OWNER is the constant 73, so the condition is false and TicketRate receives 999;
        /// ExecuteApplyTask refuses ticket grants that would push the balance past this value, and
        /// -1 turns that check off.
        /// </summary>
        public readonly static int TICKET_MAX = AppData.TicketRate(SHOP_OWNER == 0 ? 99 : 999);
        
        public const int SHOP_OWNER = 73;
        

        /// <summary>
        /// Queue of used-ticket reports waiting to be sent, one inner list per SubPurchaseCoin call
        /// that consumed anything.
        /// </summary>
        protected List<List<PaymentDataRecord>> useMoneySendList_;
        /// <summary>
        /// Set while one server send is in progress; the send loops stop when they find it already
        /// set, which stops a nested call from sending the same batch.
        /// </summary>
        protected bool useMoneySendFlag_;

        /// <summary>
        /// Private so that instances come only from GetInstance.
        /// </summary>
        private MyBilling() {
            app_ = IApplication.GetCurrentApp();
            fm_ = app_.GetFormManager();
            apdat_ = AppData.GetInstance();

            // Picks the public key by language: the Japanese value is set first and then replaced
            // when the language is not Japanese.
            BillingManager.BASE64_PUBLIC_KEY = new SecureString("YOUR_BASE64_PUBLIC_KEY_JA");

            if(!Language.Japanese()) {
                BillingManager.BASE64_PUBLIC_KEY = new SecureString("YOUR_BASE64_PUBLIC_KEY_EN");
            }

            //消費期限管理リスト
            consumeInfoList_ = new Vector<ConsumeInfo>();
        }

        /// <summary>
        /// Returns the product rows for the current language; each row has the seven columns named
        /// in the header comment, and the Japanese and other tables use different product IDs for
        /// the same ID column values.
        /// </summary>
        private string[][] GetBillingTable() {
            bool ja = Language.Japanese();
            if(ja) {
                return new string[][] {
                        //ID, PriceID, ProductID, Title, Desc, Price, Jpy 
                        new string[] {"00", "0010", "ad_off_case0", ja?"広告OFF":"Remove ads", "", "0", ""},
                        new string[] {"10", "1100", "ticket_1_case0", ja?"ﾁｹｯﾄ|枚|枚":"Ticket||Ticket", "", "0", ""},
                        new string[] {"20", "1100", "ticket_6_case0", ja?"ﾁｹｯﾄ|枚|枚ｾｯﾄ":"Tickets||Tickets", "", "0", ""},
                        new string[] {"30", "1100", "ticket_12_case0", ja?"ﾁｹｯﾄ|枚|枚ｾｯﾄ":"Tickets||Tickets", "", "0", ""},
                        new string[] {"40", "1100", "ticket_30_case0", ja?"ﾁｹｯﾄ|枚|枚ｾｯﾄ":"Tickets||Tickets", "", "0", ""},
                        new string[] {"50", "1100", "ticket_60_case0", ja?"ﾁｹｯﾄ|枚|枚ｾｯﾄ":"Tickets||Tickets", "", "0", ""},
                        new string[] {"60", "1100", "ticket_85_case0", ja?"ﾁｹｯﾄ|枚|枚ｾｯﾄ":"Tickets||Tickets", "", "0", ""}
                };
            }
            // Reached only when the language is not Japanese, so the ja checks inside these rows
            // always choose the English text.
            return new string[][] {
                    //ID, PriceID, ProductID, Title, Desc, Price, Jpy 
                    new string[] {"00", "0010", "ad_off_case1", ja?"広告OFF":"Remove ads", "", "0", ""},
                    new string[] {"10", "1100", "ticket_10_case0en", ja?"ﾁｹｯﾄ|枚|枚":"Tickets||Tickets", "", "0", ""},
                    new string[] {"20", "1100", "ticket_60_case0en", ja?"ﾁｹｯﾄ|枚|枚ｾｯﾄ":"Tickets||Tickets", "", "0", ""},
                    new string[] {"30", "1100", "ticket_120_case0en", ja?"ﾁｹｯﾄ|枚|枚ｾｯﾄ":"Tickets||Tickets", "", "0", ""},
                    new string[] {"40", "1100", "ticket_300_case0en", ja?"ﾁｹｯﾄ|枚|枚ｾｯﾄ":"Tickets||Tickets", "", "0", ""},
                    new string[] {"50", "1100", "ticket_600_case0en", ja?"ﾁｹｯﾄ|枚|枚ｾｯﾄ":"Tickets||Tickets", "", "0", ""},
                    new string[] {"60", "1100", "ticket_850_case0en", ja?"ﾁｹｯﾄ|枚|枚ｾｯﾄ":"Tickets||Tickets", "", "0", ""}
            };
        }

        /*
	 * インスタンスを取得する。
	 *
	 * @return インスタンス
	 */
        public static MyBilling GetInstance() {
            // Lazy creation with no locking; instance_ is held by the base class, hence the cast
            // on return.
            if (instance_ == null) {
                instance_ = new MyBilling();
            }
            return (MyBilling)instance_;
        }

        /// <summary>
        /// Loads the product table into the base class as MyBillingItem entries, with
        /// TICKET_PRODUCT as the ticket provision type, and starts an empty send queue.
        /// </summary>
        public void Init() {
            // アイテムテーブルロード
            Init<MyBillingItem>(GetBillingTable(), TICKET_PRODUCT, null);
            // Write reads this list with no null check, so Init or Load has to run before any
            // save.
            useMoneySendList_ = new List<List<PaymentDataRecord>>();
            useMoneySendList_.Clear();
        }

        /*
         * 中身を読み出す。
         *
         * <p>データがなかった場合、初期状態となる。
         *
         * @param data 読み出しデータ
         */
        public override void Load(byte[] data) {
            // Indexed by item id; the saved records use these ids to find their item.
            BillingItem[] item = GetItems();
            Vector purchaseLog = GetPurchaseLog();
            // Marks which item ids were present in the saved data, so the finally block can set up
            // items that the data did not include.
            bool[] loadedProductId = new bool[item.Length];

            ByteArrayInputStream stream = null;
            try {
                stream = new ByteArrayInputStream(data);

                //ビリングアイテム
                int length = StreamUtil.ReadShort(stream);
                // Section 1: a short count, then each record as a short item id followed by that
                // item's own serialized data.
                for (int i = 0; i < length; i++) {
                    int itemId = StreamUtil.ReadShort(stream);
                    MyBillingItem product = (MyBillingItem)item[itemId];
                    // If this id has no item, the record is still read into a new object so the
                    // stream stays aligned for the next record, but that data is not kept.
                    if (product == null) {
                        product = new MyBillingItem();
                    }
                    product.Deserialize(stream);

                    loadedProductId[itemId] = true;
                }

                //適用タスク
                length = StreamUtil.ReadShort(stream);
                // Section 2: the saved apply tasks; only those whose Enable() returns true are
                // added back, so stale tasks are dropped here.
                for (int i = 0; i < length; i++) {
                    ApplyTask task = new ApplyTask();
                    task.Deserialize(stream);

                    //古い適用タスクを除外する
                    if (task.Enable()) {
                        AddApplyTask(task, false);
                    }
                }

                //購入記録
                purchaseLog = new Vector();
                length = StreamUtil.ReadShort(stream);
                for (int i = 0; i < length; i++) {
                    PurchaseRecord r = new PurchaseRecord();
                    r.Deserialize(stream);
                    purchaseLog.AddElement(r);
                }
                // Sections 2 and 3 of the item data are read only when bytes remain, so data that
                // ends after the purchase log still loads and leaves those item fields unchanged.
                if (stream.Available() > 0) {
                    //ビリングアイテム 2
                    length = StreamUtil.ReadShort(stream);
                    for (int i = 0; i < length; i++) {
                        int itemId = StreamUtil.ReadShort(stream);
                        ((MyBillingItem)item[itemId]).deserialize2(stream);
                    }
                    if (stream.Available() > 0) {
                        //ビリングアイテム 3
                        length = StreamUtil.ReadShort(stream);
                        for (int i = 0; i < length; i++) {
                            int itemId = StreamUtil.ReadShort(stream);
                            ((MyBillingItem)item[itemId]).deserialize3(stream);
                        }
                    }
                }

                //使用金額送信リスト
                useMoneySendList_ = new List<List<PaymentDataRecord>>();
                useMoneySendList_.Clear();
                // The send queue is also optional: with no bytes left it stays empty. Each batch
                // is a short count followed by that many PaymentDataRecord entries.
                if (stream.Available() > 0) {
                    length = StreamUtil.ReadShort(stream);
                    for (int i = 0; i < length; i++) {
                        List<PaymentDataRecord> payList = new List<PaymentDataRecord>();
                        int dataLength = StreamUtil.ReadShort(stream);
                        for (int ii = 0; ii < dataLength; ii++) {
                            PaymentDataRecord payData = new PaymentDataRecord();
                            payData.Deserialize(stream);
                            payList.Add(payData);
                        }
                        useMoneySendList_.Add(payList);
                    }
                }

                // The base class reads its own data last, matching the order in which Write calls
                // base.Save.
                base.Load(stream);

                //消費期限情報リスト
                Vector itemListAll = GetItemList(true);
                consumeInfoList_ = new Vector<ConsumeInfo>();
                for (int i = 0; i < itemListAll.Size(); i++) {
                    MyBillingItem product = (MyBillingItem)itemListAll.ElementAt(i);
                    Vector<ConsumeInfo> polList = product.infoList_;
                    for (int ii = 0; ii < polList.Size(); ii++) {
                        consumeInfoList_.AddElement(polList.ElementAt(ii));
                    }
                }
                SortConsumeInfoList();
            } finally {
                // Runs even when reading throws, so the stream is closed and the items not yet
                // loaded are still set up.
                if (stream != null) {
                    stream.Close();
                }
                stream = null;

                //新しく追加されたアイテム
                Vector billingItemAll = GetItemListAll();
                // Items missing from the saved data get ChangeState with their current state,
                // which runs the state setup for items with no saved data.
                for (int i = 0; i < billingItemAll.Size(); i++) {
                    BillingItem product = (BillingItem)billingItemAll.ElementAt(i);
                    if (!loadedProductId[product.id_]) {
                        product.ChangeState(product.GetState());
                    }
                }
            }
        }

        /*
	 * 現在の中身をバイナリ化する。
	 * 
	 * @return 内容をバイナリ化したもの。
	 */
        public override byte[] Write() {

            // Sections are written in the same order Load reads them; changing one side without
            // the other breaks existing saved data.
            Vector itemListAll = GetItemListAll();
            Vector purchaseLog = GetPurchaseLog();

            ByteArrayOutputStream stream = null;
            try {
                stream = new ByteArrayOutputStream();

                // 現在のビリングアイテムを記録

                StreamUtil.WriteShort(stream, (short)itemListAll.Size());
                for (int i = 0; i < itemListAll.Size(); i++) {
                    BillingItem product = (BillingItem)itemListAll.ElementAt(i);
                    StreamUtil.WriteShort(stream, (short)product.id_);
                    product.Serialize(stream);
                }

                // 適用タスクを記録

                Vector applyList = GetApplyTaskList(false);
                StreamUtil.WriteShort(stream, (short)applyList.Size());
                for (int i = 0; i < applyList.Size(); i++) {
                    ApplyTask item = (ApplyTask)applyList.ElementAt(i);
                    item.Serialize(stream);
                }

                // 購入記録を記録

                StreamUtil.WriteShort(stream, (short)purchaseLog.Size());
                for (int i = 0; i < purchaseLog.Size(); i++) {
                    PurchaseRecord r = (PurchaseRecord)purchaseLog.ElementAt(i);
                    r.Serialize(stream);
                }

                //ビリングアイテム 2

                StreamUtil.WriteShort(stream, (short)itemListAll.Size());
                for (int i = 0; i < itemListAll.Size(); i++) {
                    MyBillingItem product = (MyBillingItem)itemListAll.ElementAt(i);
                    StreamUtil.WriteShort(stream, (short)product.id_);
                    product.Serialize2(stream);
                }

                //ビリングアイテム 3

                StreamUtil.WriteShort(stream, (short)itemListAll.Size());
                for (int i = 0; i < itemListAll.Size(); i++) {
                    MyBillingItem product = (MyBillingItem)itemListAll.ElementAt(i);
                    StreamUtil.WriteShort(stream, (short)product.id_);
                    product.Serialize3(stream);
                }

                //使用金額送信リスト

                StreamUtil.WriteShort(stream, (short)useMoneySendList_.Count);
                for (int i = 0; i < useMoneySendList_.Count; i++) {
                    List<PaymentDataRecord> payList = useMoneySendList_[i];
                    StreamUtil.WriteShort(stream, (short)payList.Count);
                    for (int ii = 0; ii < payList.Count; ii++) {
                        payList[ii].Serialize(stream);
                    }
                }

                // Base data goes last, after all of this class's sections.
                base.Save(stream);
                return stream.ToByteArray();
            } finally {
                if (stream != null) {
                    stream.Close();
                }
                stream = null;
            }
        }

        /*
	 * 適用タスクの実行。
	 *
	 * <p>基底クラスから呼ばれる。
	 *
	 * @param task 適用タスク
	 * @return 適用できたらtrue
	 */
        public override bool ExecuteApplyTask(ApplyTask task) {
            //ギフト(プレゼント)の受け渡し時の処理
            if (task.IsGift() && task.talkText_ != null) {
                Provisioning(task);
                return true;
            }

            // Type 0 grants an item and type 1 cancels one; any other type does nothing and still
            // returns true.
            if (task.type_ == 0) {
                // Refuses a ticket grant that would go over TICKET_MAX; for example, with 990 held
                // and a grant of 20, the total 1010 is over 999 (when TicketRate leaves 999
                // unchanged), so false is returned and nothing is granted.
                if (task.IsItem() && task.provisionType_.Equals(TICKET_PRODUCT) && TICKET_MAX != -1 && apdat_.secureTicket_.Get() + task.provisionValueI_.Get() > TICKET_MAX) {
                    return false;
                }
                // With notice set, provisioning is left to BillingForm mode 4 instead of being
                // done here.
                if (task.notice_) {
                    fm_.Push(new BillingForm(4, task));
                } else {
                    Provisioning(task);
                }
            } else if (task.type_ == 1) {
                Cancel(task);
            }
            return true;
        }

        /// <summary>
        /// Returns false when the server query for the payment amount succeeds. Any failure,
        /// including a result of -1, shows an error dialog and rethrows, so a caller gets an
        /// exception rather than a true result.
        /// </summary>
        public bool CheckMaintenance() {
            bool maintenance = true;
            //通信内容確認
            try {
                KairoBase KB = KairoBase.GetInstance();
                int res = KB.GetPaymentMoney();
                if (res == -1) {
                    throw new Exception();
                }
                maintenance = false;
            }
            catch (Exception e) {
                string str = "通信に失敗しました";
                // An HTTP error code, when one is set, replaces the generic message with the HTTP
                // error text.
                if (Http.GetErrorCode() != 0) {
                    str = Http.GetErrorText();
                }
                Dialog dialog = new Dialog(2, "ｴﾗｰ");
                dialog.SetText(str);
                dialog.Show();
                throw e;
            }
            return maintenance;
        }

        /*
	 * 適用タスクを実際に実行する。
	 *
	 * @param task 適用タスク
	 */
        public override void Provisioning(ApplyTask task) {
            // Both the provision type and the value are read from secure wrappers before use.
            string type = SecureString.ToString(task.provisionType_);
            int value = task.provisionValueI_.Get();
            if (type.Equals("ad")) {
                //広告オフ
                FormBase top = fm_.GetTopForm();
                // Ad removal writes -1 to touch value 0xB0000 on the top form; Cancel writes an
                // orientation value to the same key.
                top.SetTouchValue(0xB0000, -1); /* 広告オフ */

                //永続化
                try {
                    // Save failures are ignored, so the ad state still changes in memory even when
                    // it cannot be saved.
                    apdat_.SaveSystem();
                } catch (Exception) {
                }
            }

            MyBillingItem item = (MyBillingItem)task.item_;

            //チケットの場合
            if (type.Equals(TICKET_PRODUCT)) {
                if (task.IsGift()) {
                    AppData.GetInstance().AddPlatinumMedal(value);
                }
                else if (item != null) {
                    Purchase purchase = item.GetPurchase();
                    // Falls back to the current time when the item has no purchase, so the entry
                    // can still be sorted by time.
                    long purchaseTime = JSystem.CurrentTimeMillis();//購入情報がなければ現在の時刻
                    if (purchase != null) {
                        purchaseTime = purchase.GetPurchaseTime();
                    }
                    ConsumeInfo info = new ConsumeInfo(item, 0, purchaseTime);
                    item.infoList_.AddElement(info);
                    // Appended at the end without sorting; the list is ordered by time again only
                    // on the next Load.
                    consumeInfoList_.AddElement(info);
                }
            }

            // The base provisioning runs after the type-specific steps, for every type.
            base.Provisioning(task);
        }

        /*
         * サービス提供の停止を実際に実行する。
         *
         * @param task 適用タスク
         */
        public override void Cancel(ApplyTask task) {
            string type = SecureString.ToString(task.provisionType_);

            // When ads come back on, the flag value is the screen orientation, moved on by one
            // step in landscape.
            if (type.Equals("ad")) {
                // 現在の向きを取得して、それにあった広告フラグを生成する
                int orient = app_.GetOrientation();
                if (app_.GetWidth() > app_.GetHeight()) {
                    // Width greater than height moves the orientation on by one, wrapping modulo
                    // 4; for example, 3 becomes 0 and 1 becomes 2.
                    orient = (orient + 1) % 4;
                }

                FormBase top = fm_.GetTopForm();
                top.SetTouchValue(0xB0000, orient); /* 広告オン */

                //永続化
                try {
                    apdat_.SaveSystem();
                }
                catch (Exception) {
                }
            }
            base.Cancel(task);
        }

        /**
         * プレイ中の消耗型商品の消化を禁ずる。
         */
        public override bool CheckPlayingGame() {
            // Play counts as in progress if the base check says so, or if form 0 is alive with an
            // id other than 0 or 1.
            if (base.CheckPlayingGame()) {
                return true;
            }

            FormBase gameForm = fm_.GetForm(0);
            if (gameForm != null && gameForm.IsAlive()) {
                int id = gameForm.GetId();
                if (id != 0 && id != 1) {
                    return true;
                }
            }
            return false;
        }

        /*
         * 消費期限管理リストからトータルのライフを返す
         *
         * @return ライフ数
         */
        public int GetPurchaseCoin() {
            // Adds GetConsumeLife over every entry that is not null and whose IsConsume() returns
            // true; with an empty list the result is 0.
            int value = 0;

            Vector<ConsumeInfo> list = consumeInfoList_;
            for (int i = 0; i < list.Size(); i++) {
                ConsumeInfo ci = list.ElementAt(i);
                if (ci == null || !ci.IsConsume()) {
                    continue;
                }
                value += ci.GetConsumeLife();
            }
            return value;
        }

        /*
	 * 消費期限管理リストからライフを消費させ、残りの消費数を返す
	 *
	 * @param sub 消費ライフ数
	 * @return 残りの消費数
	 */
        public int SubPurchaseCoin(int sub) {
            // Walks the shared list in its stored order, oldest purchase first after a Load, so
            // older entries are used up first.
            Vector<ConsumeInfo> list = consumeInfoList_;
            int size = list.Size();

            List<PaymentDataRecord> usePayList = new List<PaymentDataRecord>();
            PaymentDataRecord usePayData = null;

            for (int i = 0; i < size; i++) {
                ConsumeInfo ci = list.ElementAt(i);
                if (ci == null || !ci.IsConsume()) {
                    continue;
                }

                // Keeps the amount before this entry, so the difference shows how much this entry
                // took.
                int value1 = sub; // 引く前の値(sub)

                sub = ci.SubConsumeLife(sub);

                // A report is made only when this entry took something and passes Check(2). For
                // example, if 5 goes in and SubConsumeLife returns 2, a record for 3 is made with
                // this entry's product and order ids.
                if (value1 != sub && ci.Check(2)) {
                    int value2 = value1 - sub;
                    string productId = ci.GetProductId();
                    string orderId = ci.GetOrderId();
                    usePayData = new PaymentDataRecord(productId, orderId, value2, 2);
                    // Uses the clock time when it is available (anything but -1), else the device
                    // time.
                    long time = ClockTime.GetTime();
                    if (time == -1) {
                        time = JSystem.CurrentTimeMillis();
                    }
                    usePayData.SetTimeStamp(time);
                    usePayData.SetPurchaseToken("ex");
                    usePayData.SetSendFlags(true);
                    usePayList.Add(usePayData);
                }
            }

            // All records from one call form one batch in the send queue; the queue is only saved
            // by a later save.
            if (usePayList.Count > 0) {
                AddUseMoneySendList(usePayList);
            }
            return sub;
        }

        /*
         * 使用コイン数をサーバに送信する
         *
         */
        public void UpdateUseMoneySendList() {
            // Saves system data only when at least one batch was sent and removed, so the removal
            // lasts.
            if (_UpdateUseMoneySendListSub()) {
                Log.Info("[Change]UpdateUseMoneySendList", null);
                if (apdat_ != null) {
                    apdat_.SaveSystem();
                }
            }
        }

        /*
         * 使用コイン数の送信。
         */
        protected bool _UpdateUseMoneySendListSub() {
            // Returns true if at least one batch was accepted and removed; an empty queue returns
            // false at once.
            if (useMoneySendList_.Count <= 0) {
                return false;
            }
            Log.Info("--- UpdateUseMoneySendList() ---");
            Log.Info("Before(" + useMoneySendList_.Count + ")");

            bool send = false;
            // Goes from the last batch to the first, so RemoveAt(i) never moves a batch that has
            // not been visited yet.
            for (int i = useMoneySendList_.Count - 1; i >= 0; i--) {
                if (useMoneySendFlag_) {
                    break;
                }
                try {
                    useMoneySendFlag_ = true;

                    KairoService KS = KairoService.GetInstance();
                    // A batch is removed only when the server accepts it; a rejected batch stays
                    // queued for a later call.
                    bool sendOk = KS.UsePaymentMoney(useMoneySendList_[i], false);
                    if (sendOk) {
                        Log.Info("    usePaymentMoney OK");
                        useMoneySendList_.RemoveAt(i);
                        send = true;
                    } else {
                        Log.Info("    usePaymentMoney NG");
                    }
                } catch (Exception) {
                    // On an exception it stops at once, leaving this batch and the earlier ones
                    // queued.
                    Log.Info("    usePaymentMoney ERROR");
                    useMoneySendFlag_ = false;
                    return send;
                } finally {
                    // Always cleared, so the next call can send again.
                    useMoneySendFlag_ = false;
                }
            }
            Log.Info("After(" + useMoneySendList_.Count + ")");
            return send;
        }

        /*
	 * 消費期限管理されるライフをソートする
	 */
        private void SortConsumeInfoList() {
            // Bubble sort on the shared list. Both times are multiplied by -1, so the swap happens
            // when the entry at j is older than the one at j-1; for example, times 300 then 100
            // are swapped, giving oldest first.
            Vector<ConsumeInfo> list = consumeInfoList_;
            int size = list.Size();
            //以下単純な入れ替え
            ConsumeInfo info1;
            ConsumeInfo info2;
            long time1 = 0;
            long time2 = 0;
            int sort = 1;
            for (int i = 0; i < size; i++) {
                for (int j = size - 1; j > i; j--) {
                    info1 = list.ElementAt(j);
                    info2 = list.ElementAt(j - 1);
                    time1 = time2 = 0;
                    time1 = info1.GetPurchaseTime();
                    time2 = info2.GetPurchaseTime();
                    sort = -1;
                    time1 *= sort;
                    time2 *= sort;
                    if (time1 > time2) {
                        list.SetElementAt(info1, j - 1);
                        list.SetElementAt(info2, j);
                    }
                }
            }
        }

        /*
         * ファンド清算対象のレシートの候補リスト
         */
        public static List<Receipt> GetFundSettlementItems() {
            // Builds a new list of ticket receipts not yet settled; the static list itself is not
            // changed.
            List<Receipt> list = new List<Receipt>();
            for (int i = 0; i < receipts_.Count; i++) {
                Receipt r = receipts_[i];
                if (r.fundSettlement_ || !r.IsTicketProduct()) {
                    continue;
                }
                list.Add(r);
            }
            return list;
        }

        /*
         * ファンド清算を実行する
         */
        public void RunFundSettlement(BillingItem item, Purchase purchase) {
            // Only ticket items are settled; other items return with nothing done.
            if (!item.GetProvisionType().Equals(TICKET_PRODUCT)) {
                return;
            }
            KairoBase KB = KairoBase.GetInstance();
            BillingManager manager = this;
            try {
                // Reserve saving stays off during the settlement steps; the finally block always
                // saves once and turns it back on, even if a step throws.
                KB.SetReserveSaveEnable(false);
                item.provision_ = false;
                // Records the payment on the server with state 1 before marking the receipt as
                // settled and running the local purchase.
                KairoBase.GetInstance().AddPaymentMoney(item.GetProductId(), purchase.GetOrderId(), purchase.GetToken(), item.GetProvisionValue(), 1, false);
                purchase = SetFundSettlement(purchase);
                KB.AccessCounter(0, "purchase");
                item.SetPurchase(purchase);
                // Runs the purchase through the base manager and then updates the apply tasks so
                // the tickets are granted.
                manager.Purchase(item);
                manager.UpdateApplyTask(true);
            } finally {
                KB.Save();
                KB.SetReserveSaveEnable(true);
            }
        }

        /// <summary>
        /// Marks every receipt whose order id matches the purchase as settled and, if the purchase
        /// time is 0, fills in the current time; the same purchase object is returned.
        /// </summary>
        public static Purchase SetFundSettlement(Purchase purchase) {
            for (int i = 0; i < receipts_.Count; i++) {
                Receipt r = receipts_[i];
                if (r.GetOrderId() == purchase.GetOrderId()) {
                    r.fundSettlement_ = true;
                    if (purchase.GetPurchaseTime() == 0) {
                        purchase.SetPurchaseTime(JSystem.CurrentTimeMillis());
                    }
                }
            }
            return purchase;
        }

        /*
         * ファンド清算の存在
         */
        public static bool ExistFundSettlement() {
            // No settlement is reported while a restore is running, even if pending receipts
            // exist.
            if (restoreFlowState_ == RestoreFlowState.Run) {
                return false;
            }
            for (int i = 0; i < receipts_.Count; i++) {
                Receipt r = receipts_[i];
                if (r.fundSettlement_ || !r.IsTicketProduct()) {
                    continue;
                }
                return true;
            }
            return false;
        }

        /*
	 * 使用コイン送信リストにデータの追加を行う。
	 */
        public void AddUseMoneySendList(List<PaymentDataRecord> payList) {
            // Adds one batch to the queue; it is not sent or saved here.
            useMoneySendList_.Add(payList);
        }

        /*
	 * 使用コインリスト。
	 */
        protected bool _UpdateUseMoneySendList() {
            // Same sending steps as _UpdateUseMoneySendListSub: goes from last to first, removes
            // only accepted batches, and stops on the first exception.
            if (useMoneySendList_.Count <= 0) {
                return false;
            }
            Log.Info("--- UpdateUseMoneySendList() ---");
            Log.Info("Before(" + useMoneySendList_.Count + ")");
            bool send = false;
            for (int i = useMoneySendList_.Count - 1; i >= 0; i--) {
                if (useMoneySendFlag_) {
                    break;
                }
                try {
                    useMoneySendFlag_ = true;

                    KairoService KS = KairoService.GetInstance();
                    bool sendOk = KS.UsePaymentMoney(useMoneySendList_[i], false);
                    if (sendOk) {
                        Log.Info("    usePaymentMoney OK");
                        useMoneySendList_.RemoveAt(i);
                        send = true;
                    } else {
                        Log.Info("    usePaymentMoney NG");
                    }
                } catch (Exception) {
                    //例外は無視
                    Log.Info("    usePaymentMoney ERROR");
                    useMoneySendFlag_ = false;
                    return send;
                } finally {
                    useMoneySendFlag_ = false;
                }
            }
            Log.Info("After(" + useMoneySendList_.Count + ")");
            return send;
        }

        /*
         * 各課金アイテムの詳細を更新する。
         * 
         * @param 詳細も更新するならtrue
         * @throws IOException 詳細が取得できないサービスIDがあった時
         */
        public override void UpdateBillingItems(bool detail) {
            
            // First pass: asks the store about ownership of every product, without details, and
            // syncs each item's state with the result.
            Vector itemListAll = GetItemListAll();

            List<string> skuList = new List<string>();
            for (int i = 0; i < itemListAll.Size(); i++) {
                BillingItem item = (BillingItem)itemListAll.ElementAt(i);
                skuList.Add(item.GetProductId());
            }

            Inventory inventory = QueryInventory(false, skuList, false);

            bool change = false;
            for (int i = 0; i < skuList.Count; i++) {
                BillingItem item = (BillingItem)itemListAll.ElementAt(i);
                string sku = item.GetProductId();
                Purchase purchase = inventory.GetPurchase(sku);
                try {
                    // A purchase whose order id does not begin with this decoded string is
                    // dropped: the item is reset to state 0 and its apply tasks are removed. Any
                    // exception in this check is logged only in debug builds, and the normal
                    // ownership check below still runs.
                    if (purchase != null && purchase.GetOrderId().IndexOf(JString.New(Base64.Decode("MTI5OTk3NjMxNjkwNTQ3MDU3NTgu"))) != 0) { 
                        item.SetPurchase(null);
                        item.ChangeState(0); //ステータスの書き換え
                        RemoveApplyTask(item, BillingManager.PURCHASE_LOG_STATE_0);
                        change = true;
                        continue;
                    }
                } catch (Exception) {
                    if (Config.DEBUG) {
                        Log.Info("UpdateBillingItems[Exception]");
                    }
                }
                // An owned product moves to state 1 once; only that change removes its apply
                // tasks, adds a purchase log entry and marks the data to be saved.
                if (inventory.HasPurchase(sku)) {
                    item.SetPurchase(purchase);
                    if (item.GetState() != 1) {
                        item.ChangeState(1);
                        RemoveApplyTask(item, BillingManager.PURCHASE_LOG_STATE_1);

                        //購入記録
                        bool updated = AddPurchaseLog(item.GetProductId(), BillingManager.PURCHASE_LOG_STATE_0,
                                item.GetPurchase());
                        if (updated) {
                            AddPaymentData(item);
                        }
                        change = true;
                    }
                } else if (item.GetState() == 1) {
                    item.ChangeState(0);
                    RemoveApplyTask(item, BillingManager.PURCHASE_LOG_STATE_0);
                }
            }

            if (detail) {
                int i = 0;
                // At most 20 group heads are queried per call. A failed query halves the batch
                // size and tries again from the same point, so 20, 10, 5, 2, 1, then 0, which ends
                // the loop.
                int num = 20;
                Vector noDetail = new Vector();
                string noResponse = null;

                // Only the first item of each group is queried; the other items take its price and
                // type in the copy loop below.
                BillingItem[][] itemGroup = GetItemGroup();

                while (i < itemGroup.Length && num > 0) {
                    //一度に問い合わせる上限数
                    int length = num;
                    if (i + length > itemGroup.Length) {
                        length = itemGroup.Length - i;
                    }

                    skuList = new List<string>();
                    for (int ii = 0; ii < length; ii++) {
                        skuList.Add(itemGroup[i + ii][0].GetProductId());
                    }
                    try {
                        inventory = QueryInventory(true, skuList, false);
                    } catch (Exception) {
                        num /= 2;
                        continue;
                    }
                    for (int ii = 0; ii < length; ii++) {
                        //商品の詳細を取得する
                        SkuDetails details = inventory.GetSkuDetails(skuList[ii]);

                        BillingItem item = itemGroup[i + ii][0];
                        // Heads with no details are kept for a second try one by one, unless
                        // Check(4) returns true for them.
                        if (details == null) {
                            if (!item.Check(4)) {
                                noDetail.AddElement(item);
                            }
                            continue;
                        }
                        item.price_ = details.GetPrice();
                        // The store type "inapp" maps to 0 and every other type maps to 1.
                        item.type_ = details.GetTypeA().Equals("inapp") ? 0 : 1;
                    }
                    i += length;
                }

                // Second try, one product per query; a query that throws is skipped, and the first
                // product that still has no details is remembered.
                for (int ii = 0; ii < noDetail.Size(); ii++) {
                    BillingItem item = (BillingItem)noDetail.ElementAt(ii);
                    skuList = new List<string>();
                    skuList.Add(item.GetProductId());
                    try {
                        inventory = QueryInventory(true, skuList, false);
                    } catch (Exception) {
                        continue;
                    }
                    SkuDetails details = inventory.GetSkuDetails(skuList[0]);
                    if (details == null) {
                        if (noResponse == null) {
                            noResponse = skuList[0];
                        }
                        continue;
                    }
                    item.price_ = details.GetPrice();
                    item.type_ = details.GetTypeA().Equals("inapp") ? 0 : 1;
                }

                // Copies the price and type of each group's first item to the other items in the
                // group.
                for (int ii = 0; ii < itemGroup.Length; ii++) {
                    for (int j = 1; j < itemGroup[ii].Length; j++) {
                        itemGroup[ii][j].price_ = itemGroup[ii][0].price_;
                        itemGroup[ii][j].type_ = itemGroup[ii][0].type_;
                    }
                }

                // This is thrown after the copy loop but before the save below, so the save step
                // is not reached when this exception occurs.
                if (noResponse != null) {
                    throw new System.IO.IOException("存在しないサービスID:" + noResponse);
                }
            }
            
            //課金状況が変わったなら保存

            if (change) {
                // Saves only if some item's state changed above; save failures are ignored.
                KairoBase KB = KairoBase.GetInstance();
                try {
                    KB.Save();
                } catch(Exception) {
                }
            }
        }

        /*
	 * 購入履歴更新。
	 * 
	 * <p>課金状態に変化があった際のみ呼ぶこと
	 * 
	 * @param item 課金アイテム
	 */
        public void AddPaymentData(BillingItem item) {
        }

        /*
	 * 金銭的な購入及び返金の記録を追加。
	 * @param productId 商品ID
	 * @param state 追加する記録
	 * @param purchase 購入
	 * @return 記録が追加された場合はtrue
	 */
        public bool AddPurchaseLog(string productId, int state, Purchase purchase) {
                // Searches from the newest record back for one with this product; with no order id
                // the newest record for the product matches, otherwise the order id must match
                // too.
                PurchaseRecord prLog = null;
                string logOrderId = null;
                if (purchase != null) {
                    logOrderId = purchase.GetOrderId();
                }

                Vector purchaseLog = GetPurchaseLog();
                for (int i = purchaseLog.Size() - 1; i >= 0; i--) {
                    PurchaseRecord r = (PurchaseRecord)purchaseLog.ElementAt(i);
                    if (!r.productId_.Equals(productId)) {
                        continue;
                    }
                    if (logOrderId == null || r.orderId_.Equals(logOrderId)) {
                        prLog = r;
                        break;
                    }
                }
                //レシートはあったけど対応するレコードが無い場合
			
                bool updated = false;
                // A new record is added only when there is an order id and no match; only this
                // case makes the method return true.
                if (prLog == null && logOrderId != null) {
                    prLog = new PurchaseRecord(productId, logOrderId);
                    purchaseLog.AddElement(prLog);
                    updated = true;
                }

                // The state change is applied to the matched record or the new one; changing an
                // existing record still returns false.
                prLog.ChangeState(state, purchase);

            return updated;
        }

    /// <summary>
    /// Run hides pending fund settlements from ExistFundSettlement; None lets them be reported.
    /// </summary>
    public enum RestoreFlowState {
        None,
        Run
    }
}
}
