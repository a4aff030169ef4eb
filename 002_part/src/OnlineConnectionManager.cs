/*
 * Runs a SmartFox client for two-player online matchmaking and hands the match over to level
 * loading. Connect starts a chain of event handlers, each triggering the next step: connect, log
 * in to the zone, start UDP, join "The Lobby", and send a host or join extension command according
 * to CONST.SESSION_MODE. Once the server places the user in a game room, both sides swap profile
 * data. The host then sends the level name, and each side unregisters its handlers and loads that
 * level. A countdown popup shows progress throughout, and if it runs out the connection is dropped
 * and a retry prompt is shown. The opponent's choices are copied into the static om fields, so
 * other code can read them after the scene changes.
 */
using System;
using System.Timers;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using Sfs2X.Logging;

public class OnlineConnectionManager : UIController
{
    /// <summary>
    /// Lazily creates a dedicated GameObject carrying this component on first access, so callers
    /// never get null from the getter.
    /// </summary>
    public static OnlineConnectionManager INSTANCE
    {
        get
        {
            if (mInstance == null)
            {
                Debug.Log("Creating OnlineConnectionManager Instance.");
                mInstance =
                    new GameObject("OnlineConnectionManager").AddComponent(typeof(OnlineConnectionManager)) as
                    OnlineConnectionManager;
            }
            return mInstance;
        }
        set
        {
            if (mInstance == null)
            {
                Debug.Log("Creating OnlineConnectionManager Instance.");
                mInstance =
                    new GameObject("OnlineConnectionManager").AddComponent(typeof(OnlineConnectionManager)) as
                    OnlineConnectionManager;
            }mInstance = value;
        }
    }


    #region SERVER COMAND AND RESPONSE CONSTANT

    /// <summary>
    /// Command names sent as extension requests and response names received from the server
    /// extension; the response handler below compares against literals equal to
    /// SERVER_RESPONSE_INFO and SERVER_RESPONSE_LEVEL.
    /// </summary>
    public static string SERVER_COMMAND_HOST = "host_game";
    public static string SERVER_COMMAND_JOIN = "join_game";
    public static string SERVER_COMMAND_SENDINFO = "sendUserInfo";
    public static string SERVER_COMMAND_LOADLEVEL = "loadLevel";
    public static string SERVER_COMMAND_SKIP_INTRO = "skipIntro";
    public static string SERVER_COMMAND_SEND_TRANS = "sendTransform";
    public static string SERVER_COMMAND_PAUSE = "pauseGame";
    public static string SERVER_COMMAND_RESUME = "resumeGame";
    public static string SERVER_COMMAND_QUIT = "quitGame";
    public static string SERVER_RESPONSE_INFO = "userinfo";
    public static string SERVER_RESPONSE_LEVEL = "loadlevel";
    public static string SERVER_RESPONSE_TRANS = "transform";
    public static string SERVER_RESPONSE_TIME = "time";
    public static string SERVER_RESPONSE_SKIP = "skipintro";
    public static string SERVER_RESPONSE_PAUSE = "pausegame";
    public static string SERVER_RESPONSE_RESUME = "resumegame";
    public static string SERVER_RESPONSE_QUIT = "quitgame";

    #endregion

    /// <summary>
    /// Opponent data filled by HandleUserInfo; static so it outlives this object and stays readable
    /// after Cleanup or a scene change.
    /// </summary>
    public static int omCharacterId;
    public static int omCharacterOutfit;
    public static int omBoardIndex;
    public static int omTruckIndex;
    public static int omWheelIndex;
    public static int omLevelIndex;
    public static string omOpponentName = string.Empty;
    public static int omGameTime;
    public static GameKitSessionMode BASE_MODE;

    /// <summary>
    /// When false, SendUserInfoRequest and SendLevelLoadingRequest send nothing, so the exchange
    /// never reaches level loading.
    /// </summary>
    public static bool USE_UDP = true;
    /// <summary>
    /// Gates the progress popup and the automatic start of matchmaking in Connect and OnJoinRoom.
    /// </summary>
    public static bool SHOW_ACTIVITY = true;

    public eConnectionState m_connection;

