namespace data
{
	public partial class Sweets {
		// コンボ倍率(チャンス時はMakingForm.CulcChanceの値が入る)
		public static int chanceBonus = 1;
		// コンボごとの加算値 {見た目, 味, 香り} (COMBO_SAME_FRUIT～COMBO_JUICY)
		public static int[][] COMBO_PARA = new int[][] {
			new int[] { 10 , 20 , 10 } ,	// 同じフルーツ
			new int[] { 20 , 10 ,  0 } ,	// 下がお皿
			new int[] { 15 , 15 ,  5 } ,	// ソースとお皿
			new int[] {  0 , 30 , 10 } ,	// 甘い×甘い
			new int[] { 30 ,  0 ,  5 } ,	// デコ重ね
			new int[] { 25 , 10 ,  0 } ,	// 大中
			new int[] { 10 , 20 , 15 } ,	// 液体と固体
			new int[] {  5 , 25 , 25 } ,	// 絶対零度
			new int[] { 35 , 15 ,  5 } ,	// 大皿大
			new int[] { 20 , 30 , 20 } ,	// あんみつ
			new int[] { 40 , 20 , 10 } ,	// 大中小
			new int[] { 30 , 10 , 10 } ,	// 同じ色
			new int[] { 10 , 30 ,  5 } ,	// 食感プラス
			new int[] { 35 ,  5 , 10 } ,	// 色のアクセント
			new int[] { 30 , 10 , 15 } ,	// 補色
			new int[] { 20 , 25 , 30 } ,	// 和風
			new int[] { 40 , 30 , 20 } ,	// アラモード
			new int[] { 25 , 35 , 20 } ,	// 金時
			new int[] { 25 , 30 , 25 } ,	// みつ豆
			new int[] { 30 , 40 , 30 } ,	// モンブラン
			new int[] { 50 , 10 , 10 } ,	// ダイナミックデコ
			new int[] { 45 , 20 , 15 } ,	// デコ城
			new int[] { 20 , 40 , 40 } ,	// ジューシー
		};
		public static bool culcComboAll_;
		public static bool dendouEndFrameExtend_;
		// 情報アイコンの描画ずれ
		public static int icon_zure_x = 0;
		public static int icon_zure_y = 0;
		private static data.Sweets inst_;
		// 作成中のお菓子(初めて使う時に作る)
		public static data.Sweets instance_ {
			get {
				if ( inst_ == null ) {
					inst_ = new Sweets();
				}
				return inst_;
			}
			set { inst_ = value; }
		}
		public static java.util.Random random_ = new java.util.Random();
	}
}
