namespace game
{
	public class GameDataRecord {
		public GameDataRecord(int p0, int p1, bool p2) { }
		public GameDataRecord(int p0, bool p1) { }
		public void Add(string p0, long p1) { throw new System.NotImplementedException(); }
		public void Add(string p0, string p1) { throw new System.NotImplementedException(); }
		public void Add(string p0, byte[] p1) { throw new System.NotImplementedException(); }
		public void Add(string p0) { throw new System.NotImplementedException(); }
		public int GetFriendId() { throw new System.NotImplementedException(); }
		public int GetNumber() { throw new System.NotImplementedException(); }
		public string GetString(string p0) { throw new System.NotImplementedException(); }
		public int GetValue(string p0) { throw new System.NotImplementedException(); }
	}
}
