// Replacement for java.util.Random: a random number source over System.Random.
namespace java.util
{
	public class Random {
		private System.Random rnd_ = new System.Random();

		// 0 <= result < bound, as Java's nextInt(bound).
		public int NextInt(int p0) {
			if (p0 <= 0) {
				throw new System.ArgumentException("bound must be positive");
			}
			lock (rnd_) {
				return rnd_.Next(p0);
			}
		}
	}
}
