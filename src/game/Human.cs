namespace game
{
	public class Human {
		public Human() { }
		public void AddNewLikeFrame(int p0, int p1, int p2, bool p3, int p4) { throw new System.NotImplementedException(); }
		public void AddNewLikeFrame(int p0, int p1, int p2, bool p3) { throw new System.NotImplementedException(); }
		public void AddScript(int p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); }
		public void AddScript(int p0, int p1) { throw new System.NotImplementedException(); }
		public void AddScript(int p0) { throw new System.NotImplementedException(); }
		public void AddScript(int p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public int badPrepare_;
		public bool beated_;
		public int bodyLower_;
		public int bodyUpper_;
		public void ChangeMove() { throw new System.NotImplementedException(); }
		public int charge_;
		public bool CheckBurstEffectExist() { throw new System.NotImplementedException(); }
		public int CheckDendouMaterialLike(data.Material p0) { throw new System.NotImplementedException(); }
		public bool CheckFriend() { throw new System.NotImplementedException(); }
		public bool CheckWaitAddNewLike() { throw new System.NotImplementedException(); }
		public bool clapDontSmile_;
		public void ClearScript() { throw new System.NotImplementedException(); }
		public int comeAmountCount_;
		public int comeAmountLimit_;
		public int contract_;
		public void CopyHuman(game.Human p0) { throw new System.NotImplementedException(); }
		public int CulcLikeFireAmount() { throw new System.NotImplementedException(); }
		public bool damaged_myshop_com;
		public bool damaged_org;
		public bool damaged_rival1_com;
		public bool damaged_rival2_com;
		public int defaultMoney_;
		public static int dendou_bonus_amount_;
		public void DendouDraw(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public int dendouFukidashiFrame_;
		public int dendouFukidashiMaterialId_;
		public int direction_;
		public void Draw(kairo.unity.ui.Graphics p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); }
		public void Draw(kairo.unity.ui.Graphics p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public void Draw(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, bool p4, bool p5) { throw new System.NotImplementedException(); }
		public void DrawDendouFire(kairo.unity.ui.Graphics p0, int p1) { throw new System.NotImplementedException(); }
		public void DrawDendouFukidashiAll(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public void DrawDendouUpHanabi(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public void DrawEffectBurstDendou(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public void DrawHanabi(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public void DrawSpecialHanabi(kairo.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public void DrawTempFukidashi(kairo.unity.ui.Graphics p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public void DrawWait(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5, object p6, int p7, object p8, int p9, int p10) { throw new System.NotImplementedException(); }
		public int eatReaction_;
		public java.util.Vector effectBurst_;
		public void EraseAura() { throw new System.NotImplementedException(); }
		public bool exist_;
		public bool fireNowJumbo_;
		public bool fireNowRainbow_;
		public bool fireNowRed_;
		public bool fireNowYellow_;
		public bool firstComeInShop_;
		public bool flagClerk_;
		public int frame_;
		public int friendId_;
		public int fukidashi_;
		public int fukidashiWait_;
		public int GetAllDendouSaitenPoint(bool p0) { throw new System.NotImplementedException(); }
		public int GetDendouTalkId(data.Material p0) { throw new System.NotImplementedException(); }
		public int GetGivePresentAmount() { throw new System.NotImplementedException(); }
		public int GetLevelMoneyBoost() { throw new System.NotImplementedException(); }
		public data.Sweets GetMostLikeOkashiFromRecipe() { throw new System.NotImplementedException(); }
		public int greatSuccessAmount_;
		public object hand_;
		public int head_;
		public int hp_;
		public int id_;
		public void InitAllLikeFrame() { throw new System.NotImplementedException(); }
		public void InitDendouUpHanabi() { throw new System.NotImplementedException(); }
		public void InitGoHome() { throw new System.NotImplementedException(); }
		public int item_boost_charge;
		public int item_boost_make;
		public int item_boost_speed;
		public bool judgeFlag_;
		public void LevelUp() { throw new System.NotImplementedException(); }
		public int like_1_attack_frame;
		public int like_1_frame;
		public int like_1_x;
		public int like_1_y;
		public int like_2_attack_frame;
		public int like_2_frame;
		public int like_2_x;
		public int like_2_y;
		public int like_3_attack_frame;
		public int like_3_frame;
		public int like_3_x;
		public int like_3_y;
		public int like_4_attack_frame;
		public int like_4_frame;
		public int like_4_x;
		public int like_4_y;
		public static int LIKE_SLOT_1_X;
		public static int LIKE_SLOT_1_Y;
		public static int LIKE_SLOT_2_X;
		public static int LIKE_SLOT_2_Y;
		public static int LIKE_SLOT_3_X;
		public static int LIKE_SLOT_3_Y;
		public static int LIKE_SLOT_4_X;
		public static int LIKE_SLOT_4_Y;
		public data.Sweets likeSweets_;
		public long lvUpCost_;
		public int makingSpeed_;
		public bool male_;
		public int money_lv_;
		public string name_;
		public bool notBeHurry_;
		public string notice_;
		public int nowLookOkashiUpSatisfaction;
		public bool requestDoneA_;
		public bool requestDoneB_;
		public bool requestDoneC_;
		public bool requestDoneD_;
		public int requestLvC_;
		public void Reset() { throw new System.NotImplementedException(); }
		public int role_;
		public long salary_;
		public int satisfaction_;
		public void SetCharacter(data.Character p0) { throw new System.NotImplementedException(); }
		public void SetDendouEatLimit() { throw new System.NotImplementedException(); }
		public void SetDendouFukidashi(int p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public void SetDendouLikeComment(int p0) { throw new System.NotImplementedException(); }
		public void SetFukidashi(int p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public void SetHanabi() { throw new System.NotImplementedException(); }
		public void SetSpecialHanabi() { throw new System.NotImplementedException(); }
		public int smilePrepare_;
		public static int sousouCount_;
		public int speed_;
		public int state_;
		public object type_;
		public void Update() { throw new System.NotImplementedException(); }
		public void UpdateDendouLimited() { throw new System.NotImplementedException(); }
		public void UpdateFukidashi(bool p0) { throw new System.NotImplementedException(); }
		public void UseSkill(data.Material p0) { throw new System.NotImplementedException(); }
		public string UseSkillString() { throw new System.NotImplementedException(); }
		public float x_;
		public float y_;
		public enum ANIM_MODE { ANIM_MODE_DENDOU_SAITEN }
		public enum DIRECTION { DIRECTION_LEFT }
	}
}
