namespace kairo.unity.util
{
	public class BitUtil {
		public static bool Check(int p0, int p1) { throw new System.NotImplementedException(); }
	}
}
