namespace java.io
{
	public class ByteArrayInputStream : InputStream {
		public ByteArrayInputStream(byte[] p0) { }
		public int Available() { throw new System.NotImplementedException(); }
		public void Close() { throw new System.NotImplementedException(); }
	}
}
