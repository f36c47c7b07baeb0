using kairo.unity.ui;
using Xunit;

public class KeyTests
{
	[Fact]
	public void KeyPulseStateRepeat()
	{
		const int DECIDE = 1 << 20, UP = 1 << 17;
		var cv = new Canvas();
		cv.SetKeyState(DECIDE);
		Assert.True(cv.CheckKeyPulse(DECIDE));
		Assert.True(cv.CheckKeyState(DECIDE));
		Assert.True(cv.CheckKeyRepeat(DECIDE));
		Assert.False(cv.CheckKeyState(UP));
		int repeats = 0;
		for (int f = 2; f <= 12; f++)
		{
			cv.SetKeyState(DECIDE);
			Assert.False(cv.CheckKeyPulse(DECIDE));
			Assert.True(cv.CheckKeyState(DECIDE));
			if (cv.CheckKeyRepeat(DECIDE)) repeats++;
		}
		// held frames 9 and 11 repeat
		Assert.Equal(2, repeats);
		cv.SetKeyState(0);
		Assert.False(cv.CheckKeyState(DECIDE));
		cv.SetKeyState(DECIDE);
		Assert.True(cv.CheckKeyPulse(DECIDE));
		cv.ClearKeyBuffer();
		Assert.False(cv.CheckKeyPulse(DECIDE));
		// a key held when the state is settled does not count until it is let go
		cv.DecideKeyState();
		cv.SetKeyState(DECIDE);
		Assert.False(cv.CheckKeyState(DECIDE));
	}
}
