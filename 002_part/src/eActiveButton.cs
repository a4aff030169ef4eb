/// <summary>
/// Which popup buttons are shown, numbered from 0, with None for no buttons.
/// </summary>
public enum eActiveButton
{
	SmallConfirm = 0,
	NormalConfirm,
	YesNo,
	None
}
