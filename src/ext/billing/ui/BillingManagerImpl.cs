/*
 * Keeps one store purchase as a Receipt whose product id and receipt text are stored only in the
 * encoded form made by Util.PasswordEncode and decoded on each read. Util rebuilds the store's
 * receipt text as a flat JSON object with a fixed key set (AdjustJson, MakeJson), and ReadJSon
 * pulls single values out of it. Receipt derives its purchase time, order id and Purchase object
 * from that rebuilt JSON. It also tracks whether a consumable has been consumed, and Save and Load
 * write and read its fields in one fixed order.
 */
namespace ext.billing.ui
{
using UnityEngine;
using UnityEngine.Purchasing;
using kairo.unity.util;
using kairo.common.cfg;
using system.billing;
using java.io;
using java.lang;
using System.Collections.Generic;
using ext.util;
using UnityEngine.Purchasing;

/**
 * 課金
 */
public class Receipt {
  private enum State{ None, Consume }
  private SecureString	productID_;
  private SecureString	receipt_;
  private SecureInt   state_;
  private ProductType productType_;
  public bool  fundSettlement_; //資金決済
  public SecureLong purchaseTime_;
  /// <summary>
  /// Caches the result of IsTicketProduct: -1 means not yet computed, 0 means false and 1 means
  /// true.
  /// </summary>
  private int IsTicketProductTmp_ = -1;

  /// <summary>
  /// Used only by Load, which sets every serialized field straight from the stream.
  /// </summary>
  private Receipt(){}
  public Receipt( Product p, string receipt = null ){
    productID_ = (SecureString)Util.PasswordEncode(p.definition.storeSpecificId);
    // A non-null receipt argument takes the place of p.receipt.
    receipt_ = (SecureString)Util.PasswordEncode(receipt == null ? p.receipt :receipt);
    productType_ = p.definition.type;
    state_ = (SecureInt)(int)State.None;
    fundSettlement_ = false;

    long purchaseTime = 0;
    // productID_ and receipt_ must be set before this call, because GetJsonParam goes through
    // GetJson, which decodes both. A missing or non-numeric purchaseTime makes TryParse fail, so
    // the stored time is 0.
    if( long.TryParse(GetJsonParam("purchaseTime"), out purchaseTime ) ) {
      purchaseTime_ = (SecureLong)purchaseTime;
    } else {
      purchaseTime_ = (SecureLong)0;
    }
  }

  public override bool Equals( object o ){
    if( !(o is Receipt) ) {
      return false;
    }
    if( o == this ){
      return true;
    }

    Receipt r = (Receipt)o;
    return productID_ == r.productID_ && receipt_ == r.receipt_;
  }
  public override int GetHashCode(){
    return base.GetHashCode();
  }

  /// <summary>
  /// Copies the id, receipt, consumed state and product type from r. fundSettlement_, purchaseTime_
  /// and the ticket cache keep their current values.
  /// </summary>
  public void Copy( Receipt r ){
    productID_ = (SecureString)r.productID_.Get();
    receipt_ = (SecureString)r.receipt_.Get();
    state_ = (SecureInt)r.state_.Get();
    productType_ = r.productType_;
  }

  public system.billing.util.Purchase GetPurchase(){
    string json = GetJson();
    // The signature comes from the rebuilt JSON, which keeps a signature key only when the receipt
    // held a non-empty one; otherwise ReadJSon gives null here.
    return new system.billing.util.Purchase(Util.GetItemType(productType_),json,Util.ReadJSon(json,"signature"));
  }

  public void Consume(){
		// For any product type other than Consumable the call changes nothing, so IsConsume keeps
		// returning false for those products.
		if( productType_ != ProductType.Consumable ){
			return;
		}
    state_ = (SecureInt)(int)State.Consume;
  }

  public bool IsConsume(){
		if( productType_ != ProductType.Consumable ){
			return false;
		}
		return (int)state_ == (int)State.Consume;
  }

  public string GetJson(){
    return Util.AdjustJson( GetReceipt(), GetProductID(), "" + purchaseTime_ );
  }
  public string GetJsonParam( string tag ){
    return Util.ReadJSon(GetJson(),tag);
  }
  public string GetReceipt(){
    return Util.PasswordDecodeToString((string)receipt_);
  }
  public string GetProductID(){
    return Util.PasswordDecodeToString((string)productID_);
  }
  public ProductType GetProductType(){
    return productType_;
  }
  public string GetOrderId(){
    return GetJsonParam("orderId");
  }
  public bool IsTicketProduct(){
    if( IsTicketProductTmp_ == -1 ) {
      IsTicketProductTmp_ = 0;
      // This is a substring test, so any product id that contains TICKET_PRODUCT anywhere counts
      // as a ticket.
      if( GetProductID().Contains(BillingManagerBase.TICKET_PRODUCT) ) {
        IsTicketProductTmp_ = 1;
      }
    }

    return IsTicketProductTmp_ == 1;
  }

