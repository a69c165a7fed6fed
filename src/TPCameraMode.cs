/// <summary>
/// Names the third-person camera modes: free directional, fixed angle, fixed point.
/// </summary>
public enum TPCameraMode
{
	FreeDirectional,
	FixedAngle,
	FixedPoint,
}
