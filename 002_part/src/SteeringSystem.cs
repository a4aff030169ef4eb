/// <summary>
/// Steering input: on-screen stick at 0 or device tilt at 1.
/// </summary>
public enum SteeringSystem
{
	STICK = 0,
	TILT
}