	//領収書デバック表示
	public static void DebugVerificationReceipt( string token ){
    if( !Config.DEBUG ) {
      return;
    }
	}
  public void DebugVerificationReceipt() {
    DebugVerificationReceipt(Util.ReadJSon(GetJson(),"token"));
  }

	//  Receiptクラスのセーブ
  public void Save( OutputStream os ){
    StreamUtil.WriteString( os, productID_ );
    StreamUtil.WriteString( os, receipt_ );
    StreamUtil.WriteInt( os, (int)state_ );
    StreamUtil.WriteInt( os, (int)productType_ );
    StreamUtil.WriteBoolean( os, fundSettlement_ );
    StreamUtil.WriteLong( os, (long)purchaseTime_ );
  }
	//  Receiptクラスのロード
  public static Receipt Load( InputStream ism ){
    Receipt cls = new Receipt();
    cls.productID_ = (SecureString)StreamUtil.ReadString( ism );
    cls.receipt_ = (SecureString)StreamUtil.ReadString( ism );
    cls.state_ = (SecureInt)StreamUtil.ReadInt( ism );
    cls.productType_ = (ProductType)StreamUtil.ReadInt( ism );
    cls.fundSettlement_ = StreamUtil.ReadBoolean( ism );
    cls.purchaseTime_ = (SecureLong)StreamUtil.ReadLong( ism );
    return cls;
  }

}

public class Util {
  private static byte[] passKey_ = new byte[]{ 0, 0, 0, 0, 0, 0 };

	//Google に与えられたJSONパラメーター
  public class JsonParam {
    public const string ORDER_ID = "orderId";
    public const string PACKAGE_NAME = "packageName";
    public const string PRODUCT_ID = "productId";
    public const string PURCHASE_TIME = "purchaseTime";
    public const string PURCHASE_STATE = "purchaseState";
    public const string DEVELOPER_PAYLOAD = "developerPayload";
    public const string TOKEN = "token";
    public const string PURCHASE_TOKEN = "purchaseToken";
    public const string SIGNATURE = "signature";
  }

	/// <summary>
	/// Compresses the bytes and puts an 8-byte CRC64 of the compressed data in front (bytes 0–7,
	/// data from byte 8). It then encrypts the whole buffer in place with passKey_ and
	/// Base64-encodes it. Config.PRINT is off while this runs and is restored in finally, even when
	/// a step throws.
	/// </summary>
	public static string PasswordEncode( byte[] src ){
    bool pr = Config.PRINT;
    try {
      Config.PRINT = false;
			//圧縮
      src = Compressor.Compress(src);

			//CRCのエンコーディング
      byte[] dest = new byte[src.Length + 8];
      JSystem.Arraycopy(EncodeUtil.LongToByteAry(CRC64.GetValue(src),false),0,dest,0,8);
      JSystem.Arraycopy(src,0,dest,8,src.Length);

      Encrypter.Encode(dest,passKey_);
      return Base64.Encode(dest);

    } finally {
      Config.PRINT = pr;
    }
	}

	//文字列引数バージョン
  public static string PasswordEncode( string src ){
  	return PasswordEncode(StringEx.GetBytes(src));
	}

	//バイト配列をbyte値を出力形式として暗号を解きます。
	public static byte[] PasswordDecodeToBytes( string src ){
    bool pr = Config.PRINT;
    try {
      Config.PRINT = false;
      //Base64デコード
      byte[] dest = Base64.Decode(src);
      Encrypter.Decode(dest,passKey_);

      long crc = EncodeUtil.ByteAryToLong(dest,false);
      byte[] body = new byte[dest.Length-8];
      JSystem.Arraycopy(dest,8,body,0,body.Length);
      // If the stored CRC and the CRC of the body differ, the method returns null instead of
      // expanding data it cannot vouch for.
      if( CRC64.GetValue(body) != crc ){
      	return null;
      }

			//コンプレッサーの解凍
      return Compressor.Expand(body);
    } finally {
      Config.PRINT = pr;
    }
	}
	public static string PasswordDecodeToString( string src ){
  	return System.Text.Encoding.UTF8.GetString(PasswordDecodeToBytes(src));
	}

  public static string GetItemType( Product p ) {
		return GetItemType( p.definition.type );
  }
  public static string GetItemType( ProductType type ) {
    return GetItemType( (int)type );
  }
  public static string GetItemType( int type ) {
		// Subscription maps to "subs"; every other type, consumable or not, maps to "inapp".
		return type == ( int )ProductType.Subscription ? "subs" : "inapp";
  }

