namespace system.tapjoy
{
	public class MyTapjoy {
		public static system.tapjoy.MyTapjoy GetInstance() { throw new System.NotImplementedException(); }
		public system.tapjoy.ui.Tapjoy.OfferState GetOfferState() { throw new System.NotImplementedException(); }
		public bool ShowOffers() { throw new System.NotImplementedException(); }
	}
}
