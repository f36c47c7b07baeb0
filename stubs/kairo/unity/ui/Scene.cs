// Replacement for the framework's kairo.unity.ui.Scene: only the type is named by the code.
namespace kairo.unity.ui
{
	public class Scene {
	}
}
