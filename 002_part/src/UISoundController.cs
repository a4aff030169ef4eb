/*
 * Plays menu and in-game music and one-shot UI sound effects from a single persistent object.
 * Awake keeps the first instance and gives its own GameObject an AudioSource for effects and a
 * child "UIMusic" object a second AudioSource for music; any later copy destroys itself, and
 * GetInstance builds one on demand if none exists. Music requests go through PlayMusic, which
 * loads a clip from Resources only when none or a different one is set. The pause, stop and volume
 * calls act on that same music source, and only while GAME_SETTINGS.IsOwnMusicPlaying is 0. Both
 * volumes come from levels stored through PlayerPrefsExt.
 */
using UnityEngine;
using RRMediation;

public class UISoundController : MonoBehaviour {
	/// <summary>
	/// Clip caches for PlaySoundById; each stays null until its id is first played, then keeps the
	/// loaded clip so later calls skip Resources.Load.
	/// </summary>
	private AudioClip _clickSound;
	private AudioClip _selectSound;
	private AudioClip _lockedSound;
	private AudioClip _changeSelectionSound;
	private AudioClip _popupAppearSound;
	private AudioClip _popupCloseSound;
	private AudioClip _purchaseSound;
	private AudioClip _attribFullSound;
	private AudioClip _bonusGiven;
	private AudioClip _totalBonus;
	private AudioClip _continueSound;
	private AudioClip _backSound;
	private AudioClip _itemPicked;
	private AudioClip _pointCashed;
	
	/// <summary>
	/// Looks up the AudioSource on the child music object at each call; uiMusicGO is only set on
	/// the instance that survives Awake, so callers should reach this through GetInstance.
	/// </summary>
	public AudioSource UIMusic {
		get { return uiMusicGO.GetComponent<AudioSource>(); }
	}
	
	private GameObject uiMusicGO;
	
	/// <summary>
	/// Set by the first Awake to run and read by GetInstance; later copies see it non-null and
	/// destroy their own GameObject.
	/// </summary>
	static private UISoundController instance = null;
	
	void Awake() {
		if (instance == null) {
			// This root AudioSource is the one PlaySoundById uses, so effects and music never
			// share a source.
			gameObject.AddComponent<AudioSource>();
			
			uiMusicGO = new GameObject("UIMusic");
			uiMusicGO.transform.parent = transform;
			uiMusicGO.AddComponent<AudioSource>();
			
			instance = this;
			// Keeps the controller, and with it the child music source, alive across scene loads
			// so music is not cut by a scene change.
			DontDestroyOnLoad(gameObject);
		} else {
			Destroy(gameObject);
		}
	}
	
	static public UISoundController GetInstance() {
		if (instance == null) {
			// AddComponent runs Awake on the new component right away, which fills instance and
			// builds both audio sources before the assignment below.
			GameObject obj = new GameObject("UISoundController");
			instance = obj.AddComponent<UISoundController>();
			Debug.LogWarning("UISoundController instance was null, are you missing global objects?");
		}
		return instance;
	}
	
	public void PlayUIMusic (bool aIgnoreNative = false) {
		// The menu track loops and has no completion callback.
		PlayMusic("track01_menu", true, null, aIgnoreNative);
	}
	
	/// <summary>
	/// Game tracks do not loop, so the callback can be tied to the end of playback.
	/// </summary>
	public void PlayGameMusic (string aFile, System.Action aCallback, bool aIgnoreNative = false) {
		PlayMusic(aFile, false, aCallback, aIgnoreNative);
	}
	
	public void PlayMusic (string aFile, bool aLoop, System.Action aCallback, bool aIgnoreNative) {
		// No music starts while the mediation controller reports an interstitial or video on
		// screen; the call simply returns and is not queued.
		if (RRMediationController.INSTANCE != null && RRMediationController.INSTANCE.IsInterstitialOrVideoShowing()) {
			return;			
		}
		if (GAME_SETTINGS.IsOwnMusicPlaying == 0) {
			// Reloads when no clip is set or the set clip has another name, resumes a paused
			// source with the same clip, and leaves a playing one alone, so repeated PlayUIMusic
			// calls do not restart the track. A loaded asset's name is its file name, so
			// "track01_menu" matches the clip loaded from "Audio/Music/track01_menu".
			if(uiMusicGO.GetComponent<AudioSource>().clip == null) {
				loadAudioFileAtPath_Unity (aFile, aLoop, aCallback);
			} else if (uiMusicGO.GetComponent<AudioSource>().clip.name != aFile) {
				loadAudioFileAtPath_Unity (aFile, aLoop, aCallback);
			} else if(!uiMusicGO.GetComponent<AudioSource>().isPlaying) {
				uiMusicGO.GetComponent<AudioSource>().ResumeAudio();
			}
		} else if (!aIgnoreNative) {
		}
	}
	
