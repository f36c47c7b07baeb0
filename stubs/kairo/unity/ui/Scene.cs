namespace kairo.unity.ui
{
	public class Scene {
	}
}
