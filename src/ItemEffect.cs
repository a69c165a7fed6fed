/// <summary>
/// Names item visual effects: pulsing, fade, or no effect.
/// </summary>
public enum ItemEffect
{
	Pulsing,
	Fade,
	None
}
