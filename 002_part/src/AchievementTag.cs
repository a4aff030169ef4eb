/// <summary>
/// Tags grouping achievements by trigger: item pickup, secret area or special trick.
/// </summary>
public enum AchievementTag
{
	PickupItem = 0,
	SecretArea,
	SpecialTrick
};
