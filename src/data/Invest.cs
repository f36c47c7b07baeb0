namespace data
{
	public class Invest {
		public Invest(int p0) { }
		public void Act() { throw new System.NotImplementedException(); }
		public bool CheckActCondition() { throw new System.NotImplementedException(); }
		public string name_;
	}
}
