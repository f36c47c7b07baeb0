// Replacement for the framework's kairo.unity.util.Encrypter: in-place XOR with a key-seeded byte stream (Decode undoes Encode).
namespace kairo.unity.util
{
	public class Encrypter {
		public static void Decode(byte[] p0, byte[] p1) { Apply(p0, p1); }
		public static void Encode(byte[] p0, byte[] p1) { Apply(p0, p1); }

		private static void Apply(byte[] data, byte[] key) {
			uint s = 0x9E3779B9;
			foreach (byte k in key) {
				s = (s ^ k) * 16777619;
			}
			for (int i = 0; i < data.Length; i++) {
				s = s * 1103515245 + 12345;
				data[i] ^= (byte)((s >> 16) ^ (key.Length > 0 ? key[i % key.Length] : 0));
			}
		}
	}
}
