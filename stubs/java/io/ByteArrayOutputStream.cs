// Replacement for java.io.ByteArrayOutputStream: collects written bytes into a growing array.
namespace java.io
{
	public class ByteArrayOutputStream : OutputStream {
		private System.IO.MemoryStream ms_ = new System.IO.MemoryStream();

		public ByteArrayOutputStream() { }

		public override void Write(int b) { ms_.WriteByte((byte)b); }
		public override void Write(byte[] b, int off, int len) { ms_.Write(b, off, len); }
		public override void Close() { }
		public byte[] ToByteArray() { return ms_.ToArray(); }
	}
}
