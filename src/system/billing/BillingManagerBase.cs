namespace system.billing
{
	public class BillingManagerBase {
		public static string TICKET_PRODUCT;
	}
}
