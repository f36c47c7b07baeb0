// Stand-in for the game server's game-data record (GameDataRecord): a row of named columns sent to or read from the local server.
namespace game
{
	/// <summary>
	/// One game-data row on the score server, keyed by friend id and record number. Add(key, value)
	/// sets a column to upload (a string on a v-column is an expression such as "v1+1"), Add(key)
	/// asks for a column; the server's answer comes back as a record whose GetValue/GetString read it.
	/// </summary>
	public class GameDataRecord {
		// -1: the player's own friend id, filled in by KairoService.
		internal int friendId_ = -1;
		internal int number_;
		internal bool create_;
		internal System.Collections.Generic.Dictionary<string, object> values_ = new System.Collections.Generic.Dictionary<string, object>();
		internal System.Collections.Generic.List<string> requests_ = new System.Collections.Generic.List<string>();

		// friend id, record number, create the row when missing.
		public GameDataRecord(int p0, int p1, bool p2) {
			friendId_ = p0;
			number_ = p1;
			create_ = p2;
		}

		// The player's own row number p0.
		public GameDataRecord(int p0, bool p1) {
			number_ = p0;
			create_ = p1;
		}

		public void Add(string p0, long p1) { values_[p0] = p1; }
		public void Add(string p0, string p1) { values_[p0] = p1; }
		public void Add(string p0, byte[] p1) { values_[p0] = p1; }

		public void Add(string p0) {
			if (!requests_.Contains(p0)) {
				requests_.Add(p0);
			}
		}

		public int GetFriendId() { return friendId_; }
		public int GetNumber() { return number_; }

		public string GetString(string p0) {
			return values_.TryGetValue(p0, out object v) && v != null ? v as string ?? v.ToString() : null;
		}

		// A data column such as "d1" (for AppData.SetAllFriendCustomer), or null.
		public byte[] GetBytes(string p0) {
			return values_.TryGetValue(p0, out object v) ? v as byte[] : null;
		}

		// A number column (0 when absent or not a number).
		public int GetValue(string p0) {
			if (!values_.TryGetValue(p0, out object v)) {
				return 0;
			}
			if (v is long l) {
				return (int)l;
			}
			return v is string s && long.TryParse(s, out long n) ? (int)n : 0;
		}
	}
}
