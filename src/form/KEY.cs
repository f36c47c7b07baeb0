namespace form
{
	// Key masks as the Canvas tests them.
	public enum KEY { SIDEKEY1 = 1 << 9, SIDEKEY2 = 1 << 10, LEFT = 1 << 16, UP = 1 << 17, RIGHT = 1 << 18, DOWN = 1 << 19, DECIDE = 1 << 20 }
}
