namespace kairo.unity.ui.key
{
	public class Accel {
	}
}
