namespace install.util
{
	/// <summary>
	/// Reads a text as a row of pieces cut at a separator: each GetString/GetInt takes the next
	/// piece. Past the end GetString gives null and GetInt throws.
	/// </summary>
	public class StringArrayStream {
		private string[] parts_;
		private int pos_;

		public StringArrayStream(string p0, string p1) {
			parts_ = (p0 ?? "").Split(new string[] { p1 }, System.StringSplitOptions.None);
		}

		public int GetInt() {
			return int.Parse(GetString().Trim());
		}

		public string GetString() {
			return pos_ < parts_.Length ? parts_[pos_++] : null;
		}
	}
}
