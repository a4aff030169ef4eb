using UnityEngine;
using System;
using System.Collections.Generic;

using Sfs2X;
using Sfs2X.Util;
using Sfs2X.Entities.Data;
using Sfs2X.Requests.MMO;
using Sfs2X.Entities;
using Sfs2X.Entities.Variables;

using UnityEngine.Apple.ReplayKit;

public class GameController : MonoBehaviour
{
    public static GameController INSTANCE = null;

    public AudioSource GameMusicAudio
    {
        get { return gameMusicGO.GetComponent<AudioSource>(); }
    }
	
	public LayerMask layer;

	private PlayerProfile profile;

	private int levelIndex;
		
	private static List<string> arPlayedMusic = new List<string>();
	private GameObject gameMusicGO;
	private string[] musicTrack = new string[]{  "track02", "track03", "track04", "track05","track06", "track07", "track08","track09","track10","track11","track12","track13","track14","track15","track16" };
	private int curMusicTrack;

    public SkatingEngine engine;

    public CharacterProfile mmProfile;
    public SkatingMMPlayer remotePlayer;
    public MultiplayerController mmController;

    //preloaded music track
    private const int nbPreloadMusic = 2;
    private int[] arPreloadMusic = new int[nbPreloadMusic];
    private AudioClip[] arPreloadAudioClips = new AudioClip[nbPreloadMusic];

    private float gameFixedDelta = 0.02f;
    private bool musicPausedByiPod;
    private bool m_alreadyDisconnected = false;
    private bool m_didEndGame = false;
    private float m_lastPlayMusicTime = -1f;

    void Awake()
    {
        bool editorOverride = CONST.InitGlobal();

        gameObject.name = this.GetType().ToString();
        
        if(INSTANCE == null)
        {
			INSTANCE = this;

			// To play background music and track music in parallel
			gameMusicGO = new GameObject("InGameMusic");
			gameMusicGO.AddComponent<AudioSource>();

            if (inGameMusicOrder == null) {
                RandomizeIngameMusicOrder();
            }
		}
		else
		{
		    Destroy(gameObject); 
		}

        UISoundController.GetInstance().StopUIMusic(true);

        profile = PlayerProfileManager.GetInstance().GetCurrentProfile();
        
        // Overriding storefront info with local data
        if (editorOverride)
        {       
            eTrackType newTrack = PLAYER_CONST.GetTrackFromSceneName(Application.loadedLevelName);
            profile.LevelIndex = PLAYER_CONST.GetTrackUnlockIndex(newTrack);
            Debug.LogWarning("Overriting track to " + newTrack);
        }

        CONST.LEVEL_TYPE = PLAYER_CONST.GetTrackFromSceneName(Application.loadedLevelName);
        CONST.TRICK_TYPE = PLAYER_CONST.TRACK_SPEC[CONST.LEVEL_TYPE].specialType;
        levelIndex = PLAYER_CONST.GetTrackUnlockIndex(CONST.LEVEL_TYPE);
			
        if(CONST.GAME_MODE == GameMode.MultiPlayer && CONST.SESSION_MODE == GameKitSessionMode.Client && CONST.MM_MODE != eMMType.Local)
        {
		    CONST.MM_GAME_TIME = OnlineConnectionManager.omGameTime;
        }

		#if UNITY_ANDROID
		if(!CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).HasLowresLevels)
        {
			DeviceSettingsController.LoadLevelData(levelIndex);
        }
		#endif

