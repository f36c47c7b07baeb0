namespace game
{
	public class HumanScript {
		public enum SCRIPT_TYPE { SCRIPT_END, SCRIPT_MOVE_TO, SCRIPT_PLAY_SE_ONCE, SCRIPT_WAIT }
	}
}
