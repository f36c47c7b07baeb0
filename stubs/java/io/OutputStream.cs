namespace java.io
{
	public class OutputStream {
	}
}
