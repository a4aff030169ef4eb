/*
 * Supplies one fixed set of quality settings by overriding the BaseDeviceQuality hooks with
 * constants: texture folder sizes for character and board parts, multiplayer timing, skinning
 * quality, effect toggles and frame rates. Each environment property lazily builds a dictionary
 * from material name to MaterialQuality on first read, stores it in an inherited m_cached field,
 * and returns that same instance on later reads. Across every environment dictionary in this
 * class, names ending in _LM map to XLarge and all other names map to Large, including the shared
 * pickups_coins entry. No method here depends on another, so the properties can be read in any
 * order.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds no fields or state of its own; the m_cached dictionaries it fills are inherited, so every
/// reader of the same instance shares them.
/// </summary>
public class AndroidMediumDeviceQualityMM : BaseDeviceQuality
{
	/// <summary>
	/// The character body, character lightmap and three board-part folders (skateboard, trucks,
	/// wheels) all resolve to Large, so changing one tier here does not move the others.
	/// </summary>
	protected override eFolderQuality _CharacterBody {
		get {
			return eFolderQuality.Large;
		}
	}
	
	protected override eFolderQuality _CharacterLightmap {
		get {
			return eFolderQuality.Large;
		}
	}
	
	protected override eFolderQuality _Skateboard {
		get {
			return eFolderQuality.Large;
		}
	}
	
	protected override eFolderQuality _TrucksBoard {
		get {
			return eFolderQuality.Large;
		}
	}
	
	protected override eFolderQuality _WheelsBoard {
		get {
			return eFolderQuality.Large;
		}
	}
	
	/// <summary>
	/// Returned unchanged as a float on every read; nothing in this class scales or clamps it, so
	/// any new value goes straight to whoever consumes the sync rate.
	/// </summary>
	protected override float _MultiplayerSyncRate {
		get {
			return 0.033f;
		}
	}
	
	/// <summary>
	/// With this false, the fast diff path for multiplayer is not selected on this profile, while
	/// sync timing still comes from _MultiplayerSyncRate above.
	/// </summary>
	protected override bool _MultiplayerDiffFast {
		get {
			return false;
		}
	}
	
	/// <summary>
	/// Unity's SkinQuality.Bone2 limits skinned meshes to two bone influences per vertex; remote
	/// players get the same value as the local player in _SkinQuality below.
	/// </summary>
	protected override SkinQuality _SkinQualityRemote {
		get {
			return SkinQuality.Bone2;
		}
	}
	
	protected override SkinQuality _SkinQuality {
		get {
			return SkinQuality.Bone2;
		}
	}
	
	#region ENVIRONMENT QUALITIES
	
	/// <summary>
	/// Keys must match the material names the caller looks up; a name absent here is simply not in
	/// the dictionary, so the lookup side decides what happens for it.
	/// </summary>
	public override Dictionary<string, MaterialQuality> NewYorkQuality {
		get {
			// The null check makes construction happen once per instance: the first read
			// allocates, and later reads skip straight to the return and hand back the identical
			// dictionary, so edits a caller makes to it persist for everyone.
			if( m_cachedNewYorkQuality == null ) 
			{
				// The collection initializer calls Add for each pair, so a repeated key throws
				// ArgumentException; because the throw happens before the assignment, the cache
				// stays null and every later read rebuilds and throws again.
				m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>() 
				{
					{"newyork_alpha", 				new MaterialQuality(eFolderQuality.Large)},
					{"newyork_buildings_brooklyn", 	new MaterialQuality(eFolderQuality.Large)},
					{"newyork_buildings_shops", 	new MaterialQuality(eFolderQuality.Large)},
					{"newyork_buildings_timessquare", new MaterialQuality(eFolderQuality.Large)},
					{"newyork_buildings_wallstreet",new MaterialQuality(eFolderQuality.Large)},
					{"newyork_graffitisalpha",		new MaterialQuality(eFolderQuality.Large)},
					{"newyork_ground_tiles",		new MaterialQuality(eFolderQuality.Large)},
					{"newyork_metro",				new MaterialQuality(eFolderQuality.Large)},
					{"newyork_props",				new MaterialQuality(eFolderQuality.Large)},
					{"newyork_ramps",				new MaterialQuality(eFolderQuality.Large)},
					{"newyork_road",				new MaterialQuality(eFolderQuality.Large)},
					{"newyork_sky",					new MaterialQuality(eFolderQuality.Large)},
					{"pickups_coins",				new MaterialQuality(eFolderQuality.Large)},
					{"newyork_billboards",			new MaterialQuality(eFolderQuality.Large)},
					{"newyork_props_LM",			new MaterialQuality(eFolderQuality.XLarge)},
					{"newyork_buildings01_LM",		new MaterialQuality(eFolderQuality.XLarge)},
					{"newyork_buildings02_LM",		new MaterialQuality(eFolderQuality.XLarge)},
					{"newyork_buildings03_LM",		new MaterialQuality(eFolderQuality.XLarge)},
					{"newyork_ground_LM",			new MaterialQuality(eFolderQuality.XLarge)},
					{"newyork_road_LM",				new MaterialQuality(eFolderQuality.XLarge)},
				};
			}
			
			// Hands out the cached reference itself rather than a copy.
			return m_cachedNewYorkQuality;
		}
	}
	
	/// <summary>
	/// Same lazy pattern as NewYorkQuality with its own inherited cache field: 12 Large entries and
	/// 3 XLarge _LM entries, for 15 in total.
	/// </summary>
	public override Dictionary<string, MaterialQuality> ArmyBaseQuality {
		get {
			if( m_cachedArmyBaseQuality == null ) 
			{
				m_cachedArmyBaseQuality = new Dictionary<string, MaterialQuality>() 
				{
					{"armybase_alpha",		new MaterialQuality(eFolderQuality.Large)},
					{"armybase_billboards",	new MaterialQuality(eFolderQuality.Large)},
					{"armybase_buildingbrick",	new MaterialQuality(eFolderQuality.Large)},
					{"armybase_concrete01",	new MaterialQuality(eFolderQuality.Large)},
					{"armybase_concrete02",	new MaterialQuality(eFolderQuality.Large)},
					{"armybase_concrete03",	new MaterialQuality(eFolderQuality.Large)},
					{"armybase_flare",	new MaterialQuality(eFolderQuality.Large)},
					{"armybase_ground",	new MaterialQuality(eFolderQuality.Large)},
					{"armybase_plane",	new MaterialQuality(eFolderQuality.Large)},
					{"armybase_props",	new MaterialQuality(eFolderQuality.Large)},
					{"armybase_sky",	new MaterialQuality(eFolderQuality.Large)},
					{"pickups_coins",	new MaterialQuality(eFolderQuality.Large)},
					{"armybase_alpha_LM",	new MaterialQuality(eFolderQuality.XLarge)},
					{"armybase_ground_LM",	new MaterialQuality(eFolderQuality.XLarge)},
					{"armybase_props_LM",	new MaterialQuality(eFolderQuality.XLarge)},
				};
			}
			
			return m_cachedArmyBaseQuality;
		}
	}
	
	/// <summary>
	/// Follows the same build-once rule; the blank line inside the initializer only separates the
	/// 11 Large entries from the 4 XLarge _LM entries and has no effect on the contents.
	/// </summary>
	public override Dictionary<string, MaterialQuality> LogResortQuality {
		get {
			if( m_cachedLogResortQuality == null ) 
			{
				m_cachedLogResortQuality = new Dictionary<string, MaterialQuality>() 
				{
					{"logresort_alpha",		new MaterialQuality(eFolderQuality.Large)},
					{"logresort_buildings_01",	new MaterialQuality(eFolderQuality.Large)},
					{"logresort_buildings_02",	new MaterialQuality(eFolderQuality.Large)},
					{"logresort_billboards",	new MaterialQuality(eFolderQuality.Large)},
					{"logresort_groundtile_01",	new MaterialQuality(eFolderQuality.Large)},
					{"logresort_groundtile_02",	new MaterialQuality(eFolderQuality.Large)},
					{"logresort_groundtile_03",	new MaterialQuality(eFolderQuality.Large)},
					{"logresort_groundtile_ends",	new MaterialQuality(eFolderQuality.Large)},
					{"logresort_ramps",	new MaterialQuality(eFolderQuality.Large)},
					{"logresort_sky",	new MaterialQuality(eFolderQuality.Large)},
					{"pickups_coins",	new MaterialQuality(eFolderQuality.Large)},
					
					{"logresort_ground_LM",	new MaterialQuality(eFolderQuality.XLarge)},
					{"logresort_buildings_01_LM",	new MaterialQuality(eFolderQuality.XLarge)},
					{"logresort_buildings_02_LM",	new MaterialQuality(eFolderQuality.XLarge)},
					{"logresort_ramps_LM",	new MaterialQuality(eFolderQuality.XLarge)},
				};
			}
			
			return m_cachedLogResortQuality;
		}
	}
	
	/// <summary>
	/// Built once on first read: 9 Large entries including pickups_coins, then 4 XLarge _LM
	/// entries.
	/// </summary>
	public override Dictionary<string, MaterialQuality> CampusQuality {
		get {
			if( m_cachedCampusQuality == null ) 
			{
				m_cachedCampusQuality = new Dictionary<string, MaterialQuality>() 
				{
					{"campus_alpha",		new MaterialQuality(eFolderQuality.Large)},
					{"campus_billboards",		new MaterialQuality(eFolderQuality.Large)},
					{"campus_buildings",		new MaterialQuality(eFolderQuality.Large)},
					{"campus_buildings02",		new MaterialQuality(eFolderQuality.Large)},
					{"campus_ground",		new MaterialQuality(eFolderQuality.Large)},
					{"campus_ground02",		new MaterialQuality(eFolderQuality.Large)},
					{"campus_props",		new MaterialQuality(eFolderQuality.Large)},
					{"campus_sky",		new MaterialQuality(eFolderQuality.Large)},
					{"pickups_coins",		new MaterialQuality(eFolderQuality.Large)},
					
					{"campus_alpha_LM",	new MaterialQuality(eFolderQuality.XLarge)},
					{"campus_ground_LM",	new MaterialQuality(eFolderQuality.XLarge)},
					{"campus_buildings_LM",	new MaterialQuality(eFolderQuality.XLarge)},
					{"campus_props_LM",	new MaterialQuality(eFolderQuality.XLarge)},
				};
			}
			
			return m_cachedCampusQuality;
		}
	}
	
	/// <summary>
	/// Built once on first read: 10 Large entries, then 3 XLarge _LM entries.
	/// </summary>
	public override Dictionary<string, MaterialQuality> GhostTownQuality {
		get {
			if( m_cachedGhostTownQuality == null ) 
			{
				m_cachedGhostTownQuality = new Dictionary<string, MaterialQuality>() 
				{
					{"ghosttown_alpha",		new MaterialQuality(eFolderQuality.Large)},
					{"ghosttown_billboards",		new MaterialQuality(eFolderQuality.Large)},
					{"ghosttown_building_A",		new MaterialQuality(eFolderQuality.Large)},
					{"ghosttown_building_B",		new MaterialQuality(eFolderQuality.Large)},
					{"ghosttown_ground",		new MaterialQuality(eFolderQuality.Large)},
					{"ghosttown_houses",		new MaterialQuality(eFolderQuality.Large)},
					{"ghosttown_props",		new MaterialQuality(eFolderQuality.Large)},
					{"ghosttown_sky",		new MaterialQuality(eFolderQuality.Large)},
					{"ghosttown_terrain",		new MaterialQuality(eFolderQuality.Large)},
					{"pickups_coins",		new MaterialQuality(eFolderQuality.Large)},
					
					{"ghosttown_alpha_LM",	new MaterialQuality(eFolderQuality.XLarge)},
					{"ghosttown_ground_LM",	new MaterialQuality(eFolderQuality.XLarge)},
					{"ghosttown_props_LM",	new MaterialQuality(eFolderQuality.XLarge)},
				};
			}
			
			return m_cachedGhostTownQuality;
		}
	}
	
	/// <summary>
	/// Built once on first read: 10 Large entries, then 4 XLarge _LM entries, two of which cover
	/// separate ground sets.
	/// </summary>
	public override Dictionary<string, MaterialQuality> TrainStationQuality {
		get {
			if( m_cachedTrainStationQuality == null ) 
			{
				m_cachedTrainStationQuality = new Dictionary<string, MaterialQuality>() 
				{
					{"trainstation_alpha",		new MaterialQuality(eFolderQuality.Large)},
					{"trainstation_billboards",		new MaterialQuality(eFolderQuality.Large)},
					{"trainstation_buildings",		new MaterialQuality(eFolderQuality.Large)},
					{"trainstation_ground",		new MaterialQuality(eFolderQuality.Large)},
					{"trainstation_lightbeam",		new MaterialQuality(eFolderQuality.Large)},
					{"trainstation_props",		new MaterialQuality(eFolderQuality.Large)},
					{"trainstation_sky",		new MaterialQuality(eFolderQuality.Large)},
					{"trainstation_trains",		new MaterialQuality(eFolderQuality.Large)},
					{"trainstation_walls",		new MaterialQuality(eFolderQuality.Large)},
					{"pickups_coins",		new MaterialQuality(eFolderQuality.Large)},
					
					{"trainstation_alpha_LM",	new MaterialQuality(eFolderQuality.XLarge)},
					{"trainstation_ground01_LM",	new MaterialQuality(eFolderQuality.XLarge)},
					{"trainstation_ground02_LM",	new MaterialQuality(eFolderQuality.XLarge)},
					{"trainstation_props_LM",	new MaterialQuality(eFolderQuality.XLarge)},
				};
			}
			
			return m_cachedTrainStationQuality;
		}
	}
	
	/// <summary>
	/// Built once on first read: 9 Large entries, then 4 XLarge _LM entries.
	/// </summary>
	public override Dictionary<string, MaterialQuality> MallQuality {
		get {
			if( m_cachedMallQuality == null ) 
			{
				m_cachedMallQuality = new Dictionary<string, MaterialQuality>() 
				{
					{"mall_alpha",		new MaterialQuality(eFolderQuality.Large)},
					{"mall_billboards",		new MaterialQuality(eFolderQuality.Large)},
					{"mall_construction",		new MaterialQuality(eFolderQuality.Large)},
					{"mall_ground",		new MaterialQuality(eFolderQuality.Large)},
					{"mall_props",		new MaterialQuality(eFolderQuality.Large)},
					{"mall_sky",		new MaterialQuality(eFolderQuality.Large)},
					{"mall_storefront",		new MaterialQuality(eFolderQuality.Large)},
					{"mall_structures",		new MaterialQuality(eFolderQuality.Large)},
					{"pickups_coins",		new MaterialQuality(eFolderQuality.Large)},
					
					{"mall_alpha_LM",	new MaterialQuality(eFolderQuality.XLarge)},
					{"mall_ground_LM",	new MaterialQuality(eFolderQuality.XLarge)},
					{"mall_props_LM",	new MaterialQuality(eFolderQuality.XLarge)},
					{"mall_structures_LM",	new MaterialQuality(eFolderQuality.XLarge)},
				};
			}
			
			return m_cachedMallQuality;
		}
	}
	
	/// <summary>
	/// Built once on first read: 11 Large entries, then 4 XLarge _LM entries; as in every
	/// dictionary here, adding a key that already exists makes the getter throw.
	/// </summary>
	public override Dictionary<string, MaterialQuality> FunFairBeachQuality {
		get {
			if( m_cachedFunFairBeachQuality == null ) 
			{
				m_cachedFunFairBeachQuality = new Dictionary<string, MaterialQuality>() 
				{
					{"funfairbeach_alpha",		new MaterialQuality(eFolderQuality.Large)},
					{"funfairbeach_billboards",		new MaterialQuality(eFolderQuality.Large)},
					{"funfairbeach_buildings",		new MaterialQuality(eFolderQuality.Large)},
					{"funfairbeach_graffitisalpha",		new MaterialQuality(eFolderQuality.Large)},
					{"funfairbeach_ground",		new MaterialQuality(eFolderQuality.Large)},
					{"funfairbeach_ground02",		new MaterialQuality(eFolderQuality.Large)},
					{"funfairbeach_props",		new MaterialQuality(eFolderQuality.Large)},
					{"funfairbeach_shops",		new MaterialQuality(eFolderQuality.Large)},
					{"funfairbeach_shops02",		new MaterialQuality(eFolderQuality.Large)},
					{"funfairbeach_sky",		new MaterialQuality(eFolderQuality.Large)},
					{"pickups_coins",		new MaterialQuality(eFolderQuality.Large)},
					
					{"funfairbeach_props_LM",	new MaterialQuality(eFolderQuality.XLarge)},
					{"funfairbeach_ground_LM",	new MaterialQuality(eFolderQuality.XLarge)},
					{"funfairbeach_ground02_LM",	new MaterialQuality(eFolderQuality.XLarge)},
					{"funfairbeach_shops_LM",	new MaterialQuality(eFolderQuality.XLarge)},
				};
			}
			
			return m_cachedFunFairBeachQuality;
		}
	}
	#endregion
	
	/// <summary>
	/// This profile turns on the low-res level and extra-group flags, which are read separately
	/// from the per-material folder sizes above.
	/// </summary>
	protected override bool _HasLowresLevels {
		  get {
			return true;
		  }
	}
	
	protected override bool _HasExtraGroup {
		get {
			return true;
		}
	}
	
	/// <summary>
	/// Ground specular and the fast player diffuse path are both off, so ground and player shading
	/// take the non-fast, non-specular settings on this profile.
	/// </summary>
	protected override bool _GroundHasSpecular {
		get {
			return false;
		}
	}
	
	protected override bool _PlayerDiffuseFast {
		get {
			return false;
		}
	}
	
	/// <summary>
	/// Both spark and blood effects are enabled; each flag is a separate override, so turning one
	/// off leaves the other unchanged.
	/// </summary>
	protected override bool _SparkEffect {
		get {
			return true;
		}
	}
	
	protected override bool _BloodEffect {
		get {
			return true;
		}
	}
	
	/// <summary>
	/// Advanced shadows are on here regardless of the other toggles; no property in this class
	/// depends on another.
	/// </summary>
	protected override bool _AdvanceShadow {
		get {
			return true;
		}
	}
	
	/// <summary>
	/// Both the capability flag and the default-on flag for this feature are false, so the frame
	/// rate in _KamcordFPS below is still supplied even though the feature is reported as absent.
	/// </summary>
	protected override bool _HasKamcord {
		get {
			return false;
		}
	}
	
	protected override bool _HasDefaultKamcordOn {
		get {
			return false;
		}
	}
	
	/// <summary>
	/// The u suffix makes the literal a uint to match the property type; 30 is the only value
	/// returned.
	/// </summary>
	protected override uint _KamcordFPS {
		get {
			return 30u;
		}
	}
	
	/// <summary>
	/// Returned as an int, separately from the uint value above, so this profile reports a game
	/// frame rate of 60 and a _KamcordFPS of 30.
	/// </summary>
	protected override int _GameFPS {
		get {
			return 60;
		}
	}
}
