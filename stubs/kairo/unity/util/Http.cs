namespace kairo.unity.util
{
	public class Http {
		public static int GetErrorCode() { throw new System.NotImplementedException(); }
		public static string GetErrorText() { throw new System.NotImplementedException(); }
		public static string PopErrorText() { throw new System.NotImplementedException(); }
	}
}
