// Replacement for java.io.InputStream: a byte source read one byte at a time (-1 at the end).
namespace java.io
{
	public abstract class InputStream {
		public abstract int Read();

		// Reads up to len bytes into b; returns the count read, or -1 at the end.
		public virtual int Read(byte[] b, int off, int len) {
			int n = 0;
			for (; n < len; n++) {
				int c = Read();
				if (c < 0) {
					break;
				}
				b[off + n] = (byte)c;
			}
			return n == 0 && len > 0 ? -1 : n;
		}

		public virtual int Available() { return 0; }
		public virtual void Close() { }
	}
}
