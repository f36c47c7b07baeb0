namespace form
{
	public class TitleForm {
		public static kairo.unity.ui.ResourceManager resTitle_;
	}
}
