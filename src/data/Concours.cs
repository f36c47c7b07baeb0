namespace data
{
	public class Concours {
		public Concours(int p0, int p1) { }
		public string caption_;
		public static int CulcConcourComplete_A(int p0, int p1, data.Sweets p2) { throw new System.NotImplementedException(); }
		public static int CulcConcourComplete_B(int p0, int p1, data.Sweets p2) { throw new System.NotImplementedException(); }
		public static int CulcConcourComplete_C(int p0, int p1, data.Sweets p2) { throw new System.NotImplementedException(); }
		public static int CulcConcourOriginal_A(int p0, int p1, data.Sweets p2) { throw new System.NotImplementedException(); }
		public static int CulcConcourOriginal_B(int p0, int p1, data.Sweets p2) { throw new System.NotImplementedException(); }
		public static int CulcConcourOriginal_C(int p0, int p1, data.Sweets p2) { throw new System.NotImplementedException(); }
		public void DrawRewardInfo(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public static int[] GetConcoursHuman(int p0) { throw new System.NotImplementedException(); }
		public static int GetExpense(int p0, int p1) { throw new System.NotImplementedException(); }
		public static string GetName(int p0) { throw new System.NotImplementedException(); }
		public int[] GetRewardItemMatome() { throw new System.NotImplementedException(); }
		public string GetRewStringAndExe() { throw new System.NotImplementedException(); }
		public static data.Sweets GetRivalSweets(int p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public int[] GetVariousReward() { throw new System.NotImplementedException(); }
		public int id_;
		public int lv_;
		public int needAppearance_;
		public int needFlavor_;
		public int needTaste_;
		public static int[] SetRivalPoint(int p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public int[] WinReward() { throw new System.NotImplementedException(); }
	}
}