	void loadAudioFileAtPath_Unity (string file, bool loop, System.Action callback) {
		if (GAME_SETTINGS.IsOwnMusicPlaying == 0) {
			Debug.Log ("loadAudioFileAtPath_Unity:" + file);
			// If no asset exists at this Resources path the cast yields null and the source is
			// left with no clip.
			uiMusicGO.GetComponent<AudioSource>().clip = Resources.Load("Audio/Music/" + file, typeof(AudioClip)) as AudioClip;
			
			// The stored music level (default 2) indexes CONST.VOLUME_FACTOR, so the stored value
			// must stay within that array's bounds.
			int currentMusicLevel = PlayerPrefsExt.GetInt(CONST.KEY_MUSIC_LEVEL, 2);
			uiMusicGO.GetComponent<AudioSource>().volume = CONST.VOLUME_FACTOR[currentMusicLevel];
			
			// This is to disable the +12db
			uiMusicGO.GetComponent<AudioSource>().bypassEffects = true;
			uiMusicGO.GetComponent<AudioSource>().bypassListenerEffects = true;
			uiMusicGO.GetComponent<AudioSource>().bypassReverbZones = true;
			
			uiMusicGO.GetComponent<AudioSource>().loop = loop;
			uiMusicGO.GetComponent<AudioSource>().Play();
			
			if (callback == null) {
				uiMusicGO.GetComponent<AudioSource>().Play();
			} else {
				// With a callback, playback is handed to the playAudio coroutine run on this
				// component, so the coroutine stops if this GameObject is destroyed.
				this.StartCoroutine(uiMusicGO.GetComponent<AudioSource>().playAudio(callback));
			}
		}
	}
	
	public void AdjustUIMusicVolume (bool aIgnoreNative = false) {
		if (GAME_SETTINGS.IsOwnMusicPlaying == 0) {
			// Only a source that is currently playing gets the new level; a paused source keeps
			// its old volume, and the level is read again whenever a track is loaded.
			if (uiMusicGO.GetComponent<AudioSource>().isPlaying) {
				int currentMusicLevel = PlayerPrefsExt.GetInt(CONST.KEY_MUSIC_LEVEL, 2);
				uiMusicGO.GetComponent<AudioSource>().volume = CONST.VOLUME_FACTOR[currentMusicLevel];
			}
		} else if (!aIgnoreNative) {
		}
	}
	
	public void PauseUIMusic (bool aIgnoreNative = false) {
		if (GAME_SETTINGS.IsOwnMusicPlaying == 0) {
			if (uiMusicGO.GetComponent<AudioSource>().isPlaying) {
				uiMusicGO.GetComponent<AudioSource>().PauseAudio();
			}
		} else if (!aIgnoreNative) {
		}
	}
	
	public void StopUIMusic (bool aIgnoreNative = false) {
		if (GAME_SETTINGS.IsOwnMusicPlaying == 0) {
			if (uiMusicGO.GetComponent<AudioSource>().isPlaying) {
				uiMusicGO.GetComponent<AudioSource>().Stop();
				// Clearing the clip makes the next PlayMusic reload from Resources instead of
				// resuming; a source that is only paused keeps its clip.
				uiMusicGO.GetComponent<AudioSource>().clip = null;
			}
		} else if (!aIgnoreNative) {
		}
	}
	
