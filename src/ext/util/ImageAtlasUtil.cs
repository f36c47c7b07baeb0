/*
 * Holds atlas layout hints in static lists shared by all callers. Load rebuilds hints_ and
 * loadList_ from bytes, then checks loadList_ against the caller's expected (index, size) pairs.
 * Check asks whether some hint fits a set of images by name and size, SetHint creates one atlas in
 * ImageAtlasManager per hint, and GetImgList maps images to atlas indexes. Save writes the
 * manager's current atlas hints plus loadList_ in the format Load reads.
 */
namespace ext.util
{
using kairo.unity.util;
using kairo.unity.ui;
using kairo.common.cfg;
using UnityEngine;

using java.lang;
using java.io;

using System.Collections.Generic;

public class ImageAtlasUtil {
  public static List<Hint> hints_ = new List<Hint>();
  public static List<int[]> loadList_ = new List<int[]>();//各iOSで必要なatlas解析用(index size)

  public class Hint {
    public string   text_;
    public int      atlasIndex_;
    public List<int[]>  heightPointList_;
    public List<ImageInfo>  imgInfoList_;

    /// <summary>
    /// The text is split on newlines: a count N, N lines of "a,b" integer pairs, a count M, then M
    /// lines of "name,x,y,w,h". Example: "1\n10,20\n1\nicon,0,0,32,32" gives one pair and one 32×32
    /// image.
    /// </summary>
    public Hint( int index, string text ) {
      text_ = text;
      atlasIndex_  = index;
      install.util.StringArrayStream sas = new install.util.StringArrayStream( text, "\n" );
      int s = sas.GetInt();
      heightPointList_ = new List<int[]>();
      for( int i=0; i<s; i++ ) {
        string[] ps = StringUtil.Split(sas.GetString(),",");
        heightPointList_.Add( new int[]{
          int.Parse(ps[0]),
          int.Parse(ps[1])
        } );
      }

      s = sas.GetInt();
      imgInfoList_ = new List<ImageInfo>();
      for( int i=0; i<s; i++ ) {
        imgInfoList_.Add( new ImageInfo(sas.GetString()) );
      }
    }

    /// <summary>
    /// The number of pairs is used both as the match key in Check and as the atlas width and height
    /// in SetHint.
    /// </summary>
    public int imgSize { get{ return heightPointList_.Count; }}

    public class ImageInfo {
      public string name_;
      public int x_;
      public int y_;
      public int w_;
      public int h_;
      public ImageInfo( string text ) {
        install.util.StringArrayStream sas = new install.util.StringArrayStream( text, "," );
        name_ = sas.GetString();
        x_ = sas.GetInt();
        y_ = sas.GetInt();
        w_ = sas.GetInt();
        h_ = sas.GetInt();
      }
      public bool Check( Image img, List<string> imgCount ){
        if( img == null ) {
          return false;
        }

        string name = img.GetName();
        if( name.Length <= 0 || !name.Equals(name_) ){
          if( name.Length <= 0 ) {
            Log.Info("画像読込時に画像名を消さないでください");
          }
          return false;
        }

        // The name is recorded as soon as it matches, before the size test.
        imgCount.Add( name );
        if( img.GetWidth() != w_ || img.GetHeight() != h_ ) {
          Log.Info("org " + name      + " : " + img.GetWidth() + "," + img.GetHeight() );
          Log.Info("atl " + name_     + " : " + w_ + "," + h_ );
          return false;
        }
        return true;
      }
    }
  }

  /// <summary>
  /// Returns true for the first hint with exactly size pairs whose every listed image is found with
  /// a matching name and size; with no such hint, it returns false.
  /// </summary>
  public static bool Check( int size, Image[] imgs ){
    foreach( Hint hint in hints_ ) {
      if( hint.heightPointList_.Count != size ) {
        continue;
      }
      if( !Check( hint, imgs ) ) {
        continue;
      }
      return true;
    }
    return false;
  }

  static bool Check( Hint hint, Image[] imgs ){
    int imgCountSum = 0;
    List<string> imgCount = new List<string>();
    foreach( Hint.ImageInfo info in hint.imgInfoList_ ) {
      bool find = false;
      foreach( Image img in imgs ) {
        if( info.Check( img, imgCount ) ){
          find = true;
          break;
        }
      }
      if( !find ) {
        return false;
      }
      imgCountSum++;
    }
    return hint.imgInfoList_.Count == imgCountSum;
  }

