namespace java.lang
{
	public class JSystem {
		public static void Arraycopy(System.Array p0, int p1, System.Array p2, int p3, int p4) { throw new System.NotImplementedException(); }
		public static long CurrentTimeMillis() { throw new System.NotImplementedException(); }
	}
}
