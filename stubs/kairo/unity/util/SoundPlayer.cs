// Stand-in for the framework's kairo.unity.util.SoundPlayer: records what plays and the volume/mute per channel; no sound.
namespace kairo.unity.util
{
	public class SoundPlayer {
		private static SoundPlayer instance_;
		public System.Collections.Generic.List<string> played_ = new System.Collections.Generic.List<string>();
		public int[] volume_ = { 255, 255 };
		public bool[] mute_ = new bool[2];

		public static kairo.unity.util.SoundPlayer GetInstance() {
			if (instance_ == null) {
				instance_ = new SoundPlayer();
			}
			return instance_;
		}

		public void Play(object p0) { played_.Add(p0 == null ? "null" : p0.ToString()); }
		public void SetMute(int p0, bool p1) { mute_[p0] = p1; }
		public void SetVolume(int p0, int p1) { volume_[p0] = p1; }
	}
}
