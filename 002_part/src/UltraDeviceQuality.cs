#pragma warning disable 0162
#pragma warning disable 0414
#pragma warning disable 0219

using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Only overrides inherited members and adds no fields or methods of its own, so nothing in this
/// class decides when this tier is chosen.
/// </summary>
public class UltraDeviceQuality : BaseDeviceQuality
{
	/// <summary>
	/// The constructor is empty because no table is built here. Each level dictionary is created on
	/// the first access of its property, so constructing an instance allocates none of them.
	/// </summary>
	public UltraDeviceQuality()
	{
	}
	
	/// <summary>
	/// Sets the folder size for character body textures. Like every character and board override in
	/// this class, it asks for Large.
	/// </summary>
	override protected eFolderQuality _CharacterBody
	{
		get
		{
			return eFolderQuality.Large;
		}
	}
	
	override protected eFolderQuality _CharacterLightmap
	{
		get
		{
			return eFolderQuality.Large;
		}
	}
	
	/// <summary>
	/// The deck, trucks and wheels each have their own getter, so a tier can size these parts
	/// independently. On this tier all three return Large.
	/// </summary>
	override protected eFolderQuality _Skateboard
	{
		get
		{
			return eFolderQuality.Large;
		}
	}
	
	override protected eFolderQuality _TrucksBoard
	{
		get
		{
			return eFolderQuality.Large;
		}
	}
	
	override protected eFolderQuality _WheelsBoard
	{
		get
		{
			return eFolderQuality.Large;
		}
	}

	/// <summary>
	/// The Locker overrides cover the same asset kinds as the four above but are separate hooks, so
	/// Locker assets can be sized apart from the others. This tier gives them the same Large value.
	/// </summary>
	override protected eFolderQuality _LockerCharacterBody
	{
		get
		{
			return eFolderQuality.Large;
		}
	}

	override protected eFolderQuality _LockerSkateboard
	{
		get
		{
			return eFolderQuality.Large;
		}
	}

	override protected eFolderQuality _LockerTrucksBoard
	{
		get
		{
			return eFolderQuality.Large;
		}
	}

	override protected eFolderQuality _LockerWheelsBoard
	{
		get
		{
			return eFolderQuality.Large;
		}
	}

	/// <summary>
	/// Returns false, so whatever the base code switches on _HasLowresLevels stays off for this
	/// tier.
	/// </summary>
	override protected bool _HasLowresLevels
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// Returns 2, the lower of the two non-disabled values listed in the note inside the getter,
	/// rather than 4.
	/// </summary>
	override protected int _AntialiasingLevel
	{
		get
		{
			// disabled or 2, 4
			return 2;
		}
	}

	/// <summary>
	/// SkinQuality.Bone4 is the Unity setting that lets up to four bones influence each skinned
	/// vertex. It is the most detailed fixed choice that enum offers.
	/// </summary>
	override protected SkinQuality _SkinQuality
	{
		get
		{
			return SkinQuality.Bone4;
		}
	}

	/// <summary>
	/// This flag and _GroundHasSpecular, _SparkEffect, _BloodEffect, _PickupItemIdle,
	/// _PickupItemVanish and _AdvanceShadow all return true on this tier.
	/// </summary>
	override protected bool _HasExtraGroup
	{
		get
		{
			return true;
		}
	}

	override protected bool _GroundHasSpecular
	{
		get
		{
			return true;
		}
	}

	/// <summary>
	/// Returns false, which makes it the only one of the effect and shading flags in this class
	/// that does so.
	/// </summary>
	override protected bool _PlayerDiffuseFast
	{
		get
		{
			return false;
		}
	}

	override protected bool _SparkEffect
	{
		get
		{
			return true;
		}
	}

	override protected bool _BloodEffect
	{
		get
		{
			return true;
		}
	}

	override protected bool _PickupItemIdle
	{
		get
		{
			return true;
		}
	}
	
	override protected bool _PickupItemVanish
	{
		get
		{
			return true;
		}
	}

	override protected bool _AdvanceShadow
	{
		get
		{
			return true;
		}
	}

	/// <summary>
	/// _HasKamcord and _HasDefaultKamcordOn both return true here. _KamcordFPS below returns 30,
	/// which is half of the 60 from _GameFPS.
	/// </summary>
	override protected bool _HasKamcord
	{
		get
		{
			return true;
		}
	}

	override protected bool _HasDefaultKamcordOn
	{
		get
		{
			return true;
		}
	}
	
