namespace java.util
{
	public class Random {
		public int NextInt(int p0) { throw new System.NotImplementedException(); }
	}
}
