/*
 * Supplies a fixed device quality profile by overriding BaseDeviceQuality members with constants.
 * Character, board and locker assets get Large folders, and low-res levels are off. Skinning uses
 * four bones, and antialiasing is set to 2. Effects and advanced shadows are on, Kamcord is off,
 * and the game frame rate is 60. Eight per-level tables map material names to a MaterialQuality:
 * names ending in "_LM" get XLarge and all others get Large. Each table is built on its first read
 * and kept in a cache field this class does not declare, so it comes from the base.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Every override returns a constant, so the profile cannot change while the game runs; the only
/// state is the eight lazily built dictionaries.
/// </summary>
public class PSVitaFastDeviceQuality : BaseDeviceQuality
{
	/// <summary>
	/// Has nothing to set up, because every value comes from an overridden property and the tables
	/// are built on demand.
	/// </summary>
	public PSVitaFastDeviceQuality()
	{
	}

	/// <summary>
	/// This and the next eight folder properties, down to _LockerWheelsBoard, all return Large;
	/// changing one moves only that asset group.
	/// </summary>
	protected override eFolderQuality _CharacterBody
	{
		get { return eFolderQuality.Large; }
	}

	/// <summary>
	/// The character lightmap folder is set apart from _CharacterBody, so the two can take
	/// different qualities even though both are Large here.
	/// </summary>
	protected override eFolderQuality _CharacterLightmap
	{
		get { return eFolderQuality.Large; }
	}

	protected override eFolderQuality _Skateboard
	{
		get { return eFolderQuality.Large; }
	}
	
	protected override eFolderQuality _TrucksBoard
	{
		get { return eFolderQuality.Large; }
	}
	
	protected override eFolderQuality _WheelsBoard
	{
		get { return eFolderQuality.Large; }
	}

	/// <summary>
	/// The locker properties are distinct overrides from their in-game counterparts above, so
	/// changing a locker value leaves the in-game asset of the same kind untouched.
	/// </summary>
	protected override eFolderQuality _LockerCharacterBody
	{
		get { return eFolderQuality.Large; }
	}
	
	protected override eFolderQuality _LockerSkateboard
	{
		get { return eFolderQuality.Large; }
	}
	
	protected override eFolderQuality _LockerTrucksBoard
	{
		get { return eFolderQuality.Large; }
	}
	
	protected override eFolderQuality _LockerWheelsBoard
	{
		get { return eFolderQuality.Large; }
	}

	/// <summary>
	/// False, so this profile reports no low-resolution level variants.
	/// </summary>
	protected override bool _HasLowresLevels
	{
		get { return false; }
	}
	/// <summary>
	/// A fixed antialiasing level of 2, returned as an int.
	/// </summary>
	protected override int _AntialiasingLevel
	{
		get { return 2; }
	}
	/// <summary>
	/// Bone4 is the Unity setting that lets up to four bones influence each skinned vertex.
	/// </summary>
	protected override SkinQuality _SkinQuality
	{
		get { return SkinQuality.Bone4; }
	}
	/// <summary>
	/// This and the following flags are plain constants; only _PlayerDiffuseFast among them returns
	/// false.
	/// </summary>
	protected override bool _HasExtraGroup
	{
		get { return true; }
	}
	protected override bool _GroundHasSpecular
	{
		get { return true; }
	}
	protected override bool _PlayerDiffuseFast
	{
		get { return false; }
	}
	/// <summary>
	/// Spark, blood, pickup idle and pickup vanish effects are all switched on for this profile.
	/// </summary>
	protected override bool _SparkEffect
	{
		get { return true; }
	}
	protected override bool _BloodEffect
	{
		get { return true; }
	}
	protected override bool _PickupItemIdle
	{
		get { return true; }
	}
	protected override bool _PickupItemVanish
	{
		get { return true; }
	}
	/// <summary>
	/// Advanced shadows are enabled, alongside the ground specular set above.
	/// </summary>
	protected override bool _AdvanceShadow
	{
		get { return true; }
	}

	/// <summary>
	/// Kamcord is reported as unavailable on this profile.
	/// </summary>
	protected override bool _HasKamcord
	{
		get { return false; }
	}
	
	/// <summary>
	/// Returns false, the same as _HasKamcord, so Kamcord is not turned on by default either.
	/// </summary>
	protected override bool _HasDefaultKamcordOn
	{
		get { return false; }
	}

	/// <summary>
	/// Returns 30 as a uint no matter what _HasKamcord says; the two values are independent
	/// overrides.
	/// </summary>
	protected override uint _KamcordFPS
	{
		get { return 30; }
	}

	/// <summary>
	/// A game frame rate target of 60, twice the _KamcordFPS value.
	/// </summary>
	protected override int _GameFPS
	{
		get { return 60; }
	}

	/// <summary>
	/// Gives the material-name-to-quality table for the New York level, with 20 entries of which 6
	/// are "_LM" names at XLarge. For example, "newyork_road" maps to Large while "newyork_road_LM"
	/// maps to XLarge.
	/// </summary>
	public override Dictionary<string, MaterialQuality> NewYorkQuality
	{
		get
		{
			// The first read finds the cache null and builds the table. Every later read skips
			// this block and returns the same instance, so all callers share one dictionary, and a
			// change one caller makes is seen by the rest.
			if(m_cachedNewYorkQuality == null)
			{
				// The new dictionary is stored in the cache field before it is filled, so the
				// field is non-null from here on.
				m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();
				// Dictionary.Add throws ArgumentException on a repeated key, so each name must
				// appear only once per table or the first read will fail.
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
				// "pickups_coins" is an entry in all eight level tables in this class, always at
				// Large.
				m_cachedNewYorkQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_billboards", new MaterialQuality(eFolderQuality.Large));
				// From here to the end of the block every key ends in "_LM" and takes XLarge, one
				// size above the Large used for the plain material names.
				m_cachedNewYorkQuality.Add("newyork_props_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings01_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings03_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_road_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			// Looking up a name that is not in the table with the indexer throws
			// KeyNotFoundException, while TryGetValue returns false instead.
			return m_cachedNewYorkQuality;
		}
	}

	/// <summary>
	/// Builds and caches the Army Base table on first read. It has 15 entries, of which the last 3
	/// are "_LM" names at XLarge.
	/// </summary>
	public override Dictionary<string, MaterialQuality> ArmyBaseQuality
	{
		get
		{
			if(m_cachedArmyBaseQuality == null)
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
				// The three Army Base lightmap names follow the same rule as the other levels and
				// get XLarge.
				m_cachedArmyBaseQuality.Add("armybase_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedArmyBaseQuality.Add("armybase_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedArmyBaseQuality.Add("armybase_props_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedArmyBaseQuality;
		}
	}

	/// <summary>
	/// Builds and caches the Log Resort table on first read. It has 15 entries, and the last 4 are
	/// "_LM" names at XLarge.
	/// </summary>
	public override Dictionary<string, MaterialQuality> LogResortQuality
	{
		get
		{
			if(m_cachedLogResortQuality == null)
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
				// The four Log Resort lightmap entries cover the ground, both building sets and
				// the ramps.
				m_cachedLogResortQuality.Add("logresort_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_buildings_01_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_buildings_02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_ramps_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedLogResortQuality;
		}
	}

	/// <summary>
	/// Builds and caches the Campus table on first read. It has 13 entries, and the last 4 are
	/// "_LM" names at XLarge.
	/// </summary>
	public override Dictionary<string, MaterialQuality> CampusQuality
	{
		get
		{
			if(m_cachedCampusQuality == null)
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
				// The Campus lightmaps use the same XLarge size as every other "_LM" entry in this
				// class.
				m_cachedCampusQuality.Add("campus_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_buildings_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_props_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedCampusQuality;
		}
	}

	/// <summary>
	/// Builds and caches the Ghost Town table on first read. It has 13 entries, and the last 3 are
	/// "_LM" names at XLarge.
	/// </summary>
	public override Dictionary<string, MaterialQuality> GhostTownQuality
	{
		get
		{
			if(m_cachedGhostTownQuality == null)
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
				// Only the alpha, ground and props sets of Ghost Town have lightmap entries here.
				m_cachedGhostTownQuality.Add("ghosttown_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedGhostTownQuality.Add("ghosttown_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedGhostTownQuality.Add("ghosttown_props_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedGhostTownQuality;
		}
	}

	/// <summary>
	/// Builds and caches the Train Station table on first read. It has 14 entries, and the last 4
	/// are "_LM" names at XLarge.
	/// </summary>
	public override Dictionary<string, MaterialQuality> TrainStationQuality
	{
		get
		{
			if(m_cachedTrainStationQuality == null)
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
				// The Train Station ground has two lightmap entries, numbered 01 and 02, each
				// keyed on its own.
				m_cachedTrainStationQuality.Add("trainstation_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_ground01_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_props_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedTrainStationQuality;
		}
	}

	/// <summary>
	/// Builds and caches the Mall table on first read. It has 13 entries, and the last 4 are "_LM"
	/// names at XLarge.
	/// </summary>
	public override Dictionary<string, MaterialQuality> MallQuality
	{
		get
		{
			if(m_cachedMallQuality == null)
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
				// The Mall lightmaps cover the alpha, ground, props and structures sets.
				m_cachedMallQuality.Add("mall_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_props_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_structures_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedMallQuality;
		}
	}

	/// <summary>
	/// Builds and caches the FunFair Beach table on first read. It has 15 entries, and the last 4
	/// are "_LM" names at XLarge.
	/// </summary>
	public override Dictionary<string, MaterialQuality> FunFairBeachQuality
	{
		get
		{
			if(m_cachedFunFairBeachQuality == null)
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
				// The FunFair Beach lightmap keys cover the props, both ground sets and the shops;
				// as in every table, a new key must be unique or Add throws.
				m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedFunFairBeachQuality;
		}
	}
}
