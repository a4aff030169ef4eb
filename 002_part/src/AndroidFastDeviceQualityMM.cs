/*
 * Supplies fixed quality settings for one Android device profile by overriding the abstract
 * members of BaseDeviceQuality. The scalar properties return constants. Each of eight per-level
 * properties lazily builds a dictionary from material name to MaterialQuality, stores it in a
 * cache field inherited from the base class, and returns that same instance on every later read,
 * so all callers share one object and see each other's changes. In every dictionary, names ending
 * in _LM map to XLarge and all other names map to Large.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds no fields of its own; the only state is the base-class cache fields, which the dictionary
/// getters below fill on first access.
/// </summary>
public class AndroidFastDeviceQualityMM : BaseDeviceQuality
{
    /// <summary>
    /// Passes nothing to the base constructor and builds no dictionaries, so construction is cheap
    /// and the material maps cost nothing until a level's property is first read.
    /// </summary>
    public AndroidFastDeviceQualityMM() : base() { }
	
	#region Implement Abstract Quality Properties
    /// <summary>
    /// All five folder-quality overrides return Large, the same tier used for the non-_LM material
    /// entries in the level dictionaries below.
    /// </summary>
    protected override eFolderQuality _CharacterBody { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _CharacterLightmap { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _Skateboard { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _TrucksBoard { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _WheelsBoard { get { return eFolderQuality.Large; } }
    /// <summary>
    /// Returns the same float on every call; nothing in this class derives or adjusts it.
    /// </summary>
    protected override float _MultiplayerSyncRate { get { return 0.033f; } }
    protected override bool _MultiplayerDiffFast { get { return false; } }
    /// <summary>
    /// Both skin settings use Unity's SkinQuality.Bone4, so local and remote characters get the
    /// same setting of up to four bone influences per vertex.
    /// </summary>
    protected override SkinQuality _SkinQualityRemote { get { return SkinQuality.Bone4; } }
    protected override SkinQuality _SkinQuality { get { return SkinQuality.Bone4; } }
    /// <summary>
    /// Of the ten boolean overrides in this region, six return true (extra group, ground specular,
    /// spark, blood, advanced shadow and, among these, none of the recording flags) and four return
    /// false.
    /// </summary>
    protected override bool _HasLowresLevels { get { return false; } }
    protected override bool _HasExtraGroup { get { return true; } }
    protected override bool _GroundHasSpecular { get { return true; } }
    protected override bool _PlayerDiffuseFast { get { return false; } }
    protected override bool _SparkEffect { get { return true; } }
    protected override bool _BloodEffect { get { return true; } }
    protected override bool _AdvanceShadow { get { return true; } }
	
	// No kamcord for android
    protected override bool _HasKamcord { get { return false; } }
    /// <summary>
    /// False like the availability flag above it, so the two recording flags never disagree on this
    /// profile.
    /// </summary>
    protected override bool _HasDefaultKamcordOn { get { return false; } }
    /// <summary>
    /// Returns 30, half of the 60 that the game frame-rate override below returns; both are
    /// constants with no device check.
    /// </summary>
    protected override uint _KamcordFPS { get { return 30u; } }
    protected override int _GameFPS { get { return 60; } }
    #endregion
	
    #region Implement Quality Dictionaries
    /// <summary>
    /// Builds 20 entries on first read: 14 at Large and 6 _LM names at XLarge, the largest map in
    /// this class.
    /// </summary>
    public override Dictionary<string, MaterialQuality> NewYorkQuality 
    { 
        get 
        {
            // The null check is the only guard. Once the field is set it is never cleared here, so
            // later reads skip all the Add calls and return the cached instance.
            if (m_cachedNewYorkQuality == null)	// Build it only one time
            {
                // The field is assigned before any Add runs. Dictionary.Add throws
                // ArgumentException on a key already present, so every name must stay unique
                // within one getter. If an Add threw, the field would already hold the partly
                // filled dictionary and later reads would return it without retrying.
                m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();
                
				// LOW QUALITY
				m_cachedNewYorkQuality.Add("newyork_alpha", new MaterialQuality(eFolderQuality.Large));
                // Keys use the default case-sensitive string comparer, so a lookup must match this
                // spelling and case exactly.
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

				// HIGH QUALITY
                m_cachedNewYorkQuality.Add("newyork_props_LM", new MaterialQuality(eFolderQuality.XLarge));
                // Every _LM name here also has a non-_LM counterpart or sibling in the Large
                // block; changing a tier means editing the entry itself, because no rule maps one
                // to the other.
                m_cachedNewYorkQuality.Add("newyork_buildings01_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedNewYorkQuality.Add("newyork_buildings02_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedNewYorkQuality.Add("newyork_buildings03_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedNewYorkQuality.Add("newyork_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_road_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            // Returns the shared instance, not a copy, so an entry a caller adds or removes
            // persists for every later caller.
            return m_cachedNewYorkQuality;
        } 
    }
    
    /// <summary>
    /// Follows the same build-once pattern with 15 entries: 12 at Large and 3 _LM names at XLarge.
    /// </summary>
    public override Dictionary<string, MaterialQuality> ArmyBaseQuality 
    { 
        get 
        {
            // As in every level getter, the cache is per instance. A second
            // AndroidFastDeviceQualityMM object would build its own dictionary.
            if (m_cachedArmyBaseQuality == null)	// Build it only one time
            {
                m_cachedArmyBaseQuality = new Dictionary<string, MaterialQuality>();
                
                // LOW QUALITY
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
                // "pickups_coins" appears in all eight level dictionaries. That causes no
                // duplicate-key exception, because each getter fills a separate Dictionary.
                m_cachedArmyBaseQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));

                // HIGH QUALITY
                m_cachedArmyBaseQuality.Add("armybase_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedArmyBaseQuality.Add("armybase_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedArmyBaseQuality.Add("armybase_props_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            // Returns the cached army base map. After the first read, this line is the only work
            // the getter does.
            return m_cachedArmyBaseQuality;
        } 
    }

    /// <summary>
    /// Builds 15 entries: 11 at Large and 4 _LM names at XLarge.
    /// </summary>
    public override Dictionary<string, MaterialQuality> LogResortQuality 
    { 
        get 
        {
            if (m_cachedLogResortQuality == null)	// Build it only one time
            {
                // This getter writes only m_cachedLogResortQuality. Reading this property does not
                // touch any other level's cache.
                m_cachedLogResortQuality = new Dictionary<string, MaterialQuality>();
                
                // LOW QUALITY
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
                
                // HIGH QUALITY
                m_cachedLogResortQuality.Add("logresort_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedLogResortQuality.Add("logresort_buildings_01_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedLogResortQuality.Add("logresort_buildings_02_LM", new MaterialQuality(eFolderQuality.XLarge));
                // Last of the four XLarge entries here. Adding another _LM name with a spelling
                // already used above would throw on the first read of this property.
                m_cachedLogResortQuality.Add("logresort_ramps_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            // Returns the log resort map. It is non-null from the first call onward.
            return m_cachedLogResortQuality;
        } 
    }

    /// <summary>
    /// Builds 13 entries: 9 at Large and 4 _LM names at XLarge.
    /// </summary>
    public override Dictionary<string, MaterialQuality> CampusQuality 
    { 
        get 
        {
            if (m_cachedCampusQuality == null)	// Build it only one time
            {
                // Creates an empty dictionary with default capacity. It grows as the 13 Adds below
                // run, and this happens only once per instance.
                m_cachedCampusQuality = new Dictionary<string, MaterialQuality>();
		
				// LOW QUALITY
				m_cachedCampusQuality.Add("campus_alpha", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_billboards", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_buildings", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_buildings02", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_ground", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_ground02", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_props", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_sky", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));

				// HIGH QUALITY
				m_cachedCampusQuality.Add("campus_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_buildings_LM", new MaterialQuality(eFolderQuality.XLarge));
				// Completes the campus set. Every key without the _LM suffix in this getter maps
				// to Large.
				m_cachedCampusQuality.Add("campus_props_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
			
            // Returns the same campus dictionary on every call.
            return m_cachedCampusQuality;
		} 
	}
	
    /// <summary>
    /// Builds 13 entries: 10 at Large and 3 _LM names at XLarge.
    /// </summary>
    public override Dictionary<string, MaterialQuality> GhostTownQuality 
    { 
        get 
        {
            if (m_cachedGhostTownQuality == null)	// Build it only one time
            {
                // Assigning here, before filling, means a re-entrant read of this property during
                // the Adds would see the partly built map rather than start another build.
                m_cachedGhostTownQuality = new Dictionary<string, MaterialQuality>();
                
                // LOW QUALITY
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
                
                // HIGH QUALITY
                m_cachedGhostTownQuality.Add("ghosttown_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedGhostTownQuality.Add("ghosttown_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                // Final entry for ghost town. Its third XLarge name mirrors the alpha/ground/props
                // pattern that the army base getter also uses.
                m_cachedGhostTownQuality.Add("ghosttown_props_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            // Returns the cached ghost town map.
            return m_cachedGhostTownQuality;
        } 
    }
    
    /// <summary>
    /// Builds 14 entries: 10 at Large and 4 _LM names at XLarge.
    /// </summary>
    public override Dictionary<string, MaterialQuality> TrainStationQuality 
    { 
        get 
        {
            if (m_cachedTrainStationQuality == null)	// Build it only one time
            {
                // Lazily created like the others. The first read of this property pays for all 14
                // allocations of MaterialQuality.
                m_cachedTrainStationQuality = new Dictionary<string, MaterialQuality>();
                
                // LOW QUALITY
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
                
                // HIGH QUALITY
                m_cachedTrainStationQuality.Add("trainstation_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                // The two numbered ground names are distinct keys, so they do not collide.
                m_cachedTrainStationQuality.Add("trainstation_ground01_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedTrainStationQuality.Add("trainstation_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedTrainStationQuality.Add("trainstation_props_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            // Returns the cached train station map.
            return m_cachedTrainStationQuality;
        }
    }
    
    /// <summary>
    /// Builds 13 entries: 9 at Large and 4 _LM names at XLarge.
    /// </summary>
    public override Dictionary<string, MaterialQuality> MallQuality 
    { 
        get 
        {
            if (m_cachedMallQuality == null)	// Build it only one time
            {
                // This getter writes only m_cachedMallQuality. Its content does not depend on any
                // other property in this class.
                m_cachedMallQuality = new Dictionary<string, MaterialQuality>();
                
                // LOW QUALITY
                m_cachedMallQuality.Add("mall_alpha", new MaterialQuality(eFolderQuality.Large));
                m_cachedMallQuality.Add("mall_billboards", new MaterialQuality(eFolderQuality.Large));
                m_cachedMallQuality.Add("mall_construction", new MaterialQuality(eFolderQuality.Large));
                m_cachedMallQuality.Add("mall_ground", new MaterialQuality(eFolderQuality.Large));
                m_cachedMallQuality.Add("mall_props", new MaterialQuality(eFolderQuality.Large));
                m_cachedMallQuality.Add("mall_sky", new MaterialQuality(eFolderQuality.Large));
                m_cachedMallQuality.Add("mall_storefront", new MaterialQuality(eFolderQuality.Large));
                m_cachedMallQuality.Add("mall_structures", new MaterialQuality(eFolderQuality.Large));
                m_cachedMallQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
                
                // HIGH QUALITY
                m_cachedMallQuality.Add("mall_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedMallQuality.Add("mall_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedMallQuality.Add("mall_props_LM", new MaterialQuality(eFolderQuality.XLarge));
                // Last XLarge entry for the mall. For example, looking up "mall_structures_LM"
                // yields XLarge, while "mall_structures" yields Large.
                m_cachedMallQuality.Add("mall_structures_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            // Returns the cached mall map.
            return m_cachedMallQuality;
        } 
    }
    
    /// <summary>
    /// Builds 15 entries: 11 at Large and 4 _LM names at XLarge.
    /// </summary>
    public override Dictionary<string, MaterialQuality> FunFairBeachQuality 
    { 
        get 
        {
            if (m_cachedFunFairBeachQuality == null)	// Build it only one time
            {
                // As with every level getter, the built dictionary lives until this profile object
                // is discarded, because nothing here clears it.
                m_cachedFunFairBeachQuality = new Dictionary<string, MaterialQuality>();
                
                // LOW QUALITY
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
                
                // HIGH QUALITY
                m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM", new MaterialQuality(eFolderQuality.XLarge));
                // The ground and ground02 _LM names are separate keys, matching the two separate
                // Large ground entries above.
                m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            // Returns the cached fun fair beach map. Like the other seven getters, it hands back
            // the shared instance rather than a copy.
            return m_cachedFunFairBeachQuality;
        }
    }
    #endregion
}
