/// <summary>
/// Supplies one fixed set of quality choices for a class of device, and every override returns a
/// constant, so the answers never change at run time. Asset-folder properties return Medium for the
/// character body, character lightmap and skateboard, and Small for trucks and wheels. Both
/// frame-rate properties return 30, and most boolean flags return false. Each level property builds
/// a dictionary from material name to MaterialQuality on its first read and stores it in a cache
/// field. Every later read returns that same instance, and every material entry in every level here
/// is set to Medium.
/// </summary>
public class AndroidSlowLargeDeviceQualityMM : BaseDeviceQuality {
	#region implemented abstract members of BaseDeviceQuality
	/// <summary>
	/// Body, lightmap and skateboard all return Medium, so changing one of them to match the Small
	/// trucks and wheels below must be done property by property.
	/// </summary>
	protected override eFolderQuality _CharacterBody {
		get {
			return eFolderQuality.Medium;
		}
	}

	protected override eFolderQuality _CharacterLightmap {
		get {
			return eFolderQuality.Medium;
		}
	}

	protected override eFolderQuality _Skateboard {
		get {
			return eFolderQuality.Medium;
		}
	}

	/// <summary>
	/// Trucks and wheels are the only eFolderQuality properties in this class that return Small.
	/// Every other one, including every material in the level dictionaries, returns Medium.
	/// </summary>
	protected override eFolderQuality _TrucksBoard {
		get {
			return eFolderQuality.Small;
		}
	}

	protected override eFolderQuality _WheelsBoard {
		get {
			return eFolderQuality.Small;
		}
	}

	/// <summary>
	/// Returned as a bare float constant with no unit stated in this class, so a new value must
	/// match however the caller reads it.
	/// </summary>
	protected override float _MultiplayerSyncRate {
		get {
			return 0.033f;
		}
	}

	protected override bool _MultiplayerDiffFast {
		get {
			return true;
		}
	}

    /// <summary>
    /// Both skin-quality properties return Bone2, which in Unity limits each skinned vertex to at
    /// most two bone influences. Changing only one of them makes the two properties disagree.
    /// </summary>
    protected override UnityEngine.SkinQuality _SkinQualityRemote{
        get{
            return UnityEngine.SkinQuality.Bone2;
        }
    }
	protected override UnityEngine.SkinQuality _SkinQuality {
		get {
			return UnityEngine.SkinQuality.Bone2;
		}
	}

	/// <summary>
	/// Only three boolean flags here return true: this one, _MultiplayerDiffFast and
	/// _PlayerDiffuseFast. _HasExtraGroup, _GroundHasSpecular, _SparkEffect, _BloodEffect,
	/// _AdvanceShadow and the two flags after them all return false.
	/// </summary>
	protected override bool _HasLowresLevels {
		get {
			return true;
		}
	}

	protected override bool _HasExtraGroup {
		get {
			return false;
		}
	}

	protected override bool _GroundHasSpecular {
		get {
			return false;
		}
	}

	/// <summary>
	/// Independent of _GroundHasSpecular above; nothing in this class ties one flag's value to
	/// another, so each can be flipped on its own.
	/// </summary>
	protected override bool _PlayerDiffuseFast {
		get {
			return true;
		}
	}

	protected override bool _SparkEffect {
		get {
			return false;
		}
	}

	protected override bool _BloodEffect {
		get {
			return false;
		}
	}

	protected override bool _AdvanceShadow {
		get {
			return false;
		}
	}

	/// <summary>
	/// This flag and the default-on flag after it both return false. The frame-rate property that
	/// follows still returns 30, since nothing here links the three values.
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
	/// Declared uint, unlike the int _GameFPS below, so the two 30 values are separate constants
	/// and editing one leaves the other unchanged.
	/// </summary>
	protected override uint _KamcordFPS {
		get {
			return 30;
		}
	}

