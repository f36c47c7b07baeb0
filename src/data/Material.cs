/*
 * Runs a material's per-frame behaviour, effect emission and save data. The normal update either
 * runs the gravity-driven Move while huttobiNow_ is set, or runs the falling, offset and
 * draw-position steps and then advances frame_. MakeEffect drains appearanceMag_, tasteMag_ and
 * flavorMag_ in chunks during alternating four-frame windows, queuing Effect objects into effect_
 * that ActEffect updates and sometimes adding survival score. DrawBonusIcon runs a countdown on
 * bonusIconDraw_ that switches state_ to 2 and back. Serialize and Deserialize share one fixed
 * field order, and Deserialize then rebuilds fields not in the stream from id_ using static
 * lookups such as GetImgId.
 */
using java.io ;
using kairo.unity.ui ;
using kairo.unity.util ;
using main ;

namespace data
{
	public partial class Material
	{
		//*********************************************************
		// 通常時のアップデート処理
		//*********************************************************
		public void UpdateWithoutEffect()
		{
			// While huttobiNow_ is set, only Move runs: the fall, offset and draw-position steps
			// are skipped and frame_ does not advance, so the four-frame gate in MakeEffect stays
			// on whichever half it was in.
			if ( huttobiNow_ )
			{
				Move() ;
				return ;
			}

			// The position steps come before CulcDrawPos, so the draw position is computed only
			// after this frame's position changes have been applied.
			FallWithoutEffect() ;
			AdjustOffset() ;
			CulcDrawPos() ;

			// The modulo keeps frame_ in 0 to int.MaxValue-1: when frame_ is int.MaxValue-1,
			// adding 1 gives int.MaxValue and the remainder is 0, so the counter wraps to zero
			// instead of overflowing.
			frame_ = ( frame_ + 1 ) % int.MaxValue ;
		}


		//*********************************************************
		// エフェクトを生成して貯める
		//*********************************************************
		public void MakeEffect( int x , int y )
		{
			// Every effect uses the same horizontal centre; only the vertical centre depends on
			// the material.
			int centerX = 61 ;
			// The vertical centre is drawY_ plus 80% of this material's image height, truncated to
			// int; for example, drawY_ 100 and an image 50 high give 100 + 40 = 140. It needs
			// imgId_ to be a valid image index.
			int centerY = ( int )( drawY_ + AppData.resMaterial_.img[ imgId_ ].GetHeight() * 0.8 ) ;

			// When exist_ is false, centerY is overwritten with drawY_ of the element at index 1
			// of the Sweets singleton's haveMaterial_, so that list needs a Material at index 1 or
			// the lookup and cast fail.
			if ( !exist_ ) 
			{
				centerY = (( Material )Sweets.GetInstance() .haveMaterial_.ElementAt( 1 )) .drawY_ ;
			}

			// frame_ / 4 % 2 is 0 for frames 0-3, 8-11, 16-19 and so on, so stats drain and
			// effects are queued only in every other block of four frames.
			if ( ( frame_ / 4 ) % 2 == 0 )
			{
				// Each stat drains the largest chunk first: 20 or more removes 20 and queues an
				// Effect with second argument 3, worth 20 score; 10 to 19 removes 10, argument 2,
				// worth 5; 1 to 9 removes 1, argument 1, worth 2. Zero or negative is skipped. For
				// example, 35 drains over active calls as 35, 15, 5, 4, 3, 2, 1, 0.
				if ( appearanceMag_ > 0 )
				{
					int getScore = 0 ;

					if ( appearanceMag_ - 20 >= 0 )
					{
						getScore = 20 ;
						appearanceMag_ -= 20 ;
						effect_.AddElement( new Effect( 0 , 3 , centerX , centerY ) ) ;
					}
					else if ( appearanceMag_ - 10 >= 0 )
					{
						getScore = 5 ;
						appearanceMag_ -= 10 ;
						effect_.AddElement( new Effect( 0 , 2 , centerX , centerY ) ) ;
					}
					else
					{
						getScore = 2 ;
						appearanceMag_-- ;
						effect_.AddElement( new Effect( 0 , 1 , centerX , centerY ) ) ;
					}

					// Score is added only while form.MakingForm.dendouNowSurvival_ is true; the
					// stat is drained and the effect queued either way.
					if ( form.MakingForm.dendouNowSurvival_ == true )
					{
						form.MakingForm.AddSurvivalScore( getScore ) ;
					}
				}

				// Same drain-and-score rule for tasteMag_, with 1 as the Effect's first argument.
				if ( tasteMag_ > 0 )
				{
					int getScore = 0 ;

					if ( tasteMag_ - 20 >= 0 )
					{
						getScore = 20 ;
						tasteMag_ -= 20 ;
						effect_.AddElement( new Effect( 1 , 3 , centerX , centerY ) ) ;
					}
					else if ( tasteMag_ - 10 >= 0 )
					{
						getScore = 5 ;
						tasteMag_ -= 10 ;
						effect_.AddElement( new Effect( 1 , 2 , centerX , centerY ) ) ;
					}
					else
					{
						getScore = 2 ;
						tasteMag_-- ;
						effect_.AddElement( new Effect( 1 , 1 , centerX , centerY ) ) ;
					}

					if ( form.MakingForm.dendouNowSurvival_ == true )
					{
						form.MakingForm.AddSurvivalScore( getScore ) ;
					}
				}

				// Same rule for flavorMag_, with 10 as the first argument. The three stats are
				// checked independently, so one call can queue up to three effects.
				if ( flavorMag_ > 0 )
				{
					int getScore = 0 ;

					if ( flavorMag_ - 20 >= 0 )
					{
						getScore = 20 ;
						flavorMag_ -= 20 ;
						effect_.AddElement( new Effect( 10 , 3 , centerX , centerY ) ) ;
					}
					else if ( flavorMag_ - 10 >= 0 )
					{
						getScore = 5 ;
						flavorMag_ -= 10 ;
						effect_.AddElement( new Effect( 10 , 2 , centerX , centerY ) ) ;
					}
					else
					{
						getScore = 2 ;
						flavorMag_-- ;
						effect_.AddElement( new Effect( 10 , 1 , centerX , centerY ) ) ;
					}

					if ( form.MakingForm.dendouNowSurvival_ == true )
					{
						form.MakingForm.AddSurvivalScore( getScore ) ;
					}
				}
			}
		}


