/*
 * Supplies the top fixed quality profile for the BaseDeviceQuality hierarchy. Each protected
 * override returns a constant: Large folders for character and board assets, Bone4 skinning,
 * effects and advanced shadow on, and 60 for the game frame rate. Eight public properties each
 * return a per-level table that maps string keys to MaterialQuality. Each table is built on its
 * first read into a cache field from the base class, and later reads return that same instance. In
 * every table, keys ending in "_LM" get XLarge and all other keys get Large.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This class is not partial and declares no fields, so every m_cached field it fills must come
/// from BaseDeviceQuality. Those caches are therefore per instance, not shared across objects.
/// </summary>
public class UltraDeviceQualityMM : BaseDeviceQuality
{
	/// <summary>
	/// Adds no setup of its own. Each table getter below decides whether to build from whether its
	/// cache field is null when first read.
	/// </summary>
	public UltraDeviceQualityMM() : base()
	{
	}

	/// <summary>
	/// All five character and board groups use Large. Unlike the level tables below, none of these
	/// uses XLarge.
	/// </summary>
	protected override eFolderQuality _CharacterBody { get { return eFolderQuality.Large; } }
	protected override eFolderQuality _CharacterLightmap { get { return eFolderQuality.Large; } }
	protected override eFolderQuality _Skateboard { get { return eFolderQuality.Large; } }
	protected override eFolderQuality _TrucksBoard { get { return eFolderQuality.Large; } }
	protected override eFolderQuality _WheelsBoard { get { return eFolderQuality.Large; } }
	
	/// <summary>
	/// Both multiplayer values are plain constants. Changing them affects only what callers read
	/// through these overrides, not any cached table.
	/// </summary>
	protected override float _MultiplayerSyncRate { get { return 0.033f; } }
	protected override bool _MultiplayerDiffFast { get { return false; } }
	
	/// <summary>
	/// Unity's SkinQuality.Bone4 lets up to four bones weight each skinned vertex. Remote players
	/// and the local player get the same setting in this profile.
	/// </summary>
	protected override SkinQuality _SkinQualityRemote { get { return SkinQuality.Bone4; } }
	protected override SkinQuality _SkinQuality { get { return SkinQuality.Bone4; } }
	/// <summary>
	/// Low-res levels are off and the extra group is on. Every toggle down to _AdvanceShadow is
	/// true except _PlayerDiffuseFast, which is false.
	/// </summary>
	protected override bool _HasLowresLevels { get { return false; } }
	protected override bool _HasExtraGroup { get { return true; } }
	protected override bool _GroundHasSpecular { get { return true; } }
	protected override bool _PlayerDiffuseFast { get { return false; } }
	protected override bool _SparkEffect { get { return true; } }
	protected override bool _BloodEffect { get { return true; } }
	protected override bool _AdvanceShadow { get { return true; } }
	
	/// <summary>
	/// Both flags are false. The frame-rate value below is still returned as a constant whatever
	/// these flags say.
	/// </summary>
	protected override bool _HasKamcord { get { return false; } }
	protected override bool _HasDefaultKamcordOn { get { return false; } }
	protected override UInt32 _KamcordFPS { get { return 30; } }
	
	/// <summary>
	/// Game frame rate of 60, twice the 30 returned by the frame-rate property just above.
	/// </summary>
	protected override int _GameFPS { get { return 60; } }
	
	/// <summary>
	/// New York table with 20 entries: 14 at Large and 6 lightmap-suffixed keys at XLarge. For
	/// example, "newyork_road" maps to Large while "newyork_road_LM" maps to XLarge.
	/// </summary>
	public override Dictionary<String, MaterialQuality> NewYorkQuality
	{
		get
		{
			// Lazy build: only the first read finds null and fills the table. Every later read
			// skips straight to the return.
			if (m_cachedNewYorkQuality == null)
			{
				// The field is assigned before the Add calls. Keys must be unique, because
				// Dictionary.Add throws ArgumentException on a repeat. If that happened, the field
				// would already hold the partly filled table, and later reads would return it.
				m_cachedNewYorkQuality = new Dictionary<String, MaterialQuality>();
				// Lookups use the default ordinal, case-sensitive string comparer, so a caller
				// must match each key exactly, including the upper-case "_LM" suffix.
				m_cachedNewYorkQuality.Add("newyork_alpha", 						new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_brooklyn", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_shops", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_timessquare", 		new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_wallstreet", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_graffitisalpha", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_ground_tiles", 					new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_metro", 						new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_props", 						new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_ramps", 						new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_road", 							new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_sky", 							new MaterialQuality(eFolderQuality.Large));
				// "pickups_coins" appears in each of the eight tables, always at Large. Each table
				// holds its own MaterialQuality instance for it.
				m_cachedNewYorkQuality.Add("pickups_coins", 						new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_billboards",					new MaterialQuality(eFolderQuality.Large));

				// Every "_LM" key in this table steps up to XLarge, one size above the Large used
				// for the rest.
				m_cachedNewYorkQuality.Add("newyork_props_LM", 						new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings01_LM", 				new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings02_LM", 				new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings03_LM", 				new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_ground_LM", 					new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_road_LM", 						new MaterialQuality(eFolderQuality.XLarge));
			}
			// Returns the cached reference itself, so any change a caller makes to the dictionary
			// is seen by every later reader.
			return m_cachedNewYorkQuality;
		}
	}

	/// <summary>
	/// Army base table with 15 entries: 12 at Large and 3 "_LM" keys at XLarge. It is built and
	/// cached the same way as the New York table.
	/// </summary>
	public override Dictionary<String, MaterialQuality> ArmyBaseQuality
	{
		get
		{
			if (m_cachedArmyBaseQuality == null)
			{
				m_cachedArmyBaseQuality = new Dictionary<String, MaterialQuality>();
				m_cachedArmyBaseQuality.Add("armybase_alpha", 		new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_billboards", 	new MaterialQuality(eFolderQuality.Large));
				// This key sits flush against the comma with no space, but only the string value
				// matters to lookups.
				m_cachedArmyBaseQuality.Add("armybase_buildingbrick",new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_concrete01",	new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_concrete02",	new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_concrete03",	new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_flare",		new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_ground",		new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_plane",		new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_props",		new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_sky",			new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("pickups_coins",		new MaterialQuality(eFolderQuality.Large));

				// Only the alpha, ground and props groups get XLarge lightmap entries here. Other
				// army base groups such as "armybase_plane" have no "_LM" key.
				m_cachedArmyBaseQuality.Add("armybase_alpha_LM",	new MaterialQuality(eFolderQuality.XLarge));
				m_cachedArmyBaseQuality.Add("armybase_ground_LM",	new MaterialQuality(eFolderQuality.XLarge));
				m_cachedArmyBaseQuality.Add("armybase_props_LM",	new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedArmyBaseQuality;
		}
	}

	/// <summary>
	/// Log resort table with 15 entries: 11 at Large and 4 "_LM" keys at XLarge.
	/// </summary>
	public override Dictionary<String, MaterialQuality> LogResortQuality
	{
		get
		{
			if (m_cachedLogResortQuality == null)
			{
				m_cachedLogResortQuality = new Dictionary<String, MaterialQuality>();
				m_cachedLogResortQuality.Add("logresort_alpha", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_buildings_01", 		new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_buildings_02", 		new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_billboards",		new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_groundtile_01", 	new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_groundtile_02", 	new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_groundtile_03", 	new MaterialQuality(eFolderQuality.Large));
				// The three numbered ground tiles and this "_ends" variant are four separate keys,
				// and each must be looked up by its full name.
				m_cachedLogResortQuality.Add("logresort_groundtile_ends", 	new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_ramps", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_sky", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("pickups_coins", 				new MaterialQuality(eFolderQuality.Large));

				// The lightmap keys cover ground, both building sets and ramps. No "_LM" key
				// exists for "logresort_alpha" or the sky.
				m_cachedLogResortQuality.Add("logresort_ground_LM",			new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_buildings_01_LM",	new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_buildings_02_LM",	new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_ramps_LM",			new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedLogResortQuality;
		}
	}

	/// <summary>
	/// Campus table with 13 entries: 9 at Large and 4 "_LM" keys at XLarge.
	/// </summary>
	public override Dictionary<String, MaterialQuality> CampusQuality
	{
		get
		{
			if (m_cachedCampusQuality == null)
			{
				m_cachedCampusQuality = new Dictionary<String, MaterialQuality>();
				m_cachedCampusQuality.Add("campus_alpha", 		new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_billboards", 	new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_buildings", 	new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_buildings02", new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_ground", 		new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_ground02", 	new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_props", 		new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_sky", 		new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("pickups_coins", 		new MaterialQuality(eFolderQuality.Large));

				// "campus_buildings_LM" is the only buildings lightmap key. "campus_buildings02"
				// has no "_LM" counterpart, so looking one up fails.
				m_cachedCampusQuality.Add("campus_alpha_LM", 		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_ground_LM", 		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_buildings_LM", 	new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_props_LM", 		new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedCampusQuality;
		}
	}

	/// <summary>
	/// Ghost town table with 13 entries: 10 at Large and 3 "_LM" keys at XLarge.
	/// </summary>
	public override Dictionary<String, MaterialQuality> GhostTownQuality
	{
		get
		{
			if (m_cachedGhostTownQuality == null)
			{
				m_cachedGhostTownQuality = new Dictionary<String, MaterialQuality>();
				m_cachedGhostTownQuality.Add("ghosttown_alpha", 		 new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_billboards", 	 new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_building_A", 	 new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_building_B", 	 new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_ground", 		 new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_houses", 		 new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_props",			 new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_sky", 			 new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_terrain", 		 new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("pickups_coins", 			 new MaterialQuality(eFolderQuality.Large));

				// Lightmap entries exist only for alpha, ground and props. Buildings, houses and
				// terrain keys have Large entries but no "_LM" keys.
				m_cachedGhostTownQuality.Add("ghosttown_alpha_LM", 		 new MaterialQuality(eFolderQuality.XLarge));
				m_cachedGhostTownQuality.Add("ghosttown_ground_LM", 	 new MaterialQuality(eFolderQuality.XLarge));
				m_cachedGhostTownQuality.Add("ghosttown_props_LM", 		 new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedGhostTownQuality;
		}
	}

	/// <summary>
	/// Train station table with 14 entries: 10 at Large and 4 "_LM" keys at XLarge.
	/// </summary>
	public override Dictionary<String, MaterialQuality> TrainStationQuality
	{
		get
		{
			if (m_cachedTrainStationQuality == null)
			{
				m_cachedTrainStationQuality = new Dictionary<String, MaterialQuality>();
				m_cachedTrainStationQuality.Add("trainstation_alpha", 		 new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_billboards", 	 new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_buildings", 	 new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_ground", 		 new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_lightbeam", 	 new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_props",		 new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_sky", 		 new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_trains", 		 new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_walls", 		 new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("pickups_coins", 		 	 new MaterialQuality(eFolderQuality.Large));

				m_cachedTrainStationQuality.Add("trainstation_alpha_LM", 	 new MaterialQuality(eFolderQuality.XLarge));
				// The ground has two numbered "_LM" keys, although the Large table lists a single
				// "trainstation_ground" key.
				m_cachedTrainStationQuality.Add("trainstation_ground01_LM",  new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_ground02_LM",  new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_props_LM", 	 new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedTrainStationQuality;
		}
	}

	/// <summary>
	/// Mall table with 13 entries: 9 at Large and 4 "_LM" keys at XLarge.
	/// </summary>
	public override Dictionary<String, MaterialQuality> MallQuality
	{
		get
		{
			if (m_cachedMallQuality == null)
			{
				m_cachedMallQuality = new Dictionary<String, MaterialQuality>();
				m_cachedMallQuality.Add("mall_alpha", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_billboards", 		new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_construction", 	new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_ground", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_props", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_sky", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_storefront", 		new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("mall_structures", 		new MaterialQuality(eFolderQuality.Large));
				m_cachedMallQuality.Add("pickups_coins", 		new MaterialQuality(eFolderQuality.Large));

				// Lightmap keys cover alpha, ground, props and structures. "mall_storefront" and
				// "mall_construction" have no "_LM" key.
				m_cachedMallQuality.Add("mall_alpha_LM", 		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_ground_LM", 		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_props_LM", 		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_structures_LM", 	new MaterialQuality(eFolderQuality.XLarge));
			}
			return m_cachedMallQuality;
		}
	}

	/// <summary>
	/// Fun fair beach table with 15 entries: 11 at Large and 4 "_LM" keys at XLarge.
	/// </summary>
	public override Dictionary<String, MaterialQuality> FunFairBeachQuality
	{
		get
		{
			if (m_cachedFunFairBeachQuality == null)
			{
				m_cachedFunFairBeachQuality = new Dictionary<String, MaterialQuality>();
				m_cachedFunFairBeachQuality.Add("funfairbeach_alpha", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_billboards", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_buildings", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_graffitisalpha", 		new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_props", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops02", 			new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_sky", 				new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("pickups_coins", 					new MaterialQuality(eFolderQuality.Large));

				// Lightmap keys cover props, both grounds and "funfairbeach_shops".
				// "funfairbeach_shops02" has no "_LM" key.
				m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM",			new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM",			new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM",			new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM",			new MaterialQuality(eFolderQuality.XLarge));
			}
			// Same caching contract as the other seven tables: built once per instance, then the
			// same dictionary is returned on every call.
			return m_cachedFunFairBeachQuality;
		}
	}
}
