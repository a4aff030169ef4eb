/*
 * Sets the quality profile for one class of Android device by overriding the BaseDeviceQuality
 * settings with constant values: texture-folder sizes for in-game and locker character and board
 * parts, feature flags, skinning, antialiasing and frame rates. It also supplies one atlas table
 * per level. Each table is a Dictionary from atlas name to MaterialQuality, built on first read,
 * stored in an inherited m_cached field and returned as that same instance on every later read. In
 * every table the lightmap atlases, whose names end in _LM, get Large and all others get Medium,
 * including the pickups_coins entry that each table shares.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Only constant values are returned, so nothing here varies with the running device once this
/// profile is chosen; the atlas tables are the only state the class writes.
/// </summary>
public class AndroidSlowLargeDeviceQuality : BaseDeviceQuality
{
    /// <summary>
    /// The in-game character body uses Medium, one step below the Large used for the same body in
    /// the locker.
    /// </summary>
    protected override eFolderQuality _CharacterBody
    {
        get { return eFolderQuality.Medium; }
    }

    protected override eFolderQuality _CharacterLightmap
    {
        get { return eFolderQuality.Medium; }
    }

    protected override eFolderQuality _Skateboard
    {
        get { return eFolderQuality.Medium; }
    }

    /// <summary>
    /// Trucks are the only part set to Small in this profile, while the locker trucks just below
    /// use Medium.
    /// </summary>
    protected override eFolderQuality _TrucksBoard
    {
        get { return eFolderQuality.Small; }
    }

    protected override eFolderQuality _WheelsBoard
    {
        get { return eFolderQuality.Medium; }
    }

    /// <summary>
    /// The locker values are never smaller than the in-game values for the same part: body is Large
    /// against Medium, trucks Medium against Small, and skateboard and wheels are Medium in both.
    /// </summary>
    protected override eFolderQuality _LockerCharacterBody
    {
        get { return eFolderQuality.Large; }
    }

    protected override eFolderQuality _LockerSkateboard
    {
        get { return eFolderQuality.Medium; }
    }

    protected override eFolderQuality _LockerTrucksBoard
    {
        get { return eFolderQuality.Medium; }
    }

    protected override eFolderQuality _LockerWheelsBoard
    {
        get { return eFolderQuality.Medium; }
    }

    protected override bool _HasLowresLevels
    {
        get { return true; }
    }

    /// <summary>
    /// Returns 0 for the antialiasing level, the lowest value this profile gives any numeric
    /// setting.
    /// </summary>
    protected override int _AntialiasingLevel
    {
        get { return 0; }
    }

    /// <summary>
    /// SkinQuality is Unity's enum, and Bone2 lets at most two bones weight each skinned vertex.
    /// </summary>
    protected override SkinQuality _SkinQuality
    {
        get { return SkinQuality.Bone2; }
    }

    protected override bool _HasExtraGroup
    {
        get { return false; }
    }

    /// <summary>
    /// Specular on the ground is off here, as are blood, both pickup-item animations, advanced
    /// shadows and the extra group; sparks are the only effect flag that stays on.
    /// </summary>
    protected override bool _GroundHasSpecular
    {
        get { return false; }
    }

    protected override bool _PlayerDiffuseFast
    {
        get { return true; }
    }

    protected override bool _SparkEffect
    {
        get { return true; }
    }

    protected override bool _BloodEffect
    {
        get { return false; }
    }

    protected override bool _PickupItemIdle
    {
        get { return false; }
    }

    protected override bool _PickupItemVanish
    {
        get { return false; }
    }

    protected override bool _AdvanceShadow
    {
        get { return false; }
    }

    /// <summary>
    /// Both Kamcord flags are false, yet _KamcordFPS below still returns its own value, since the
    /// three properties are read independently.
    /// </summary>
    protected override bool _HasKamcord
    {
        get { return false; }
    }

    protected override bool _HasDefaultKamcordOn
    {
        get { return false; }
    }

    /// <summary>
    /// _KamcordFPS is a uint while _GameFPS is an int, so the two 30 values have different types
    /// and changing one leaves the other unchanged.
    /// </summary>
    protected override uint _KamcordFPS
    {
        get { return 30; }
    }

    protected override int _GameFPS
    {
        get { return 30; }
    }

    #region Atlases specialization

    /// <summary>
    /// The New York table holds 20 entries: 14 colour atlases at Medium and 6 lightmap atlases at
    /// Large.
    /// </summary>
    public override Dictionary<string, MaterialQuality> NewYorkQuality
    {
        get
        {
            // This null check is the only guard, so the table is filled once per field and never
            // rebuilt; later changes to these Add lines affect only a field that is still null.
            if (m_cachedNewYorkQuality == null)
            {
                // Dictionary.Add throws on a duplicate key, so each atlas name may appear only
                // once per table; pickups_coins repeats across tables but appears once in each.
                m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();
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
				// Lightmap keys do not mirror the colour atlas names one to one, for example
				// buildings01 to buildings03 here against brooklyn, shops, timessquare and
				// wallstreet above, so each must match the exact string the lookup uses.
				m_cachedNewYorkQuality.Add("newyork_props_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings01_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings02_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings03_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_ground_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_road_LM", new MaterialQuality(eFolderQuality.Large));
            }
            // The cached instance itself is returned, so a caller that adds or removes entries
            // changes the table seen by every later reader.
            return m_cachedNewYorkQuality;
        }
    }

    /// <summary>
    /// The Army Base table holds 15 entries: 12 at Medium and 3 lightmaps at Large.
    /// </summary>
    public override Dictionary<string, MaterialQuality> ArmyBaseQuality
    {
        get
        {
            // Same lazy fill as the New York table: built on the first read and reused afterwards.
            if (m_cachedArmyBaseQuality == null)
            {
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
				// Only the alpha, ground and props atlases have lightmap entries in this level.
				m_cachedArmyBaseQuality.Add("armybase_alpha_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_ground_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_props_LM", new MaterialQuality(eFolderQuality.Large));
            }
            return m_cachedArmyBaseQuality;
        }
    }

    /// <summary>
    /// The Log Resort table holds 15 entries: 11 at Medium and 4 lightmaps at Large.
    /// </summary>
    public override Dictionary<string, MaterialQuality> LogResortQuality
    {
        get
        {
            if (m_cachedLogResortQuality == null)
            {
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
				// Here the ramps get a lightmap at Large, while the three groundtile atlases share
				// one ground lightmap.
				m_cachedLogResortQuality.Add("logresort_ground_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_buildings_01_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_buildings_02_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_ramps_LM", new MaterialQuality(eFolderQuality.Large));
            }
            return m_cachedLogResortQuality;
        }
    }

    /// <summary>
    /// The Campus table holds 13 entries: 9 at Medium and 4 lightmaps at Large.
    /// </summary>
    public override Dictionary<string, MaterialQuality> CampusQuality
    {
        get
        {
            if (m_cachedCampusQuality == null)
            {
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
				// One buildings lightmap is listed for both campus_buildings and
				// campus_buildings02, and one ground lightmap for both ground atlases.
				m_cachedCampusQuality.Add("campus_alpha_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_ground_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_buildings_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_props_LM", new MaterialQuality(eFolderQuality.Large));
            }
            return m_cachedCampusQuality;
        }
    }

    /// <summary>
    /// The Ghost Town table holds 13 entries: 10 at Medium and 3 lightmaps at Large.
    /// </summary>
    public override Dictionary<string, MaterialQuality> GhostTownQuality
    {
        get
        {
            if (m_cachedGhostTownQuality == null)
            {
                m_cachedGhostTownQuality = new Dictionary<string, MaterialQuality>();
                m_cachedGhostTownQuality.Add("ghosttown_alpha", new MaterialQuality(eFolderQuality.Medium));
                m_cachedGhostTownQuality.Add("ghosttown_billboards", new MaterialQuality(eFolderQuality.Medium));
                // The default string comparer is case-sensitive, so the capital A and B in these
                // keys must match the requested names exactly.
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
    /// The Train Station table holds 14 entries: 10 at Medium and 4 lightmaps at Large.
    /// </summary>
    public override Dictionary<string, MaterialQuality> TrainStationQuality
    {
        get
        {
            if (m_cachedTrainStationQuality == null)
            {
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
				// Two ground lightmaps are listed although the colour atlases have a single
				// trainstation_ground entry.
				m_cachedTrainStationQuality.Add("trainstation_ground01_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_ground02_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_props_LM", new MaterialQuality(eFolderQuality.Large));
            }
            return m_cachedTrainStationQuality;
        }
    }
    
    /// <summary>
    /// The Mall table holds 13 entries: 9 at Medium and 4 lightmaps at Large.
    /// </summary>
    public override Dictionary<string, MaterialQuality> MallQuality
    {
        get
        {
            if (m_cachedMallQuality == null)
            {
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
				// The mall structures atlas has its own lightmap, while storefront and
				// construction have none.
				m_cachedMallQuality.Add("mall_alpha_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_ground_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_props_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_structures_LM", new MaterialQuality(eFolderQuality.Large));
            }
            return m_cachedMallQuality;
        }
    }
    
    
    /// <summary>
    /// The Fun Fair Beach table holds 15 entries: 11 at Medium and 4 lightmaps at Large.
    /// </summary>
    public override Dictionary<string, MaterialQuality> FunFairBeachQuality
    {
        get
        {
            if (m_cachedFunFairBeachQuality == null)
            {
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
				// Lightmaps exist for props, both ground atlases and the first shops atlas, but
				// not for shops02, buildings or the graffiti alpha.
				m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM", new MaterialQuality(eFolderQuality.Large));
            }
            return m_cachedFunFairBeachQuality;
        }
    }
    #endregion
}