		//*********************************************************
		// エフェクトを描画、削除する
		//*********************************************************
		public void ActEffect()
		{
			// Calls Update on each entry of effect_ in index order; the cast requires every
			// element to be an Effect. Entries are neither drawn nor removed here.
			for ( int i = 0 ; i < effect_.Size() ; i++ ) 
			{
				( ( Effect )effect_.ElementAt( i ) ).Update() ;
			}
		}


		//*********************************************************
		// ボーナス素材であることを知らせる
		//*********************************************************
		public void DrawBonusIcon( Graphics g )
		{
			// bonusIconDraw_ is a countdown. At 15 it saves state_ into stateBefore_ and steps to
			// 14, leaving state_ unchanged that call. From 14 down to 1 it forces state_ to 2,
			// which lasts 14 calls. At 0 it restores stateBefore_. If state_ is already 2 when the
			// count is 15, nothing is saved and the older stateBefore_ is kept, so the saved value
			// is never 2 from this path. Negative counts do nothing.
			if ( ( bonusIconDraw_ == 15 ) && ( state_ != 2 ) ) 
			{
				stateBefore_ = state_ ;
				bonusIconDraw_-- ;
			}
			else if ( bonusIconDraw_ > 0 ) 
			{
				state_ = 2 ;
				bonusIconDraw_-- ;
			}
			else if ( bonusIconDraw_ == 0 ) 
			{
				// This restore repeats on every call while the count stays 0, so a state_ change
				// made elsewhere in that time is overwritten with stateBefore_ each time this
				// runs.
				state_ = stateBefore_ ;
			}
		}


		//*********************************************************
		// 素材のRGBYPKWをセット
		//*********************************************************
		public void SetImgColorRGBYPKW( int red , int green , int blue , int yellow , int purple , int black , int white )
		{
			// Plain stores of the seven colour values; SetImgColor passes only 0 or 1, so from
			// that path each field acts as an on/off flag.
			colorR_ = red ;
			colorG_ = green ;
			colorB_ = blue ;
			colorY_ = yellow ;
			colorP_ = purple ;
			colorK_ = black ;
			colorW_ = white ;
		}


		//*********************************************************
		// 素材のIDから色判定セット
		//*********************************************************
		public void SetImgColor( int color_name )
		{
			// Ids 1 to 7 each set a single flag in the order R, G, B, Y, P, K, W; 8 to 12 set
			// combinations, for example 12 sets R, G, B, Y and P. Any other value matches no case
			// and leaves the previous colours as they were.
			switch ( color_name )
			{
				case 1:
					SetImgColorRGBYPKW( 1 , 0 , 0 , 0 , 0 , 0 , 0 ) ;
					break;
				case 2:
					SetImgColorRGBYPKW( 0 , 1 , 0 , 0 , 0 , 0 , 0 ) ;
					break;
				case 3:
					SetImgColorRGBYPKW( 0 , 0 , 1 , 0 , 0 , 0 , 0 ) ;
					break;
				case 4:
					SetImgColorRGBYPKW( 0 , 0 , 0 , 1 , 0 , 0 , 0 ) ;
					break;
				case 5:
					SetImgColorRGBYPKW( 0 , 0 , 0 , 0 , 1 , 0 , 0 ) ;
					break;
				case 6:
					SetImgColorRGBYPKW( 0 , 0 , 0 , 0 , 0 , 1 , 0 ) ;
					break;
				case 7:
					SetImgColorRGBYPKW( 0 , 0 , 0 , 0 , 0 , 0 , 1 ) ;
					break;
				case 8:
					SetImgColorRGBYPKW( 1 , 1 , 1 , 1 , 0 , 0 , 0 ) ;
					break;
				case 9:
					SetImgColorRGBYPKW( 1 , 0 , 0 , 0 , 0 , 1 , 0 ) ;
					break;
				case 10:
					SetImgColorRGBYPKW( 1 , 0 , 0 , 1 , 0 , 0 , 0 ) ;
					break;
				case 11:
					SetImgColorRGBYPKW( 1 , 1 , 0 , 1 , 1 , 0 , 0 ) ;
					break;
				case 12:
					SetImgColorRGBYPKW( 1 , 1 , 1 , 1 , 1 , 0 , 0 ) ;
					break;
			}
		}