        Debug.Log("GameController -> Awake -> levelIndex: " + levelIndex);
    }
	
    #region Monobehaviours
    // Use this for initialization
    void Start()
    {
        gameFixedDelta = Time.fixedDeltaTime;
        
        GameObject g_LmapController = GameObject.Find("Char_Lmap_controller");
        ShaderLightMapData lmapData = g_LmapController.AddComponent<ShaderLightMapData>();
        lmapData.locatorStartName = "Loc_LMw_Start";
        lmapData.locatorEndName = "Loc_LMw_End";
        lmapData.texturePath = CONST.GetCharLMPath(levelIndex);
        Debug.Log("GameController -> : " + lmapData.texturePath);

        GameObject prefab = profile.GetProfileCharacter(CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).PlayerDiffuseFast);

        GameObject soundPrefab = Utils.FindChildByName(prefab, "AudioComponent");
        soundPrefab.AddComponent<SkatingSoundHandler>();

        Utils.FindChildByName(prefab, "skater_mesh").GetComponent<SkinnedMeshRenderer>().quality = CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).SkinQuality;

        GameObject colliderPrefab = Utils.FindChildByName(prefab, "PROXY_COLLISION");
        colliderPrefab.AddComponent<SkatingAchievementHandler>();

        prefab.AddComponent<SkatingRailHandler>();

        engine = prefab.AddComponent<SkatingEngine>();

        //Light Map Projection
        ShaderLightMapProjection lmp = null;
        if(!CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).PlayerDiffuseFast)
        {
            lmp = Utils.FindChildByName(prefab, "skater_mesh").AddComponent<ShaderLightMapProjection>();
            lmp.listenForGameObjectNamed = "Char_Lmap_controller";
            lmp.lightmapProjectionSize   = CONST.CHAR_LM_PROJ;
            lmp.updateFrameRate          = CONST.CHAR_LM_UPDATE;

            lmp = Utils.FindChildByName(prefab, "board_mesh").AddComponent<ShaderLightMapProjection>();
            lmp.listenForGameObjectNamed = "Char_Lmap_controller";
            lmp.lightmapProjectionSize   = CONST.CHAR_LM_PROJ;
            lmp.updateFrameRate          = CONST.CHAR_LM_UPDATE;

            if (Utils.FindChildByName(prefab, "shoes_mesh") != null)
            {
                lmp = Utils.FindChildByName(prefab, "shoes_mesh").AddComponent<ShaderLightMapProjection>();
                lmp.listenForGameObjectNamed = "Char_Lmap_controller";
                lmp.lightmapProjectionSize   = CONST.CHAR_LM_PROJ;
                lmp.updateFrameRate          = CONST.CHAR_LM_UPDATE;
            }

            lmp = Utils.FindChildByName(prefab, "trucks_mesh").AddComponent<ShaderLightMapProjection>();
            lmp.listenForGameObjectNamed = "Char_Lmap_controller";
            lmp.lightmapProjectionSize   = CONST.CHAR_LM_PROJ;
            lmp.updateFrameRate          = CONST.CHAR_LM_UPDATE;

            lmp = Utils.FindChildByName(prefab, "wheels_mesh").AddComponent<ShaderLightMapProjection>();
            lmp.listenForGameObjectNamed = "Char_Lmap_controller";
            lmp.lightmapProjectionSize   = CONST.CHAR_LM_PROJ;
            lmp.updateFrameRate          = CONST.CHAR_LM_UPDATE;
        }

        if (CONST.GAME_MODE == GameMode.MultiPlayer)
        {
            int mmCharacterId = 0;
            int mmOutfit = 0;
            int mmBoardIndex = 0;
            int mmTruckIndex = 0;
            int mmWheelIndex = 0;

            if(CONST.MM_MODE != eMMType.Local)
            {
                mmCharacterId = OnlineConnectionManager.omCharacterId;
                mmOutfit = OnlineConnectionManager.omCharacterOutfit;
                mmBoardIndex = OnlineConnectionManager.omBoardIndex;
                mmTruckIndex = OnlineConnectionManager.omTruckIndex;
                mmWheelIndex = OnlineConnectionManager.omWheelIndex;
            }

            mmProfile = PLAYER_CONST.GetCharacterProfile(mmCharacterId);
            Debug.Log("mmCharacterId: " + mmCharacterId + " mmProfile: " + mmProfile.PREFAB_NAME);
            
            prefab = mmProfile.CreateCharacterModel(mmOutfit, mmBoardIndex, mmTruckIndex, mmWheelIndex,
                StanceType.Regular, CONST.GetCharLMPath(levelIndex), CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).MultiplayerDiffFast);

            Utils.FindChildByName(prefab, "AudioComponent").AddComponent<SkatingMMSoundHandler>();
            Utils.FindChildByName(prefab, "skater_mesh").GetComponent<SkinnedMeshRenderer>().quality = CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).SkinQualityRemote;

            remotePlayer = prefab.AddComponent<SkatingMMPlayer>();
            GameObject mmControllerGO = new GameObject("MultiplayerController");
            mmController = mmControllerGO.AddComponent<MultiplayerController>();
            mmController.remotePlayer = remotePlayer;

            // Light Map Projections
            if (!CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).MultiplayerDiffFast)
            {
                lmp = Utils.FindChildByName(prefab, "skater_mesh").AddComponent<ShaderLightMapProjection>();
                lmp.listenForGameObjectNamed = "Char_Lmap_controller";
                lmp.lightmapProjectionSize   = CONST.CHAR_LM_PROJ;
                lmp.updateFrameRate          = CONST.CHAR_LM_UPDATE;

                lmp = Utils.FindChildByName(prefab, "board_mesh").AddComponent<ShaderLightMapProjection>();
                lmp.listenForGameObjectNamed = "Char_Lmap_controller";
                lmp.lightmapProjectionSize   = CONST.CHAR_LM_PROJ;
                lmp.updateFrameRate          = CONST.CHAR_LM_UPDATE;

                if (Utils.FindChildByName(prefab, "shoes_mesh") != null)
                {
                    lmp = Utils.FindChildByName(prefab, "shoes_mesh").AddComponent<ShaderLightMapProjection>();
                    lmp.listenForGameObjectNamed = "Char_Lmap_controller";
                    lmp.lightmapProjectionSize   = CONST.CHAR_LM_PROJ;
                    lmp.updateFrameRate          = CONST.CHAR_LM_UPDATE;
                }

                lmp = Utils.FindChildByName(prefab, "trucks_mesh").AddComponent<ShaderLightMapProjection>();
                lmp.listenForGameObjectNamed = "Char_Lmap_controller";
                lmp.lightmapProjectionSize   = CONST.CHAR_LM_PROJ;
                lmp.updateFrameRate          = CONST.CHAR_LM_UPDATE;

                lmp = Utils.FindChildByName(prefab, "wheels_mesh").AddComponent<ShaderLightMapProjection>();
                lmp.listenForGameObjectNamed = "Char_Lmap_controller";
                lmp.lightmapProjectionSize   = CONST.CHAR_LM_PROJ;
                lmp.updateFrameRate          = CONST.CHAR_LM_UPDATE;
            }
        }
		if (PlayerPrefsExt.GetInt(CONST.KEY_MUSIC_LEVEL, 2) != 0 && GAME_SETTINGS.IsOwnMusicPlaying == 0) {
			IncrementInGameMusicIndex();
		    PlayMusic(false);
			
            SkatingGUIHandler.INSTANCE.ShowCinematicMusicBar(Language.Get("music_" + musicTrack[inGameMusicOrder[inGameMusicIndex]] + "_song"));
		}

        // fisrt invoking
        CONST.GAME_STATE = GameState.STARTING;
	}

    #endregion

    private static int[] inGameMusicOrder = null;
    private static int inGameMusicIndex = 0;

    private void RandomizeIngameMusicOrder() {
        int lastTrack = -1;

        if (inGameMusicOrder != null) {
            lastTrack = inGameMusicOrder[inGameMusicOrder.Length - 1];
        }

        inGameMusicOrder = new int[musicTrack.Length];
        for (int i = 0; i < inGameMusicOrder.Length; i++) {
            inGameMusicOrder[i] = i;
        }

        for (int i = 0; i < inGameMusicOrder.Length; i++) {
            int track = inGameMusicOrder[i];
            int randomIndex = UnityEngine.Random.Range(0, inGameMusicOrder.Length);
            inGameMusicOrder[i] = inGameMusicOrder[randomIndex];
            inGameMusicOrder[randomIndex] = track;
        }

        if (lastTrack != -1 && inGameMusicOrder[0] == lastTrack) {
            inGameMusicOrder[0] = inGameMusicOrder[inGameMusicOrder.Length - 1];
            inGameMusicOrder[inGameMusicOrder.Length - 1] = lastTrack;
        }
    }

    private void IncrementInGameMusicIndex() {
        inGameMusicIndex++;
        if (inGameMusicIndex >= musicTrack.Length) {
            RandomizeIngameMusicOrder();
            inGameMusicIndex = 0;
        }
    }

    private int GetUniqueRandomMusicIndex()
	{
		int nMusicIndex = UnityEngine.Random.Range(0,musicTrack.Length);
		
		if (arPlayedMusic.Contains(musicTrack[nMusicIndex])) {
		    while (arPlayedMusic.Contains(musicTrack[nMusicIndex])) {
		        if (++nMusicIndex >= musicTrack.Length) {
                    nMusicIndex = 0;
                }
		    }
		}
			
		arPlayedMusic.Add(musicTrack[nMusicIndex]);
		if (arPlayedMusic.Count >= musicTrack.Length) {
            arPlayedMusic.Clear();
		}
	    return nMusicIndex;
	}

    private void PlayMusic(bool showUI)
	{
        int iSetting = PlayerPrefsExt.GetInt(CONST.KEY_MUSIC_LEVEL, 2);
        float fVolume = CONST.VOLUME_FACTOR[iSetting];

		UISoundController.GetInstance().AdjustUIMusicVolume(false);
        m_lastPlayMusicTime = Time.unscaledTime;
        if (GAME_SETTINGS.IsOwnMusicPlaying == 0) {
			UnityEngine.Debug.Log(UISoundController.GetInstance());
			UnityEngine.Debug.Log(musicTrack[inGameMusicOrder[inGameMusicIndex]]);
			UISoundController.GetInstance().PlayGameMusic(musicTrack[inGameMusicOrder[inGameMusicIndex]], 
				new Action(this.audioPlayerDidFinishPlayingEvent), false);
        } else {
            showUI = false;
        }

        if (showUI)
	    {
			SkatingGUIHandler.INSTANCE.ShowHUDMusicBar(Language.Get("music_" + musicTrack[inGameMusicOrder[inGameMusicIndex]] + "_song"));				
        }
	}

	
    #region Public Method
	public void StartGame()
	{		
        engine.StartGame();

        SkatingGUIHandler.INSTANCE.StartGame();

        if (CONST.GAME_MODE == GameMode.MultiPlayer)
        {
            MultiplayerController.INSTANCE.StartTracking();
        }

		// fisrt playing
		CONST.GAME_STATE = GameState.STARTING;

        Invoke("ChangeGameState", 0.5f);
	}
	
	void ChangeGameState()
	{
		CONST.GAME_STATE = GameState.PLAYING;
	}
	
	public void PauseGame()
	{
        UISoundController.GetInstance().PauseUIMusic(false);
		CONST.GAME_STATE = GameState.PAUSED;
        engine.pause_game();
	}
	
	public void ResumeGame()
	{
        UISoundController.GetInstance().PlayGameMusic(musicTrack[inGameMusicOrder[inGameMusicIndex]],
                                                        new Action(this.audioPlayerDidFinishPlayingEvent), false);
        CONST.GAME_STATE = GameState.PLAYING;
        if (engine.gPause) engine.pause_game();
	}
    

    public void AdjustTimeScale(float timeScale)
    {
        Time.timeScale = timeScale;
        Time.fixedDeltaTime = gameFixedDelta * timeScale;
    }

    public void OnEnable()
    {
        MultiplayerController.disconectEvent += DisconnectFromOnline;
    }

    public void OnDisable()
    {
        MultiplayerController.disconectEvent -= DisconnectFromOnline;
    }

    public void onPeerDisconnect(String peerId){
    }

    private void onDisconnectOver()
    {
        this.alertButtonClicked( "OK" );
    }
    
    private void alertButtonClicked( String text){

        AdjustTimeScale(1.0f);
        
        UIManager.isMultitouchEnabled = false;

        Application.LoadLevel( CONST.MULTI_PLAYER );
        
        Debug.Log("alert button clicked: " + text);
    }
    
    private void DisconnectFromOnline()
    {
        Debug.Log("DisconnectFromOnline" + CONST.GAME_STATE);
        
        if (CONST.GAME_STATE == GameState.PLAYING && !m_alreadyDisconnected)
        {
            m_alreadyDisconnected = true;
            
            if (CONST.GAME_STATE == GameState.PLAYING)
            {
                Time.timeScale = 0.0f;

                PopUpController.GetInstance().ShowLargeInfoPopup(Language.Get("mm_peer_disconnected_eng"), Language.Get("text_disconnected_eng"), this, "onDisconnectOver", -1);
            }
            else
            {
                Debug.Log("Game is Ending, no need to quit! " + CONST.GAME_STATE);
            }
        }
    }
	
	public void end_game()
	{
		m_didEndGame = true;
	}

    private void audioPlayerDidFinishPlayingEvent() {
        if (!m_didEndGame && !m_alreadyDisconnected) {
            Debug.Log("audioPlayerDidFinishPlayingEvent");

            if (m_lastPlayMusicTime != Time.unscaledTime) {
                if (PlayerPrefsExt.GetInt(CONST.KEY_MUSIC_LEVEL, 2) != 0 &&
                    GAME_SETTINGS.IsOwnMusicPlaying == 0) {
					IncrementInGameMusicIndex();
                    PlayMusic(true);
                }
            } else {
                Debug.LogError("The last PlayMusic was exactly at this time! Bad music path?");
            }
        }
    }

    #endregion
}
