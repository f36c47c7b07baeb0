using data;
using Xunit;

public class JudgeTests
{
	[Fact]
	public void SpriteFollowsState()
	{
		Judge j = new Judge(0, 0, Judge.ID_WOMAN, 0);
		j.Update();
		Assert.Equal(1, j.sebId_);
		j.ChangeState(Judge.STATE_CLAP);
		j.Update();
		Assert.Equal(5, j.sebId_);
		Assert.Equal(1, j.frame_);
		// a happy judge keeps the clapping sprite
		j.ChangeState(Judge.STATE_HAPPY);
		j.Update();
		Assert.Equal(5, j.sebId_);
	}
}