	public void PlaySoundById (UISound id) {
		
		// Each branch loads its clip on first use and assigns it to the shared root source; an id
		// with no branch leaves the last assigned clip in place, and that clip plays again.
		if (id == UISound.BUTTON_SOUND) {
			if(_selectSound == null) {
				_selectSound = (AudioClip)Resources.Load("Audio/UI/ui_click_accept", typeof(AudioClip));
			}
			GetComponent<AudioSource>().clip = _selectSound;
		} else if (id == UISound.CLICK_SOUND) {
			if(_clickSound == null) {
				_clickSound = (AudioClip)Resources.Load("Audio/UI/ui_click_01", typeof(AudioClip));
			}
			GetComponent<AudioSource>().clip = _clickSound;
		} else if (id == UISound.CHANGE_SELECTION_SOUND) {
			if(_changeSelectionSound == null) {
				_changeSelectionSound = (AudioClip)Resources.Load("Audio/UI/ui_click_08", typeof(AudioClip));
			}
			GetComponent<AudioSource>().clip = _changeSelectionSound;
		} else if (id == UISound.LOCKED_SOUND) {
			if(_lockedSound == null) {
				_lockedSound = (AudioClip)Resources.Load("Audio/UI/ui_click_06", typeof(AudioClip));
			}
			GetComponent<AudioSource>().clip = _lockedSound;
		} else if (id == UISound.POPUP_APPEAR) {
			if(_popupAppearSound == null) {
				_popupAppearSound = (AudioClip)Resources.Load("Audio/UI/ui_popup_appear", typeof(AudioClip));
			}
			GetComponent<AudioSource>().clip = _popupAppearSound;
		} else if (id == UISound.POPUP_CLOSE) {
			if(_popupCloseSound == null) {
				_popupCloseSound = (AudioClip)Resources.Load("Audio/UI/ui_popup_close", typeof(AudioClip));
			}
			GetComponent<AudioSource>().clip = _popupCloseSound;
		} else if (id == UISound.PURCHASE_CONFIRM) {
			if(_purchaseSound == null) {
				_purchaseSound = (AudioClip)Resources.Load("Audio/UI/ui_confirm_purchase", typeof(AudioClip));
			}
			GetComponent<AudioSource>().clip = _purchaseSound;
		} else if (id == UISound.ATTRIBUTE_FULL) {
			if(_attribFullSound == null) {
				_attribFullSound = (AudioClip)Resources.Load("Audio/UI/ui_click_locked_02", typeof(AudioClip));
			}
			GetComponent<AudioSource>().clip = _attribFullSound;
		} else if (id == UISound.BONUS_GIVEN) {
			if(_bonusGiven == null) {
				_bonusGiven = (AudioClip)Resources.Load("Audio/UI/ui_click_04", typeof(AudioClip));
			}
			GetComponent<AudioSource>().clip = _bonusGiven;
		} else if (id == UISound.TOTAL_BONUS) {
			if(_totalBonus == null) {
				_totalBonus = (AudioClip)Resources.Load("Audio/UI/ui_click_05", typeof(AudioClip));
			}
			GetComponent<AudioSource>().clip = _totalBonus;
		} else if (id == UISound.CONTINUE_SOUND) {
			if(_continueSound == null) {
				_continueSound = (AudioClip)Resources.Load("Audio/UI/ui_skate_01", typeof(AudioClip));
			}
			GetComponent<AudioSource>().clip = _continueSound;
		} else if (id == UISound.BACK_SOUND) {
			if(_backSound == null) {
				_backSound = (AudioClip)Resources.Load("Audio/UI/ui_skate_02", typeof(AudioClip));
			}
			GetComponent<AudioSource>().clip = _backSound;
		} else if (id == UISound.ITEM_PICKED) {
			if(_itemPicked == null) {
				_itemPicked = (AudioClip)Resources.Load("Audio/Level_FX/ingame_pickup_items", typeof(AudioClip));
			}
			GetComponent<AudioSource>().clip = _itemPicked;	
		} else if (id == UISound.POINT_ADDED) {
			if(_pointCashed == null) {
				_pointCashed = (AudioClip)Resources.Load("Audio/UI/points_cashed", typeof(AudioClip));
			}
			GetComponent<AudioSource>().clip = _pointCashed;
		}
		
		int currentSFXLevel = PlayerPrefsExt.GetInt(CONST.KEY_SOUND_LEVEL, 2);
		// Effect volume is the stored level divided by 5, e.g. the default 2 gives 0.4 and 5 gives
		// full volume.
		GetComponent<AudioSource>().volume = (float)currentSFXLevel / 5.0f;
		// Loop and mute are reset before each play because the one root source is reused for every
		// effect; playing a new effect cuts off the one still sounding.
		GetComponent<AudioSource>().loop = false;
		
		GetComponent<AudioSource>().mute = false;
		GetComponent<AudioSource>().Play();
		
	}
	
	
	void OnApplicationPause(bool pause) 
	{
		if (CONST.GAME_STATE != GameState.UI && GAME_SETTINGS.IsOwnMusicPlaying == 1) {
		}
	}
}
