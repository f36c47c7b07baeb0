namespace UnityEngine
{
	public class Debug {
		public static void LogException(System.Exception p0) { throw new System.NotImplementedException(); }
	}
}
