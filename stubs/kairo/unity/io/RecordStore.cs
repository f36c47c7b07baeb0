// Replacement for the framework's kairo.unity.io.RecordStore: records kept as files "<store>_<record>.dat" in the save folder
// (environment variable SWEETS_SAVE_DIR, default "save" under the current directory).
namespace kairo.unity.io
{
	public class RecordStore {
		public static string GetFolder() {
			string dir = System.Environment.GetEnvironmentVariable("SWEETS_SAVE_DIR");
			return string.IsNullOrEmpty(dir) ? System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "save") : dir;
		}

		private static string PathOf(int store, int record) {
			return System.IO.Path.Combine(GetFolder(), store + "_" + record + ".dat");
		}

		// The record's bytes, or null when it was never written.
		public static byte[] ReadRecord(int p0, int p1) {
			string path = PathOf(p0, p1);
			return System.IO.File.Exists(path) ? System.IO.File.ReadAllBytes(path) : null;
		}

		// Writes through a temporary file, so a failed write leaves the old record.
		public static void WriteRecord(int store, int record, byte[] data) {
			System.IO.Directory.CreateDirectory(GetFolder());
			string path = PathOf(store, record);
			System.IO.File.WriteAllBytes(path + ".tmp", data ?? new byte[0]);
			System.IO.File.Move(path + ".tmp", path, true);
		}
	}
}
