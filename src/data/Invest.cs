/*
 * Investment plans that cost money and later unlock customers. Act pays the cost, records it for
 * the month and marks the plan as running in GameForm. Finish, called when the result arrives,
 * removes the plan from GameForm's list, adds its two customers and unlocks the next plan.
 */
using main ;
using form ;

namespace data
{
	// 経営計画(投資): 資金を払って新しい客層を開拓する
	public class Invest {
		private static readonly string[] NAME = {
			"ﾁﾗｼ配り" , "商店街に看板" , "ﾌﾘｰﾍﾟｰﾊﾟｰ広告" , "学校の前で宣伝" , "ｵﾌｨｽ街に出張販売" , "公園でｲﾍﾞﾝﾄ" , "ﾗｼﾞｵCM" , "ﾃﾚﾋﾞCM" , "雑誌に特集記事" , "ｸﾞﾙﾒｻｲﾄに掲載" ,
			"駅に大きな看板" , "有名人にﾌﾟﾚｾﾞﾝﾄ" , "海外の雑誌に広告" , "豪華客船に出店" , "ﾃｰﾏﾊﾟｰｸとｺﾗﾎﾞ" , "飛行機の機内販売" , "世界ﾂｱｰ宣伝" , "月面ﾃﾞﾊﾟｰﾄ出店" , "宇宙ｽﾃｰｼｮﾝ宣伝" , "伝説の広告塔" } ;
		public Invest(int p0) {
			id_ = p0 ;
			name_ = p0 >= 0 && p0 < NAME.Length ? NAME[ p0 ] : string.Empty ;
			// The cost grows with the square of the ID: ID 0 costs 10000 and ID 2 costs 90000.
			cost_ = 10000L * ( p0 + 1 ) * ( p0 + 1 ) ;
		}
		private int id_ ;
		public long cost_ ;
		// 費用を払って計画を始める: 月末に結果が出る(GameForm.Shop の UpdateClock)
		public void Act() {
			AppData a = AppData.GetInstance() ;
			a.SubMoney( cost_ ) ;
			a.AddThisMonth( AppData.AC_INVEST , ( int )cost_ ) ;
			GameForm.investDoing_ = id_ ;
		}
		// 計画の結果: この計画の客層(お客さん2人)が来るようになり、この計画は一覧から外れ、次の計画が選べる
		public static void Finish(int id) {
			int n = 0 ;
			for ( int i = 0 ; i < GameForm.nowInvestAmount_ ; i++ ) {
				// Compacts the list in place and keeps its order; every entry equal to id is
				// dropped.
				if ( GameForm.nowInvestIdOrder_[ i ] != id ) GameForm.nowInvestIdOrder_[ n++ ] = GameForm.nowInvestIdOrder_[ i ] ;
			}
			GameForm.nowInvestAmount_ = n ;
			// Plan 2 brings customers 26 and 27.
			GameForm.SetNewCustomer( 20 + id * 3 ) ;
			GameForm.SetNewCustomer( 21 + id * 3 ) ;
			GameForm.SetInvestAvailable_( id + 1 ) ;
			GameForm.investDoing_ = -1 ;
		}
		// 資金が足りて、ほかの計画を実行中でない
		public bool CheckActCondition() {
			AppData a = AppData.GetInstance() ;
			return a != null && a.GetNowMoney() >= cost_ && !GameForm.CheckInvestDoing() ;
		}
		public string name_;
	}
}