		//*********************************************************
		//指名したインスタンスに自分をコピー
		//*********************************************************
		public void CopyMaterial( Material dst )
		{
			// Copies field by field into dst. frame_, state_, stateBefore_, bonusIconDraw_,
			// groundNow_, vx_, vy_, defVx_, dir_, huttobiNow_ and effect_ are not assigned, so dst
			// keeps its own values for those.
			dst.available_ = available_ ;
			dst.lv_ = lv_ ;
			dst.cost_ = cost_ ; 
			dst.caption_ = caption_ ;
			dst.exp_ = exp_ ; 
			dst.x_ = x_ ; 
			dst.y_ = y_ ; 
			dst.id_ = id_ ; 
			dst.foodCost_ = foodCost_ ;
			dst.sauce_ = sauce_ ; 
			dst.height_ = height_ ; 
			dst.type_ = type_ ; 
			dst.size_ = size_ ; 
			dst.exist_ = exist_ ; 
			dst.okashiKind_ = okashiKind_ ; 
			dst.temperature_ = temperature_ ; 
			dst.appearance_ = appearance_ ; 
			dst.taste_ = taste_ ; 
			dst.appearanceMag_ = appearanceMag_ ; 
			dst.tasteMag_ = tasteMag_ ; 
			dst.flavorMag_ = flavorMag_ ; 
			dst.fruit_ = fruit_ ; 
			dst.sweet_ = sweet_ ; 
			dst.chocolate_ = chocolate_ ; 
			dst.cream_ = cream_ ; 
			dst.wayou_ = wayou_ ; 
			dst.price_ = price_ ; 
			dst.calory_ = calory_ ; 
			dst.caloryLimit_ = caloryLimit_ ; 
			dst.name_ = name_ ; 
			dst.genre_ = genre_ ; 
			dst.namePrefix_ = namePrefix_ ; 
			dst.nameSuffix_ = nameSuffix_ ; 
			dst.imgId_ = imgId_ ; 
			dst.imgDepth_ = imgDepth_ ; 
			dst.flavor_ = flavor_ ; 
			dst.tex_ = tex_ ; 
			dst.colorR_ = colorR_ ; 
			dst.colorG_ = colorG_ ; 
			dst.colorB_ = colorB_ ; 
			dst.colorY_ = colorY_ ; 
			dst.colorP_ = colorP_ ; 
			dst.colorK_ = colorK_ ; 
			dst.colorW_ = colorW_ ; 
			dst.item_boost_sweet = item_boost_sweet ;
			dst.item_boost_calory = item_boost_calory ;
			dst.item_boost_price = item_boost_price ;
			dst.item_boost_temperature = item_boost_temperature ;
			dst.item_boost_tex = item_boost_tex ;
			dst.drawX_ = drawX_ ;
			dst.drawY_ = drawY_ ;
			dst.item_use_amount = item_use_amount ;
		}


		//*********************************************************
		//指名したストリームにの値を保存
		//*********************************************************
		public void Serialize( OutputStream os )
		{
			// Writes a fixed binary layout that Deserialize reads back in the same order and
			// widths; adding, removing or reordering a field here needs the same change there.
			StreamUtil.WriteBoolean( os , available_ ) ;

			// Integer fields are narrowed to short or sbyte, so values outside -32768 to 32767 or
			// -128 to 127 wrap on save; for example, a price_ of 40000 is written as short -25536.
			StreamUtil.WriteShort( os , ( short )id_ ) ;
			StreamUtil.WriteShort( os , ( short )lv_ ) ;
			StreamUtil.WriteShort( os , ( short )exp_ ) ;
			StreamUtil.WriteFloat( os , x_ ) ;
			StreamUtil.WriteFloat( os , y_ ) ;
			StreamUtil.WriteFloat( os , groundNow_ ) ;
			StreamUtil.WriteShort( os , ( short )height_ ) ;
			StreamUtil.WriteShort( os , ( short )price_ ) ;
			StreamUtil.WriteShort( os , ( short )temperature_ ) ;
			StreamUtil.WriteShort( os , ( short )foodCost_ ) ;
			StreamUtil.WriteShort( os , ( short )appearance_ ) ;
			StreamUtil.WriteShort( os , ( short )taste_ ) ;
			StreamUtil.WriteShort( os , ( short )calory_ ) ;
			StreamUtil.WriteShort( os , ( short )caloryLimit_ ) ;
			// Saving stateBefore_, bonusIconDraw_ and state_ lets a DrawBonusIcon countdown that
			// is in progress continue with the same values after Deserialize.
			StreamUtil.WriteByte( os , ( sbyte )stateBefore_ ) ;
			StreamUtil.WriteByte( os , ( sbyte )bonusIconDraw_ ) ;
			StreamUtil.WriteBoolean( os , exist_ ) ;
			StreamUtil.WriteByte( os , ( sbyte )state_ ) ;
			StreamUtil.WriteByte( os , ( sbyte )sauce_ ) ;
			StreamUtil.WriteShort( os , ( short )sweet_ ) ;
			StreamUtil.WriteShort( os , ( short )flavor_ ) ;
			StreamUtil.WriteByte( os , ( sbyte )tex_ ) ;
			StreamUtil.WriteByte( os , ( sbyte )item_boost_sweet ) ;
			StreamUtil.WriteByte( os , ( sbyte )item_boost_tex ) ;
			StreamUtil.WriteByte( os , ( sbyte )item_boost_temperature ) ;
			StreamUtil.WriteShort( os , ( short )item_boost_price ) ;
			StreamUtil.WriteShort( os , ( short )item_boost_calory ) ;
			StreamUtil.WriteByte( os , ( sbyte )item_use_amount ) ;
		}


