namespace form
{
	// The shop screen: AppData.frmGame_.
	public partial class GameForm {
		public GameForm() : base(2) { }
		public void ResetTopBar() { throw new System.NotImplementedException(); }
	}
}
