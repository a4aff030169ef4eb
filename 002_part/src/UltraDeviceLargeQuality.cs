/*
 * Fixes one set of device quality choices as constants: folder qualities for character, board and
 * locker assets, on/off switches for effects, shadows, extra groups and recording, two frame rates
 * of 30, and per-level maps from material names to a MaterialQuality. Every scalar override
 * returns a literal, so none of them varies at run time. The level maps are the only state. Each
 * map getter builds its dictionary on first access, stores it in a cache field this class does not
 * declare, and returns that same instance on every later call. Within every map, names ending in
 * _LM get XLarge and all others get Large.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Declares no fields or methods of its own; every member overrides a BaseDeviceQuality member, so
/// renaming or removing one of those base members makes this class fail to compile rather than
/// quietly fall back to a base value.
/// </summary>
public class UltraDeviceLargeQuality : BaseDeviceQuality
{
  /// <summary>
  /// Chains to the parameterless base constructor and does nothing else, since every value this
  /// class supplies comes from property overrides rather than from state set at construction.
  /// </summary>
  public UltraDeviceLargeQuality()
    : base()
	{
	}

  /// <summary>
  /// The character body, its lightmap and the three board parts all share Large; only the locker
  /// character body further down steps up to XLarge.
  /// </summary>
  protected override eFolderQuality _CharacterBody
  {
    get {
      return eFolderQuality.Large;
    }
  }

  protected override eFolderQuality _CharacterLightmap
  {
    get {
      return eFolderQuality.Large;
    }
  }

  protected override eFolderQuality _Skateboard
  {
    get {
      return eFolderQuality.Large;
    }
  }

  protected override eFolderQuality _TrucksBoard
  {
    get {
      return eFolderQuality.Large;
    }
  }

  protected override eFolderQuality _WheelsBoard
  {
    get {
      return eFolderQuality.Large;
    }
  }

  /// <summary>
  /// The only scalar folder setting above Large: the locker character body uses XLarge while the
  /// three locker board parts stay at Large.
  /// </summary>
  protected override eFolderQuality _LockerCharacterBody
  {
    get {
      return eFolderQuality.XLarge;
    }
  }

  protected override eFolderQuality _LockerSkateboard
  {
    get {
      return eFolderQuality.Large;
    }
  }

  protected override eFolderQuality _LockerTrucksBoard
  {
    get {
      return eFolderQuality.Large;
    }
  }

  protected override eFolderQuality _LockerWheelsBoard
  {
    get {
      return eFolderQuality.Large;
    }
  }

  /// <summary>
  /// One of only two boolean overrides here that return false; the other is _PlayerDiffuseFast.
  /// </summary>
  protected override bool _HasLowresLevels
  {
    get {
      return false;
    }
  }

  /// <summary>
  /// Returns 0 even though most feature switches in this class are on; because this overrides the
  /// base member, readers get this zero and never a base value.
  /// </summary>
  protected override int _AntialiasingLevel
  {
    get {
      return 0;
    }
  }

  /// <summary>
  /// Unity's SkinQuality.Bone4 lets up to four bones influence each skinned vertex, the highest
  /// fixed choice in that enum.
  /// </summary>
  protected override SkinQuality _SkinQuality
  {
    get {
      return SkinQuality.Bone4;
    }
  }

  protected override bool _HasExtraGroup
  {
    get {
      return true;
    }
  }

  protected override bool _GroundHasSpecular
  {
    get {
      return true;
    }
  }

  protected override bool _PlayerDiffuseFast
  {
    get {
      return false;
    }
  }

  /// <summary>
  /// The spark, blood and both pickup switches that follow are all enabled under this class.
  /// </summary>
  protected override bool _SparkEffect
  {
    get {
      return true;
    }
  }

  protected override bool _BloodEffect
  {
    get {
      return true;
    }
  }

  protected override bool _PickupItemIdle
  {
    get {
      return true;
    }
  }

  protected override bool _PickupItemVanish
  {
    get {
      return true;
    }
  }

  protected override bool _AdvanceShadow
  {
    get {
      return true;
    }
  }

  /// <summary>
  /// _HasKamcord and _HasDefaultKamcordOn both return true, so code that reads the default-on flag
  /// only after checking availability gets the same answer either way.
  /// </summary>
  protected override bool _HasKamcord
  {
    get {
      return true;
    }
  }

  protected override bool _HasDefaultKamcordOn
  {
    get {
      return true;
    }
  }

  /// <summary>
  /// This rate and _GameFPS below are both 30, but this one is uint and that one is int, so
  /// comparing or assigning them needs an explicit cast.
  /// </summary>
  protected override uint _KamcordFPS
  {
    get {
      return 30;
    }
  }

  protected override int _GameFPS
  {
    get {
      return 30;
    }
  }

  /// <summary>
  /// Lazily builds the New York map. On the first get the cache field is null, so 20 entries are
  /// added (14 Large, 6 XLarge). Every later get skips the block and returns the same dictionary,
  /// so a caller that edits it changes what all later reads see.
  /// </summary>
  public override Dictionary<string, MaterialQuality> NewYorkQuality {
    get {
      if (m_cachedNewYorkQuality == null) {
        m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();
        // Dictionary.Add throws ArgumentException on a repeated key, so a second "newyork_sky"
        // here would make the first access throw. The cache field is already set by then, so a
        // later get would return the partly filled map without throwing.
        m_cachedNewYorkQuality.Add("newyork_alpha", new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_buildings_brooklyn", new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_buildings_shops", new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_buildings_timessquare", new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_buildings_wallstreet", new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_graffitisalpha", new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_ground_tiles", new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_metro", new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_props", new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_ramps", new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_road", new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_sky", new MaterialQuality(eFolderQuality.Large));
        // The key "pickups_coins" appears in every level map; this is allowed because each map is
        // a separate Dictionary instance.
        m_cachedNewYorkQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
        m_cachedNewYorkQuality.Add("newyork_billboards", new MaterialQuality(eFolderQuality.Large));

        // Keys ending in _LM take XLarge. Lookups use the default case-sensitive string comparer,
        // so "newyork_road_lm" would not match "newyork_road_LM".
        m_cachedNewYorkQuality.Add("newyork_props_LM", new MaterialQuality(eFolderQuality.XLarge));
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

  /// <summary>
  /// Same lazy pattern as NewYorkQuality, with its own cache field: 12 Large entries and 3 XLarge
  /// _LM entries, 15 in all.
  /// </summary>
  public override Dictionary<string, MaterialQuality> ArmyBaseQuality {
    get {
      if (m_cachedArmyBaseQuality == null) {
        m_cachedArmyBaseQuality = new Dictionary<string, MaterialQuality>();
        m_cachedArmyBaseQuality.Add("armybase_alpha", new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("armybase_billboards", new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("armybase_buildingbrick", new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("armybase_concrete01", new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("armybase_concrete02", new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("armybase_concrete03", new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("armybase_flare", new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("armybase_ground", new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("armybase_plane", new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("armybase_props", new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("armybase_sky", new MaterialQuality(eFolderQuality.Large));
        m_cachedArmyBaseQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));

        m_cachedArmyBaseQuality.Add("armybase_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
        m_cachedArmyBaseQuality.Add("armybase_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
        m_cachedArmyBaseQuality.Add("armybase_props_LM", new MaterialQuality(eFolderQuality.XLarge));
      }
      return m_cachedArmyBaseQuality;
    }
  }

  /// <summary>
  /// Log resort map, built once and reused: 11 Large entries plus 4 XLarge _LM entries.
  /// </summary>
  public override Dictionary<string, MaterialQuality> LogResortQuality {
    get {
      if (m_cachedLogResortQuality == null) {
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

        // An _LM key need not share its base name with a Large key. "logresort_ground_LM" is
        // listed, yet there is no "logresort_ground" entry, only the groundtile ones.
        m_cachedLogResortQuality.Add("logresort_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
        m_cachedLogResortQuality.Add("logresort_buildings_01_LM", new MaterialQuality(eFolderQuality.XLarge));
        m_cachedLogResortQuality.Add("logresort_buildings_02_LM", new MaterialQuality(eFolderQuality.XLarge));
        m_cachedLogResortQuality.Add("logresort_ramps_LM", new MaterialQuality(eFolderQuality.XLarge));
      }
      return m_cachedLogResortQuality;
    }
  }

  /// <summary>
  /// Campus map: 9 Large entries plus 4 XLarge _LM entries, 13 in all, cached after the first get.
  /// </summary>
  public override Dictionary<string, MaterialQuality> CampusQuality {
    get {
      if (m_cachedCampusQuality == null) {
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

        // "campus_buildings_LM" pairs with "campus_buildings", but "campus_buildings02" has no _LM
        // entry, so looking up "campus_buildings02_LM" finds nothing.
        m_cachedCampusQuality.Add("campus_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
        m_cachedCampusQuality.Add("campus_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
        m_cachedCampusQuality.Add("campus_buildings_LM", new MaterialQuality(eFolderQuality.XLarge));
        m_cachedCampusQuality.Add("campus_props_LM", new MaterialQuality(eFolderQuality.XLarge));
      }
      return m_cachedCampusQuality;
    }
  }

  /// <summary>
  /// Ghost town map: 10 Large entries plus 3 XLarge _LM entries, 13 in all, built on the first get
  /// only.
  /// </summary>
  public override Dictionary<string, MaterialQuality> GhostTownQuality {
    get {
      if (m_cachedGhostTownQuality == null) {
        m_cachedGhostTownQuality = new Dictionary<string, MaterialQuality>();
        m_cachedGhostTownQuality.Add("ghosttown_alpha", new MaterialQuality(eFolderQuality.Large));
        m_cachedGhostTownQuality.Add("ghosttown_billboards", new MaterialQuality(eFolderQuality.Large));
        m_cachedGhostTownQuality.Add("ghosttown_building_A", new MaterialQuality(eFolderQuality.Large));
        m_cachedGhostTownQuality.Add("ghosttown_building_B", new MaterialQuality(eFolderQuality.Large));
        m_cachedGhostTownQuality.Add("ghosttown_ground", new MaterialQuality(eFolderQuality.Large));
        m_cachedGhostTownQuality.Add("ghosttown_houses", new MaterialQuality(eFolderQuality.Large));
        m_cachedGhostTownQuality.Add("ghosttown_props", new MaterialQuality(eFolderQuality.Large));
        m_cachedGhostTownQuality.Add("ghosttown_sky", new MaterialQuality(eFolderQuality.Large));
        m_cachedGhostTownQuality.Add("ghosttown_terrain", new MaterialQuality(eFolderQuality.Large));
        m_cachedGhostTownQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));

        // Only alpha, ground and props get _LM keys here; building_A, building_B, houses and
        // terrain appear at Large alone.
        m_cachedGhostTownQuality.Add("ghosttown_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
        m_cachedGhostTownQuality.Add("ghosttown_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
        m_cachedGhostTownQuality.Add("ghosttown_props_LM", new MaterialQuality(eFolderQuality.XLarge));
      }
      return m_cachedGhostTownQuality;
    }
  }

  /// <summary>
  /// Train station map: 10 Large entries plus 4 XLarge _LM entries, 14 in all, cached like the
  /// others.
  /// </summary>
  public override Dictionary<string, MaterialQuality> TrainStationQuality {
    get {
      if (m_cachedTrainStationQuality == null) {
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

        // The single Large "trainstation_ground" key has two _LM keys, ground01 and ground02, so
        // Large and _LM names here do not map one to one.
        m_cachedTrainStationQuality.Add("trainstation_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
        m_cachedTrainStationQuality.Add("trainstation_ground01_LM", new MaterialQuality(eFolderQuality.XLarge));
        m_cachedTrainStationQuality.Add("trainstation_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
        m_cachedTrainStationQuality.Add("trainstation_props_LM", new MaterialQuality(eFolderQuality.XLarge));
      }
      return m_cachedTrainStationQuality;
    }
  }

  /// <summary>
  /// Mall map: 9 Large entries plus 4 XLarge _LM entries, 13 in all, filled once and reused.
  /// </summary>
  public override Dictionary<string, MaterialQuality> MallQuality {
    get {
      if (m_cachedMallQuality == null) {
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

        // Each _LM key here does have a Large key with the same base name (alpha, ground, props,
        // structures), unlike several other levels.
        m_cachedMallQuality.Add("mall_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
        m_cachedMallQuality.Add("mall_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
        m_cachedMallQuality.Add("mall_props_LM", new MaterialQuality(eFolderQuality.XLarge));
        m_cachedMallQuality.Add("mall_structures_LM", new MaterialQuality(eFolderQuality.XLarge));
      }
      return m_cachedMallQuality;
    }
  }

  /// <summary>
  /// Fun fair beach map: 11 Large entries plus 4 XLarge _LM entries, 15 in all, built on first
  /// access.
  /// </summary>
  public override Dictionary<string, MaterialQuality> FunFairBeachQuality {
    get {
      if (m_cachedFunFairBeachQuality == null) {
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

        // "funfairbeach_shops_LM" exists but there is no matching _LM key for
        // "funfairbeach_shops02", although both ground variants have one.
        m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM", new MaterialQuality(eFolderQuality.XLarge));
        m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
        m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
        m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM", new MaterialQuality(eFolderQuality.XLarge));
      }
      // Like the other level getters, this returns the shared cached dictionary. Nothing in this
      // class resets the cache field, so the entries stay as first built.
      return m_cachedFunFairBeachQuality;
    }
  }
}
