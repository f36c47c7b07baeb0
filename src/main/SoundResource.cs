namespace main
{
	// The loaded sound table (AppData.resSound_): sound[n] is handed to SoundPlayer.Play.
	public class SoundResource {
		public object[] sound;
	}
}
