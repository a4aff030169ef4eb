/*
 * Supplies one fixed set of device quality settings by overriding BaseDeviceQuality's protected
 * members with constant values, and by building per-level tables that map material names to a
 * MaterialQuality folder size. Each level table is built on the first read of its property and
 * stored in an inherited cache field. Every later read returns that same instance without
 * rebuilding it, so a table costs nothing until it is first asked for. In every table, each key
 * ending in _LM gets XLarge and every other key, including the shared pickups_coins entry, gets
 * Large.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Adds no fields of its own. Every override either returns a constant or fills and returns a cache
/// field, so the answers never change after the first read of each table.
/// </summary>
public class PSVitaFastDeviceQualityMM : BaseDeviceQuality 
{
    /// <summary>
    /// Only chains to the parameterless base constructor and builds no table. The getters below
    /// build a table only when its cache field is still null at the time of the read.
    /// </summary>
    public PSVitaFastDeviceQualityMM()
        : base()
    {
    }
    
    /// <summary>
    /// The character body, character lightmap and the three board parts all return Large. That is
    /// the same tier the plain level materials below use, while the level _LM entries use XLarge
    /// instead.
    /// </summary>
    protected override eFolderQuality _CharacterBody { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _CharacterLightmap { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _Skateboard { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _TrucksBoard { get { return eFolderQuality.Large; } }
    protected override eFolderQuality _WheelsBoard { get { return eFolderQuality.Large; } }
    /// <summary>
    /// Returns the constant 0.033f with no branching, and _MultiplayerDiffFast beside it is a
    /// constant false. Neither depends on runtime state, so callers may read them at any time.
    /// </summary>
    protected override float _MultiplayerSyncRate { get { return 0.033f; } }
    protected override bool _MultiplayerDiffFast { get { return false; } }
    /// <summary>
    /// Remote and local skinning both return SkinQuality.Bone4, Unity's setting for up to four bone
    /// influences per vertex. Remote characters are therefore not given a cheaper skinning mode
    /// than the local one.
    /// </summary>
    protected override SkinQuality _SkinQualityRemote { get { return SkinQuality.Bone4; } }
    protected override SkinQuality _SkinQuality { get { return SkinQuality.Bone4; } }
    /// <summary>
    /// Low-resolution levels are reported as unavailable. The extra group, ground specular, spark,
    /// blood and advanced shadow flags are all on, and the fast player diffuse flag is off.
    /// </summary>
    protected override bool _HasLowresLevels { get { return false; } }
    protected override bool _HasExtraGroup { get { return true; } }
    protected override bool _GroundHasSpecular { get { return true; } }
    protected override bool _PlayerDiffuseFast { get { return false; } }
    protected override bool _SparkEffect { get { return true; } }
    protected override bool _BloodEffect { get { return true; } }
    protected override bool _AdvanceShadow { get { return true; } }
    /// <summary>
    /// Kamcord is reported as absent and not on by default. _KamcordFPS below still returns 30
    /// unconditionally, because that getter does not consult these two flags.
    /// </summary>
    protected override bool _HasKamcord { get { return false; } }
    protected override bool _HasDefaultKamcordOn { get { return false; } }
    protected override uint _KamcordFPS { get { return 30; } }
    /// <summary>
    /// Game rate is 60, which is twice the 30 returned by _KamcordFPS.
    /// </summary>
    protected override int _GameFPS { get { return 60; } }

	/// <summary>
	/// New York table holds 20 entries: 14 plain names at Large and 6 _LM names at XLarge.
	/// </summary>
	public override Dictionary<string, MaterialQuality> NewYorkQuality
	{
		get
		{
			// The null test is the only guard. The first read builds and stores the table, and
			// later reads jump straight to the return. If the cache field is ever set back to
			// null, the next read builds a fresh dictionary.
			if(m_cachedNewYorkQuality == null)
			{
				// The new dictionary goes into the cache field before any Add runs. Dictionary.Add
				// throws ArgumentException on a repeated key, so a duplicate added here would fail
				// the first read and leave a partly filled table cached for every later read. Keys
				// must stay unique within a table.
				m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();

                // Keys use the default case-sensitive ordinal string comparison. Lookups must
                // therefore match the exact spelling and case; for example, newyork_props and
                // newyork_props_LM are separate entries.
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
                // pickups_coins has no level prefix. It appears once in each of the eight tables,
                // always at Large, so a lookup by that name succeeds in any of them.
                m_cachedNewYorkQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
                m_cachedNewYorkQuality.Add("newyork_billboards", new MaterialQuality(eFolderQuality.Large));
                // Every remaining key ends in _LM and gets XLarge. _LM names here do not mirror
                // the plain names: buildings01_LM to buildings03_LM exist, but a lookup of
                // newyork_buildings01 finds no entry, since only buildings_brooklyn, _shops,
                // _timessquare and _wallstreet are plain keys.
                m_cachedNewYorkQuality.Add("newyork_props_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedNewYorkQuality.Add("newyork_buildings01_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedNewYorkQuality.Add("newyork_buildings02_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedNewYorkQuality.Add("newyork_buildings03_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedNewYorkQuality.Add("newyork_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedNewYorkQuality.Add("newyork_road_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			
			// Returns the cached dictionary itself, not a copy. A caller that adds, removes or
			// replaces entries changes what every later read of NewYorkQuality returns.
			return m_cachedNewYorkQuality;
		}
	}

	/// <summary>
	/// Army base table holds 15 entries: 12 plain names at Large and 3 _LM names at XLarge. It is
	/// built and cached the same way as the New York table.
	/// </summary>
	public override Dictionary<string, MaterialQuality> ArmyBaseQuality
	{
		get
		{
			// Same lazy rule: the first read fills m_cachedArmyBaseQuality, and every later read
			// returns it unchanged.
			if(m_cachedArmyBaseQuality == null)
			{
				m_cachedArmyBaseQuality = new Dictionary<string, MaterialQuality>();

                m_cachedArmyBaseQuality.Add("armybase_alpha", new MaterialQuality(eFolderQuality.Large));
                m_cachedArmyBaseQuality.Add("armybase_billboards", new MaterialQuality(eFolderQuality.Large));
                m_cachedArmyBaseQuality.Add("armybase_buildingbrick", new MaterialQuality(eFolderQuality.Large));
                // concrete01, concrete02 and concrete03 are three independent keys that all
                // resolve to Large. There is no shared concrete entry, so lookups need the
                // numbered name.
                m_cachedArmyBaseQuality.Add("armybase_concrete01", new MaterialQuality(eFolderQuality.Large));
                m_cachedArmyBaseQuality.Add("armybase_concrete02", new MaterialQuality(eFolderQuality.Large));
                m_cachedArmyBaseQuality.Add("armybase_concrete03", new MaterialQuality(eFolderQuality.Large));
                m_cachedArmyBaseQuality.Add("armybase_flare", new MaterialQuality(eFolderQuality.Large));
                m_cachedArmyBaseQuality.Add("armybase_ground", new MaterialQuality(eFolderQuality.Large));
                m_cachedArmyBaseQuality.Add("armybase_plane", new MaterialQuality(eFolderQuality.Large));
                m_cachedArmyBaseQuality.Add("armybase_props", new MaterialQuality(eFolderQuality.Large));
                m_cachedArmyBaseQuality.Add("armybase_sky", new MaterialQuality(eFolderQuality.Large));
                m_cachedArmyBaseQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));       
                // Only alpha, ground and props have _LM entries at XLarge. Names like
                // armybase_plane_LM or armybase_sky_LM have no entry in this table.
                m_cachedArmyBaseQuality.Add("armybase_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedArmyBaseQuality.Add("armybase_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedArmyBaseQuality.Add("armybase_props_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedArmyBaseQuality;
		}
	}

	/// <summary>
	/// Log resort table holds 15 entries: 11 plain names at Large and 4 _LM names at XLarge.
	/// </summary>
	public override Dictionary<string, MaterialQuality> LogResortQuality
	{
		get
		{
			// Built once on first read, like the other tables, and held in
			// m_cachedLogResortQuality afterwards.
			if(m_cachedLogResortQuality == null)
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
                // Here the _LM keys do line up with plain keys. For example, removing _LM from
                // logresort_buildings_01_LM gives logresort_buildings_01, which is also present at
                // Large. The New York table shows this pairing does not hold in general.
                m_cachedLogResortQuality.Add("logresort_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedLogResortQuality.Add("logresort_buildings_01_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedLogResortQuality.Add("logresort_buildings_02_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedLogResortQuality.Add("logresort_ramps_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedLogResortQuality;
		}
	}

	/// <summary>
	/// Campus table holds 13 entries: 9 plain names at Large and 4 _LM names at XLarge.
	/// </summary>
	public override Dictionary<string, MaterialQuality> CampusQuality
	{
		get
		{
			if(m_cachedCampusQuality == null)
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
                // campus_buildings_LM is the single _LM entry for buildings, while the plain side
                // has both campus_buildings and campus_buildings02. An _LM lookup derived from
                // campus_buildings02 would find nothing.
                m_cachedCampusQuality.Add("campus_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedCampusQuality.Add("campus_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedCampusQuality.Add("campus_buildings_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedCampusQuality.Add("campus_props_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedCampusQuality;
		}
	}

	/// <summary>
	/// Ghost town table holds 13 entries: 10 plain names at Large and 3 _LM names at XLarge.
	/// </summary>
	public override Dictionary<string, MaterialQuality> GhostTownQuality
	{
		get
		{
			if(m_cachedGhostTownQuality == null)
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
                // Only alpha, ground and props get _LM entries. The building, house, terrain and
                // sky names have no _LM key in this table.
                m_cachedGhostTownQuality.Add("ghosttown_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedGhostTownQuality.Add("ghosttown_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedGhostTownQuality.Add("ghosttown_props_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedGhostTownQuality;
		}
	}

	/// <summary>
	/// Train station table holds 14 entries: 10 plain names at Large and 4 _LM names at XLarge.
	/// </summary>
	public override Dictionary<string, MaterialQuality> TrainStationQuality
	{
		get
		{
			if(m_cachedTrainStationQuality == null)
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
                // The _LM side splits ground into ground01_LM and ground02_LM, while the plain
                // side has a single trainstation_ground key. The two sets of names cannot be
                // derived from each other by adding or removing a suffix.
                m_cachedTrainStationQuality.Add("trainstation_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedTrainStationQuality.Add("trainstation_ground01_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedTrainStationQuality.Add("trainstation_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedTrainStationQuality.Add("trainstation_props_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			
			// Returns the shared cached instance, so changes made by a caller persist across
			// reads.
			return m_cachedTrainStationQuality;
		}
	}

	/// <summary>
	/// Mall table holds 13 entries: 9 plain names at Large and 4 _LM names at XLarge.
	/// </summary>
	public override Dictionary<string, MaterialQuality> MallQuality
	{
		get
		{
			if(m_cachedMallQuality == null)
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
                // The _LM entries cover alpha, ground, props and structures. The storefront,
                // construction, billboards and sky names have no _LM key.
                m_cachedMallQuality.Add("mall_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedMallQuality.Add("mall_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedMallQuality.Add("mall_props_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedMallQuality.Add("mall_structures_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedMallQuality;
		}
	}
	
	/// <summary>
	/// Fun fair beach table holds 15 entries: 11 plain names at Large and 4 _LM names at XLarge. It
	/// is built last in this class but follows the same lazy, build-once rule.
	/// </summary>
	public override Dictionary<string, MaterialQuality> FunFairBeachQuality
	{
		get
		{
			if(m_cachedFunFairBeachQuality == null)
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
                // The props, ground, ground02 and shops _LM keys each match a plain key plus the
                // suffix. shops02, buildings and graffitisalpha have no _LM counterpart.
                m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
                m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			
			// Later reads return this same instance, so the first read's contents stay in effect
			// unless a caller edits the dictionary it gets back.
			return m_cachedFunFairBeachQuality;
		}
	}
}
