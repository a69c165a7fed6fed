/// <summary>
/// Names two kinds of animation rig: humanoid or generic.
/// </summary>
public enum AnimationType
{
	Humanoid,
	Generic,


}
