namespace data
{
	public class Character {
		public Character(int p0) { }
		public void Draw(kairo.unity.ui.Graphics p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public void DrawBodyLower(kairo.unity.ui.Graphics p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public void DrawBodyUpper(kairo.unity.ui.Graphics p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public void DrawClerkHead(kairo.unity.ui.Graphics p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public void DrawHead(kairo.unity.ui.Graphics p0, int p1, int p2, int p3, bool p4, int p5) { throw new System.NotImplementedException(); }
		public void DrawHead(kairo.unity.ui.Graphics p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); }
		public void DrawHead(kairo.unity.ui.Graphics p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public void DrawWaitMove(kairo.unity.ui.Graphics p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); }
		public int GetBodyLower(bool p0) { throw new System.NotImplementedException(); }
		public int GetBodyUpper(bool p0) { throw new System.NotImplementedException(); }
		public static int GetCharaLikeType(int p0) { throw new System.NotImplementedException(); }
		public int GetHead(bool p0) { throw new System.NotImplementedException(); }
		public static string GetNameFromKind(int p0) { throw new System.NotImplementedException(); }
		public static string GetSkillCaption(int p0) { throw new System.NotImplementedException(); }
		public int id_;
		public string name_;
	}
}
