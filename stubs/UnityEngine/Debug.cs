// Stand-in for UnityEngine.Debug: exceptions go to stderr.
namespace UnityEngine
{
	public class Debug {
		public static void LogException(System.Exception e) { System.Console.Error.WriteLine(e); }
	}
}
