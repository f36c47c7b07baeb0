namespace main
{
	// A saved record: the int and string slots of the game save (AppData.save_) or the system settings (AppData.sys_).
	public class SaveData {
		public int[] ints;
		public string[] strs;
	}
}
