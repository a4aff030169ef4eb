/*
 * Holds one device tier's asset-folder sizes, graphics switches, capture options and multiplayer
 * settings, along with a runtime GUI for tweaking them. Each subclass supplies its values through
 * the protected underscore properties. The constructor reads each of those properties once into
 * private fields. The public properties and ShowGUI then work only on those copies, so edits made
 * in the GUI are what callers see afterwards. Whether a subclass counts as a multiplayer tier
 * depends on its type name ending in "MM". That test decides which defaults log errors and which
 * controls ShowGUI draws.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class BaseDeviceQuality
{
	/// <summary>
	/// Snapshot of the subclass values taken in the constructor. ShowGUI edits these fields by ref,
	/// so they can drift from what the underscore properties return.
	/// </summary>
	private eFolderQuality m_CharacterBody;
	private eFolderQuality m_CharacterLightmap;
	private eFolderQuality m_Skateboard;
	private eFolderQuality m_TrucksBoard;
	private eFolderQuality m_WheelsBoard;
	private eFolderQuality m_LockerCharacterBody;
	private eFolderQuality m_LockerSkateboard;
	private eFolderQuality m_LockerTrucksBoard;
	private eFolderQuality m_LockerWheelsBoard;
	private float m_MultiplayerSyncRate;
	private bool m_MultiplayerDiffFast;
	private SkinQuality m_SkinQualityRemote;
	
	
	
	private bool m_HasLowresLevels;
	private int m_AntialiasingLevel;
	
	private SkinQuality m_SkinQuality;
	private bool m_HasExtraGroup;
	private bool m_GroundHasSpecular;
	private bool m_PlayerDiffuseFast;
	private bool m_SparkEffect;
	private bool m_BloodEffect;
	
	
	private bool m_PickupItemIdle;
	private bool m_PickupItemVanish;
	
	private bool m_AdvanceShadow;
	
	private bool m_HasKamcord;
	private bool m_HasDefaultKamcordOn;
	private uint m_KamcordFPS;
	private int m_gameFPS;
	
	protected Dictionary< string, MaterialQuality > m_cachedNewYorkQuality;
	protected Dictionary< string, MaterialQuality > m_cachedArmyBaseQuality;
	protected Dictionary< string, MaterialQuality > m_cachedLogResortQuality;
	protected Dictionary< string, MaterialQuality > m_cachedCampusQuality;
	protected Dictionary< string, MaterialQuality > m_cachedGhostTownQuality;
	protected Dictionary< string, MaterialQuality > m_cachedTrainStationQuality;
	protected Dictionary< string, MaterialQuality > m_cachedMallQuality;
	protected Dictionary< string, MaterialQuality > m_cachedFunFairBeachQuality;
	
	/// <summary>
	/// This body runs before any subclass constructor body, so every override is called on a partly
	/// built object. An override that reads a subclass field set in the subclass constructor sees
	/// that field's default value instead. Values are copied once only, so an override that returns
	/// something different later has no effect on the public properties.
	/// </summary>
	public BaseDeviceQuality()
	{
		m_CharacterBody 		= this._CharacterBody;
		m_CharacterLightmap 	= this._CharacterLightmap;
		m_Skateboard 			= this._Skateboard;
		m_TrucksBoard 			= this._TrucksBoard;
		m_WheelsBoard 			= this._WheelsBoard;
		
		m_LockerCharacterBody 	= this._LockerCharacterBody;
		m_LockerSkateboard 		= this._LockerSkateboard;
		m_LockerTrucksBoard 	= this._LockerTrucksBoard;
		m_LockerWheelsBoard 	= this._LockerWheelsBoard;
		
		m_MultiplayerSyncRate 	= this._MultiplayerSyncRate;
		m_MultiplayerDiffFast 	= this._MultiplayerDiffFast;
		m_SkinQualityRemote 	= this._SkinQualityRemote;
		
		m_HasLowresLevels 		= this._HasLowresLevels;
		
		m_SkinQuality 	= this._SkinQuality;
		m_AntialiasingLevel 	= this._AntialiasingLevel;
		m_HasExtraGroup 		= this._HasExtraGroup;
		m_GroundHasSpecular		= this._GroundHasSpecular;
		m_PlayerDiffuseFast		= this._PlayerDiffuseFast;
		m_SparkEffect 			= this._SparkEffect;
		m_BloodEffect 			= this._BloodEffect;
		
		m_PickupItemIdle		= this._PickupItemIdle;
		m_PickupItemVanish 		= this._PickupItemVanish;
		
		m_AdvanceShadow 		= this._AdvanceShadow;
		
		m_HasKamcord			= this._HasKamcord;
		m_HasDefaultKamcordOn	= this._HasDefaultKamcordOn;
		m_KamcordFPS			= this._KamcordFPS;
		m_gameFPS				= this._GameFPS;
	}
	protected abstract eFolderQuality _CharacterBody { get; }
	protected abstract eFolderQuality _CharacterLightmap { get; }
	protected abstract eFolderQuality _Skateboard { get; }
	protected abstract eFolderQuality _TrucksBoard { get; }
	protected abstract eFolderQuality _WheelsBoard { get; }
	
	/// <summary>
	/// Locker defaults answer Large for every type. Only a type whose name does not end in "MM"
	/// also logs an error, so non-multiplayer tiers are expected to override these four.
	/// </summary>
	protected virtual eFolderQuality _LockerCharacterBody { get { if(!IsMultiplayerDeviceQuality()){ Debug.LogError(this.GetType().FullName + " missing setting!"); } return eFolderQuality.Large; } }
	protected virtual eFolderQuality _LockerSkateboard { get { if(!IsMultiplayerDeviceQuality()){ Debug.LogError(this.GetType().FullName + " missing setting!"); } return eFolderQuality.Large; } }
	protected virtual eFolderQuality _LockerTrucksBoard { get { if(!IsMultiplayerDeviceQuality()){ Debug.LogError(this.GetType().FullName + " missing setting!"); } return eFolderQuality.Large; } }
	protected virtual eFolderQuality _LockerWheelsBoard { get { if(!IsMultiplayerDeviceQuality()){ Debug.LogError(this.GetType().FullName + " missing setting!"); } return eFolderQuality.Large; } }
	
	/// <summary>
	/// This mirrors the locker rule in reverse: the error is logged when the name does end in "MM".
	/// Multiplayer tiers must therefore override the sync settings, while other tiers silently get
	/// 0.02, false and Bone4.
	/// </summary>
	protected virtual float _MultiplayerSyncRate { get { if(IsMultiplayerDeviceQuality()){ Debug.LogError(this.GetType().FullName + " missing setting!"); } return 0.02f; } }
	protected virtual bool _MultiplayerDiffFast { get { if(IsMultiplayerDeviceQuality()){ Debug.LogError(this.GetType().FullName + " missing setting!"); } return false; } }
	protected virtual SkinQuality _SkinQualityRemote { get { if(IsMultiplayerDeviceQuality()){ Debug.LogError(this.GetType().FullName + " missing setting!"); } return SkinQuality.Bone4; } }
	
	protected abstract bool _HasLowresLevels { get; }
	/// <summary>
	/// Defaults to 0 with the same rule as the locker settings: non-"MM" tiers log an error unless
	/// they override it.
	/// </summary>
	protected virtual int _AntialiasingLevel { get { if(!IsMultiplayerDeviceQuality()){ Debug.LogError(this.GetType().FullName + " missing setting!"); } return 0; } }
	
	protected abstract SkinQuality _SkinQuality { get; }
	protected abstract bool _HasExtraGroup { get; }
	protected abstract bool _GroundHasSpecular { get; }
	protected abstract bool _PlayerDiffuseFast { get; }
	protected abstract bool _SparkEffect { get; }
	protected abstract bool _BloodEffect { get; }
	
	/// <summary>
	/// Both pickup flags default to false and log an error for non-"MM" tiers that leave them out.
	/// </summary>
	protected virtual bool _PickupItemIdle { get { if(!IsMultiplayerDeviceQuality()){ Debug.LogError(this.GetType().FullName + " missing setting!"); } return false; } }
	protected virtual bool _PickupItemVanish { get { if(!IsMultiplayerDeviceQuality()){ Debug.LogError(this.GetType().FullName + " missing setting!"); } return false; } }
	
	protected abstract bool _AdvanceShadow { get; }
	protected abstract bool _HasKamcord { get; }
	protected abstract bool _HasDefaultKamcordOn { get; }
	protected abstract uint _KamcordFPS { get; }
	protected abstract int _GameFPS { get; }
	
	/// <summary>
	/// Not virtual, so every tier reports the same shader name.
	/// </summary>
	public string NoSpecularGroundShader { get { return "Ratrod/RRTexLightmapDouble"; } }
	
	/// <summary>
	/// Maps a track to the subclass's material table. A track value with no case here is logged and
	/// answered with the New York table rather than failing.
	/// </summary>
	public Dictionary< string, MaterialQuality > GetLevelMaterialQuality(eTrackType track)
	{
		switch(track)
		{
		case eTrackType.army_base:
			return this.ArmyBaseQuality;
		case eTrackType.campus:
			return this.CampusQuality;
		case eTrackType.fun_fair_beach:
			return this.FunFairBeachQuality;
		case eTrackType.ghost_town:
			return this.GhostTownQuality;
		case eTrackType.log_ressort:
			return this.LogResortQuality;
		case eTrackType.mall:
			return this.MallQuality;
		case eTrackType.new_york:
			return this.NewYorkQuality;
		case eTrackType.train_station:
			return this.TrainStationQuality;
			default:
			Debug.Log("Wrong track type!!" + track);
			return this.NewYorkQuality;
		}
			
		
	}
	
	
	public abstract Dictionary< string, MaterialQuality > NewYorkQuality { get; }
	public abstract Dictionary< string, MaterialQuality > ArmyBaseQuality { get; }
	public abstract Dictionary< string, MaterialQuality > LogResortQuality { get; }
	public abstract Dictionary< string, MaterialQuality > CampusQuality { get; }
	public abstract Dictionary< string, MaterialQuality > GhostTownQuality { get; }
	public abstract Dictionary< string, MaterialQuality > TrainStationQuality { get; }
	public abstract Dictionary< string, MaterialQuality > MallQuality { get; }
	public abstract Dictionary< string, MaterialQuality > FunFairBeachQuality { get; }
	
	/// <summary>
	/// These return the constructor snapshot, possibly changed through ShowGUI, not the current
	/// value of the underscore overrides.
	/// </summary>
	public eFolderQuality CharacterBody { get { return m_CharacterBody; } }
	public eFolderQuality CharacterLightmap { get { return m_CharacterLightmap; } }
	public eFolderQuality Skateboard { get { return m_Skateboard; } }
	public eFolderQuality TrucksBoard { get { return m_TrucksBoard; } }
	public eFolderQuality WheelsBoard { get { return m_WheelsBoard; } }
	
	public eFolderQuality LockerCharacterBody { get { return m_LockerCharacterBody; } }
	public eFolderQuality LockerSkateboard { get { return m_LockerSkateboard; } }
	public eFolderQuality LockerTrucksBoard { get { return m_LockerTrucksBoard; } }
	public eFolderQuality LockerWheelsBoard { get { return m_LockerWheelsBoard; } }
	
	public float MultiplayerSyncRate { get { return m_MultiplayerSyncRate; } }
	public bool MultiplayerDiffFast { get { return m_MultiplayerDiffFast; } }
	public SkinQuality SkinQualityRemote { get { return m_SkinQualityRemote; } }
	
	public bool HasLowresLevels { get { return m_HasLowresLevels; } }
	public int AntialiasingLevel { get { return m_AntialiasingLevel; } }
	
	public SkinQuality SkinQuality { get { return m_SkinQuality; } }
	public bool HasExtraGroup { get { return m_HasExtraGroup; } }
	public bool GroundHasSpecular { get { return m_GroundHasSpecular; } }
	public bool PlayerDiffuseFast { get { return m_PlayerDiffuseFast; } }
	public bool SparkEffect { get { return m_SparkEffect; } }
	public bool BloodEffect { get { return m_BloodEffect; } }
	
	public bool PickupItemIdle { get { return m_PickupItemIdle; } }
	public bool PickupItemVanish { get { return m_PickupItemVanish; } }
	
	public bool AdvanceShadow { get { return m_AdvanceShadow; } }
	
	public bool HasKamcord { get { return m_HasKamcord; } }
	/// <summary>
	/// The bool is exposed as a ToggleValue, mapping true to ON and false to OFF.
	/// </summary>
	public ToggleValue HasDefaultKamcordOn { get { return m_HasDefaultKamcordOn ? ToggleValue.ON : ToggleValue.OFF; } }
	public uint KamcordFPS { get { return m_KamcordFPS; } }
	public int GameFPS { get { return m_gameFPS; } }
	
	/// <summary>
	/// Kept between IMGUI passes so the scroll view stays where the user left it.
	/// </summary>
	private Vector2 scrollPosition = Vector2.zero;
	/// <summary>
	/// Each click advances the value by one. Stepping onto the qty marker wraps it back to Small,
	/// so repeated clicks cycle through the values below qty.
	/// </summary>
	private void ShowFolderQuality(string name, ref eFolderQuality qual)
	{
		if(GUILayout.Button(name + "=" + qual, new GUILayoutOption[0]))
		{
			qual = (eFolderQuality)((int)qual + 1);
			if((int)qual >= (int)eFolderQuality.qty)
			{
				qual = eFolderQuality.Small;
			}
		}
	}
	
	/// <summary>
	/// Uses the same click-to-advance pattern. Once the value passes Bone4 it returns to Auto.
	/// </summary>
	private void ShowSkinQuality(string name, ref SkinQuality qual)
	{
		if(GUILayout.Button(name + "=" + qual, new GUILayoutOption[0]))
		{
			qual = (SkinQuality)((int)qual + 1);
			if((int)qual > (int)SkinQuality.Bone4)
			{
				qual = SkinQuality.Auto;
			}
		}
	}
	
	/// <summary>
	/// The current value is redrawn as text on every pass, and only text that parses replaces it.
	/// For example, typing "0.05x" leaves the old rate in place, and the field shows the old rate
	/// again on the next pass.
	/// </summary>
	private void ShowFloat(string name, ref float value)
	{
		float tmp = 0f;
		
		GUILayout.Label(name, new GUILayoutOption[0]);
		
		if(float.TryParse(GUILayout.TextField(value.ToString(), new GUILayoutOption[0]), out tmp))
		{
			value = tmp;
		}
	}
	
	/// <summary>
	/// Same parse-or-keep rule as ShowFloat, for signed integers.
	/// </summary>
	private void ShowInt(string name, ref int value)
	{
		int tmp = 0;
		
		GUILayout.Label(name, new GUILayoutOption[0]);
		
		if(int.TryParse(GUILayout.TextField(value.ToString(), new GUILayoutOption[0]), out tmp))
		{
			value = tmp;
		}
	}
	
	/// <summary>
	/// A negative entry such as "-1" fails uint.TryParse, so the stored value is kept.
	/// </summary>
	private void ShowUInt(string name, ref uint value)
	{
		uint tmp = 0;
		
		GUILayout.Label(name, new GUILayoutOption[0]);
		
		if(uint.TryParse(GUILayout.TextField(value.ToString(), new GUILayoutOption[0]), out tmp))
		{
			value = tmp;
		}
	}
	
	/// <summary>
	/// GUILayout.Toggle returns the new state on each pass, so the field follows the checkbox
	/// directly.
	/// </summary>
	private void ShowBool(string name, ref bool value)
	{
		value = GUILayout.Toggle(value, name, new GUILayoutOption[0]);
	}
	
	/// <summary>
	/// Must be called from an IMGUI pass such as OnGUI, since every GUILayout call requires one. It
	/// draws a 225-pixel-wide scroll view the height of the screen and writes edits straight into
	/// the snapshot fields. Multiplayer tiers get the sync controls; other tiers get the locker,
	/// antialiasing and pickup controls.
	/// </summary>
	public void ShowGUI()
	{
		scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.Width(225), GUILayout.Height(Screen.height));
		
		// Asset-folder sizes are editable for every tier.
		ShowFolderQuality("CharacterBody", ref m_CharacterBody);
		ShowFolderQuality("CharacterLightmap", ref m_CharacterLightmap);
		ShowFolderQuality("Skateboard", ref m_Skateboard);
		ShowFolderQuality("TrucksBoard", ref m_TrucksBoard);
		ShowFolderQuality("WheelsBoard", ref m_WheelsBoard);
		
		if(!IsMultiplayerDeviceQuality())
		{
			ShowFolderQuality("LockerCharacterBody", ref m_LockerCharacterBody);
			ShowFolderQuality("LockerSkateboard", ref m_LockerSkateboard);
			ShowFolderQuality("LockerTrucksBoard", ref m_LockerTrucksBoard);
			ShowFolderQuality("LockerWheelsBoard", ref m_LockerWheelsBoard);
			
			// tmp keeps the value from before the text field. QualitySettings.antiAliasing is
			// therefore set only when the entry actually changes, not on every GUI pass.
			int tmp = m_AntialiasingLevel;
			ShowInt("AntialiasingLevel{0,2,4,6}", ref m_AntialiasingLevel);
			if(m_AntialiasingLevel != tmp)
			{
				QualitySettings.antiAliasing = m_AntialiasingLevel;				
			}
			
			ShowBool("PickupItemIdle", ref m_PickupItemIdle);
			ShowBool("PickupItemVanish", ref m_PickupItemVanish);
		}
		else
		{
			// Only "MM" tiers see these, matching the defaults that log errors for them.
			ShowFloat("MultiplayerSyncRate", ref m_MultiplayerSyncRate);
			ShowBool("MultiplayerDiffFast", ref m_MultiplayerDiffFast);
			ShowSkinQuality("SkinQualityRemote", ref m_SkinQualityRemote);
		}
		
		// These remaining controls are drawn for both kinds of tier.
		ShowSkinQuality("SkinQuality", ref m_SkinQuality);
		ShowBool("HasLowresLevels", ref m_HasLowresLevels);
		ShowBool("HasKamcord", ref m_HasKamcord);
		ShowUInt("KamcordFPS", ref m_KamcordFPS);
		ShowBool("HasExtraGroup", ref m_HasExtraGroup);
		ShowBool("GroundHasSpecular", ref m_GroundHasSpecular);
		ShowBool("PlayerDiffuseFast", ref m_PlayerDiffuseFast);
		ShowBool("SparkEffect", ref m_SparkEffect);
		ShowBool("BloodEffect", ref m_BloodEffect);
		ShowBool("AdvanceShadow", ref m_AdvanceShadow);
		
		GUILayout.EndScrollView();
	}
	
	/// <summary>
	/// Tests the runtime type, so the answer follows the concrete subclass rather than this base
	/// class. EndsWith here is case-sensitive: a subclass named LowMM counts, but LowMm does not.
	/// </summary>
	private bool IsMultiplayerDeviceQuality()
	{
		return this.GetType().FullName.EndsWith("MM");
	}
}
