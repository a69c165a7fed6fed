/// <summary>
/// Names which limb or limb pair a hitbox is taken from.
/// </summary>
public enum HitboxFrom
{
	LeftArm,
	RightArm,
	BothArms,
	LeftLeg,
	RightLeg,
	BothLegs
}
