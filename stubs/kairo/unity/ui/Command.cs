namespace kairo.unity.ui
{
	public class Command {
	}
}
