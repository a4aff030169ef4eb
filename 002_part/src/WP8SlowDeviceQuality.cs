/// <summary>
/// Supplies one fixed set of quality answers for a device profile: every getter returns a constant
/// or a table built from constants, and none takes input. Character, board and locker assets all
/// map to Small folders, while each level table maps its material names to Medium. Level tables are
/// built on first read into m_cached fields, and that same instance is returned afterwards, so
/// construction happens once per object. Flags turn off antialiasing, the extra group, ground
/// specular, blood, advanced shadow and Kamcord, and both frame-rate values are 30.
/// </summary>
public class WP8SlowDeviceQuality : BaseDeviceQuality
{
	// Use this for initialization
	public WP8SlowDeviceQuality ()
	{
	}

	/// <summary>
	/// Small is returned here and by each of the nine asset-folder properties in this class, this
	/// one included. Each one is a separate getter, so raising one asset's tier means editing only
	/// that getter.
	/// </summary>
	protected override eFolderQuality _CharacterBody{
		get
		{
			return eFolderQuality.Small;
		}
		
	}

	/// <summary>
	/// Kept equal to _CharacterBody; changing only one of the two would put the body and its
	/// lightmap folder on different tiers.
	/// </summary>
	protected override eFolderQuality _CharacterLightmap{
		get
		{
			return eFolderQuality.Small;
		}
		
	}
	
	/// <summary>
	/// The skateboard, trucks and wheels are set by three separate properties, so a board with
	/// mixed tiers is possible by editing one of them.
	/// </summary>
	protected override eFolderQuality _Skateboard{
		get
		{
			return eFolderQuality.Small;
		}
		
	}

	protected override eFolderQuality _TrucksBoard{
		get
		{
			return eFolderQuality.Small;
		}
		
	}

	protected override eFolderQuality _WheelsBoard{
		get
		{
			return eFolderQuality.Small;
		}
		
	}

	/// <summary>
	/// The locker versions are separate from the in-game ones, so the locker can use a different
	/// tier from gameplay even though both are Small here.
	/// </summary>
	protected override eFolderQuality _LockerCharacterBody{
		get
		{
			return eFolderQuality.Small;
		}
		
	}
	
	protected override eFolderQuality _LockerSkateboard{
		get
		{
			return eFolderQuality.Small;
		}
		
	}

	protected override eFolderQuality _LockerTrucksBoard{
		get
		{
			return eFolderQuality.Small;
		}
		
	}

	protected override eFolderQuality _LockerWheelsBoard{
		get
		{
			return eFolderQuality.Small;
		}
		
	}
	/// <summary>
	/// Returns true for this profile, while the level tables below still request Medium material
	/// folders.
	/// </summary>
	protected override bool _HasLowresLevels
	{
		get
		{
			return true;
		}
		
	}

	/// <summary>
	/// Returns 0, the lowest value an int level can sensibly take, for every instance of this
	/// profile.
	/// </summary>
	protected override int _AntialiasingLevel
	{
		get
		{
			return 0;
		}
		
	}
	/// <summary>
	/// Bone2 is Unity's skin setting that limits each skinned vertex to two bone influences. It
	/// costs less than Bone4 and gives more detail than Bone1.
	/// </summary>
	protected override UnityEngine.SkinQuality _SkinQuality
	{
		get
		{
			return UnityEngine.SkinQuality.Bone2;
		}
		
	}

	/// <summary>
	/// Returns false, so this profile reports no extra group.
	/// </summary>
	protected override bool _HasExtraGroup
	{
		get
		{
			return false;
		}
		
	}

	/// <summary>
	/// Returns false, so the ground reports no specular for this profile.
	/// </summary>
	protected override bool _GroundHasSpecular
	{
		get
		{
			return false;
		}
		
	}

	/// <summary>
	/// Returns true, selecting the fast diffuse option for the player.
	/// </summary>
	protected override bool _PlayerDiffuseFast
	{
		get
		{
			return true;
		}
	}

