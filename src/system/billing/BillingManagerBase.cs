namespace system.billing
{
	/// <summary>
	/// The older name of the billing manager that receipts still use: its ticket product is
	/// MyBilling's.
	/// </summary>
	public class BillingManagerBase {
		public static string TICKET_PRODUCT { get { return MyBilling.TICKET_PRODUCT; } }
	}
}
