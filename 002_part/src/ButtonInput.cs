/// <summary>
/// Skate action buttons numbered 0 to 3, with NotActive meaning no button.
/// </summary>
public enum ButtonInput
{
	GrabButton = 0,
	GrindButton,
	KickButton,
	OllieButton,
	NotActive
}
