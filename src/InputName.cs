/// <summary>
/// Names gamepad buttons, triggers, stick clicks, Start and Back.
/// </summary>
public enum InputName
{
	A,
	B,
	X,
	Y,
	RB,
	LB,
	RT,
	LT,
	LeftStickClick,
	RightStickClick,
	Start,
	Back
}
