namespace main
{
	public class __Unknown_resSound_ {
		public object[] sound;
	}
}
