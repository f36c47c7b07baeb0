namespace form
{
	public class __Unknown_pad_ {
		public int GetMode() { throw new System.NotImplementedException(); }
		public int GetScaleRatio() { throw new System.NotImplementedException(); }
	}
}
