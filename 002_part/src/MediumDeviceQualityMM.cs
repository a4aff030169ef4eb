/*
 * Supplies one fixed set of device quality settings. Each overridden scalar property returns a
 * constant folder quality, flag, rate or frame rate, and each per-level property returns a table
 * that maps material names to a MaterialQuality. The tables are built lazily: the first get of a
 * level property creates and fills a cache field, and every later get returns that same dictionary
 * object. Apart from those cache fields no state is kept, so the properties can be read in any
 * order. Every table entry built here uses eFolderQuality.Medium.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Declares no fields of its own. The m_cached fields written by the level getters are not declared
/// in this class, so they are inherited from BaseDeviceQuality.
/// </summary>
public class MediumDeviceQualityMM : BaseDeviceQuality
{
	/// <summary>
	/// The body is empty, but the parameterless BaseDeviceQuality constructor is still called
	/// implicitly, so any setup it does still runs.
	/// </summary>
	public MediumDeviceQualityMM()
	{
	}

	/// <summary>
	/// _CharacterBody, _CharacterLightmap and _Skateboard return Medium. _TrucksBoard and
	/// _WheelsBoard return Small, which are the only Small values in this class.
	/// </summary>
	protected override eFolderQuality _CharacterBody { get { return eFolderQuality.Medium; } }
	protected override eFolderQuality _CharacterLightmap { get { return eFolderQuality.Medium; } }
	protected override eFolderQuality _Skateboard { get { return eFolderQuality.Medium; } }
	protected override eFolderQuality _TrucksBoard { get { return eFolderQuality.Small; } }
	protected override eFolderQuality _WheelsBoard { get { return eFolderQuality.Small; } }

	/// <summary>
	/// A float constant, returned unchanged on every read; nothing in this class scales or clamps
	/// it.
	/// </summary>
	protected override float _MultiplayerSyncRate { get { return 0.033f; } }
	/// <summary>
	/// Returns true, unlike most of the boolean overrides in this class, which return false.
	/// </summary>
	protected override bool _MultiplayerDiffFast { get {return true; } }
	/// <summary>
	/// Remote and local skinning both return SkinQuality.Bone2, Unity's setting that limits each
	/// vertex to at most two bone influences, so remote and local characters get the same skinning
	/// limit.
	/// </summary>
	protected override SkinQuality _SkinQualityRemote { get { return SkinQuality.Bone2; } }
	protected override SkinQuality _SkinQuality { get { return SkinQuality.Bone2; } }
	
	/// <summary>
	/// Of the flags in this block, only _HasLowresLevels and _PlayerDiffuseFast return true; the
	/// extra group, ground specular, spark, blood and shadow flags all return false.
	/// </summary>
	protected override bool _HasLowresLevels { get { return true; } }
	protected override bool _HasExtraGroup { get { return false; } }
	protected override bool _GroundHasSpecular { get { return false; } }
	protected override bool _PlayerDiffuseFast { get { return true; } }
	protected override bool _SparkEffect { get { return false; } }
	protected override bool _BloodEffect { get { return false; } }
	protected override bool _AdvanceShadow { get { return false; } }
	/// <summary>
	/// Both of these flags return false, so this class never reports the feature as available or as
	/// on by default.
	/// </summary>
	protected override bool _HasKamcord { get { return false; } }
	protected override bool _HasDefaultKamcordOn { get { return false; } }
	
	/// <summary>
	/// Both frame rates are 30 but have different types, uint here and int for _GameFPS, so
	/// assigning one to the other needs an explicit cast.
	/// </summary>
	protected override uint _KamcordFPS { get { return 30; } }
	protected override int _GameFPS { get { return 30; } }

	/// <summary>
	/// Builds the 20-entry table on the first get and caches it in m_cachedNewYorkQuality. Later
	/// gets return the same instance, so a caller that edits the returned dictionary changes what
	/// every later caller sees.
	/// </summary>
	public override Dictionary <string,MaterialQuality> NewYorkQuality
	{
		get
		{
			// The null check alone decides whether to build. If the field is already non-null on
			// the first read, it is returned as is and none of the entries below are added.
			if (m_cachedNewYorkQuality == null)
			{
				// The field is assigned before any Add runs, so if an Add throws, the field is
				// left holding the partly filled dictionary, and later gets return it without
				// retrying.
				m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();
				// Dictionary.Add throws ArgumentException on a repeated key, so each name may
				// appear only once per table. A duplicate line would make the first get throw.
				m_cachedNewYorkQuality.Add("newyork_alpha", 					new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings_brooklyn", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings_shops", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings_timessquare", 	new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings_wallstreet", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_graffitisalpha",			new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_ground_tiles", 				new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_metro",						new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_props",						new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_ramps", 					new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_road", 						new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_sky", 						new MaterialQuality(eFolderQuality.Medium));
				// pickups_coins appears in every level table in this class. Each table is a
				// separate dictionary, so the shared key never collides.
				m_cachedNewYorkQuality.Add("pickups_coins", 					new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_billboards", 				new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_props_LM",					new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings01_LM",			new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings02_LM",			new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings03_LM",			new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_ground_LM",					new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_road_LM",					new MaterialQuality(eFolderQuality.Medium));
			}
			// Example trace: on the first read the field is null, a new dictionary gets 20 Adds
			// and is returned. On the second read the field is non-null, so the same object, still
			// with Count 20, is returned without rebuilding.
			return m_cachedNewYorkQuality;
		}
	}

	/// <summary>
	/// Same lazy pattern as NewYorkQuality: 15 entries, all Medium, cached in
	/// m_cachedArmyBaseQuality and shared by every later get.
	/// </summary>
	public override Dictionary <string,MaterialQuality> ArmyBaseQuality
	{
		get
		{
			if (m_cachedArmyBaseQuality == null)
			{
				// Each new Add line raises this table's Count by one and must use a name not
				// already in the table.
				m_cachedArmyBaseQuality = new Dictionary<string, MaterialQuality>();
				m_cachedArmyBaseQuality.Add("armybase_alpha", 				new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_billboards", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_buildingbrick", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_concrete01", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_concrete02", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_concrete03",			new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_flare", 				new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_ground", 				new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_plane", 				new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_props",				new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_sky", 				new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("pickups_coins", 				new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_alpha_LM", 				new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_ground_LM", 				new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_props_LM", 				new MaterialQuality(eFolderQuality.Medium));
			}
			// Returns the cached instance itself, not a copy.
			return m_cachedArmyBaseQuality;
		}
	}
	
	/// <summary>
	/// Same lazy pattern: 15 entries, all Medium, cached in m_cachedLogResortQuality.
	/// </summary>
	public override Dictionary <string,MaterialQuality> LogResortQuality
	{
		get
		{
			if (m_cachedLogResortQuality == null)
			{
				m_cachedLogResortQuality = new Dictionary<string, MaterialQuality>();
				m_cachedLogResortQuality.Add("logresort_alpha",			new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_buildings_01",	new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_buildings_02",	new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_billboards",	new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_groundtile_01",	new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_groundtile_02",	new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_groundtile_03",	new MaterialQuality(eFolderQuality.Medium));
				// The dictionary uses the default string comparer, which is ordinal and
				// case-sensitive, so a lookup must match a key's spelling and case exactly, or it
				// misses.
				m_cachedLogResortQuality.Add("logresort_groundtile_ends",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_ramps",			new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_sky",			new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("pickups_coins",			new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_ground_LM",			new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_buildings_01_LM",			new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_buildings_02_LM",			new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_ramps_LM",			new MaterialQuality(eFolderQuality.Medium));
			}
			// Returns the cached instance, so later gets reflect any edits callers made to it.
			return m_cachedLogResortQuality;
		}
	}

	/// <summary>
	/// Same lazy pattern: 13 entries, all Medium, cached in m_cachedCampusQuality.
	/// </summary>
	public override Dictionary <string,MaterialQuality> CampusQuality
	{
		get
		{
			if (m_cachedCampusQuality == null)
			{
				m_cachedCampusQuality = new Dictionary<string, MaterialQuality>();
				m_cachedCampusQuality.Add("campus_alpha", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_billboards", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_buildings", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_buildings02", 	new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_ground", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_ground02", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_props",			new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_sky", 			new MaterialQuality(eFolderQuality.Medium));
				// The shared pickups_coins entry is Medium here, as in every other table in this
				// class.
				m_cachedCampusQuality.Add("pickups_coins", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_alpha_LM", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_ground_LM", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_buildings_LM", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_props_LM", 			new MaterialQuality(eFolderQuality.Medium));
			}
			// Returns the same dictionary on every call after the first.
			return m_cachedCampusQuality;
		}
	}

	/// <summary>
	/// Same lazy pattern: 13 entries, all Medium, cached in m_cachedGhostTownQuality.
	/// </summary>
	public override Dictionary <string,MaterialQuality> GhostTownQuality
	{
		get
		{
			if (m_cachedGhostTownQuality == null)
			{
				m_cachedGhostTownQuality = new Dictionary<string, MaterialQuality>();
				m_cachedGhostTownQuality.Add("ghosttown_alpha", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_billboards", 	new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_building_A", 	new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_building_B", 	new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_ground", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_houses", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_props",			new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_sky", 			new MaterialQuality(eFolderQuality.Medium));
				// Like every key in these tables, this one is matched exactly and case-sensitively
				// on lookup.
				m_cachedGhostTownQuality.Add("ghosttown_terrain", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("pickups_coins", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_alpha_LM", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_ground_LM", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_props_LM", 			new MaterialQuality(eFolderQuality.Medium));
			}
			// Returns the cached instance without copying it.
			return m_cachedGhostTownQuality;
		}
	}

	/// <summary>
	/// Same lazy pattern: 14 entries, all Medium, cached in m_cachedTrainStationQuality.
	/// </summary>
	public override Dictionary <string,MaterialQuality> TrainStationQuality
	{
		get
		{
			if (m_cachedTrainStationQuality == null)
			{
				m_cachedTrainStationQuality = new Dictionary<string, MaterialQuality>();
				m_cachedTrainStationQuality.Add("trainstation_alpha", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_billboards", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_buildings", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_ground", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_lightbeam",		new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_props",			new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_sky", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_trains", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_walls", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("pickups_coins", 				new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_alpha_LM", 			new MaterialQuality(eFolderQuality.Medium));
				// The two numbered ground keys are distinct strings, so both Adds succeed. Reusing
				// either name would throw on first build.
				m_cachedTrainStationQuality.Add("trainstation_ground01_LM", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_ground02_LM", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_props_LM", 			new MaterialQuality(eFolderQuality.Medium));
			}
			// Returns the same dictionary on every call after the first.
			return m_cachedTrainStationQuality;
		}
	}

	/// <summary>
	/// Same lazy pattern: 13 entries, all Medium, cached in m_cachedMallQuality.
	/// </summary>
	public override Dictionary <string,MaterialQuality> MallQuality
	{
		get
		{
			if (m_cachedMallQuality == null)
			{
				m_cachedMallQuality = new Dictionary<string, MaterialQuality>();
				m_cachedMallQuality.Add("mall_alpha", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_billboards", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_construction",	new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_ground", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_props",			new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_sky", 			new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_storefront", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_structures",		new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("pickups_coins", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_alpha_LM", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_ground_LM", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_props_LM", 		new MaterialQuality(eFolderQuality.Medium));
				// Last Add for this table. The getter then returns the filled dictionary, and
				// later gets skip the block entirely.
				m_cachedMallQuality.Add("mall_structures_LM", 		new MaterialQuality(eFolderQuality.Medium));
			}
			return m_cachedMallQuality;
		}
	}

	/// <summary>
	/// Same lazy pattern: 15 entries, all Medium, cached in m_cachedFunFairBeachQuality.
	/// </summary>
	public override Dictionary <string,MaterialQuality> FunFairBeachQuality
	{
		get
		{
			if (m_cachedFunFairBeachQuality == null)
			{
				m_cachedFunFairBeachQuality = new Dictionary<string, MaterialQuality>();
				m_cachedFunFairBeachQuality.Add("funfairbeach_alpha", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_billboards", 	new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_buildings", 	new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_graffitisalpha",	new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground", 		new MaterialQuality(eFolderQuality.Medium));
				// The suffixed ground and shops keys are separate entries from their unsuffixed
				// names, so each name resolves to its own MaterialQuality object.
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02",	new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_props",		new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops",		new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops02",		new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_sky", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("pickups_coins",			new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM", 		new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM", 		new MaterialQuality(eFolderQuality.Medium));
			}
			// Returns the cached instance. As with every level table here, each entry is a
			// separate MaterialQuality object, built once on the first get.
			return m_cachedFunFairBeachQuality;
		}
	}
}
