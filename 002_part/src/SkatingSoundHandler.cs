/*
 * Drives a skater's audio through four child AudioSources: a rolling source and a grind source
 * whose volumes follow SkatingEngine state each frame, plus effect and misc sources for one-shot
 * sounds. Init must run before Update, since it binds the sources by child name, sets INSTANCE and
 * applies the saved volume level. play_audio and play_grind_sound fetch clips through
 * GetAudioClip, which loads each from Resources once and caches it in a field. In multiplayer both
 * methods also send the sound name with a timestamp to MultiplayerController.
 */
using System.Collections;
using UnityEngine;

public class SkatingSoundHandler : MonoBehaviour
{
	
	/// <summary>
	/// Stays null until Init runs.
	/// </summary>
	public static SkatingSoundHandler INSTANCE = null;
	
	/// <summary>
	/// Update reads inAir, IsGrind, MyStat and MySpeed from this every frame, so it must be
	/// assigned before the first Update.
	/// </summary>
	public SkatingEngine gScript;
	Hashtable json = new Hashtable();
	
	protected AudioSource as_sfx;
	protected AudioSource as_roll;
	protected AudioSource as_grind;
	protected AudioSource as_misc;
	
	/// <summary>
	/// Clip caches: each field stays null until GetAudioClip first loads it.
	/// </summary>
	protected AudioClip sfx_roll;
	protected AudioClip sfx_push;
	protected AudioClip sfx_ollie;
	protected AudioClip sfx_land;
	protected AudioClip sfx_bail;
	protected AudioClip sfx_brake;
	protected AudioClip sfx_railHit;
	protected AudioClip sfx_railGrind;
	protected AudioClip sfx_railSlide;
	protected AudioClip sfx_gameend;
	protected AudioClip sfx_beep;
	protected AudioClip sfx_railEnd;	
	protected AudioClip sfx_grindEnd;	
	
	/// <summary>
	/// Upper bound for every source's volume, derived from the saved level.
	/// </summary>
	private float soundLevel;
	public void Init() {
		
		INSTANCE = this;
		
		as_sfx = Utils.FindChildByName(this.gameObject, "Sk_SFX", false).GetComponent<AudioSource>();
		as_roll = Utils.FindChildByName(this.gameObject, "Sk_ROLL", false).GetComponent<AudioSource>();
		as_grind = Utils.FindChildByName(this.gameObject, "Sk_GRIND", false).GetComponent<AudioSource>();
		as_misc = Utils.FindChildByName(this.gameObject, "Sk_MISC", false).GetComponent<AudioSource>();
		
		
		int level = PlayerPrefsExt.GetInt(CONST.KEY_SOUND_LEVEL, 2);
		// Saved level divided by 5: the default 2 gives 0.4, and 5 gives 1.0.
		soundLevel = level / 5.0f;
		
		as_sfx.volume = soundLevel;
		as_roll.volume = soundLevel;
		as_grind.volume = soundLevel;
		as_misc.volume = soundLevel;
		
		
		// The roll source keeps playing at zero volume, so Update only has to raise or lower its
		// volume.
		if( ! as_roll.isPlaying ) {
			as_roll.volume = 0;
			as_roll.Play();
		}
		
	}
	
	public virtual void Update() {
		bool t = true;
		
		if( gScript.inAir == false ) {
			if( gScript.IsGrind == false ) {
				if( gScript.MyStat != "bail") {
					// Speed 0.5 gives 0.25; speed 3 with soundLevel 0.4 is capped at 0.4.
					as_roll.volume = Mathf.Clamp(gScript.MySpeed/2.0f, 0, soundLevel);
				} else { 
					as_roll.volume = 0; 
				}
				as_grind.volume = 0;
			} else if (gScript.IsGrind == t) {
				// While grinding on the ground, the grind source plays at full level and rolling
				// is silenced.
				as_grind.volume = soundLevel;
				as_roll.volume = 0;
			}
		} else if (gScript.inAir == t) {
			// In the air, both continuous sources are silent.
			as_roll.volume = 0;
			as_grind.volume = 0;
		}
	}
	
	public float GetGrindVolume() {
		return as_grind.volume;
	}
	
	public float GetRollVolume() {
		return as_roll.volume;
	}
	
	/// <summary>
	/// Skate effects share as_sfx, so a new one cuts off the one still playing; "beep" and "end"
	/// use as_misc and leave it alone. An unlisted name plays nothing here but is still sent in
	/// multiplayer.
	/// </summary>
	public void play_audio(string whichSound) {
		
		switch (whichSound) {
            case "push":
			as_sfx.clip = GetAudioClip(whichSound);
			as_sfx.Play();
			break;
            case "break":
			as_sfx.clip = GetAudioClip(whichSound);
			as_sfx.Play();
			break;
            case "ollie":
			as_sfx.clip = GetAudioClip(whichSound);
			as_sfx.Play();
			break;
		case "land":
			as_sfx.clip = GetAudioClip(whichSound);
			as_sfx.Play();
			break;					
		case "bail":
			as_sfx.clip = GetAudioClip(whichSound);
			as_sfx.Play();
			break;
		case "rHit":
			as_sfx.clip = GetAudioClip(whichSound);
			as_sfx.Play();
			break;
		case "sliding_end_fx":
			as_sfx.clip = GetAudioClip(whichSound);
			as_sfx.Play();
			break;
		case "grind_end_fx":
			as_sfx.clip = GetAudioClip(whichSound);
			as_sfx.Play();
			break;	
		case "beep":
			as_misc.clip = GetAudioClip(whichSound);
			as_misc.Play();
			break;
		case "end":
			as_misc.clip = GetAudioClip(whichSound);
			as_misc.Play();
			break;
		}
		
		if (CONST.GAME_MODE == GameMode.MultiPlayer && gScript!=null) {
			// Produces "2|<seconds since level load>:<name>", for example "2|12.5:ollie".
			string msg = "2" + "|" + Time.timeSinceLevelLoad+":"+whichSound; //"2" for playing a sound effect on the remote avatar	
			MultiplayerController.INSTANCE.SendPlayerUpdate(msg);
		}
	}
	
