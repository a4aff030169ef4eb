/*
 * Supplies one fixed device profile by overriding BaseDeviceQuality members. It sets constant
 * folder sizes for character and board textures, on/off switches for rendering and effects,
 * frame-rate targets, and one map per level from material name to texture quality. Each level map
 * is built on the first read of its property, stored in its cache field, and returned as the same
 * instance on every later read, so each map is built at most once per object. In all eight maps,
 * names ending in _LM get XLarge, the rest get Large, and pickups_coins appears in every one.
 */
using System.Collections.Generic;

/// <summary>
/// Every override here returns a constant, so this profile never changes at run time and nothing in
/// the class inspects the device it runs on.
/// </summary>
public class MetroRTDeviceQuality : BaseDeviceQuality
{
    /// <summary>
    /// In-play character textures use Large; the locker overrides below raise only the body to
    /// XLarge and keep the board parts at Large.
    /// </summary>
    protected override eFolderQuality _CharacterBody { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _CharacterLightmap { get { return eFolderQuality.Large; } }

    /// <summary>
    /// The skateboard, trucks and wheels share the same Large folder quality, so changing one
    /// without the others gives the board parts different quality levels.
    /// </summary>
    protected override eFolderQuality _Skateboard { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _TrucksBoard { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _WheelsBoard { get { return eFolderQuality.Large; } }

    /// <summary>
    /// This is the only character or board setting at XLarge; every other folder quality above and
    /// below it is Large.
    /// </summary>
    protected override eFolderQuality _LockerCharacterBody { get { return eFolderQuality.XLarge; } }
    protected override eFolderQuality _LockerSkateboard { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _LockerTrucksBoard { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _LockerWheelsBoard { get { return eFolderQuality.Large; } }

    /// <summary>
    /// Returned as a plain 2 with no device check; whatever reads _AntialiasingLevel receives this
    /// exact value.
    /// </summary>
    protected override int _AntialiasingLevel { get { return 2; } }
    /// <summary>
    /// Bone4 lets up to four bones weight each skinned vertex, the highest fixed per-vertex setting
    /// in Unity's SkinQuality.
    /// </summary>
    protected override UnityEngine.SkinQuality _SkinQuality { get { return UnityEngine.SkinQuality.Bone4; } }
    protected override bool _HasExtraGroup { get { return true; } }

    /// <summary>
    /// Of the switches from here to _AdvanceShadow, only _PlayerDiffuseFast and _HasLowresLevels
    /// are false; every other one is true.
    /// </summary>
    protected override bool _GroundHasSpecular { get { return true; } }
    protected override bool _PlayerDiffuseFast { get { return false; } }
    protected override bool _SparkEffect { get { return true; } }
    protected override bool _HasLowresLevels { get { return false; } }
    protected override bool _BloodEffect { get { return true; } }

    /// <summary>
    /// Both pickup-item flags are on, so items use their idle and their vanish behaviour rather
    /// than one without the other.
    /// </summary>
    protected override bool _PickupItemIdle { get { return true; } }
    protected override bool _PickupItemVanish { get { return true; } }

    protected override bool _AdvanceShadow { get { return true; } }

    /// <summary>
    /// Both flags for this feature are off, while its frame rate below is still given a value.
    /// </summary>
    protected override bool _HasKamcord { get { return false; } }

    protected override bool _HasDefaultKamcordOn { get { return false; } }

    /// <summary>
    /// uint rather than int, unlike _GameFPS; 30 is half the 60 returned for the game.
    /// </summary>
    protected override uint _KamcordFPS { get { return 30; } }

    /// <summary>
    /// The game target of 60 is twice the 30 returned just above.
    /// </summary>
    protected override int _GameFPS { get { return 60; } }

    /// <summary>
    /// The New York map has 20 entries: 14 at Large and the 6 lightmap (_LM) entries at XLarge.
    /// </summary>
    public override Dictionary<string, MaterialQuality> NewYorkQuality
    {
        get
        {
            // The null check is the only guard, so once the field is set the map is never rebuilt;
            // clearing the field to null makes the next read build a fresh one.
            if (m_cachedNewYorkQuality == null)
            {
                // The field is assigned before any entry is added. If an Add throws, the partly
                // filled map stays cached and later reads return it as is.
                m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();

                // Dictionary.Add throws ArgumentException on a repeated key, so each name in one
                // map must be unique; the default string comparer is case-sensitive, so lookups
                // must match the casing exactly.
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
                // pickups_coins appears in all eight maps, but each map creates its own
                // MaterialQuality object for it.
                m_cachedNewYorkQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
                m_cachedNewYorkQuality.Add("newyork_billboards", new MaterialQuality(eFolderQuality.Large));

                // Every name with the _LM suffix in this map gets XLarge, one step above the Large
                // used for the matching base material.
                m_cachedNewYorkQuality.Add("newyork_props_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedNewYorkQuality.Add("newyork_buildings01_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedNewYorkQuality.Add("newyork_buildings02_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedNewYorkQuality.Add("newyork_buildings03_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedNewYorkQuality.Add("newyork_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedNewYorkQuality.Add("newyork_road_LM", new MaterialQuality(eFolderQuality.XLarge));
            }

            // Callers get the cached instance itself, so any entry a caller adds or changes is
            // seen by every later reader of NewYorkQuality.
            return m_cachedNewYorkQuality;
        }
    }

    /// <summary>
    /// Built the same way as the New York map: 15 entries, 12 at Large and the 3 _LM entries at
    /// XLarge.
    /// </summary>
    public override Dictionary<string, MaterialQuality> ArmyBaseQuality
    {
        get
        {
            // As with every map here, this map is filled only when the cache field is null; a
            // non-null field is returned untouched.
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
                // The three lightmap entries here cover alpha, ground and props only; a material
                // such as armybase_buildingbrick has no _LM counterpart in this map.
                m_cachedArmyBaseQuality.Add("armybase_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedArmyBaseQuality.Add("armybase_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedArmyBaseQuality.Add("armybase_props_LM", new MaterialQuality(eFolderQuality.XLarge));
            }

            // Returns the shared cached dictionary, the same object on every call after the first.
            return m_cachedArmyBaseQuality;
        }
    }

    /// <summary>
    /// 15 entries: 11 at Large and 4 _LM entries at XLarge, built on first read.
    /// </summary>
    public override Dictionary<string, MaterialQuality> LogResortQuality
    {
        get
        {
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
                // The four lightmap names follow the same rule as the other maps: the _LM suffix
                // maps to XLarge.
                m_cachedLogResortQuality.Add("logresort_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedLogResortQuality.Add("logresort_buildings_01_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedLogResortQuality.Add("logresort_buildings_02_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedLogResortQuality.Add("logresort_ramps_LM", new MaterialQuality(eFolderQuality.XLarge));
            }

            // The same instance is returned on every later read.
            return m_cachedLogResortQuality;
        }
    }

    /// <summary>
    /// 13 entries: 9 at Large and 4 _LM entries at XLarge.
    /// </summary>
    public override Dictionary<string, MaterialQuality> CampusQuality
    {
        get
        {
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
                // As in the other maps, every _LM name is XLarge, and each one matches a base
                // material listed above at Large.
                m_cachedCampusQuality.Add("campus_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedCampusQuality.Add("campus_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedCampusQuality.Add("campus_buildings_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedCampusQuality.Add("campus_props_LM", new MaterialQuality(eFolderQuality.XLarge));
            }

            // Cached after the first build; later reads skip the block above.
            return m_cachedCampusQuality;
        }
    }

    /// <summary>
    /// 13 entries: 10 at Large and 3 _LM entries at XLarge. Keys mix casing, as in
    /// ghosttown_building_A, so lookups must use the same letters.
    /// </summary>
    public override Dictionary<string, MaterialQuality> GhostTownQuality
    {
        get
        {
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
                // Only alpha, ground and props have lightmap entries here, each at XLarge.
                m_cachedGhostTownQuality.Add("ghosttown_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedGhostTownQuality.Add("ghosttown_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedGhostTownQuality.Add("ghosttown_props_LM", new MaterialQuality(eFolderQuality.XLarge));
            }

            // The same shared instance is returned on every call after the first.
            return m_cachedGhostTownQuality;
        }
    }

    /// <summary>
    /// 14 entries: 10 at Large and 4 _LM entries at XLarge.
    /// </summary>
    public override Dictionary<string, MaterialQuality> TrainStationQuality
    {
        get
        {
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
                // The two ground lightmaps are numbered 01 and 02, but the map has only one base
                // ground material; they are separate keys, each at XLarge.
                m_cachedTrainStationQuality.Add("trainstation_ground01_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedTrainStationQuality.Add("trainstation_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedTrainStationQuality.Add("trainstation_props_LM", new MaterialQuality(eFolderQuality.XLarge));
            }

            // The cached map is returned as is, so a caller's edits persist.
            return m_cachedTrainStationQuality;
        }
    }

    /// <summary>
    /// 13 entries: 9 at Large and 4 _LM entries at XLarge.
    /// </summary>
    public override Dictionary<string, MaterialQuality> MallQuality
    {
        get
        {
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
                // Each of the four lightmap names has a matching Large base entry above it.
                m_cachedMallQuality.Add("mall_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedMallQuality.Add("mall_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedMallQuality.Add("mall_props_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedMallQuality.Add("mall_structures_LM", new MaterialQuality(eFolderQuality.XLarge));
            }

            // After the first build, every read returns this same dictionary.
            return m_cachedMallQuality;
        }
    }

    /// <summary>
    /// 15 entries: 11 at Large and 4 _LM entries at XLarge, the last of the eight level maps.
    /// </summary>
    public override Dictionary<string, MaterialQuality> FunFairBeachQuality
    {
        get
        {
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
                // Lightmaps exist for props, both ground sets and the first shops set;
                // funfairbeach_shops02 has no _LM entry.
                m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM", new MaterialQuality(eFolderQuality.XLarge));
            }

            // The cached instance is returned, shared with every other reader of
            // FunFairBeachQuality.
            return m_cachedFunFairBeachQuality;
        }
    }
}
