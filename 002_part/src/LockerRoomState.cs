/// <summary>
/// The locker room's panels, in tab order. Stored as an int in prefs, so the values stay as they are.
/// </summary>
public enum LockerRoomState
{
	PlayerSelection = 0,
	PlayerUpgrade = 1,
	OutfitSelection = 2,
	BoardSelection = 3,
	TrucksSelection = 4,
	WheelsSelection = 5
}
