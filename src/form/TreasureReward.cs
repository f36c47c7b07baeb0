namespace form
{
	// One entry of the treasure list (GameForm.SeekRewardAt): kind_ -1 = no entry; each reward is -1 (or 0 for medals) when absent.
	public class TreasureReward {
		public int kind_ = -1;
		public int rewardEvent_ = -1;
		public int rewardItem_ = -1;
		public int rewardMedal_;
	}
}
