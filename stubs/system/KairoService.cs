// Stand-in for the game server client (KairoService): a local server that keeps game-data rows and answers from them.
using System.Collections.Generic;
using game;
using java.io;
using kairo.unity.io;
using kairo.unity.util;

namespace system
{
	/// <summary>
	/// The game's client for the score server. The server here is a local stand-in: uploaded
	/// game-data rows are kept in memory and in the save folder (RecordStore store 9, record 3),
	/// and queries are answered from them; an upload also keeps its account's name (t_user.name,
	/// the environment variable SWEETS_NAME) in the row. Login always succeeds; no outside host is called.
	/// </summary>
	public class KairoService {
		private static KairoService instance_;
		private bool login_;
		private readonly object lock_ = new object();
		private Dictionary<long, Dictionary<string, object>> rows_;

		public static system.KairoService GetInstance() {
			if (instance_ == null) {
				instance_ = new KairoService();
			}
			return instance_;
		}

		public bool IsLogin() { return login_; }
		public void ConnectLogin(bool p0, bool p1) { login_ = true; }
		public int GetFriendId() { return (int)kairo.unity.system.KairoBase.GetInstance().GetFriendIdInt(); }

		// True when the server has a newer app version; the stand-in knows of none.
		public bool CheckAppliVersion() { return false; }

		// Reports used goods; the stand-in takes them all.
		public bool UsePaymentMoney(List<kairo.unity.system.payment.PaymentDataRecord> p0, bool p1) { return true; }

		/// <summary>
		/// Writes the record's columns to its row (creating the row when asked) and answers with
		/// the row's columns that were set or asked for.
		/// </summary>
		public GameDataRecord ConnectGameData(GameDataRecord record) {
			lock (lock_) {
				Dictionary<long, Dictionary<string, object>> rows = Rows();
				int fid = record.friendId_ < 0 ? GetFriendId() : record.friendId_;
				long key = ((long)fid << 20) | (uint)record.number_;
				rows.TryGetValue(key, out Dictionary<string, object> row);
				if (row == null && (record.create_ || record.values_.Count > 0)) {
					rows[key] = row = new Dictionary<string, object>();
				}
				GameDataRecord res = new GameDataRecord(fid, record.number_, false);
				if (row == null) {
					return res;
				}
				foreach (KeyValuePair<string, object> kv in record.values_) {
					row[kv.Key] = kv.Key.StartsWith("v") && kv.Value is string s ? Eval(row, s) : kv.Value;
				}
				// the uploader's account name (the platform's profile, here SWEETS_NAME) goes with its own row
				string name = System.Environment.GetEnvironmentVariable("SWEETS_NAME");
				if (fid == GetFriendId() && record.values_.Count > 0 && !string.IsNullOrEmpty(name)) {
					row["t_user.name"] = name;
				}
				if (record.values_.Count > 0) {
					SaveRows();
				}
				foreach (string k in record.requests_) {
					if (row.TryGetValue(k, out object v)) {
						res.values_[k] = v;
					}
				}
				foreach (string k in record.values_.Keys) {
					res.values_[k] = row[k];
				}
				return res;
			}
		}

		public GameDataRecord[] ConnectGameData(GameDataRecord[] records) {
			GameDataRecord[] res = new GameDataRecord[records.Length];
			for (int i = 0; i < records.Length; i++) {
				res[i] = ConnectGameData(records[i]);
			}
			return res;
		}

		/// <summary>
		/// Ranking of the rows that meet every "key=value" of the condition (pid is this game's),
		/// ordered by the order column (descending when p5). Group 0 is the top p4 rows, group 1 the
		/// p4 rows around the player p0. Each row carries the asked columns and its "_rank" (1 = top).
		/// </summary>
		public GameDataRecord[][] ConnectGameDataRanking(int p0, string p1, string p2, string p3, string p4, bool p5, object p6) {
			lock (lock_) {
				List<KeyValuePair<long, Dictionary<string, object>>> list = new List<KeyValuePair<long, Dictionary<string, object>>>();
				foreach (KeyValuePair<long, Dictionary<string, object>> kv in Rows()) {
					if (Match(kv.Value, p2)) {
						list.Add(kv);
					}
				}
				list.Sort((a, b) => {
					int c = Num(a.Value, p3).CompareTo(Num(b.Value, p3));
					return p5 ? -c : c;
				});
				int limit = java.lang.JInteger.ParseInt(p4);
				int me = list.FindIndex(kv => (int)(kv.Key >> 20) == p0);
				int from = me < 0 ? list.Count : System.Math.Max(0, System.Math.Min(me - limit / 2, list.Count - limit));
				return new GameDataRecord[][] { Group(list, 0, limit, p1), Group(list, from, limit, p1) };
			}
		}

