/*
 * Supplies one fixed device-quality profile: a set of per-level tables that map material names to
 * a folder quality tier, plus constant answers for character, board, rendering, effect and
 * frame-rate settings. Each level table is built the first time its property is read and is kept
 * in a private field, so every later read returns that same dictionary instance. Within every
 * table here, names ending in "_LM" get the XLarge tier and all other names get Large. The
 * remaining overrides take no input and return literals, so they can be read in any order.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Only overrides the BaseDeviceQuality contract: eight lazily filled level tables and a block of
/// constant-valued settings, with no other state beyond the eight cache fields.
/// </summary>
public class AndroidMediumLargeDeviceQuality : BaseDeviceQuality {

    /// <summary>
    /// Does nothing beyond the base constructor; none of the tables is built here, and each stays
    /// null until its property is first read.
    /// </summary>
    public AndroidMediumLargeDeviceQuality() : base() {}


    /// <summary>
    /// Stays null until NewYorkQuality is first read, then holds the filled table for the life of
    /// this object.
    /// </summary>
    private Dictionary<string, MaterialQuality> m_cachedNewYorkQuality;
    /// <summary>
    /// The first read fills 20 entries (14 Large, 6 XLarge) and caches them. Later reads skip the
    /// block and return the cached reference, so any change a caller makes to the returned
    /// dictionary is seen by every later reader.
    /// </summary>
    public override Dictionary<string, MaterialQuality> NewYorkQuality{
        get{
            // The null test is the only thing that decides whether to build, so assigning the
            // field before filling matters: the new dictionary is visible in the field while Add
            // calls are still running.
            if (m_cachedNewYorkQuality == null)
            {
                m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();

                // Dictionary.Add throws ArgumentException on a repeated key, so a name listed
                // twice in one table makes the first read of this property throw.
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
                // "pickups_coins" appears in every level table; each table holds its own
                // MaterialQuality for it, so the shared key causes no clash across tables.
                m_cachedNewYorkQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
                m_cachedNewYorkQuality.Add("newyork_billboards", new MaterialQuality(eFolderQuality.Large));
                
                // Names ending in "_LM" start here and all take XLarge, one tier above the other
                // materials in this table.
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

    /// <summary>
    /// Cache for ArmyBaseQuality; null until first read.
    /// </summary>
    private Dictionary<string, MaterialQuality> m_cachedArmyBaseQuality;
    /// <summary>
    /// Built on first read with 15 entries: 12 Large, then 3 XLarge "_LM" names.
    /// </summary>
    public override Dictionary<string, MaterialQuality> ArmyBaseQuality{
        get{
            if (m_cachedArmyBaseQuality == null)
            {
                // Filled in two runs, the Large names first and the "_LM" names second; the order
                // of Add calls has no effect on lookups.
                m_cachedArmyBaseQuality = new Dictionary<string, MaterialQuality>();

                // Large Quality:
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

                // X-Large Quality:
                m_cachedArmyBaseQuality.Add("armybase_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                // Only three "_LM" names here, against six for NewYorkQuality, so a lookup of any
                // other "_LM" key in this table finds nothing.
                m_cachedArmyBaseQuality.Add("armybase_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedArmyBaseQuality.Add("armybase_props_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            return m_cachedArmyBaseQuality;
        } 
    }

    /// <summary>
    /// Cache for LogResortQuality; null until first read.
    /// </summary>
    private Dictionary<string, MaterialQuality> m_cachedLogResortQuality;
    /// <summary>
    /// Built on first read with 15 entries: 11 Large, then 4 XLarge.
    /// </summary>
    public override Dictionary<string, MaterialQuality> LogResortQuality{
        get{
            if (m_cachedLogResortQuality == null)
            {
                // Same lazy pattern as the other tables: the field is set before the Adds, and a
                // repeated name would make Add throw.
                m_cachedLogResortQuality = new Dictionary<string, MaterialQuality>();

                // Large Quality:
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

                // X-Large Quality:
                m_cachedLogResortQuality.Add("logresort_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                // The "_LM" names here pair with "logresort_buildings_01" and "_02" above, but
                // each key is looked up on its own; the two tiers are stored independently.
                m_cachedLogResortQuality.Add("logresort_buildings_01_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedLogResortQuality.Add("logresort_buildings_02_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedLogResortQuality.Add("logresort_ramps_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            return m_cachedLogResortQuality;
        }
    }
    
    /// <summary>
    /// Cache for CampusQuality; null until first read.
    /// </summary>
    private Dictionary<string, MaterialQuality> m_cachedCampusQuality;
    /// <summary>
    /// Built on first read with 13 entries: 9 Large, then 4 XLarge.
    /// </summary>
    public override Dictionary<string, MaterialQuality> CampusQuality{
        get{
            if (m_cachedCampusQuality == null)
            {
                // Creates the table once; later reads return this same instance.
                m_cachedCampusQuality = new Dictionary<string, MaterialQuality>();

                // Large Quality:
                m_cachedCampusQuality.Add("campus_alpha", new MaterialQuality(eFolderQuality.Large));
                m_cachedCampusQuality.Add("campus_billboards", new MaterialQuality(eFolderQuality.Large));
                m_cachedCampusQuality.Add("campus_buildings", new MaterialQuality(eFolderQuality.Large));
                m_cachedCampusQuality.Add("campus_buildings02", new MaterialQuality(eFolderQuality.Large));
                m_cachedCampusQuality.Add("campus_ground", new MaterialQuality(eFolderQuality.Large));
                m_cachedCampusQuality.Add("campus_ground02", new MaterialQuality(eFolderQuality.Large));
                m_cachedCampusQuality.Add("campus_props", new MaterialQuality(eFolderQuality.Large));
                m_cachedCampusQuality.Add("campus_sky", new MaterialQuality(eFolderQuality.Large));
                m_cachedCampusQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));

                // X-Large Quality:
                m_cachedCampusQuality.Add("campus_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                // "campus_buildings_LM" is a single XLarge key while the Large side has both
                // "campus_buildings" and "campus_buildings02".
                m_cachedCampusQuality.Add("campus_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedCampusQuality.Add("campus_buildings_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedCampusQuality.Add("campus_props_LM", new MaterialQuality(eFolderQuality.XLarge));
                
            }
            return m_cachedCampusQuality;
        }
    }
    
    /// <summary>
    /// Cache for GhostTownQuality; null until first read.
    /// </summary>
    private Dictionary<string, MaterialQuality> m_cachedGhostTownQuality;
    /// <summary>
    /// Built on first read with 13 entries: 10 Large, then 3 XLarge.
    /// </summary>
    public override Dictionary<string, MaterialQuality> GhostTownQuality{
        get{
            if (m_cachedGhostTownQuality == null)
            {
                // Creates the table once; later reads return this same instance.
                m_cachedGhostTownQuality = new Dictionary<string, MaterialQuality>();

                // Large Quality:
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
                
                // X-Large Quality:
                m_cachedGhostTownQuality.Add("ghosttown_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                // Three XLarge names, matching alpha, ground and props from the Large run; the
                // building, house, sky and terrain names have no "_LM" key here.
                m_cachedGhostTownQuality.Add("ghosttown_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedGhostTownQuality.Add("ghosttown_props_LM", new MaterialQuality(eFolderQuality.XLarge));
                
            }
            return m_cachedGhostTownQuality;
        }
    }
    
    /// <summary>
    /// Cache for TrainStationQuality; null until first read.
    /// </summary>
    private Dictionary<string, MaterialQuality> m_cachedTrainStationQuality;
    /// <summary>
    /// Built on first read with 14 entries: 10 Large, then 4 XLarge.
    /// </summary>
    public override Dictionary<string, MaterialQuality> TrainStationQuality{
        get{
            if (m_cachedTrainStationQuality == null)
            {
                // Creates the table once; later reads return this same instance.
                m_cachedTrainStationQuality = new Dictionary<string, MaterialQuality>();

                // Large Quality:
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

                
                // X-Large Quality:
                m_cachedTrainStationQuality.Add("trainstation_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                // Ground has two "_LM" keys, 01 and 02, though the Large run lists only one
                // "trainstation_ground".
                m_cachedTrainStationQuality.Add("trainstation_ground01_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedTrainStationQuality.Add("trainstation_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedTrainStationQuality.Add("trainstation_props_LM", new MaterialQuality(eFolderQuality.XLarge));
                
                
            }
            return m_cachedTrainStationQuality;
        }
    }
    
    /// <summary>
    /// Cache for MallQuality; null until first read.
    /// </summary>
    private Dictionary<string, MaterialQuality> m_cachedMallQuality;
    /// <summary>
    /// Built on first read with 13 entries: 9 Large, then 4 XLarge.
    /// </summary>
    public override Dictionary<string, MaterialQuality> MallQuality{
        get{
            if (m_cachedMallQuality == null)
            {
                // Unlike the other tables, the Large and XLarge runs carry no section comments;
                // the split is still by the "_LM" ending, with the switch at "mall_alpha_LM".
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
                // First XLarge key; every name from here to the end of the block ends in "_LM".
                m_cachedMallQuality.Add("mall_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedMallQuality.Add("mall_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedMallQuality.Add("mall_props_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedMallQuality.Add("mall_structures_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            return m_cachedMallQuality;
        }
    }
    
    /// <summary>
    /// Cache for FunFairBeachQuality; null until first read.
    /// </summary>
    private Dictionary<string, MaterialQuality> m_cachedFunFairBeachQuality;
    /// <summary>
    /// Built on first read with 15 entries: 11 Large, then 4 XLarge.
    /// </summary>
    public override Dictionary<string, MaterialQuality> FunFairBeachQuality{
        get{
            if (m_cachedFunFairBeachQuality == null)
            {
                // Creates the table once; later reads return this same instance.
                m_cachedFunFairBeachQuality = new Dictionary<string, MaterialQuality>();

                // Large Quality:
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

                
                // X-Large Quality:
                m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM" , new MaterialQuality(eFolderQuality.XLarge));
                // Each ground variant gets its own XLarge key, mirroring "funfairbeach_ground" and
                // "funfairbeach_ground02" in the Large run.
                m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM", new MaterialQuality(eFolderQuality.XLarge));
                
                

            }
            return m_cachedFunFairBeachQuality;
        }
    }


    /// <summary>
    /// Character and board parts all return Large; none of these five members uses XLarge, which in
    /// this profile is kept for "_LM" level materials.
    /// </summary>
    protected override eFolderQuality _CharacterBody { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _CharacterLightmap { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _Skateboard { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _TrucksBoard { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _WheelsBoard { get { return eFolderQuality.Large; } }

    /// <summary>
    /// The locker variants return the same Large tier as the in-game parts above.
    /// </summary>
    protected override eFolderQuality _LockerCharacterBody { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _LockerSkateboard { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _LockerTrucksBoard { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _LockerWheelsBoard { get { return eFolderQuality.Large; } }

	/// <summary>
	/// Returns false, so a caller checking this profile for low-resolution levels finds none.
	/// </summary>
	protected override bool _HasLowresLevels { get { return false; } }

    /// <summary>
    /// Returns 0 as the antialiasing level; the value is a constant, so it does not vary by device
    /// within this profile.
    /// </summary>
    protected override int _AntialiasingLevel { get { return 0; } }
	/// <summary>
	/// SkinQuality is Unity's enum for how many bones may influence each skinned vertex; Bone4
	/// allows up to four.
	/// </summary>
	protected override SkinQuality _SkinQuality { get { return SkinQuality.Bone4; } }

	/// <summary>
	/// Returns true for the extra group, while ground specular and fast player diffuse below both
	/// return false.
	/// </summary>
	protected override bool _HasExtraGroup { get { return true; } }
	protected override bool _GroundHasSpecular { get { return false; } }
	protected override bool _PlayerDiffuseFast { get { return false; } }

	/// <summary>
	/// All five effect and shadow flags from here through _AdvanceShadow return true.
	/// </summary>
	protected override bool _SparkEffect { get { return true; } }
	protected override bool _BloodEffect { get { return true; } }
	protected override bool _PickupItemIdle { get { return true; } }
	protected override bool _PickupItemVanish { get { return true; } }
	protected override bool _AdvanceShadow { get { return true; } }

	/// <summary>
	/// Both Kamcord flags return false, yet _KamcordFPS still answers 30; a caller reading only the
	/// rate would get a value even though the feature is reported off.
	/// </summary>
	protected override bool _HasKamcord { get { return false; } }
	protected override bool _HasDefaultKamcordOn { get { return false; } }
	protected override uint _KamcordFPS { get { return 30; } }
	/// <summary>
	/// _GameFPS is an int and _KamcordFPS a uint, so comparing them needs a conversion; with these
	/// values the game rate of 60 is twice the 30 reported for Kamcord.
	/// </summary>
	protected override int _GameFPS { get { return 60; } }
}
