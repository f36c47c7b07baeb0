// Replacement for java.io.ByteArrayInputStream: reads a byte array from the start.
namespace java.io
{
	public class ByteArrayInputStream : InputStream {
		private byte[] buf_;
		private int pos_;

		public ByteArrayInputStream(byte[] p0) {
			// Null reads as empty; java.io.ByteArrayInputStream throws NullPointerException
			// instead.
			buf_ = p0 ?? new byte[0];
		}

		public override int Read() {
			return pos_ < buf_.Length ? buf_[pos_++] : -1;
		}

		public override int Read(byte[] b, int off, int len) {
			if (pos_ >= buf_.Length) {
				return len > 0 ? -1 : 0;
			}
			int n = System.Math.Min(len, buf_.Length - pos_);
			System.Array.Copy(buf_, pos_, b, off, n);
			pos_ += n;
			return n;
		}

		public override int Available() { return buf_.Length - pos_; }
		public override void Close() { }
	}
}
