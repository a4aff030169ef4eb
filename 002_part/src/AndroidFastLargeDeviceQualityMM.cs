/*
 * Supplies one fixed quality profile as overrides of BaseDeviceQuality: every protected setting
 * property returns a constant, and eight public properties each return a per-level table that maps
 * a material or texture group name to a MaterialQuality holding a folder size. All eight tables
 * have the same shape: groups without lightmaps get eFolderQuality.Large, keys ending in _LM get
 * eFolderQuality.XLarge, and each table also has a pickups_coins entry at Large. Each table is
 * built on its first read, stored in an inherited cache field and handed back as that same
 * instance on later reads. No call order is needed, and a level's table costs nothing until
 * something asks for it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Declares no fields of its own, so the m_cached tables it fills must be inherited. Any two
/// instances therefore keep separate caches, and each builds its own tables on first use.
/// </summary>
public class AndroidFastLargeDeviceQualityMM : BaseDeviceQuality
{

    /// <summary>
    /// Chains to the base constructor and adds no set-up of its own, so the cache fields start with
    /// whatever value the base leaves them. The lazy getters below depend on that value being null,
    /// because null is what triggers the first build.
    /// </summary>
    public AndroidFastLargeDeviceQualityMM():base()
    {
    }

    /// <summary>
    /// The character body, character lightmap, skateboard, trucks and wheels folders all return
    /// Large. Unlike the level tables, this profile puts no character or board asset in XLarge.
    /// </summary>
    protected override eFolderQuality _CharacterBody
	{
        get
        {
            return eFolderQuality.Large;
        }
    }

    protected override eFolderQuality _CharacterLightmap
    {
        get
        {
            return eFolderQuality.Large;
        }
    }

    protected override eFolderQuality _Skateboard
    {
        get
        {
            return eFolderQuality.Large;
        }
    }

    protected override eFolderQuality _TrucksBoard
    {
        get
        {
            return eFolderQuality.Large;
        }
    }

    protected override eFolderQuality _WheelsBoard
    {
        get
        {
            return eFolderQuality.Large;
        }
    }

    /// <summary>
    /// Returned exactly as written, as a float. Whether it acts as an interval or a rate depends on
    /// the code that reads it, not on this class.
    /// </summary>
    protected override float _MultiplayerSyncRate
    {
        get
        {
            return 0.033f;
        }
    }

    /// <summary>
    /// Returns false, so this profile asks for no fast diff path for multiplayer. Changing it
    /// alters only what the base class reads back.
    /// </summary>
    protected override bool _MultiplayerDiffFast
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// Unity's SkinQuality.Bone4 lets up to four bones influence each vertex. This profile uses it
    /// for both remote and local characters, so the two skin the same way.
    /// </summary>
    protected override SkinQuality _SkinQualityRemote
    {
        get
        {
            return SkinQuality.Bone4;
        }
    }

    protected override SkinQuality _SkinQuality
    {
        get
        {
            return SkinQuality.Bone4;
        }
    }

    /// <summary>
    /// Returns false, so this profile requests no low-resolution level variants. That fits the
    /// level tables below, which never go lower than Large.
    /// </summary>
    protected override bool _HasLowresLevels
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// This profile turns on the extra group, ground specular, spark, blood and advanced shadow
    /// options. It leaves the fast player diffuse path off.
    /// </summary>
    protected override bool _HasExtraGroup
    {
        get
        {
            return true;
        }
    }

    protected override bool _GroundHasSpecular
    {
        get
        {
            return true;
        }
    }

    protected override bool _PlayerDiffuseFast
    {
        get
        {
            return false;
        }
    }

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
            return true;
        }
    }

    protected override bool _AdvanceShadow
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// This property and the default-on flag below both return false, so recording is off in this
    /// profile. Both the capability flag and its default are off together.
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
        get
        {
            return false;
        }
    }

    /// <summary>
    /// Returns 30 as a uint, while _GameFPS below returns 60 as an int. A caller comparing the two
    /// must convert one of them first.
    /// </summary>
    protected override uint _KamcordFPS
    {
        get
        {
            return 30;
        }
    }

    protected override int _GameFPS
    {
        get
        {
            return 60;
        }
    }

    /// <summary>
    /// Builds 20 entries for this level: 14 non-lightmap groups at Large and 6 _LM groups at
    /// XLarge. Some lightmap keys, such as newyork_buildings01_LM, have no same-named non-lightmap
    /// partner, so callers must look each name up on its own.
    /// </summary>
    public override Dictionary<string, MaterialQuality> NewYorkQuality
    {
        get
        {
            // The null check is the only guard, and it never resets the cache. A caller that
            // changes the returned dictionary therefore changes what every later read of this
            // property sees.
            if (m_cachedNewYorkQuality == null)
            {
                // Dictionary.Add throws ArgumentException on a duplicate key. Every key in this
                // block is distinct, so a new entry must not reuse a name already listed here. The
                // default string comparer is ordinal and case-sensitive, so "newyork_road_LM" and
                // "newyork_road_lm" would count as two different keys.
                m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();
                // non Lightmap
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

                // lightmap
                m_cachedNewYorkQuality.Add("newyork_props_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedNewYorkQuality.Add("newyork_buildings01_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedNewYorkQuality.Add("newyork_buildings02_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedNewYorkQuality.Add("newyork_buildings03_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedNewYorkQuality.Add("newyork_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedNewYorkQuality.Add("newyork_road_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            // On the first read this returns the table just built. On every later read the build
            // block is skipped and the same object comes back.
            return m_cachedNewYorkQuality;
        }
    }

    /// <summary>
    /// Builds 15 entries: 12 non-lightmap groups at Large and 3 _LM groups at XLarge. Lookups for a
    /// name not listed here, such as armybase_buildingbrick_LM, are not covered by this table.
    /// </summary>
    public override Dictionary<string, MaterialQuality> ArmyBaseQuality
	{
        get
        {
            if (m_cachedArmyBaseQuality == null)
            {
                // Filled in the same order as the other tables, non-lightmap groups first and then
                // lightmaps. Each Add call makes a new MaterialQuality, so no two keys share one
                // instance.
                m_cachedArmyBaseQuality = new Dictionary<string, MaterialQuality>();
                // non Lightmap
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

                // lightmap
                m_cachedArmyBaseQuality.Add("armybase_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedArmyBaseQuality.Add("armybase_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedArmyBaseQuality.Add("armybase_props_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            return m_cachedArmyBaseQuality;
        }
    }

	/// <summary>
	/// Builds 15 entries: 11 non-lightmap groups at Large and 4 _LM groups at XLarge. The ground is
	/// split into several tile groups that are each listed at Large, while its lightmap is one
	/// entry, logresort_ground_LM.
	/// </summary>
	public override Dictionary<string, MaterialQuality> LogResortQuality
	{
        get
        {
            if (m_cachedLogResortQuality == null)
            {
                // Once this assignment runs the field is no longer null. If an Add below throws, a
                // later read returns this partly filled table rather than rebuilding it.
                m_cachedLogResortQuality = new Dictionary<string, MaterialQuality>();
                // non Lightmap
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
                // lightmap
                m_cachedLogResortQuality.Add("logresort_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedLogResortQuality.Add("logresort_buildings_01_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedLogResortQuality.Add("logresort_buildings_02_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedLogResortQuality.Add("logresort_ramps_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            return m_cachedLogResortQuality;
        }
    }

	/// <summary>
	/// Builds 13 entries: 9 non-lightmap groups at Large and 4 _LM groups at XLarge.
	/// campus_buildings02 and campus_ground02 have no lightmap entries of their own.
	/// </summary>
	public override Dictionary<string, MaterialQuality> CampusQuality
	{
        get
        {
            if (m_cachedCampusQuality == null)
            {
                // Same lazy pattern as the other tables, so the first read allocates 13
                // MaterialQuality objects and every later read allocates none.
                m_cachedCampusQuality = new Dictionary<string, MaterialQuality>();
                // non Lightmap
                m_cachedCampusQuality.Add("campus_alpha", new MaterialQuality(eFolderQuality.Large));
                m_cachedCampusQuality.Add("campus_billboards", new MaterialQuality(eFolderQuality.Large));
                m_cachedCampusQuality.Add("campus_buildings", new MaterialQuality(eFolderQuality.Large));
                m_cachedCampusQuality.Add("campus_buildings02", new MaterialQuality(eFolderQuality.Large));
                m_cachedCampusQuality.Add("campus_ground", new MaterialQuality(eFolderQuality.Large));
                m_cachedCampusQuality.Add("campus_ground02", new MaterialQuality(eFolderQuality.Large));
                m_cachedCampusQuality.Add("campus_props", new MaterialQuality(eFolderQuality.Large));
                m_cachedCampusQuality.Add("campus_sky", new MaterialQuality(eFolderQuality.Large));
                m_cachedCampusQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
                // lightmap
                m_cachedCampusQuality.Add("campus_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedCampusQuality.Add("campus_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedCampusQuality.Add("campus_buildings_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedCampusQuality.Add("campus_props_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            return m_cachedCampusQuality;
        }
    }

	/// <summary>
	/// Builds 13 entries: 10 non-lightmap groups at Large and 3 _LM groups at XLarge. The two
	/// building groups and the houses, sky and terrain groups have no lightmap entry here.
	/// </summary>
	public override Dictionary<string, MaterialQuality> GhostTownQuality
	{
        get
        {
            if (m_cachedGhostTownQuality == null)
            {
                // The keys mix cases, such as ghosttown_building_A. Because the comparer is
                // case-sensitive, a lookup must match that casing exactly.
                m_cachedGhostTownQuality = new Dictionary<string, MaterialQuality>();
                // non Lightmap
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
                // lightmap
                m_cachedGhostTownQuality.Add("ghosttown_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedGhostTownQuality.Add("ghosttown_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedGhostTownQuality.Add("ghosttown_props_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            return m_cachedGhostTownQuality;
        }
    }

	/// <summary>
	/// Builds 14 entries: 10 non-lightmap groups at Large and 4 _LM groups at XLarge. The lightmap
	/// side splits the ground into ground01 and ground02, while the non-lightmap side has a single
	/// trainstation_ground.
	/// </summary>
	public override Dictionary<string, MaterialQuality> TrainStationQuality
	{
        get
        {
            if (m_cachedTrainStationQuality == null)
            {
                // Same structure as the other levels. Adding a group means one Add call here, and
                // its lightmap goes in the XLarge block if it has one.
                m_cachedTrainStationQuality = new Dictionary<string, MaterialQuality>();
                // non Lightmap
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
                // lightmap
                m_cachedTrainStationQuality.Add("trainstation_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedTrainStationQuality.Add("trainstation_ground01_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedTrainStationQuality.Add("trainstation_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedTrainStationQuality.Add("trainstation_props_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            return m_cachedTrainStationQuality;
        }
    }

    /// <summary>
    /// Builds 13 entries: 9 non-lightmap groups at Large and 4 _LM groups at XLarge. The structures
    /// group is the only one besides alpha, ground and props that has its own lightmap entry.
    /// </summary>
    public override Dictionary<string, MaterialQuality> MallQuality
	{
        get
        {
            if (m_cachedMallQuality == null)
            {
                // The table lives until the cache field is replaced, and nothing in this class
                // ever does that.
                m_cachedMallQuality = new Dictionary<string, MaterialQuality>();
                // non Lightmap
                m_cachedMallQuality.Add("mall_alpha", new MaterialQuality(eFolderQuality.Large));
                m_cachedMallQuality.Add("mall_billboards", new MaterialQuality(eFolderQuality.Large));
                m_cachedMallQuality.Add("mall_construction", new MaterialQuality(eFolderQuality.Large));
                m_cachedMallQuality.Add("mall_ground", new MaterialQuality(eFolderQuality.Large));
                m_cachedMallQuality.Add("mall_props", new MaterialQuality(eFolderQuality.Large));
                m_cachedMallQuality.Add("mall_sky", new MaterialQuality(eFolderQuality.Large));
                m_cachedMallQuality.Add("mall_storefront", new MaterialQuality(eFolderQuality.Large));
                m_cachedMallQuality.Add("mall_structures", new MaterialQuality(eFolderQuality.Large));
                m_cachedMallQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
                //lightmap
                m_cachedMallQuality.Add("mall_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedMallQuality.Add("mall_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedMallQuality.Add("mall_props_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedMallQuality.Add("mall_structures_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            return m_cachedMallQuality;
        }
    }

    /// <summary>
    /// Builds 15 entries: 11 non-lightmap groups at Large and 4 _LM groups at XLarge.
    /// funfairbeach_shops02 has no lightmap entry, but ground02 does have one.
    /// </summary>
    public override Dictionary<string, MaterialQuality> FunFairBeachQuality
	{
        get
        {
            if (m_cachedFunFairBeachQuality == null)
            {
                // Each of the eight tables repeats the pickups_coins key at Large. A change to the
                // coins quality must therefore be made in all eight places to stay consistent
                // across levels.
                m_cachedFunFairBeachQuality = new Dictionary<string, MaterialQuality>();
                // non Lightmap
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
                // lightmap
                m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM", new MaterialQuality(eFolderQuality.XLarge));
            }
            // The getter has no other exit, so callers can rely on a non-null table that always
            // holds these 15 keys until someone changes it.
            return m_cachedFunFairBeachQuality;
        }
    }

}
