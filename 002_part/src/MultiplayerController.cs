/*
 * Relays match events between this client and one remote opponent over a shared SmartFox
 * connection. Outgoing Send* methods wrap a payload string in an SFSObject and send it as an
 * extension request when the mode is not Local. Incoming responses arrive in OnExtensionResponse,
 * which drops the sender's own echoes and routes by command: transform snapshots go to
 * remotePlayer, server time goes to TimeManager, and skip, pause, resume and quit pass through
 * their Handle* method into SyncMMData. Snapshots refresh a timestamp that a repeating check
 * compares against a 10 second limit, raising disconectEvent when the opponent goes quiet.
 */
using UnityEngine;
using System.Collections;
using Sfs2X.Entities.Data;
public class MultiplayerController : MonoBehaviour
{
    /// <summary>
    /// Receives each snapshot payload string; if unassigned, the call throws and the catch in
    /// OnExtensionResponse only logs it.
    /// </summary>
    public SkatingMMPlayer remotePlayer;
    /// <summary>
    /// Raised both by a lost connection and by the silence check, so subscribers may be notified
    /// more than once for the same drop.
    /// </summary>
    public static event System.Action disconectEvent;
    /// <summary>
    /// Static, so it outlives scene loads; Awake zeroes it each time a controller is created.
    /// </summary>
    public static long opponentScore;
    public static int opponentLandedTricks;
    private Sfs2X.SmartFox smartFox;

    public static MMResult MM_GAME_RESULT = MMResult.NoResult;
    /// <summary>
    /// Time.time of the last remote message. It starts at 0, so if tracking begins at t=5 and
    /// nothing arrives, the first check at t=15 sees 15 &gt; 10 and reports a disconnect.
    /// </summary>
    private float m_lastRemoteResponse = 0;
    float m_maxWaitedTime = 10f;
    /// <summary>
    /// With a 10 s delay, a 10 s interval and a 10 s limit, silence is noticed between 10 and 20
    /// seconds after the last message, depending on where it falls between checks.
    /// </summary>
    float m_onlineMMCheckDelay = 10;
    float m_onlineMMCheckInter = 10f;
    public static MultiplayerController INSTANCE;
    bool opponentHasFinished = false;
    bool oppoenetReplayDone = false;

    /// <summary>
    /// Reused by every SendPlayerUpdate call rather than allocated per frame.
    /// </summary>
    private ISFSObject syncData = new SFSObject();

    void Awake()
    {
        // The most recently awakened controller wins this static reference.
        INSTANCE = this;
        opponentScore = 0;
        // Renames the object to the class name, "MultiplayerController".
        this.gameObject.name = GetType().ToString();
    }

    void Start()
    {
        // The timer lives on its own GameObject, and HandleServerTime later reaches it through
        // TimeManager.Instance.
        GameObject timeManager = new GameObject("NtTimer");
        TimeManager comp = timeManager.AddComponent(typeof(TimeManager)) as TimeManager;
        comp.Init();
    }

    void OnEnable()
    {
        smartFox = SmartFoxConnection.Connection;
        // OnEnable runs before Start, and RegisterSmartFoxEvent dereferences smartFox without a
        // check, so the shared connection must already exist when this component is enabled.
        RegisterSmartFoxEvent();
    }

    void OnDisable()
    {
        if (smartFox != null)
        {
            // Removes every listener on that client object, not only the two added in
            // RegisterSmartFoxEvent.
            smartFox.RemoveAllEventListeners();
        }
    }

    public void StartTracking()
    {
        // Invoked by method name; CancelTracking stops every pending repetition registered under
        // that name.
        InvokeRepeating("SanityCheckforOnlineMM", m_onlineMMCheckDelay, m_onlineMMCheckInter);
    }

    public void CancelTracking()
    {
        CancelInvoke("SanityCheckforOnlineMM");
    }

    void SanityCheckforOnlineMM()
    {
        float elaspeTime = Time.time - m_lastRemoteResponse;
        Debug.Log("SanityCheckforOnlineMM ->" + elaspeTime);
        // Strictly greater, so exactly 10 s of silence still passes.
        if (elaspeTime > m_maxWaitedTime)
        {
            //disconnect
            if (disconectEvent != null)
            {
                Debug.Log("disconectEvent ->");
                // Tracking is not cancelled here, so the event fires again at every interval until
                // a message arrives or CancelTracking runs.
                disconectEvent.Invoke();
            }
        }
    }

