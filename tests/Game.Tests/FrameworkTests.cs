using System.Collections.Generic;
using kairo.unity.form;
using kairo.unity.ui;
using Xunit;

public class FrameworkTests
{
	class Probe : FormBase
	{
		public List<string> log_;
		string name_;
		public Probe(string name, List<string> log) : base(0) { name_ = name; log_ = log; }
		public override bool Init() { log_.Add(name_ + ".Init"); return true; }
		public override void Suspend() { log_.Add(name_ + ".Suspend"); }
		public override bool Resume() { log_.Add(name_ + ".Resume"); return true; }
		public override bool Finish() { log_.Add(name_ + ".Finish"); return true; }
	}

	[Fact]
	public void FormStackLifecycle()
	{
		var log = new List<string>();
		var fm = new FormManager();
		var a = new Probe("a", log);
		var b = new Probe("b", log);
		fm.Push(a);
		fm.Push(b);
		Assert.Same(b, fm.GetTopForm());
		Assert.Same(a, fm.GetForm(0));
		Assert.True(b.IsAlive());
		Assert.Equal(new[] { "a.Init", "a.Suspend", "b.Init" }, log);
		log.Clear();
		Assert.True(fm.Pop());
		Assert.Equal(new[] { "b.Finish", "a.Resume" }, log);
		Assert.Same(a, fm.GetTopForm());
		Assert.False(b.IsAlive());

		fm.Push(b);
		var c = new Probe("c", log);
		log.Clear();
		fm.ChangeCurrentForm(c, false);
		Assert.Equal(1, fm.GetFormsNum());
		Assert.Same(c, fm.GetTopForm());
		Assert.Contains("a.Finish", log);
		Assert.Contains("b.Finish", log);
		Assert.Equal("c.Init", log[log.Count - 1]);
	}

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
