namespace form
{
	public class __Unknown_SeekRewardAt_result {
		public int kind_;
		public int rewardEvent_;
		public int rewardItem_;
		public int rewardMedal_;
	}
}
