/*
 * Supplies one fixed set of quality settings as overrides of BaseDeviceQuality. Character and
 * board parts use Small folder quality, local and remote skinning use Bone2, the game runs at 30
 * frames per second, and most optional effects are switched off. Every scalar property returns a
 * constant, so none of these values depends on runtime state. Each per-level property builds a map
 * from material name to MaterialQuality on its first read and stores it in a cached field that
 * this class does not declare. It returns that same dictionary on every later read, so a change
 * made through one caller is seen by all later callers.
 */
using System.Collections.Generic;
using UnityEngine;

public class WP8SlowDeviceQualityMM : BaseDeviceQuality
{
	/// <summary>
	/// This property and the four below give character and board folders Small, while every level
	/// material further down is given Medium.
	/// </summary>
	protected override eFolderQuality _CharacterBody
	{
		get
		{
			return eFolderQuality.Small;
		}
	}

	/// <summary>
	/// The character lightmap follows the same Small setting as the character body, so the two
	/// folders stay at one quality.
	/// </summary>
	protected override eFolderQuality _CharacterLightmap
	{
		get
		{
			return eFolderQuality.Small;
		}
	}

	/// <summary>
	/// The skateboard deck, trucks and wheels all resolve to Small, so a board is never assembled
	/// from mixed folder qualities under this profile.
	/// </summary>
	protected override eFolderQuality _Skateboard
	{
		get
		{
			return eFolderQuality.Small;
		}
	}

	protected override eFolderQuality _TrucksBoard
	{
		get
		{
			return eFolderQuality.Small;
		}
	}

	protected override eFolderQuality _WheelsBoard
	{
		get
		{
			return eFolderQuality.Small;
		}
	}

	/// <summary>
	/// Constant 0.066 for the multiplayer sync rate. It is returned unchanged on every read, with
	/// no per-device adjustment here.
	/// </summary>
	protected override float _MultiplayerSyncRate
	{
		get
		{
			return 0.066f;
		}
	}

	/// <summary>
	/// The fast multiplayer diff option is switched on alongside the sync rate above.
	/// </summary>
	protected override bool _MultiplayerDiffFast
	{
		get
		{
			return true;
		}
	}

	/// <summary>
	/// Remote and local skin quality are both Bone2, so other players' characters get the same
	/// skinning setting as the local one.
	/// </summary>
	protected override SkinQuality _SkinQualityRemote
	{
		get
		{
			return SkinQuality.Bone2;
		}
	}

	protected override SkinQuality _SkinQuality
	{
		get
		{
			return SkinQuality.Bone2;
		}
	}

	/// <summary>
	/// Low-resolution levels are enabled, while the extra group below is disabled.
	/// </summary>
	protected override bool _HasLowresLevels
	{
		get
		{
			return true;
		}
	}

	protected override bool _HasExtraGroup
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// Ground specular is off and fast player diffuse is on. Both values point toward the cheaper
	/// option of their pair.
	/// </summary>
	protected override bool _GroundHasSpecular
	{
		get
		{
			return false;
		}
	}

	protected override bool _PlayerDiffuseFast
	{
		get
		{
			return true;
		}
	}

	/// <summary>
	/// Spark, blood and advanced shadow effects all return false, so each effect that reads these
	/// flags stays off under this profile.
	/// </summary>
	protected override bool _SparkEffect
	{
		get
		{
			return false;
		}
	}

	protected override bool _BloodEffect
	{
		get
		{
			return false;
		}
	}

	protected override bool _AdvanceShadow
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// The feature is reported absent, and the default-on flag below is false as well, so the two
	/// flags never disagree.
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

	/// <summary>
	/// Capture rate of 30, matching _GameFPS below. This one is unsigned and that one is int, so
	/// keep both in range of their own types when changing them.
	/// </summary>
	protected override uint _KamcordFPS
	{
		get
		{
			return 30u;
		}
	}

	/// <summary>
	/// Target game frame rate of 30 frames per second for this profile.
	/// </summary>
	protected override int _GameFPS
	{
		get
		{
			return 30;
		}
	}

