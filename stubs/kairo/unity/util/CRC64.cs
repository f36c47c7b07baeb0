// Replacement for the framework's kairo.unity.util.CRC64: CRC-64/XZ (ECMA-182 polynomial, reflected).
namespace kairo.unity.util
{
	public class CRC64 {
		private static readonly ulong[] table_ = MakeTable();

		private static ulong[] MakeTable() {
			ulong[] t = new ulong[256];
			for (int i = 0; i < 256; i++) {
				ulong c = (ulong)i;
				for (int k = 0; k < 8; k++) {
					c = (c & 1) != 0 ? (c >> 1) ^ 0xC96C5795D7870F42UL : c >> 1;
				}
				t[i] = c;
			}
			return t;
		}

		public static long GetValue(byte[] p0) {
			ulong crc = ~0UL;
			foreach (byte b in p0) {
				crc = table_[(crc ^ b) & 0xFF] ^ (crc >> 8);
			}
			return (long)~crc;
		}
	}
}
