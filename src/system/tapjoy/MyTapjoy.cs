namespace system.tapjoy
{
	// The offer wall: it offers nothing, so a show ends at once with nothing offered (None).
	public class MyTapjoy {
		private static MyTapjoy instance_;
		private system.tapjoy.ui.Tapjoy.OfferState state_ = system.tapjoy.ui.Tapjoy.OfferState.None;

		public static MyTapjoy GetInstance() {
			if (instance_ == null) instance_ = new MyTapjoy();
			return instance_;
		}

		public system.tapjoy.ui.Tapjoy.OfferState GetOfferState() { return state_; }

		// opens the (empty) wall; it is closed again straight away
		public bool ShowOffers() {
			state_ = system.tapjoy.ui.Tapjoy.OfferState.None;
			return true;
		}
	}
}