	/// <summary>
	/// Sparks and blood are separate flags: sparks return true here and blood returns false below.
	/// </summary>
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
			return false;
		}
	}

	/// <summary>
	/// The idle and vanish flags for pickups both return true, so neither depends on the other.
	/// </summary>
	protected override bool _PickupItemIdle
	{
		get
		{
			return true;
		}
	}

	protected override bool _PickupItemVanish
	{
		get
		{
			return true;
		}
	}

	/// <summary>
	/// Returns false, so this profile reports no advanced shadow.
	/// </summary>
	protected override bool _AdvanceShadow
	{
		get
		{
			return false;
		}
	}
	
	/// <summary>
	/// Kamcord is reported absent here, and the next getter also reports it off by default.
	/// </summary>
	protected override bool _HasKamcord
	{
		get
		{
			return false;
		}
	}

	protected override bool _HasDefaultKamcordOn
	{
		get{
			return false;
		}
	}

	/// <summary>
	/// Returns 30 even though Kamcord is off. This is a uint while _GameFPS is an int, so assigning
	/// one to the other needs an explicit cast.
	/// </summary>
	protected override uint _KamcordFPS
	{
		get{
			return 30;
		}
	}
	
	/// <summary>
	/// A constant 30 for every instance; callers get the same value on each read.
	/// </summary>
	protected override int _GameFPS
	{
		get{
			return 30;
		}
	}

	// NEW YORK

	public override System.Collections.Generic.Dictionary<string, MaterialQuality> NewYorkQuality
	{
		get
		{
			// Lazy build. On the first read the field is null, so 20 entries are added and stored;
			// a second read skips this block and returns the same dictionary. Any Add or Remove a
			// caller makes on it is therefore seen by every later reader of this object.
			if (m_cachedNewYorkQuality == null){
				// The field is assigned before the entries are added. If an Add throws, the field
				// stays non-null, and later reads return the partly filled dictionary without
				// retrying.
				m_cachedNewYorkQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
				// Dictionary.Add throws ArgumentException on a duplicate key, so listing the same
				// name twice in one table makes the first read fail.
				m_cachedNewYorkQuality.Add("newyork_alpha",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings_brooklyn",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings_shops",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings_timessquare",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings_wallstreet",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_graffitisalpha",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_ground_tiles",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_metro",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_props",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_ramps",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_road",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_sky",new MaterialQuality(eFolderQuality.Medium));
				// pickups_coins appears in all eight level tables, each time with its own
				// MaterialQuality object, so changing its tier means editing every table.
				m_cachedNewYorkQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_billboards",new MaterialQuality(eFolderQuality.Medium));
				// Keys use the default string comparer, which is ordinal and case-sensitive, so a
				// name differing only in case, such as newyork_props_lm, would be a separate key.
				m_cachedNewYorkQuality.Add("newyork_props_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings01_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings02_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings03_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_ground_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_road_LM",new MaterialQuality(eFolderQuality.Medium));
			}
			// Returns the cached instance itself, not a copy.
			return m_cachedNewYorkQuality;
		}
		
	}

	// ARMYBASE

	public override System.Collections.Generic.Dictionary<string, MaterialQuality> ArmyBaseQuality
	{
		get
		{
			// Same build-once pattern as the New York table, with 15 entries, all Medium,
			// including the shared pickups_coins name.
			if (m_cachedArmyBaseQuality == null){
				m_cachedArmyBaseQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
				m_cachedArmyBaseQuality.Add("armybase_alpha",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_billboards",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_buildingbrick",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_concrete01",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_concrete02",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_concrete03",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_flare",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_ground",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_plane",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_props",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_sky",new MaterialQuality(eFolderQuality.Medium));
				// This pickups_coins entry belongs to this table alone, so editing it leaves the
				// other level tables unchanged.
				m_cachedArmyBaseQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_alpha_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_ground_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_props_LM",new MaterialQuality(eFolderQuality.Medium));
			}
			// Returns the stored dictionary; reads after the first return this same object.
			return m_cachedArmyBaseQuality;
		}
		
	}

	// LOGRESORT

	public override System.Collections.Generic.Dictionary<string, MaterialQuality> LogResortQuality
	{
		get
		{
			// Builds 15 Medium entries on the first read. The blank line before the closing brace
			// does not change the result.
			if (m_cachedLogResortQuality == null){
				m_cachedLogResortQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
				m_cachedLogResortQuality.Add("logresort_alpha",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_buildings_01",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_buildings_02",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_billboards",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_groundtile_01",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_groundtile_02",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_groundtile_03",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_groundtile_ends",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_ramps",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_sky",new MaterialQuality(eFolderQuality.Medium));
				// Has its own pickups_coins entry, independent of the other tables.
				m_cachedLogResortQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_ground_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_buildings_01_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_buildings_02_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_ramps_LM",new MaterialQuality(eFolderQuality.Medium));

			}
			// Returns the shared cached dictionary.
			return m_cachedLogResortQuality;
		}
		
	}

	// CAMPUS

	public override System.Collections.Generic.Dictionary<string, MaterialQuality> CampusQuality
	{
		get
		{
			// Built once with 13 entries, all Medium, and reused on later reads.
			if (m_cachedCampusQuality == null){
				m_cachedCampusQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
				m_cachedCampusQuality.Add("campus_alpha",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_billboards",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_buildings",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_buildings02",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_ground",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_ground02",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_props",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_sky",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_alpha_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_ground_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_buildings_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_props_LM",new MaterialQuality(eFolderQuality.Medium));
			}
			// Later reads skip the build and return this same instance.
			return m_cachedCampusQuality;
		}
		
	}

	// GHOSTTOWN

	public override System.Collections.Generic.Dictionary<string, MaterialQuality> GhostTownQuality
	{
		get
		{
			// Built once with 13 entries, all Medium. The building names differ only in the
			// suffixes _A and _B, and the comparer treats these as two keys.
			if (m_cachedGhostTownQuality == null){
				m_cachedGhostTownQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
				m_cachedGhostTownQuality.Add("ghosttown_alpha",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_billboards",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_building_A",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_building_B",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_ground",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_houses",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_props",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_sky",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_terrain",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_alpha_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_ground_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_props_LM",new MaterialQuality(eFolderQuality.Medium));
			}
			// Returns the cached table, so mutations by a caller persist.
			return m_cachedGhostTownQuality;
		}
		
	}
	
	// TRAINSTATION

	public override System.Collections.Generic.Dictionary<string, MaterialQuality> TrainStationQuality
	{
		get
		{
			// Built once with 14 entries, all Medium. The two ground lightmap names are
			// distinguished by 01 and 02.
			if (m_cachedTrainStationQuality == null){
				m_cachedTrainStationQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
				m_cachedTrainStationQuality.Add("trainstation_alpha",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_billboards",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_buildings",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_ground",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_lightbeam",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_props",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_sky",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_trains",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_walls",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_alpha_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_ground01_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_ground02_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_props_LM",new MaterialQuality(eFolderQuality.Medium));
			}
			// Returns the same dictionary on every read after the first.
			return m_cachedTrainStationQuality;
		}
		
	}
	
	// MALL

	public override System.Collections.Generic.Dictionary<string, MaterialQuality> MallQuality
	{
		get
		{
			// Built once with 13 entries, all Medium, including the shared coin name.
			if (m_cachedMallQuality == null){
				m_cachedMallQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
				m_cachedMallQuality.Add("mall_alpha",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_billboards",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_construction",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_ground",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_props",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_sky",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_storefront",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_structures",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_alpha_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_ground_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_props_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_structures_LM",new MaterialQuality(eFolderQuality.Medium));
			}
			// Returns the cached instance; nothing here rebuilds it once it is set.
			return m_cachedMallQuality;
		}
		
	}

	// FUNFAIRBEACH
	
	public override System.Collections.Generic.Dictionary<string, MaterialQuality> FunFairBeachQuality
	{
		get
		{
			// Built once with 15 entries, all Medium. Both ground and ground02 have their own _LM
			// names, which are separate keys.
			if (m_cachedFunFairBeachQuality == null){
				m_cachedFunFairBeachQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
				m_cachedFunFairBeachQuality.Add("funfairbeach_alpha",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_billboards",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_buildings",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_graffitisalpha",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_props",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops02",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_sky",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM",new MaterialQuality(eFolderQuality.Medium));
			}
			// Returns the dictionary built on the first read; with Medium in every entry, no
			// material in this table is set to Small.
			return m_cachedFunFairBeachQuality;
		}
		
	}

}