  public static bool SetHint(){
    ImageAtlasManager iam = ImageAtlasManager.GetInstance();

    foreach( Hint hint in hints_ ) {
      iam.CreateImageAtlas(hint.atlasIndex_,hint.imgSize,hint.imgSize, Image.Format.IR5G5B5A8 );
      iam.GetAtlas(hint.atlasIndex_).SetHint( hint.text_ );
    }
    return 0 < hints_.Count;
  }

  public static List<object[]> GetImgList( Image[] imgs ) {
    List<object[]> list = new List<object[]>();
    foreach( Image img in imgs ){
      if( img == null ) {
        continue;
      }
      // The index is -1 when no hint lists the name; when several hints do, the first one wins.
      int atlasIndex_ = GetAtlasIndex( img.GetName() );
      list.Add(new object[]{img,atlasIndex_});
    }
    return list;
  }

  static int GetAtlasIndex( string name ) {
    foreach( Hint hint in hints_ ) {
      foreach( Hint.ImageInfo info in hint.imgInfoList_ ) {
        if( info.name_.Equals( name ) ){
          return hint.atlasIndex_;
        }
      }
    }
    return -1;
  }

  public static byte[] Save(){
    ByteArrayOutputStream os = new ByteArrayOutputStream();
    ImageAtlasManager iam = ImageAtlasManager.GetInstance();
    List<object[]> list = new List<object[]>();
    // Empty atlas slots are skipped, and the saved index is the manager's slot number i.
    for( int i=0; i<iam.GetAtlasCount(); i++ ) {
      ImageAtlas atl = iam.GetAtlas(i);
      if( atl == null ) {
        continue;
      }
      list.Add(new object[]{
        i,
        atl.GetHint()
      });
    }
    StreamUtil.WriteInt(os,list.Count);
    foreach( object[] obj in list ) {
      StreamUtil.WriteInt(os,(int)obj[0]);
      StreamUtil.WriteString(os,(string)obj[1]);
    }
    StreamUtil.WriteInt(os,loadList_.Count);
    foreach( int[] imgSize in loadList_ ) {
      StreamUtil.WriteInt(os,imgSize[0]);
      StreamUtil.WriteInt(os,imgSize[1]);
    }

    return os.ToByteArray();
  }

  /// <summary>
  /// Both static lists are reset before anything else, so null or empty data, or a read failure,
  /// leaves them empty.
  /// </summary>
  public static bool Load( byte[] dat, int[][] list ){
    loadList_ = new List<int[]>();
    hints_ = new List<Hint>();

    if( dat == null || dat.Length <= 0 ) {
      return false;
    }

    try{
      ByteArrayInputStream is_ = new ByteArrayInputStream(dat);
      int count = StreamUtil.ReadInt(is_);
      for( int i=0; i<count; i++ ) {
        hints_.Add( new Hint(
            StreamUtil.ReadInt(is_)
          , StreamUtil.ReadString(is_)
        ) );
      }

      count = StreamUtil.ReadInt(is_);
      for( int i=0; i<count; i++ ) {
        int idx  = StreamUtil.ReadInt(is_);
        int size = StreamUtil.ReadInt(is_);
        loadList_.Add( new int[]{ idx, size } );
      }
    } catch( System.Exception e ) {
      if( Config.DEBUG ) {
        Debug.LogException(e);
        Log.Info("ImageAtlasのヒントの読込に失敗しました");
      }
      loadList_ = new List<int[]>();
      hints_ = new List<Hint>();
      return false;
    }

    try{

      // A difference in length or in any idx or size value gives false, but the hints that were
      // just read stay in hints_.
      if( list.Length != loadList_.Count ) {
        return false;
      }
      for( int i=0; i<list.Length; i++ ) {
        if( list[i][0] != loadList_[i][0] ) {
          return false;
        }
        if( list[i][1] != loadList_[i][1] ) {
          return false;
        }
      }
    } finally {
    }

    return true;
  }
}
}
