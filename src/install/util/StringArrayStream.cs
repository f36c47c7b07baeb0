namespace install.util
{
	public class StringArrayStream {
		public StringArrayStream(string p0, string p1) { }
		public int GetInt() { throw new System.NotImplementedException(); }
		public string GetString() { throw new System.NotImplementedException(); }
	}
}
