namespace form
{
	public class RankForm : kairo.unity.form.FormBase {
		public RankForm() : base(0) { }
	}
}