    private void RegisterSmartFoxEvent()
    {
        smartFox.AddEventListener(Sfs2X.Core.SFSEvent.CONNECTION_LOST, OnConnectionLost);
        smartFox.AddEventListener(Sfs2X.Core.SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
    }

    private void OnConnectionLost(Sfs2X.Core.BaseEvent evt)
    {
        Debug.Log("GC:OnConnectionLost");
        if (disconectEvent != null)
        {
            disconectEvent.Invoke();
        }
    }

    private void OnExtensionResponse(Sfs2X.Core.BaseEvent evt)
    {
        try
        {
            string cmd = (string)evt.Params["cmd"];
            Sfs2X.Entities.Data.ISFSObject dt = (Sfs2X.Entities.Data.SFSObject)evt.Params["params"];
            // Read before the connection check; a missing key or cast failure jumps to the catch,
            // and the message is dropped.
            int senderID = dt.GetInt("id");

            if (smartFox != null && smartFox.IsConnected)
            {
                //we don't update from ourself
                if (senderID == smartFox.MySelf.Id)
                {
                    return;
                }

                //transform snapShot received
                if (cmd == OnlineConnectionManager.SERVER_RESPONSE_TRANS)
                {
                    // Only transform snapshots refresh the liveness timestamp; time, skip, pause,
                    // resume and quit responses do not.
                    m_lastRemoteResponse = Time.time;
                    ISFSObject snapShot = dt.GetSFSObject("snapshot");
                    string payLoadStr = snapShot.GetUtfString(eMessageKeys.payload.ToString());

                    remotePlayer.ReceiveMessageStr(payLoadStr);
                }
                else if (cmd == OnlineConnectionManager.SERVER_RESPONSE_TIME)
                {
                    HandleServerTime(dt);
                }
                else if (cmd == OnlineConnectionManager.SERVER_RESPONSE_SKIP)
                {
                    HandleSkipIntro(dt);
                }
                else if (cmd == OnlineConnectionManager.SERVER_RESPONSE_PAUSE)
                {
                    HandlePause(dt);
                }
                else if (cmd == OnlineConnectionManager.SERVER_RESPONSE_RESUME)
                {
                    HandleResume(dt);
                }
                else if (cmd == OnlineConnectionManager.SERVER_RESPONSE_QUIT)
                {
                    HandleQuit(dt);
                }
            }
        }
        catch (System.Exception e)
        {
            // The listener stays registered, so later responses are still processed after a
            // failure.
            Debug.Log("Exception handling response: " + e.Message + " >>> " + e.StackTrace);
        }
    }

    public void SendSkipIntroRequest()
    {
        if (CONST.MM_MODE == eMMType.Local)
        {
            Hashtable ht = new Hashtable();
            ht.Add(eMessageKeys.header, eMessageTag.skip_intro.ToString());
            ht.Add(eMessageKeys.payload, "skip");
        }
        else
        {
            ISFSObject sfsObject = new SFSObject();
            // The skip signal carries an empty payload; only the command name matters to the
            // receiver.
            sfsObject.PutUtfString(eMessageKeys.payload.ToString(), string.Empty);

            Sfs2X.Requests.ExtensionRequest request = new Sfs2X.Requests.ExtensionRequest(OnlineConnectionManager.SERVER_COMMAND_SKIP_INTRO, sfsObject);
            smartFox.Send(request);
        }
    }

    public void SendStartCountDownRequest()
    {
        if (CONST.MM_MODE == eMMType.Local)
        {
            Hashtable ht = new Hashtable();
            ht.Add(eMessageKeys.header, eMessageTag.count_down.ToString());
            ht.Add(eMessageKeys.payload, "countdown");
        }
        else
        {
            Debug.Log("Sending Signal ");

            ISFSObject sfsObject = new SFSObject();
            sfsObject.PutUtfString(eMessageKeys.payload.ToString(), "countdown");
            // Unlike skip, pause, resume and quit, these requests use literal command names rather
            // than OnlineConnectionManager constants.
            Sfs2X.Requests.ExtensionRequest request = new Sfs2X.Requests.ExtensionRequest("startCountDown", sfsObject);
            smartFox.Send(request);
        }
    }

    public void SendEndGameRequest()
    {
        if (CONST.MM_MODE == eMMType.Local)
        {
            Hashtable ht = new Hashtable();
            Hashtable dtHt = new Hashtable();
            ht.Add(eMessageKeys.header, eMessageTag.end_game.ToString());
            ht.Add(eMessageKeys.payload, MiniJsonExtensions.toJson(dtHt));
        }
        else
        {
            Hashtable dtHt = new Hashtable();
            ISFSObject sfsObject = new SFSObject();
            // The end-game payload is the JSON form of an empty Hashtable.
            sfsObject.PutUtfString(eMessageKeys.payload.ToString(), MiniJsonExtensions.toJson(dtHt));
            Sfs2X.Requests.ExtensionRequest request = new Sfs2X.Requests.ExtensionRequest("sendEndGame", sfsObject);
            smartFox.Send(request);
        }
    }


    public void SendReplayDoneRequest()
    {
        if (CONST.MM_MODE == eMMType.Local)
        {
            Hashtable ht = new Hashtable();
            ht.Add(eMessageKeys.header, eMessageTag.replay_done.ToString());
            ht.Add(eMessageKeys.payload, "endofreplay");
        }
        else
        {
            ISFSObject sfsObject = new SFSObject();
            sfsObject.PutUtfString(eMessageKeys.payload.ToString(), "endofreplay");
            Sfs2X.Requests.ExtensionRequest request = new Sfs2X.Requests.ExtensionRequest("sendReplayDone", sfsObject);
            smartFox.Send(request);
        }
    }

    public void SendPlayerUpdate(string serializedString)
    {
        if (CONST.MM_MODE == eMMType.Local)
        {
        }
        else
        {
            // The payload key is removed before it is written again, so the shared object holds
            // only the latest serialized state.
            if (syncData.ContainsKey(eMessageKeys.payload.ToString()))
            {
                syncData.RemoveElement(eMessageKeys.payload.ToString());
            }

            syncData.PutUtfString(eMessageKeys.payload.ToString(), serializedString);
            Sfs2X.Requests.ExtensionRequest req = new Sfs2X.Requests.ExtensionRequest(OnlineConnectionManager.SERVER_COMMAND_SEND_TRANS, syncData);
            // The same syncData instance is handed to every request.
            smartFox.Send(req);
        }
    }

    public void SendPauseRequest()
    {
        if (CONST.MM_MODE == eMMType.Local)
        {
            Hashtable ht = new Hashtable();
            ht.Add("msg", ((int)eSIGNAL.PauseGame).ToString());
        }
        else
        {
            ISFSObject sfsObject = new SFSObject();
            sfsObject.PutUtfString(eMessageKeys.payload.ToString(), "pause_game");
            Sfs2X.Requests.ExtensionRequest request = new Sfs2X.Requests.ExtensionRequest(OnlineConnectionManager.SERVER_COMMAND_PAUSE, sfsObject);
            smartFox.Send(request);
        }
    }

    public void SendResumeRequest()
    {
        if (CONST.MM_MODE == eMMType.Local)
        {
            Hashtable ht = new Hashtable();
            ht.Add("msg", ((int)eSIGNAL.ResumeGame).ToString());
        }
        else
        {
            ISFSObject sfsObject = new SFSObject();
            sfsObject.PutUtfString(eMessageKeys.payload.ToString(), "resume_game");
            Sfs2X.Requests.ExtensionRequest request = new Sfs2X.Requests.ExtensionRequest(OnlineConnectionManager.SERVER_COMMAND_RESUME, sfsObject);
            smartFox.Send(request);
        }
    }

    public void SendQuitRequest()
    {
        if (CONST.MM_MODE == eMMType.Local)
        {
            Hashtable ht = new Hashtable();
            ht.Add("msg", ((int)eSIGNAL.QuitGame).ToString());
        }
        else
        {
            ISFSObject sfsObject = new SFSObject();
            sfsObject.PutUtfString(eMessageKeys.payload.ToString(), "quit_game");
            Sfs2X.Requests.ExtensionRequest request = new Sfs2X.Requests.ExtensionRequest(OnlineConnectionManager.SERVER_COMMAND_QUIT, sfsObject);
            smartFox.Send(request);
        }
    }

    public void TimeSyncRequest()
    {
        // Sends an empty object, and HandleServerTime reads the answer from key "t" when a
        // SERVER_RESPONSE_TIME response arrives.
        Sfs2X.Requests.ExtensionRequest request = new Sfs2X.Requests.ExtensionRequest("getTime", new SFSObject());
        smartFox.Send(request);
    }

    void HandleServerTime(Sfs2X.Entities.Data.ISFSObject dt)
    {
        long serverTime = dt.GetLong("t");
        // The server's long timestamp is widened to double for the synchronizer.
        TimeManager.Instance.Synchronize(System.Convert.ToDouble(serverTime));
    }

    void HandleSkipIntro(Sfs2X.Entities.Data.ISFSObject dt)
    {
        // Responses nest the original payload under a "data" object, and each Handle* method
        // unwraps it the same way.
        ISFSObject objOut = dt.GetSFSObject("data");
        SyncMMData(eMessageTag.skip_intro.ToString(), objOut.GetUtfString(eMessageKeys.payload.ToString()));
    }

    void HandleCountDown(Sfs2X.Entities.Data.ISFSObject dt)
    {
        ISFSObject objOut = dt.GetSFSObject("data");
        SyncMMData(eMessageTag.count_down.ToString(), objOut.GetUtfString(eMessageKeys.payload.ToString()));
    }

    void HandleEndGame(Sfs2X.Entities.Data.ISFSObject dt)
    {
        ISFSObject objOut = dt.GetSFSObject("data");
        SyncMMData(eMessageTag.end_game.ToString(), objOut.GetUtfString(eMessageKeys.payload.ToString()));
    }

    void HandleReplayDone(Sfs2X.Entities.Data.ISFSObject dt)
    {
        ISFSObject objOut = dt.GetSFSObject("data");
        SyncMMData(eMessageTag.replay_done.ToString(), objOut.GetUtfString(eMessageKeys.payload.ToString()));
    }

    void HandlePause(Sfs2X.Entities.Data.ISFSObject dt)
    {
        ISFSObject objOut = dt.GetSFSObject("data");
        SyncMMData(eMessageTag.pause_game.ToString(), objOut.GetUtfString(eMessageKeys.payload.ToString()));
    }

    void HandleResume(Sfs2X.Entities.Data.ISFSObject dt)
    {
        ISFSObject objOut = dt.GetSFSObject("data");
        SyncMMData(eMessageTag.resume_game.ToString(), objOut.GetUtfString(eMessageKeys.payload.ToString()));
    }

    void HandleQuit(Sfs2X.Entities.Data.ISFSObject dt)
    {
        ISFSObject objOut = dt.GetSFSObject("data");
        SyncMMData(eMessageTag.quit_game.ToString(), objOut.GetUtfString(eMessageKeys.payload.ToString()));
    }

    void SyncMMData(string header, string payLoadData)
    {
        Debug.Log("header -> " + header + " payLoadData-> " + payLoadData);
        if (header == eMessageTag.skip_intro.ToString())
        {
            Debug.Log("opponentSkipIntro");
            // Scene-wide search; if no intro object is present, the opponent's skip is ignored.
            GameIntroHandler intro = (GameIntroHandler)GameObject.FindObjectOfType(typeof(GameIntroHandler));
            if (intro)
            {
                intro.LaunchGame();
            }

        }
        else if (header == eMessageTag.pause_game.ToString())
        {
            SkatingGUIHandler.INSTANCE.pause_game();
            // Liveness checks stop while paused. Resuming schedules the first check 10 s later
            // against the old timestamp: after a 30 s pause, elapsed is about 40 s, and a
            // disconnect fires unless a snapshot arrives first.
            CancelTracking();
        }
        else if (header == eMessageTag.resume_game.ToString())
        {
            SkatingGUIHandler.INSTANCE.resume_game();
            StartTracking();
        }
        else if (header == eMessageTag.quit_game.ToString())
        {
            // Restores normal time scale in case the game was paused or slowed, then stops music
            // and multitouch before leaving.
            GameController.INSTANCE.AdjustTimeScale(1.0f);
            GameController.INSTANCE.GameMusicAudio.Stop();
            UIManager.isMultitouchEnabled = false;
            // Loading the scene destroys this object, so OnDisable then clears the connection's
            // listeners.
            Application.LoadLevel(CONST.MULTI_PLAYER);
        }
    }

    void SendReceiveMessage(string str)
    {
        //we received a message
        m_lastRemoteResponse = Time.time;
        //deserialize the net message
        Hashtable ht = MiniJsonExtensions.hashtableFromJson(str);
        string header = ht[eMessageKeys.header.ToString()] as string;
        SyncMMData(header, ht[eMessageKeys.payload.ToString()] as string);
    }

    public void UpdateDataReceive()
    {
        // Lets other code count any received data as proof the opponent is still connected.
        m_lastRemoteResponse = Time.time;
    }
}
