/*
 * Supplies one fixed device profile by overriding BaseDeviceQuality's protected settings with
 * constants and its per-level material tables with dictionaries built on demand. The scalar
 * getters return literals on every call, so they hold no state and cost nothing to read
 * repeatedly. Each table getter fills its inherited m_cached field on the first read and hands
 * back that same instance on every later read, so all callers share one dictionary per level and
 * any change one caller makes is seen by the rest. Every entry in all eight tables maps a material
 * name to a MaterialQuality built from eFolderQuality.Medium, and every table contains
 * "pickups_coins".
 */
using System.Collections.Generic;

public class AndroidSlowDeviceQualityMM : BaseDeviceQuality
{
    /// <summary>
    /// Character body, character lightmap and skateboard folders stay at Medium, while the trucks
    /// and wheels folders below drop to Small, the only two Small values in the profile.
    /// </summary>
    protected override eFolderQuality _CharacterBody { get { return eFolderQuality.Medium; } }
    protected override eFolderQuality _CharacterLightmap { get { return eFolderQuality.Medium; } }
    protected override eFolderQuality _Skateboard { get { return eFolderQuality.Medium; } }
    protected override eFolderQuality _TrucksBoard { get { return eFolderQuality.Small; } }
    protected override eFolderQuality _WheelsBoard { get { return eFolderQuality.Small; } }
    /// <summary>
    /// Returned as a plain float literal; nothing in this class scales, clamps or recomputes it, so
    /// any edit here reaches callers exactly as typed.
    /// </summary>
    protected override float _MultiplayerSyncRate { get { return 0.033f; } }
    protected override bool _MultiplayerDiffFast { get { return true; } }
    /// <summary>
    /// Unity's SkinQuality.Bone2 limits skinning to two bone influences per vertex; remote and
    /// local characters get the same value, so changing only one makes the two kinds of character
    /// skin differently.
    /// </summary>
    protected override UnityEngine.SkinQuality _SkinQualityRemote { get { return UnityEngine.SkinQuality.Bone2; } }
    protected override UnityEngine.SkinQuality _SkinQuality { get { return UnityEngine.SkinQuality.Bone2; } }
    /// <summary>
    /// Low-res levels, fast player diffuse and the fast multiplayer diff above are switched on,
    /// while the extra group, ground specular, spark, blood and advanced shadow flags are all
    /// switched off.
    /// </summary>
    protected override bool _HasLowresLevels { get { return true; } }
    protected override bool _HasExtraGroup { get { return false; } }
    protected override bool _GroundHasSpecular { get { return false; } }
    protected override bool _PlayerDiffuseFast { get { return true; } }
    protected override bool _SparkEffect { get { return false; } }
    protected override bool _BloodEffect { get { return false; } }
    protected override bool _AdvanceShadow { get { return false; } }
    /// <summary>
    /// Both flags here are false, and both must stay bool to keep these valid overrides.
    /// </summary>
    protected override bool _HasKamcord { get { return false; } }
    protected override bool _HasDefaultKamcordOn { get { return false; } }
    /// <summary>
    /// One frame-rate value is a uint and the other an int, both 30; an override must match the
    /// base declaration's type exactly, so a change of type has to be made in the base as well.
    /// </summary>
    protected override uint _KamcordFPS { get { return 30; } }
    protected override int _GameFPS { get { return 30; } }
    
