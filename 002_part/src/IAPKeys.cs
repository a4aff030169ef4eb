/// <summary>
/// The products sold in the shop. Each has its store id in the PluginDatabase asset.
/// </summary>
public static class IAPKeys
{
	public enum ProductKeys
	{
		POSEUR_BUNDLE,
		AMATEUR_BUNDLE,
		NOVICE_BUNDLE,
		SEMI_PRO_BUNDLE,
		PRO_BUNDLE,
		MASTER_BUNDLE,
		LEGEND_BUNDLE,
		HALL_OF_FAME_BUNDLE,
		UNIT_UPGRADE_BUNDLE,
		DOUBLE_EXP_UNLOCK,
		QUAD_EXP_UNLOCK,
		UNLIMITED_EXP_UNLOCK,
		UNLOCK_LOCATIONS,
		UNLOCK_BOARDS,
		UNLOCK_SKATERS,

		// The same products under the names PluginController uses.
		exp_boost_x2 = DOUBLE_EXP_UNLOCK,
		exp_boost_x4 = QUAD_EXP_UNLOCK,
		exp_unlimited = UNLIMITED_EXP_UNLOCK,
		unlock_locations = UNLOCK_LOCATIONS,
		unlock_boards = UNLOCK_BOARDS,
		unlock_skaters = UNLOCK_SKATERS,
	}
}
