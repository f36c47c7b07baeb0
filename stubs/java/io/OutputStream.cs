// Replacement for java.io.OutputStream: a byte sink written one byte at a time.
namespace java.io
{
	public abstract class OutputStream {
		public abstract void Write(int b);

		public virtual void Write(byte[] b, int off, int len) {
			for (int i = 0; i < len; i++) {
				Write(b[off + i]);
			}
		}

		public virtual void Close() { }
	}
}
