/// <summary>
/// Controller kinds; Hardware is -1 and Joystick starts at 0, so qty equals 6.
/// </summary>
public enum eControllerType
{
	Hardware = -1,
	Joystick,
	Keyboard,
	MogaWP8,
	MogaIOS,
	Xperia,
	HID,
	qty
}
