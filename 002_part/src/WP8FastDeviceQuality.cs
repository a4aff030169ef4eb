/*
 * Gives one fixed device profile by overriding the base quality class: each protected property
 * returns a literal, and each of the eight public level properties returns a dictionary that maps
 * a material-set name to a MaterialQuality. The level tables are built lazily. The first get of a
 * property fills the matching inherited m_cached field, and every later get returns that same
 * dictionary object, so a change a caller makes to it is seen by all later reads. Every entry in
 * every table uses eFolderQuality.Medium, and the key "pickups_coins" appears in all eight.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// All answers are literals with no checks of the running device, so the only thing that varies is
/// which profile class the caller picks; the caches are the only state that changes after
/// construction.
/// </summary>
public class WP8FastDeviceQuality : BaseDeviceQuality
{
	/// <summary>
	/// The five gameplay asset properties here and the four locker ones below all return Medium, so
	/// moving this profile to another tier means editing each of the nine lines.
	/// </summary>
	protected override eFolderQuality _CharacterBody				{ get { return eFolderQuality.Medium; } }
	protected override eFolderQuality _CharacterLightmap			{ get { return eFolderQuality.Medium; } }
	protected override eFolderQuality _Skateboard					{ get { return eFolderQuality.Medium; } }
	protected override eFolderQuality _TrucksBoard					{ get { return eFolderQuality.Medium; } }
	protected override eFolderQuality _WheelsBoard					{ get { return eFolderQuality.Medium; } }

	/// <summary>
	/// The locker set has its own overrides apart from the gameplay set above, so it can be given a
	/// different tier by changing only these four lines; here both sets agree on Medium.
	/// </summary>
	protected override eFolderQuality _LockerCharacterBody			{ get { return eFolderQuality.Medium; } }
	protected override eFolderQuality _LockerSkateboard				{ get { return eFolderQuality.Medium; } }
	protected override eFolderQuality _LockerTrucksBoard			{ get { return eFolderQuality.Medium; } }
	protected override eFolderQuality _LockerWheelsBoard			{ get { return eFolderQuality.Medium; } }

	/// <summary>
	/// Returns false, while the level tables below still name Medium for every set.
	/// </summary>
	protected override bool _HasLowresLevels						{ get { return false; } }
	/// <summary>
	/// Zero is returned, paired with Bone4 skinning below, which is the highest fixed bone count in
	/// Unity's SkinQuality enum and lets up to four bones influence each vertex.
	/// </summary>
	protected override int _AntialiasingLevel						{ get { return 0;  } }
	protected override SkinQuality _SkinQuality						{ get { return SkinQuality.Bone4;  } }
	protected override bool _HasExtraGroup							{ get { return true; } }

	/// <summary>
	/// Ground specular and the fast player diffuse path both return false, while the four effect
	/// flags that follow all return true.
	/// </summary>
	protected override bool _GroundHasSpecular						{ get { return false; } }
	protected override bool _PlayerDiffuseFast						{ get { return false; } }
	protected override bool _SparkEffect							{ get { return true; } }
	protected override bool _BloodEffect							{ get { return true; } }
	protected override bool _PickupItemIdle							{ get { return true; } }
	protected override bool _PickupItemVanish						{ get { return true; } }

	protected override bool _AdvanceShadow							{ get { return true; } }

	/// <summary>
	/// Both recording flags return false, yet _KamcordFPS below still supplies a rate of 30 to any
	/// code that reads it.
	/// </summary>
	protected override bool _HasKamcord								{ get { return false; } }
	protected override bool _HasDefaultKamcordOn					{ get { return false; } }

	/// <summary>
	/// Typed uint, so the value cannot be negative; 30 is half of the 60 from _GameFPS, so if both
	/// are used as frame rates, one frame is recorded for every two game frames.
	/// </summary>
	protected override uint _KamcordFPS								{ get { return 30; } }

	/// <summary>
	/// This rate is an int while the recording rate above is a uint, so code comparing or mixing
	/// the two needs a cast.
	/// </summary>
	protected override int _GameFPS									{ get { return 60; } }

	//=================================================================================================================
	//==== NEW YORK
	//=================================================================================================================

	public override Dictionary<string, MaterialQuality> NewYorkQuality
	{
		// The first call builds the table and later calls only return it, so the cost of the Add
		// calls is paid once for the life of the cached field.
		get
		{
			// Null means the table has not been built; nothing here sets the field back to null,
			// so edits to the Add lines below take effect only where the field is still empty.
			if( m_cachedNewYorkQuality == null )
			{
				// The empty dictionary is stored in the field before it is filled. If an Add threw
				// partway, the field would keep the partial table, and the null check would then
				// skip rebuilding it on the next get.
				m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();
				// Keys use the dictionary's default string comparer, so case matters:
				// "newyork_props_LM" and "newyork_props_lm" would be two separate keys.
				// Dictionary.Add throws ArgumentException on a repeated key, so each name may
				// appear only once per table.
				m_cachedNewYorkQuality.Add( "newyork_alpha",					new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedNewYorkQuality.Add( "newyork_buildings_brooklyn",		new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedNewYorkQuality.Add( "newyork_buildings_shops",			new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedNewYorkQuality.Add( "newyork_buildings_timessquare",	new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedNewYorkQuality.Add( "newyork_buildings_wallstreet",		new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedNewYorkQuality.Add( "newyork_graffitisalpha",			new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedNewYorkQuality.Add( "newyork_ground_tiles",				new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedNewYorkQuality.Add( "newyork_metro",					new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedNewYorkQuality.Add( "newyork_props",					new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedNewYorkQuality.Add( "newyork_ramps",					new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedNewYorkQuality.Add( "newyork_road",						new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedNewYorkQuality.Add( "newyork_sky",						new MaterialQuality( eFolderQuality.Medium                                            ) );
				// The coin pickup set is listed in every level table, and each table creates its
				// own MaterialQuality object for it, so changing the coin tier means editing all
				// eight entries.
				m_cachedNewYorkQuality.Add( "pickups_coins",					new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedNewYorkQuality.Add( "newyork_billboards",				new MaterialQuality( eFolderQuality.Medium                                            ) );
				// The _LM-suffixed sets follow the plain ones. This table holds 20 entries in all:
				// 14 plain sets, then these 6 _LM sets.
				m_cachedNewYorkQuality.Add( "newyork_props_LM",					new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedNewYorkQuality.Add( "newyork_buildings01_LM",			new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedNewYorkQuality.Add( "newyork_buildings02_LM",			new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedNewYorkQuality.Add( "newyork_buildings03_LM",			new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedNewYorkQuality.Add( "newyork_ground_LM",				new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedNewYorkQuality.Add( "newyork_road_LM",					new MaterialQuality( eFolderQuality.Medium                                            ) );
			}

			// Returns the cached instance itself, not a copy, so any caller that adds or removes
			// keys changes what every later caller sees.
			return m_cachedNewYorkQuality;
		}
	}

	//=================================================================================================================
	//==== ARMY BASE
	//=================================================================================================================

	public override Dictionary<string, MaterialQuality> ArmyBaseQuality
	{
		// Follows the same lazy build-once pattern as NewYorkQuality, with its own cache field.
		get
		{
			// Only this field is tested, so building one level table never builds or touches the
			// other seven.
			if( m_cachedArmyBaseQuality == null )
			{
				m_cachedArmyBaseQuality = new Dictionary<string, MaterialQuality>();
				// This table holds 15 entries: 12 plain sets, including the shared coin pickup
				// set, then 3 _LM sets.
				m_cachedArmyBaseQuality.Add( "armybase_alpha",					new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedArmyBaseQuality.Add( "armybase_billboards",				new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedArmyBaseQuality.Add( "armybase_buildingbrick",			new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedArmyBaseQuality.Add( "armybase_concrete01",				new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedArmyBaseQuality.Add( "armybase_concrete02",				new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedArmyBaseQuality.Add( "armybase_concrete03",				new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedArmyBaseQuality.Add( "armybase_flare",					new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedArmyBaseQuality.Add( "armybase_ground",					new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedArmyBaseQuality.Add( "armybase_plane",					new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedArmyBaseQuality.Add( "armybase_props",					new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedArmyBaseQuality.Add( "armybase_sky",					new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedArmyBaseQuality.Add( "pickups_coins",					new MaterialQuality( eFolderQuality.Medium                                            ) );

				// The blank line above only separates the lightmap group in the source; both
				// groups go into the one dictionary, so their keys must not clash.
				m_cachedArmyBaseQuality.Add( "armybase_alpha_LM",				new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedArmyBaseQuality.Add( "armybase_ground_LM",				new MaterialQuality( eFolderQuality.Medium                                            ) );
				m_cachedArmyBaseQuality.Add( "armybase_props_LM",				new MaterialQuality( eFolderQuality.Medium                                            ) );

			}

			// The same dictionary object comes back on every call after the first.
			return m_cachedArmyBaseQuality;
		}
	}

	//=================================================================================================================
	//==== LOG RESORT
	//=================================================================================================================

	public override Dictionary<string, MaterialQuality> LogResortQuality
	{
		// Same lazy pattern again; the getter has no parameters, so this table's contents never
		// depend on any runtime value.
		get
		{
			// The first get on an empty field runs the 15 Add calls below; every later get skips
			// straight to the return.
			if( m_cachedLogResortQuality == null )
			{
				m_cachedLogResortQuality = new Dictionary<string, MaterialQuality>();
				// This table holds 15 entries: 11 plain sets, including three numbered ground
				// tiles plus an ends tile, then 4 _LM sets.
				m_cachedLogResortQuality.Add( "logresort_alpha",				new MaterialQuality( eFolderQuality.Medium) );
				m_cachedLogResortQuality.Add( "logresort_buildings_01",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedLogResortQuality.Add( "logresort_buildings_02",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedLogResortQuality.Add( "logresort_billboards",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedLogResortQuality.Add( "logresort_groundtile_01",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedLogResortQuality.Add( "logresort_groundtile_02",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedLogResortQuality.Add( "logresort_groundtile_03",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedLogResortQuality.Add( "logresort_groundtile_ends",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedLogResortQuality.Add( "logresort_ramps",				new MaterialQuality( eFolderQuality.Medium) );
				m_cachedLogResortQuality.Add( "logresort_sky",					new MaterialQuality( eFolderQuality.Medium) );
				m_cachedLogResortQuality.Add( "pickups_coins",					new MaterialQuality( eFolderQuality.Medium) );

				// The _LM names need not match the plain names one to one: ground tiles 01 to 03
				// and the ends tile sit beside a single ground lightmap set.
				m_cachedLogResortQuality.Add( "logresort_ground_LM",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedLogResortQuality.Add( "logresort_buildings_01_LM",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedLogResortQuality.Add( "logresort_buildings_02_LM",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedLogResortQuality.Add( "logresort_ramps_LM",				new MaterialQuality( eFolderQuality.Medium) );
			}

			// Returns the shared cached dictionary.
			return m_cachedLogResortQuality;
		}
	}

	//=================================================================================================================
	//==== CAMPUS
	//=================================================================================================================

	public override Dictionary<string, MaterialQuality> CampusQuality
	{
		// Built once through the same null check as the other level properties.
		get
		{
			if( m_cachedCampusQuality == null )
			{
				// This table holds 13 entries: 9 plain sets, then 4 _LM sets.
				m_cachedCampusQuality = new Dictionary<string, MaterialQuality>();
				m_cachedCampusQuality.Add( "campus_alpha",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedCampusQuality.Add( "campus_billboards",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedCampusQuality.Add( "campus_buildings",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedCampusQuality.Add( "campus_buildings02",	new MaterialQuality( eFolderQuality.Medium) );
				m_cachedCampusQuality.Add( "campus_ground",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedCampusQuality.Add( "campus_ground02",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedCampusQuality.Add( "campus_props",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedCampusQuality.Add( "campus_sky",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedCampusQuality.Add( "pickups_coins",			new MaterialQuality( eFolderQuality.Medium) );

				// Here one campus_buildings_LM set sits beside the two plain sets campus_buildings
				// and campus_buildings02, so a lookup by a plain name with "_LM" appended finds no
				// key for the numbered sets.
				m_cachedCampusQuality.Add( "campus_alpha_LM",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedCampusQuality.Add( "campus_ground_LM",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedCampusQuality.Add( "campus_buildings_LM",	new MaterialQuality( eFolderQuality.Medium) );
				m_cachedCampusQuality.Add( "campus_props_LM",		new MaterialQuality( eFolderQuality.Medium) );

			}

			// Returns the cached dictionary.
			return m_cachedCampusQuality;
		}
	}

	//=================================================================================================================
	//==== GHOST TOWN
	//=================================================================================================================

	public override Dictionary<string, MaterialQuality> GhostTownQuality
	{
		// Same build-once getter.
		get
		{
			if( m_cachedGhostTownQuality == null )
			{
				// This table holds 13 entries: 10 plain sets, then 3 _LM sets.
				m_cachedGhostTownQuality = new Dictionary<string, MaterialQuality>();
				m_cachedGhostTownQuality.Add( "ghosttown_alpha",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedGhostTownQuality.Add( "ghosttown_billboards",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedGhostTownQuality.Add( "ghosttown_building_A",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedGhostTownQuality.Add( "ghosttown_building_B",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedGhostTownQuality.Add( "ghosttown_ground",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedGhostTownQuality.Add( "ghosttown_houses",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedGhostTownQuality.Add( "ghosttown_props",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedGhostTownQuality.Add( "ghosttown_sky",				new MaterialQuality( eFolderQuality.Medium) );
				m_cachedGhostTownQuality.Add( "ghosttown_terrain",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedGhostTownQuality.Add( "pickups_coins",				new MaterialQuality( eFolderQuality.Medium) );

				// Only the alpha, ground and props sets have _LM entries here; the buildings,
				// houses, terrain and sky sets have none.
				m_cachedGhostTownQuality.Add( "ghosttown_alpha_LM",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedGhostTownQuality.Add( "ghosttown_ground_LM",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedGhostTownQuality.Add( "ghosttown_props_LM",			new MaterialQuality( eFolderQuality.Medium) );
			}

			// Returns the cached dictionary.
			return m_cachedGhostTownQuality;
		}
	}

	//=================================================================================================================
	//==== TRAIN STATION
	//=================================================================================================================

	public override Dictionary<string, MaterialQuality> TrainStationQuality
	{
		// Same build-once getter.
		get
		{
			if( m_cachedTrainStationQuality == null )
			{
				// This table holds 14 entries: 10 plain sets, then 4 _LM sets.
				m_cachedTrainStationQuality = new Dictionary<string, MaterialQuality>();
				m_cachedTrainStationQuality.Add( "trainstation_alpha",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedTrainStationQuality.Add( "trainstation_billboards",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedTrainStationQuality.Add( "trainstation_buildings",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedTrainStationQuality.Add( "trainstation_ground",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedTrainStationQuality.Add( "trainstation_lightbeam",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedTrainStationQuality.Add( "trainstation_props",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedTrainStationQuality.Add( "trainstation_sky",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedTrainStationQuality.Add( "trainstation_trains",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedTrainStationQuality.Add( "trainstation_walls",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedTrainStationQuality.Add( "pickups_coins",				new MaterialQuality( eFolderQuality.Medium) );

				m_cachedTrainStationQuality.Add( "trainstation_alpha_LM",		new MaterialQuality( eFolderQuality.Medium) );
				// One plain ground set pairs with two numbered ground lightmap sets, 01 and 02, so
				// the lightmap names cannot be derived from the plain names by a suffix alone.
				m_cachedTrainStationQuality.Add( "trainstation_ground01_LM",	new MaterialQuality( eFolderQuality.Medium) );
				m_cachedTrainStationQuality.Add( "trainstation_ground02_LM",	new MaterialQuality( eFolderQuality.Medium) );
				m_cachedTrainStationQuality.Add( "trainstation_props_LM",		new MaterialQuality( eFolderQuality.Medium) );
			}

			// Returns the cached dictionary.
			return m_cachedTrainStationQuality;
		}
	}

	//=================================================================================================================
	//==== MALL
	//=================================================================================================================

	public override Dictionary<string, MaterialQuality> MallQuality
	{
		// Same build-once getter.
		get
		{
			if( m_cachedMallQuality == null )
			{
				// This table holds 13 entries: 9 plain sets, then 4 _LM sets.
				m_cachedMallQuality = new Dictionary<string, MaterialQuality>();
				m_cachedMallQuality.Add( "mall_alpha",				new MaterialQuality( eFolderQuality.Medium) );
				m_cachedMallQuality.Add( "mall_billboards",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedMallQuality.Add( "mall_construction",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedMallQuality.Add( "mall_ground",				new MaterialQuality( eFolderQuality.Medium) );
				m_cachedMallQuality.Add( "mall_props",				new MaterialQuality( eFolderQuality.Medium) );
				m_cachedMallQuality.Add( "mall_sky",				new MaterialQuality( eFolderQuality.Medium) );
				m_cachedMallQuality.Add( "mall_storefront",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedMallQuality.Add( "mall_structures",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedMallQuality.Add( "pickups_coins",			new MaterialQuality( eFolderQuality.Medium) );

				// Only alpha, ground, props and structures have lightmap entries; billboards,
				// construction, sky and storefront do not.
				m_cachedMallQuality.Add( "mall_alpha_LM",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedMallQuality.Add( "mall_ground_LM",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedMallQuality.Add( "mall_props_LM",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedMallQuality.Add( "mall_structures_LM",		new MaterialQuality( eFolderQuality.Medium) );
			}

			// Returns the cached dictionary.
			return m_cachedMallQuality;
		}
	}


	//=================================================================================================================
	//==== FUN FAIR BEACH
	//=================================================================================================================

	public override Dictionary<string, MaterialQuality> FunFairBeachQuality
	{
		// Same build-once getter; it is the last of the eight level tables.
		get
		{
			if( m_cachedFunFairBeachQuality == null )
			{
				// This table holds 15 entries: 11 plain sets, then 4 _LM sets.
				m_cachedFunFairBeachQuality = new Dictionary<string, MaterialQuality>();
				m_cachedFunFairBeachQuality.Add( "funfairbeach_alpha",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedFunFairBeachQuality.Add( "funfairbeach_billboards",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedFunFairBeachQuality.Add( "funfairbeach_buildings",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedFunFairBeachQuality.Add( "funfairbeach_graffitisalpha",	new MaterialQuality( eFolderQuality.Medium) );
				m_cachedFunFairBeachQuality.Add( "funfairbeach_ground",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedFunFairBeachQuality.Add( "funfairbeach_ground02",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedFunFairBeachQuality.Add( "funfairbeach_props",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedFunFairBeachQuality.Add( "funfairbeach_shops",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedFunFairBeachQuality.Add( "funfairbeach_shops02",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedFunFairBeachQuality.Add( "funfairbeach_sky",			new MaterialQuality( eFolderQuality.Medium) );
				m_cachedFunFairBeachQuality.Add( "pickups_coins",				new MaterialQuality( eFolderQuality.Medium) );

				// The _LM group starts with props here rather than ground, but Dictionary lookups
				// do not depend on insertion order, so the order of these Add calls does not
				// change any lookup result.
				m_cachedFunFairBeachQuality.Add( "funfairbeach_props_LM",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedFunFairBeachQuality.Add( "funfairbeach_ground_LM",		new MaterialQuality( eFolderQuality.Medium) );
				m_cachedFunFairBeachQuality.Add( "funfairbeach_ground02_LM",	new MaterialQuality( eFolderQuality.Medium) );
				// The shops_LM entry has no counterpart for the plain shops02 set above.
				m_cachedFunFairBeachQuality.Add( "funfairbeach_shops_LM",		new MaterialQuality( eFolderQuality.Medium) );
			}

			// Returns the cached dictionary, so every reader shares this one instance.
			return m_cachedFunFairBeachQuality;
		}
	}
}
