// Replacement for the framework's kairo.unity.ui.key.KeyListener: only the type is named by the code.
namespace kairo.unity.ui.key
{
	public interface KeyListener {
	}
}
