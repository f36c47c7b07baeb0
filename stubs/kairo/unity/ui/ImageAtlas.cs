// Replacement for the framework's kairo.unity.ui.ImageAtlas: an atlas slot that keeps its layout hint text.
namespace kairo.unity.ui
{
	public class ImageAtlas {
		private string hint_;

		public object GetHint() { return hint_; }
		public void SetHint(string hint) { hint_ = hint; }
	}
}
