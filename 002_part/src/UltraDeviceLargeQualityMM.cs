/*
 * Supplies one fixed quality profile: each member overrides a BaseDeviceQuality member, and
 * everything except the level maps returns a literal, so the base type decides when these values
 * are read and what they control. Character and board folders resolve to eFolderQuality.Large,
 * both skin settings use four bones per vertex, and most of the effect switches are on. Eight
 * public properties each map one level's material names to a MaterialQuality, building the
 * dictionary on the first get and returning that same cached instance afterwards. In every map,
 * names ending in "_LM" get XLarge and every other name, including the shared "pickups_coins"
 * entry, gets Large.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Apart from the dictionary getters, every override returns a literal, so two instances report
/// identical settings; only the level-map getters write state, each into its own m_cached field.
/// </summary>
public class UltraDeviceLargeQualityMM : BaseDeviceQuality
{
  /// <summary>
  /// Empty body: construction runs only the parameterless base constructor, so none of the level
  /// dictionaries exists until its getter is first read.
  /// </summary>
  public UltraDeviceLargeQualityMM() {}

  /// <summary>
  /// The body folder and its lightmap both stay at Large; unlike the level maps, no character entry
  /// is raised to XLarge in this profile.
  /// </summary>
  protected override eFolderQuality _CharacterBody	  { get { return eFolderQuality.Large; } }
  protected override eFolderQuality _CharacterLightmap	  { get { return eFolderQuality.Large; } }	

  /// <summary>
  /// Deck, trucks and wheels share the Large tier, so every board part is drawn from the same
  /// folder tier.
  /// </summary>
  protected override eFolderQuality _Skateboard		  { get { return eFolderQuality.Large; } }	
  protected override eFolderQuality _TrucksBoard	  { get { return eFolderQuality.Large; } }	
  protected override eFolderQuality _WheelsBoard	  { get { return eFolderQuality.Large; } }

  /// <summary>
  /// A float literal of 0.033; it is independent of the _GameFPS value below, so changing the frame
  /// rate here does not change this rate.
  /// </summary>
  protected override float   _MultiplayerSyncRate	{ get { return 0.033f; } }
  /// <summary>
  /// Like _PlayerDiffuseFast further down, this "fast" switch is off in this profile.
  /// </summary>
  protected override bool    _MultiplayerDiffFast		{ get { return false; } }

  /// <summary>
  /// SkinQuality is Unity's enum, and Bone4 lets up to four bones influence each vertex; remote
  /// players get the same setting as the local one on the next line.
  /// </summary>
  protected override SkinQuality _SkinQualityRemote   	{ get { return SkinQuality.Bone4; } }
  protected override SkinQuality _SkinQuality		{ get { return SkinQuality.Bone4; } }
	
  /// <summary>
  /// Low-res levels are off, while the extra group, ground specular, sparks, blood and advanced
  /// shadows are on; these values feed only the base type, so editing one here changes only this
  /// profile.
  /// </summary>
  protected override bool _HasLowresLevels		{ get { return false; } }
  protected override bool _HasExtraGroup		{ get { return true; } }
  protected override bool _GroundHasSpecular		{ get { return true; } }
  protected override bool _PlayerDiffuseFast		{ get { return false; } }
  protected override bool _SparkEffect			{ get { return true; } }
  protected override bool _BloodEffect			{ get { return true; } }
  protected override bool _AdvanceShadow		{ get { return true; } }
	
  /// <summary>
  /// Both recording switches are false; the 30 returned on the next line does not depend on them
  /// and is reported either way.
  /// </summary>
  protected override bool _HasKamcord			{ get { return false; } }
  protected override bool _HasDefaultKamcordOn		{ get { return false; } }
  protected override uint _KamcordFPS			{ get { return 30; } }
  /// <summary>
  /// The target frame rate is 30, the same number as the recording rate above, but the two are
  /// separate literals and must be changed separately.
  /// </summary>
  protected override int  _GameFPS			{ get { return 30; } }

  /// <summary>
  /// The null check means the first get fills the dictionary and every later get returns that same
  /// object, so a caller that adds, removes or replaces entries changes what every later reader of
  /// this property sees. Here there are 20 entries: 14 at Large and 6 at XLarge.
  /// </summary>
  public override Dictionary<string,MaterialQuality> NewYorkQuality
  {
    get
    {
      if(m_cachedNewYorkQuality == null)
      {
        // The field is assigned before the Add calls, and Dictionary.Add throws ArgumentException
        // on a duplicate key; if that happened, the first get would fail and later gets would find
        // a non-null, partly filled dictionary and return it, so each key in this list must be
        // unique.
        m_cachedNewYorkQuality = new Dictionary<string,MaterialQuality>();
        m_cachedNewYorkQuality.Add("newyork_alpha",			new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_buildings_brooklyn",	new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_buildings_shops",  		new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_buildings_timessquare",  	new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_buildings_wallstreet",   	new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_graffitisalpha",	new MaterialQuality(eFolderQuality.Large));
        // Keys use the default case-sensitive string comparer, so "newyork_ground_tiles" and
        // "newyork_ground_LM" are separate keys with different tiers, Large and XLarge.
        m_cachedNewYorkQuality.Add("newyork_ground_tiles",	new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_metro",		new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_props",		new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_ramps",		new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_road",		new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_sky",		new MaterialQuality(eFolderQuality.Large));
        // "pickups_coins" appears at Large in all eight level maps; because each map is its own
        // dictionary, changing its tier means editing every getter.
        m_cachedNewYorkQuality.Add("pickups_coins",		new MaterialQuality(eFolderQuality.Large));
        // The last Large entry; the lightmap group that follows uses XLarge, one tier above the
        // rest of the map.
        m_cachedNewYorkQuality.Add("newyork_billboards",	new MaterialQuality(eFolderQuality.Large));
        
        //- lightmap
        m_cachedNewYorkQuality.Add("newyork_props_LM",		    new MaterialQuality(eFolderQuality.XLarge));
        // Worked lookup: "newyork_buildings01_LM" resolves to a MaterialQuality built with XLarge,
        // while "newyork_buildings_shops" resolves to Large. A name absent from the map makes the
        // indexer throw KeyNotFoundException, whereas TryGetValue returns false.
        m_cachedNewYorkQuality.Add("newyork_buildings01_LM",	new MaterialQuality(eFolderQuality.XLarge));
        m_cachedNewYorkQuality.Add("newyork_buildings02_LM",	new MaterialQuality(eFolderQuality.XLarge));
        m_cachedNewYorkQuality.Add("newyork_buildings03_LM",	new MaterialQuality(eFolderQuality.XLarge));
        m_cachedNewYorkQuality.Add("newyork_ground_LM",		  new MaterialQuality(eFolderQuality.XLarge));
        m_cachedNewYorkQuality.Add("newyork_road_LM",		    new MaterialQuality(eFolderQuality.XLarge));
      }

      // Returns the cached instance rather than a copy, so callers share one dictionary for the
      // lifetime of this object.
      return m_cachedNewYorkQuality;
    }
  }

  /// <summary>
  /// Same lazy pattern as NewYorkQuality, with its own cache field: 12 Large entries and 3 XLarge
  /// lightmap entries, 15 in all.
  /// </summary>
  public override Dictionary<string,MaterialQuality> ArmyBaseQuality
  {
    get
    {
      if(m_cachedArmyBaseQuality == null)
      {
        // As in the other getters, the field is set before filling, so a duplicate key below would
        // leave a partial map cached after the first exception.
        m_cachedArmyBaseQuality = new Dictionary<string,MaterialQuality>();
        m_cachedArmyBaseQuality.Add("armybase_alpha",			new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("armybase_billboards",	  	new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("armybase_buildingbrick",  		new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("armybase_concrete01",  		new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("armybase_concrete02",  		new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("armybase_concrete03",  		new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("armybase_flare",			new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("armybase_ground",			new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("armybase_plane",			new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("armybase_props",			new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("armybase_sky",			new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("pickups_coins",			new MaterialQuality(eFolderQuality.Large));
        
        //-- lightmap
        m_cachedArmyBaseQuality.Add("armybase_alpha_LM",	new MaterialQuality(eFolderQuality.XLarge));
        m_cachedArmyBaseQuality.Add("armybase_ground_LM",	new MaterialQuality(eFolderQuality.XLarge));
        m_cachedArmyBaseQuality.Add("armybase_props_LM",	new MaterialQuality(eFolderQuality.XLarge));
      }

      return m_cachedArmyBaseQuality;
    }
  }

  /// <summary>
  /// 11 Large entries and 4 XLarge lightmaps, 15 in all, built once and then returned from
  /// m_cachedLogResortQuality.
  /// </summary>
  public override Dictionary<string,MaterialQuality> LogResortQuality
  {
    get
    {
      if(m_cachedLogResortQuality == null)
      {
        m_cachedLogResortQuality = new Dictionary<string,MaterialQuality>();
        m_cachedLogResortQuality.Add("logresort_alpha",		  	new MaterialQuality(eFolderQuality.Large));
        m_cachedLogResortQuality.Add("logresort_buildings_01",	  	new MaterialQuality(eFolderQuality.Large));
        m_cachedLogResortQuality.Add("logresort_buildings_02",	  	new MaterialQuality(eFolderQuality.Large));
        m_cachedLogResortQuality.Add("logresort_billboards",  		new MaterialQuality(eFolderQuality.Large));
        // The three ground tiles and the ends set all stay at Large; the single
        // "logresort_ground_LM" key below is the only ground entry at XLarge.
        m_cachedLogResortQuality.Add("logresort_groundtile_01",  	new MaterialQuality(eFolderQuality.Large));
        m_cachedLogResortQuality.Add("logresort_groundtile_02",  	new MaterialQuality(eFolderQuality.Large));
        m_cachedLogResortQuality.Add("logresort_groundtile_03",  	new MaterialQuality(eFolderQuality.Large));
        m_cachedLogResortQuality.Add("logresort_groundtile_ends",	new MaterialQuality(eFolderQuality.Large));
        m_cachedLogResortQuality.Add("logresort_ramps",  		new MaterialQuality(eFolderQuality.Large));
        m_cachedLogResortQuality.Add("logresort_sky",			new MaterialQuality(eFolderQuality.Large));
        m_cachedLogResortQuality.Add("pickups_coins",			new MaterialQuality(eFolderQuality.Large));
        
        //-- lightmap
        m_cachedLogResortQuality.Add("logresort_ground_LM",   		new MaterialQuality(eFolderQuality.XLarge));
        m_cachedLogResortQuality.Add("logresort_buildings_01_LM",   	new MaterialQuality(eFolderQuality.XLarge));
        m_cachedLogResortQuality.Add("logresort_buildings_02_LM",   	new MaterialQuality(eFolderQuality.XLarge));
        m_cachedLogResortQuality.Add("logresort_ramps_LM",		new MaterialQuality(eFolderQuality.XLarge));
      }

      return m_cachedLogResortQuality;
    }
  }
  
  /// <summary>
  /// 9 Large entries and 4 XLarge lightmaps, 13 in all, with the same build-once, share-afterwards
  /// behaviour as the other level maps.
  /// </summary>
  public override Dictionary<string,MaterialQuality> CampusQuality
  {
    get
    {
      if(m_cachedCampusQuality == null)
      {
        m_cachedCampusQuality = new Dictionary<string,MaterialQuality>();
        m_cachedCampusQuality.Add("campus_alpha",  			new MaterialQuality(eFolderQuality.Large));
        m_cachedCampusQuality.Add("campus_billboards",  		new MaterialQuality(eFolderQuality.Large));
        m_cachedCampusQuality.Add("campus_buildings",  			new MaterialQuality(eFolderQuality.Large));
        // "campus_buildings02" has no separate lightmap key; only "campus_buildings_LM" is listed,
        // and lookups match exact names, so that key does not cover it.
        m_cachedCampusQuality.Add("campus_buildings02",  		new MaterialQuality(eFolderQuality.Large));
        m_cachedCampusQuality.Add("campus_ground",  			new MaterialQuality(eFolderQuality.Large));
        m_cachedCampusQuality.Add("campus_ground02",  			new MaterialQuality(eFolderQuality.Large));
        m_cachedCampusQuality.Add("campus_props",  			new MaterialQuality(eFolderQuality.Large));
        m_cachedCampusQuality.Add("campus_sky",  			new MaterialQuality(eFolderQuality.Large));
        m_cachedCampusQuality.Add("pickups_coins",  			new MaterialQuality(eFolderQuality.Large));
        
        //-- lightmap
        m_cachedCampusQuality.Add("campus_alpha_LM",  			new MaterialQuality(eFolderQuality.XLarge));
        m_cachedCampusQuality.Add("campus_ground_LM",  			new MaterialQuality(eFolderQuality.XLarge));
        m_cachedCampusQuality.Add("campus_buildings_LM",  		new MaterialQuality(eFolderQuality.XLarge));
        m_cachedCampusQuality.Add("campus_props_LM",			new MaterialQuality(eFolderQuality.XLarge));
      }

      return m_cachedCampusQuality;
    }
  }
  
  /// <summary>
  /// 10 Large entries and 3 XLarge lightmaps, 13 in all, cached in m_cachedGhostTownQuality after
  /// the first get.
  /// </summary>
  public override Dictionary<string,MaterialQuality> GhostTownQuality
  {
    get
    {
      if(m_cachedGhostTownQuality == null)
      {
        m_cachedGhostTownQuality = new Dictionary<string,MaterialQuality>();
        // Unlike the other getters, this list has no lightmap entry for buildings, houses or
        // terrain; those materials resolve to Large and nothing else.
        m_cachedGhostTownQuality.Add("ghosttown_alpha",  		    new MaterialQuality(eFolderQuality.Large));
        m_cachedGhostTownQuality.Add("ghosttown_billboards",  		new MaterialQuality(eFolderQuality.Large));
        m_cachedGhostTownQuality.Add("ghosttown_building_A",  		new MaterialQuality(eFolderQuality.Large));
        m_cachedGhostTownQuality.Add("ghosttown_building_B",  		new MaterialQuality(eFolderQuality.Large));
        m_cachedGhostTownQuality.Add("ghosttown_ground",  		  new MaterialQuality(eFolderQuality.Large));
        m_cachedGhostTownQuality.Add("ghosttown_houses",  		  new MaterialQuality(eFolderQuality.Large));
        m_cachedGhostTownQuality.Add("ghosttown_props",  	  	  new MaterialQuality(eFolderQuality.Large));
        m_cachedGhostTownQuality.Add("ghosttown_sky",  		    new MaterialQuality(eFolderQuality.Large));
        m_cachedGhostTownQuality.Add("ghosttown_terrain",  		  new MaterialQuality(eFolderQuality.Large));
        m_cachedGhostTownQuality.Add("pickups_coins",  			    new MaterialQuality(eFolderQuality.Large));
        
        //-- lightmap
        m_cachedGhostTownQuality.Add("ghosttown_alpha_LM",	new MaterialQuality(eFolderQuality.XLarge));
        m_cachedGhostTownQuality.Add("ghosttown_ground_LM",	new MaterialQuality(eFolderQuality.XLarge));
        m_cachedGhostTownQuality.Add("ghosttown_props_LM",  new MaterialQuality(eFolderQuality.XLarge));
      }

      return m_cachedGhostTownQuality;
    }
  }

  /// <summary>
  /// 10 Large entries and 4 XLarge lightmaps, 14 in all, built on the first get.
  /// </summary>
  public override Dictionary<string,MaterialQuality> TrainStationQuality
  {
    get
    {
      if(m_cachedTrainStationQuality == null)
      {
        m_cachedTrainStationQuality = new Dictionary<string,MaterialQuality>();
        m_cachedTrainStationQuality.Add("trainstation_alpha",  			  new MaterialQuality(eFolderQuality.Large));
        m_cachedTrainStationQuality.Add("trainstation_billboards",  		new MaterialQuality(eFolderQuality.Large));
        m_cachedTrainStationQuality.Add("trainstation_buildings",  			new MaterialQuality(eFolderQuality.Large));
        m_cachedTrainStationQuality.Add("trainstation_ground",  			  new MaterialQuality(eFolderQuality.Large));
        m_cachedTrainStationQuality.Add("trainstation_lightbeam",  			new MaterialQuality(eFolderQuality.Large));
        m_cachedTrainStationQuality.Add("trainstation_props",  				  new MaterialQuality(eFolderQuality.Large));
        m_cachedTrainStationQuality.Add("trainstation_sky",  		      new MaterialQuality(eFolderQuality.Large));
        m_cachedTrainStationQuality.Add("trainstation_trains",  			new MaterialQuality(eFolderQuality.Large));
        m_cachedTrainStationQuality.Add("trainstation_walls",  				new MaterialQuality(eFolderQuality.Large));
        m_cachedTrainStationQuality.Add("pickups_coins",  					  new MaterialQuality(eFolderQuality.Large));
        
        //-- lightmap
        m_cachedTrainStationQuality.Add("trainstation_alpha_LM",  		new MaterialQuality(eFolderQuality.XLarge));
        // The two ground lightmaps are separate keys, each at XLarge, while the one
        // "trainstation_ground" texture entry above stays at Large.
        m_cachedTrainStationQuality.Add("trainstation_ground01_LM",  	  new MaterialQuality(eFolderQuality.XLarge));
        m_cachedTrainStationQuality.Add("trainstation_ground02_LM",  	  new MaterialQuality(eFolderQuality.XLarge));
        m_cachedTrainStationQuality.Add("trainstation_props_LM",		    new MaterialQuality(eFolderQuality.XLarge));
      }

      return m_cachedTrainStationQuality;
    }
  }

  /// <summary>
  /// 9 Large entries and 4 XLarge lightmaps, 13 in all, with the same lazy caching.
  /// </summary>
  public override Dictionary<string,MaterialQuality> MallQuality
  {
    get
    {
      if(m_cachedMallQuality == null)
      {
        m_cachedMallQuality = new Dictionary<string,MaterialQuality>();
        m_cachedMallQuality.Add("mall_alpha",		new MaterialQuality(eFolderQuality.Large));
        m_cachedMallQuality.Add("mall_billboards",  	new MaterialQuality(eFolderQuality.Large));
        m_cachedMallQuality.Add("mall_construction",  	new MaterialQuality(eFolderQuality.Large));
        m_cachedMallQuality.Add("mall_ground",  	new MaterialQuality(eFolderQuality.Large));
        m_cachedMallQuality.Add("mall_props",  		new MaterialQuality(eFolderQuality.Large));
        m_cachedMallQuality.Add("mall_sky",  		new MaterialQuality(eFolderQuality.Large));
        m_cachedMallQuality.Add("mall_storefront",  	new MaterialQuality(eFolderQuality.Large));
        m_cachedMallQuality.Add("mall_structures",  	new MaterialQuality(eFolderQuality.Large));
        m_cachedMallQuality.Add("pickups_coins",  	new MaterialQuality(eFolderQuality.Large));
        
        //-- lightmap
        m_cachedMallQuality.Add("mall_alpha_LM",  	new MaterialQuality(eFolderQuality.XLarge));
        m_cachedMallQuality.Add("mall_ground_LM",  	new MaterialQuality(eFolderQuality.XLarge));
        m_cachedMallQuality.Add("mall_props_LM",  	new MaterialQuality(eFolderQuality.XLarge));
        // The four lightmaps here pair with the alpha, ground, props and structures entries above;
        // storefront and construction have no "_LM" key.
        m_cachedMallQuality.Add("mall_structures_LM",  	new MaterialQuality(eFolderQuality.XLarge));
      }

      return m_cachedMallQuality;
    }
  }

  /// <summary>
  /// 11 Large entries and 4 XLarge lightmaps, 15 in all, the same lazy pattern as the other seven
  /// maps.
  /// </summary>
  public override Dictionary<string,MaterialQuality> FunFairBeachQuality
  {
    get
    {
      if(m_cachedFunFairBeachQuality == null)
      {
        m_cachedFunFairBeachQuality = new Dictionary<string,MaterialQuality>();
        m_cachedFunFairBeachQuality.Add("funfairbeach_alpha",  			new MaterialQuality(eFolderQuality.Large));
        m_cachedFunFairBeachQuality.Add("funfairbeach_billboards",  		new MaterialQuality(eFolderQuality.Large));
        m_cachedFunFairBeachQuality.Add("funfairbeach_buildings",  			new MaterialQuality(eFolderQuality.Large));
        m_cachedFunFairBeachQuality.Add("funfairbeach_graffitisalpha",  		new MaterialQuality(eFolderQuality.Large));
        m_cachedFunFairBeachQuality.Add("funfairbeach_ground",  			new MaterialQuality(eFolderQuality.Large));
        m_cachedFunFairBeachQuality.Add("funfairbeach_ground02",  			new MaterialQuality(eFolderQuality.Large));
        m_cachedFunFairBeachQuality.Add("funfairbeach_props",  				new MaterialQuality(eFolderQuality.Large));
        m_cachedFunFairBeachQuality.Add("funfairbeach_shops",  				new MaterialQuality(eFolderQuality.Large));
        m_cachedFunFairBeachQuality.Add("funfairbeach_shops02",  			new MaterialQuality(eFolderQuality.Large));
        m_cachedFunFairBeachQuality.Add("funfairbeach_sky",  				new MaterialQuality(eFolderQuality.Large));
        m_cachedFunFairBeachQuality.Add("pickups_coins",  				new MaterialQuality(eFolderQuality.Large));
        
        //-- lightmap
        m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM",		new MaterialQuality(eFolderQuality.XLarge));
        // Both "_LM" ground keys pair with the two ground texture entries above, which stay at
        // Large; shops02 has no lightmap key.
        m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM",  		new MaterialQuality(eFolderQuality.XLarge));
        m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM",  		new MaterialQuality(eFolderQuality.XLarge));
        m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM",  		new MaterialQuality(eFolderQuality.XLarge));
      }

      // The same instance is returned on every later get, so entries added or removed by a caller
      // persist for every later reader of this property.
      return m_cachedFunFairBeachQuality;
    }
  }
}
