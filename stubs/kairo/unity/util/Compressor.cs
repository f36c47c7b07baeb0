// Replacement for the framework's kairo.unity.util.Compressor: Deflate compression over .NET.
namespace kairo.unity.util
{
	public class Compressor {
		public static byte[] Compress(byte[] p0) {
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			using (System.IO.Compression.DeflateStream ds = new System.IO.Compression.DeflateStream(ms, System.IO.Compression.CompressionLevel.Optimal, true)) {
				ds.Write(p0, 0, p0.Length);
			}
			return ms.ToArray();
		}

		public static byte[] Expand(byte[] p0) {
			System.IO.MemoryStream outMs = new System.IO.MemoryStream();
			using (System.IO.Compression.DeflateStream ds = new System.IO.Compression.DeflateStream(new System.IO.MemoryStream(p0), System.IO.Compression.CompressionMode.Decompress)) {
				ds.CopyTo(outMs);
			}
			return outMs.ToArray();
		}
	}
}
