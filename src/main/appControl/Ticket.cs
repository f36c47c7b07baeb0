namespace main.appControl
{
	public class Ticket {
		public enum TICKET_TYPE { TICKET_TYPE_PLATINUM }
	}
}
