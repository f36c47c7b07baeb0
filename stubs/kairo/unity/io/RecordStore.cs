namespace kairo.unity.io
{
	public class RecordStore {
		public static byte[] ReadRecord(int p0, int p1) { throw new System.NotImplementedException(); }
	}
}
