namespace main.appControl
{
	// Ticket kinds: the number handed to AppData.TicketRate.
	public class Ticket {
		public enum TICKET_TYPE { TICKET_TYPE_PLATINUM = 1 }
	}
}
