namespace system.tapjoy.ui
{
	public class Tapjoy {
		public enum OfferState { Failed, None }
	}
}
