/// <summary>
/// Player handedness: right-handed is 0 and left-handed is 1.
/// </summary>
public enum PlayingHand
{		
	RightHanded = 0,
	LeftHanded
}
