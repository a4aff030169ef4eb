/*
 * Supplies a fixed set of device quality answers. It overrides the protected settings of
 * BaseDeviceQuality with constants, and the per-level material maps with dictionaries built the
 * first time they are read. Every setting getter returns a literal, so each read gives the same
 * value, and nothing depends on the running device or on the order of calls. Each level map is
 * built on the first read of its property, stored in its cache field, and returned as that same
 * instance on every later read until the field is set back to null. In all eight maps, names
 * ending in _LM map to XLarge, and every other name, pickups_coins included, maps to Large.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Only overrides are declared here, so any BaseDeviceQuality member not overridden keeps the base
/// class behaviour.
/// </summary>
public class MetroDeviceQualityMM : BaseDeviceQuality
{
	//================================================================
	// Folder Quality
	//================================================================
	override protected eFolderQuality _CharacterBody			{ get { return eFolderQuality.Large; } }
	/// <summary>
	/// Like the character body above, the lightmap and the three board parts below all return
	/// Large. No character or board folder in this class is set to any other quality.
	/// </summary>
	override protected eFolderQuality _CharacterLightmap		{ get { return eFolderQuality.Large; } }
	override protected eFolderQuality _Skateboard				{ get { return eFolderQuality.Large; } }
	override protected eFolderQuality _TrucksBoard				{ get { return eFolderQuality.Large; } }
	override protected eFolderQuality _WheelsBoard				{ get { return eFolderQuality.Large; } }
	
	//================================================================
	// Multiplayer
	//================================================================
	override protected float			_MultiplayerSyncRate		{ get { return 0.033f;} }
	/// <summary>
	/// The sync rate just above is a bare literal handed to the base class as is. This flag returns
	/// false, so any code branching on it takes its non-fast path for this class.
	/// </summary>
	override protected bool				_MultiplayerDiffFast		{ get { return false; } }

	//================================================================
	// Ground Texture
	//================================================================
	override protected SkinQuality		_SkinQualityRemote			{ get { return SkinQuality.Bone4; } }
	/// <summary>
	/// Unity's SkinQuality.Bone4 lets up to four bones influence each skinned vertex. This matches
	/// the remote setting just above, so local and remote characters are skinned with the same bone
	/// count.
	/// </summary>
	override protected SkinQuality		_SkinQuality				{ get { return SkinQuality.Bone4; } }
	/// <summary>
	/// Returns false, so code asking whether low-resolution level variants exist gets no for this
	/// class.
	/// </summary>
	override protected bool				_HasLowresLevels			{ get { return false; } }
	/// <summary>
	/// The extra group flag and the ground specular flag below are both on. Each is a separate
	/// constant with no link to the other.
	/// </summary>
	override protected bool				_HasExtraGroup				{ get { return true; } }
	override protected bool				_GroundHasSpecular			{ get { return true; } }
	
	//================================================================
	// Diffuse
	//================================================================
	override protected bool				_PlayerDiffuseFast			{ get { return false; } }
	
	//================================================================
	// Effects
	//================================================================
	override protected bool				_SparkEffect				{ get { return true; } }
	/// <summary>
	/// Sparks and blood are both enabled. Like every flag here, each is a literal and does not
	/// depend on any other setting.
	/// </summary>
	override protected bool				_BloodEffect				{ get { return true; } }

	//================================================================
	// Shadow
	//================================================================
	override protected bool				_AdvanceShadow				{ get { return true; } }
	
	//================================================================
	// Video Capture
	//================================================================
	override protected bool				_HasKamcord					{ get { return false; } }
	/// <summary>
	/// Kamcord itself is reported absent, but the default-on flag and the capture rate are answered
	/// on their own. A reader of _KamcordFPS therefore gets 30 whatever _HasKamcord returns.
	/// </summary>
	override protected bool				_HasDefaultKamcordOn		{ get { return false; } }
	/// <summary>
	/// Capture rate is 30 while _GameFPS below is 60. The two are separate values, and neither is
	/// derived from the other.
	/// </summary>
	override protected uint				_KamcordFPS					{ get { return 30; } }
	
	//================================================================
	// Game
	//================================================================
	override protected int				_GameFPS					{ get { return 60; } }
	

	//================================================================
	// Level Materials
	//================================================================
	public override Dictionary<string, MaterialQuality> NewYorkQuality
	{
		// On the first read, the getter allocates and fills the dictionary. Every later read skips
		// the block and goes straight to the return.
		get {
			// Null marks the map as not yet built. Setting the cache field back to null makes the
			// next read rebuild the map from these literals.
			if(m_cachedNewYorkQuality == null)		
			{
				// The new dictionary is assigned to the cache field before any entry is added. If
				// an Add throws partway through, the field already holds a partly filled map, and
				// later reads return it without retrying.
				m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();
				
				// Dictionary.Add throws ArgumentException when the key is already present, so each
				// name may appear only once per map. The default string comparer is
				// case-sensitive, so a name differing only in letter case would count as a
				// separate key.
				m_cachedNewYorkQuality.Add("newyork_alpha", 					new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_brooklyn", 		new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_shops", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_timessquare",		new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_wallstreet", 		new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_graffitisalpha", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_ground_tiles", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_metro", 					new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_props", 					new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_ramps", 					new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_road", 						new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_sky", 						new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("pickups_coins", 					new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_billboards", 				new MaterialQuality(eFolderQuality.Large));
				// The six lightmap names get XLarge, while the fourteen names above get Large, for
				// 20 entries in total.
				m_cachedNewYorkQuality.Add("newyork_props_LM",					new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings01_LM",			new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings02_LM",			new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings03_LM",			new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_ground_LM",					new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_road_LM",					new MaterialQuality(eFolderQuality.XLarge));
			}
			// The cached instance itself is returned, not a copy. A caller that adds or removes
			// entries therefore changes what every later read of NewYorkQuality sees.
			return m_cachedNewYorkQuality;	 
		}
	}
	

	/// <summary>
	/// Follows the same lazy pattern as NewYorkQuality but has its own cache field, so building one
	/// level's map never builds or touches another's.
	/// </summary>
	public override Dictionary<string, MaterialQuality> ArmyBaseQuality
	{
		get {
			// The null test runs on every read; only the first read of a fresh object, or a read
			// after the field is reset, pays for the fifteen Add calls.
			if(m_cachedArmyBaseQuality == null)		
			{
				m_cachedArmyBaseQuality = new Dictionary<string, MaterialQuality>();
				
				m_cachedArmyBaseQuality.Add("armybase_alpha", 					new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_billboards", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_buildingbrick", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_concrete01", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_concrete02",		 		new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_concrete03", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_flare", 					new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_ground", 					new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_plane", 					new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_props", 					new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_sky", 					new MaterialQuality(eFolderQuality.Large));
				// pickups_coins is repeated in each level map rather than shared. Changing its
				// quality means editing all eight maps, or levels will disagree.
				m_cachedArmyBaseQuality.Add("pickups_coins", 					new MaterialQuality(eFolderQuality.Large));
				// Three XLarge lightmap entries follow twelve Large ones, for 15 names in all.
				m_cachedArmyBaseQuality.Add("armybase_alpha_LM",				new MaterialQuality(eFolderQuality.XLarge));
				m_cachedArmyBaseQuality.Add("armybase_ground_LM",				new MaterialQuality(eFolderQuality.XLarge));
				m_cachedArmyBaseQuality.Add("armybase_props_LM",				new MaterialQuality(eFolderQuality.XLarge));
			}
			// Same shared-instance return as NewYorkQuality. Edits made through the returned
			// dictionary persist for the life of this object.
			return m_cachedArmyBaseQuality;	 
		}
	}
	

	public override Dictionary<string, MaterialQuality> LogResortQuality
	{
		get {
			// Lazy build, as in the other levels. The map is filled only when LogResortQuality is
			// first read, not when the object is constructed.
			if(m_cachedLogResortQuality == null)		
			{
				m_cachedLogResortQuality = new Dictionary<string, MaterialQuality>();
				
				m_cachedLogResortQuality.Add("logresort_alpha", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_buildings_01", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_buildings_02", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_billboards", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_groundtile_01", 		new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_groundtile_02",		 	new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_groundtile_03",		 	new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_groundtile_ends",		new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_ramps", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_sky", 					new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("pickups_coins", 					new MaterialQuality(eFolderQuality.Large));
				// Four XLarge lightmap names against eleven Large ones, for 15 entries.
				m_cachedLogResortQuality.Add("logresort_ground_LM",				new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_buildings_01_LM",		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_buildings_02_LM",		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_ramps_LM",				new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedLogResortQuality;	 
		}
	}
	

	public override Dictionary<string, MaterialQuality> CampusQuality
	{
		get {
			// On a fresh object, the first read of CampusQuality builds thirteen entries. A lookup
			// such as campus_sky then yields a MaterialQuality constructed with Large.
			if(m_cachedCampusQuality == null)		
			{
				m_cachedCampusQuality = new Dictionary<string, MaterialQuality>();

				m_cachedCampusQuality.Add("campus_alpha",						new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_billboards", 					new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_buildings", 					new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_buildings02", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_ground", 						new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_ground02", 					new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_props", 						new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_sky", 						new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("pickups_coins", 						new MaterialQuality(eFolderQuality.Large));
				// Nine Large names are followed by four XLarge lightmaps, for 13 entries in total.
				m_cachedCampusQuality.Add("campus_alpha_LM",					new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_ground_LM",					new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_buildings_LM",				new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_props_LM",					new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedCampusQuality;	 
		}
	}
	

	public override Dictionary<string, MaterialQuality> GhostTownQuality
	{
		get {
			// Only the null check guards the build. Once this map is filled, GhostTownQuality
			// stays fixed unless a caller edits the returned dictionary or the field is cleared.
			if(m_cachedGhostTownQuality == null)		
			{
				m_cachedGhostTownQuality = new Dictionary<string, MaterialQuality>();

				m_cachedGhostTownQuality.Add("ghosttown_alpha",					new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_billboards", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_building_A", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_building_B", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_ground", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_houses", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_props", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_sky", 					new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_terrain", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("pickups_coins", 					new MaterialQuality(eFolderQuality.Large));
				// Ten Large names plus three XLarge lightmaps make 13 entries.
				m_cachedGhostTownQuality.Add("ghosttown_alpha_LM",				new MaterialQuality(eFolderQuality.XLarge));
				m_cachedGhostTownQuality.Add("ghosttown_ground_LM",				new MaterialQuality(eFolderQuality.XLarge));
				m_cachedGhostTownQuality.Add("ghosttown_props_LM",				new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedGhostTownQuality;	 
		}
	}
	

	public override Dictionary<string, MaterialQuality> TrainStationQuality
	{
		get {
			// TrainStationQuality follows the same first-read build as the other level properties,
			// into its own cache field.
			if(m_cachedTrainStationQuality == null)		
			{
				m_cachedTrainStationQuality = new Dictionary<string, MaterialQuality>();

				m_cachedTrainStationQuality.Add("trainstation_alpha",			new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_billboards", 		new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_buildings", 		new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_ground",			new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_lightbeam", 		new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_props", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_sky", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_trains", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_walls", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("pickups_coins", 				new MaterialQuality(eFolderQuality.Large));
				// Four XLarge lightmaps follow ten Large names, including two separate ground
				// lightmaps, for 14 entries.
				m_cachedTrainStationQuality.Add("trainstation_alpha_LM",		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_ground01_LM",		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_ground02_LM",		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_props_LM",		new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedTrainStationQuality;	 
		}
	}
	

	public override Dictionary<string, MaterialQuality> MallQuality
	{
		get {
			// Tracing a lookup: on a fresh object, MallQuality["mall_ground_LM"] first builds the
			// 13-entry map, then returns the value constructed with XLarge. A second lookup reuses
			// the same dictionary without calling Add again.
			if(m_cachedMallQuality == null)		
			{
				m_cachedMallQuality = new Dictionary<string, MaterialQuality>();

				m_cachedMallQuality.Add("mall_alpha",							new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_billboards", 						new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_construction", 					new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_ground", 							new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_props", 							new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_sky", 							new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_storefront", 						new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_structures", 						new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("pickups_coins", 						new MaterialQuality(eFolderQuality.Large));
				// Nine Large names and four XLarge lightmaps, for 13 entries.
				m_cachedMallQuality.Add("mall_alpha_LM",						new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_ground_LM",						new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_props_LM",						new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_structures_LM",					new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedMallQuality;	 
		}
	}
	

	public override Dictionary<string, MaterialQuality> FunFairBeachQuality
	{
		get {
			// Built on first read like the other seven level maps. This is the largest of them
			// after New York.
			if(m_cachedFunFairBeachQuality == null)		
			{
				m_cachedFunFairBeachQuality = new Dictionary<string, MaterialQuality>();

				m_cachedFunFairBeachQuality.Add("funfairbeach_alpha",					new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_billboards", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_buildings", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_graffitisalpha",			new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground", 					new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_props", 					new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops", 					new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops02", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_sky", 					new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("pickups_coins", 						new MaterialQuality(eFolderQuality.Large));
				// Four XLarge lightmaps follow eleven Large names, for 15 entries. Both ground and
				// ground02 have their own _LM entry.
				m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM",				new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM",				new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM",				new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM",				new MaterialQuality(eFolderQuality.XLarge));
			}
			// Returns the cached dictionary itself, so edits made by callers persist, as with
			// every other level map here.
			return m_cachedFunFairBeachQuality;	 
		}
	}
}
