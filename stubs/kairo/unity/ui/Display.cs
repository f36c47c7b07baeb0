namespace kairo.unity.ui
{
	public class Display {
	}
}
