namespace kairo.unity.ui.key
{
	public interface KeyListener {
	}
}
