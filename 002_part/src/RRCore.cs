/*
 * A lazily created singleton holds callback delegates for screen resize, volume, in-game settings,
 * language and screen-sleep events, and each public method invokes its delegate only when a
 * handler is attached. Create finds or builds a named GameObject that carries the RRCoreMono and
 * RRInput components and survives scene loads.
 */
using UnityEngine;

public class RRCore {
	public const string RR_GLOBAL_OBJECTS_NAME	= "_GLOBAL_SCRIPTS";
	public const string RR_CORE_NAME 			= "RatRodCore";


	public delegate void OnEvent();
	public delegate void OnEventBool(bool b);

	public OnEvent		onScreenResize;
	public OnEvent		onVolumeChanged;
	public OnEvent		onIngameSettingsChanged;
	public OnEvent		onLanguageChange;

	public OnEventBool	onScreenNeverSleep;

	
	// Singleton
	private static RRCore INSTANCE = null;
	public static RRCore Instance { get {
			if(INSTANCE == null) {
				INSTANCE = new RRCore();
			}
			return INSTANCE;
		}
	}
	/// <summary>
	/// The public constructor also overwrites INSTANCE, so constructing another RRCore replaces the
	/// object Instance returns.
	/// </summary>
	public RRCore () {
		INSTANCE = this;
	}
	
	// Components
	private RRCoreMono		m_rrCore;
	private RRInput			m_rrInput;
	
	public RRInput Input {get{return m_rrInput;}}
	
	public void FirstUpdateInit() {
	}
	
	public void ForceResize() {
		if(onScreenResize!=null) {
			onScreenResize();
		}
	}
	
	public void OnVolumeChange() {
		if(onVolumeChanged!=null) {
			onVolumeChanged();
		}
	}

	public void OnIngameSettingsChange() {
		if(onIngameSettingsChanged!=null) {
			onIngameSettingsChanged();
		}
	}
	
	public void OnLanguageChange() {
		if(onLanguageChange!=null) {
			onLanguageChange();
		}
	}
	
	public void SetScreenNeverSleep(bool isNeverSleep) {
		if(onScreenNeverSleep!=null) {
			onScreenNeverSleep(isNeverSleep);
		}
	}
	
	
	public void Create() {
		
		GameObject rrCoreGo = GameObject.Find(RR_CORE_NAME);
		// The components are added only when no object with this name exists yet; otherwise this
		// call does not set m_rrInput, and Input may return null.
		if(rrCoreGo==null) {
			rrCoreGo = new GameObject(RR_CORE_NAME);
			m_rrCore = rrCoreGo.AddComponent<RRCoreMono>();
			m_rrInput = rrCoreGo.AddComponent<RRInput>();
			
			GameObject.DontDestroyOnLoad(rrCoreGo);
		}



	}
}
