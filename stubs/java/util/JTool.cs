namespace java.util
{
	public class JTool {
		public static T MakeArray<T>(int[] dims) { throw new System.NotImplementedException(); }
	}
}
