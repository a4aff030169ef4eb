/*
 * Supplies one fixed set of device quality settings by overriding BaseDeviceQuality with constant
 * getters: texture folder sizes, feature and effect switches, antialiasing, skin weighting and
 * frame-rate targets. The Material region adds eight per-level tables, each mapping a material
 * name to a MaterialQuality. Each table is built on its first read, stored in a cached field, and
 * returned as that same instance on every later read. In every table, names ending in _LM map to
 * XLarge and all other names map to Large, and every table includes a pickups_coins entry. Apart
 * from filling those caches nothing changes state, so the getters can be read in any order after
 * construction.
 */
using UnityEngine;

public class AndroidFastDeviceQuality : BaseDeviceQuality
{
    /// <summary>
    /// Nothing is set up here; every value comes from the overrides below, and the level tables
    /// stay null-cached until first read.
    /// </summary>
    public AndroidFastDeviceQuality()
    {
    }

    /// <summary>
    /// All nine folder-quality overrides, from here through the locker wheels, return Large, so
    /// character, board, truck and wheel assets use the same size in play and in the locker. A
    /// property that must differ between play and locker has to be changed on its own line.
    /// </summary>
    protected override eFolderQuality _CharacterBody { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _CharacterLightmap { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _Skateboard { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _TrucksBoard { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _WheelsBoard { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _LockerCharacterBody { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _LockerSkateboard { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _LockerTrucksBoard { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _LockerWheelsBoard { get { return eFolderQuality.Large; } }
    /// <summary>
    /// Returning false reports that no low-resolution level set applies to this profile.
    /// </summary>
    protected override bool _HasLowresLevels { get { return false; } }
    /// <summary>
    /// The value 2 is returned as a plain int with no range check here, so any new value must be
    /// one the reading code accepts.
    /// </summary>
    protected override int _AntialiasingLevel { get { return 2; } }
    /// <summary>
    /// Bone4 is Unity's highest fixed skin weighting, allowing up to four bones to influence each
    /// vertex.
    /// </summary>
    protected override SkinQuality _SkinQuality { get { return SkinQuality.Bone4; } }
    /// <summary>
    /// This flag and the five effect flags after it, through _AdvanceShadow, return true, except
    /// _PlayerDiffuseFast, which returns false.
    /// </summary>
    protected override bool _HasExtraGroup { get { return true; } }
    protected override bool _GroundHasSpecular { get { return true; } }
    /// <summary>
    /// False here, while the nearby feature flags are true, so the player does not take the fast
    /// diffuse path in this profile.
    /// </summary>
    protected override bool _PlayerDiffuseFast { get { return false; } }
    protected override bool _SparkEffect { get { return true; } }
    protected override bool _BloodEffect { get { return true; } }
    protected override bool _PickupItemIdle { get { return true; } }
    protected override bool _PickupItemVanish { get { return true; } }
    protected override bool _AdvanceShadow { get { return true; } }
    /// <summary>
    /// This flag and the default-on flag below both return false, but the frame-rate value after
    /// them still returns 30 regardless.
    /// </summary>
    protected override bool _HasKamcord { get { return false; } }
    protected override bool _HasDefaultKamcordOn { get { return false; } }
    protected override uint _KamcordFPS { get { return 30; } }
    /// <summary>
    /// A target of 60 is twice the 30 returned just above, so the two frame-rate values are not
    /// tied together.
    /// </summary>
    protected override int _GameFPS { get { return 60; } }

    #region Material
    // New york
    public override System.Collections.Generic.Dictionary<string, MaterialQuality> NewYorkQuality
    {
        // The getter builds 20 entries on first read: 14 at Large (13 level materials plus
        // pickups_coins) and 6 at XLarge for the names ending in _LM.
        get
        {
            // A null field is the only signal that the table has not been built yet; once it is
            // set, the branch is skipped and the existing dictionary is returned.
            if (this.m_cachedNewYorkQuality == null)
            {
                // The dictionary is stored in the field before it is filled. If any Add threw
                // partway, later reads would see a partly filled table instead of rebuilding it.
                this.m_cachedNewYorkQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
                // Keys are matched exactly and case-sensitively by the default string comparer, so
                // a lookup spelled differently misses.
                this.m_cachedNewYorkQuality.Add("newyork_alpha", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedNewYorkQuality.Add("newyork_buildings_brooklyn", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedNewYorkQuality.Add("newyork_buildings_shops", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedNewYorkQuality.Add("newyork_buildings_timessquare", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedNewYorkQuality.Add("newyork_buildings_wallstreet", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedNewYorkQuality.Add("newyork_graffitisalpha", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedNewYorkQuality.Add("newyork_ground_tiles", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedNewYorkQuality.Add("newyork_metro", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedNewYorkQuality.Add("newyork_props", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedNewYorkQuality.Add("newyork_ramps", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedNewYorkQuality.Add("newyork_road", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedNewYorkQuality.Add("newyork_sky", new MaterialQuality(eFolderQuality.Large));
                // The same pickups_coins key appears in every level table, each with its own new
                // MaterialQuality at Large. Changing the coin size means editing all eight tables.
                this.m_cachedNewYorkQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedNewYorkQuality.Add("newyork_billboards", new MaterialQuality(eFolderQuality.Large));
                // From here on, each name ending in _LM gets XLarge, one step above the Large used
                // for the other names in this table.
                this.m_cachedNewYorkQuality.Add("newyork_props_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedNewYorkQuality.Add("newyork_buildings01_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedNewYorkQuality.Add("newyork_buildings02_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedNewYorkQuality.Add("newyork_buildings03_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedNewYorkQuality.Add("newyork_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedNewYorkQuality.Add("newyork_road_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            // The same instance is returned on every call, so any change a caller makes to it is
            // seen by all later reads.
            return this.m_cachedNewYorkQuality;
        }
    }

    // Army base
    public override System.Collections.Generic.Dictionary<string, MaterialQuality> ArmyBaseQuality
    {
        // Fifteen entries are built on first read: 11 army base materials plus pickups_coins at
        // Large, then three _LM names at XLarge.
        get
        {
            if (this.m_cachedArmyBaseQuality == null)
            {
                // Dictionary.Add throws ArgumentException on a repeated key, so a duplicated name
                // in this list fails on the first read of the property rather than at compile
                // time.
                this.m_cachedArmyBaseQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
                this.m_cachedArmyBaseQuality.Add("armybase_alpha", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedArmyBaseQuality.Add("armybase_billboards", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedArmyBaseQuality.Add("armybase_buildingbrick", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedArmyBaseQuality.Add("armybase_concrete01", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedArmyBaseQuality.Add("armybase_concrete02", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedArmyBaseQuality.Add("armybase_concrete03", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedArmyBaseQuality.Add("armybase_flare", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedArmyBaseQuality.Add("armybase_ground", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedArmyBaseQuality.Add("armybase_plane", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedArmyBaseQuality.Add("armybase_props", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedArmyBaseQuality.Add("armybase_sky", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedArmyBaseQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
                // The alpha, ground and props sets are the only names given an _LM entry in this
                // table, each at XLarge.
                this.m_cachedArmyBaseQuality.Add("armybase_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedArmyBaseQuality.Add("armybase_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedArmyBaseQuality.Add("armybase_props_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            // Later reads return the cached table without rebuilding it.
            return this.m_cachedArmyBaseQuality;
        }
    }

    // Log resort
    public override System.Collections.Generic.Dictionary<string, MaterialQuality> LogResortQuality
    {
        // Fifteen entries: ten resort materials and pickups_coins at Large, then four _LM names at
        // XLarge.
        get
        {
            if (this.m_cachedLogResortQuality == null)
            {
                this.m_cachedLogResortQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
                this.m_cachedLogResortQuality.Add("logresort_alpha", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedLogResortQuality.Add("logresort_buildings_01", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedLogResortQuality.Add("logresort_buildings_02", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedLogResortQuality.Add("logresort_billboards", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedLogResortQuality.Add("logresort_groundtile_01", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedLogResortQuality.Add("logresort_groundtile_02", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedLogResortQuality.Add("logresort_groundtile_03", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedLogResortQuality.Add("logresort_groundtile_ends", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedLogResortQuality.Add("logresort_ramps", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedLogResortQuality.Add("logresort_sky", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedLogResortQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedLogResortQuality.Add("logresort_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                // The _LM list pairs with the two building sets, ground and ramps, each at XLarge.
                this.m_cachedLogResortQuality.Add("logresort_buildings_01_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedLogResortQuality.Add("logresort_buildings_02_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedLogResortQuality.Add("logresort_ramps_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            // The cached instance is returned unchanged on every later read.
            return this.m_cachedLogResortQuality;
        }
    }


    // Campus
    public override System.Collections.Generic.Dictionary<string, MaterialQuality> CampusQuality
    {
        // Thirteen entries: eight campus materials and pickups_coins at Large, then four _LM names
        // at XLarge.
        get
        {
            if (this.m_cachedCampusQuality == null)
            {
                this.m_cachedCampusQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
                this.m_cachedCampusQuality.Add("campus_alpha", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedCampusQuality.Add("campus_billboards", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedCampusQuality.Add("campus_buildings", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedCampusQuality.Add("campus_buildings02", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedCampusQuality.Add("campus_ground", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedCampusQuality.Add("campus_ground02", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedCampusQuality.Add("campus_props", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedCampusQuality.Add("campus_sky", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedCampusQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
                // Each _LM name here is added at XLarge. A new material needs an entry in this
                // table or lookups against it will not find the name.
                this.m_cachedCampusQuality.Add("campus_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedCampusQuality.Add("campus_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedCampusQuality.Add("campus_buildings_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedCampusQuality.Add("campus_props_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            // The table is built once and then reused, as in the other levels.
            return this.m_cachedCampusQuality;
        }
    }

    // Ghost town
    public override System.Collections.Generic.Dictionary<string, MaterialQuality> GhostTownQuality
    {
        // Thirteen entries: nine ghost town materials and pickups_coins at Large, then three _LM
        // names at XLarge.
        get
        {
            // The same null-check caching applies here: the list below runs only on the first
            // read.
            if (this.m_cachedGhostTownQuality == null)
            {
                this.m_cachedGhostTownQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
                this.m_cachedGhostTownQuality.Add("ghosttown_alpha", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedGhostTownQuality.Add("ghosttown_billboards", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedGhostTownQuality.Add("ghosttown_building_A", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedGhostTownQuality.Add("ghosttown_building_B", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedGhostTownQuality.Add("ghosttown_ground", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedGhostTownQuality.Add("ghosttown_houses", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedGhostTownQuality.Add("ghosttown_props", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedGhostTownQuality.Add("ghosttown_sky", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedGhostTownQuality.Add("ghosttown_terrain", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedGhostTownQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
                // Only the alpha, ground and props sets get _LM entries in this level, each at
                // XLarge.
                this.m_cachedGhostTownQuality.Add("ghosttown_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedGhostTownQuality.Add("ghosttown_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedGhostTownQuality.Add("ghosttown_props_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            // Every read after the first returns this stored table.
            return this.m_cachedGhostTownQuality;
        }
    }

    // Train station
    public override System.Collections.Generic.Dictionary<string, MaterialQuality> TrainStationQuality
    {
        // Fourteen entries: nine station materials and pickups_coins at Large, then four _LM names
        // at XLarge.
        get
        {
            if (this.m_cachedTrainStationQuality == null)
            {
                this.m_cachedTrainStationQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
                this.m_cachedTrainStationQuality.Add("trainstation_alpha", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedTrainStationQuality.Add("trainstation_billboards", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedTrainStationQuality.Add("trainstation_buildings", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedTrainStationQuality.Add("trainstation_ground", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedTrainStationQuality.Add("trainstation_lightbeam", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedTrainStationQuality.Add("trainstation_props", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedTrainStationQuality.Add("trainstation_sky", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedTrainStationQuality.Add("trainstation_trains", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedTrainStationQuality.Add("trainstation_walls", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedTrainStationQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedTrainStationQuality.Add("trainstation_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                // Ground has two numbered _LM entries, ground01 and ground02, while its non-_LM
                // counterpart is the single trainstation_ground.
                this.m_cachedTrainStationQuality.Add("trainstation_ground01_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedTrainStationQuality.Add("trainstation_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedTrainStationQuality.Add("trainstation_props_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            // The cached dictionary is shared by all readers of this property.
            return this.m_cachedTrainStationQuality;
        }
    }

    // Mall
    public override System.Collections.Generic.Dictionary<string, MaterialQuality> MallQuality
    {
        // Thirteen entries: eight mall materials and pickups_coins at Large, then four _LM names
        // at XLarge.
        get
        {
            if (this.m_cachedMallQuality == null)
            {
                this.m_cachedMallQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
                this.m_cachedMallQuality.Add("mall_alpha", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedMallQuality.Add("mall_billboards", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedMallQuality.Add("mall_construction", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedMallQuality.Add("mall_ground", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedMallQuality.Add("mall_props", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedMallQuality.Add("mall_sky", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedMallQuality.Add("mall_storefront", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedMallQuality.Add("mall_structures", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedMallQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
                // The _LM names cover alpha, ground, props and structures, each at XLarge.
                this.m_cachedMallQuality.Add("mall_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedMallQuality.Add("mall_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedMallQuality.Add("mall_props_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedMallQuality.Add("mall_structures_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            // Once built, the mall table is reused without rebuilding.
            return this.m_cachedMallQuality;
        }
    }

    // Funfair beach
    public override System.Collections.Generic.Dictionary<string, MaterialQuality> FunFairBeachQuality
    {
        // Fifteen entries: ten beach materials and pickups_coins at Large, then four _LM names at
        // XLarge.
        get
        {
            if (this.m_cachedFunFairBeachQuality == null)
            {
                this.m_cachedFunFairBeachQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
                this.m_cachedFunFairBeachQuality.Add("funfairbeach_alpha", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedFunFairBeachQuality.Add("funfairbeach_billboards", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedFunFairBeachQuality.Add("funfairbeach_buildings", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedFunFairBeachQuality.Add("funfairbeach_graffitisalpha", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedFunFairBeachQuality.Add("funfairbeach_ground", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedFunFairBeachQuality.Add("funfairbeach_ground02", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedFunFairBeachQuality.Add("funfairbeach_props", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedFunFairBeachQuality.Add("funfairbeach_shops", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedFunFairBeachQuality.Add("funfairbeach_shops02", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedFunFairBeachQuality.Add("funfairbeach_sky", new MaterialQuality(eFolderQuality.Large));
                this.m_cachedFunFairBeachQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
                // Each _LM name here is at XLarge, keeping the rule that holds across all eight
                // tables: _LM names are XLarge and the rest are Large.
                this.m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
                this.m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            // The built table is cached in its field and returned on this and every later read.
            return this.m_cachedFunFairBeachQuality;
        }
    }
    #endregion

}
