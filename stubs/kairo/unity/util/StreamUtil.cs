// Replacement for the framework's kairo.unity.util.StreamUtil: big-endian reads and writes on java.io streams.
namespace kairo.unity.util
{
	public class StreamUtil {
		// A string is an int byte count (-1 for null) followed by its UTF-8 bytes.
		public static bool ReadBoolean(java.io.InputStream p0) { return Next(p0) != 0; }
		public static sbyte ReadByte(java.io.InputStream s) { return (sbyte)Next(s); }
		public static float ReadFloat(java.io.InputStream s) { return System.BitConverter.Int32BitsToSingle(ReadInt(s)); }
		public static int ReadInt(java.io.InputStream p0) { return (int)ReadN(p0, 4); }
		public static long ReadLong(java.io.InputStream p0) { return ReadN(p0, 8); }
		public static short ReadShort(java.io.InputStream s) { return (short)ReadN(s, 2); }

		public static string ReadString(java.io.InputStream p0) {
			int len = ReadInt(p0);
			if (len < 0) {
				return null;
			}
			byte[] b = new byte[len];
			for (int i = 0; i < len; i++) {
				b[i] = (byte)Next(p0);
			}
			return System.Text.Encoding.UTF8.GetString(b);
		}

		public static void WriteBoolean(java.io.OutputStream p0, bool p1) { p0.Write(p1 ? 1 : 0); }
		public static void WriteByte(java.io.OutputStream s, int v) { s.Write(v & 0xFF); }
		public static void WriteFloat(java.io.OutputStream s, float v) { WriteInt(s, System.BitConverter.SingleToInt32Bits(v)); }
		public static void WriteInt(java.io.OutputStream p0, int p1) { WriteN(p0, p1, 4); }
		public static void WriteLong(java.io.OutputStream p0, long p1) { WriteN(p0, p1, 8); }
		public static void WriteShort(java.io.OutputStream s, int v) { WriteN(s, v, 2); }

		public static void WriteString(java.io.OutputStream p0, string p1) {
			if (p1 == null) {
				WriteInt(p0, -1);
				return;
			}
			byte[] b = System.Text.Encoding.UTF8.GetBytes(p1);
			WriteInt(p0, b.Length);
			p0.Write(b, 0, b.Length);
		}

		// One byte, or EndOfStreamException at the end (Java's EOFException).
		private static int Next(java.io.InputStream s) {
			int c = s.Read();
			if (c < 0) {
				throw new System.IO.EndOfStreamException();
			}
			return c;
		}

		private static long ReadN(java.io.InputStream s, int n) {
			long v = 0;
			for (int i = 0; i < n; i++) {
				v = (v << 8) | (long)Next(s);
			}
			int shift = 64 - n * 8;
			return shift == 0 ? v : (v << shift) >> shift;
		}

		private static void WriteN(java.io.OutputStream s, long v, int n) {
			for (int i = n - 1; i >= 0; i--) {
				s.Write((int)(v >> (i * 8)) & 0xFF);
			}
		}
	}
}