    /// <summary>
    /// Seconds left on the popup countdown; OnPopupTextUpdate shows it and then decrements it, and
    /// tears the connection down once it drops below zero.
    /// </summary>
    private int m_countDown;
    public bool m_hostPrivate;
    public bool m_joinPrivate;

    PlayerProfile userProfile;

    /// <summary>
    /// Opponent profile parsed from the userinfo JSON payload; its keys are read one by one into
    /// the static om fields.
    /// </summary>
    public Hashtable m_remoteUserData;

    private SmartFox smartFox;
    private static OnlineConnectionManager mInstance;
    private bool eventRegistered;

    /// <summary>
    /// Host and port are used by the web player policy prefetch, by the TCP connect and again by
    /// InitUDP.
    /// </summary>
    private string serverName = KEYS.GAME_SERVER_HOST;
    private int serverPort = KEYS.GAME_SERVER_PORT;
    private string zone = "Skateparty2";
    private LogLevel logLevel = LogLevel.DEBUG;

    private string m_levelToPlay = string.Empty;
    private string m_privateHostId = string.Empty;
    private string m_hostInfo = string.Empty;
    private bool isNewSession = true;

    /// <summary>
    /// On the web player the socket policy is prefetched with a 500 ms timeout before any connect;
    /// failure is only logged. DontDestroyOnLoad keeps the connection alive when the match level
    /// replaces the current scene.
    /// </summary>
    public override void Awake()
    {
        if (UnityEngine.Application.isWebPlayer)
        {
            if (!UnityEngine.Security.PrefetchSocketPolicy(serverName, serverPort, 500))
            {
                Debug.LogError("Security Exception. Policy file load failed!");
            }
        }
        DontDestroyOnLoad(this.gameObject);
    }

    public override void Start()
    {
    }

    /// <summary>
    /// Creates the client only once; it is rebuilt only after smartFox is set back to null by
    /// ResetSmartFox, a countdown timeout or a lost connection. The player profile is cached at the
    /// same moment and later serialized by SendUserInfoRequest.
    /// </summary>
    void InitializeSmartFox()
    {
        if (smartFox == null)
        {
            smartFox = new SmartFox(false);
            SmartFoxConnection.Connection = smartFox;
            Debug.Log("Instantiating SmartFox!");
            RegisterSmartFoxEvent();
            userProfile = PlayerProfileManager.GetInstance().GetCurrentProfile();
        }
    }

    #region Event Handling