		//*********************************************************
		//指名したストリームから値を読み込み
		//*********************************************************
		public void Deserialize( InputStream @is )
		{
			// Reads in exactly the order and widths that Serialize writes; one mismatch shifts
			// every field read after it.
			available_ = StreamUtil.ReadBoolean( @is ) ;

			id_ = StreamUtil.ReadShort( @is ) ;
			lv_ = StreamUtil.ReadShort( @is ) ;
			exp_ = StreamUtil.ReadShort( @is ) ;
			x_ = StreamUtil.ReadFloat( @is ) ;
			y_ = StreamUtil.ReadFloat( @is ) ;
			groundNow_ = StreamUtil.ReadFloat( @is ) ;
			height_ = StreamUtil.ReadShort( @is ) ;
			price_ = StreamUtil.ReadShort( @is ) ;
			temperature_ = StreamUtil.ReadShort( @is ) ;
			foodCost_ = StreamUtil.ReadShort( @is ) ;
			appearance_ = StreamUtil.ReadShort( @is ) ;
			taste_ = StreamUtil.ReadShort( @is ) ;
			calory_ = StreamUtil.ReadShort( @is ) ;
			caloryLimit_ = StreamUtil.ReadShort( @is ) ;
			stateBefore_ = StreamUtil.ReadByte( @is ) ;
			bonusIconDraw_ = StreamUtil.ReadByte( @is ) ;
			exist_ = StreamUtil.ReadBoolean( @is ) ;
			state_ = StreamUtil.ReadByte( @is ) ;
			sauce_ = StreamUtil.ReadByte( @is ) ;
			sweet_ = StreamUtil.ReadShort( @is ) ;
			flavor_ = StreamUtil.ReadShort( @is ) ;
			tex_ = StreamUtil.ReadByte( @is ) ;
			item_boost_sweet = StreamUtil.ReadByte( @is ) ;
			item_boost_tex = StreamUtil.ReadByte( @is ) ;
			item_boost_temperature = StreamUtil.ReadByte( @is ) ;
			item_boost_price = StreamUtil.ReadShort( @is ) ;
			item_boost_calory = StreamUtil.ReadShort( @is ) ;
			item_use_amount = StreamUtil.ReadByte( @is ) ;

			//機能変数値
			imgId_ = GetImgId( id_ ) ;
			// Fields not in the stream, including imgId_ just above, are rebuilt from the loaded
			// id_, so they follow the current lookup tables rather than any saved value; an id_
			// with no case in GetImgId leaves imgId_ at -1.
			genre_ = GetGenre( id_ ) ;
			imgDepth_ = GetImgDepth( id_ ) ;

			// The returned array needs at least seven entries, read in the same R, G, B, Y, P, K,
			// W order that SetImgColorRGBYPKW takes.
			int[] colorResult = GetImgColor( id_ ) ;
			colorR_ = colorResult[ 0 ] ;
			colorG_ = colorResult[ 1 ] ;
			colorB_ = colorResult[ 2 ] ;
			colorY_ = colorResult[ 3 ] ;
			colorP_ = colorResult[ 4 ] ;
			colorK_ = colorResult[ 5 ] ;
			colorW_ = colorResult[ 6 ] ;

			SetOkashiKind() ;

			wayou_ = GetOkashiWayou( id_ ) ;
			size_ = GetSize( id_ ) ;
			type_ = GetTypeA( id_ ) ;
			fruit_ = GetFruit( id_ ) ;
			cream_ = GetOkashiCream( id_ ) ;

			DecideGrowthRate( id_ ) ;
		}


