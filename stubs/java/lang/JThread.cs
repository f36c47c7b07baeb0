// Replacement for java.lang.Thread: runs a JRunnable's Run on a background thread.
namespace java.lang
{
	public class JThread {
		private JRunnable run_;
		private System.Threading.Thread th_;

		public JThread(java.lang.JRunnable p0) {
			run_ = p0;
		}

		public void Start() {
			th_ = new System.Threading.Thread(() => run_.Run());
			th_.IsBackground = true;
			th_.Start();
		}
	}
}
