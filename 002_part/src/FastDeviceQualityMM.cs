/*
 * Supplies one fixed set of quality settings for a device profile by overriding the
 * BaseDeviceQuality members with constant answers, so callers read these values through the base
 * type. The scalar properties return literals: Large asset folders for character and board parts,
 * multiplayer and skinning settings, effect and shadow flags, and frame rates. Each per-level
 * property builds a map from material or atlas name to MaterialQuality on first read, stores it in
 * its cache field and returns that same instance on every later read. In every map, keys ending in
 * _LM get XLarge and all other keys get Large.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Has no state of its own beyond the lazily filled map caches, which it uses but does not declare,
/// so they come from BaseDeviceQuality; every other member returns a constant.
/// </summary>
public class FastDeviceQualityMM : BaseDeviceQuality
{
	#region For memory optimization
	/// <summary>
	/// All five asset-folder overrides in this region return Large. A caller that needs a different
	/// folder for one part must change only that property, because the five answers are
	/// independent.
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
	/// <summary>
	/// Unlike the lightmap maps below, none of the board parts are raised to XLarge.
	/// </summary>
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
	#endregion
	
	#region For MP optimization
	/// <summary>
	/// The literal 33e-3f is 0.033.
	/// </summary>
	protected override float _MultiplayerSyncRate
	{
		get
		{
			return 33e-3f;
		}
	}

	/// <summary>
	/// Returns false, so anything that branches on this flag in the base class takes its non-fast
	/// path for this profile.
	/// </summary>
	protected override bool _MultiplayerDiffFast
	{
		get
		{
			return false;
		}
	}
	#endregion
	
	//skin quality
	protected override SkinQuality _SkinQualityRemote
	{
		// Unity's SkinQuality sets the most bones that may move a single vertex. Remote players
		// get Bone2, so their vertices are blended from at most two bones, half the four used for
		// the local player.
		get
		{
			return SkinQuality.Bone2;
		}
	}
	
	/// <summary>
	/// The local player gets Bone4, the highest fixed setting, which is finer than the remote
	/// setting above.
	/// </summary>
	protected override SkinQuality _SkinQuality
	{
		get
		{
			return SkinQuality.Bone4;
		}
	}
	
	/// <summary>
	/// False here, so the profile does not report low-resolution levels, while the extra group
	/// below is reported as present.
	/// </summary>
	protected override bool _HasLowresLevels
	{
		get
		{
			return false;
		}
	}
	
	protected override bool _HasExtraGroup
	{
		get
		{
			return true;
		}
	}
	
	/// <summary>
	/// Together with the two effect flags and _AdvanceShadow, this turns on every visual extra that
	/// this class exposes as a flag, while the fast-diffuse path stays off.
	/// </summary>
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
	/// Both this flag and the default-on flag below return false, so the frame rate in _KamcordFPS
	/// is still reported even though the feature is off.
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
	
	
	protected override uint _KamcordFPS
	{
		get
		{
			return 30;
		}
	}
	
	/// <summary>
	/// The game target of 60 is twice the 30 returned by _KamcordFPS.
	/// </summary>
	protected override int _GameFPS
	{
		get
		{
			return 60;
		}
	}

	#region NEW YORK
	/// <summary>
	/// The first read builds the New York map: 14 Large keys and 6 lightmap keys at XLarge, 20 in
	/// all. Later reads skip the block and return the cached dictionary.
	/// </summary>
	public override Dictionary<string,MaterialQuality> NewYorkQuality 
	{
		get{
			// The cache stays null until the first read, so the block runs once. If an Add below
			// threw, the field would already hold a partly filled map, and later reads would
			// return it without retrying.
			if (m_cachedNewYorkQuality == null)
			{
					//quality decoration custom map here
				m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();

				// Dictionary.Add throws ArgumentException on a repeated key, so every key must
				// appear only once in a map, or the first read of that level fails.
				m_cachedNewYorkQuality.Add("newyork_alpha",new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_brooklyn",new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_shops",new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_timessquare",new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_wallstreet",new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_graffitisalpha",new MaterialQuality(eFolderQuality.Large));
				
				m_cachedNewYorkQuality.Add("newyork_ground_tiles",new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_metro",new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_props",new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_ramps",new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_road",new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_sky",new MaterialQuality(eFolderQuality.Large));
				
				// The coin-pickup key is the same string in every level map, so shared pickup
				// materials resolve to Large whatever level is loaded.
				m_cachedNewYorkQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Large));

				//small atlas go for large as well for MEMORY

				
				m_cachedNewYorkQuality.Add("newyork_billboards",new MaterialQuality(eFolderQuality.Large));
				
				
				// Each key ending in _LM gets XLarge, one step above the Large used for the plain
				// atlases. Keeping the lightmaps larger while the diffuse atlases stay at Large is
				// the rule every map in this class follows.
				m_cachedNewYorkQuality.Add("newyork_props_LM",new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings01_LM",new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings02_LM",new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings03_LM",new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_ground_LM",new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_road_LM",new MaterialQuality(eFolderQuality.XLarge));
			}
			
			// Callers receive the cached instance itself, so an entry they add or change stays in
			// place for every later reader of this property.
			return m_cachedNewYorkQuality;
		}
	}
	#endregion



	#region ARMY BASE
	/// <summary>
	/// Builds the Army Base map the same way: 12 Large keys, including the shared coin pickup, plus
	/// 3 XLarge lightmap keys.
	/// </summary>
	public override Dictionary<string,MaterialQuality> ArmyBaseQuality 
	{
		get{
			// The same null check makes this a build-once cache.
			if (m_cachedArmyBaseQuality == null)
			{
				//quality decoration custom map here
				m_cachedArmyBaseQuality = new Dictionary<string, MaterialQuality>();

				m_cachedArmyBaseQuality.Add("armybase_alpha",new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_billboards",new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_buildingbrick",new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_concrete01",new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_concrete02",new MaterialQuality(eFolderQuality.Large));
				
				m_cachedArmyBaseQuality.Add("armybase_concrete03",new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_flare",new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_ground",new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_plane",new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_props",new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_sky",new MaterialQuality(eFolderQuality.Large));
				
				m_cachedArmyBaseQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Large));
				
				
				//XLarge
				m_cachedArmyBaseQuality.Add("armybase_alpha_LM",new MaterialQuality(eFolderQuality.XLarge));
				// Only the alpha, ground and props lightmaps are listed for this level, so no
				// buildings lightmap is looked up here.
				m_cachedArmyBaseQuality.Add("armybase_ground_LM",new MaterialQuality(eFolderQuality.XLarge));
				m_cachedArmyBaseQuality.Add("armybase_props_LM",new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedArmyBaseQuality;
		}
	}
	#endregion


	
	#region LOG RESORT
	/// <summary>
	/// Builds the Log Resort map: 11 Large keys, then 4 XLarge lightmap keys, among them one for
	/// each of the two building atlases.
	/// </summary>
	public override Dictionary<string,MaterialQuality> LogResortQuality 
	{
		get{
			if (m_cachedLogResortQuality == null)
			{
				//quality decoration custom map here
				m_cachedLogResortQuality = new Dictionary<string, MaterialQuality>();

				m_cachedLogResortQuality.Add("logresort_alpha",new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_buildings_01",new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_buildings_02",new MaterialQuality(eFolderQuality.Large));
				
				m_cachedLogResortQuality.Add("logresort_billboards",new MaterialQuality(eFolderQuality.Large));
				// The three numbered ground tiles and the tile ends below are separate keys, so
				// each resolves on its own.
				m_cachedLogResortQuality.Add("logresort_groundtile_01",new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_groundtile_02",new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_groundtile_03",new MaterialQuality(eFolderQuality.Large));
				
				m_cachedLogResortQuality.Add("logresort_groundtile_ends",new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_ramps",new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_sky",new MaterialQuality(eFolderQuality.Large));
				
				m_cachedLogResortQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Large));
				
				
				//XLarge
				m_cachedLogResortQuality.Add("logresort_ground_LM",new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_buildings_01_LM",new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_buildings_02_LM",new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_ramps_LM",new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedLogResortQuality;
		}
	}
	#endregion
	
	
	#region CAMPUS
	/// <summary>
	/// Builds the Campus map: 9 Large keys, including the coin pickup, and 4 XLarge lightmap keys.
	/// </summary>
	public override Dictionary<string,MaterialQuality> CampusQuality 
	{
		get{
			if (m_cachedCampusQuality == null)
			{
				//quality decoration custom map here
				m_cachedCampusQuality = new Dictionary<string, MaterialQuality>();

				m_cachedCampusQuality.Add("campus_alpha",new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_billboards",new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_buildings",new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_buildings02",new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_ground",new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_ground02",new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_props",new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_sky",new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Large));
	
				//XLarge
				m_cachedCampusQuality.Add("campus_alpha_LM",new MaterialQuality(eFolderQuality.XLarge));
				// Only one buildings lightmap key exists, though two buildings atlases are listed
				// above.
				m_cachedCampusQuality.Add("campus_ground_LM",new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_buildings_LM",new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_props_LM",new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedCampusQuality;
		}
	}
	#endregion
	
	
	#region GHOST TOWN
	/// <summary>
	/// Builds the Ghost Town map: 10 Large keys and 3 XLarge lightmap keys, the smallest lightmap
	/// set in this class along with Army Base.
	/// </summary>
	public override Dictionary<string,MaterialQuality> GhostTownQuality 
	{
		get{
			if (m_cachedGhostTownQuality == null)
			{
				//quality decoration custom map here
				m_cachedGhostTownQuality = new Dictionary<string, MaterialQuality>();

				m_cachedGhostTownQuality.Add("ghosttown_alpha",new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_billboards",new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_building_A",new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_building_B",new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_ground",new MaterialQuality(eFolderQuality.Large));
				
				m_cachedGhostTownQuality.Add("ghosttown_houses",new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_props",new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_sky",new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_terrain",new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Large));

							
				//XLarge
				m_cachedGhostTownQuality.Add("ghosttown_alpha_LM",new MaterialQuality(eFolderQuality.XLarge));
				m_cachedGhostTownQuality.Add("ghosttown_ground_LM",new MaterialQuality(eFolderQuality.XLarge));
				m_cachedGhostTownQuality.Add("ghosttown_props_LM",new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedGhostTownQuality;
		}
	}
	#endregion
	
	
	#region TRAIN STATION
	/// <summary>
	/// Builds the Train Station map: 10 Large keys and 4 XLarge lightmap keys.
	/// </summary>
	public override Dictionary<string,MaterialQuality> TrainStationQuality 
	{
		get{
			if (m_cachedTrainStationQuality == null)
			{
				//quality decoration custom map here
				m_cachedTrainStationQuality = new Dictionary<string, MaterialQuality>();

				m_cachedTrainStationQuality.Add("trainstation_alpha",new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_billboards",new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_buildings",new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_ground",new MaterialQuality(eFolderQuality.Large));
				
				m_cachedTrainStationQuality.Add("trainstation_lightbeam",new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_props",new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_sky",new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_trains",new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_walls",new MaterialQuality(eFolderQuality.Large));
				
				m_cachedTrainStationQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Large));
				
				//XLarge
				m_cachedTrainStationQuality.Add("trainstation_alpha_LM",new MaterialQuality(eFolderQuality.XLarge));
				// The ground lightmap is split into two numbered keys, each given XLarge on its
				// own.
				m_cachedTrainStationQuality.Add("trainstation_ground01_LM",new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_ground02_LM",new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_props_LM",new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedTrainStationQuality;
		}
	}
	#endregion
	
	
	#region MALL
	/// <summary>
	/// Builds the Mall map: 9 Large keys and 4 XLarge lightmap keys, one of them for the structures
	/// atlas.
	/// </summary>
	public override Dictionary<string,MaterialQuality> MallQuality 
	{
		get{
			if (m_cachedMallQuality == null)
			{
				//quality decoration custom map here
				m_cachedMallQuality = new Dictionary<string, MaterialQuality>();

				m_cachedMallQuality.Add("mall_alpha",new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_billboards",new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_construction",new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_ground",new MaterialQuality(eFolderQuality.Large));
				
				m_cachedMallQuality.Add("mall_props",new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_sky",new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_storefront",new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_structures",new MaterialQuality(eFolderQuality.Large));	
				m_cachedMallQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Large));	
				
				//XLarge
				m_cachedMallQuality.Add("mall_alpha_LM",new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_ground_LM",new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_props_LM",new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_structures_LM",new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedMallQuality;
		}
	}
	#endregion

	#region FUNFAIR BEACH
	/// <summary>
	/// Builds the Fun Fair Beach map: 11 Large keys, the most plain atlases after New York, and 4
	/// XLarge lightmap keys.
	/// </summary>
	public override Dictionary<string,MaterialQuality> FunFairBeachQuality 
	{
		get{
			if (m_cachedFunFairBeachQuality == null)
			{
				//quality decoration custom map here
				m_cachedFunFairBeachQuality = new Dictionary<string, MaterialQuality>();

				m_cachedFunFairBeachQuality.Add("funfairbeach_alpha",new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_billboards",new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_buildings",new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_graffitisalpha",new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground",new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02",new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_props",new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops",new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops02",new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_sky",new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Large));
				
				//XLarge
				m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM",new MaterialQuality(eFolderQuality.XLarge));
				// Both numbered grounds and the first shops atlas each have a lightmap key, while
				// shops02 has none.
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM",new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM",new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM",new MaterialQuality(eFolderQuality.XLarge));
			}
			
			// As with the other levels, this returns the single cached dictionary built above, not
			// a fresh copy.
			return m_cachedFunFairBeachQuality;
		}
	}
	#endregion
}