	/// <summary>
	/// The type is uint, so a tier cannot give a negative rate here. In contrast, _GameFPS and
	/// _AntialiasingLevel are int.
	/// </summary>
	override protected uint _KamcordFPS
	{
		get
		{
			return 30;
		}
	}

	// This is a combination of high frame rate movies combined with a large
	// amount of anisotropic texture lookups (as textures get further from the
	// camera) first caused the 6S to get very hot then repeatedly reset with
	// some low battery warning.  Lets cap the frame rate at 60 instead of
	// removing effects.
	override protected int _GameFPS
	{
		// 60 is the highest of the listed rates. Following the note above, this tier keeps its
		// effects and relies on this value as the cap.
		get
		{
			// 30, 45, 60
			return 60;
		}
	}

	/// <summary>
	/// Lazy cache: the first get fills m_cachedNewYorkQuality and every later get returns that same
	/// object. As a result, a caller that edits the returned dictionary changes it for all later
	/// readers.
	/// </summary>
	public override Dictionary<string, MaterialQuality> NewYorkQuality
	{
		get
		{
			// The null check is the only guard against rebuilding. The field is assigned before
			// the Add calls, and Dictionary.Add throws ArgumentException on a repeated key. If a
			// duplicate key were added, later reads would get back a partly filled table.
			if(m_cachedNewYorkQuality == null)
			{
				m_cachedNewYorkQuality = new Dictionary<string, MaterialQuality>();
				
				// Regular textures
				m_cachedNewYorkQuality.Add("newyork_alpha",					new MaterialQuality(eFolderQuality.Large));
				// Keys use the default string comparer, which is ordinal and case-sensitive. A
				// lookup must therefore match the material name exactly, including the capital LM
				// of the lightmap keys.
				m_cachedNewYorkQuality.Add("newyork_buildings_brooklyn",	new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_shops",		new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_timessquare",	new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_buildings_wallstreet",	new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_graffitisalpha",		new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_ground_tiles",			new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_metro",					new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_props",					new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_ramps",					new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_road",					new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_sky",					new MaterialQuality(eFolderQuality.Large));
				// pickups_coins appears in every level table in this class. That is allowed
				// because each level has its own dictionary, and a key only has to be unique
				// within one table.
				m_cachedNewYorkQuality.Add("pickups_coins",					new MaterialQuality(eFolderQuality.Large));
				m_cachedNewYorkQuality.Add("newyork_billboards",			new MaterialQuality(eFolderQuality.Large));
				
				// Lightmaps
				m_cachedNewYorkQuality.Add("newyork_props_LM",				new MaterialQuality(eFolderQuality.XLarge));
				// Lightmap keys end in _LM and get XLarge, one step above the Large regular
				// textures. The New York table ends with 14 regular entries plus 6 lightmaps, 20
				// in all.
				m_cachedNewYorkQuality.Add("newyork_buildings01_LM",		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings02_LM",		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_buildings03_LM",		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_ground_LM",				new MaterialQuality(eFolderQuality.XLarge));
				m_cachedNewYorkQuality.Add("newyork_road_LM",				new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedNewYorkQuality;
		}
	}
	
	/// <summary>
	/// Follows the same lazy pattern as NewYorkQuality. It holds 12 regular textures at Large and 3
	/// lightmaps at XLarge, 15 entries in all.
	/// </summary>
	public override Dictionary<string, MaterialQuality> ArmyBaseQuality
	{
		get
		{
			// The table is built only while m_cachedArmyBaseQuality is null. After the first read,
			// this branch is skipped and no Add runs again.
			if(m_cachedArmyBaseQuality == null)
			{
				m_cachedArmyBaseQuality = new Dictionary<string, MaterialQuality>();
				
				// Regular textures
				m_cachedArmyBaseQuality.Add("armybase_alpha",			new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_billboards",		new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_buildingbrick",	new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_concrete01",		new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_concrete02",		new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_concrete03",		new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_flare",			new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_ground",			new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_plane",			new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_props",			new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("armybase_sky",				new MaterialQuality(eFolderQuality.Large));
				m_cachedArmyBaseQuality.Add("pickups_coins",			new MaterialQuality(eFolderQuality.Large));
				
				// Lightmaps
				m_cachedArmyBaseQuality.Add("armybase_alpha_LM",		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedArmyBaseQuality.Add("armybase_ground_LM",		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedArmyBaseQuality.Add("armybase_props_LM",		new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedArmyBaseQuality;
		}
	}
	
	/// <summary>
	/// Follows the same lazy pattern, with 11 regular textures at Large and 4 lightmaps at XLarge.
	/// </summary>
	public override Dictionary<string, MaterialQuality> LogResortQuality
	{
		get
		{
			if(m_cachedLogResortQuality == null)
			{
				m_cachedLogResortQuality = new Dictionary<string, MaterialQuality>();
				
				// Regular textures
				m_cachedLogResortQuality.Add("logresort_alpha",				new MaterialQuality(eFolderQuality.Large));
				// The buildings_01 and buildings_02 textures each have a lightmap of the same stem
				// plus _LM further down.
				m_cachedLogResortQuality.Add("logresort_buildings_01",		new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_buildings_02",		new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_billboards",		new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_groundtile_01",		new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_groundtile_02",		new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_groundtile_03",		new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_groundtile_ends",	new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_ramps",				new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("logresort_sky",				new MaterialQuality(eFolderQuality.Large));
				m_cachedLogResortQuality.Add("pickups_coins",				new MaterialQuality(eFolderQuality.Large));
				
				// Lightmaps
				m_cachedLogResortQuality.Add("logresort_ground_LM",			new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_buildings_01_LM",	new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_buildings_02_LM",	new MaterialQuality(eFolderQuality.XLarge));
				m_cachedLogResortQuality.Add("logresort_ramps_LM",			new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedLogResortQuality;
		}
	}
	
	/// <summary>
	/// Follows the same lazy pattern, with 9 regular textures at Large and 4 lightmaps at XLarge,
	/// 13 entries in all.
	/// </summary>
	public override Dictionary<string, MaterialQuality> CampusQuality
	{
		get
		{
			if(m_cachedCampusQuality == null)
			{
				m_cachedCampusQuality = new Dictionary<string, MaterialQuality>();
				
				// Regular textures
				m_cachedCampusQuality.Add("campus_alpha",			new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_billboards",		new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_buildings",		new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_buildings02",		new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_ground",			new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_ground02",		new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_props",			new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("campus_sky",				new MaterialQuality(eFolderQuality.Large));
				m_cachedCampusQuality.Add("pickups_coins",			new MaterialQuality(eFolderQuality.Large));
				
				// Lightmaps
				m_cachedCampusQuality.Add("campus_alpha_LM",		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_ground_LM",		new MaterialQuality(eFolderQuality.XLarge));
				// campus_buildings_LM covers campus_buildings, and campus_buildings02 has no
				// separate _LM key in this table.
				m_cachedCampusQuality.Add("campus_buildings_LM",	new MaterialQuality(eFolderQuality.XLarge));
				m_cachedCampusQuality.Add("campus_props_LM",		new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedCampusQuality;
		}
	}
	
	/// <summary>
	/// Follows the same lazy pattern, with 10 regular textures at Large and 3 lightmaps at XLarge.
	/// </summary>
	public override Dictionary<string, MaterialQuality> GhostTownQuality
	{
		get
		{
			if(m_cachedGhostTownQuality == null)
			{
				m_cachedGhostTownQuality = new Dictionary<string, MaterialQuality>();
				
				// Regular textures
				m_cachedGhostTownQuality.Add("ghosttown_alpha",			new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_billboards",	new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_building_A",	new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_building_B",	new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_ground",		new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_houses",		new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_props",			new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_sky",			new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("ghosttown_terrain",		new MaterialQuality(eFolderQuality.Large));
				m_cachedGhostTownQuality.Add("pickups_coins",			new MaterialQuality(eFolderQuality.Large));
				
				// Lightmaps
				m_cachedGhostTownQuality.Add("ghosttown_alpha_LM",			new MaterialQuality(eFolderQuality.XLarge));
				m_cachedGhostTownQuality.Add("ghosttown_ground_LM",			new MaterialQuality(eFolderQuality.XLarge));
				m_cachedGhostTownQuality.Add("ghosttown_props_LM",			new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedGhostTownQuality;
		}
	}
	
	/// <summary>
	/// Follows the same lazy pattern, with 10 regular textures at Large and 4 lightmaps at XLarge.
	/// </summary>
	public override Dictionary<string, MaterialQuality> TrainStationQuality
	{
		get
		{
			if(m_cachedTrainStationQuality == null)
			{
				m_cachedTrainStationQuality = new Dictionary<string, MaterialQuality>();
				
				// Regular textures
				m_cachedTrainStationQuality.Add("trainstation_alpha",		new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_billboards",		new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_buildings",		new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_ground",	new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_lightbeam",		new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_props",	new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_sky",	new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_trains",	new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("trainstation_walls",	new MaterialQuality(eFolderQuality.Large));
				m_cachedTrainStationQuality.Add("pickups_coins",			new MaterialQuality(eFolderQuality.Large));
				
				// Lightmaps
				m_cachedTrainStationQuality.Add("trainstation_alpha_LM",		new MaterialQuality(eFolderQuality.XLarge));
				// There are two ground lightmaps, ground01_LM and ground02_LM, while the regular
				// textures hold a single trainstation_ground entry.
				m_cachedTrainStationQuality.Add("trainstation_ground01_LM",		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_ground02_LM",		new MaterialQuality(eFolderQuality.XLarge));
				m_cachedTrainStationQuality.Add("trainstation_props_LM",		new MaterialQuality(eFolderQuality.XLarge));
			}
			
			return m_cachedTrainStationQuality;
		}
	}
		
		/// <summary>
		/// Follows the same lazy pattern, with 9 regular textures at Large and 4 lightmaps at
		/// XLarge. Its extra indentation does not change how the code behaves.
		/// </summary>
		public override Dictionary<string, MaterialQuality> MallQuality
		{
			get
			{
				// As in the other getters, the dictionary is built on first access only and stored
				// in m_cachedMallQuality for reuse.
				if(m_cachedMallQuality == null)
				{
					m_cachedMallQuality = new Dictionary<string, MaterialQuality>();
					
					// Regular textures
					m_cachedMallQuality.Add("mall_alpha",			new MaterialQuality(eFolderQuality.Large));
					m_cachedMallQuality.Add("mall_billboards",		new MaterialQuality(eFolderQuality.Large));
					m_cachedMallQuality.Add("mall_construction",	new MaterialQuality(eFolderQuality.Large));
					m_cachedMallQuality.Add("mall_ground",			new MaterialQuality(eFolderQuality.Large));
					m_cachedMallQuality.Add("mall_props",			new MaterialQuality(eFolderQuality.Large));
					m_cachedMallQuality.Add("mall_sky",				new MaterialQuality(eFolderQuality.Large));
					m_cachedMallQuality.Add("mall_storefront",		new MaterialQuality(eFolderQuality.Large));
					m_cachedMallQuality.Add("mall_structures",		new MaterialQuality(eFolderQuality.Large));
					m_cachedMallQuality.Add("pickups_coins",		new MaterialQuality(eFolderQuality.Large));
					
					// Lightmaps
					m_cachedMallQuality.Add("mall_alpha_LM",		new MaterialQuality(eFolderQuality.XLarge));
					m_cachedMallQuality.Add("mall_ground_LM",		new MaterialQuality(eFolderQuality.XLarge));
					m_cachedMallQuality.Add("mall_props_LM",		new MaterialQuality(eFolderQuality.XLarge));
					m_cachedMallQuality.Add("mall_structures_LM",	new MaterialQuality(eFolderQuality.XLarge));
				}
				
				return m_cachedMallQuality;
			}
		}

	/// <summary>
	/// Follows the same lazy pattern, with 11 regular textures at Large and 4 lightmaps at XLarge,
	/// 15 entries in all.
	/// </summary>
	public override Dictionary<string, MaterialQuality> FunFairBeachQuality
	{
		get
		{
			if(m_cachedFunFairBeachQuality == null)
			{
				m_cachedFunFairBeachQuality = new Dictionary<string, MaterialQuality>();
				
				// Regular textures
				m_cachedFunFairBeachQuality.Add("funfairbeach_alpha",					new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_billboards",				new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_buildings",				new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_graffitisalpha",			new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground",					new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02",				new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_props",					new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops",					new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops02",					new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("funfairbeach_sky",						new MaterialQuality(eFolderQuality.Large));
				m_cachedFunFairBeachQuality.Add("pickups_coins",						new MaterialQuality(eFolderQuality.Large));

				// Lightmaps
				m_cachedFunFairBeachQuality.Add("funfairbeach_props_LM",				new MaterialQuality(eFolderQuality.XLarge));
				// Both ground textures, ground and ground02, have their own _LM entry, while
				// shops02 does not.
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground_LM",				new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_ground02_LM",				new MaterialQuality(eFolderQuality.XLarge));
				m_cachedFunFairBeachQuality.Add("funfairbeach_shops_LM",				new MaterialQuality(eFolderQuality.XLarge));
			}
			
			// Returns the cached table, which is the same object on every call after the first.
			return m_cachedFunFairBeachQuality;
		}
	}
}