		//*********************************************************
		//素材のIDから画像IDを返す
		//*********************************************************
		public static int GetImgId( int id )
		{
			// Maps a material id to an index into AppData.resMaterial_.img. Every id from 0 to 113
			// has a case and any other id returns -1, which MakeEffect (through imgId_) and Move
			// cannot use as an image index. The mapping is not monotonic: 55 gives 89 while 56
			// gives 85, so indices cannot be derived arithmetically.
			int img_id_result = -1 ;

			switch ( id )
			{
				case 92 :
					img_id_result = 0 ;
					break ;
				case 9 :
					img_id_result = 1 ;
					break ;
				case 16 :
					img_id_result = 2 ;
					break ;
				case 3 :
					img_id_result = 3 ;
					break ;
				case 4 :
					img_id_result = 4 ;
					break ;
				case 5 :
					img_id_result = 5 ;
					break ;
				case 6 :
					img_id_result = 6 ;
					break ;
				case 7 :
					img_id_result = 15 ;
					break ;
				case 8 :
					img_id_result = 14 ;
					break ;
				case 2 :
					img_id_result = 18 ;
					break ;
				case 10 :
					img_id_result = 26 ;
					break ;
				case 11 :
					img_id_result = 27 ;
					break ;
				case 12 :
					img_id_result = 28 ;
					break ;
				case 13 :
					img_id_result = 29 ;
					break ;
				case 14 :
					img_id_result = 30 ;
					break ;
				case 15 :
					img_id_result = 31 ;
					break ;
				case 1 :
					img_id_result = 32 ;
					break ;
				case 17 :
					img_id_result = 34 ;
					break ;
				case 18 :
					img_id_result = 40 ;
					break ;
				case 19 :
					img_id_result = 41 ;
					break ;
				case 20 :
					img_id_result = 42 ;
					break ;
				case 21 :
					img_id_result = 43 ;
					break ;
				case 22 :
					img_id_result = 44 ;
					break ;
				case 23 :
					img_id_result = 45 ;
					break ;
				case 24 :
					img_id_result = 52 ;
					break ;
				case 25 :
					img_id_result = 53 ;
					break ;
				case 26 :
					img_id_result = 54 ;
					break ;
				case 27 :
					img_id_result = 55 ;
					break ;
				case 28 :
					img_id_result = 56 ;
					break ;
				case 29 :
					img_id_result = 58 ;
					break ;
				case 30 :
					img_id_result = 59 ;
					break ;
				case 31 :
					img_id_result = 60 ;
					break ;
				case 32 :
					img_id_result = 61 ;
					break ;
				case 33 :
					img_id_result = 62 ;
					break ;
				case 34 :
					img_id_result = 63 ;
					break ;
				case 35 :
					img_id_result = 64 ;
					break ;
				case 36 :
					img_id_result = 65 ;
					break ;
				case 37 :
					img_id_result = 66 ;
					break ;
				case 38 :
					img_id_result = 67 ;
					break ;
				case 39 :
					img_id_result = 68 ;
					break ;
				case 40 :
					img_id_result = 69 ;
					break ;
				case 41 :
					img_id_result = 70 ;
					break ;
				case 42 :
					img_id_result = 71 ;
					break ;
				case 43 :
					img_id_result = 72 ;
					break ;
				case 44 :
					img_id_result = 73 ;
					break ;
				case 45 :
					img_id_result = 74 ;
					break ;
				case 46 :
					img_id_result = 75 ;
					break ;
				case 47 :
					img_id_result = 76 ;
					break ;
				case 48 :
					img_id_result = 77 ;
					break ;
				case 49 :
					img_id_result = 78 ;
					break ;
				case 50 :
					img_id_result = 79 ;
					break ;
				case 51 :
					img_id_result = 80 ;
					break ;
				case 52 :
					img_id_result = 81 ;
					break ;
				case 53 :
					img_id_result = 82 ;
					break ;
				case 54 :
					img_id_result = 83 ;
					break ;
				case 55 :
					img_id_result = 89 ;
					break ;
				case 56 :
					img_id_result = 85 ;
					break ;
				case 57 :
					img_id_result = 90 ;
					break ;
				case 58 :
					img_id_result = 91 ;
					break ;
				case 59 :
					img_id_result = 84 ;
					break ;
				case 60 :
					img_id_result = 92 ;
					break ;
				case 61 :
					img_id_result = 93 ;
					break ;
				case 62 :
					img_id_result = 94 ;
					break ;
				case 63 :
					img_id_result = 95 ;
					break ;
				case 64 :
					img_id_result = 96 ;
					break ;
				case 65 :
					img_id_result = 97 ;
					break ;
				case 66 :
					img_id_result = 98 ;
					break ;
				case 67 :
					img_id_result = 99 ;
					break ;
				case 68 :
					img_id_result = 100 ;
					break ;
				case 69 :
					img_id_result = 101 ;
					break ;
				case 70 :
					img_id_result = 102 ;
					break ;
				case 71 :
					img_id_result = 103 ;
					break ;
				case 72 :
					img_id_result = 104 ;
					break ;
				case 73 :
					img_id_result = 105 ;
					break ;
				case 74 :
					img_id_result = 106 ;
					break ;
				case 75 :
					img_id_result = 107 ;
					break ;
				case 76 :
					img_id_result = 108 ;
					break ;
				case 77 :
					img_id_result = 109 ;
					break ;
				case 78 :
					img_id_result = 110 ;
					break ;
				case 79 :
					img_id_result = 86 ;
					break ;
				case 80 :
					img_id_result = 112 ;
					break ;
				case 81 :
					img_id_result = 113 ;
					break ;
				case 82 :
					img_id_result = 114 ;
					break ;
				case 83 :
					img_id_result = 115 ;
					break ;
				case 84 :
					img_id_result = 116 ;
					break ;
				case 85 :
					img_id_result = 117 ;
					break ;
				case 86 :
					img_id_result = 118 ;
					break ;
				case 87 :
					img_id_result = 119 ;
					break ;
				case 88 :
					img_id_result = 120 ;
					break ;
				case 89 :
					img_id_result = 121 ;
					break ;
				case 90 :
					img_id_result = 122 ;
					break ;
				case 91 :
					img_id_result = 123 ;
					break ;
				case 0 :
					img_id_result = 125 ;
					break ;
				// Ids 93 to 113 map to the consecutive image indices 141 to 161.
				case 93 :/* 加工品追加:oninari*/
					img_id_result = 141 ;
					break ;
				case 94 :/* 加工品追加:oninari2*/
					img_id_result = 142 ;
					break ;
				case 95 :/* 加工品追加:kokoa*/
					img_id_result = 143 ;
					break ;
				case 96 :/* 加工品追加:kinpaku*/
					img_id_result = 144 ;
					break ;
				case 97 :/* 加工品追加:hosikappu*/
					img_id_result = 145 ;
					break ;
				case 98 :/* 加工品追加:fukanama*/
					img_id_result = 146 ;
					break ;
				case 99 :/* 加工品追加:hinaare*/
					img_id_result = 147 ;
					break ;
				case 100 :/* 加工品追加:kohakuto*/
					img_id_result = 148 ;
					break ;
				case 101 :/* 加工品追加:uguisu*/
					img_id_result = 149 ;
					break ;
				case 102 :/* 加工品追加:matya*/
					img_id_result = 150 ;
					break ;
				case 103 :/* 加工品追加:grape*/
					img_id_result = 151 ;
					break ;
				case 104 :/* 加工品追加:chocolad*/
					img_id_result = 152 ;
					break ;
				case 105 :/* 加工品追加:truf*/
					img_id_result = 153 ;
					break ;
				case 106 :/* 加工品追加:goyajuice*/
					img_id_result = 154 ;
					break ;
				case 107 :/* 加工品追加:cocomilk*/
					img_id_result = 155 ;
					break ;
				case 108 :/* 加工品追加:coffesirop*/
					img_id_result = 156 ;
					break ;
				case 109 :/* 加工品追加:cabutyapure*/
					img_id_result = 157 ;
					break ;
				case 110 :/* 加工品追加:hyamachoko*/
					img_id_result = 158 ;
					break ;
				case 111 :/* 加工品追加:hanazono*/
					img_id_result = 159 ;
					break ;
				case 112 :/* 加工品追加:hanayano*/
					img_id_result = 160 ;
					break ;
				case 113 :/* 加工品追加:hanaya*/
					img_id_result = 161 ;
					break ;
			}

			return img_id_result ;
		}


