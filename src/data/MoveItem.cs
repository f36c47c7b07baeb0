namespace data
{
	public class MoveItem {
		public MoveItem(int p0) { }
		public int amount_;
		public int charm_;
		public double charmReduceMag_;
		public double charmUpMag_;
		public static int CheckCompItemKind(int p0) { throw new System.NotImplementedException(); }
		public void EquipTargetSlot(int p0) { throw new System.NotImplementedException(); }
		public static string GetCaption(int p0) { throw new System.NotImplementedException(); }
		public static string GetCompName(int id) { throw new System.NotImplementedException(); }
		public static int[] GetComposition(int p0) { throw new System.NotImplementedException(); }
		public static int[] GetCompositionEstimateList() { throw new System.NotImplementedException(); }
		public static int GetCompositionEstimateListAmount() { throw new System.NotImplementedException(); }
		public static int GetEventRewardRare(int p0) { throw new System.NotImplementedException(); }
		public static int GetMedalRewardRare(int p0) { throw new System.NotImplementedException(); }
		public static string GetName(int p0) { throw new System.NotImplementedException(); }
		public static int GetRare(int p0) { throw new System.NotImplementedException(); }
		public static int GetRareComp(int p0) { throw new System.NotImplementedException(); }
		public static int[] GetUseItemEffect_Clerk(int p0) { throw new System.NotImplementedException(); }
		public static int[] GetUseItemEffect_Material(int p0, int p1) { throw new System.NotImplementedException(); }
		public static int GetUseItemExp_Material(int p0) { throw new System.NotImplementedException(); }
		public static int GetWeight(int p0) { throw new System.NotImplementedException(); }
		public int id_;
		public int kutikomi_;
		public double kutikomiReduceMag_;
		public double kutikomiUpMag_;
		public string name_;
		public int stamina_;
		public double staminaReduceMag_;
		public double staminaUpMag_;
		public void Update() { throw new System.NotImplementedException(); }
	}
}
