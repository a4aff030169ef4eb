/*
 * Supplies one fixed set of quality choices for a device tier by overriding properties of
 * BaseDeviceQuality. Constant getters pick folder sizes for character and board assets, switch
 * effect flags on or off, and set frame rates to 30. Eight level properties each map material
 * names to a MaterialQuality. Each builds its dictionary on first read and keeps it in a cached
 * field, so later reads return that same instance. In every one of these maps, keys ending in
 * "_LM" get Large and all other keys get Medium, and no property depends on another having been
 * read first.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Only overrides are declared here. The m_cached fields filled by the level properties are not
/// declared in this class, so they belong to BaseDeviceQuality. If one of them is already non-null
/// before its first read here, the getter returns that value instead of building the entries listed
/// below.
/// </summary>
public class MediumDeviceQuality : BaseDeviceQuality
{
    #region Override Properties

    /// <summary>
    /// The body and _CharacterLightmap both pick the Medium folder, but each is its own constant
    /// getter, so changing one leaves the other as it is.
    /// </summary>
    protected override eFolderQuality _CharacterBody { get { return eFolderQuality.Medium; } }
    protected override eFolderQuality _CharacterLightmap { get { return eFolderQuality.Medium; } }

    /// <summary>
    /// Board and wheels use Medium while trucks use Small. The locker set below picks Medium for
    /// all three parts, so the trucks load from a different folder depending on which property is
    /// read.
    /// </summary>
    protected override eFolderQuality _Skateboard { get { return eFolderQuality.Medium; } }
    protected override eFolderQuality _TrucksBoard { get { return eFolderQuality.Small; } }
    protected override eFolderQuality _WheelsBoard { get { return eFolderQuality.Medium; } }

    /// <summary>
    /// The locker body is the only asset setting in this group that returns Large; it differs from
    /// the Medium returned by _CharacterBody above.
    /// </summary>
    protected override eFolderQuality _LockerCharacterBody { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _LockerSkateboard { get { return eFolderQuality.Medium; } }
    protected override eFolderQuality _LockerTrucksBoard { get { return eFolderQuality.Medium; } }
    protected override eFolderQuality _LockerWheelsBoard { get { return eFolderQuality.Medium; } }

    protected override bool _HasLowresLevels { get { return true; } }
    /// <summary>
    /// Returns 0 rather than a sample count such as 2 or 4.
    /// </summary>
    protected override int _AntialiasingLevel { get { return 0; } }
    /// <summary>
    /// SkinQuality.Bone2 is Unity's setting that lets at most two bones influence each skinned
    /// vertex.
    /// </summary>
    protected override SkinQuality _SkinQuality { get { return SkinQuality.Bone2; } }

    /// <summary>
    /// Of the eight effect flags from here down, three return true (_PlayerDiffuseFast,
    /// _SparkEffect and _PickupItemIdle) and five return false.
    /// </summary>
    protected override bool _HasExtraGroup { get { return false; } }
    protected override bool _GroundHasSpecular { get { return false; } }
    protected override bool _PlayerDiffuseFast { get { return true; } }
    protected override bool _SparkEffect { get { return true; } }
    protected override bool _BloodEffect { get { return false; } }
    protected override bool _PickupItemIdle { get { return true; } }
    protected override bool _PickupItemVanish { get { return false; } }
    protected override bool _AdvanceShadow { get { return false; } }

    /// <summary>
    /// Both flags in this pair return false. The rate below is still returned as a constant even
    /// though both flags are off.
    /// </summary>
    protected override bool _HasKamcord { get { return false; } }
    protected override bool _HasDefaultKamcordOn { get { return false; } }
    /// <summary>
    /// 30u is a uint while _GameFPS returns the int 30. The two are equal in value, but any
    /// expression combining them mixes unsigned and signed types.
    /// </summary>
    protected override uint _KamcordFPS { get { return 30u; } }
    protected override int _GameFPS { get { return 30; } }

    /// <summary>
    /// Builds this property's map once: 14 entries at Medium, then 6 "_LM" entries at Large, for 20
    /// entries in all.
    /// </summary>
    public override Dictionary<string, MaterialQuality> NewYorkQuality { 
        get {
            // The null test is the cache check. The first read fills m_cachedNewYorkQuality, and
            // every later read skips straight to the return, so the entries below are created once
            // per instance rather than on each access.
            if (m_cachedNewYorkQuality == null) {
                // The field is assigned before any entry is added. If an Add below throws, the
                // partly filled dictionary stays cached, and the next read returns it without the
                // remaining entries. The default string comparer is used, so lookups are
                // case-sensitive: "newyork_props_LM" matches only that exact spelling.
                m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();
                // Dictionary.Add throws ArgumentException on a repeated key, so a name may appear
                // only once within one map. "pickups_coins" can still recur across properties
                // because each level map is a separate dictionary.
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
                m_cachedNewYorkQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
                m_cachedNewYorkQuality.Add("newyork_billboards", new MaterialQuality(eFolderQuality.Medium));

                // From here on, the keys end in "_LM" and take Large instead of Medium. The same
                // split holds in every level map of this class.
                m_cachedNewYorkQuality.Add("newyork_props_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedNewYorkQuality.Add("newyork_buildings01_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedNewYorkQuality.Add("newyork_buildings02_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedNewYorkQuality.Add("newyork_buildings03_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedNewYorkQuality.Add("newyork_ground_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedNewYorkQuality.Add("newyork_road_LM", new MaterialQuality(eFolderQuality.Large));
            }
            // The cached instance itself is returned, not a copy. A caller that adds or changes
            // entries therefore alters what every later reader of this property sees.
            return m_cachedNewYorkQuality;
        }
    }

    /// <summary>
    /// Uses the same build-once pattern as NewYorkQuality: 12 entries at Medium, including
    /// "pickups_coins", and 3 "_LM" entries at Large, for 15 in all.
    /// </summary>
    public override Dictionary<string, MaterialQuality> ArmyBaseQuality {
        get {
            // The field checked here is separate from the one used by NewYorkQuality, so reading
            // one property never fills or resets another's cache.
            if (m_cachedArmyBaseQuality == null) {
                m_cachedArmyBaseQuality = new Dictionary<string, MaterialQuality>();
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
                m_cachedArmyBaseQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));

                // This map has only three "_LM" keys. A name such as "armybase_buildingbrick_LM"
                // is absent: reading it with the indexer throws KeyNotFoundException, while
                // TryGetValue returns false.
                m_cachedArmyBaseQuality.Add("armybase_alpha_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedArmyBaseQuality.Add("armybase_ground_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedArmyBaseQuality.Add("armybase_props_LM", new MaterialQuality(eFolderQuality.Large));
            }
            return m_cachedArmyBaseQuality;
        }
    }

    /// <summary>
    /// Builds 11 Medium entries and 4 "_LM" entries at Large, for 15 entries once the first read
    /// completes.
    /// </summary>
    public override Dictionary<string, MaterialQuality> LogResortQuality {
        get {
            if (m_cachedLogResortQuality == null) {
                m_cachedLogResortQuality = new Dictionary<string, MaterialQuality>();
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
                
                // This map has four "_LM" keys, one more than ArmyBaseQuality. For example,
                // "logresort_ramps_LM" is found here, while the army base map has no ramps entry
                // of either kind.
                m_cachedLogResortQuality.Add("logresort_ground_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedLogResortQuality.Add("logresort_buildings_01_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedLogResortQuality.Add("logresort_buildings_02_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedLogResortQuality.Add("logresort_ramps_LM", new MaterialQuality(eFolderQuality.Large));
            }
            return m_cachedLogResortQuality;
        }
    }

    /// <summary>
    /// Builds 9 Medium entries and 4 "_LM" entries at Large, for 13 in all. "campus_buildings02"
    /// and "campus_ground02" have no matching "_LM" keys.
    /// </summary>
    public override Dictionary<string, MaterialQuality> CampusQuality {
        get {
            if (m_cachedCampusQuality == null) {
                m_cachedCampusQuality = new Dictionary<string, MaterialQuality>();
                m_cachedCampusQuality.Add("campus_alpha", new MaterialQuality(eFolderQuality.Medium));
                m_cachedCampusQuality.Add("campus_billboards", new MaterialQuality(eFolderQuality.Medium));
                m_cachedCampusQuality.Add("campus_buildings", new MaterialQuality(eFolderQuality.Medium));
                m_cachedCampusQuality.Add("campus_buildings02", new MaterialQuality(eFolderQuality.Medium));
                m_cachedCampusQuality.Add("campus_ground", new MaterialQuality(eFolderQuality.Medium));
                m_cachedCampusQuality.Add("campus_ground02", new MaterialQuality(eFolderQuality.Medium));
                m_cachedCampusQuality.Add("campus_props", new MaterialQuality(eFolderQuality.Medium));
                m_cachedCampusQuality.Add("campus_sky", new MaterialQuality(eFolderQuality.Medium));
                m_cachedCampusQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));

                // The "_LM" names here keep no digit suffixes, so "campus_buildings02_LM" is not a
                // key even though "campus_buildings02" is.
                m_cachedCampusQuality.Add("campus_alpha_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedCampusQuality.Add("campus_ground_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedCampusQuality.Add("campus_buildings_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedCampusQuality.Add("campus_props_LM", new MaterialQuality(eFolderQuality.Large));
            }
            return m_cachedCampusQuality;
        }
    }

    /// <summary>
    /// Builds 10 Medium entries and 3 "_LM" entries at Large, for 13 in all.
    /// </summary>
    public override Dictionary<string, MaterialQuality> GhostTownQuality {
        get {
            if (m_cachedGhostTownQuality == null) {
                m_cachedGhostTownQuality = new Dictionary<string, MaterialQuality>();
                m_cachedGhostTownQuality.Add("ghosttown_alpha", new MaterialQuality(eFolderQuality.Medium));
                m_cachedGhostTownQuality.Add("ghosttown_billboards", new MaterialQuality(eFolderQuality.Medium));
                // Because lookups are case-sensitive, the uppercase "_A" and "_B" suffixes on
                // these two keys must be matched exactly by whatever name is looked up.
                m_cachedGhostTownQuality.Add("ghosttown_building_A", new MaterialQuality(eFolderQuality.Medium));
                m_cachedGhostTownQuality.Add("ghosttown_building_B", new MaterialQuality(eFolderQuality.Medium));
                m_cachedGhostTownQuality.Add("ghosttown_ground", new MaterialQuality(eFolderQuality.Medium));
                m_cachedGhostTownQuality.Add("ghosttown_houses", new MaterialQuality(eFolderQuality.Medium));
                m_cachedGhostTownQuality.Add("ghosttown_props", new MaterialQuality(eFolderQuality.Medium));
                m_cachedGhostTownQuality.Add("ghosttown_sky", new MaterialQuality(eFolderQuality.Medium));
                m_cachedGhostTownQuality.Add("ghosttown_terrain", new MaterialQuality(eFolderQuality.Medium));
                m_cachedGhostTownQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));

                m_cachedGhostTownQuality.Add("ghosttown_alpha_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedGhostTownQuality.Add("ghosttown_ground_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedGhostTownQuality.Add("ghosttown_props_LM", new MaterialQuality(eFolderQuality.Large));
            }
            return m_cachedGhostTownQuality;
        }
    }

    /// <summary>
    /// Builds 10 Medium entries and 4 "_LM" entries at Large, for 14 in all.
    /// </summary>
    public override Dictionary<string, MaterialQuality> TrainStationQuality {
        get {
            if (m_cachedTrainStationQuality == null) {
                m_cachedTrainStationQuality = new Dictionary<string, MaterialQuality>();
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

                m_cachedTrainStationQuality.Add("trainstation_alpha_LM", new MaterialQuality(eFolderQuality.Large));
                // The "_LM" ground keys are split into ground01 and ground02, while the Medium set
                // has a single "trainstation_ground". The two groups of names do not pair one to
                // one.
                m_cachedTrainStationQuality.Add("trainstation_ground01_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedTrainStationQuality.Add("trainstation_ground02_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedTrainStationQuality.Add("trainstation_props_LM", new MaterialQuality(eFolderQuality.Large));
            }
            return m_cachedTrainStationQuality;
        }
    }

    /// <summary>
    /// Builds 9 Medium entries and 4 "_LM" entries at Large, for 13 in all.
    /// </summary>
    public override Dictionary<string, MaterialQuality> MallQuality {
        get {
            if (m_cachedMallQuality == null) {
                m_cachedMallQuality = new Dictionary<string, MaterialQuality>();
                m_cachedMallQuality.Add("mall_alpha", new MaterialQuality(eFolderQuality.Medium));
                m_cachedMallQuality.Add("mall_billboards", new MaterialQuality(eFolderQuality.Medium));
                m_cachedMallQuality.Add("mall_construction", new MaterialQuality(eFolderQuality.Medium));
                m_cachedMallQuality.Add("mall_ground", new MaterialQuality(eFolderQuality.Medium));
                m_cachedMallQuality.Add("mall_props", new MaterialQuality(eFolderQuality.Medium));
                m_cachedMallQuality.Add("mall_sky", new MaterialQuality(eFolderQuality.Medium));
                m_cachedMallQuality.Add("mall_storefront", new MaterialQuality(eFolderQuality.Medium));
                m_cachedMallQuality.Add("mall_structures", new MaterialQuality(eFolderQuality.Medium));
                m_cachedMallQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));

                // Only alpha, ground, props and structures get "_LM" keys here. "mall_sky_LM" or
                // "mall_storefront_LM" would not be found.
                m_cachedMallQuality.Add("mall_alpha_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedMallQuality.Add("mall_ground_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedMallQuality.Add("mall_props_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedMallQuality.Add("mall_structures_LM", new MaterialQuality(eFolderQuality.Large));
            }
            return m_cachedMallQuality;
        }
    }

    /// <summary>
    /// Builds 11 Medium entries and 4 "_LM" entries at Large, for 15 in all. It is the second map
    /// besides NewYorkQuality to hold a "graffitisalpha" key.
    /// </summary>
    public override Dictionary<string, MaterialQuality> FunFairBeachQuality {
        get {
            if (m_cachedFunFairBeachQuality == null) {
                m_cachedFunFairBeachQuality = new Dictionary<string, MaterialQuality>();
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

                // "funfairbeach_shops02" has no matching "_LM" key, while "funfairbeach_shops_LM"
                // does. A lookup built by appending "_LM" to every Medium name would miss several
                // keys in this map.
                m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM", new MaterialQuality(eFolderQuality.Large));
                m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM", new MaterialQuality(eFolderQuality.Large));
            }
            // As in the other level properties, this returns the single cached dictionary for the
            // lifetime of this instance. Changes made to it by any caller persist across reads.
            return m_cachedFunFairBeachQuality;
        }
    }

    #endregion
}