	/// <summary>
	/// Declared int, while the frame-rate property above is uint. Keep the value non-negative if it
	/// is ever shared with that property.
	/// </summary>
	protected override int _GameFPS {
		get {
			return 30;
		}
	}
	#endregion

	#region implemented abstract members of DeviceQuality
	/// <summary>
	/// Built lazily. The null test below means only the first read that finds the cache field null
	/// fills it. Every later read returns that same dictionary object, so entries a caller adds,
	/// removes or edits are seen by all later readers.
	/// </summary>
	public override System.Collections.Generic.Dictionary<string, MaterialQuality> NewYorkQuality {
		get {
			// Dictionary.Add throws ArgumentException on a repeated key, so a new entry must use a
			// name not already in this list. Keys are compared with the default case-sensitive
			// string comparer, so "newyork_props_LM" and "newyork_props_lm" would count as two
			// keys.
			if(m_cachedNewYorkQuality == null){				
				m_cachedNewYorkQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
				// Twenty entries in all, each given Medium. To change one material, edit only its
				// eFolderQuality argument, since a lookup must match the key string exactly.
				m_cachedNewYorkQuality.Add("newyork_alpha",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings_brooklyn",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings_shops",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings_timessquare",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings_wallstreet",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_graffitisalpha",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_ground_tiles",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_metro",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_props",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_ramps",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_road",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_sky",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_billboards",new MaterialQuality(eFolderQuality.Medium));
				// The six entries ending in _LM go into the same dictionary as the base materials
				// and get the same Medium value. Nothing in this class treats the suffix
				// specially.
				m_cachedNewYorkQuality.Add("newyork_props_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings01_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings02_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings03_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_ground_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_road_LM",new MaterialQuality(eFolderQuality.Medium));
			}
			// Once the field is set, it is returned as is and the Add calls above are skipped.
			// That skip is what keeps a second read from hitting duplicate keys and throwing.
			return m_cachedNewYorkQuality;
		}
	}

	/// <summary>
	/// Same lazy pattern as NewYorkQuality: fifteen entries, three of them _LM, all Medium, built
	/// on the first read that finds the cache field null.
	/// </summary>
	public override System.Collections.Generic.Dictionary<string, MaterialQuality> ArmyBaseQuality {
		get {
			if(m_cachedArmyBaseQuality == null){				
				m_cachedArmyBaseQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
				m_cachedArmyBaseQuality.Add("armybase_alpha",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_billboards",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_buildingbrick",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_concrete01",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_concrete02",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_concrete03",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_flare",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_ground",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_plane",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_props",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_sky",new MaterialQuality(eFolderQuality.Medium));
				// pickups_coins is added to every level dictionary. Each dictionary is a separate
				// object, so the shared key raises no duplicate-key error, but its quality has to
				// be edited in each dictionary to change it for every level.
				m_cachedArmyBaseQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_alpha_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_ground_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_props_LM",new MaterialQuality(eFolderQuality.Medium));
			}
			return m_cachedArmyBaseQuality;
		}
	}

	/// <summary>
	/// Fifteen entries, four of them _LM, all Medium. The cache check and the single build match
	/// the other level properties.
	/// </summary>
	public override System.Collections.Generic.Dictionary<string, MaterialQuality> LogResortQuality {
		get {
			if(m_cachedLogResortQuality == null){				
				m_cachedLogResortQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
				m_cachedLogResortQuality.Add("logresort_alpha",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_buildings_01",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_buildings_02",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_billboards",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_groundtile_01",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_groundtile_02",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_groundtile_03",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_groundtile_ends",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_ramps",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_sky",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_ground_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_buildings_01_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_buildings_02_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_ramps_LM",new MaterialQuality(eFolderQuality.Medium));
			}
			// Returns the stored instance on every read after the first, so a caller sees the same
			// fifteen entries unless someone has changed the dictionary.
			return m_cachedLogResortQuality;
		}
	}

