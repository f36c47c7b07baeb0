// Replacement for the framework's kairo.unity.util.StringEx: text to UTF-8 bytes.
namespace kairo.unity.util
{
	public class StringEx {
		public static byte[] GetBytes(string p0) { return System.Text.Encoding.UTF8.GetBytes(p0); }
	}
}