		//*********************************************************
		//素材のIDから名称名を返す
		//*********************************************************
		public static string GetName( int id )
		{
			// Returns an empty string for any id without a case. Ids 13, 18, 20, 22, 25, 26, 28,
			// 69 and 71 have an image in GetImgId but no case here, so they also get the empty
			// string. Ids 60 and 68 return the same text, so a name cannot be mapped back to a
			// single id.
			string getName = string.Empty ;

			switch ( id )
			{
				case 92 :
					getName = "ｸﾛｽﾁｮｺ" ;
					break ;
				case 9 :
					getName = "大ｲﾁｺﾞ" ;
					break ;
				case 16 :
					getName = "ﾄﾘﾌﾟﾙｲﾁｺﾞ" ;
					break ;
				case 8 :
					getName = "ごま" ;
					break ;
				case 11 :
					getName = "ﾁｮｺ棒" ;
					break ;
				case 10 :
					getName = "生ｸﾘｰﾑ" ;
					break ;
				case 56 :
					getName = "ｱｰﾓﾝﾄﾞ" ;
					break ;
				case 88 :
					getName = "ｻｸﾗﾝﾎﾞ" ;
					break ;
				case 78 :
					getName = "きな粉" ;
					break ;
				case 84 :
					getName = "抹茶ﾊﾟｳﾀﾞｰ" ;
					break ;
				case 14 :
					getName = "こんぺいと" ;
					break ;
				case 64 :
					getName = "まるごとﾏﾛﾝ" ;
					break ;
				case 65 :
					getName = "栗ｸﾘｰﾑ" ;
					break ;
				case 38 :
					getName = "ﾐﾝﾄの葉" ;
					break ;
				case 61 :
					getName = "ﾋﾟﾝｸﾍﾟｯﾊﾟｰ" ;
					break ;
				case 57 :
					getName = "ﾒﾛﾝ" ;
					break ;
				case 63 :
					getName = "ﾅﾀﾃﾞｺｺ" ;
					break ;
				case 79 :
					getName = "ﾌﾟﾁｱｲｽ" ;
					break ;
				case 24 :
					getName = "DXﾁｮｺ" ;
					break ;
				case 27 :
					getName = "あめ細工" ;
					break ;
				case 36 :
					getName = "ﾁｮｺﾌﾟﾚｰﾄ" ;
					break ;
				case 60 :
					getName = "ﾌﾞﾙｰﾍﾞﾘｰ" ;
					break ;
				case 62 :
					getName = "ﾊﾞﾅﾅ" ;
					break ;
				case 80 :
					getName = "紫芋ﾎｲｯﾌﾟ" ;
					break ;
				case 81 :
					getName = "ｷｳｲ" ;
					break ;
				case 87 :
					getName = "ﾌﾞﾄﾞｳ" ;
					break ;
				case 37 :
					getName = "ﾃﾞｺｸﾘｰﾑ" ;
					break ;
				case 85 :
					getName = "大きなﾐﾝﾄ" ;
					break ;
				case 86 :
					getName = "ﾁｮｺｽﾌﾟﾚｰ" ;
					break ;
				case 58 :
					getName = "山盛りﾌﾙｰﾂ" ;
					break ;
				case 59 :
					getName = "たっぷりｲﾁｺﾞ" ;
					break ;
				case 82 :
					getName = "ﾗﾍﾞﾝﾀﾞｰﾁｮｺ" ;
					break ;
				case 66 :
					getName = "ﾁｮｺ細工・技" ;
					break ;
				case 67 :
					getName = "ﾁｮｺ細工・極" ;
					break ;
				case 73 :
					getName = "王冠ｸｯｷｰ" ;
					break ;
				case 75 :
					getName = "ｼｭｶﾞｰｶｲﾛ" ;
					break ;
				case 4 :
					getName = "ｲﾁｺﾞｿｰｽ" ;
					break ;
				case 7 :
					getName = "黒蜜ｿｰｽ" ;
					break ;
				case 17 :
					getName = "ﾎｲｯﾌﾟ" ;
					break ;
				case 23 :
					getName = "あんこ" ;
					break ;
				case 33 :
					getName = "ﾍﾟｯﾊﾟｰｿｰｽ" ;
					break ;
				case 68 :
					getName = "ﾌﾞﾙｰﾍﾞﾘｰ" ;
					break ;
				case 70 :
					getName = "ｶｽﾀｰﾄﾞ" ;
					break ;
				case 31 :
					getName = "ﾛｰｽﾞｳｫｰﾀｰ" ;
					break ;
				case 32 :
					getName = "ﾊﾞﾆﾗｴｯｾﾝｽ" ;
					break ;
				case 72 :
					getName = "ﾒｰﾌﾟﾙｼﾛｯﾌﾟ" ;
					break ;
				case 76 :
					getName = "ﾁｮｺｴｯｾﾝｽ" ;
					break ;
				case 83 :
					getName = "抹茶ｿｰｽ" ;
					break ;
				case 3 :
					getName = "ｹｰｷ皿" ;
					break ;
				case 19 :
					getName = "和風皿" ;
					break ;
				case 12 :
					getName = "ｹｰｷ大皿" ;
					break ;
				case 15 :
					getName = "ﾃﾞｻﾞｰﾄ皿" ;
					break ;
				case 90 :
					getName = "ｶﾗﾌﾙ皿" ;
					break ;
				case 91 :
					getName = "漆塗り皿" ;
					break ;
				case 55 :
					getName = "優勝皿" ;
					break ;
				case 74 :
					getName = "ｴﾚｶﾞﾝﾄ皿" ;
					break ;
				case 77 :
					getName = "銀河皿" ;
					break ;
				case 89 :
					getName = "コスモ皿" ;
					break ;
				case 30 :
					getName = "ﾌﾟﾘﾝ" ;
					break ;
				case 41 :
					getName = "ﾊﾟﾝﾅｺｯﾀ" ;
					break ;
				case 43 :
					getName = "ﾊﾞﾊﾞﾛｱ" ;
					break ;
				case 42 :
					getName = "ﾃﾞｶﾌﾟﾘﾝ" ;
					break ;
				case 6 :
					getName = "ｼｮｺﾗ" ;
					break ;
				case 40 :
					getName = "ﾃｨﾗﾐｽ" ;
					break ;
				case 21 :
					getName = "ｻﾞｯﾊﾄﾙﾃ" ;
					break ;
				case 45 :
					getName = "ﾜｲﾛｹｰｷ" ;
					break ;
				case 34 :
					getName = "ｼｮｰﾄｹｰｷ" ;
					break ;
				case 52 :
					getName = "ﾐﾙﾌｨｰﾕ" ;
					break ;
				case 44 :
					getName = "ﾚｱﾁｰｽﾞｹｰｷ" ;
					break ;
				case 46 :
					getName = "3段ﾎｰﾙ" ;
					break ;
				case 29 :
					getName = "ﾄﾞｰﾅﾂ" ;
					break ;
				case 53 :
					getName = "ﾛｰﾙｹｰｷ" ;
					break ;
				case 35 :
					getName = "ﾊﾞｳﾑｸｰﾍﾝ" ;
					break ;
				case 47 :
					getName = "ﾌﾞｯｼｭﾉｴﾙ" ;
					break ;
				case 5 :
					getName = "ｼｭｰｸﾘｰﾑ" ;
					break ;
				case 54 :
					getName = "ﾜｯﾌﾙ" ;
					break ;
				case 49 :
					getName = "ﾀﾙﾄ" ;
					break ;
				case 48 :
					getName = "ﾏｶﾛﾝﾀﾜｰ" ;
					break ;
				case 1 :
					getName = "ﾊﾞﾆﾗｱｲｽ" ;
					break ;
				case 2 :
					getName = "ｾﾞﾘｰ" ;
					break ;
				case 50 :
					getName = "ｸﾞﾗﾆﾃ" ;
					break ;
				case 51 :
					getName = "ﾋﾞｯｸﾞﾊﾟﾌｪ" ;
					break ;
				case 39 :
					getName = "ｶｲﾛ芋ﾖｳｶﾝ" ;
					break ;
				case 0 :
					getName = "ｽﾎﾟﾝｼﾞｹｰｷ" ;
					break ;
				// Ids 93 to 113 each have a name, the same range that GetImgId maps to 141 to 161.
				case 93 :
					getName = "ｱﾗｻﾞﾝｺﾞｰﾙﾄﾞ" ;
					break ;
				case 94 :
					getName = "ｱﾗｻﾞﾝｼﾙﾊﾞｰ" ;
					break ;
				case 95 :
					getName = "ｺｺｱﾊﾟｳﾀﾞｰ" ;
					break ;
				case 96 :
					getName = "金箔" ;
					break ;
				case 97 :
					getName = "星ｸｯｷｰ" ;
					break ;
				case 98 :
					getName = "無糖生ｸﾘｰﾑ" ;
					break ;
				case 99 :
					getName = "ひなあられ" ;
					break ;
				case 100 :
					getName = "琥珀糖" ;
					break ;
				case 101 :
					getName = "ｳｸﾞｲｽきな粉" ;
					break ;
				case 102 :
					getName = "抹茶ﾁｮｺ" ;
					break ;
				case 103 :
					getName = "ｸﾞﾚｰﾌﾟﾌﾙｰﾂ" ;
					break ;
				case 104 :
					getName = "巻きﾁｮｺ" ;
					break ;
				case 105 :
					getName = "ﾄﾘｭﾌﾎﾞｰﾙ" ;
					break ;
				case 106 :
					getName = "ｺﾞｰﾔ果汁" ;
					break ;
				case 107 :
					getName = "ｺｺﾅｯﾂﾐﾙｸ" ;
					break ;
				case 108 :
					getName = "ｺｰﾋｰｼﾛｯﾌﾟ" ;
					break ;
				case 109 :
					getName = "ｶﾎﾞﾁｬﾋﾟｭｰﾚ" ;
					break ;
				case 110 :
					getName = "ﾋﾔﾏ･ﾋ･ﾁｮｺ" ;
					break ;
				case 111 :
					getName = "ﾗｽﾞﾍﾞﾘｰｿｰｽ" ;
					break ;
				case 112 :
					getName = "ｷｳｲｿｰｽ" ;
					break ;
				case 113 :
					getName = "ﾄﾛﾋﾟｶﾙｿｰｽ" ;
					break ;
			}

			return getName ;
		}