	/// <summary>
	/// Thirteen entries, four of them _LM, all Medium, filled only on the first read that finds the
	/// cache field null.
	/// </summary>
	public override System.Collections.Generic.Dictionary<string, MaterialQuality> CampusQuality {
		get {
			if(m_cachedCampusQuality == null){				
				m_cachedCampusQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
				m_cachedCampusQuality.Add("campus_alpha",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_billboards",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_buildings",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_buildings02",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_ground",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_ground02",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_props",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_sky",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_alpha_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_ground_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_buildings_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_props_LM",new MaterialQuality(eFolderQuality.Medium));
			}
			return m_cachedCampusQuality;
		}
	}

	/// <summary>
	/// Thirteen entries, three of them _LM, all Medium. Keys within this list must stay distinct or
	/// Add throws while the cache is being built.
	/// </summary>
	public override System.Collections.Generic.Dictionary<string, MaterialQuality> GhostTownQuality {
		get {
			if(m_cachedGhostTownQuality == null){				
				m_cachedGhostTownQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
				m_cachedGhostTownQuality.Add("ghosttown_alpha",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_billboards",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_building_A",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_building_B",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_ground",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_houses",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_props",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_sky",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_terrain",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_alpha_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_ground_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_props_LM",new MaterialQuality(eFolderQuality.Medium));
			}
			return m_cachedGhostTownQuality;
		}
	}

	/// <summary>
	/// Fourteen entries, four of them _LM, all Medium. If Add throws partway through, the cache
	/// field already holds the partly filled dictionary, so the next read skips the build and
	/// returns it incomplete.
	/// </summary>
	public override System.Collections.Generic.Dictionary<string, MaterialQuality> TrainStationQuality {
		get {
			if(m_cachedTrainStationQuality == null){				
				m_cachedTrainStationQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
				m_cachedTrainStationQuality.Add("trainstation_alpha",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_billboards",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_buildings",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_ground",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_lightbeam",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_props",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_sky",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_trains",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_walls",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_alpha_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_ground01_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_ground02_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_props_LM",new MaterialQuality(eFolderQuality.Medium));
			}
			return m_cachedTrainStationQuality;
		}
	}

	/// <summary>
	/// Thirteen entries, four of them _LM, all Medium, created once and then reused through the
	/// cache field.
	/// </summary>
	public override System.Collections.Generic.Dictionary<string, MaterialQuality> MallQuality {
		get {
			if(m_cachedMallQuality == null){				
				m_cachedMallQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
				m_cachedMallQuality.Add("mall_alpha",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_billboards",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_construction",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_ground",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_props",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_sky",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_storefront",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_structures",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_alpha_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_ground_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_props_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_structures_LM",new MaterialQuality(eFolderQuality.Medium));
			}
			return m_cachedMallQuality;
		}
	}

	/// <summary>
	/// Fifteen entries, four of them _LM, all Medium. As with the other levels, the dictionary is
	/// assigned to the cache field before it is filled.
	/// </summary>
	public override System.Collections.Generic.Dictionary<string, MaterialQuality> FunFairBeachQuality {
		get {
			if(m_cachedFunFairBeachQuality == null){				
				m_cachedFunFairBeachQuality = new System.Collections.Generic.Dictionary<string, MaterialQuality>();
				m_cachedFunFairBeachQuality.Add("funfairbeach_alpha",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_billboards",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_buildings",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_graffitisalpha",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_props",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops02",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_sky",new MaterialQuality(eFolderQuality.Medium));
				// The same key also appears in each of the other seven level dictionaries. An
				// entry added only here leaves those dictionaries unchanged.
				m_cachedFunFairBeachQuality.Add("pickups_coins",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM",new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM",new MaterialQuality(eFolderQuality.Medium));
			}
			// Returns the cached instance, so a caller that removes or replaces entries changes
			// what every later read of FunFairBeachQuality returns.
			return m_cachedFunFairBeachQuality;
		}
	}
	#endregion
}
