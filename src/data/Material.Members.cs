namespace data
{
	public partial class Material {
		public Material() { }
		public Material(int p0) { }
		public void AdjustOffset() { throw new System.NotImplementedException(); }
		public int appearance_;
		public int appearanceMag_;
		public bool available_;
		public int bonusIconDraw_;
		public int caloryLimit_;
		public string caption_;
		public bool checkedComp_;
		public void CheckLvUseItem() { throw new System.NotImplementedException(); }
		public int chocolate_;
		public int cost_;
		public int cream_;
		public void CulcDrawPos() { throw new System.NotImplementedException(); }
		public void DecideGrowthRate(int p0) { throw new System.NotImplementedException(); }
		public float defVx_;
		public float defVy_;
		public int dir_;
		public void Draw(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public void DrawEffect(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public void DrawFront(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public void DrawPointCenter(kairo.unity.ui.Graphics p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public object drawX_;
		public int drawY_;
		public float E;
		public bool emitEffect_;
		public bool exist_;
		public int exp_;
		public void FallWithoutEffect() { throw new System.NotImplementedException(); }
		public int flash_;
		public int flavor_;
		public int flavorMag_;
		public int foodCost_;
		public float FRICTION;
		public int fruit_;
		public float G;
		public int genre_;
		public int GetDrawHeight() { throw new System.NotImplementedException(); }
		public int GetFruit(int p0) { throw new System.NotImplementedException(); }
		public int[] GetImgColor(int p0) { throw new System.NotImplementedException(); }
		public int GetImgDepth(int p0) { throw new System.NotImplementedException(); }
		public int GetOkashiWayou(int p0) { throw new System.NotImplementedException(); }
		public int GetSize(int p0) { throw new System.NotImplementedException(); }
		public int GetTypeA(int p0) { throw new System.NotImplementedException(); }
		public float groundNow_;
		public bool havePara_;
		public int height_;
		public static bool huttobiNow_;
		public int id_;
		public int imgDepth_;
		public int imgId_;
		public int item_boost_calory;
		public int item_boost_price;
		public int item_boost_sweet;
		public int item_boost_temperature;
		public int item_boost_tex;
		public int item_use_amount;
		public void LevelUp() { throw new System.NotImplementedException(); }
		public string name_;
		public string namePrefix_;
		public string nameSuffix_;
		public int NextLvNeedExp() { throw new System.NotImplementedException(); }
		public int okashiKind_;
		public data.Material OriginMaterial() { throw new System.NotImplementedException(); }
		public int price_;
		public int sauce_;
		public void SetOkashiKind() { throw new System.NotImplementedException(); }
		public int size_;
		public int state_;
		public int stateBefore_;
		public int sweet_;
		public int taste_;
		public int tasteMag_;
		public int temperature_;
		public int tex_;
		public int type_;
		public void Update() { throw new System.NotImplementedException(); }
		public float vx_;
		public float vy_;
		public int wayou_;
		public float x_;
		public float y_;
		public enum GENRE { SHELF }
		public enum SIZE { CAKE }
	}
}
