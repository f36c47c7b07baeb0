namespace system
{
	public class KairoService {
		public bool CheckAppliVersion() { throw new System.NotImplementedException(); }
		public game.GameDataRecord ConnectGameData(game.GameDataRecord record) { throw new System.NotImplementedException(); }
		public game.GameDataRecord[] ConnectGameData(game.GameDataRecord[] records) { throw new System.NotImplementedException(); }
		public game.GameDataRecord[][] ConnectGameDataRanking(int p0, string p1, string p2, string p3, string p4, bool p5, object p6) { throw new System.NotImplementedException(); }
		public void ConnectLogin(bool p0, bool p1) { throw new System.NotImplementedException(); }
		public int GetFriendId() { throw new System.NotImplementedException(); }
		public static system.KairoService GetInstance() { throw new System.NotImplementedException(); }
		public bool IsLogin() { throw new System.NotImplementedException(); }
		public bool UsePaymentMoney(System.Collections.Generic.List<kairo.unity.system.payment.PaymentDataRecord> p0, bool p1) { throw new System.NotImplementedException(); }
	}
}
