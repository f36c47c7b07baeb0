namespace main
{
	public class __Unknown_save_ {
		public int[] ints;
		public string[] strs;
	}
}