    /// <summary>
    /// The eventRegistered flag prevents duplicate listeners. It is cleared by
    /// UnRegisterSmartFoxEvent, but registration runs again only on a fresh InitializeSmartFox.
    /// </summary>
    void RegisterSmartFoxEvent()
    {
        if (!eventRegistered)
        {
            eventRegistered = true;

            smartFox.AddEventListener(SFSEvent.CONNECTION, OnConnection);
            smartFox.AddEventListener(SFSEvent.CONNECTION_LOST, OnConnectionLost);
            smartFox.AddEventListener(SFSEvent.LOGIN, OnLogin);
            smartFox.AddEventListener(SFSEvent.LOGIN_ERROR, OnLoginError);
            smartFox.AddEventListener(SFSEvent.ROOM_JOIN, OnJoinRoom);
            smartFox.AddEventListener(SFSEvent.ROOM_JOIN_ERROR, OnJoinRoomError);
            smartFox.AddEventListener(SFSEvent.UDP_INIT, OnUdpInit);
            smartFox.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);

            smartFox.AddLogListener(LogLevel.DEBUG, OnDebugMessage);
            Debug.Log("Registering Event!");
        }
    }

    /// <summary>
    /// Removes every listener at once. Events that arrive later are still pumped by FixedUpdate but
    /// have no handlers.
    /// </summary>
    void UnRegisterSmartFoxEvent()
    {
        if (smartFox != null)
        {
            eventRegistered = false;
            smartFox.RemoveAllEventListeners();
        }
    }

    #endregion

    #region Smartfox callbacks

    /// <summary>
    /// Unlike GetSmartFox, this getter creates and registers the client on demand, so it never
    /// returns null.
    /// </summary>
    public SmartFox Connection
    {
        get
        {
            InitializeSmartFox();
            return smartFox;
        }

    }

    public SmartFox GetSmartFox
    {
        get
        {
            return smartFox;
        }
    }

    /// <summary>
    /// Scheduled by UpdatePopupState one second after the countdown should end; it only releases
    /// the input lock. OnPopupTextUpdate normally cancels it first.
    /// </summary>
    void Disconnect()
    {
        UIManager.instance.UnlockInput(false);
    }

    /// <summary>
    /// If the client is already connected, in a zone and in a room, the connect and login steps are
    /// skipped and matchmaking starts directly. If a connect attempt is in flight, nothing is done.
    /// Otherwise the TCP connect begins and OnConnection continues the chain.
    /// </summary>
    public void Connect()
    {
        isNewSession = true;
        UpdatePopupState(0);
        InitializeSmartFox();
        Debug.Log("Session: " + smartFox.SessionToken + 
                  " IsConnected->" + smartFox.IsConnected + 
                  " IsConnecting->" + smartFox.IsConnecting
                  + " IsJoining->" + smartFox.IsJoining
                  );
        if (smartFox.IsConnected)
        {
            Debug.Log("SmartFox Connected!");
            if (smartFox.CurrentZone != null)
            {
                Debug.Log("CurrentZone: " + smartFox.CurrentZone);
                if (smartFox.LastJoinedRoom != null && SHOW_ACTIVITY)
                {
                    Debug.Log("Last Joind room: " + smartFox.LastJoinedRoom.Name);
                    InitiateMatchMaking();
                }
                else
                {
                    Debug.Log("No Joind room!");
                }
            }
            else
            {
                Debug.Log("Empty Zone!");
            }
        }
        else if (!smartFox.IsConnecting)
        {
            smartFox.Connect(serverName, serverPort);
            m_connection = eConnectionState.Connecting;
        }
        else
        {
            Debug.Log("Already Connecting!");
        }
    }

    /// <summary>
    /// Guest side: sends the join command with the private flag and the host name chosen in the
    /// multiplayer UI. The server's answer arrives as a ROOM_JOIN handled by OnJoinRoom.
    /// </summary>
    void JoinRoom()
    {
        m_joinPrivate = MultiPlayerUIHandler.GUEST_CONNECTION_MODE == eConnectionMode.Private;
        m_privateHostId = MultiPlayerUIHandler.HOST_NAME;
        Debug.Log("Join Info: " + m_joinPrivate + " Host Name: " + m_privateHostId);

        ISFSObject sendDt = new SFSObject();
        sendDt.PutBool("private", m_joinPrivate);
        sendDt.PutUtfString("host_id", m_privateHostId);

        ExtensionRequest request = new ExtensionRequest(SERVER_COMMAND_JOIN, sendDt);
        smartFox.Send(request);

        UpdatePopupState(6);
    }

    /// <summary>
    /// Host side: sends the host command using the current profile name as host_id, and records the
    /// level from TRACK_SPEC for the later loadLevel message.
    /// </summary>
    void HostGame()
    {
        m_hostPrivate = MultiPlayerUIHandler.HOST_CONNECTION_MODE == eConnectionMode.Private;
        m_hostInfo = PlayerProfileManager.GetInstance().GetCurrentProfile().Name;
        Debug.Log("Host Info: " + m_hostPrivate + " Host Name: " + m_hostInfo);

        m_levelToPlay = PLAYER_CONST.TRACK_SPEC[CONST.LEVEL_TYPE].levelName;
        Debug.Log("m_levelToPlay: " + m_levelToPlay);

        ISFSObject sendDt = new SFSObject();
        sendDt.PutBool("private", m_hostPrivate);
        sendDt.PutUtfString("host_id", m_hostInfo);

        ExtensionRequest request = new ExtensionRequest(SERVER_COMMAND_HOST, sendDt);
        smartFox.Send(request);

        UpdatePopupState(6);
    }

    string m_currentText = string.Empty;

    /// <summary>
    /// Starts the countdown only when no popup is active: input is locked, m_countDown is reset,
    /// the ticker is started at once and a fallback unlock is scheduled for timeout + 1. Invoke
    /// runs on scaled time, so multiplying by Time.timeScale keeps delays near real seconds. Steps
    /// 1 to 5 only change the text shown at the next tick; steps 0 and 6 have no case and leave it
    /// unchanged.
    /// </summary>
    void UpdatePopupState(int step)
    {
        if (SHOW_ACTIVITY)
        {
            if (!PopUpController.GetInstance().IsPopupActive())
            {
                UIManager.instance.LockInput();
                m_countDown = CONST.ONLINE_MM_TIME_OUT;
                Invoke("Disconnect", (CONST.ONLINE_MM_TIME_OUT + 1) * Time.timeScale);
                Invoke("OnPopupTextUpdate", 0);

                m_currentText = Language.Get("text_mm_waiting");
                // The count is padded to two digits, so 5 shows as "05".
                string info = Language.Get("text_mm_waiting") + "\n\n" + m_countDown.ToString("00");
                PopUpController.GetInstance().ShowInfoPopup(info, Language.Get("text_please_wait"), null, null, true);
            }

            switch (step)
            {
                case 1:
                    m_currentText = Language.Get("text_mm_waiting");
                    break;
                case 2:
                    m_currentText = Language.Get("online_mm_step2");
                    break;
                case 3:
                    m_currentText = Language.Get("online_mm_step3_host");
                    break;
                case 4:
                    m_currentText = Language.Get("online_mm_step3_guest");
                    break;
                case 5:
                    m_currentText = Language.Get("online_mm_step4");
                    break;
            }
        }
    }

    /// <summary>
    /// Runs once per second. With a timeout of 30 it shows 30, 29, …, 0. On the tick that shows 00
    /// the count drops to -1, and the second block runs in the same call. While m_connection is
    /// Dosconnected the first block is skipped and the count stops changing.
    /// </summary>
    void OnPopupTextUpdate()
    {
        if (m_connection != eConnectionState.Dosconnected && m_countDown >= 0)
        {
            string info = m_currentText + "\n\n" + m_countDown.ToString("00");
            PopUpController.GetInstance().UpdateInfoText(info);
            Invoke("OnPopupTextUpdate", 1 * Time.timeScale);
            m_countDown--;
        }

        // Timeout path: cancels both timers, releases input, drops the client and offers a yes/no
        // popup whose callback name is "Connect", so accepting restarts the whole chain.
        if (m_countDown < 0)
        {
            Debug.Log("OnPopupTextUpdate");
            CancelInvoke("Disconnect");
            CancelInvoke("OnPopupTextUpdate");
            UIManager.instance.ClearInputLock();
            UnRegisterSmartFoxEvent();
            smartFox.Disconnect();
            smartFox = null;

            PopUpController.GetInstance().HidePopup();
            PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get(EN_LANG.UNABLE_TO_CONNECT), Language.Get(EN_LANG.WARNING_TEXT), this, "Connect", null, false, 0);
        }
    }

    #endregion

    /// <summary>
    /// Chooses the role from the global session mode; any other mode sends nothing.
    /// </summary>
    void InitiateMatchMaking()
    {
        switch (CONST.SESSION_MODE)
        {
            case GameKitSessionMode.Server:
                HostGame();
                break;
            case GameKitSessionMode.Client:
                JoinRoom();
                break;
        }
    }

    #region Ultility

    /// <summary>
    /// Event handlers run from this ProcessEvents call, so they execute on Unity's main thread
    /// during FixedUpdate.
    /// </summary>
    void FixedUpdate()
    {
        if (smartFox != null)
        {
            smartFox.ProcessEvents();
        }
    }

    /// <summary>
    /// Also sets the state to Dosconnected, which stops OnPopupTextUpdate from ticking further.
    /// </summary>
    public void ResetSmartFox()
    {
        UIManager.instance.UnlockInput(false);
        UnRegisterSmartFoxEvent();
        if (smartFox != null) smartFox.Disconnect();
        smartFox = null;
        m_connection = eConnectionState.Dosconnected;
        Debug.Log("ResetSmartFox......");
    }

    /// <summary>
    /// Clears mInstance after destroying the object, so the next INSTANCE access builds a new
    /// manager.
    /// </summary>
    public static void Cleanup()
    {
        if (mInstance)
        {
            mInstance.ResetSmartFox();
            Destroy(mInstance.gameObject);
            mInstance = null;
            Debug.Log("Online Connection Cleaned up");
        }
    }

    /// <summary>
    /// Subtracts one for the local user, so a lobby of 4 returns 3. Returns 0 when not connected or
    /// when the lobby room is not known.
    /// </summary>
    public int UserCount()
    {
        if (smartFox != null && smartFox.IsConnected)
        {
            Room lobby = smartFox.GetRoomByName("The Lobby");
            if (lobby != null)
            {
                return lobby.UserCount - 1;
            }
        }

        return 0;
    }

    #endregion

    #region Server callback handling

    /// <summary>
    /// Failure is only logged. The countdown started by Connect eventually times out and offers a
    /// retry.
    /// </summary>
    public void OnConnection(BaseEvent evt)
    {
        bool success = false;
        if (evt.Params.Contains("success"))
        {
            success = (bool)evt.Params["success"];
        }

        string error = string.Empty;
        if (evt.Params.Contains("error"))
        {
            error = (string)evt.Params["error"];
        }

        Debug.Log("On Connection callback got: " + success + " (error : <" + error + ">)");

        if (success)
        {
            UpdatePopupState(2);
            // Logs in to the zone with an empty user name and password; OnLogin continues the
            // chain.
            smartFox.Send(new LoginRequest(string.Empty, string.Empty, zone));
            return;
        }
    }

    /// <summary>
    /// If the progress popup is showing it is hidden and the client is dropped. If a query popup is
    /// current, the state is left alone. The client reference is cleared without calling
    /// Disconnect.
    /// </summary>
    void OnConnectionLost(BaseEvent evt)
    {
        Debug.Log("OnConnectionLost");
        bool doReset = true;
        if (PopUpController.GetInstance().IsPopupActive() 
            && PopUpController.GetInstance().currentPopUp == PopupType.InfoPopUp)
        {
            PopUpController.GetInstance().HidePopup();
        }
        else if(PopUpController.GetInstance().currentPopUp == PopupType.QueryPopUp)
        {
            doReset = false;
        }

        if (doReset)
        {
            CancelInvoke("OnPopupTextUpdate");
            UIManager.instance.ClearInputLock();
            UnRegisterSmartFoxEvent();
            smartFox = null;
        }
    }

    public void OnDebugMessage(BaseEvent evt)
    {
        if (evt.Params.Contains("message"))
        {
            string message = (string)evt.Params["message"];
            Debug.Log("[SFS DEBUG] " + message);
        }
    }

    public void OnLogin(BaseEvent evt)
    {
        // A login event without a success key is treated as a success.
        if (evt.Params.Contains("success") && (bool)evt.Params["success"] == false)
        {
            if (evt.Params.Contains("errorMessage"))
            {
                string errorMessage = (string)evt.Params["errorMessage"];

                Debug.Log("Login error: " + errorMessage);
            }
        }
        else
        {
            Debug.Log("Logged in as " + CONST.SESSION_MODE);
            // UDP is started on the same host and port; OnUdpInit continues the chain.
            smartFox.InitUDP(serverName, serverPort);
        }
    }

    public void OnLoginError(BaseEvent evt)
    {
        if (evt.Params.Contains("errorMessage"))
        {
            string errorMessage = (string)evt.Params["errorMessage"];

            Debug.Log("JOnLoginError: " + (string)evt.Params["errorMessage"]);
        }
    }

    /// <summary>
    /// The lobby is joined only when no room has been joined yet. A UDP failure is only logged, so
    /// the flow stops there until the countdown runs out.
    /// </summary>
    public void OnUdpInit(BaseEvent evt)
    {
        if (evt.Params.Contains("success") && (bool)evt.Params["success"])
        {
            if (smartFox.LastJoinedRoom == null)
            {
                Debug.Log(GetType() + "-> Joining in The Lobby");
                smartFox.Send(new JoinRoomRequest("The Lobby"));
            }
            else
            {
                Debug.Log(GetType() + "-> " + smartFox.LastJoinedRoom.Name);
            }
        }
        else
        {
            Debug.Log("UDP init failed!");
        }
    }

    /// <summary>
    /// Handles two joins. The lobby join starts matchmaking. A later game-room join decides the
    /// role: if the room name contains this user's name this side becomes the host, otherwise the
    /// guest. Both sides then send their profile.
    /// </summary>
    void OnJoinRoom(BaseEvent evt)
    {
        if (!evt.Params.Contains("room")) return;
        Room room = (Room)evt.Params["room"];

        if (!room.IsGame)
        {
            //loading lobby
            if (SHOW_ACTIVITY)
            {
                InitiateMatchMaking();
            }
            Debug.Log("Joined to The Lobby as " + CONST.SESSION_MODE);
        }
        else
        {
            CONST.SESSION_MODE = GameKitSessionMode.Client;
            if (room.Name.Contains(smartFox.MySelf.Name))
            {
                CONST.SESSION_MODE = GameKitSessionMode.Server;
                m_levelToPlay = PLAYER_CONST.TRACK_SPEC[CONST.LEVEL_TYPE].levelName;
            }

            Debug.Log("Mode: " + CONST.SESSION_MODE + " room: " + room.Name);

            SendUserInfoRequest();
        }
    }

    void OnJoinRoomError(BaseEvent evt)
    {
        if (evt.Params.Contains("errorMessage"))
        {
            Debug.Log("Join Room Failure: " + (string)evt.Params["errorMessage"]);
        }
    }

    /// <summary>
    /// Messages whose id equals this user's id are ignored, so each side reacts only to the
    /// opponent. Missing keys, failed casts or bad numbers in the handlers end up in the catch,
    /// which only logs.
    /// </summary>
    void OnExtensionResponse(BaseEvent evt)
    {
        try
        {
            string cmd = (string)evt.Params["cmd"];
            ISFSObject dt = (SFSObject)evt.Params["params"];
            int remoteId = dt.GetInt("id");

            if (remoteId == smartFox.MySelf.Id)
            {
                return;
            }
            Debug.Log(cmd);
            if (cmd == "userinfo")
            {
                HandleUserInfo(dt);
            }
            else if (cmd == "loadlevel")
            {
                HandleLevelLoading(dt);
            }
        }
        catch(Exception e)
        {
            Debug.Log("Exception handling response: " + e.Message + " >>> " + e.StackTrace);
        }
    }

    #endregion

    #region Send

    /// <summary>
    /// The profile is sent as one JSON string under the payload key. game_time is added as text
    /// because HandleUserInfo reads every field as a string and parses it with int.Parse.
    /// </summary>
    void SendUserInfoRequest()
    {
        Hashtable dataToSend = userProfile.GetMMSerializedData();

        dataToSend.Add("game_time", CONST.MM_GAME_TIME.ToString());

        if (USE_UDP)
        {
            ISFSObject sendDt = new SFSObject();
            sendDt.PutUtfString(eMessageKeys.payload.ToString(), MiniJsonExtensions.toJson(dataToSend));

            ExtensionRequest request = new ExtensionRequest(SERVER_COMMAND_SENDINFO, sendDt);
            smartFox.Send(request);
        }
    }

    /// <summary>
    /// Only the host calls this; the payload is the bare level name from m_levelToPlay.
    /// </summary>
    void SendLevelLoadingRequest()
    {
        if (USE_UDP)
        {
            ISFSObject sendDt = new SFSObject();
            sendDt.PutUtfString(eMessageKeys.payload.ToString(), m_levelToPlay);

            ExtensionRequest request = new ExtensionRequest(SERVER_COMMAND_LOADLEVEL, sendDt);
            smartFox.Send(request);
        }
    }

    #endregion

    #region Handle

    /// <summary>
    /// Reads each field only if present, so missing keys keep the previous static values. Only the
    /// host goes on to announce the level and start loading; the guest waits for the loadlevel
    /// response.
    /// </summary>
    void HandleUserInfo(ISFSObject dt)
    {
        ISFSObject data = dt.GetSFSObject("data");
        string stringData = data.GetUtfString(eMessageKeys.payload.ToString());
        Debug.Log(stringData);
        m_remoteUserData = MiniJsonExtensions.hashtableFromJson(stringData);

        if (m_remoteUserData.Contains("name"))
        {
            omOpponentName = m_remoteUserData["name"] as string;
        }
        
        if (m_remoteUserData.Contains("char_profile_index"))
        {
            omCharacterId = int.Parse(m_remoteUserData["char_profile_index"] as string);
        }

        if (m_remoteUserData.Contains("char_outfit"))
        {
            omCharacterOutfit = int.Parse(m_remoteUserData["char_outfit"] as string);
        }

        if (m_remoteUserData.Contains("char_board"))
        {
            omBoardIndex = int.Parse(m_remoteUserData["char_board"] as string);
        }

        if (m_remoteUserData.Contains("char_truck"))
        {
            omTruckIndex = int.Parse(m_remoteUserData["char_truck"] as string);
        }
        
        if (m_remoteUserData.Contains("char_wheel"))
        {
            omWheelIndex = int.Parse(m_remoteUserData["char_wheel"] as string);
        }

        if (m_remoteUserData.Contains("level_index"))
        {
            omLevelIndex = int.Parse(m_remoteUserData["level_index"] as string);
        }

        if (m_remoteUserData.Contains("game_time"))
        {
            omGameTime = int.Parse(m_remoteUserData["game_time"] as string);
        }

        if (CONST.SESSION_MODE == GameKitSessionMode.Server)
        {
            UpdatePopupState(5);
            SendLevelLoadingRequest();
            StartCoroutine(LoadLevelAfterWhile(m_levelToPlay));
        }
    }

    /// <summary>
    /// Guest side. The Connected state acts as a guard: a second loadlevel after the first is only
    /// logged. A low-resolution variant is chosen by appending LOWRES_NAME_SUFFIX when the name is
    /// a level and the device quality has low-res levels.
    /// </summary>
    void HandleLevelLoading(ISFSObject dt)
    {
        ISFSObject data = dt.GetSFSObject("data");
        string levelToLoad = data.GetUtfString(eMessageKeys.payload.ToString());

        UpdatePopupState(5);

        if (m_connection != eConnectionState.Connected)
        {
            m_connection = eConnectionState.Connected;
            CancelInvoke("OnPopupTextUpdate");
            PopUpController.GetInstance().HidePopup();
            if (CONST.SESSION_MODE == GameKitSessionMode.Client)
            {
                UnRegisterSmartFoxEvent();
                Debug.Log(CONST.SESSION_MODE + " room: " + smartFox.LastJoinedRoom.Name);
                if (PLAYER_CONST.IsLevel(levelToLoad) && CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).HasLowresLevels)
                {
                    levelToLoad = levelToLoad + LevelGraphics.LOWRES_NAME_SUFFIX;
                }
                StartCoroutine(LoadLevelByName(levelToLoad));
            }
            else
            {
                Debug.Log("It should get call only for Client not for Server!");
            }
        }
        else
        {
            Debug.Log("Loading Bug due to dupe message token!");
        }
    }

    #endregion

    /// <summary>
    /// Host side: waits half a second after sending loadLevel, then does the same teardown of popup
    /// and handlers and the same low-res name choice as the guest before loading.
    /// </summary>
    IEnumerator LoadLevelAfterWhile(string levelName)
    {
        yield return new WaitForSeconds(0.5f);
        m_connection = eConnectionState.Connected;
        CancelInvoke("OnPopupTextUpdate");
        PopUpController.GetInstance().HidePopup();
        UnRegisterSmartFoxEvent();
        Debug.Log(CONST.SESSION_MODE + " room: " + smartFox.LastJoinedRoom.Name);
        if (PLAYER_CONST.IsLevel(levelName) && CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).HasLowresLevels)
        {
            levelName = levelName + LevelGraphics.LOWRES_NAME_SUFFIX;
        }
        StartCoroutine(LoadLevelByName(levelName));
    }

    #region implemented abstract members of Controller

    /// <summary>
    /// Required overrides with no behaviour.
    /// </summary>
    protected override void OnEnableImpl()
    {
    }

    protected override void OnDisableImpl()
    {
    }

    #endregion
}
