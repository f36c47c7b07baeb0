namespace form
{
	// The net ranking: MatchForm's ranking type (list from the server stand-in; back pops).
	public class RankForm : system.form.MatchForm {
		public RankForm() : base(system.form.MatchForm.TYPE_RANKING) { }
	}
}
