/// <summary>
/// The locker room's panels, in tab order. Stored as an int in prefs: BoardSelection must be 3, the
/// value CharacterRoomHandler.ForceBoardState writes.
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