		private GameDataRecord[] Group(List<KeyValuePair<long, Dictionary<string, object>>> list, int from, int limit, string columns) {
			List<GameDataRecord> g = new List<GameDataRecord>();
			for (int i = from; i < list.Count && i < from + limit; i++) {
				GameDataRecord r = new GameDataRecord((int)(list[i].Key >> 20), (int)(list[i].Key & 0xFFFFF), false);
				foreach (string c in columns.Split(',')) {
					if (list[i].Value.TryGetValue(c.Trim(), out object v)) {
						r.values_[c.Trim()] = v;
					}
				}
				r.values_["_rank"] = (long)(i + 1);
				g.Add(r);
			}
			return g.ToArray();
		}

		private static bool Match(Dictionary<string, object> row, string condition) {
			foreach (string c in condition.Split(',')) {
				string[] kv = c.Split('=');
				if (kv.Length != 2) {
					continue;
				}
				string k = kv[0].Trim();
				long want = long.Parse(kv[1].Trim());
				long have = row.ContainsKey(k) ? Num(row, k) : k == "pid" ? kairo.common.cfg.Config.PID : 0;
				if (have != want) {
					return false;
				}
			}
			return true;
		}

		private static long Num(Dictionary<string, object> row, string k) {
			return row.TryGetValue(k, out object v) && v is long l ? l : 0;
		}

		// "v1+1", "v1-2" or a plain number, against the row's current values.
		private static long Eval(Dictionary<string, object> row, string expr) {
			int op = expr.IndexOfAny(new char[] { '+', '-' }, 1);
			if (op < 0) {
				return long.TryParse(expr, out long n) ? n : Num(row, expr.Trim());
			}
			long a = Eval(row, expr.Substring(0, op));
			long b = long.Parse(expr.Substring(op + 1).Trim());
			return expr[op] == '+' ? a + b : a - b;
		}

		// Rows file: count, then key, column count and columns (name, kind 0 long / 1 text / 2 bytes, value).
		private Dictionary<long, Dictionary<string, object>> Rows() {
			if (rows_ != null) {
				return rows_;
			}
			rows_ = new Dictionary<long, Dictionary<string, object>>();
			byte[] data = RecordStore.ReadRecord(9, 3);
			if (data == null) {
				return rows_;
			}
			try {
				ByteArrayInputStream s = new ByteArrayInputStream(data);
				int n = StreamUtil.ReadInt(s);
				for (int i = 0; i < n; i++) {
					long key = StreamUtil.ReadLong(s);
					Dictionary<string, object> row = new Dictionary<string, object>();
					int cols = StreamUtil.ReadInt(s);
					for (int c = 0; c < cols; c++) {
						string name = StreamUtil.ReadString(s);
						int kind = StreamUtil.ReadByte(s);
						if (kind == 0) {
							row[name] = StreamUtil.ReadLong(s);
						} else if (kind == 1) {
							row[name] = StreamUtil.ReadString(s);
						} else {
							byte[] b = new byte[StreamUtil.ReadInt(s)];
							s.Read(b, 0, b.Length);
							row[name] = b;
						}
					}
					rows_[key] = row;
				}
			} catch (System.Exception e) {
				Log.Info("server rows", e);
			}
			return rows_;
		}

		private void SaveRows() {
			ByteArrayOutputStream os = new ByteArrayOutputStream();
			StreamUtil.WriteInt(os, rows_.Count);
			foreach (KeyValuePair<long, Dictionary<string, object>> kv in rows_) {
				StreamUtil.WriteLong(os, kv.Key);
				StreamUtil.WriteInt(os, kv.Value.Count);
				foreach (KeyValuePair<string, object> col in kv.Value) {
					StreamUtil.WriteString(os, col.Key);
					if (col.Value is long l) {
						StreamUtil.WriteByte(os, 0);
						StreamUtil.WriteLong(os, l);
					} else if (col.Value is byte[] b) {
						StreamUtil.WriteByte(os, 2);
						StreamUtil.WriteInt(os, b.Length);
						os.Write(b, 0, b.Length);
					} else {
						StreamUtil.WriteByte(os, 1);
						StreamUtil.WriteString(os, col.Value as string);
					}
				}
			}
			RecordStore.WriteRecord(9, 3, os.ToByteArray());
		}
	}
}
