/// <summary>
/// Supplies a fixed quality profile by overriding base members with constant getters and with
/// per-level lookup tables that map string keys to a MaterialQuality. The scalar overrides have no
/// side effects and return the same value on every read. Each table getter builds its Dictionary on
/// the first read, stores it in its own cache field, and returns that same instance on later reads,
/// so the Add calls run again only if the field is null. In every table here, keys ending in "_LM"
/// map to Large and all other keys map to Medium.
/// </summary>
public class AndroidSlowDeviceQuality : BaseDeviceQuality
{
	protected override eFolderQuality _CharacterBody { get { return eFolderQuality.Medium; } }
	protected override eFolderQuality _CharacterLightmap { get { return eFolderQuality.Medium; } }
	protected override eFolderQuality _Skateboard { get { return eFolderQuality.Medium; } }
	/// <summary>
	/// Trucks is the only folder-quality override set to Small; every other one in this class is
	/// Medium or Large.
	/// </summary>
	protected override eFolderQuality _TrucksBoard { get { return eFolderQuality.Small; } }
	protected override eFolderQuality _WheelsBoard { get { return eFolderQuality.Medium; } }
	/// <summary>
	/// The locker character body is set to Large while _CharacterBody stays Medium, so the locker
	/// and in-run values are chosen independently of each other.
	/// </summary>
	protected override eFolderQuality _LockerCharacterBody { get { return eFolderQuality.Large; } }
	protected override eFolderQuality _LockerSkateboard { get { return eFolderQuality.Medium; } }
	protected override eFolderQuality _LockerTrucksBoard { get { return eFolderQuality.Medium; } }
	protected override eFolderQuality _LockerWheelsBoard { get { return eFolderQuality.Medium; } }
	protected override bool _HasLowresLevels { get { return true; } }
	/// <summary>
	/// If this value reaches Unity's QualitySettings.antiAliasing, 0 turns multisampling off; that
	/// setting otherwise takes 2, 4 or 8.
	/// </summary>
	protected override int _AntialiasingLevel { get { return 0; } }
	/// <summary>
	/// Bone2 is Unity's setting that lets at most two bones influence each skinned vertex.
	/// </summary>
	protected override UnityEngine.SkinQuality _SkinQuality { get { return UnityEngine.SkinQuality.Bone2; } }
	protected override bool _HasExtraGroup { get { return false; } }
	protected override bool _GroundHasSpecular { get { return false; } }
	protected override bool _PlayerDiffuseFast { get { return true; } }
	/// <summary>
	/// Of the effect toggles that follow, only _SparkEffect is true; blood, pickup idle, pickup
	/// vanish and advance shadow are all false.
	/// </summary>
	protected override bool _SparkEffect { get { return true; } }
	protected override bool _BloodEffect { get { return false; } }
	protected override bool _PickupItemIdle { get { return false; } }
	protected override bool _PickupItemVanish { get { return false; } }
	protected override bool _AdvanceShadow { get { return false; } }
	protected override bool _HasKamcord { get { return false; } }
	protected override bool _HasDefaultKamcordOn { get { return false; } }
	/// <summary>
	/// _KamcordFPS is a uint and _GameFPS an int, so although both are 30 here, copying one into
	/// the other needs an explicit cast in either direction.
	/// </summary>
	protected override uint _KamcordFPS { get { return 30; } }
	protected override int _GameFPS { get { return 30; } }

	/// <summary>
	/// Holds 20 entries, the largest table in this class: 14 Medium keys followed by 6 "_LM" keys
	/// at Large.
	/// </summary>
	public override System.Collections.Generic.Dictionary<string, MaterialQuality> NewYorkQuality
	{
		get
		{
			// Null means the table hasn't been built yet; after the first read the field is set,
			// this block is skipped, and each later read costs only this null check.
			if (null == m_cachedNewYorkQuality)
			{
				// Dictionary.Add throws ArgumentException on a repeated key, so every key added
				// below must be unique within this table; because the field is already assigned
				// before the Adds, such a throw would leave a partly filled table cached for later
				// reads.
				m_cachedNewYorkQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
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
				// pickups_coins appears in every table in this class, each time at Medium; each
				// table is its own Dictionary, so the repeat across tables doesn't clash.
				m_cachedNewYorkQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_billboards", new MaterialQuality(eFolderQuality.Medium));
				// From here to the end of the block every key ends in "_LM" and maps to Large.
				m_cachedNewYorkQuality.Add("newyork_props_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings01_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings02_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings03_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_ground_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_road_LM", new MaterialQuality(eFolderQuality.Large));
			}

			// Returns the cached instance itself, so a caller that adds, removes or changes
			// entries alters what every later read of this property sees.
			return m_cachedNewYorkQuality;
		}
	}

	/// <summary>
	/// 15 entries: 12 Medium keys then 3 "_LM" keys at Large, built once into its own cache field
	/// the same way as NewYorkQuality.
	/// </summary>
	public override System.Collections.Generic.Dictionary<string, MaterialQuality> ArmyBaseQuality
	{
		get
		{
			// As with the other tables, only a null field triggers the build below.
			if (null == m_cachedArmyBaseQuality)
			{
				m_cachedArmyBaseQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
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
				// The three "_LM" keys cover alpha, ground and props; the Medium keys for
				// concrete, buildings, plane, flare and sky have no "_LM" counterpart, so the two
				// groups need not pair up.
				m_cachedArmyBaseQuality.Add("armybase_alpha_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_ground_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_props_LM", new MaterialQuality(eFolderQuality.Large));
			}

			return m_cachedArmyBaseQuality;
		}
	}

