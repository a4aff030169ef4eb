/*
 * Defines a fixed device quality profile as a BaseDeviceQuality subclass: every override returns a
 * constant, so the profile never changes at runtime. The scalar overrides set texture folder
 * quality for the character and board parts, the multiplayer sync interval, skinning bone counts,
 * optional effects, recording options and the target frame rate. Each per-level property builds,
 * on first access, a dictionary that maps material names to a MaterialQuality, stores it in an
 * inherited m_cached field and returns that same instance on later reads. Every eFolderQuality
 * returned here, whether scalar or inside a dictionary entry, is Medium.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Only overrides are declared here; the backing m_cached dictionary fields and the abstract or
/// virtual members come from BaseDeviceQuality. To change one setting, edit the matching override;
/// other members are unaffected.
/// </summary>
public class WP8FastDeviceQualityMM : BaseDeviceQuality
{
	/// <summary>
	/// The character body and its lightmap both use Medium. Keeping these two equal means the body
	/// texture and its lightmap come from the same quality tier.
	/// </summary>
	protected override eFolderQuality _CharacterBody { get { return eFolderQuality.Medium; } }
	protected override eFolderQuality _CharacterLightmap { get { return eFolderQuality.Medium; } }
	
	/// <summary>
	/// All three skateboard parts (deck, trucks and wheels) use the same Medium tier as the
	/// character, so no part of the board loads from a different tier.
	/// </summary>
	protected override eFolderQuality _Skateboard { get { return eFolderQuality.Medium; } }
	protected override eFolderQuality _TrucksBoard { get { return eFolderQuality.Medium; } }
	protected override eFolderQuality _WheelsBoard { get { return eFolderQuality.Medium; } } 
	
	/// <summary>
	/// The float literals make this a floating-point division that yields 0.066f. Written as
	/// integer literals, 66/1000 would truncate to 0 before the conversion to float.
	/// </summary>
	protected override float _MultiplayerSyncRate { get { return 66.0f/1000.0f; } }
	/// <summary>
	/// Returns false, so the fast multiplayer diff path is not selected for this profile.
	/// </summary>
	protected override bool _MultiplayerDiffFast { get { return false; } }
	/// <summary>
	/// Bone4 is Unity's SkinQuality value that lets up to four bones influence each vertex. Remote
	/// players get the same skinning quality as the local player, so both look the same.
	/// </summary>
	protected override SkinQuality _SkinQualityRemote { get { return SkinQuality.Bone4; } }
	protected override SkinQuality _SkinQuality { get { return SkinQuality.Bone4; } }
	/// <summary>
	/// No low-resolution level variants are used with this profile. This is consistent with every
	/// level dictionary below requesting Medium materials.
	/// </summary>
	protected override bool _HasLowresLevels { get { return false; } }
	/// <summary>
	/// Enables the extra group. Ground specular is also on here, so this profile keeps both of
	/// these visual extras.
	/// </summary>
	protected override bool _HasExtraGroup { get { return true; } }
	protected override bool _GroundHasSpecular { get { return true; } }
	
	/// <summary>
	/// Returns false, so the faster diffuse path for the player is not used with this profile.
	/// </summary>
	protected override bool _PlayerDiffuseFast { get { return false; } }
	
	//
	// Particles
	//
	
	protected override bool _SparkEffect { get { return true; } }
	/// <summary>
	/// Both the spark and blood particle effects are enabled for this profile.
	/// </summary>
	protected override bool _BloodEffect { get { return true; } }
	
	/// <summary>
	/// Turns on the advanced shadow option.
	/// </summary>
	protected override bool _AdvanceShadow { get { return true; } }
	
	/// <summary>
	/// Recording is off and is not on by default.
	/// </summary>
	protected override bool _HasKamcord { get { return false; } }
	protected override bool _HasDefaultKamcordOn { get { return false; } }
	/// <summary>
	/// Returns 30 whatever _HasKamcord says, so any caller that reads the recording frame rate
	/// still gets a value.
	/// </summary>
	protected override uint _KamcordFPS { get { return 30; } }
	/// <summary>
	/// Targets 60 frames per second, twice the 30 returned for recording.
	/// </summary>
	protected override int _GameFPS { get { return 60; } }
		
	/// <summary>
	/// Lazily builds the New York material table: 13 base materials plus 7 lightmap entries, 20
	/// keys in all. Later reads return the cached instance without rebuilding it, so any change a
	/// caller makes to the dictionary is seen by every later caller.
	/// </summary>
	public override Dictionary<string, MaterialQuality> NewYorkQuality
	{
		get
		{
			// A null field means this is the first access. Once the dictionary is assigned, this
			// branch never runs again for this instance.
			if (m_cachedNewYorkQuality == null)
			{
				// The dictionary is assigned to the field before it is filled. If any Add below
				// throws, the field still holds a partly filled dictionary, and later reads return
				// it as it is.
				m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();
				
				// Dictionary.Add throws ArgumentException on a duplicate key, so every key added
				// within one level table must be unique.
				m_cachedNewYorkQuality.Add("newyork_alpha", new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings_brooklyn", new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings_shops", new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings_timessquare", new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_buildings_wallstreet", new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_graffitisalpha", new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_ground_tiles", new MaterialQuality(eFolderQuality.Medium));
   				m_cachedNewYorkQuality.Add("newyork_metro", new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_props", new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_ramps", new MaterialQuality(eFolderQuality.Medium));
    			m_cachedNewYorkQuality.Add("newyork_road", new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add("newyork_sky", new MaterialQuality(eFolderQuality.Medium));
				// The pickups_coins key appears in every level table. Each level has its own
				// dictionary, so repeating the key across levels does not conflict.
				m_cachedNewYorkQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				
				//Lightmap
				m_cachedNewYorkQuality.Add ("newyork_billboards", new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add ("newyork_props_LM", new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add ("newyork_buildings01_LM", new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add ("newyork_buildings02_LM", new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add ("newyork_buildings03_LM", new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add ("newyork_ground_LM", new MaterialQuality(eFolderQuality.Medium));
				m_cachedNewYorkQuality.Add ("newyork_road_LM", new MaterialQuality(eFolderQuality.Medium));
			}
			// Returns the shared cached reference, not a copy.
			return m_cachedNewYorkQuality;
		}
	}
	
	/// <summary>
	/// Same lazy pattern for the army base: 12 base materials plus 3 lightmap entries, 15 keys in
	/// total.
	/// </summary>
	public override Dictionary<string, MaterialQuality> ArmyBaseQuality
	{
		get
		{
			// Built once per instance, on the first read of this property.
			if (m_cachedArmyBaseQuality == null)
			{
				m_cachedArmyBaseQuality = new Dictionary<string, MaterialQuality>();
				
				m_cachedArmyBaseQuality.Add("armybase_alpha", new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_billboards", new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_buildingbrick", new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_concrete01", new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_concrete02", new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_concrete03", new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_flare", new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_ground", new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_plane", new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_props", new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_sky", new MaterialQuality(eFolderQuality.Medium));
				// The coin pickup material is listed with each level's own materials, so it
				// resolves to Medium whichever level is active.
				m_cachedArmyBaseQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				
				//Lightmap
				m_cachedArmyBaseQuality.Add("armybase_alpha_LM", new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add("armybase_ground_LM", new MaterialQuality(eFolderQuality.Medium));
				m_cachedArmyBaseQuality.Add ("armybase_props_LM", new MaterialQuality(eFolderQuality.Medium));
			}
			// Later reads skip the build and return this cached dictionary.
			return m_cachedArmyBaseQuality;
		}
	}
	
	
	/// <summary>
	/// Log resort table: 11 base materials plus 4 lightmap entries, 15 keys in total. Its ground
	/// lightmap key has no numeric suffix, while its base ground keys are numbered 01 to 03 plus
	/// ends.
	/// </summary>
	public override Dictionary<string, MaterialQuality> LogResortQuality
	{
		get
		{
			// The null test alone decides whether the table is built, so the field must stay null
			// until this getter first runs.
			if (m_cachedLogResortQuality == null)
			{
				m_cachedLogResortQuality = new Dictionary<string, MaterialQuality>();
				
				m_cachedLogResortQuality.Add("logresort_alpha", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_buildings_01", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_buildings_02", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_billboards", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_groundtile_01", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_groundtile_02", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_groundtile_03", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_groundtile_ends", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_ramps", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_sky", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				
				//Lightmap
				m_cachedLogResortQuality.Add("logresort_ground_LM", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_buildings_01_LM", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_buildings_02_LM", new MaterialQuality(eFolderQuality.Medium));
				m_cachedLogResortQuality.Add("logresort_ramps_LM", new MaterialQuality(eFolderQuality.Medium));
			}
			// Returns the cached dictionary built above.
			return m_cachedLogResortQuality;
		}
	}
	
	/// <summary>
	/// Campus table: 9 base materials plus 4 lightmap entries, 13 keys in total, built on first
	/// access.
	/// </summary>
	public override Dictionary<string, MaterialQuality> CampusQuality 
	{
		get
		{
			// The first access fills the cached field, and every later access reuses it.
			if (m_cachedCampusQuality == null)
			{
				m_cachedCampusQuality = new Dictionary<string, MaterialQuality>();
				
				m_cachedCampusQuality.Add("campus_alpha", new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_billboards", new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_buildings", new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_buildings02", new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_ground", new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_ground02", new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_props", new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_sky", new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				
				//Lightmap
				m_cachedCampusQuality.Add("campus_alpha_LM", new MaterialQuality(eFolderQuality.Medium));
       			m_cachedCampusQuality.Add("campus_ground_LM", new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_buildings_LM", new MaterialQuality(eFolderQuality.Medium));
				m_cachedCampusQuality.Add("campus_props_LM", new MaterialQuality(eFolderQuality.Medium));
			}
			// Returns the same instance on every call.
			return m_cachedCampusQuality;
		}
	}
	
	/// <summary>
	/// Ghost town table: 10 base materials plus 3 lightmap entries, 13 keys in total. The building
	/// materials are split into A and B keys.
	/// </summary>
	public override Dictionary<string, MaterialQuality> GhostTownQuality
	{
		get
		{
			// Built only while the cached field is null.
			if (m_cachedGhostTownQuality == null)
			{
				m_cachedGhostTownQuality = new Dictionary<string, MaterialQuality>();
				
				m_cachedGhostTownQuality.Add("ghosttown_alpha", new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_billboards", new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_building_A", new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_building_B", new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_ground", new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_houses", new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_props", new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_sky", new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_terrain", new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				
				//Lightmap
				m_cachedGhostTownQuality.Add("ghosttown_alpha_LM", new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_ground_LM", new MaterialQuality(eFolderQuality.Medium));
				m_cachedGhostTownQuality.Add("ghosttown_props_LM", new MaterialQuality(eFolderQuality.Medium));
			}
			// Returns the cached dictionary.
			return m_cachedGhostTownQuality;
		}
	}
	
	/// <summary>
	/// Train station table: 10 base materials plus 4 lightmap entries, 14 keys in total. The ground
	/// lightmap is split into 01 and 02 keys.
	/// </summary>
	public override Dictionary<string, MaterialQuality> TrainStationQuality
	{
		get
		{
			// The first access builds the table, and later calls reuse it.
			if (m_cachedTrainStationQuality == null)
			{
				m_cachedTrainStationQuality = new Dictionary<string, MaterialQuality>();
				
				m_cachedTrainStationQuality.Add("trainstation_alpha", new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_billboards", new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_buildings", new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_ground", new MaterialQuality(eFolderQuality.Medium));			
				m_cachedTrainStationQuality.Add("trainstation_lightbeam", new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_props", new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_sky", new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_trains", new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_walls", new MaterialQuality(eFolderQuality.Medium));		
				m_cachedTrainStationQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				
				//Lightmap
				m_cachedTrainStationQuality.Add("trainstation_alpha_LM", new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_ground01_LM", new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_ground02_LM", new MaterialQuality(eFolderQuality.Medium));
				m_cachedTrainStationQuality.Add("trainstation_props_LM", new MaterialQuality(eFolderQuality.Medium));
			}
			// Returns the shared cached instance.
			return m_cachedTrainStationQuality;
		}
	}
	
	/// <summary>
	/// Mall table: 9 base materials plus 4 lightmap entries, 13 keys in total, all at Medium.
	/// </summary>
	public override Dictionary<string, MaterialQuality> MallQuality
	{
		get
		{
			// Built once, on the first read of this property.
			if (m_cachedMallQuality == null)
			{
				m_cachedMallQuality = new Dictionary<string, MaterialQuality>();
			
				m_cachedMallQuality.Add("mall_alpha", new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_billboards", new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_construction", new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_ground", new MaterialQuality(eFolderQuality.Medium));			
				m_cachedMallQuality.Add("mall_props", new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_sky", new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_storefront", new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_structures", new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				
				//Lightmap
				m_cachedMallQuality.Add("mall_alpha_LM", new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_ground_LM", new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_props_LM", new MaterialQuality(eFolderQuality.Medium));
				m_cachedMallQuality.Add("mall_structures_LM", new MaterialQuality(eFolderQuality.Medium));
			}
			// Returns the cached dictionary.
			return m_cachedMallQuality;
		}
	}
	
	/// <summary>
	/// Fun fair beach table: 11 base materials plus 4 lightmap entries, 15 keys in total. Keys
	/// differ only by suffix, as in ground and ground02, so each variant must be listed separately.
	/// </summary>
	public override Dictionary<string, MaterialQuality> FunFairBeachQuality
	{
		get
		{
			// The null check gates the one-time build of this level's table.
			if (m_cachedFunFairBeachQuality == null)
			{
				m_cachedFunFairBeachQuality = new Dictionary<string, MaterialQuality>();
				
				m_cachedFunFairBeachQuality.Add("funfairbeach_alpha", new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_billboards", new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_buildings", new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_graffitisalpha", new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground", new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02", new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_props", new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops", new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops02", new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("funfairbeach_sky", new MaterialQuality(eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add("pickups_coins", new MaterialQuality(eFolderQuality.Medium));
				
				//Lightmaps
				m_cachedFunFairBeachQuality.Add ("funfairbeach_props_LM", new MaterialQuality (eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add ("funfairbeach_ground_LM", new MaterialQuality (eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add ("funfairbeach_ground02_LM", new MaterialQuality (eFolderQuality.Medium));
				m_cachedFunFairBeachQuality.Add ("funfairbeach_shops_LM", new MaterialQuality (eFolderQuality.Medium));
			}
			// Returns the cached table; later calls skip the build and return this same object.
			return m_cachedFunFairBeachQuality;
		}
	}
}
