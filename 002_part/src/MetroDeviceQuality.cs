/*
 * Supplies one fixed set of quality answers by overriding the base class's protected properties
 * with constants and its public per-level properties with lookup tables. Each table maps a group
 * name to a MaterialQuality built from an eFolderQuality tier; in every table, keys ending in _LM
 * get XLarge and all other keys get Large. Each table is built on the first read of its property,
 * kept in an inherited m_cached field and returned as that same instance on later reads. No
 * property reads another, so they can be read in any order.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Every member after the constructor overrides a BaseDeviceQuality member; the class adds no
/// fields of its own, so the cached tables live in fields it inherits.
/// </summary>
public class MetroDeviceQuality : BaseDeviceQuality
{
	/// <summary>
	/// Nothing is allocated here: each level getter below builds its table only when it finds its
	/// cached field null.
	/// </summary>
	public MetroDeviceQuality() : base()
	{
	}
	/// <summary>
	/// The character body, lightmap, skateboard, trucks and wheels used in play all return Large.
	/// </summary>
	protected override eFolderQuality _CharacterBody {
		get { return eFolderQuality.Large; }
	}

	protected override eFolderQuality _CharacterLightmap {
		get { return eFolderQuality.Large; }
	}
	
	protected override eFolderQuality _Skateboard {
		get { return eFolderQuality.Large; }
	}

	protected override eFolderQuality _TrucksBoard {
		get { return eFolderQuality.Large; }
	}

	protected override eFolderQuality _WheelsBoard {
		get { return eFolderQuality.Large; }
	}

	/// <summary>
	/// The locker character body is the only asset tier above Large among these constants: XLarge
	/// here versus Large from _CharacterBody. The locker board parts stay at Large like their
	/// in-play counterparts.
	/// </summary>
	protected override eFolderQuality _LockerCharacterBody {
		get { return eFolderQuality.XLarge; }
	}

	protected override eFolderQuality _LockerSkateboard {
		get { return eFolderQuality.Large; }
	}

	protected override eFolderQuality _LockerTrucksBoard {
		get { return eFolderQuality.Large; }
	}

	protected override eFolderQuality _LockerWheelsBoard {
		get { return eFolderQuality.Large; }
	}

	/// <summary>
	/// None of these flags or numbers varies at run time, so every instance of this class gives
	/// identical answers.
	/// </summary>
	protected override bool _HasLowresLevels {
		get { return false; }
	}
	
	/// <summary>
	/// Returns zero as a plain int; this class does no clamping or mapping of it.
	/// </summary>
	protected override int _AntialiasingLevel {
		get { return 0; }
	}
	
	/// <summary>
	/// SkinQuality.Bone4 is the Unity setting that lets up to four bones influence each skinned
	/// vertex.
	/// </summary>
	protected override SkinQuality _SkinQuality {
		get { return SkinQuality.Bone4; }
	}
	
	/// <summary>
	/// In this run of boolean flags, _PlayerDiffuseFast is the only one that returns false. The
	/// extra group, ground specular, spark, blood, pickup idle, pickup vanish and advanced shadow
	/// flags all return true.
	/// </summary>
	protected override bool _HasExtraGroup {
		get { return true; }
	}
	
	protected override bool _GroundHasSpecular {
		get { return true;}
	}
	
	protected override bool _PlayerDiffuseFast {
		get { return false; }
	}
	
	protected override bool _SparkEffect {
		get { return true; }
	}
	
	protected override bool _BloodEffect {
		get { return true; }
	}
	
	protected override bool _PickupItemIdle {
		get { return true; }
	}
	
	protected override bool _PickupItemVanish {
		get { return true; }
	}

	protected override bool _AdvanceShadow {
		get { return true; }
	}
	
	/// <summary>
	/// Kamcord is reported as unavailable and not on by default.
	/// </summary>
	protected override bool _HasKamcord {
		get { return false; }
	}
	
	protected override bool _HasDefaultKamcordOn {
		get { return false; }
	}
	
	/// <summary>
	/// Still returns 30 even though _HasKamcord is false, because this getter is a separate
	/// constant and does not read that flag.
	/// </summary>
	protected override uint _KamcordFPS {
		get { return 30; }
	}

	/// <summary>
	/// Returns 60, independent of the 30 from _KamcordFPS; nothing in this class ties the two
	/// values together.
	/// </summary>
	protected override int _GameFPS {
		get { return 60; }
	}

	public override Dictionary<string, MaterialQuality> NewYorkQuality  {
		get { 
			// The null check makes the build happen once per instance. The first read finds null,
			// fills 20 entries (14 Large, 6 XLarge) and stores them. Every later read skips
			// straight to the return with no new allocation.
			if(m_cachedNewYorkQuality == null) {
				m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();
				
				// Dictionary.Add throws on a repeated key, so each name may appear only once per
				// table. pickups_coins can recur across levels because every level property has
				// its own dictionary.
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
				m_cachedNewYorkQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_billboards", new MaterialQuality(eFolderQuality.Large));
				
				// The _LM group follows; these keys are the only XLarge entries. Lookups use exact
				// strings, so newyork_road resolves to a Large MaterialQuality while
				// newyork_road_LM resolves to an XLarge one.
				m_cachedNewYorkQuality.Add("newyork_props_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings01_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings03_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_ground_LM", new MaterialQuality(eFolderQuality.XLarge));	
				m_cachedNewYorkQuality.Add("newyork_road_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			// The cached instance itself is returned. A change a caller makes to it is seen by
			// every later reader of NewYorkQuality.
			return m_cachedNewYorkQuality; 
		}
	}

	/// <summary>
	/// Uses the same build-once pattern with its own cached field: 12 Large keys followed by 3
	/// XLarge _LM keys, 15 entries in all.
	/// </summary>
	public override Dictionary<string, MaterialQuality> ArmyBaseQuality  {
		get { 
			if(m_cachedArmyBaseQuality == null) {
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
				
				// The _LM keys here do not mirror the plain keys one for one (armybase_alpha,
				// armybase_ground and armybase_props have partners; armybase_concrete01 does not).
				// Only names listed exactly are found by a lookup.
				m_cachedArmyBaseQuality.Add("armybase_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedArmyBaseQuality.Add("armybase_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedArmyBaseQuality.Add("armybase_props_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedArmyBaseQuality; 
		}
	}

	/// <summary>
	/// Each level property checks only its own field. Reading LogResortQuality therefore builds
	/// this 15-entry table without touching any other level's table.
	/// </summary>
	public override Dictionary<string, MaterialQuality> LogResortQuality  {
		get { 
			if(m_cachedLogResortQuality == null) {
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
				// logresort_buildings_01 and logresort_buildings_01_LM are distinct keys, so a
				// base group and its _LM partner carry different tiers: Large and XLarge.
				m_cachedLogResortQuality.Add("logresort_buildings_01_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_buildings_02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_ramps_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedLogResortQuality; 
		}
	}

	/// <summary>
	/// Campus table: 9 Large entries, including pickups_coins, then 4 XLarge _LM entries, 13 in
	/// all, built on first read only.
	/// </summary>
	public override Dictionary<string, MaterialQuality> CampusQuality  {
		get { 
			if(m_cachedCampusQuality == null) {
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

	/// <summary>
	/// Ghost town table: 10 Large keys and 3 XLarge _LM keys. The tier split follows the suffix
	/// exactly as in the other levels.
	/// </summary>
	public override Dictionary<string, MaterialQuality> GhostTownQuality  {
		get { 
			if(m_cachedGhostTownQuality == null) {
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

	/// <summary>
	/// Train station table: 10 Large and 4 XLarge entries, 14 in all.
	/// </summary>
	public override Dictionary<string, MaterialQuality> TrainStationQuality  {
		get { 
			if(m_cachedTrainStationQuality == null) {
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
				// Two ground lightmap keys, ground01_LM and ground02_LM, sit alongside the single
				// plain trainstation_ground. Each needs its own entry because the table matches
				// whole key strings.
				m_cachedTrainStationQuality.Add("trainstation_ground01_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_props_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedTrainStationQuality; 
		}
	}
	
	/// <summary>
	/// Mall table: 9 Large and 4 XLarge entries. mall_structures and mall_structures_LM show the
	/// usual Large/XLarge pairing.
	/// </summary>
	public override Dictionary<string, MaterialQuality> MallQuality  {
		get { 
			if(m_cachedMallQuality == null) {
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
	
	/// <summary>
	/// Fun fair beach table: 11 Large and 4 XLarge entries, 15 in all, cached the same way as every
	/// other level.
	/// </summary>
	public override Dictionary<string, MaterialQuality> FunFairBeachQuality  {
		get { 
			if(m_cachedFunFairBeachQuality == null) {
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
				
				m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			// Later reads of FunFairBeachQuality return this same dictionary, so any edits made
			// through it persist for the lifetime of the instance.
			return m_cachedFunFairBeachQuality; 
		}
	}
}
