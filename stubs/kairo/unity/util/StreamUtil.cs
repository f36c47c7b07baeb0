namespace kairo.unity.util
{
	public class StreamUtil {
		public static bool ReadBoolean(java.io.InputStream p0) { throw new System.NotImplementedException(); }
		public static sbyte ReadByte(java.io.InputStream s) { throw new System.NotImplementedException(); }
		public static float ReadFloat(java.io.InputStream s) { throw new System.NotImplementedException(); }
		public static int ReadInt(java.io.InputStream p0) { throw new System.NotImplementedException(); }
		public static long ReadLong(java.io.InputStream p0) { throw new System.NotImplementedException(); }
		public static short ReadShort(java.io.InputStream s) { throw new System.NotImplementedException(); }
		public static string ReadString(java.io.InputStream p0) { throw new System.NotImplementedException(); }
		public static void WriteBoolean(java.io.OutputStream p0, bool p1) { throw new System.NotImplementedException(); }
		public static void WriteByte(java.io.OutputStream s, int v) { throw new System.NotImplementedException(); }
		public static void WriteFloat(java.io.OutputStream s, float v) { throw new System.NotImplementedException(); }
		public static void WriteInt(java.io.OutputStream p0, int p1) { throw new System.NotImplementedException(); }
		public static void WriteLong(java.io.OutputStream p0, long p1) { throw new System.NotImplementedException(); }
		public static void WriteShort(java.io.OutputStream s, int v) { throw new System.NotImplementedException(); }
		public static void WriteString(java.io.OutputStream p0, string p1) { throw new System.NotImplementedException(); }
	}
}
