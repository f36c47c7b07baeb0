// Replacement for java.lang.Runnable: the body a JThread runs.
namespace java.lang
{
	public interface JRunnable {
		void Run();
	}
}
