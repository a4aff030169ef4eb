/*
 * Supplies fixed quality settings for a medium-tier Android device. These cover folder quality
 * tiers for character and board parts (separate values for play and for the locker), rendering and
 * effect toggles, skinning, frame rates, and a material-to-tier table for each map. The scalar
 * overrides are constant getters with no state. Each map table is built on its first read into a
 * cache field inherited from BaseDeviceQuality, and that same instance is returned on every later
 * read. In every map table, names ending in "_LM" map to XLarge and all other names, including the
 * shared "pickups_coins" entry, map to Large.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Only values are chosen here; when and how each override is read is up to BaseDeviceQuality, so
/// changing a value here changes only what this profile answers.
/// </summary>
public class AndroidMediumDeviceQuality : BaseDeviceQuality {
	
	/// <summary>
	/// In play the character body, lightmap, skateboard and wheels are Medium, while trucks are
	/// Small. Compare the locker group below, where every part is Large.
	/// </summary>
	protected override eFolderQuality _CharacterBody {
		get { return eFolderQuality.Medium; }
	}
	
	protected override eFolderQuality _CharacterLightmap {
		get { return eFolderQuality.Medium; }
	}
	
	protected override eFolderQuality _Skateboard {
		get { return eFolderQuality.Medium; }
	}
	
	/// <summary>
	/// Trucks are the only part in this profile given Small.
	/// </summary>
	protected override eFolderQuality _TrucksBoard {
		get { return eFolderQuality.Small; }
	}
	
	protected override eFolderQuality _WheelsBoard {
		get { return eFolderQuality.Medium; }
	}
	
	/// <summary>
	/// The four locker overrides all answer Large, independent of the in-play tiers above. Raising
	/// or lowering one group does not affect the other.
	/// </summary>
	protected override eFolderQuality _LockerCharacterBody {
		get { return eFolderQuality.Large; }
	}
	
	protected override eFolderQuality _LockerSkateboard {
		get { return eFolderQuality.Large; }
	}
	
	protected override eFolderQuality _LockerTrucksBoard {
		get { return eFolderQuality.Large; }
	}
	
	protected override eFolderQuality _LockerWheelsBoard {
		get { return eFolderQuality.Large; }
	}
	
	/// <summary>
	/// Constant true; any caller reads the same answer for every level.
	/// </summary>
	protected override bool _HasLowresLevels {
		get { return true; }
	}
	
	/// <summary>
	/// An int level rather than a flag. This profile answers 0 while the other tiers come from the
	/// enum values above.
	/// </summary>
	protected override int _AntialiasingLevel {
		get { return 0; }
	}

	/// <summary>
	/// Unity's SkinQuality.Bone2 limits skinned meshes to at most two bone influences per vertex.
	/// </summary>
	protected override SkinQuality _SkinQuality {
		get { return SkinQuality.Bone2; }
	}
	
	protected override bool _HasExtraGroup {
		get { return true; }
	}
	
	/// <summary>
	/// Ground specular and the fast player diffuse path are both answered false. Every effect and
	/// pickup toggle below is answered true.
	/// </summary>
	protected override bool _GroundHasSpecular {
		get { return false; }
	}
	
	protected override bool _PlayerDiffuseFast {
		get { return false; }
	}
	
	protected override bool _SparkEffect {
		get { return true; }
	}
	
	protected override bool _BloodEffect {
		get { return true; }
	}
	
	protected override bool _PickupItemIdle {
		get { return true; }
	}
	
	protected override bool _PickupItemVanish {
		get { return true; }
	}
	
	/// <summary>
	/// Constant true, like the effect toggles above it.
	/// </summary>
	protected override bool _AdvanceShadow {
		get { return true; }
	}
	
#region Kamcord
	
	/// <summary>
	/// Both flags in this region answer false, but the frame-rate value below still answers 30. Any
	/// reader that uses it regardless of these flags would still get that number.
	/// </summary>
	protected override bool _HasKamcord {
		get { return false; }
	}
	
	protected override bool _HasDefaultKamcordOn {
		get { return false; }
	}
	
	/// <summary>
	/// Declared as uint, unlike the int game frame rate below, so callers comparing the two need a
	/// cast.
	/// </summary>
	protected override uint _KamcordFPS {
		get { return 30; }
	}
	
#endregion
	
	/// <summary>
	/// Sixty, twice the 30 given in the region above.
	/// </summary>
	protected override int _GameFPS {
		get { return 60; }
	}
	
	/// <summary>
	/// Lazy build: the first read finds the inherited cache field null, fills a new dictionary and
	/// stores it. Every later read skips the block and returns the same object, so a caller that
	/// adds to or removes from the returned dictionary changes it for every later reader.
	/// </summary>
	public override Dictionary<string, MaterialQuality> NewYorkQuality {
		get {
			// Only a null field triggers the build. If some other code sets the field to a
			// non-null dictionary first, that dictionary is returned as is.
			if (m_cachedNewYorkQuality == null)
			{
				// Dictionary.Add throws ArgumentException on a repeated key. Adding a name twice
				// in this list would therefore fail on the first read, not at compile time. Keys
				// use the default ordinal comparer, so lookups are case-sensitive: "newyork_road"
				// and "NewYork_road" are different keys.
				m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();
				
				// Every entry gets its own new MaterialQuality instance; no instance is shared
				// between keys or between maps.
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
				// "pickups_coins" appears in every map table. Each map has its own dictionary, so
				// the repeated key never collides.
				m_cachedNewYorkQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_billboards", new MaterialQuality(eFolderQuality.Large));
				
				// Names ending in "_LM" get XLarge. New York totals 14 Large plus 6 XLarge, which
				// gives 20 entries.
				m_cachedNewYorkQuality.Add("newyork_props_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings01_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings03_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_road_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			
			// Returns the cached instance, whether it was filled just now or on an earlier read.
			return m_cachedNewYorkQuality;
		}
	}

	/// <summary>
	/// Same lazy pattern as New York, stored in its own inherited cache field. Building one map's
	/// table never builds another's.
	/// </summary>
	public override Dictionary<string, MaterialQuality> ArmyBaseQuality {
		get {
			if (m_cachedArmyBaseQuality == null)
			{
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
				// Army base totals 12 Large entries, coins included.
				m_cachedArmyBaseQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
				
				// Three "_LM" names at XLarge, for 15 entries in all.
				m_cachedArmyBaseQuality.Add("armybase_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedArmyBaseQuality.Add("armybase_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedArmyBaseQuality.Add("armybase_props_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedArmyBaseQuality;
		}
	}
	
	/// <summary>
	/// Same lazy, build-once pattern for the log resort table.
	/// </summary>
	public override Dictionary<string, MaterialQuality> LogResortQuality {
		get {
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
				// Eleven Large entries, coins included.
				m_cachedLogResortQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
				
				// Four "_LM" names at XLarge, for 15 entries in all.
				m_cachedLogResortQuality.Add("logresort_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_buildings_01_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_buildings_02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_ramps_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedLogResortQuality;
		}
	}

	/// <summary>
	/// Same lazy pattern, cached separately for the campus table.
	/// </summary>
	public override Dictionary<string, MaterialQuality> CampusQuality {
		get {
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
				// Nine Large entries, coins included.
				m_cachedCampusQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
				
				// Four "_LM" names at XLarge, for 13 entries in all.
				m_cachedCampusQuality.Add("campus_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_buildings_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_props_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedCampusQuality;
		}
	}

	/// <summary>
	/// Same lazy pattern, cached separately for the ghost town table.
	/// </summary>
	public override Dictionary<string, MaterialQuality> GhostTownQuality {
		get {
			if (m_cachedGhostTownQuality == null)
			{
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
				// Ten Large entries, coins included.
				m_cachedGhostTownQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
				
				// Three "_LM" names at XLarge, for 13 entries in all.
				m_cachedGhostTownQuality.Add("ghosttown_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedGhostTownQuality.Add("ghosttown_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedGhostTownQuality.Add("ghosttown_props_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedGhostTownQuality;
		}
	}

	/// <summary>
	/// Same lazy pattern, cached separately for the train station table.
	/// </summary>
	public override Dictionary<string, MaterialQuality> TrainStationQuality {
		get {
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
				// Ten Large entries, coins included.
				m_cachedTrainStationQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
				
				// Four "_LM" names at XLarge, for 14 entries in all.
				m_cachedTrainStationQuality.Add("trainstation_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_ground01_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_props_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedTrainStationQuality;
		}
	}

	/// <summary>
	/// Same lazy pattern, cached separately for the mall table.
	/// </summary>
	public override Dictionary<string, MaterialQuality> MallQuality {
		get {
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
				// Nine Large entries, coins included.
				m_cachedMallQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
				
				// Four "_LM" names at XLarge, for 13 entries in all.
				m_cachedMallQuality.Add("mall_alpha_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_props_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedMallQuality.Add("mall_structures_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedMallQuality;
		}
	}

	/// <summary>
	/// Same lazy pattern, cached separately for the fun fair beach table.
	/// </summary>
	public override Dictionary<string, MaterialQuality> FunFairBeachQuality {
		get {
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
				// Eleven Large entries, coins included.
				m_cachedFunFairBeachQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Large));
				
				// Four "_LM" names at XLarge, for 15 entries in all.
				m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM", new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM", new MaterialQuality(eFolderQuality.XLarge));
			}
			
			// Returns the cached fun fair beach table. As with every map, later reads return this
			// same object.
			return m_cachedFunFairBeachQuality;
		}
	}
}