	/// <summary>
	/// 15 entries: 11 Medium keys then 4 "_LM" keys at Large.
	/// </summary>
	public override System.Collections.Generic.Dictionary<string, MaterialQuality> LogResortQuality
	{
		get
		{
			if (null == m_cachedLogResortQuality)
			{
				m_cachedLogResortQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
				m_cachedLogResortQuality.Add("logresort_alpha", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_buildings_01", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_buildings_02", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_billboards", new MaterialQuality(eFolderQuality.Medium));
				// The three numbered ground tiles and the "ends" tile are separate keys; a caller
				// must ask for each by its exact name.
				m_cachedLogResortQuality.Add("logresort_groundtile_01", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_groundtile_02", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_groundtile_03", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_groundtile_ends", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_ramps", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_sky", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				// A single ground "_LM" key stands beside four Medium ground-tile keys, so the
				// "_LM" set isn't a one-to-one mirror of the Medium set.
				m_cachedLogResortQuality.Add("logresort_ground_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_buildings_01_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_buildings_02_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_ramps_LM", new MaterialQuality(eFolderQuality.Large));
			}

			// Same cached instance on every read after the first.
			return m_cachedLogResortQuality;
		}
	}

	/// <summary>
	/// 13 entries: 9 Medium keys then 4 "_LM" keys at Large.
	/// </summary>
	public override System.Collections.Generic.Dictionary<string, MaterialQuality> CampusQuality
	{
		get
		{
			if (null == m_cachedCampusQuality)
			{
				// The dictionary is built with the default comparer, so key lookups are
				// case-sensitive.
				m_cachedCampusQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
				m_cachedCampusQuality.Add("campus_alpha", new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_billboards", new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_buildings", new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_buildings02", new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_ground", new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_ground02", new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_props", new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_sky", new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				// The "_LM" group here covers alpha, ground, buildings and props; there is one
				// buildings "_LM" key for two Medium buildings keys.
				m_cachedCampusQuality.Add("campus_alpha_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_ground_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_buildings_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_props_LM", new MaterialQuality(eFolderQuality.Large));
			}

			return m_cachedCampusQuality;
		}
	}

	/// <summary>
	/// 13 entries: 10 Medium keys then 3 "_LM" keys at Large.
	/// </summary>
	public override System.Collections.Generic.Dictionary<string, MaterialQuality> GhostTownQuality
	{
		get
		{
			if (null == m_cachedGhostTownQuality)
			{
				// The dictionary uses the default comparer, so lookups are case-sensitive and
				// callers must match capitals such as the "_A" and "_B" suffixes exactly.
				m_cachedGhostTownQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
				m_cachedGhostTownQuality.Add("ghosttown_alpha", new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_billboards", new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_building_A", new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_building_B", new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_ground", new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_houses", new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_props", new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_sky", new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_terrain", new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				// Only alpha, ground and props get an "_LM" key; buildings, houses, terrain and
				// sky appear at Medium only.
				m_cachedGhostTownQuality.Add("ghosttown_alpha_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_ground_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_props_LM", new MaterialQuality(eFolderQuality.Large));
			}

			return m_cachedGhostTownQuality;
		}
	}

	/// <summary>
	/// 14 entries: 10 Medium keys then 4 "_LM" keys at Large.
	/// </summary>
	public override System.Collections.Generic.Dictionary<string, MaterialQuality> TrainStationQuality
	{
		get
		{
			if (null == m_cachedTrainStationQuality)
			{
				m_cachedTrainStationQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
				m_cachedTrainStationQuality.Add("trainstation_alpha", new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_billboards", new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_buildings", new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_ground", new MaterialQuality(eFolderQuality.Medium));
				// trainstation_lightbeam has Medium quality and no "_LM" counterpart in this
				// table.
				m_cachedTrainStationQuality.Add("trainstation_lightbeam", new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_props", new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_sky", new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_trains", new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_walls", new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				// Ground has two "_LM" keys here against one Medium ground key, while buildings,
				// sky, trains and walls have none, so the groups don't mirror each other.
				m_cachedTrainStationQuality.Add("trainstation_alpha_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_ground01_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_ground02_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_props_LM", new MaterialQuality(eFolderQuality.Large));
			}

			return m_cachedTrainStationQuality;
		}
	}

	/// <summary>
	/// 13 entries: 9 Medium keys then 4 "_LM" keys at Large.
	/// </summary>
	public override System.Collections.Generic.Dictionary<string, MaterialQuality> MallQuality
	{
		get
		{
			if (null == m_cachedMallQuality)
			{
				m_cachedMallQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
				m_cachedMallQuality.Add("mall_alpha", new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_billboards", new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_construction", new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_ground", new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_props", new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_sky", new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_storefront", new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_structures", new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				// The "_LM" keys cover alpha, ground, props and structures; storefront,
				// construction and sky stay at Medium only.
				m_cachedMallQuality.Add("mall_alpha_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_ground_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_props_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_structures_LM", new MaterialQuality(eFolderQuality.Large));
			}

			// Same cached instance on every read after the first.
			return m_cachedMallQuality;
		}
	}
	
	/// <summary>
	/// 15 entries: 11 Medium keys then 4 "_LM" keys at Large, built once into its own cache field
	/// like every other table in this class.
	/// </summary>
	public override System.Collections.Generic.Dictionary<string, MaterialQuality> FunFairBeachQuality
	{
		get
		{
			if (null == m_cachedFunFairBeachQuality)
			{
				m_cachedFunFairBeachQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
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
				// Ground and ground02 each have their own "_LM" key, while shops02 and buildings
				// have none, so each "_LM" key must be listed by its exact name.
				m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM", new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM", new MaterialQuality(eFolderQuality.Large));
			}

			// Returns the cached instance itself, so changes a caller makes to it persist for
			// every later read.
			return m_cachedFunFairBeachQuality;
		}
	}
}
