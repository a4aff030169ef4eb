/*
 * Supplies one fixed set of quality settings by overriding members of BaseDeviceQuality. The
 * protected properties return constants: folder quality tiers, skinning bone counts, boolean
 * feature flags, two frame-rate values and a sync value. The public properties return per-level
 * dictionaries that map material names to a MaterialQuality. Each dictionary is built on its first
 * get, stored in an inherited cache field, and handed back as the same object on every later get.
 * Across all eight dictionaries, names ending in "_LM" get eFolderQuality.XLarge and every other
 * name, including "pickups_coins", gets eFolderQuality.Large.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every override is either a constant or a lazily filled cache, so an instance keeps no state of
/// its own beyond the inherited cache fields. No member reads another, so the members can be read
/// in any order.
/// </summary>
public class AndroidMediumLargeDeviceQualityMM : BaseDeviceQuality
{
	/// <summary>
	/// The five folder-quality overrides here (body, lightmap, skateboard, trucks, wheels) all
	/// return Large. Only the level lightmap entries further down are raised above that, to XLarge.
	/// </summary>
	protected override eFolderQuality _CharacterBody
	{
		get
		{
			return eFolderQuality.Large;
		}
	}

	protected override eFolderQuality _CharacterLightmap
	{
		get
		{
			return eFolderQuality.Large;
		}
	}

	protected override eFolderQuality _Skateboard
	{
		get
		{
			return eFolderQuality.Large;
		}
	}

	protected override eFolderQuality _TrucksBoard
	{
		get
		{
			return eFolderQuality.Large;
		}
	}

	protected override eFolderQuality _WheelsBoard
	{
		get
		{
			return eFolderQuality.Large;
		}
	}

	/// <summary>
	/// A fixed float that is returned as written. It is not computed from _GameFPS or any other
	/// member, so changing one does not change the other.
	/// </summary>
	protected override float _MultiplayerSyncRate
	{
		get
		{
			return 0.033f;
		}
	}

	/// <summary>
	/// Returns false. So do _HasLowresLevels, _GroundHasSpecular, _PlayerDiffuseFast, _HasKamcord
	/// and _HasDefaultKamcordOn.
	/// </summary>
	protected override bool _MultiplayerDiffFast
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// Uses Unity's SkinQuality enum, which caps how many bones may influence each skinned vertex.
	/// The remote setting allows two bones, while _SkinQuality below allows four, so the two paths
	/// differ in skinning cost and detail.
	/// </summary>
	protected override SkinQuality _SkinQualityRemote
	{
		get
		{
			return SkinQuality.Bone2;
		}
	}

	protected override SkinQuality _SkinQuality
	{
		get
		{
			return SkinQuality.Bone4;
		}
	}

	protected override bool _HasLowresLevels
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// Of the boolean overrides here, only _HasExtraGroup, _SparkEffect, _BloodEffect and
	/// _AdvanceShadow return true.
	/// </summary>
	protected override bool _HasExtraGroup
	{
		get
		{
			return true;
		}
	}

	protected override bool _GroundHasSpecular
	{
		get
		{
			return false;
		}
	}

	protected override bool _PlayerDiffuseFast
	{
		get
		{
			return false;
		}
	}

	protected override bool _SparkEffect
	{
		get
		{
			return true;
		}
	}

	protected override bool _BloodEffect
	{
		get
		{
			return true;
		}
	}

	protected override bool _AdvanceShadow
	{
		get
		{
			return true;
		}
	}

	protected override bool _HasKamcord
	{
		get
		{
			return false;
		}
	}

	protected override bool _HasDefaultKamcordOn
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// Declared as an unsigned int, hence the u suffix on the literal. _GameFPS below is a signed
	/// int, and the two values differ: 30 here against 60 there.
	/// </summary>
	protected override uint _KamcordFPS
	{
		get
		{
			return 30u;
		}
	}

	protected override int _GameFPS
	{
		get
		{
			return 60;
		}
	}

	/// <summary>
	/// Lazy initialisation: the null check means the dictionary is built only on the first get, and
	/// every later get returns that same object. A caller that adds, removes or changes entries
	/// therefore changes what every later caller sees from this instance.
	/// </summary>
	public override Dictionary<string, MaterialQuality> NewYorkQuality
	{
		get
		{
			if (m_cachedNewYorkQuality == null)
			{
				// The field is assigned before any Add call runs. Dictionary.Add throws
				// ArgumentException on a duplicate key, and if that happens the cache already
				// holds a partly filled dictionary, which later gets return without rebuilding.
				// Keep every key unique within one getter when editing these lists.
				m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();
				// Keys use the default string comparer, which is ordinal and case-sensitive, so
				// lookups must match spelling and case exactly. For example, "newyork_props_LM"
				// will not match a lookup for "newyork_props_lm".
				m_cachedNewYorkQuality.Add("newyork_alpha", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_brooklyn", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_shops", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_timessquare", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_wallstreet", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_graffitisalpha", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_ground_tiles", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_metro", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_props", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_ramps", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_road", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_sky", new MaterialQuality(eFolderQuality.Large));
				// "pickups_coins" appears in every level dictionary, always at Large. Because each
				// getter builds its own dictionary and its own MaterialQuality objects, editing
				// this entry in one level leaves the others untouched.
				m_cachedNewYorkQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_billboards", new MaterialQuality(eFolderQuality.Large));
				// Entries with the _LM suffix are the only ones raised to XLarge. In this
				// dictionary that is the last 6 of 20 entries, while the first 14 stay at Large.
				m_cachedNewYorkQuality.Add("newyork_props_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings01_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings03_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_road_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedNewYorkQuality;
		}
	}

	public override Dictionary<string, MaterialQuality> ArmyBaseQuality
	{
		get
		{
			// Same build-once pattern as NewYorkQuality, with its own cache field, so the two
			// dictionaries never share entries. It holds 15 keys: 12 at Large and the final 3 _LM
			// keys at XLarge.
			if (m_cachedArmyBaseQuality == null)
			{
				m_cachedArmyBaseQuality = new Dictionary<string, MaterialQuality>();
				m_cachedArmyBaseQuality.Add("armybase_alpha", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_billboards", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_buildingbrick", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_concrete01", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_concrete02", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_concrete03", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_flare", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_ground", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_plane", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_props", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_sky", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
				// Like the other levels, the _LM keys are added last. Dictionary lookups do not
				// depend on insertion order, so moving these lines changes nothing for callers
				// that look up by key.
				m_cachedArmyBaseQuality.Add("armybase_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedArmyBaseQuality.Add("armybase_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedArmyBaseQuality.Add("armybase_props_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedArmyBaseQuality;
		}
	}

	public override Dictionary<string, MaterialQuality> LogResortQuality
	{
		get
		{
			// Built only once per instance and then reused. It holds 15 entries, 11 at Large and 4
			// _LM lightmap entries at XLarge.
			if (m_cachedLogResortQuality == null)
			{
				m_cachedLogResortQuality = new Dictionary<string, MaterialQuality>();
				m_cachedLogResortQuality.Add("logresort_alpha", new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_buildings_01", new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_buildings_02", new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_billboards", new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_groundtile_01", new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_groundtile_02", new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_groundtile_03", new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_groundtile_ends", new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_ramps", new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_sky", new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_buildings_01_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_buildings_02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_ramps_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedLogResortQuality;
		}
	}

	public override Dictionary<string, MaterialQuality> CampusQuality
	{
		get
		{
			// Holds 13 entries: 9 at Large, followed by 4 _LM entries at XLarge. A material name
			// missing from this list is simply absent from the dictionary; nothing here supplies a
			// default for it.
			if (m_cachedCampusQuality == null)
			{
				m_cachedCampusQuality = new Dictionary<string, MaterialQuality>();
				m_cachedCampusQuality.Add("campus_alpha", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_billboards", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_buildings", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_buildings02", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_ground", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_ground02", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_props", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_sky", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_buildings_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_props_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedCampusQuality;
		}
	}

	public override Dictionary<string, MaterialQuality> GhostTownQuality
	{
		get
		{
			// Holds 13 entries: 10 at Large and 3 _LM entries at XLarge. Like the others, a
			// repeated key here would throw on the first get.
			if (m_cachedGhostTownQuality == null)
			{
				m_cachedGhostTownQuality = new Dictionary<string, MaterialQuality>();
				m_cachedGhostTownQuality.Add("ghosttown_alpha", new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_billboards", new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_building_A", new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_building_B", new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_ground", new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_houses", new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_props", new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_sky", new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_terrain", new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedGhostTownQuality.Add("ghosttown_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedGhostTownQuality.Add("ghosttown_props_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedGhostTownQuality;
		}
	}

	public override Dictionary<string, MaterialQuality> TrainStationQuality
	{
		get
		{
			// Holds 14 entries: 10 at Large and 4 _LM entries at XLarge. There are two separate
			// ground lightmap keys here, each listed on its own.
			if (m_cachedTrainStationQuality == null)
			{
				m_cachedTrainStationQuality = new Dictionary<string, MaterialQuality>();
				m_cachedTrainStationQuality.Add("trainstation_alpha", new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_billboards", new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_buildings", new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_ground", new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_lightbeam", new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_props", new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_sky", new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_trains", new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_walls", new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_ground01_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_props_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedTrainStationQuality;
		}
	}

	public override Dictionary<string, MaterialQuality> MallQuality
	{
		get
		{
			// Holds 13 entries: 9 at Large and 4 _LM entries at XLarge. The cache field is checked
			// for null on every get, so it is built only once per instance.
			if (m_cachedMallQuality == null)
			{
				m_cachedMallQuality = new Dictionary<string, MaterialQuality>();
				m_cachedMallQuality.Add("mall_alpha", new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_billboards", new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_construction", new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_ground", new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_props", new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_sky", new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_storefront", new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_structures", new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_props_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_structures_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedMallQuality;
		}
	}

	public override Dictionary<string, MaterialQuality> FunFairBeachQuality
	{
		get
		{
			// The last level dictionary, with 15 entries: 11 at Large and 4 _LM entries at XLarge.
			// It follows the same rule as the rest, where the tier depends only on whether the key
			// ends in _LM.
			if (m_cachedFunFairBeachQuality == null)
			{
				m_cachedFunFairBeachQuality = new Dictionary<string, MaterialQuality>();
				m_cachedFunFairBeachQuality.Add("funfairbeach_alpha", new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_billboards", new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_buildings", new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_graffitisalpha", new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground", new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02", new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_props", new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops", new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops02", new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_sky", new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
				// Each XLarge entry gets its own new MaterialQuality object, so changing one
				// entry's object through the returned dictionary does not affect any other key.
				m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedFunFairBeachQuality;
		}
	}
}