  public static string GetDetailJson( Product p ) {
    string[] jsonAry;
    // Reading store metadata can throw for a product the store does not know. The catch logs the
    // id and a hint, then rethrows.
    try {
      jsonAry = new string[]{
        Json( "productId",   p.definition.storeSpecificId ),
        Json( "type",        GetItemType(p) ),
        Json( "price",       p.metadata.localizedPriceString ),
        Json( "title",       p.metadata.localizedTitle ),
        Json( "description", p.metadata.localizedDescription )
        };
    } catch( System.Exception e ) {
      //表示用の商品情報をセットするのを忘れないように
      Log.Info("[ 不明なProductID : " + p.definition.storeSpecificId + " ]");
      Log.Info("[ ストアに登録し忘れか、売りたく無い場合はMyBilling.GetBillingTable()で非売品設定しましょう ]");
      throw e;
    }
    return MakeJson( jsonAry );
  }

  public static string Json( string type, string value ) {
    // Only the value is escaped; the key is inserted as is.
    return "\"" + type + "\":\"" + StringUtil.Escape(value) + "\"";
  }

  /// <summary>
  /// Joins ready-made "key":"value" pieces with commas inside braces, so an empty array gives "{}"
  /// and a single piece "a":"1" gives {"a":"1"}.
  /// </summary>
  public static string MakeJson( string[] list ) {
    string s = "{";
    for( int i=0; i<list.Length; i++ ) {
      s += list[i];
      if( i != list.Length-1 ) {
        s += ",";
      }
    }
    s += "}";
    return s;
  }

  //UnityEngine.Purchasing.Productの領収書をAndroid形式に変換
  public static string AdjustJson( Product p ) {
    // A null product or a product without a receipt gives null instead of an exception.
    if( p == null || p.receipt == null ) {
      return null;
    }
    return AdjustJson( p.receipt , p.definition.storeSpecificId );
  }
  public static string AdjustJson( string receipt, string productID, string iOSPurchaseTime = "0" ) {
    // Strips every backslash, so a nested payload written as \"orderId\":\"x1\" becomes
    // "orderId":"x1", which ReadJSon's pattern can match.
    string s = receipt.Replace("\\","");
    // Only these keys reach the output, in this order. Each one is kept only if the receipt has a
    // non-empty value for it.
    string[][] framework = new string[][]{
      new string[]{ JsonParam.ORDER_ID,           string.Empty },//トランザクションID
      new string[]{ JsonParam.PACKAGE_NAME,       string.Empty },//パッケージ名
      new string[]{ JsonParam.PRODUCT_ID,         string.Empty },//商品ID
			new string[]{ JsonParam.PURCHASE_TIME,      string.Empty },//購入サーバー時間
			new string[]{ JsonParam.PURCHASE_STATE,     string.Empty },//購入状態
      new string[]{ JsonParam.DEVELOPER_PAYLOAD,  string.Empty },
      new string[]{ JsonParam.TOKEN,              string.Empty },
      new string[]{ JsonParam.PURCHASE_TOKEN,     string.Empty },
      new string[]{ JsonParam.SIGNATURE,          string.Empty } //署名
    };

    for( int i=0; i<framework.Length; i++ ) {
      string[] param = framework[i];
      param[1] = ReadJSon(s, param[0] );
    }

    List<string> jsonAry = new List<string>();
    for( int i=0; i<framework.Length; i++ ) {
      if( framework[i][1] == null || framework[i][1].Length <= 0) {
        continue;
      }
      // Every kept value is written as a quoted string, so a numeric purchaseTime of 1500 comes
      // out as "purchaseTime":"1500".
      jsonAry.Add( Json( framework[i][0], framework[i][1] ) );
    }

    return MakeJson( jsonAry.ToArray() );
  }

  //jsonから指定したキーの値を抽出します
  public static string ReadJSon( string json, string key ){
    // Finds the first "key": followed by either a quoted string with no inner quotes or a run of
    // digits and dots, then trims the quotes. The key goes into the pattern unescaped. Example:
    // {"purchaseTime":1500} gives "1500", but {"a":true} gives an empty string, because [0-9.]*
    // also matches nothing.
    if( key == null || json == null ) {
      return null;
    }
    System.Text.RegularExpressions.Match m =
      System.Text.RegularExpressions.Regex.Match(json, "\"<key>\"\\s*:\\s*(\"[^\"]*\"|[0-9.]*)".Replace("<key>",key));
    if( m.Success ) {
      return m.Groups[1].Value.Trim('"');
    }

    // Second try for the "key" = value form, used when no colon form was found.
    m =
      System.Text.RegularExpressions.Regex.Match(json, "\"<key>\"\\s*=\\s*(\"[^\"]*\"|[0-9.]*)".Replace("<key>",key));
    if( m.Success ) {
      return m.Groups[1].Value.Trim('"');
    }

    return null;
  }

  public static string ChangeiOSProductID( string productID ) {
    return productID;
  }

}
}
