// Replacement for the framework's kairo.unity.util.Base64: plain Base64 over .NET Convert.
namespace kairo.unity.util
{
	public class Base64 {
		public static byte[] Decode(string p0) { return System.Convert.FromBase64String(p0); }
		public static string Encode(byte[] p0) { return System.Convert.ToBase64String(p0); }
	}
}
