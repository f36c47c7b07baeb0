// Replacement for the framework's kairo.unity.ui.key.Key: only the type is named by the code.
namespace kairo.unity.ui.key
{
	public class Key {
	}
}
