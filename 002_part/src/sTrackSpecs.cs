/// <summary>
/// One track's data, filled field by field in PLAYER_CONST. key_items are what the track's four
/// pickups unlock, in pickup order; key_items_name is the message shown for each.
/// </summary>
public struct sTrackSpecs
{
	public string levelName;
	public long silverPts;
	public int goldPts;
	public SpecialTrickType specialType;
	public UnlockKey[] key_items;
	public string[] key_items_name;
}