	/// <summary>
	/// Loads from Resources only when the cached field is null. Unknown names print a message and
	/// return null, which leaves the calling source without a clip.
	/// </summary>
	private AudioClip GetAudioClip(string whichClip){
		
		
		switch (whichClip) {
		case "push" :
			sfx_push = (sfx_push == null) ? (AudioClip) Resources.Load("Audio/Skate_FX/skate_push", typeof(AudioClip) ) : sfx_push;
			return sfx_push;
		case "break" :
			sfx_brake = (sfx_brake == null) ? (AudioClip) Resources.Load("Audio/Skate_FX/skate_braking", typeof(AudioClip) ): sfx_brake;
			return sfx_brake;
		case "ollie" :
			sfx_ollie = (sfx_ollie == null) ? (AudioClip) Resources.Load("Audio/Skate_FX/skate_ollie", typeof(AudioClip) ): sfx_ollie;
			return sfx_ollie;
		case "land" :
			sfx_land = (sfx_land == null) ? (AudioClip) Resources.Load("Audio/Skate_FX/skate_landing_High", typeof(AudioClip) ) : sfx_land;
			return sfx_land;
		case "bail" :
			sfx_bail = (sfx_bail == null) ? (AudioClip) Resources.Load("Audio/Skate_FX/skate_bail", typeof(AudioClip) ) : sfx_bail;
			return sfx_bail;
		case "slide_fx" :
			sfx_railSlide = (sfx_railSlide == null) ? (AudioClip) Resources.Load("Audio/Skate_FX/skate_sliding_loop", typeof(AudioClip) ) : sfx_railSlide;
			return sfx_railSlide;
		case "grind_fx" :
			sfx_railGrind = (sfx_railGrind == null) ? (AudioClip) Resources.Load("Audio/Skate_FX/skate_grinding_loop", typeof(AudioClip) ) : sfx_railGrind;
			return sfx_railGrind;
		case "sliding_end_fx" :
			sfx_railEnd = (sfx_railEnd == null) ? (AudioClip) Resources.Load("Audio/Skate_FX/skate_sliding_end", typeof(AudioClip) ) : sfx_railEnd;
			return sfx_railEnd;
		case "grind_end_fx" :
			sfx_grindEnd = (sfx_grindEnd == null) ? (AudioClip) Resources.Load("Audio/Skate_FX/skate_grinding_end", typeof(AudioClip) ) : sfx_grindEnd;
			return sfx_grindEnd;
		case "rHit" :
			sfx_railHit = (sfx_railHit == null) ? (AudioClip) Resources.Load("Audio/Skate_FX/skate_grinding_start", typeof(AudioClip) ) : sfx_railHit;
			return sfx_railHit;
		case "beep" :
			sfx_beep = (sfx_beep == null) ? (AudioClip) Resources.Load("Audio/Level_FX/ingame_timer_runningout_beep", typeof(AudioClip) )  : sfx_beep;
			return sfx_beep;
		case "end" :
			sfx_gameend = (sfx_gameend == null) ? (AudioClip) Resources.Load("Audio/Level_FX/ingame_round_end", typeof(AudioClip) ) : sfx_gameend;
			return sfx_gameend;
		default:
			print("NUllll");
			return null;
		}
	}
	
	/// <summary>
	/// Plays on as_grind, whose volume Update zeroes unless the skater is grinding on the ground,
	/// so the sound is heard only then.
	/// </summary>
	public void play_grind_sound(string whichSound) {
		as_grind.clip = GetAudioClip(whichSound);
		as_grind.Play();
		
		if (CONST.GAME_MODE == GameMode.MultiPlayer && gScript!=null) {
			// Same format as play_audio, but prefixed "3".
			string msg = "3" + "|" + Time.timeSinceLevelLoad+":"+whichSound; //"3" for playing a grind sound on the remote avatar	
			MultiplayerController.INSTANCE.SendPlayerUpdate(msg);
		}
	}
		
	/// <summary>
	/// Covers every AudioSource on this object or its children, not just the four bound in Init.
	/// </summary>
	public void mute_sktingFX(bool state) {
		
		AudioSource[] children;
		children = this.gameObject.GetComponentsInChildren<AudioSource>();
		foreach (AudioSource child in children) {
			child.mute = state;
		}
	}
}