	/// <summary>
	/// Twenty New York materials, all Medium. Dictionary.Add throws ArgumentException on a repeated
	/// key, so each name added here must stay unique within this map, or the first read will throw.
	/// </summary>
	public override Dictionary<string, MaterialQuality> NewYorkQuality
	{
		get
		{
			// Null means the map is not built yet. This class never resets the field, so the build
			// runs at most once per instance, and later reads skip straight to the return.
			if (this.m_cachedNewYorkQuality == null)
			{
				this.m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();
				this.m_cachedNewYorkQuality.Add("newyork_alpha", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedNewYorkQuality.Add("newyork_buildings_brooklyn", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedNewYorkQuality.Add("newyork_buildings_shops", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedNewYorkQuality.Add("newyork_buildings_timessquare", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedNewYorkQuality.Add("newyork_buildings_wallstreet", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedNewYorkQuality.Add("newyork_graffitisalpha", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedNewYorkQuality.Add("newyork_ground_tiles", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedNewYorkQuality.Add("newyork_metro", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedNewYorkQuality.Add("newyork_props", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedNewYorkQuality.Add("newyork_ramps", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedNewYorkQuality.Add("newyork_road", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedNewYorkQuality.Add("newyork_sky", new MaterialQuality(eFolderQuality.Medium));
				// pickups_coins appears in every level map. Each map is its own dictionary, so
				// repeating the key across maps is allowed.
				this.m_cachedNewYorkQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedNewYorkQuality.Add("newyork_billboards", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedNewYorkQuality.Add("newyork_props_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedNewYorkQuality.Add("newyork_buildings01_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedNewYorkQuality.Add("newyork_buildings02_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedNewYorkQuality.Add("newyork_buildings03_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedNewYorkQuality.Add("newyork_ground_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedNewYorkQuality.Add("newyork_road_LM", new MaterialQuality(eFolderQuality.Medium));
			}
			return this.m_cachedNewYorkQuality;
		}
	}

	/// <summary>
	/// Fifteen army base materials, all Medium, built on first read with the same unique-key rule
	/// for Add.
	/// </summary>
	public override Dictionary<string, MaterialQuality> ArmyBaseQuality
	{
		get
		{
			if (this.m_cachedArmyBaseQuality == null)
			{
				this.m_cachedArmyBaseQuality = new Dictionary<string, MaterialQuality>();
				this.m_cachedArmyBaseQuality.Add("armybase_alpha", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedArmyBaseQuality.Add("armybase_billboards", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedArmyBaseQuality.Add("armybase_buildingbrick", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedArmyBaseQuality.Add("armybase_concrete01", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedArmyBaseQuality.Add("armybase_concrete02", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedArmyBaseQuality.Add("armybase_concrete03", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedArmyBaseQuality.Add("armybase_flare", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedArmyBaseQuality.Add("armybase_ground", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedArmyBaseQuality.Add("armybase_plane", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedArmyBaseQuality.Add("armybase_props", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedArmyBaseQuality.Add("armybase_sky", new MaterialQuality(eFolderQuality.Medium));
				// pickups_coins sits between the base materials and the _LM entries, as in every
				// other level map.
				this.m_cachedArmyBaseQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedArmyBaseQuality.Add("armybase_alpha_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedArmyBaseQuality.Add("armybase_ground_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedArmyBaseQuality.Add("armybase_props_LM", new MaterialQuality(eFolderQuality.Medium));
			}
			return this.m_cachedArmyBaseQuality;
		}
	}

	/// <summary>
	/// Fifteen log resort materials, all Medium, cached after the first read.
	/// </summary>
	public override Dictionary<string, MaterialQuality> LogResortQuality
	{
		get
		{
			if (this.m_cachedLogResortQuality == null)
			{
				this.m_cachedLogResortQuality = new Dictionary<string, MaterialQuality>();
				this.m_cachedLogResortQuality.Add("logresort_alpha", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedLogResortQuality.Add("logresort_buildings_01", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedLogResortQuality.Add("logresort_buildings_02", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedLogResortQuality.Add("logresort_billboards", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedLogResortQuality.Add("logresort_groundtile_01", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedLogResortQuality.Add("logresort_groundtile_02", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedLogResortQuality.Add("logresort_groundtile_03", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedLogResortQuality.Add("logresort_groundtile_ends", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedLogResortQuality.Add("logresort_ramps", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedLogResortQuality.Add("logresort_sky", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedLogResortQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedLogResortQuality.Add("logresort_ground_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedLogResortQuality.Add("logresort_buildings_01_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedLogResortQuality.Add("logresort_buildings_02_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedLogResortQuality.Add("logresort_ramps_LM", new MaterialQuality(eFolderQuality.Medium));
			}
			return this.m_cachedLogResortQuality;
		}
	}

	/// <summary>
	/// Thirteen campus materials, all Medium. The cached field keeps the same dictionary for every
	/// later read.
	/// </summary>
	public override Dictionary<string, MaterialQuality> CampusQuality
	{
		get
		{
			if (this.m_cachedCampusQuality == null)
			{
				this.m_cachedCampusQuality = new Dictionary<string, MaterialQuality>();
				this.m_cachedCampusQuality.Add("campus_alpha", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedCampusQuality.Add("campus_billboards", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedCampusQuality.Add("campus_buildings", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedCampusQuality.Add("campus_buildings02", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedCampusQuality.Add("campus_ground", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedCampusQuality.Add("campus_ground02", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedCampusQuality.Add("campus_props", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedCampusQuality.Add("campus_sky", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedCampusQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedCampusQuality.Add("campus_alpha_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedCampusQuality.Add("campus_ground_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedCampusQuality.Add("campus_buildings_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedCampusQuality.Add("campus_props_LM", new MaterialQuality(eFolderQuality.Medium));
			}
			return this.m_cachedCampusQuality;
		}
	}

	/// <summary>
	/// Thirteen ghost town materials, all Medium, built lazily the same way as the other level
	/// maps.
	/// </summary>
	public override Dictionary<string, MaterialQuality> GhostTownQuality
	{
		get
		{
			if (this.m_cachedGhostTownQuality == null)
			{
				this.m_cachedGhostTownQuality = new Dictionary<string, MaterialQuality>();
				this.m_cachedGhostTownQuality.Add("ghosttown_alpha", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedGhostTownQuality.Add("ghosttown_billboards", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedGhostTownQuality.Add("ghosttown_building_A", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedGhostTownQuality.Add("ghosttown_building_B", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedGhostTownQuality.Add("ghosttown_ground", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedGhostTownQuality.Add("ghosttown_houses", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedGhostTownQuality.Add("ghosttown_props", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedGhostTownQuality.Add("ghosttown_sky", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedGhostTownQuality.Add("ghosttown_terrain", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedGhostTownQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedGhostTownQuality.Add("ghosttown_alpha_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedGhostTownQuality.Add("ghosttown_ground_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedGhostTownQuality.Add("ghosttown_props_LM", new MaterialQuality(eFolderQuality.Medium));
			}
			return this.m_cachedGhostTownQuality;
		}
	}

	/// <summary>
	/// Fourteen train station materials, all Medium. This map has three _LM entries besides alpha,
	/// with two separate ground lightmap names.
	/// </summary>
	public override Dictionary<string, MaterialQuality> TrainStationQuality
	{
		get
		{
			if (this.m_cachedTrainStationQuality == null)
			{
				this.m_cachedTrainStationQuality = new Dictionary<string, MaterialQuality>();
				this.m_cachedTrainStationQuality.Add("trainstation_alpha", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedTrainStationQuality.Add("trainstation_billboards", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedTrainStationQuality.Add("trainstation_buildings", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedTrainStationQuality.Add("trainstation_ground", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedTrainStationQuality.Add("trainstation_lightbeam", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedTrainStationQuality.Add("trainstation_props", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedTrainStationQuality.Add("trainstation_sky", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedTrainStationQuality.Add("trainstation_trains", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedTrainStationQuality.Add("trainstation_walls", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedTrainStationQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedTrainStationQuality.Add("trainstation_alpha_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedTrainStationQuality.Add("trainstation_ground01_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedTrainStationQuality.Add("trainstation_ground02_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedTrainStationQuality.Add("trainstation_props_LM", new MaterialQuality(eFolderQuality.Medium));
			}
			return this.m_cachedTrainStationQuality;
		}
	}

	/// <summary>
	/// Thirteen mall materials, all Medium, built once and then reused.
	/// </summary>
	public override Dictionary<string, MaterialQuality> MallQuality
	{
		get
		{
			if (this.m_cachedMallQuality == null)
			{
				this.m_cachedMallQuality = new Dictionary<string, MaterialQuality>();
				this.m_cachedMallQuality.Add("mall_alpha", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedMallQuality.Add("mall_billboards", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedMallQuality.Add("mall_construction", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedMallQuality.Add("mall_ground", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedMallQuality.Add("mall_props", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedMallQuality.Add("mall_sky", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedMallQuality.Add("mall_storefront", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedMallQuality.Add("mall_structures", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedMallQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedMallQuality.Add("mall_alpha_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedMallQuality.Add("mall_ground_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedMallQuality.Add("mall_props_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedMallQuality.Add("mall_structures_LM", new MaterialQuality(eFolderQuality.Medium));
			}
			return this.m_cachedMallQuality;
		}
	}

	/// <summary>
	/// Fifteen fun fair beach materials, all Medium. Adding or renaming a material here only
	/// affects this level's map, because each map has its own cached field.
	/// </summary>
	public override Dictionary<string, MaterialQuality> FunFairBeachQuality
	{
		get
		{
			if (this.m_cachedFunFairBeachQuality == null)
			{
				this.m_cachedFunFairBeachQuality = new Dictionary<string, MaterialQuality>();
				this.m_cachedFunFairBeachQuality.Add("funfairbeach_alpha", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedFunFairBeachQuality.Add("funfairbeach_billboards", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedFunFairBeachQuality.Add("funfairbeach_buildings", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedFunFairBeachQuality.Add("funfairbeach_graffitisalpha", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedFunFairBeachQuality.Add("funfairbeach_ground", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedFunFairBeachQuality.Add("funfairbeach_ground02", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedFunFairBeachQuality.Add("funfairbeach_props", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedFunFairBeachQuality.Add("funfairbeach_shops", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedFunFairBeachQuality.Add("funfairbeach_shops02", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedFunFairBeachQuality.Add("funfairbeach_sky", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedFunFairBeachQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM", new MaterialQuality(eFolderQuality.Medium));
				this.m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM", new MaterialQuality(eFolderQuality.Medium));
			}
			return this.m_cachedFunFairBeachQuality;
		}
	}
}
