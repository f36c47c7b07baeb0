// Stand-in for the Tapjoy offer wall SDK: there is no offer wall here, it offers nothing.
namespace system.tapjoy.ui
{
	/// <summary>
	/// The Tapjoy offer wall. There is no offer wall here: it offers nothing, and a show ends in
	/// one of these states (Failed: it could not open; None: nothing was offered).
	/// </summary>
	public class Tapjoy {
		public enum OfferState { Failed, None }
	}
}
