using form;
using kairo.unity.ui;
using surface;
using Xunit;

[Collection("RecordStore")]
public class TouchTests
{
	// a form that keeps the value touches write, like SubForm's select_
	private class ValueForm : MyFormBase {
		public int select_ = -1;
		public ValueForm() : base(99) { }
		public override int GetTouchValue(int type, int index) { return (type & unchecked((int)0xFFFF0000)) == 0x20000 ? select_ : base.GetTouchValue(type, index); }
		public override void SetTouchValue(int type, int value) {
			if ((type & unchecked((int)0xFFFF0000)) == 0x20000) select_ = value;
			else base.SetTouchValue(type, value);
		}
	}

	private static ValueForm Setup(out Canvas canvas) {
		canvas = new Canvas();
		MyFormBase.canvas_ = canvas;
		MyFormBase.formMan_ = new FormManager();
		ValueForm f = new ValueForm();
		MyFormBase.formMan_.Push(f);
		GameView.GetInstance().ClearTouchComponent();
		canvas.SetKeyState(0);
		return f;
	}

	[Fact]
	public void ArrowAreaPressesItsKey() {
		Setup(out Canvas canvas);
		GameView.AddTouch(null, 1, 10, 40, 20, 20, 16);
		GameView.AddTouch(null, 1, 200, 40, 20, 20, 18);
		GameView.GetInstance().Touch(205, 45);
		Assert.True(canvas.CheckKeyPulse(GameView.KEY_RIGHT));
		Assert.False(canvas.CheckKeyPulse(GameView.KEY_LEFT));
	}

	[Fact]
	public void ValueAreaSetsTheValueThenDecides() {
		ValueForm f = Setup(out Canvas canvas);
		GameView.AddTouch(null, 10, 20, 100, 100, 16, 0x20000 | 2);
		GameView.AddTouch(null, 10, 20, 116, 100, 16, 0x20000 | 3);
		GameView.GetInstance().Touch(50, 120);
		Assert.Equal(3, f.select_);
		Assert.False(canvas.CheckKeyPulse(GameView.KEY_ENT));
		GameView.GetInstance().Touch(50, 120);
		Assert.True(canvas.CheckKeyPulse(GameView.KEY_ENT));
		Assert.Equal(3, f.select_);
	}

	[Fact]
	public void DecideAreaWithValueSetsItAndDecides() {
		ValueForm f = Setup(out Canvas canvas);
		GameView.AddTouch(null, 2, 0, 0, 240, 100, 0x20000 | 5555);
		GameView.GetInstance().Touch(120, 150);
		Assert.False(canvas.CheckKeyPulse(GameView.KEY_ENT));
		GameView.GetInstance().Touch(120, 50);
		Assert.Equal(5555, f.select_);
		Assert.True(canvas.CheckKeyPulse(GameView.KEY_ENT));
	}
}
