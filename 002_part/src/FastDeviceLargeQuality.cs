/*
 * A device quality profile in which every setting is a constant. The scalar overrides give fixed
 * values: mostly Large texture folders, with XLarge for the locker character body, and flags for
 * effects, antialiasing, skinning and frame rates. The eight level properties each build a
 * material-name-to-MaterialQuality dictionary the first time they are read. That dictionary is
 * stored in its matching m_cached field and the same instance is returned on every later read, so
 * a level's table is built at most once per object. In each level table, names ending in _LM map
 * to XLarge and all other names, including the shared pickups_coins entry, map to Large.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every override in this class returns a constant or a table that never changes once built. To
/// change this profile, edit these literals; no input at run time affects them.
/// </summary>
public class FastDeviceLargeQuality : BaseDeviceQuality
{
	/// <summary>
	/// The in-level character, skateboard, trucks and wheels folders all use Large. The locker
	/// versions below match them except for the character body.
	/// </summary>
	protected override eFolderQuality _CharacterBody { get { return eFolderQuality.Large; } }
	protected override eFolderQuality _CharacterLightmap { get { return eFolderQuality.Large; } }
	protected override eFolderQuality _Skateboard { get { return eFolderQuality.Large; } }
	protected override eFolderQuality _TrucksBoard { get { return eFolderQuality.Large; } }
	protected override eFolderQuality _WheelsBoard { get { return eFolderQuality.Large; } }

	protected override eFolderQuality _LockerCharacterBody { get { return eFolderQuality.XLarge; } }
	protected override eFolderQuality _LockerSkateboard { get { return eFolderQuality.Large; } }
	protected override eFolderQuality _LockerTrucksBoard { get { return eFolderQuality.Large; } }
	protected override eFolderQuality _LockerWheelsBoard { get { return eFolderQuality.Large; } }
	/// <summary>
	/// False here, so this profile reports that low-resolution levels are not available.
	/// </summary>
	protected override bool _HasLowresLevels { get { return false; } }
	/// <summary>
	/// Returns the constant 2 as this profile's antialiasing level. Nothing in this class checks or
	/// clamps it.
	/// </summary>
	protected override int _AntialiasingLevel { get { return 2; } }
	/// <summary>
	/// Unity's SkinQuality.Bone4 lets up to four bones influence each skinned vertex, the highest
	/// fixed option that enum offers.
	/// </summary>
	protected override SkinQuality _SkinQuality { get { return SkinQuality.Bone4; } }
	protected override bool _HasExtraGroup { get { return true; } }
	protected override bool _GroundHasSpecular { get { return true; } }
	protected override bool _PlayerDiffuseFast { get { return false; } }
	protected override bool _SparkEffect { get { return true; } }
	protected override bool _BloodEffect { get { return true; } }
	protected override bool _PickupItemIdle { get { return true; } }
	protected override bool _PickupItemVanish { get { return true; } }
	protected override bool _AdvanceShadow { get { return true; } }
	/// <summary>
	/// Kamcord support is both present and on by default in this profile.
	/// </summary>
	protected override bool _HasKamcord { get { return true; } }
	protected override bool _HasDefaultKamcordOn { get { return true; } }
	/// <summary>
	/// _KamcordFPS is a uint and _GameFPS an int, but both return 30, so recording and game frame
	/// rates are the same in this profile.
	/// </summary>
	protected override uint _KamcordFPS { get { return 30; } }
	protected override int _GameFPS { get { return 30; } }

	/// <summary>
	/// Maps New York material names to the texture folder quality to load. The table has 20
	/// entries: 12 level materials at Large, the shared coins and billboards at Large, and 6 _LM
	/// materials at XLarge.
	/// </summary>
	public override Dictionary<string, MaterialQuality> NewYorkQuality
	{
		get
		{
			// A null cache field means the table has not been built yet. After the first read the
			// field is never reset in this class, so the block below runs once.
			if (m_cachedNewYorkQuality == null)
			{
				// The dictionary uses the default string comparer, so lookups are ordinal and
				// case-sensitive: "newyork_props_LM" and "newyork_props_lm" are different keys.
				m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();

				// Dictionary.Add throws ArgumentException on a repeated key. Any new name added to
				// this table must differ from every name already in it.
				m_cachedNewYorkQuality.Add("newyork_alpha", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_brooklyn", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_shops", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_timessquare", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_wallstreet", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_graffitisalpha", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_ground_tiles", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_metro",new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_props", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_ramps", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_road", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_sky", new MaterialQuality(eFolderQuality.Large));

				// pickups_coins appears in every level table. Each table is a separate dictionary,
				// so repeating the key across tables is allowed, and each copy is set to Large
				// here.
				m_cachedNewYorkQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));

				m_cachedNewYorkQuality.Add("newyork_billboards", new MaterialQuality(eFolderQuality.Large));

				// The _LM names are the only entries in any table here set to XLarge, one step
				// above the Large used for the level's other materials.
				m_cachedNewYorkQuality.Add("newyork_props_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings01_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings03_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_road_LM", new MaterialQuality(eFolderQuality.XLarge));
				
			}
			
			// The cached dictionary itself is returned, not a copy. If a caller adds or removes an
			// entry, every later read of NewYorkQuality on this object sees that change.
			return m_cachedNewYorkQuality;
		}
	}
	
	/// <summary>
	/// Same build-once pattern as NewYorkQuality, with 15 entries: 11 armybase materials and coins
	/// at Large, plus 3 _LM materials at XLarge.
	/// </summary>
	public override Dictionary<string, MaterialQuality> ArmyBaseQuality
	{
		get
		{
			if (m_cachedArmyBaseQuality == null)
			{
				m_cachedArmyBaseQuality = new Dictionary<string, MaterialQuality>();
				
				m_cachedArmyBaseQuality.Add("armybase_alpha", new MaterialQuality(eFolderQuality.Large));
				// The space between MaterialQuality and its argument list is only formatting; this
				// entry is built like every other one.
				m_cachedArmyBaseQuality.Add("armybase_billboards", new MaterialQuality (eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_buildingbrick", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_concrete01", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_concrete02", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_concrete03", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_flare", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_ground", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_plane", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_props", new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_sky", new MaterialQuality(eFolderQuality.Large));

				// Coins are added after the level's Large materials and before its XLarge ones.
				// Insertion order does not affect key lookup.
				m_cachedArmyBaseQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));

				m_cachedArmyBaseQuality.Add("armybase_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedArmyBaseQuality.Add("armybase_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedArmyBaseQuality.Add("armybase_props_LM", new MaterialQuality(eFolderQuality.XLarge));

			}
			
			return m_cachedArmyBaseQuality;
		}
	}
	
	/// <summary>
	/// Builds the log resort table once and caches it in m_cachedLogResortQuality. It holds 10
	/// logresort materials and coins at Large, plus 4 _LM materials at XLarge, 15 entries in all.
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

				// Not every Large material has an _LM partner. Here ground, buildings_01,
				// buildings_02 and ramps do, but alpha, billboards and sky do not.
				m_cachedLogResortQuality.Add("logresort_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_buildings_01_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_buildings_02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_ramps_LM", new MaterialQuality(eFolderQuality.XLarge));

			}
			
			return m_cachedLogResortQuality;
		}
	}
	
	
	/// <summary>
	/// Campus table, 13 entries: 8 campus materials and coins at Large, plus 4 _LM materials
	/// (alpha, ground, buildings, props) at XLarge.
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
	/// Ghost town table, 13 entries: 9 ghosttown materials and coins at Large, plus 3 _LM materials
	/// at XLarge.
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
				// These keys use upper-case suffixes such as _A and _B. Because lookups are
				// case-sensitive, a request must use exactly this casing to find them.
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
	/// Train station table, 14 entries: 9 trainstation materials and coins at Large, plus 4 _LM
	/// materials at XLarge. The ground has two separate _LM entries, ground01_LM and ground02_LM.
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
				// The _LM names do not always match a Large key. trainstation_ground01_LM and
				// ground02_LM sit beside a single trainstation_ground entry.
				m_cachedTrainStationQuality.Add("trainstation_ground01_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_props_LM", new MaterialQuality(eFolderQuality.XLarge));
				
			}
			
			return m_cachedTrainStationQuality;
		}
	}
	
	
	/// <summary>
	/// Mall table, 13 entries: 8 mall materials and coins at Large, plus 4 _LM materials at XLarge.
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
	/// Fun fair beach table, 15 entries: 10 funfairbeach materials and coins at Large, plus 4 _LM
	/// materials at XLarge.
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
			
				// The _LM entries cover props, both ground materials and shops, but not shops02,
				// which appears only at Large above.
				m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM", new MaterialQuality(eFolderQuality.XLarge));
				
			}
			
			// As with every level property here, later reads return this same instance without
			// rebuilding it.
			return m_cachedFunFairBeachQuality;
		}
	}
}