    /// <summary>
    /// New York table with 20 entries, the largest of the eight; the built dictionary is kept in
    /// m_cachedNewYorkQuality and reused.
    /// </summary>
    public override Dictionary<string, MaterialQuality> NewYorkQuality
    {
        get
        {
            // The field is assigned before any Add runs, so if an Add throws, for example
            // ArgumentException from Dictionary.Add on a repeated key, the exception surfaces on
            // this first read and the field stays non-null with only the entries added so far;
            // later reads then return that partial table without rebuilding it.
            if (m_cachedNewYorkQuality == null) { m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();

            // Keys use Dictionary's default ordinal, case-sensitive string comparer, so a lookup
            // must match the spelling and case here exactly; "newyork_props_LM" and
            // "newyork_props_lm" would count as different keys.
            m_cachedNewYorkQuality.Add("newyork_alpha", new MaterialQuality(eFolderQuality.Medium));
            m_cachedNewYorkQuality.Add("newyork_buildings_brooklyn", new MaterialQuality(eFolderQuality.Medium));
            m_cachedNewYorkQuality.Add("newyork_buildings_shops", new MaterialQuality(eFolderQuality.Medium));
            m_cachedNewYorkQuality.Add("newyork_buildings_timessquare", new MaterialQuality(eFolderQuality.Medium));
            m_cachedNewYorkQuality.Add("newyork_buildings_wallstreet", new MaterialQuality(eFolderQuality.Medium));
            m_cachedNewYorkQuality.Add("newyork_graffitisalpha", new MaterialQuality(eFolderQuality.Medium));
            m_cachedNewYorkQuality.Add("newyork_ground_tiles", new MaterialQuality(eFolderQuality.Medium));
            m_cachedNewYorkQuality.Add("newyork_metro", new MaterialQuality(eFolderQuality.Medium));
            m_cachedNewYorkQuality.Add("newyork_props", new MaterialQuality(eFolderQuality.Medium));
            m_cachedNewYorkQuality.Add("newyork_ramps", new MaterialQuality(eFolderQuality.Medium));
            m_cachedNewYorkQuality.Add("newyork_road", new MaterialQuality(eFolderQuality.Medium));
            m_cachedNewYorkQuality.Add("newyork_sky", new MaterialQuality(eFolderQuality.Medium));
            // "pickups_coins" is repeated in every level table; each table is its own dictionary,
            // so the repeat across levels is allowed, but within one table a key may appear only
            // once.
            m_cachedNewYorkQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
            m_cachedNewYorkQuality.Add("newyork_billboards", new MaterialQuality(eFolderQuality.Medium));
            // Lightmap keys ending in _LM are separate entries from their base names, and each Add
            // constructs a new MaterialQuality, so editing one entry's object leaves every other
            // entry untouched.
            m_cachedNewYorkQuality.Add("newyork_props_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedNewYorkQuality.Add("newyork_buildings01_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedNewYorkQuality.Add("newyork_buildings02_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedNewYorkQuality.Add("newyork_buildings03_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedNewYorkQuality.Add("newyork_ground_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedNewYorkQuality.Add("newyork_road_LM", new MaterialQuality(eFolderQuality.Medium));

            }
            return m_cachedNewYorkQuality;
        }
    }

    /// <summary>
    /// Army base table with 15 entries, built on first read into m_cachedArmyBaseQuality; reading
    /// it does not build any other level's table.
    /// </summary>
    public override Dictionary<string, MaterialQuality> ArmyBaseQuality
    {
        get
        {
            // The null check is the only guard, and nothing in this class sets the field back to
            // null, so the build runs once per object unless other code clears the field.
            if (m_cachedArmyBaseQuality == null) { m_cachedArmyBaseQuality = new Dictionary<string, MaterialQuality>();

            m_cachedArmyBaseQuality.Add("armybase_alpha", new MaterialQuality(eFolderQuality.Medium));
            m_cachedArmyBaseQuality.Add("armybase_billboards", new MaterialQuality(eFolderQuality.Medium));
            m_cachedArmyBaseQuality.Add("armybase_buildingbrick", new MaterialQuality(eFolderQuality.Medium));
            m_cachedArmyBaseQuality.Add("armybase_concrete01", new MaterialQuality(eFolderQuality.Medium));
            m_cachedArmyBaseQuality.Add("armybase_concrete02", new MaterialQuality(eFolderQuality.Medium));
            m_cachedArmyBaseQuality.Add("armybase_concrete03", new MaterialQuality(eFolderQuality.Medium));
            m_cachedArmyBaseQuality.Add("armybase_flare", new MaterialQuality(eFolderQuality.Medium));
            m_cachedArmyBaseQuality.Add("armybase_ground", new MaterialQuality(eFolderQuality.Medium));
            m_cachedArmyBaseQuality.Add("armybase_plane", new MaterialQuality(eFolderQuality.Medium));
            m_cachedArmyBaseQuality.Add("armybase_props", new MaterialQuality(eFolderQuality.Medium));
            m_cachedArmyBaseQuality.Add("armybase_sky", new MaterialQuality(eFolderQuality.Medium));
            // Same shared coin key as the other levels, mapped to its own new Medium entry.
            m_cachedArmyBaseQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
            m_cachedArmyBaseQuality.Add("armybase_alpha_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedArmyBaseQuality.Add("armybase_ground_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedArmyBaseQuality.Add("armybase_props_LM", new MaterialQuality(eFolderQuality.Medium));

            }
            return m_cachedArmyBaseQuality;
        }
    }

    /// <summary>
    /// Log resort table with 15 entries, cached in m_cachedLogResortQuality on the first read and
    /// returned unchanged on every read after that.
    /// </summary>
    public override Dictionary<string, MaterialQuality> LogResortQuality
    {
        get
        {
            // A caller that adds or removes keys in the returned dictionary changes the cached
            // table, so the next reader sees that edit rather than the list written here.
            if (m_cachedLogResortQuality == null) { m_cachedLogResortQuality = new Dictionary<string, MaterialQuality>();

            m_cachedLogResortQuality.Add("logresort_alpha", new MaterialQuality(eFolderQuality.Medium));
            m_cachedLogResortQuality.Add("logresort_buildings_01", new MaterialQuality(eFolderQuality.Medium));
            m_cachedLogResortQuality.Add("logresort_buildings_02", new MaterialQuality(eFolderQuality.Medium));
            m_cachedLogResortQuality.Add("logresort_billboards", new MaterialQuality(eFolderQuality.Medium));
            m_cachedLogResortQuality.Add("logresort_groundtile_01", new MaterialQuality(eFolderQuality.Medium));
            m_cachedLogResortQuality.Add("logresort_groundtile_02", new MaterialQuality(eFolderQuality.Medium));
            m_cachedLogResortQuality.Add("logresort_groundtile_03", new MaterialQuality(eFolderQuality.Medium));
            m_cachedLogResortQuality.Add("logresort_groundtile_ends", new MaterialQuality(eFolderQuality.Medium));
            m_cachedLogResortQuality.Add("logresort_ramps", new MaterialQuality(eFolderQuality.Medium));
            m_cachedLogResortQuality.Add("logresort_sky", new MaterialQuality(eFolderQuality.Medium));
            m_cachedLogResortQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
            // Four lightmap keys close this table, each paired by name with a ground, building or
            // ramp entry above.
            m_cachedLogResortQuality.Add("logresort_ground_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedLogResortQuality.Add("logresort_buildings_01_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedLogResortQuality.Add("logresort_buildings_02_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedLogResortQuality.Add("logresort_ramps_LM", new MaterialQuality(eFolderQuality.Medium));

            }
            return m_cachedLogResortQuality;
        }
    }

    /// <summary>
    /// Campus table with 13 entries, cached in m_cachedCampusQuality; it follows the same
    /// build-once, share-after pattern as the other levels.
    /// </summary>
    public override Dictionary<string, MaterialQuality> CampusQuality
    {
        get
        {
            // Reading this property twice returns the same dictionary object, so reference
            // comparison between two reads succeeds.
            if (m_cachedCampusQuality == null) { m_cachedCampusQuality = new Dictionary<string, MaterialQuality>();

            m_cachedCampusQuality.Add("campus_alpha", new MaterialQuality(eFolderQuality.Medium));
            m_cachedCampusQuality.Add("campus_billboards", new MaterialQuality(eFolderQuality.Medium));
            m_cachedCampusQuality.Add("campus_buildings", new MaterialQuality(eFolderQuality.Medium));
            m_cachedCampusQuality.Add("campus_buildings02", new MaterialQuality(eFolderQuality.Medium));
            m_cachedCampusQuality.Add("campus_ground", new MaterialQuality(eFolderQuality.Medium));
            m_cachedCampusQuality.Add("campus_ground02", new MaterialQuality(eFolderQuality.Medium));
            m_cachedCampusQuality.Add("campus_props", new MaterialQuality(eFolderQuality.Medium));
            m_cachedCampusQuality.Add("campus_sky", new MaterialQuality(eFolderQuality.Medium));
            m_cachedCampusQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
            // Lightmap entries for alpha, ground, buildings and props; like every entry in this
            // class they use Medium.
            m_cachedCampusQuality.Add("campus_alpha_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedCampusQuality.Add("campus_ground_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedCampusQuality.Add("campus_buildings_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedCampusQuality.Add("campus_props_LM", new MaterialQuality(eFolderQuality.Medium));

            }
            return m_cachedCampusQuality;
        }
    }

    /// <summary>
    /// Ghost town table with 13 entries, cached in m_cachedGhostTownQuality.
    /// </summary>
    public override Dictionary<string, MaterialQuality> GhostTownQuality
    {
        get
        {
            // If two threads read this property before the field is set, each can start its own
            // build and the later assignment replaces the earlier one; after the first complete
            // build every read returns the stored instance.
            if (m_cachedGhostTownQuality == null) { m_cachedGhostTownQuality = new Dictionary<string, MaterialQuality>();

            m_cachedGhostTownQuality.Add("ghosttown_alpha", new MaterialQuality(eFolderQuality.Medium));
            m_cachedGhostTownQuality.Add("ghosttown_billboards", new MaterialQuality(eFolderQuality.Medium));
            m_cachedGhostTownQuality.Add("ghosttown_building_A", new MaterialQuality(eFolderQuality.Medium));
            m_cachedGhostTownQuality.Add("ghosttown_building_B", new MaterialQuality(eFolderQuality.Medium));
            m_cachedGhostTownQuality.Add("ghosttown_ground", new MaterialQuality(eFolderQuality.Medium));
            m_cachedGhostTownQuality.Add("ghosttown_houses", new MaterialQuality(eFolderQuality.Medium));
            m_cachedGhostTownQuality.Add("ghosttown_props", new MaterialQuality(eFolderQuality.Medium));
            m_cachedGhostTownQuality.Add("ghosttown_sky", new MaterialQuality(eFolderQuality.Medium));
            // Terrain has its own key apart from ground, so a lookup for one does not match the
            // other.
            m_cachedGhostTownQuality.Add("ghosttown_terrain", new MaterialQuality(eFolderQuality.Medium));
            m_cachedGhostTownQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
            m_cachedGhostTownQuality.Add("ghosttown_alpha_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedGhostTownQuality.Add("ghosttown_ground_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedGhostTownQuality.Add("ghosttown_props_LM", new MaterialQuality(eFolderQuality.Medium));

            }
            return m_cachedGhostTownQuality;
        }
    }

    /// <summary>
    /// Train station table with 14 entries, cached in m_cachedTrainStationQuality.
    /// </summary>
    public override Dictionary<string, MaterialQuality> TrainStationQuality
    {
        get
        {
            if (m_cachedTrainStationQuality == null) { m_cachedTrainStationQuality = new Dictionary<string, MaterialQuality>();

            m_cachedTrainStationQuality.Add("trainstation_alpha", new MaterialQuality(eFolderQuality.Medium));
            m_cachedTrainStationQuality.Add("trainstation_billboards", new MaterialQuality(eFolderQuality.Medium));
            m_cachedTrainStationQuality.Add("trainstation_buildings", new MaterialQuality(eFolderQuality.Medium));
            m_cachedTrainStationQuality.Add("trainstation_ground", new MaterialQuality(eFolderQuality.Medium));
            m_cachedTrainStationQuality.Add("trainstation_lightbeam", new MaterialQuality(eFolderQuality.Medium));
            m_cachedTrainStationQuality.Add("trainstation_props", new MaterialQuality(eFolderQuality.Medium));
            m_cachedTrainStationQuality.Add("trainstation_sky", new MaterialQuality(eFolderQuality.Medium));
            m_cachedTrainStationQuality.Add("trainstation_trains", new MaterialQuality(eFolderQuality.Medium));
            m_cachedTrainStationQuality.Add("trainstation_walls", new MaterialQuality(eFolderQuality.Medium));
            m_cachedTrainStationQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
            m_cachedTrainStationQuality.Add("trainstation_alpha_LM", new MaterialQuality(eFolderQuality.Medium));
            // Two numbered ground lightmap keys, 01 and 02, sit here while the non-lightmap ground
            // has a single key, so the lightmap names do not map one-to-one onto the base names.
            m_cachedTrainStationQuality.Add("trainstation_ground01_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedTrainStationQuality.Add("trainstation_ground02_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedTrainStationQuality.Add("trainstation_props_LM", new MaterialQuality(eFolderQuality.Medium));

            }
            return m_cachedTrainStationQuality;
        }
    }

    /// <summary>
    /// Mall table with 13 entries, cached in m_cachedMallQuality on first read.
    /// </summary>
    public override Dictionary<string, MaterialQuality> MallQuality
    {
        get
        {
            if (m_cachedMallQuality == null) { m_cachedMallQuality = new Dictionary<string, MaterialQuality>();

            m_cachedMallQuality.Add("mall_alpha", new MaterialQuality(eFolderQuality.Medium));
            m_cachedMallQuality.Add("mall_billboards", new MaterialQuality(eFolderQuality.Medium));
            m_cachedMallQuality.Add("mall_construction", new MaterialQuality(eFolderQuality.Medium));
            m_cachedMallQuality.Add("mall_ground", new MaterialQuality(eFolderQuality.Medium));
            m_cachedMallQuality.Add("mall_props", new MaterialQuality(eFolderQuality.Medium));
            m_cachedMallQuality.Add("mall_sky", new MaterialQuality(eFolderQuality.Medium));
            m_cachedMallQuality.Add("mall_storefront", new MaterialQuality(eFolderQuality.Medium));
            m_cachedMallQuality.Add("mall_structures", new MaterialQuality(eFolderQuality.Medium));
            m_cachedMallQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
            // The four lightmap keys cover alpha, ground, props and structures; storefront and
            // construction have no _LM counterpart in this table.
            m_cachedMallQuality.Add("mall_alpha_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedMallQuality.Add("mall_ground_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedMallQuality.Add("mall_props_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedMallQuality.Add("mall_structures_LM", new MaterialQuality(eFolderQuality.Medium));

            }
            return m_cachedMallQuality;
        }
    }

    /// <summary>
    /// Fun fair beach table with 15 entries, the last of the eight, cached in
    /// m_cachedFunFairBeachQuality.
    /// </summary>
    public override Dictionary<string, MaterialQuality> FunFairBeachQuality
    {
        get
        {
            if (m_cachedFunFairBeachQuality == null) { m_cachedFunFairBeachQuality = new Dictionary<string, MaterialQuality>();

            // Base names such as ground and ground02 or shops and shops02 are distinct keys, and
            // each numbered variant needs its own entry to be found by lookup.
            m_cachedFunFairBeachQuality.Add("funfairbeach_alpha", new MaterialQuality(eFolderQuality.Medium));
            m_cachedFunFairBeachQuality.Add("funfairbeach_billboards", new MaterialQuality(eFolderQuality.Medium));
            m_cachedFunFairBeachQuality.Add("funfairbeach_buildings", new MaterialQuality(eFolderQuality.Medium));
            m_cachedFunFairBeachQuality.Add("funfairbeach_graffitisalpha", new MaterialQuality(eFolderQuality.Medium));
            m_cachedFunFairBeachQuality.Add("funfairbeach_ground", new MaterialQuality(eFolderQuality.Medium));
            m_cachedFunFairBeachQuality.Add("funfairbeach_ground02", new MaterialQuality(eFolderQuality.Medium));
            m_cachedFunFairBeachQuality.Add("funfairbeach_props", new MaterialQuality(eFolderQuality.Medium));
            m_cachedFunFairBeachQuality.Add("funfairbeach_shops", new MaterialQuality(eFolderQuality.Medium));
            m_cachedFunFairBeachQuality.Add("funfairbeach_shops02", new MaterialQuality(eFolderQuality.Medium));
            m_cachedFunFairBeachQuality.Add("funfairbeach_sky", new MaterialQuality(eFolderQuality.Medium));
            m_cachedFunFairBeachQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
            // Lightmap keys for props, both grounds and the first shops set; shops02 has no _LM
            // entry here.
            m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM", new MaterialQuality(eFolderQuality.Medium));
            m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM", new MaterialQuality(eFolderQuality.Medium));

            }
            // Returns the shared cached instance, never a copy, so the object a caller holds stays
            // the same one this class keeps.
            return m_cachedFunFairBeachQuality;
        }
    }
}
