/*
 * Supplies the fixed settings for one device tier by overriding base-class properties with
 * constants: all nine folder-quality properties answer Large, low-res levels and the fast player
 * diffuse are off, and every other boolean flag here is on. Eight level properties each build a
 * table from material-folder names to MaterialQuality on first read, store it in a cache field
 * declared in a base type, and return that same instance on later reads. In all eight tables,
 * names ending in "_LM" map to XLarge and every other name maps to Large. "pickups_coins" appears
 * in each table, which is allowed because each table is a separate dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

public class FastDeviceQuality : BaseDeviceQuality
{
	/// <summary>
	/// Adds no setup of its own. All values come from the constant getters below and the lazily
	/// built tables, so nothing here has to run before them.
	/// </summary>
	public FastDeviceQuality() : base() {}
	
	#region Folders quality
	/// <summary>
	/// Each of these nine getters returns a constant, so the answer never depends on device state
	/// or call order. Character, board, trucks, wheels and their locker counterparts all resolve to
	/// the same Large tier.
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
	#endregion
	
	/// <summary>
	/// False means this tier does not ask for low-resolution level variants; it matches the Large
	/// and XLarge choices made everywhere else in this class.
	/// </summary>
	protected override bool _HasLowresLevels { get { return false; } }
	/// <summary>
	/// Returns 2 as a plain int. Nothing in this class checks or clamps the value, so any consumer
	/// sees exactly 2.
	/// </summary>
	protected override int _AntialiasingLevel { get { return 2; } }
	/// <summary>
	/// Bone4 is the Unity setting that lets up to four bones influence each skinned vertex.
	/// </summary>
	protected override SkinQuality _SkinQuality { get { return SkinQuality.Bone4; } }
	/// <summary>
	/// Enables the extra group. Together with the effect flags below, it keeps the optional content
	/// switched on for this tier.
	/// </summary>
	protected override bool _HasExtraGroup { get { return true; } }
	protected override bool _GroundHasSpecular { get {return true; } }
	/// <summary>
	/// False while the neighbouring feature flags are true: this is the one switch in the group
	/// that chooses the fast option, so this tier does not take the fast player diffuse path.
	/// </summary>
	protected override bool _PlayerDiffuseFast { get { return false; } }
	protected override bool _SparkEffect { get { return true; } }
	protected override bool _BloodEffect { get { return true; } }
	protected override bool _PickupItemIdle { get { return true; } }
	protected override bool _PickupItemVanish { get { return true; } }
	protected override bool _AdvanceShadow { get { return true; } }
	protected override bool _HasKamcord { get { return true; } }
	protected override bool _HasDefaultKamcordOn { get { return true; } }
	/// <summary>
	/// The two frame-rate values differ: 30 here against 60 for the game, so this value is half the
	/// game rate. A consumer that assumes they are equal would be off by a factor of two.
	/// </summary>
	protected override uint _KamcordFPS { get { return 30; } }
	protected override int _GameFPS { get { return 60; } }
	
	/// <summary>
	/// Builds the table only when the cached field is still null, then returns that cached field on
	/// every call, so callers share one dictionary. Any change a caller makes to it is seen by
	/// every later reader.
	/// </summary>
	public override Dictionary<string, MaterialQuality> NewYorkQuality
	{
		get 
		{
			if(m_cachedNewYorkQuality == null)
			{
				// The field is assigned before any entry is added. If an Add throws, for example
				// on a duplicate key, the field keeps the partly filled dictionary, and later
				// reads return it without retrying.
				m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();
				// Fourteen base folders are added at Large. Dictionary.Add throws on a repeated
				// key, so every name must be unique within this table.
				m_cachedNewYorkQuality.Add("newyork_alpha",					new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_brooklyn",		new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_shops",		new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_timessquare",	new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_wallstreet",	new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_graffitisalpha",			new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_ground_tiles",			new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_metro",					new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_props",					new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_ramps",					new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_road",					new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_sky",					new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("pickups_coins",					new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_billboards",				new MaterialQuality(eFolderQuality.Large));
				
				// Six lightmap folders, marked by the "_LM" suffix, get XLarge, one tier above the
				// Large base folders. The finished table holds 14 + 6 = 20 entries.
				m_cachedNewYorkQuality.Add("newyork_props_LM",								new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings01_LM",							new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings02_LM",							new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings03_LM",							new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_ground_LM",							new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_road_LM",								new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedNewYorkQuality;
		}
	}
	
	/// <summary>
	/// Uses the same build-once, return-cached pattern as the other level tables, with its own
	/// cache field, so reading one level does not build any other.
	/// </summary>
	public override Dictionary<string, MaterialQuality> ArmyBaseQuality
	{
		get 
		{
			if(m_cachedArmyBaseQuality == null)
			{
				m_cachedArmyBaseQuality = new Dictionary<string, MaterialQuality>();
				// Twelve Large entries, including "pickups_coins", which every level table
				// contains. It does not collide with the other tables because each table is a
				// separate dictionary.
				m_cachedArmyBaseQuality.Add("armybase_alpha",				new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_billboards",			new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_buildingbrick",		new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_concrete01",			new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_concrete02",			new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_concrete03",			new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_flare",				new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_ground",				new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_plane",				new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_props",				new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_sky",					new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("pickups_coins",				new MaterialQuality(eFolderQuality.Large));

				// Three "_LM" entries at XLarge, so this table holds 12 + 3 = 15 entries.
				m_cachedArmyBaseQuality.Add("armybase_alpha_LM",			new MaterialQuality(eFolderQuality.XLarge));
				m_cachedArmyBaseQuality.Add("armybase_ground_LM",			new MaterialQuality(eFolderQuality.XLarge));
				m_cachedArmyBaseQuality.Add("armybase_props_LM",			new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedArmyBaseQuality;
		}
	}
	
	/// <summary>
	/// Lazily builds the log resort table and returns the same instance on every later read.
	/// </summary>
	public override Dictionary<string, MaterialQuality> LogResortQuality
	{
		get 
		{
			if(m_cachedLogResortQuality == null)
			{
				m_cachedLogResortQuality = new Dictionary<string, MaterialQuality>();
				// Eleven Large entries. The three ground tiles and their "ends" piece are keyed
				// separately, so each can be looked up on its own.
				m_cachedLogResortQuality.Add("logresort_alpha",					new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_buildings_01",			new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_buildings_02",			new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_billboards",			new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_groundtile_01",			new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_groundtile_02",			new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_groundtile_03",			new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_groundtile_ends",		new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_ramps",					new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_sky",					new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("pickups_coins",					new MaterialQuality(eFolderQuality.Large));

				// Four XLarge lightmap entries. Each one pairs with a Large base name above
				// ("ground" pairs with the groundtile set, and there are two buildings and the
				// ramps), which gives 15 entries in total.
				m_cachedLogResortQuality.Add("logresort_ground_LM",				new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_buildings_01_LM",		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_buildings_02_LM",		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_ramps_LM",				new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedLogResortQuality;
		}
	}
	
	/// <summary>
	/// Builds the campus table once and keeps it in its own cache field.
	/// </summary>
	public override Dictionary<string, MaterialQuality> CampusQuality
	{
		get 
		{
			if(m_cachedCampusQuality == null)
			{
				m_cachedCampusQuality = new Dictionary<string, MaterialQuality>();
				// Nine Large entries. The numbered names ("campus_buildings02", "campus_ground02")
				// are distinct keys, not aliases of the unnumbered ones.
				m_cachedCampusQuality.Add("campus_alpha",						new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_billboards",					new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_buildings",					new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_buildings02",					new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_ground",						new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_ground02",					new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_props",						new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_sky",							new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("pickups_coins",						new MaterialQuality(eFolderQuality.Large));

				// Four XLarge lightmap entries, for a total of 9 + 4 = 13.
				m_cachedCampusQuality.Add("campus_alpha_LM",					new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_ground_LM",					new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_buildings_LM",				new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_props_LM",					new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedCampusQuality;
		}
	}	
	
	/// <summary>
	/// Builds the ghost town table on first read and returns the cached instance afterwards.
	/// </summary>
	public override Dictionary<string, MaterialQuality> GhostTownQuality
	{
		get 
		{
			if(m_cachedGhostTownQuality == null)
			{
				m_cachedGhostTownQuality = new Dictionary<string, MaterialQuality>();
				// Ten Large entries. Names such as "ghosttown_building_A" and "_B" are separate
				// keys, and lookups must use these exact strings, because the dictionary is
				// created without a custom comparer.
				m_cachedGhostTownQuality.Add("ghosttown_alpha",					new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_billboards",			new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_building_A",			new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_building_B",			new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_ground",				new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_houses",				new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_props",					new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_sky",					new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_terrain",				new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("pickups_coins",					new MaterialQuality(eFolderQuality.Large));

				// Three XLarge lightmap entries for alpha, ground and props, for a total of 13.
				m_cachedGhostTownQuality.Add("ghosttown_alpha_LM",				new MaterialQuality(eFolderQuality.XLarge));
				m_cachedGhostTownQuality.Add("ghosttown_ground_LM",				new MaterialQuality(eFolderQuality.XLarge));
				m_cachedGhostTownQuality.Add("ghosttown_props_LM",				new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedGhostTownQuality;
		}
	}		
	
	/// <summary>
	/// Builds the train station table lazily, following the same pattern as the other levels.
	/// </summary>
	public override Dictionary<string, MaterialQuality> TrainStationQuality
	{
		get 
		{
			if(m_cachedTrainStationQuality == null)
			{
				m_cachedTrainStationQuality = new Dictionary<string, MaterialQuality>();
				// Ten Large entries, including a dedicated "trainstation_lightbeam" folder.
				m_cachedTrainStationQuality.Add("trainstation_alpha",			new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_billboards",		new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_buildings",		new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_ground",			new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_lightbeam",		new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_props",			new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_sky",				new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_trains",			new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_walls",			new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("pickups_coins",				new MaterialQuality(eFolderQuality.Large));
				
				// Four XLarge entries. The ground has two numbered lightmaps while its base entry
				// is the single "trainstation_ground", so base and lightmap names do not map one
				// to one. The table holds 14 entries.
				m_cachedTrainStationQuality.Add("trainstation_alpha_LM",		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_ground01_LM",		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_ground02_LM",		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_props_LM",		new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedTrainStationQuality;
		}
	}		
	
	/// <summary>
	/// Builds the mall table once and reuses it on later reads.
	/// </summary>
	public override Dictionary<string, MaterialQuality> MallQuality
	{
		get 
		{
			if(m_cachedMallQuality == null)
			{
				m_cachedMallQuality = new Dictionary<string, MaterialQuality>();
				// Nine Large entries covering alpha, billboards, construction, ground, props, sky,
				// storefront, structures and coins.
				m_cachedMallQuality.Add("mall_alpha",			new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_billboards",		new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_construction",	new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_ground",			new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_props",			new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_sky",				new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_storefront",		new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_structures",		new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("pickups_coins",		new MaterialQuality(eFolderQuality.Large));

				// Four XLarge lightmap entries, each with a matching base name above, for a total
				// of 13.
				m_cachedMallQuality.Add("mall_alpha_LM",		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_ground_LM",		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_props_LM",		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_structures_LM",	new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedMallQuality;
		}
	}			
	
	/// <summary>
	/// Builds the fun fair beach table on first read. The layout splits each Add call across two
	/// lines, but the rule is unchanged: base names get Large.
	/// </summary>
	public override Dictionary<string, MaterialQuality> FunFairBeachQuality
	{
		get 
		{
			if(m_cachedFunFairBeachQuality == null)
			{
				m_cachedFunFairBeachQuality = new Dictionary<string, MaterialQuality>();
				// Eleven Large entries, including the numbered variants "ground02" and "shops02"
				// as separate keys.
				m_cachedFunFairBeachQuality.Add("funfairbeach_alpha",
					new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_billboards",
					new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_buildings",
					new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_graffitisalpha",
					new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground",
					new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02",
					new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_props",
					new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops",
					new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops02",
					new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_sky",
					new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("pickups_coins",
					new MaterialQuality(eFolderQuality.Large));
				
				// Four XLarge "_LM" entries. "ground02_LM" pairs with "funfairbeach_ground02", and
				// the table ends with 11 + 4 = 15 entries.
				m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM",
					new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM",
					new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM",
					new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM",
					new MaterialQuality(eFolderQuality.XLarge));
			}
			// Returns the cached table, which is built at most once unless an Add above throws
			// partway through.
			return m_cachedFunFairBeachQuality;
		}
	}			
}
