/*
 * Supplies fixed quality settings for one group of Android devices by overriding
 * BaseDeviceQuality. A block of protected getters returns constants for character and skateboard
 * texture folders, skinning, effects, shadows, frame rates and recording. Eight public properties
 * return per-level maps from material name to MaterialQuality. Each map is built on its first read
 * and kept in its m_cached field, so later reads return that same Dictionary instance. In every
 * map the ordinary level materials and the shared pickups_coins entry are Large, and the names
 * ending in _LM are XLarge; the constructor does no work.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Android quality class for devices that have a faster GPU and would benfit from 2X MSAA and double the texture resolution in the game.
/// </summary>
public class AndroidFastLargeDeviceQuality : BaseDeviceQuality
{
    /// <summary>
    /// Does no setup: every option is a constant getter and the level caches start null, so each
    /// map is filled on the first read of its property, not here.
    /// </summary>
    public AndroidFastLargeDeviceQuality()
    {
    }

	// ==============================
	// OPTIONS THAT THIS CLASS OR THIS DEVICE GROUP HAVE OVERRIDDEN
	// ==============================

	// Characters
	protected override eFolderQuality _CharacterBody { get { return eFolderQuality.Large;  } }
	/// <summary>
	/// The character lightmap stays at Large, whereas the level lightmaps in the maps below are set
	/// one name higher, to XLarge.
	/// </summary>
	protected override eFolderQuality _CharacterLightmap { get { return eFolderQuality.Large; } }

	/// <summary>
	/// The three in-game board parts match the character body and lightmap, so every character and
	/// board folder here resolves to Large.
	/// </summary>
	protected override eFolderQuality _Skateboard { get { return eFolderQuality.Large; } }
	protected override eFolderQuality _TrucksBoard { get { return eFolderQuality.Large; } }
	protected override eFolderQuality _WheelsBoard { get { return eFolderQuality.Large; } }

	// Locker Characters
	protected override eFolderQuality _LockerCharacterBody { get { return eFolderQuality.Large; } }

	// Locker Skateboard
	protected override eFolderQuality _LockerSkateboard { get { return eFolderQuality.Large; } }
	/// <summary>
	/// Locker trucks and wheels repeat the Large choice of the locker board, so the locker model
	/// uses the same folder tier as the board used in play.
	/// </summary>
	protected override eFolderQuality _LockerTrucksBoard { get { return eFolderQuality.Large; } }
	protected override eFolderQuality _LockerWheelsBoard { get { return eFolderQuality.Large; } }

	// Lowres
	protected override bool _HasLowresLevels { get { return false; } }
    /// <summary>
    /// Returned as a bare integer; nothing in this class clamps it or checks it against the device.
    /// </summary>
    protected override int _AntialiasingLevel { get { return 2; } }

	// ==============================
	// OPTIONS THAT THIS GROUP WILL INHERIT
	// ==============================

	protected override UnityEngine.SkinQuality _SkinQuality { get { return SkinQuality.Bone4;} }
    protected override bool _HasExtraGroup { get { return true; } }
    /// <summary>
    /// Both getters are constant true, so these extras are on for every device placed in this
    /// group.
    /// </summary>
    protected override bool _GroundHasSpecular { get { return true; } }

	// % textures need to be DXT5 for lightmapping to look right
	protected override bool _PlayerDiffuseFast { get { return false; } }
    /// <summary>
    /// Both hit effects are enabled unconditionally; there is no per-device test behind these
    /// getters.
    /// </summary>
    protected override bool _SparkEffect { get { return true; } }
    protected override bool _BloodEffect { get { return true; } }

	// Pickup Items
    protected override bool _PickupItemIdle { get { return true; } }
    /// <summary>
    /// Idle and vanish behaviour for pickups are both on, so neither is suppressed for this group.
    /// </summary>
    protected override bool _PickupItemVanish { get { return true; } }

    // Extra Options - hard coded in version 1.
    protected override bool _AdvanceShadow { get { return true; } }

    // New Kamcord Options
    protected override bool _HasKamcord { get { return false; } }
    /// <summary>
    /// Recording is both unavailable and off by default here, and since the getters are constant
    /// nothing in this class can turn it on at runtime.
    /// </summary>
    protected override bool _HasDefaultKamcordOn { get { return false; } }
	/// <summary>
	/// A rate of 30 is still returned while _HasKamcord is false, so a caller that reads it without
	/// checking _HasKamcord gets 30, half the game rate of 60 below.
	/// </summary>
	protected override uint _KamcordFPS { get { return 30; } }

    // Game Options
    protected override int _GameFPS { get { return 60; } }

    // ==============================
	// THINGS THAT THIS GROUP WILL OVERRIDE
	// ==============================

	public override Dictionary<string, MaterialQuality> NewYorkQuality
	{
		get
		{
			// The null test makes the map build once per instance; afterwards every caller shares
			// the same Dictionary, and any change a caller makes to it persists for later reads.
			if(m_cachedNewYorkQuality == null)
			{
                // The initializer adds 14 Large entries and the six lightmap Adds below bring the
                // total to 20. A collection initializer calls Add, so a repeated key here throws
                // ArgumentException before the field is assigned, leaving it null and causing a
                // rebuild on the next read.
                m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>
                {
                    { "newyork_alpha", new MaterialQuality(eFolderQuality.Large) },
                    { "newyork_buildings_brooklyn", new MaterialQuality(eFolderQuality.Large) },
                    { "newyork_buildings_shops", new MaterialQuality(eFolderQuality.Large) },
                    { "newyork_buildings_timessquare", new MaterialQuality(eFolderQuality.Large) },
                    { "newyork_buildings_wallstreet", new MaterialQuality(eFolderQuality.Large) },
                    { "newyork_graffitisalpha", new MaterialQuality(eFolderQuality.Large) },
                    { "newyork_ground_tiles", new MaterialQuality(eFolderQuality.Large) },
                    { "newyork_metro", new MaterialQuality(eFolderQuality.Large) },
                    { "newyork_props", new MaterialQuality(eFolderQuality.Large) },
                    { "newyork_ramps", new MaterialQuality(eFolderQuality.Large) },
                    { "newyork_road", new MaterialQuality(eFolderQuality.Large) },
                    { "newyork_sky", new MaterialQuality(eFolderQuality.Large) },
                    { "pickups_coins", new MaterialQuality(eFolderQuality.Large) },
                    { "newyork_billboards", new MaterialQuality(eFolderQuality.Large) },
                };

				// Path NewYork lightmaps
				m_cachedNewYorkQuality.Add("newyork_props_LM", new MaterialQuality(eFolderQuality.XLarge));
				// These Adds run after m_cachedNewYorkQuality is assigned, so a duplicate key here
				// would throw but leave a partial map cached and returned on later reads. The
				// lightmap keys do not all mirror diffuse names: buildings01 to 03 share the
				// single theme diffuse entries above.
				m_cachedNewYorkQuality.Add("newyork_buildings01_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings03_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_road_LM", new MaterialQuality(eFolderQuality.XLarge));
			}

			// Returns the cached instance itself, not a copy.
			return m_cachedNewYorkQuality;
		}
	}

	public override Dictionary<string, MaterialQuality> ArmyBaseQuality
	{
		get
		{
			// Same build-once pattern as NewYorkQuality: 12 Large entries plus 3 XLarge lightmaps,
			// 15 in total.
			if(m_cachedArmyBaseQuality == null)
			{
                m_cachedArmyBaseQuality = new Dictionary<string, MaterialQuality>
                {
                    { "armybase_alpha", new MaterialQuality(eFolderQuality.Large) },
                    { "armybase_billboards", new MaterialQuality(eFolderQuality.Large) },
                    { "armybase_buildingbrick", new MaterialQuality(eFolderQuality.Large) },
                    { "armybase_concrete01", new MaterialQuality(eFolderQuality.Large) },
                    { "armybase_concrete02", new MaterialQuality(eFolderQuality.Large) },
                    { "armybase_concrete03", new MaterialQuality(eFolderQuality.Large) },
                    { "armybase_flare", new MaterialQuality(eFolderQuality.Large) },
                    { "armybase_ground", new MaterialQuality(eFolderQuality.Large) },
                    { "armybase_plane", new MaterialQuality(eFolderQuality.Large) },
                    { "armybase_props", new MaterialQuality(eFolderQuality.Large) },
                    { "armybase_sky", new MaterialQuality(eFolderQuality.Large) },
                    { "pickups_coins", new MaterialQuality(eFolderQuality.Large) },
                };
				
				// ArmyBase lightmaps
				m_cachedArmyBaseQuality.Add("armybase_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				// Each lightmap key here is its diffuse name plus _LM, for example armybase_alpha
				// gives armybase_alpha_LM; the concrete, brick, plane and sky materials get no
				// lightmap entry.
				m_cachedArmyBaseQuality.Add("armybase_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedArmyBaseQuality.Add("armybase_props_LM", new MaterialQuality(eFolderQuality.XLarge));								
			}
			
			return m_cachedArmyBaseQuality;			
		}
	}

	public override Dictionary<string, MaterialQuality> LogResortQuality
	{
		get
		{
			// Built once like the other level maps: 11 Large entries plus 4 XLarge lightmaps, 15
			// in total.
			if(m_cachedLogResortQuality == null)
			{
                m_cachedLogResortQuality = new Dictionary<string, MaterialQuality>
                {
                    { "logresort_alpha", new MaterialQuality(eFolderQuality.Large) },
                    { "logresort_buildings_01", new MaterialQuality(eFolderQuality.Large) },
                    { "logresort_buildings_02", new MaterialQuality(eFolderQuality.Large) },
                    { "logresort_billboards", new MaterialQuality(eFolderQuality.Large) },
                    { "logresort_groundtile_01", new MaterialQuality(eFolderQuality.Large) },
                    { "logresort_groundtile_02", new MaterialQuality(eFolderQuality.Large) },
                    { "logresort_groundtile_03", new MaterialQuality(eFolderQuality.Large) },
                    { "logresort_groundtile_ends", new MaterialQuality(eFolderQuality.Large) },
                    { "logresort_ramps", new MaterialQuality(eFolderQuality.Large) },
                    { "logresort_sky", new MaterialQuality(eFolderQuality.Large) },
                    { "pickups_coins", new MaterialQuality(eFolderQuality.Large) },
                };
				
				// LogResort lightmaps
				m_cachedLogResortQuality.Add("logresort_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				// The building lightmaps keep the _01 and _02 suffixes of their diffuse keys,
				// while the single logresort_ground_LM sits beside four ground tile keys, _01 to
				// _03 and _ends.
				m_cachedLogResortQuality.Add("logresort_buildings_01_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_buildings_02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_ramps_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedLogResortQuality;			
		}
	}

	public override Dictionary<string, MaterialQuality> CampusQuality
	{
		get
		{
			// Built once like the other level maps: 9 Large entries plus 4 XLarge lightmaps, 13 in
			// total.
			if (m_cachedCampusQuality == null)
			{
                m_cachedCampusQuality = new Dictionary<string, MaterialQuality>
                {
                    { "campus_alpha", new MaterialQuality(eFolderQuality.Large) },
                    { "campus_billboards", new MaterialQuality(eFolderQuality.Large) },
                    { "campus_buildings", new MaterialQuality(eFolderQuality.Large) },
                    { "campus_buildings02", new MaterialQuality(eFolderQuality.Large) },
                    { "campus_ground", new MaterialQuality(eFolderQuality.Large) },
                    { "campus_ground02", new MaterialQuality(eFolderQuality.Large) },
                    { "campus_props", new MaterialQuality(eFolderQuality.Large) },
                    { "campus_sky", new MaterialQuality(eFolderQuality.Large) },
                    { "pickups_coins", new MaterialQuality(eFolderQuality.Large) },
                };
				
				// Campus lightmaps
				m_cachedCampusQuality.Add("campus_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				// One lightmap covers each pair of diffuse keys: campus_ground_LM beside
				// campus_ground and campus_ground02, and campus_buildings_LM beside
				// campus_buildings and campus_buildings02.
				m_cachedCampusQuality.Add("campus_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_buildings_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_props_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedCampusQuality;			
		}
	}

	public override Dictionary<string, MaterialQuality> GhostTownQuality
	{
		get
		{
			// Built once like the other level maps: 10 Large entries plus 3 XLarge lightmaps, 13
			// in total.
			if (m_cachedGhostTownQuality == null)
			{
                m_cachedGhostTownQuality = new Dictionary<string, MaterialQuality>
                {
                    { "ghosttown_alpha", new MaterialQuality(eFolderQuality.Large) },
                    { "ghosttown_billboards", new MaterialQuality(eFolderQuality.Large) },
                    { "ghosttown_building_A", new MaterialQuality(eFolderQuality.Large) },
                    { "ghosttown_building_B", new MaterialQuality(eFolderQuality.Large) },
                    { "ghosttown_ground", new MaterialQuality(eFolderQuality.Large) },
                    { "ghosttown_houses", new MaterialQuality(eFolderQuality.Large) },
                    { "ghosttown_props", new MaterialQuality(eFolderQuality.Large) },
                    { "ghosttown_sky", new MaterialQuality(eFolderQuality.Large) },
                    { "ghosttown_terrain", new MaterialQuality(eFolderQuality.Large) },
                    { "pickups_coins", new MaterialQuality(eFolderQuality.Large) },
                };
				
				// GhostTown lightmaps
				m_cachedGhostTownQuality.Add("ghosttown_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				// Only alpha, ground and props get an XLarge lightmap; the building, house,
				// terrain and sky materials have none.
				m_cachedGhostTownQuality.Add("ghosttown_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedGhostTownQuality.Add("ghosttown_props_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedGhostTownQuality;			
		}
	}

	public override Dictionary<string, MaterialQuality> TrainStationQuality
	{
		get
		{
			// Built once like the other level maps: 10 Large entries plus 4 XLarge lightmaps, 14
			// in total.
			if (m_cachedTrainStationQuality == null)
			{
                m_cachedTrainStationQuality = new Dictionary<string, MaterialQuality>
                {
                    { "trainstation_alpha", new MaterialQuality(eFolderQuality.Large) },
                    { "trainstation_billboards", new MaterialQuality(eFolderQuality.Large) },
                    { "trainstation_buildings", new MaterialQuality(eFolderQuality.Large) },
                    { "trainstation_ground", new MaterialQuality(eFolderQuality.Large) },
                    { "trainstation_lightbeam", new MaterialQuality(eFolderQuality.Large) },
                    { "trainstation_props", new MaterialQuality(eFolderQuality.Large) },
                    { "trainstation_sky", new MaterialQuality(eFolderQuality.Large) },
                    { "trainstation_trains", new MaterialQuality(eFolderQuality.Large) },
                    { "trainstation_walls", new MaterialQuality(eFolderQuality.Large) },
                    { "pickups_coins", new MaterialQuality(eFolderQuality.Large) },
                };
				
				// TrainStation lightmaps
				m_cachedTrainStationQuality.Add("trainstation_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				// The ground has two lightmaps, ground01 and ground02, although the diffuse map
				// holds a single trainstation_ground key.
				m_cachedTrainStationQuality.Add("trainstation_ground01_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_props_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedTrainStationQuality;			
		}
	}

	public override Dictionary<string, MaterialQuality> MallQuality
	{
		get
		{
			// Built once like the other level maps: 9 Large entries plus 4 XLarge lightmaps, 13 in
			// total.
			if (m_cachedMallQuality == null)
			{
                m_cachedMallQuality = new Dictionary<string, MaterialQuality>
                {
                    { "mall_alpha", new MaterialQuality(eFolderQuality.Large) },
                    { "mall_billboards", new MaterialQuality(eFolderQuality.Large) },
                    { "mall_construction", new MaterialQuality(eFolderQuality.Large) },
                    { "mall_ground", new MaterialQuality(eFolderQuality.Large) },
                    { "mall_props", new MaterialQuality(eFolderQuality.Large) },
                    { "mall_sky", new MaterialQuality(eFolderQuality.Large) },
                    { "mall_storefront", new MaterialQuality(eFolderQuality.Large) },
                    { "mall_structures", new MaterialQuality(eFolderQuality.Large) },
                    { "pickups_coins", new MaterialQuality(eFolderQuality.Large) },
                };
				
				// Mall lightmaps
				m_cachedMallQuality.Add("mall_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_props_LM", new MaterialQuality(eFolderQuality.XLarge));
				// mall_structures_LM pairs with the mall_structures diffuse key; storefront and
				// construction get no lightmap entry.
				m_cachedMallQuality.Add("mall_structures_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedMallQuality;			
		}
	}

	public override Dictionary<string, MaterialQuality> FunFairBeachQuality
	{
		get
		{
			// Built once like the other level maps: 11 Large entries plus 4 XLarge lightmaps, 15
			// in total.
			if (m_cachedFunFairBeachQuality == null)
			{
                m_cachedFunFairBeachQuality = new Dictionary<string, MaterialQuality>
                {
                    { "funfairbeach_alpha", new MaterialQuality(eFolderQuality.Large) },
                    { "funfairbeach_billboards", new MaterialQuality(eFolderQuality.Large) },
                    { "funfairbeach_buildings", new MaterialQuality(eFolderQuality.Large) },
                    { "funfairbeach_graffitisalpha", new MaterialQuality(eFolderQuality.Large) },
                    { "funfairbeach_ground", new MaterialQuality(eFolderQuality.Large) },
                    { "funfairbeach_ground02", new MaterialQuality(eFolderQuality.Large) },
                    { "funfairbeach_props", new MaterialQuality(eFolderQuality.Large) },
                    { "funfairbeach_shops", new MaterialQuality(eFolderQuality.Large) },
                    { "funfairbeach_shops02", new MaterialQuality(eFolderQuality.Large) },
                    { "funfairbeach_sky", new MaterialQuality(eFolderQuality.Large) },
                    { "pickups_coins", new MaterialQuality(eFolderQuality.Large) },
                };

				// FunFairBeach lightmaps
				m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM", new MaterialQuality(eFolderQuality.XLarge));
				// The two ground lightmaps mirror the ground and ground02 diffuse keys, but only
				// shops, not shops02, gets a lightmap.
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			// As with every map here, the cached Dictionary is returned, so an unlisted material
			// name read through the indexer throws KeyNotFoundException while TryGetValue returns
			// false.
			return m_cachedFunFairBeachQuality;			
		}
	}
}
