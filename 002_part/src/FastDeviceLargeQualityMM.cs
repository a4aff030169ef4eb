/*
 * Supplies one fixed set of device quality settings by overriding BaseDeviceQuality getters with
 * constants and by building, per level, a map from material name to MaterialQuality. Each level
 * map is built on its first read, stored in its m_cached field and returned as that same instance
 * on every later read, so a caller that edits the returned dictionary changes what all later
 * readers see. Within every level map, names ending in "_LM" get eFolderQuality.XLarge and all
 * other names get eFolderQuality.Large, and each map holds a "pickups_coins" entry. No getter
 * takes arguments or depends on call order beyond that first-read fill.
 */
using System.Collections.Generic;

/// <summary>
/// Every protected setting below returns a literal, so its result never changes across calls; only
/// the public level maps carry state, through their cache fields.
/// </summary>
public class FastDeviceLargeQualityMM : BaseDeviceQuality
{
    /// <summary>
    /// Passes nothing to the base constructor and does no work of its own; the level maps are
    /// filled on first property read, not here, so constructing an instance allocates none of them.
    /// </summary>
    public FastDeviceLargeQualityMM()
        : base()
    {
    }

#region Protected Properties

    /// <summary>
    /// Character body and lightmap both resolve to Large, the same tier the board parts below use,
    /// so no character or board getter in this profile returns XLarge.
    /// </summary>
    protected override eFolderQuality _CharacterBody { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _CharacterLightmap { get { return eFolderQuality.Large; } }
    
    /// <summary>
    /// Skateboard, trucks and wheels share one tier; changing one without the others makes the
    /// board getters return different eFolderQuality values.
    /// </summary>
    protected override eFolderQuality _Skateboard { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _TrucksBoard { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _WheelsBoard { get { return eFolderQuality.Large; } }

    protected override float _MultiplayerSyncRate { get { return 0.033f; } }
    protected override bool _MultiplayerDiffFast { get { return false; } }
    
    /// <summary>
    /// Unity's SkinQuality caps how many bones may influence each skinned vertex: the remote getter
    /// allows up to two (Bone2) and the local getter up to four (Bone4), so meshes given
    /// _SkinQualityRemote are skinned with the lower cap.
    /// </summary>
    protected override UnityEngine.SkinQuality _SkinQualityRemote { get { return UnityEngine.SkinQuality.Bone2; } }
    protected override UnityEngine.SkinQuality _SkinQuality { get { return UnityEngine.SkinQuality.Bone4; } }

    /// <summary>
    /// _HasLowresLevels returns false, and every eFolderQuality value in this file is Large or
    /// XLarge, so nothing here selects a tier below Large.
    /// </summary>
    protected override bool _HasLowresLevels { get { return false; } }
    protected override bool _HasExtraGroup { get { return true; } }
    protected override bool _GroundHasSpecular { get { return true; } }
    protected override bool _PlayerDiffuseFast { get { return false; } }
    /// <summary>
    /// _SparkEffect, _BloodEffect and _AdvanceShadow all return true, while _PlayerDiffuseFast
    /// above returns false.
    /// </summary>
    protected override bool _SparkEffect { get { return true; } }
    protected override bool _BloodEffect { get { return true; } }
    protected override bool _AdvanceShadow { get { return true; } }

    /// <summary>
    /// Both boolean flags here return false; the uint getter after them still returns 30, since
    /// none of these getters reads another.
    /// </summary>
    protected override bool _HasKamcord { get { return false; } }
    protected override bool _HasDefaultKamcordOn { get { return false; } }
    protected override uint _KamcordFPS { get { return 30; } }

    /// <summary>
    /// _GameFPS returns the same 30 as the uint getter above, but as int rather than uint, so a
    /// caller comparing the two must convert one of them.
    /// </summary>
    protected override int _GameFPS { get { return 30; } }
#endregion

#region Public Properties

    /// <summary>
    /// Twenty entries: fourteen Large and six XLarge, the XLarge ones being exactly the names
    /// ending in "_LM". The first read fills the cache; any later read skips the block and returns
    /// the same object.
    /// </summary>
    public override Dictionary<string, MaterialQuality> NewYorkQuality
    {
        get
        {
            // The null check is the only guard, so the fill runs once per instance unless the
            // cache field is set back to null, in which case the next read builds a fresh
            // dictionary.
            if (m_cachedNewYorkQuality == null)
            {
                m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();

                // Dictionary.Add throws ArgumentException on a repeated key, so each name may
                // appear once per map; because the cache field is assigned before the Add calls,
                // such a throw would leave a partly filled map that later reads return instead of
                // rebuilding.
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
                // "pickups_coins" appears with Large in all eight level maps, so changing its tier
                // means editing every one of these getters.
                m_cachedNewYorkQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
                m_cachedNewYorkQuality.Add("newyork_billboards", new MaterialQuality(eFolderQuality.Large));
                // The _LM names start here and take XLarge, unlike the Large entries above them.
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
    /// Fifteen entries: twelve Large and three XLarge, filled once and cached the same way as
    /// NewYorkQuality.
    /// </summary>
    public override Dictionary<string, MaterialQuality> ArmyBaseQuality
    {
        get
        {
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

                // The _LM group is kept apart from the Large group only for reading; Add order has
                // no effect on lookups by key.
                m_cachedArmyBaseQuality.Add("armybase_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedArmyBaseQuality.Add("armybase_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedArmyBaseQuality.Add("armybase_props_LM", new MaterialQuality(eFolderQuality.XLarge));
            }

            return m_cachedArmyBaseQuality;
        }
    }

    /// <summary>
    /// Fifteen entries, eleven Large and four XLarge. Keys use the default string comparer, which
    /// is case-sensitive, so "logresort_ramps" and "logresort_ramps_LM" are distinct keys and a
    /// lookup must match the exact case shown.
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

                m_cachedLogResortQuality.Add("logresort_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedLogResortQuality.Add("logresort_buildings_01_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedLogResortQuality.Add("logresort_buildings_02_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedLogResortQuality.Add("logresort_ramps_LM", new MaterialQuality(eFolderQuality.XLarge));
            }

            return m_cachedLogResortQuality;
        }
    }

    /// <summary>
    /// Thirteen entries, nine Large and four XLarge; "campus_buildings" and "campus_buildings02"
    /// are separate Large keys, while the only building _LM key is "campus_buildings_LM".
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

                m_cachedCampusQuality.Add("campus_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedCampusQuality.Add("campus_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedCampusQuality.Add("campus_buildings_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedCampusQuality.Add("campus_props_LM", new MaterialQuality(eFolderQuality.XLarge));
            }

            return m_cachedCampusQuality;
        }
    }

    /// <summary>
    /// Thirteen entries, ten Large and three XLarge; "ghosttown_terrain", "ghosttown_houses" and
    /// both building names have no _LM partner here, so they appear only at Large.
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

                m_cachedGhostTownQuality.Add("ghosttown_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedGhostTownQuality.Add("ghosttown_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedGhostTownQuality.Add("ghosttown_props_LM", new MaterialQuality(eFolderQuality.XLarge));
            }

            return m_cachedGhostTownQuality;
        }
    }

    /// <summary>
    /// Fourteen entries, ten Large and four XLarge, built and cached like the other level maps.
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
                // Two numbered ground _LM names map to XLarge while the single
                // "trainstation_ground" stays Large, so Large names and _LM names do not pair one
                // to one.
                m_cachedTrainStationQuality.Add("trainstation_ground01_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedTrainStationQuality.Add("trainstation_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedTrainStationQuality.Add("trainstation_props_LM", new MaterialQuality(eFolderQuality.XLarge));
            }

            return m_cachedTrainStationQuality;
        }
    }

    /// <summary>
    /// Thirteen entries, nine Large and four XLarge; "mall_storefront" and "mall_construction" have
    /// no _LM counterpart.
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

                m_cachedMallQuality.Add("mall_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedMallQuality.Add("mall_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedMallQuality.Add("mall_props_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedMallQuality.Add("mall_structures_LM", new MaterialQuality(eFolderQuality.XLarge));                      
            }

            return m_cachedMallQuality;
        }
    }

    /// <summary>
    /// Fifteen entries, eleven Large and four XLarge; the last of the eight level maps, and like
    /// the others it hands back the cached dictionary itself, not a copy.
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
                
                // Both "funfairbeach_ground" and "funfairbeach_ground02" have their own _LM key,
                // unlike "funfairbeach_shops02", which has none.
                m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM", new MaterialQuality(eFolderQuality.XLarge));
            }

            return m_cachedFunFairBeachQuality;
        }
    }   

#endregion
}
