namespace kairo.unity.util
{
	public class SoundPlayer {
		public static kairo.unity.util.SoundPlayer GetInstance() { throw new System.NotImplementedException(); }
		public void Play(object p0) { throw new System.NotImplementedException(); }
		public void SetMute(int p0, bool p1) { throw new System.NotImplementedException(); }
		public void SetVolume(int p0, int p1) { throw new System.NotImplementedException(); }
	}
}