		//*********************************************************
		//重力を使って移動を制御する
		//*********************************************************
		public void Move()
		{
			// vy_ gains G before y_ moves, so each frame's fall uses the already-accelerated
			// speed.
			vy_ += G ;
			y_ += vy_ ;

			// On reaching y_ 174 or beyond, y_ is clamped there and vy_ is reversed and scaled by
			// E; for example, with vy_ 6 and E 0.5 it becomes -3.
			if ( y_ >= 174f )
			{
				y_ = 174f ;
				vy_ = -( vy_ * E ) ;
				// defVx_ shrinks by FRICTION only on ground contact, and vx_ is reset from it
				// here, so horizontal speed changes only at bounces.
				defVx_ = defVx_ * FRICTION ;
				vx_ = defVx_ ;
			}

			//横方向の動き x座標を制御
			if ( dir_ == 0 ) 
			{
				// dir_ 0 increases x_ by vx_ and dir_ 1 decreases it; any other dir_ leaves x_
				// unchanged.
				x_ += vx_ ;

			}
			if ( dir_ == 1 ) 
			{
				x_ -= vx_ ;
			}

			// The right edge uses the width of the image for id_, so id_ must have a case in
			// GetImgId. The edge is computed before the left clamp, and the right check runs last,
			// so if both fire in one call the right clamp wins.
			int imgRightX = ( int )( x_ + AppData.resMaterial_.img[ GetImgId( id_ ) ].GetWidth() ) ;
			// x_ is kept between -50 and 110 minus the image width, and hitting either side clamps
			// x_ and flips dir_ so the material turns back; for a 40-wide image the right clamp
			// sets x_ to 70 and dir_ to 1.
			if ( x_ < -50 )
			{
				x_ = -50 ;
				dir_ = 0 ;
			}
			if ( imgRightX > 110 ) 
			{
				x_ = 110 - AppData.resMaterial_.img[ GetImgId( id_ ) ].GetWidth() ;
				dir_ = 1 ;
			}
		}
	}
}
