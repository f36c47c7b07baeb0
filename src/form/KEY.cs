namespace form
{
	public enum KEY { DECIDE, DOWN, LEFT, RIGHT, SIDEKEY1, SIDEKEY2, UP }
}
