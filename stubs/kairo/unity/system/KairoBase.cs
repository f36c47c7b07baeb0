namespace kairo.unity.system
{
	public class KairoBase {
		public void AccessCounter(int p0, string p1) { throw new System.NotImplementedException(); }
		public void AddPaymentMoney(string p0, string p1, string p2, int p3, int p4, bool p5) { throw new System.NotImplementedException(); }
		public long GetFriendIdInt() { throw new System.NotImplementedException(); }
		public static kairo.unity.system.KairoBase GetInstance() { throw new System.NotImplementedException(); }
		public int GetPaymentMoney() { throw new System.NotImplementedException(); }
		public void Save() { throw new System.NotImplementedException(); }
		public void SetReserveSaveEnable(bool p0) { throw new System.NotImplementedException(); }
	}
}
