/*
 * Wraps sbyte, int and long values in one shared base class that stores every value as a
 * SecureLong; each subclass narrows the value on read.
 */
namespace ext.util
{
using kairo.unity.util;

public sealed class ExByte : ExSecureNumber {
  public ExByte() : base(0) {}
  public ExByte( sbyte value ) : base(value) {}
  public void Set( sbyte value ){
    SetLong( value );
  }
  public sbyte Get(){
    return (sbyte)GetLong();
  }
  public void Add( sbyte value ) {
    // The sum is cast back to sbyte, so in an unchecked context 127 plus 1 wraps round to -128.
    Set( (sbyte)( Get() + value ) );
  }
}

public sealed class ExInt : ExSecureNumber {
  public ExInt() : base(0) {}
  public ExInt( int value ) : base(value) {}
  public void Set( int value ){
    SetLong( value );
  }
  public int Get(){
    return (int)GetLong();
  }
  public void Add( int value ) {
    // In an unchecked context, int overflow wraps the same way before the value is widened and
    // stored.
    Set( Get() + value );
  }
}

public sealed class ExLong : ExSecureNumber {
  public ExLong() : base(0) {}
  public ExLong( long value ) : base(value) {}
  /// <summary>
  /// Returns this so that calls can be chained.
  /// </summary>
  public ExLong Set( long value ){
    SetLong( value );
    return( this );
  }
  public ExLong Set( ExLong value ) {
    SetLong(value.GetLong());
    return( this );
  }
  public long Get(){
    return GetLong();
  }
  public void Add( long value ) {
    Set( Get() + value );
  }
}

//ゲーム中に数値表示やアクセスをするのに、
//いちいちロングビットを分けて描画を行わないように
//やりくりする変数クラス
public abstract class ExSecureNumber {
  SecureLong value_;

  public ExSecureNumber( long value ) {
    SetLong( value);
  }

  public override string ToString() {
    return string.Empty + GetLong();
  }

  internal void SetLong( long value ){
    // Each Set makes a new SecureLong instead of changing the old one.
    value_ = new SecureLong( value );
  }
  internal long GetLong(){
    return value_.Get();
  }
  public override int GetHashCode() {
    return base.GetHashCode();
  }
}

}
