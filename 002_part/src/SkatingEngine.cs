/*
 * Drives one skateboarder as a per-frame state machine. Button and stick flags written from
 * outside are read by check_keys and turned into command strings. push_command maps each command
 * to a clip and a priority, and play_animation applies that to shared state such as myStat,
 * nextAnim, animOverride and isOkToInterrupt. Update runs input, pushing, movement and clip
 * blending in that order. move_skater and map_terrain raycast layer 8 to move the proxy m_trans
 * and to place the shadow proxy g_trans and the rendered skater r_trans. Scheduled releaseLock
 * calls end locked clips, and Awake must finish before StartGame unpauses play.
 */
using UnityEngine;

public class SkatingEngine : MonoBehaviour {
    /// <summary>
    /// Seconds after the last release_balance_grind call during which button 2 cannot start a new
    /// grind, checked against lastBalanceReleaseTime in check_keys.
    /// </summary>
    private const float balanceLockTime = 0.5f;
    /// <summary>
    /// Height above m_trans where the pop setter starts its forward hill probe; OnDrawGizmos draws
    /// the same ray so the probe can be seen in the editor.
    /// </summary>
    private const float popCastUpDist = 9f;
    /// <summary>
    /// The four handler references are filled by FindObjectOfType in Awake. Each handler gets this
    /// engine as gScript before its Init runs.
    /// </summary>
    public SkatingSoundHandler sound_script;
    private SkatingGUIHandler ui_script;
    private SkatingRailHandler rail_script;
    public SkatingScoreHandler score_script;
    /// <summary>
    /// Texture pairs swapped by switch_stance: the A textures are shown while the skater is
    /// unmirrored and the B textures while the x scale is -1.
    /// </summary>
    private Texture outfitA, outfitB;
    private Texture boardA, boardB;
    /// <summary>
    /// g_proxy is the instantiated shadow prefab and r_proxy is this GameObject, which carries the
    /// visible skater. m_proxy is the scene object "proxy_main", whose transform m_trans is what
    /// movement and raycasts operate on.
    /// </summary>
    private GameObject g_proxy;
    private GameObject r_proxy;
    private GameObject m_proxy;
    private Transform skater_mesh;
    private Transform shadow_mesh;
    /// <summary>
    /// Assigned only when advanced shadows are enabled, and toggle_shadow reads it only under that
    /// same flag, so it stays null otherwise without being touched.
    /// </summary>
    private Transform sm1; // skater mesh 1
    private Transform sm2; // skater mesh 2
    private Transform sk_obj;
    private Material sk_mat;
    private Transform board_obj;
    private Material board_mat;
    private CameraSkate m_camSkate;
    /// <summary>
    /// t_trans is the terrain-mapper child of m_proxy that starts map_terrain's forward ray,
    /// g_trans is the ground/shadow transform, and r_trans is the rendered skater that lags and
    /// smooths m_trans.
    /// </summary>
    private Transform t_trans, g_trans, r_trans;
    public Transform m_trans, bf_trans;
    /// <summary>
    /// Collision-box children of m_proxy: bl and br supply the directions of the side rays in
    /// check_terrainHeight, and bb alternates with bf as the spin reference in count_spins.
    /// </summary>
    private Transform bb_trans, bl_trans, br_trans;
    /// <summary>
    /// sr_trans is a scratch surface marker written by check_terrainHeight. sr2_trans is the
    /// surface target that map_terrain copies into g_trans. switch_ptr is re-aimed downward for
    /// switch jumps and its rotation steers the "down" phase in move_skater.
    /// </summary>
    private Transform sr_trans, sr2_trans, switch_ptr;
    /// <summary>
    /// Rotated by right input while grinding; the transform is public so other scripts can read the
    /// balance angle.
    /// </summary>
    public Transform balance_ptr;
    private Transform start_node;
    private GameObject colObj;
    public Transform col_trans;
    /// <summary>
    /// Heading helper: move_skater sets it to a rotation of vRot degrees about the ground normal
    /// and then slerps m_trans toward it, steered by pressureX.
    /// </summary>
    private Transform rot_follow;
    private GameObject bloodSplatGO;
    private GameObject frontTrucksGO;
    private GameObject rearTrucksGO;
    private GameObject sparkGO;

    // Input
    public bool button_U, button_D, button_L, button_R;
    /// <summary>
    /// Level flags written by the UI or controller each frame; check_keys compares them with the
    /// hold_* fields to detect press and release edges.
    /// </summary>
    public bool button_1, button_2, button_3, button_4;
    public string sCommand;
    /// <summary>
    /// Timestamps of the last press of each direction. Awake starts them at 100 so the first
    /// timeDiff measured is large and cannot look like a quick double tap.
    /// </summary>
    private float last_U, last_D, last_L, last_R;
    /// <summary>
    /// Set to Time.time by the public apply_buttonN methods and zeroed by restart.
    /// </summary>
    public float last_1, last_2, last_3, last_4;

    // State
    public bool inAir;
    /// <summary>
    /// Core state flags: isGrind and isBalance mark rail and manual/plant states, isPlant marks a
    /// plant on a switch lip, and isSpin marks air rotation that check_landing must judge.
    /// </summary>
    private bool isSwitched, isSpin, isPlaying, isTrick, isGrind, isSwitchJump, isBalance, isPlant;
    /// <summary>
    /// While false, play_animation returns immediately, so no command can replace the current clip.
    /// Locked clips clear it, and releaseLock, push_land and end_game restore it.
    /// </summary>
    public bool isOkToInterrupt;
    private bool isMoving, isOkToPass, isOkToLand, isOkToRotate;
    /// <summary>
    /// False during a switch jump; map_terrain only runs its vert and switch bookkeeping while this
    /// is false.
    /// </summary>
    public bool isOkToCast;
    private bool isRevert, isBoost;
    /// <summary>
    /// Forward speed in units per 1/60 s frame: move_skater translates m_trans by mySpeed * 60 *
    /// deltaTime along its local forward. A speed of 1 therefore moves 60 units per second.
    /// </summary>
    private float mySpeed;
    private bool grabHold, jumpHold, kickHold;
    /// <summary>
    /// spinHoldL and spinHoldR count held frames, in 1/60 s units, before air spinning begins.
    /// brakeHold accumulates while down is held and triggers a brake once it reaches 10.
    /// </summary>
    private float spinHoldL, spinHoldR, brakeHold;
    /// <summary>
    /// Previous-frame copies of the direction buttons, used to spot the frame a press starts (store
    /// a timestamp) and the frame it ends (evaluate a tap).
    /// </summary>
    private bool hold_U, hold_D, hold_L, hold_R;
    public bool hold_2;
    private float timeDiff_U, timeDiff_D, timeDiff_L, timeDiff_R;
    /// <summary>
    /// myStat is the logical state name that most checks branch on, and nextAnim is the clip that
    /// blend_animations crossfades to when it changes.
    /// </summary>
    private string myStat, currentAnim, nextAnim;
    /// <summary>
    /// Priority of the command now playing. play_animation ignores any request whose level is not
    /// higher; for example, a "land" request at level 8 is dropped during a bail at level 20. The
    /// idle-type clips drop it back to 1 or 0 so anything can follow.
    /// </summary>
    public int animOverride;
    /// <summary>
    /// Only "land" makes check_animation switch to the air idle when the board leaves the ground;
    /// "both" and "air" keep the current clip playing through the air.
    /// </summary>
    private string animClass;
    /// <summary>
    /// Crossfade time in seconds; play_animation resets it to 0.2 on every accepted or rejected
    /// call that gets past the interrupt check.
    /// </summary>
    private float blendFactor;

    /// <summary>
    /// Position of m_trans just before this frame's move_skater call, written in Update.
    /// </summary>
    private Vector3 lastPos = Vector3.zero;
    /// <summary>
    /// Local offsets given to skater_mesh for nose and tail grinds. play_animation puts the mesh
    /// back at zero for every clip except "brake".
    /// </summary>
    private Vector3 bodyToFrontTrucksOffset = Vector3.zero;
    private Vector3 bodyToRearTrucksOffset = Vector3.zero;

    private float popMult = 1f;
    /// <summary>
    /// Extra vertical multiplier for the next jump. The pop setter computes it on the ground, and
    /// move_skater applies it to pop in the air except during switch jumps.
    /// </summary>
    private float popSpeed = 1f;
    /// <summary>
    /// Every assignment to pop goes through this setter. In the air the value is stored as is. On
    /// the ground popSpeed is first reset to 1 and only raised when the nose points uphill on a
    /// collider whose name contains "hill_".
    /// </summary>
    private float pop {
        get { return _pop; }
        set {
            if (!inAir)
            {
                popSpeed = 1f;
                // A positive dot with world up means the board's nose is tilted upward, i.e. the
                // skater is riding up a slope.
                if (Vector3.Dot(m_trans.forward, Vector3.up) > 0f)
                {
                    Vector3 projectedVec = m_trans.forward;
                    projectedVec.y = 0f;
                    if (colName.Contains("hill_"))
                    {
                        RaycastHit hit = new RaycastHit();
                        // The probe starts popCastUpDist above the skater and runs 50 units along
                        // the horizontal heading on layer 8, looking for the face of the same hill
                        // ahead.
                        if (Physics.Raycast(m_trans.position + Vector3.up * popCastUpDist, projectedVec.normalized, out hit, 50f, 1 << 8) && hit.collider != null)
                        {
                            // The bonus applies only if the probe hits the collider being ridden
                            // and that face is within 60 degrees of horizontal (normal dot up
                            // above 0.5).
                            if (hit.collider.name == colName && Vector3.Dot(hit.normal, Vector3.up) > 0.5f)
                            {
                                Debug.Log(Vector3.Dot(hit.normal, Vector3.up));
                                // Steeper faces give more lift, capped at 1.15. For example, a
                                // normal dot of 0.9 gives Lerp(1, 1.8, 0.1) = 1.08, which stays
                                // under the cap.
                                popSpeed = Mathf.Clamp(Mathf.Lerp(1f, 1.8f, 1f - Vector3.Dot(hit.normal, Vector3.up)), 1f, 1.15f);
                                // Scales the bonus by speed, with the full bonus from mySpeed 1.5
                                // upward. Continuing the example, mySpeed 0.75 gives t = 0.5 and
                                // popSpeed = Lerp(1, 1.08, 0.5) = 1.04.
                                popSpeed = Mathf.Lerp(1f, popSpeed, Mathf.Clamp01(mySpeed / 1.5f));
                                Debug.Log(popSpeed);
                            }
                        }
                    }
                }

                _pop = value;
            }
            else
            {
                _pop = value;
            }
        }
    }
    private float _pop;
    private int spinRate;
    /// <summary>
    /// Half-turns counted by count_spins during the current air, capped at 6. It selects the score
    /// multiplier and decides the stance after a switch exit.
    /// </summary>
    public int spinCount;
    private string spinLock;
    /// <summary>
    /// Reference transform for spin counting. Each time the rendered forward passes 120 degrees
    /// away from it, one half-turn is counted and the peg swaps between the front and back
    /// collision boxes.
    /// </summary>
    private Transform spinPeg;
    private float lastAngle;
    private string trickType, tiltDir, manualTrick, plantTrick;
    /// <summary>
    /// fx is a sideways push that decays in resolve_pos, and fy is a timer that blocks passing
    /// after a bump. px selects the local side the fx push moves toward.
    /// </summary>
    private float fx, fy;
    private string px;
    /// <summary>
    /// Wall bumps counted by rotate_180. Reaching CONST.BUMP_RESET_COUNT within
    /// CONST.BUMP_TIME_FRAME seconds of the first bump causes a bail, and moving faster than
    /// CONST.BUMP_RESET_SPEED clears the count.
    /// </summary>
    private int bumpCount;
    private float m_bumpStarted;
    private float lastBump;
    private Transform shadowRoot;
    /// <summary>
    /// Stick pressures. They are mostly used as Lerp factors, and Mathf.Lerp clamps its factor to
    /// 0..1, so values above 1 behave like 1.
    /// </summary>
    private float pressureX, pressureY;
    /// <summary>
    /// Length of map_terrain's forward ray. check_surface sets it to 50, 15 near switches, or 150
    /// on ordinary surfaces.
    /// </summary>
    private float castLength;
    /// <summary>
    /// surfaceType picks the move_skater branch ("normal", "vert", "switch" or "reset").
    /// lastSurface records what check_surface last classified.
    /// </summary>
    private string surfaceType, lastSurface;
    private bool isAlignedToSwitch, isswitchArea;
    private string switchJumpDir;
    private float switchAngle;
    /// <summary>
    /// Y of the "stopfallbox_box" object; map_terrain restarts the run whenever m_trans drops below
    /// it.
    /// </summary>
    private float levelMinHeight;
    /// <summary>
    /// Start node position, lowered by 5 units in Awake; restart teleports every proxy here.
    /// </summary>
    public Vector3 restartPos;
    public Vector3 restartRot;
    /// <summary>
    /// Time of the last idle or bored clip. Standing still in idle for more than 10 s from this
    /// point plays a bored clip.
    /// </summary>
    private float elapsedTime;

    /// <summary>
    /// Bails counted by push_land within 6 s of the first bail in a streak, capped at 3.
    /// lastBailTime is set only when a streak starts.
    /// </summary>
    private int bailCount = 0;
    private float lastBailTime = 0f;

    // Game Mode
    private string gMode;
    /// <summary>
    /// Seconds left in Career and MultiPlayer (counted down by update_time) or seconds played in
    /// free mode (counted up). It is sent to the opponent in every update.
    /// </summary>
    public int gTime;
    /// <summary>
    /// Sub-counter that update_time wraps from 0 back to 60 and then decrements once per second.
    /// </summary>
    private int tsecs;
    public bool gPause;
    /// <summary>
    /// Animation speed of the clip that was playing when the game was paused, restored when it is
    /// unpaused.
    /// </summary>
    private float gPauseFrame;
    private bool isReadyToEnd;
    private bool isExiting;
    /// <summary>
    /// cVec is the reference direction for counting switch-jump spins and flips between up and down
    /// after each half-turn. switchVec stores the position where a switch transition happened.
    /// </summary>
    private Vector3 cVec, switchVec;

    // Vert Rotation
    public float vRot;
    /// <summary>
    /// Target yaw in degrees that move_skater steers toward; bumps and reverts rewrite it after
    /// turning m_trans.
    /// </summary>
    private string navMode;
    private float castAngle;

    private PlayerProfile currentProfile;
    private float last_sent = 0f;

    private float userProfileOllie;
    private float userProfileSpeed;
    private float userProfileSpin;

    private bool sparkEnabled = true;
    private bool bloodEnabled = true;
    private bool advaceShadowEnabled = true;

    /// <summary>
    /// Seconds between multiplayer position updates, read from the device quality settings in
    /// Awake.
    /// </summary>
    private float sending_rate = 0.0667f;

    /// <summary>
    /// Vertical stick value stored from outside; an air double tap only counts when its magnitude
    /// is at least MANUAL_MIN_TOUCH_Y.
    /// </summary>
    public float LastPressureY { get { return _lastStickY; } set { _lastStickY = value; } }
    private float _lastStickY;

    public bool m_hasInitialized;

    /// <summary>
    /// Cleared by the first restart, so only later restarts ask rail_script.find_point for a new
    /// spawn point.
    /// </summary>
    public bool isStartingFirstTime = true;

    /// <summary>
    /// Longest press, and longest gap between two counted presses, that still counts as a double
    /// tap for an air manual.
    /// </summary>
    private float MINIMUN_RESPONSE_TIME = 0.30f;


    private float speedUp = 0f;
    private bool m_wasInAir = false;
    private float m_inAirStart = 0f;

    private float MANUAL_MIN_TOUCH_Y = 0.25f;
    /// <summary>
    /// Counts short air taps of up and down; reaching 2 within the time window queues a nose or
    /// tail manual for the landing.
    /// </summary>
    private int m_upBtnCount;
    private int m_downBtnCount;
    private System.Collections.Hashtable jsonData = new System.Collections.Hashtable();
    private System.Collections.Hashtable json = new System.Collections.Hashtable();
    /// <summary>
    /// Set for CONST.VERT_LOCK_TIME after leaving a grind or abandoning a switch. While set,
    /// check_surface keeps rail_script.vObj hidden on ramps, and LateUpdate clears it once the
    /// skater rides a ramp on the ground.
    /// </summary>
    private bool isVertLocked = false;
    /// <summary>
    /// Records whether the current kick press began in the air; releasing the button in the air
    /// fires a flip only when the press began on the ground.
    /// </summary>
    private bool m_kickHoldInAir;
    private float m_lastU;
    private float m_lastD;
    private float m_lastCountU;
    private float m_lastCountD;
    private float m_lastGrindStartTime = 0f;
    /// <summary>
    /// Set when a grind starts while kick pad p3 is still down, so the held press does not
    /// immediately kick out of the rail. Releasing p3 then injects a single button_3 press.
    /// </summary>
    private bool m_grindPreventKick = false;

    /// <summary>
    /// Set to 0 by bumps; it recovers toward 1 while pushing and caps push speed at
    /// userProfileSpeed * bumpFactor. A fresh bump therefore prevents pushing past the current
    /// speed.
    /// </summary>
    private float bumpFactor = 1f;
    /// <summary>
    /// surfaceType as it was at the start of this frame's move_skater, read by toggle_shadow during
    /// bails.
    /// </summary>
    private string oldSurfaceType = string.Empty;
    private float minInteval = 3f;
    /// <summary>
    /// Normal of the last ground hit, used to stand the skater upright while sliding in a bail.
    /// </summary>
    private Vector3 lastGroundNormal = Vector3.up;
    private float grabStartAt;
    private GameObject fadeOut;
    /// <summary>
    /// Surface rotation from the last check_terrainHeight pass. It stays identity when no side or
    /// front ray hits, which check_keys treats as flat ground when choosing directional jump
    /// tricks.
    /// </summary>
    private Quaternion lastSurfaceRot;
    private float bumpY;
    /// <summary>
    /// Cleared whenever map_terrain's forward ray finds a surface. While set, check_landing forces
    /// a bail and check_terrainHeight uses a straight-down ray when stationary.
    /// </summary>
    private bool hasFoundDownRay;
    /// <summary>
    /// Result of this frame's 100-unit downward ray; during a bail, input is processed only while
    /// this ray has found ground.
    /// </summary>
    private bool worldDownRay;
    private bool wasRamps;
    private bool isRestarting;
    /// <summary>
    /// Length of the downward fallback rays used when the forward ray misses.
    /// </summary>
    private float RAY_DOWN_LENGTH = 37f;

    public CameraSkate camSkate
    {
        get { return m_camSkate; }
    }
    public float MySpeed
    {
        get { return mySpeed; }
        set { mySpeed = value; }
    }
    public bool IsSwitched { get { return isSwitched; } }
    public bool IsGrind { get { return isGrind; } set { isGrind = value; } }
    public eTrickType TrickType { get { return m_trickType; } }
    public bool IsSwitchJump { get { return isSwitchJump; } }
    public string SwitchJumpDir { get { return switchJumpDir; } }
    public string MyStat { get { return myStat; } }
    /// <summary>
    /// Horizontal stick pressure, used as the spin-speed factor and the steering factor.
    /// </summary>
    public float PressureX {
        get {
            return pressureX;
        }
        set {
            pressureX = value;
        }
    }
    public float PressureY {
        get {
            return pressureY;
        }
        set {
            pressureY = value;
        }
    }

    /// <summary>
    /// Normalized stick vector; when RRInput has no device, check_surface uses it to decide whether
    /// an upward push launches off a switch.
    /// </summary>
    public Vector2 RawStickNorm
    {
        get { return rawStickNorm; }
        set { rawStickNorm = value; }
    }

    private Vector2 rawStickNorm = new Vector2();
    /// <summary>
    /// Speed bonus set when leaving a switch. It is added on downhill frames and decays toward 0 at
    /// a rate of 20 per second on the ground.
    /// </summary>
    public float speedBurst = 0f;
    /// <summary>
    /// Set after bounces and switch exits and cleared by UnlockMoving after a fixed delay; it is
    /// public so other scripts can read it.
    /// </summary>
    public bool isMoveingLock;

    public bool IsBalance { get { return isBalance; } }
    /// <summary>
    /// Category of the current clip. blend_animations uses it to restart flips from frame 0, and
    /// button 1 is ignored while it is eTrickType.trick.
    /// </summary>
    private eTrickType m_trickType = eTrickType.none;

    /// <summary>
    /// One-time setup: it reads quality settings and the profile, links and initializes the
    /// handlers, finds every proxy by name, resets all state, applies clip speeds, initializes
    /// rails and places all proxies at the lowered start. Each GameObject.Find result is
    /// dereferenced directly, so every named object must exist in the scene. gPause is left true
    /// until StartGame.
    /// </summary>
    void Awake() {
        // All four quality values come from the same query, selected by whether the session is
        // MultiPlayer.
        sending_rate = CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).MultiplayerSyncRate;
        sparkEnabled = CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).SparkEffect;
        bloodEnabled = CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).BloodEffect;
        advaceShadowEnabled = CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).AdvanceShadow;

        currentProfile = PlayerProfileManager.GetInstance().GetCurrentProfile();



        userProfileOllie = currentProfile.Ollie;
        userProfileSpin = currentProfile.Spin;
        userProfileSpeed = currentProfile.Speed;
        SkatingScore.ResetRecord();
        SkatingScore.LEVEL_INDEX = currentProfile.LevelIndex;
        outfitA = currentProfile.RefProfile.GetOFTexture();
        outfitB = currentProfile.RefProfile.GetOFGoofyVersion();
        boardA = currentProfile.RefProfile.GetBoardTexture();
        boardB = currentProfile.RefProfile.GetBoardGoofyVersion();
        GameObject new_pos = null;

        sound_script = FindObjectOfType(typeof(SkatingSoundHandler)) as SkatingSoundHandler;
        ui_script = FindObjectOfType(typeof(SkatingGUIHandler)) as SkatingGUIHandler;
        rail_script = FindObjectOfType(typeof(SkatingRailHandler)) as SkatingRailHandler;
        score_script = FindObjectOfType(typeof(SkatingScoreHandler)) as SkatingScoreHandler;

        // The back-references are assigned before any Init call, so each handler's Init can
        // already reach this engine.
        sound_script.gScript = this;
        score_script.gScript = this;
        ui_script.gScript = this;
        rail_script.gScript = this;

        sound_script.Init();
        ui_script.Init();
        rail_script.Init();
        score_script.Init();

        Transform stop_obj = GameObject.Find("stopfallbox_box").transform;
        // The fall limit is taken once, from the fall box's height at load time.
        levelMinHeight = stop_obj.position.y;

        r_proxy = gameObject;
        // CreateShadow must run before the shadow child lookups, because the child names depend on
        // which prefab it chose.
        g_proxy = CreateShadow();

        m_proxy = GameObject.Find("proxy_main");
        skater_mesh = Utils.FindChildByName(r_proxy, "SKATER_ROOT", false).transform;
        // The advanced prefab exposes an animated "shadow_mesh", and the simple board prefab
        // exposes "shadow_root"; toggle_shadow relies on this split.
        if (advaceShadowEnabled)
        {
            shadow_mesh = Utils.FindChildByName(g_proxy, "shadow_mesh", false).transform;
        }
        else
        {
            shadow_mesh = Utils.FindChildByName(g_proxy, "shadow_root", false).transform;
        }
        shadowRoot = g_proxy.transform;
        bloodSplatGO = Utils.FindChildByName(skater_mesh.gameObject, "neck_jt", false);
        frontTrucksGO = Utils.FindChildByName(skater_mesh.gameObject, "backTrucks_jt", false);
        rearTrucksGO = Utils.FindChildByName(skater_mesh.gameObject, "frontTrucks_jt", false);
        // Local mesh offsets for nose grinds (0.8 forward) and tail grinds (0.4 back) along the
        // mesh's x axis.
        bodyToFrontTrucksOffset = new Vector3(0.8f, 0f, 0f);
        bodyToRearTrucksOffset = new Vector3(-0.4f, 0f, 0f);

        sr_trans = GameObject.Find("proxy_surface_rot").transform;
        sr2_trans = GameObject.Find("proxy_surface_rotation").transform;
        switch_ptr = GameObject.Find("proxy_switch_pointer").transform;
        balance_ptr = GameObject.Find("proxy_balance").transform;
        new_pos = GameObject.Find("proxy_start_node");

        // The "proxy_start_node" lookup is always overwritten: the multiplayer server spawns at
        // startPosition01, the client at startPosition02, and single player at startPosition01.
        if (CONST.GAME_MODE == GameMode.MultiPlayer)
        {
            if (CONST.SESSION_MODE == GameKitSessionMode.Server)
            {
                new_pos = GameObject.Find("startPosition01");
            }
            else
            {
                new_pos = GameObject.Find("startPosition02");
            }
        }
        else
        {
            new_pos = GameObject.Find("startPosition01");
        }
        Debug.Log("SP-> " + new_pos.name);
        Debug.Log("userProfileOllie: " + userProfileOllie + " userProfileSpin: " + userProfileSpin + " userProfileSpeed: " + userProfileSpeed);

        start_node = new_pos.transform;
        colObj = GameObject.Find("collision");
        col_trans = colObj.transform;
        rot_follow = GameObject.Find("proxy_r360").transform;
        if (advaceShadowEnabled)
        {
            sm1 = Utils.FindChildByName(g_proxy, "skater_mesh", false).transform;
            sm2 = Utils.FindChildByName(g_proxy, "board_mesh", false).transform;
        }
        sk_obj = Utils.FindChildByName(r_proxy, "skater_mesh", false).transform;
        sk_mat = sk_obj.GetComponent<Renderer>().material;
        board_obj = Utils.FindChildByName(r_proxy, "board_mesh", false).transform;
        board_mat = board_obj.GetComponent<Renderer>().material;

        r_trans = r_proxy.transform;
        g_trans = g_proxy.transform;
        m_trans = m_proxy.transform;

        t_trans = Utils.FindChildByName(m_proxy, "proxy_terrainmapper", false).transform;
        bf_trans = Utils.FindChildByName(m_proxy, "proxy_colbox_f", false).transform;
        bb_trans = Utils.FindChildByName(m_proxy, "proxy_colbox_b", false).transform;
        bl_trans = Utils.FindChildByName(m_proxy, "proxy_colbox_l", false).transform;
        br_trans = Utils.FindChildByName(m_proxy, "proxy_colbox_r", false).transform;

        m_camSkate = new CameraSkate(this);


        // Baseline state: grounded, idle, interruptible, stopped, with the "land" clip class so
        // the first takeoff switches to the air idle.
        inAir = false; isSwitched = false; isSpin = false; isPlaying = false; isTrick = false; isGrind = false; isSwitchJump = false; isBalance = false;
        isOkToInterrupt = true; isMoving = false; isOkToPass = true; isOkToLand = true; isOkToCast = true; isRevert = false; isBoost = false; mySpeed = 0f;
        myStat = "idle"; currentAnim = "idle"; nextAnim = "idle"; animOverride = 0; animClass = "land"; blendFactor = 0.2f;

        jumpHold = false; kickHold = false; grabHold = false; spinHoldL = 0f; spinHoldR = 0f;
        // Large initial timestamps keep the first measured tap gaps far above the 0.3 s double-tap
        // window.
        brakeHold = 0f; last_U = 100f; last_D = 100f; last_L = 100f; last_R = 100f;
        last_1 = 1000f; last_2 = 1000f; last_3 = 1000f; last_4 = 1000f;
        // pop = 0 goes through the setter. Since inAir was just cleared and colName is still
        // empty, the hill probe is skipped and popSpeed becomes 1.
        hold_2 = false; pop = 0f; spinRate = 0; spinPeg = bf_trans; spinLock = "none"; spinCount = 0;
        lastAngle = 0f; manualTrick = "none"; plantTrick = "none"; fx = 0f; fy = 0f; px = "left"; bumpCount = 0; 
        castLength = 50f; surfaceType = "normal"; lastSurface = "normal"; isAlignedToSwitch = false; isswitchArea = false; switchAngle = 180f;
        elapsedTime = Time.time; bailCount = 0; lastBailTime = 0f;

        init_animations();
        // Rails are set up after the clip speeds and before the start position is stored.
        rail_script.apply_colliders();
        rail_script.init_rails();
        rail_script.init_points();
        rail_script.init_achievement();
        restartPos = start_node.position; restartRot = start_node.eulerAngles;

        // Career and free modes use CONST.GAME_TIME and MultiPlayer uses CONST.MM_GAME_TIME. The
        // clock does not run yet, because gPause stays true until StartGame.
        gMode = "game"; if (CONST.GAME_MODE == GameMode.MultiPlayer) gTime = CONST.MM_GAME_TIME; else gTime = CONST.GAME_TIME; tsecs = 60; gPause = true; isReadyToEnd = false;
        cVec = Vector3.up; navMode = "normal";
        vRot = 0f; 
        // The restart point is 5 units below the start node, and m_trans, r_trans, g_trans and
        // sr2_trans are all snapped to it facing world forward.
        restartPos = new Vector3(restartPos.x, restartPos.y - 5f, restartPos.z);
        m_trans.position = restartPos; m_trans.eulerAngles = new Vector3(0f, 0f, 0f); r_trans.position = m_trans.position; r_trans.rotation = m_trans.rotation;
        g_trans.position = m_trans.position; g_trans.rotation = m_trans.rotation; sr2_trans.position = m_trans.position; sr2_trans.rotation = m_trans.rotation;

        // The initial stance label comes only from the profile, because nothing is mirrored yet.
        if (currentProfile.StanceState == StanceType.Goofy)
        {
            score_script.setStance(eStance.Goofy);
        }
        else
        {
            score_script.setStance(eStance.Regular);
        }

        PlayerPrefsExt.SetString(CONST.KEY_GAME_STATE, "started");

        m_hasInitialized = true;
    }
    /// <summary>
    /// Picks the animated full-body shadow prefab or the flat board shadow prefab according to the
    /// advanced-shadow quality flag.
    /// </summary>
    private GameObject CreateShadow()
    {
        if (advaceShadowEnabled)
        {
            return Instantiate(Resources.Load("Prefabs/3D/character_shadow")) as GameObject;
        }
        else
        {
            return Instantiate(Resources.Load("Prefabs/3D/Board_Shadow")) as GameObject;
        }
    }
    /// <summary>
    /// Clip speed overrides; blend_animations copies each skater clip's speed to the shadow clip so
    /// both stay in step.
    /// </summary>
    private void init_animations() {
        skater_mesh.GetComponent<Animation>()["kick_kickflip"].speed = 1.1f;
        skater_mesh.GetComponent<Animation>()["kick_nollie_kickflip"].speed = 1.15f;
        skater_mesh.GetComponent<Animation>()["kick_heelflip"].speed = 1.15f;
        skater_mesh.GetComponent<Animation>()["kick_nollie_heelflip"].speed = 1.15f;
        skater_mesh.GetComponent<Animation>()["kick_impossible"].speed = 1f;
        skater_mesh.GetComponent<Animation>()["popshoveit_FS"].speed = 1.2f;
        skater_mesh.GetComponent<Animation>()["popshoveit_BS"].speed = 1.2f;
        skater_mesh.GetComponent<Animation>()["land"].speed = 2f;
        skater_mesh.GetComponent<Animation>()["air_idle2"].speed = 2f;
        skater_mesh.GetComponent<Animation>()["judo_end"].speed = 1.1f;
    }
    /// <summary>
    /// Unpauses, resets the skater and starts a once-per-second timer. Career and MultiPlayer count
    /// gTime down through update_time, while other modes zero it and count up through
    /// update_time_free_mode.
    /// </summary>
    public void StartGame() {
        gPause = false;
        restart();
        if (CONST.GAME_MODE == GameMode.Career || CONST.GAME_MODE == GameMode.MultiPlayer)
        {
            InvokeRepeating("update_time", 1f, 1f);
            score_script.TimeText = Utils.getFormattedTime(gTime);
        }
        else
        {
            gTime = 0;
            InvokeRepeating("update_time_free_mode", 1f, 1f);
            score_script.TimeText = Utils.getFormattedTime(0f);
        }
        sCommand = "idle"; push_command();
        ui_script.ChangeUIMode(eUIMode.normal);
        UIManager.isMultitouchEnabled = true;
    }
    /// <summary>
    /// Per-frame order: UI, then, when unpaused, input and push boost (or the round-end sequence),
    /// movement, clip blending and the multiplayer send. The input block is skipped during a bail
    /// unless ground is found below.
    /// </summary>
    void Update() {
        if (gMode == "game")
        {
            ui_script.update_UI();
        }
        // Handle game updates
        if (!gPause) {
            if (gMode == "game")
            {
                if (check_can_move())
                {
                    check_keys();
                    boost_skater();
                }
                else
                {
                    ui_script.activeButton = ButtonInput.NotActive;
                }
            }
            else if (gMode == "roundend") {
                // end_game runs every frame while in round-end mode until it manages to start the
                // final clip; the stick and input values are cleared each frame so nothing steers
                // meanwhile.
                end_game ();
                ui_script.reset_stick ();
                ui_script.reset_values ();
            }
            if (isExiting)
            {
                // Exiting forces speed to 0 before movement, so the skater stays still during the
                // end clip.
                mySpeed = 0f;
            }
            lastPos = m_trans.position;
            move_skater();
            blend_animations();
            if (CONST.GAME_MODE == GameMode.MultiPlayer) {
                send_remote_data ();
            }
        }
        // Failsafe: the timer restarts on idle and on every accepted clip. If a grab state is
        // still set more than 4 s later while on the ground, releaseLock forces an exit from it.
        if (myStat == "idle")
        {
            m_timeSinceLastAnimation = 0f;
        }
        m_timeSinceLastAnimation += Time.deltaTime;
        if (m_timeSinceLastAnimation > 4f && myStat.StartsWith("trick1") && !inAir)
        {
            Debug.LogWarning("!grab failsafe!");
            releaseLock();
        }
    }
    /// <summary>
    /// Stores the highest score received from the opponent and their landed tricks. Only the client
    /// switches to round end here; the server reaches round end through its own update_time
    /// countdown.
    /// </summary>
    public void mm_end_game(long score, int landedTricks) {
        CONST.GAME_STATE = GameState.ENDING;
        if (score > MultiplayerController.opponentScore)
        {
            MultiplayerController.opponentScore = score;
        }
        MultiplayerController.opponentLandedTricks = landedTricks;
        Debug.Log("Oponent Score Received->" + score + " My Score: " + SkatingScore.TOTAL_SCORE.Data);
        if (CONST.SESSION_MODE == GameKitSessionMode.Client)
        {
            gMode = "roundend";
        }
        score_script.TimeText = Utils.getFormattedTime(0f);
    }
    private GameObject fadeInd;
    /// <summary>
    /// Called from outside to push off. It does nothing in the air or when the board's up axis is
    /// more than CONST.MAX_PUSH_ANGLE degrees from vertical. A running push cycle chains directly;
    /// otherwise pushing only starts from idle or lean_back once 10% of that clip has played, and
    /// never while grinding or balancing.
    /// </summary>
    public void push_skater() {
        if (inAir) {
            return;
        }
        float diff = Vector3.Angle(m_trans.up, Vector3.up);
        if (prevAnim == "push_cycle" && diff <= CONST.MAX_PUSH_ANGLE)
        {
            sCommand = "up";
            push_command();
        }
        else if (!isGrind && !isBalance)
        {
            if ((myStat == "idle" && skater_mesh.GetComponent<Animation>()["idle"].normalizedTime > 0.1f) || (myStat == "lean_back" && skater_mesh.GetComponent<Animation>()["crouch"].normalizedTime > 0.1f))
            {
                if (diff <= CONST.MAX_PUSH_ANGLE)
                {
                    sCommand = "up";
                    push_command();
                }
            }
        }
    }
    /// <summary>
    /// Adds push speed each frame while the push cycle plays. It is skipped during a plant, and any
    /// surface type other than "normal" resets the push increment to CONST.MIN_PUSH_SPEED.
    /// </summary>
    private void boost_skater() {
        if (isPlant) {
            return;
        }
        float pTime = skater_mesh.GetComponent<Animation>()["push_cycle"].time;
        switch (surfaceType) {
        case "normal":
            // f is how far the board's right axis is from horizontal; for example, Angle(right,
            // up) = 85 gives f = 5, which passes when CONST.MAX_PUSH_ANGLE is at least 5.
            float f = Mathf.Abs(Vector3.Angle(m_trans.right, Vector3.up) - 90);
            if (skater_mesh.GetComponent<Animation>().IsPlaying("push_cycle") && f <= CONST.MAX_PUSH_ANGLE)
            {
                if (pTime > 0.5f)
                {
                    // Speed is added only after the push cycle's time passes 0.5 s, and bumpFactor
                    // climbs back toward 1 while this happens.
                    bumpFactor = Mathf.Lerp(bumpFactor, 1f, Time.deltaTime * CONST.BUMP_SPEED_FACTOR);
                    speedUp = Mathf.Lerp(speedUp, CONST.MAX_PUSH_SPEED, pressureY * Time.deltaTime * CONST.SPEEDING_FACTOR);
                    // Pushing never lowers speed and never passes userProfileSpeed * bumpFactor.
                    // For example, mySpeed 1, speedUp 0.2 and a cap of 1.1 give max(min(1.2, 1.1),
                    // 1) = 1.1, while a speed already above the cap stays unchanged.
                    mySpeed = Mathf.Max(Mathf.Min((mySpeed + speedUp), userProfileSpeed * bumpFactor), mySpeed);
                    isBoost = true;
                }
            }
            else
            {
                speedUp = CONST.MIN_PUSH_SPEED;
                isBoost = false;
            }
            break;
        default:
            speedUp = CONST.MIN_PUSH_SPEED;
            isBoost = false;
            break;
        }

        // Air timer: the first airborne frame stores the start time, and more than 15 s in the air
        // forces a bail. Touching ground resets the timer.
        if (inAir)
        {
            if (!m_wasInAir)
            {
                m_inAirStart = Time.time;
                m_wasInAir = true;
            }
            else
            {
                float timeInAir = Time.time - m_inAirStart;
                if (timeInAir > 15f)
                {
                    push_land("bail");
                }
            }
        }
        else
        {
            m_wasInAir = false;
        }
    }
    /// <summary>
    /// Toggles pause only in game mode and never during a bail. It freezes the current clip by
    /// setting its speed to 0 and saves the old speed. The pending releaseLock is cancelled, since
    /// Invoke timers keep running while a clip is frozen, and on resume it is rescheduled with the
    /// clip's full length.
    /// </summary>
    public void pause_game() {
        Debug.Log("pause game in engine");
        switch (gMode) {
            case "game":
                if (myStat != "bail") {
                    if (!gPause) {
                        gPause = true;
                        UIManager.isMultitouchEnabled = false;
                        gPauseFrame = skater_mesh.GetComponent<Animation>()[nextAnim].speed;
                        skater_mesh.GetComponent<Animation>()[nextAnim].speed = 0;
                        if (advaceShadowEnabled)
                        {
                            shadow_mesh.GetComponent<Animation>()[nextAnim].speed = 0;
                        }
                        CancelInvoke("releaseLock");
                    }
                    else if (gPause == true) {
                        gPause = false;
                        UIManager.isMultitouchEnabled = true;
                        skater_mesh.GetComponent<Animation>()[nextAnim].speed = gPauseFrame;
                        if (advaceShadowEnabled)
                        {
                            shadow_mesh.GetComponent<Animation>()[nextAnim].speed = gPauseFrame;
                        }
                        if (isPlaying == true) {
                            Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                        }
                    }
                }
            break;
        }
    }
    /// <summary>
    /// Input is blocked while bailing, unless this frame's 100-unit downward ray found ground.
    /// </summary>
    private bool check_can_move() {
        if (myStat == "bail" && !worldDownRay)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Draws the camera's gizmos and the pop setter's hill probe ray so the probe can be checked in
    /// the editor.
    /// </summary>
    void OnDrawGizmos() {
        if (m_camSkate != null) {
            m_camSkate.OnDrawGizmos();
        }
        Gizmos.color = Color.red;
        Vector3 projectedVec = m_trans.forward;
        projectedVec.y = 0;

        Gizmos.DrawRay(m_trans.position + Vector3.up * popCastUpDist, (projectedVec.normalized) * 50f);
    }
    /// <summary>
    /// Runs after movement. It clears the vert lock while riding a ramp on the ground, drops the
    /// shadow onto the ground below, and updates the camera last so it sees final positions. Bails
    /// and pause skip the shadow and ramp steps.
    /// </summary>
    void LateUpdate() {
        if (myStat != "bail" && !gPause)
        {
            if (colName.Contains("ramps_") && !isGrind && !inAir)
            {
                CancelInvoke("UnlockVertLock");
                isVertLocked = false;
            }

            if (advaceShadowEnabled)
            {
                // Casts from 8 units above the skater, straight down for 50 units on layer 8,
                // collecting every hit.
                RaycastHit[] n_hits = Physics.RaycastAll(m_trans.position + Vector3.up * 8f, Vector3.down, 50, 1 << 8);
                RaycastHit nearestHit = new RaycastHit();
                float minDist = float.MaxValue;

                foreach (RaycastHit hit in n_hits)
                {
                    // RaycastAll returns hits in no guaranteed order, so the nearest hit is found
                    // by hand; switch and vert colliders are skipped so the shadow lands on the
                    // ground under them.
                    if (!switch_or_vert(hit.collider.name) && hit.distance < minDist)
                    {
                        minDist = hit.distance;
                        nearestHit = hit;
                    }
                }
                // minDist stays at float.MaxValue when no usable collider was hit, and the shadow
                // then keeps its last position.
                if (minDist < 50f)
                {
                    g_trans.position = nearestHit.point;
                }
            }
            else
            {
                // The simple board shadow follows the skater horizontally but keeps its own
                // height, which map_terrain sets from sr2_trans.
                g_trans.position = new Vector3(r_trans.position.x, g_trans.position.y, r_trans.position.z);
            }
        }
        if (!gPause)
        {
            m_camSkate.Update();
        }
    }
    /// <summary>
    /// Throttled to one message per sending_rate seconds. The message is "0|time:" followed by
    /// comma-separated fields in a fixed order: rendered position and Euler angles, shadow position
    /// and Euler angles, clip and blend, grind and roll volume, both scales, total score, gTime and
    /// tsecs. The receiver must parse the same order.
    /// </summary>
    private void send_remote_data() {
            if (Time.time > last_sent) {
                last_sent = Time.time + sending_rate;
                //Mode: MODE_UPDATE | 0
                string _toOpponent = 0.ToString() + "|" + Time.timeSinceLevelLoad.ToString() + ":";
                _toOpponent += "" + r_trans.position.x + "," + r_trans.position.y + "," + r_trans.position.z;
                _toOpponent += "," + r_trans.eulerAngles.x + "," + r_trans.eulerAngles.y + "," + r_trans.eulerAngles.z;
                _toOpponent += "," + g_trans.position.x + "," + g_trans.position.y + "," + g_trans.position.z;
                _toOpponent += "," + g_trans.eulerAngles.x + "," + g_trans.eulerAngles.y + "," + g_trans.eulerAngles.z;
                _toOpponent += "," + nextAnim + "," + blendFactor;
                _toOpponent += "," + sound_script.GetGrindVolume() + "," + sound_script.GetRollVolume();
                _toOpponent += "," + r_trans.localScale.x + "," + r_trans.localScale.y + "," + r_trans.localScale.z;
                _toOpponent += "," + g_trans.localScale.x + "," + g_trans.localScale.y + "," + g_trans.localScale.z;
                _toOpponent += "," + score_script.TotalScore;
                _toOpponent += "," + gTime + "," + tsecs;

                MultiplayerController.INSTANCE.SendPlayerUpdate(_toOpponent);
            }
    }
    /// <summary>
    /// Picks one direction suffix with priority U, then D, L, R, or the empty string when none is
    /// held. For example, holding U and L makes a kick press "trick3U", and holding nothing gives
    /// plain "trick3".
    /// </summary>
    private void check_key_combo()
    {
        dirPressed = string.Empty;
        if (button_U)
        {
            dirPressed = "U";

            return;
        }

        if (button_D)
        {
            dirPressed = "D";

            return;
        }

        if (button_L)
        {
            dirPressed = "L";

            return;
        }

        if (button_R)
        {
            dirPressed = "R";

            return;
        }
    }
    private string dirPressed;
    /// <summary>
    /// Polls all buttons once per frame and issues commands on press and release edges. It returns
    /// unless the game state is PLAYING, so input stops from a bail (which sets RESTARTING) until
    /// restart sets PLAYING again.
    /// </summary>
    private void check_keys() {
        if (CONST.GAME_STATE != GameState.PLAYING)
            return;
        float diff;
        if (button_U == false) {
            if (hold_U) {
                // On release, diff is how long up was held. Only short air taps with enough
                // vertical stick count; any other release resets the tap count.
                diff = Time.time - m_lastU;
                if (inAir && diff <= MINIMUN_RESPONSE_TIME && Mathf.Abs(LastPressureY) >= MANUAL_MIN_TOUCH_Y)
                {
                    m_upBtnCount++;
                    float dtc = Time.time - m_lastCountU;
                    Debug.Log("m_upBtnCount: " + m_upBtnCount + " inAir: " + inAir + " Response time: " + diff + " dtc: " + dtc);
                    // Two counted taps with the second within 0.30 s of the first queue a nose
                    // manual. For example, taps at t = 1.00 and t = 1.20 give dtc = 0.20 and set
                    // "trickBU", while a gap of 0.40 resets the count without queuing.
                    if (m_upBtnCount == 2)
                    {
                        m_upBtnCount = 0;
                        if (dtc <= MINIMUN_RESPONSE_TIME)
                        {
                            manualTrick = "trickBU";
                        }
                    }
                    // The time of each counted tap is stored so the next tap can measure dtc from
                    // it.
                    m_lastCountU = Time.time;
                }
                else
                {
                    m_upBtnCount = 0;
                }
            }
            hold_U = false;
        }
        else if (button_U == true) {
            if (!hold_U)
            {
                // Press start time, used for the tap-length check on release.
                m_lastU = Time.time;
            }
            hold_U = true;
        }

        if (button_D == false) {
            if (hold_D) {
                diff = Time.time - m_lastD;
                // Same double-tap rule as up, but it queues the tail manual "trickBD".
                if (inAir && diff <= MINIMUN_RESPONSE_TIME && Mathf.Abs(LastPressureY) >= MANUAL_MIN_TOUCH_Y)
                {
                    m_downBtnCount++;
                    float dtc = Time.time - m_lastCountD;
                    Debug.Log("m_downBtnCount: " + m_downBtnCount + " inAir: " + inAir + "Response time: " + diff + " dtc: " + dtc);
                    if (m_downBtnCount == 2)
                    {
                        m_downBtnCount = 0;
                        if (dtc <= MINIMUN_RESPONSE_TIME)
                        {
                            manualTrick = "trickBD";
                        }
                    }
                    m_lastCountD = Time.time;
                }
                else
                {
                    m_downBtnCount = 0;
                }
            }
            // Releasing down also empties the brake accumulator, so each brake needs a fresh hold.
            brakeHold = 0f;
            hold_D = false;
        }
        else if (button_D == true) {
            if (!hold_D)
            {
                m_lastD = Time.time;
            }
            // Grows by CONST.BRAKING_FACTOR per 1/60 s of holding, so the brake fires after about
            // 10 / BRAKING_FACTOR frames at 60 fps, and only on the ground while moving with no
            // side button held.
            brakeHold += (60 * Time.deltaTime) * CONST.BRAKING_FACTOR;
            if (!inAir)
            {
                if ((mySpeed > 0) && brakeHold >= 10 && !button_L && !button_R)
                {
                    sCommand = "down";
                    push_command();
                }
            }
            hold_D = true;
        }
        float spinRateContext;
        // Switch jumps spin at a fixed vert rate. Other airs spin at CONST.MIN_SPIN_RATE plus
        // current speed, capped at CONST.MAX_SPIN_RATE, and both are scaled by the profile's spin
        // stat.
        if (isSwitchJump) {
            spinRateContext = CONST.VERT_SPIN_RATE * userProfileSpin;
        }
        else {
            spinRateContext = Mathf.Min(CONST.MIN_SPIN_RATE + mySpeed, CONST.MAX_SPIN_RATE) * userProfileSpin;
        }

        if (myStat == "bail") {
            // During a bail the shadow copies the rendered skater's rotation.
            g_trans.rotation = r_trans.rotation;
        }

        // Spin per frame scales with horizontal stick pressure, from 0 up to the full rate.
        float spinBoost = Mathf.Lerp(0f, spinRateContext, pressureX);
        // Releasing left ends a left lean by going back to idle.
        if (button_L == false) {
            spinHoldL = 0f;
            hold_L = false;
            if (myStat == "lean_left") {
                animOverride = 0;
                sCommand = "idle";
                push_command();
            }
        }
        else if (button_L == true) {
            if (!hold_L) {
                timeDiff_L = Mathf.Abs(Time.time - last_L);
                last_L = Time.time;
            }
            // Spinning and leaning need exactly one side button, and no bail, grind or balance.
            // The single & evaluates every operand without short-circuiting.
            if (button_R != true & myStat != "bail" & !isGrind & !isBalance) {
                // Air spins rotate only r_trans, after CONST.SPIN_DELAY held frames, leaving
                // m_trans on its heading; check_landing then judges the landing from the angle
                // between the two. isRestarting blocks spins during the respawn delay.
                if (inAir && !isRestarting) {
                    isSpin = true;
                    spinHoldL += (60f * Time.deltaTime);
                    if (spinHoldL >= CONST.SPIN_DELAY) {
                        r_trans.Rotate(0f, -(spinBoost * (60f * Time.deltaTime)), 0f);
                        count_spins();
                    }
                    
                }
                else {
                    // A second left press within 0.3 s, made while crouching and with no kick or
                    // jump held, queues a handplant that check_surface starts on reaching a switch
                    // lip.
                    if (timeDiff_L < 0.3 && prevAnim == "crouch" && !kickHold && !jumpHold)
                    {
                        if (!isBalance)
                        {
                            plantTrick = "trickBL";
                        }
                    }
                    else {
                        if (!isGrind) {
                            if (!isBalance) {
                                sCommand = "lean_left";
                                push_command();
                            }
                        }
                    }
                }
            }
            // hold_L marks left as held, so the next frame does not treat it as a new press.
            hold_L = true;
        }

        // Releasing right ends a right lean by going back to idle.
        if (button_R == false) {
            spinHoldR = 0f;
            hold_R = false;
            if (myStat == "lean_right") {
                animOverride = 0;
                sCommand = "idle";
                push_command();
            }
        }
        else if (button_R == true) {
            if (!hold_R) {
                timeDiff_R = Mathf.Abs(Time.time - last_R);
                last_R = Time.time;
            }
            // Right mirrors the left-hand rules: one side button only, and no bail, grind or
            // balance.
            if (button_L != true & myStat != "bail" & !isGrind & !isBalance) {
                if (inAir && !isRestarting) {
                    isSpin = true;
                    spinHoldR += (60f * Time.deltaTime);
                    if (spinHoldR >= CONST.SPIN_DELAY) {
                        r_trans.Rotate(0f, (spinBoost * (60f * Time.deltaTime)), 0f);
                        count_spins();
                    }
                }
                else {
                    // A second right press within 0.3 s after a crouch queues the eggplant plant
                    // trick.
                    if (timeDiff_R < 0.3 && prevAnim == "crouch" && !kickHold && !jumpHold) {
                        if (!isBalance)
                        {
                            plantTrick = "trickBR";
                        }
                    }
                    else {
                        if (!isGrind) {
                            if (!isBalance) {
                                sCommand = "lean_right";
                                push_command();
                            }
                        }
                        else if (isGrind) {
                            balance_ptr.Rotate(0f, Mathf.Lerp(0, 2, pressureX) * (60f * Time.deltaTime), 0f);
                        }
                    }
                }
            }
            hold_R = true;
        }
        if (button_2) {
            // A grind attempt needs button 2 down, hold_2 false, and at least balanceLockTime
            // seconds since the last grind or balance release. It also clears all tap timers and
            // queued manual or plant tricks.
            if (!hold_2 && Time.time > lastBalanceReleaseTime + balanceLockTime)
            {
                timeDiff_U = 1000f; timeDiff_D = 1000f; timeDiff_L = 1000f; timeDiff_R = 1000f; manualTrick = "none"; plantTrick = "none";
                if (!isBalance && !isGrind)
                {
                    check_key_combo();
                    float railDist = Vector3.Distance(m_trans.position, rail_script.lastPos);
                    // Only a rail point more than 12 units from rail_script.lastPos can be
                    // grabbed, and not while bailing; find_node decides whether the grind actually
                    // starts.
                    if (railDist > 12f && myStat != "bail")
                    {
                        spinCount = 0; rail_script.grindTrick = "trick2" + dirPressed; rail_script.resetTrick = true; rail_script.find_node();
                        // If find_node started a grind, the start time opens a 0.1 s window in
                        // which kick presses are ignored, and a kick pad still held from before is
                        // blocked until it is lifted.
                        if (isGrind)
                        {
                            m_lastGrindStartTime = Time.time;
                            if (ui_script.p3)
                            {
                                m_grindPreventKick = true;
                            }
                        }
                    }
                }
            }
        } else {
            hold_2 = false;
        }

        // Leaving the grind drops the block; lifting the held kick pad mid-grind turns into one
        // synthetic kick press.
        if (!isGrind)
        {
            m_grindPreventKick = false;
        }
        else if (m_grindPreventKick)
        {
            if (!ui_script.p3)
            {
                m_grindPreventKick = false;
                button_3 = true;
            }
        }

        // Kick (button 3) works on the first frame of a press. A press in the air with speed
        // starts a flip at once. A ground press only crouches, and the flip fires on release. From
        // a grind or manual it pops out into a flip straight away.
        if (button_3 && Time.time - m_lastGrindStartTime > 0.1f && !m_grindPreventKick) {
            if (!kickHold) {
                timeDiff_U = 1000f; timeDiff_D = 1000f; timeDiff_L = 1000f; timeDiff_R = 1000f; manualTrick = "none"; plantTrick = "none";
                if (inAir) {
                    if (mySpeed > 0f) {
                        Debug.Log("inAir-> point1");
                        check_key_combo();
                        sCommand = "trick3" + dirPressed;
                        push_command();
                    }
                }
                else if (myStat != "bail") {
                    if (isOkToInterrupt) {
                        Debug.Log("isOkToInterrupt-> point2");
                        sCommand = "crouch";
                        push_command();
                    }
                }
                if (isGrind) {
                    Debug.Log("isGrind-> point3");
                    isVertLocked = true;
                    CancelInvoke("UnlockVertLock");
                    Invoke("UnlockVertLock", CONST.VERT_LOCK_TIME);
                    release_balance_grind("grind", 0);
                    if (mySpeed > 0.5)
                    {
                        // Pop strength for kicking out: the larger of PLAYER_CONST.MAX_OLLIE and
                        // the profile ollie when faster than 0.5, otherwise a fixed 4.5.
                        pop = Mathf.Max(PLAYER_CONST.MAX_OLLIE, userProfileOllie);
                    }
                    else
                    {
                        pop = 4.5f;
                    }
                    // Lifts m_trans by 90 * deltaTime on local x and y, i.e. 1.5 units each at 60
                    // fps, before the flip command.
                    m_trans.Translate(90f * Time.deltaTime, 90f * Time.deltaTime, 0f, Space.Self);
                    check_key_combo();
                    sCommand = "trick3" + dirPressed;
                    push_command();
                }
                if (isBalance) {
                    // During a plant, kick just ends the plant; from a manual it drops the balance
                    // with code 2 and pops into a flip.
                    if (isPlant)
                    {
                        release_balance_grind("balance", 0);
                    }
                    else
                    {
                        Debug.Log("isBalance-> point4");
                        release_balance_grind("balance", 2);
                        if (mySpeed > 0.5f)
                        {
                            pop = Mathf.Max(PLAYER_CONST.MAX_OLLIE, userProfileOllie);
                        }
                        else
                        {
                            pop = 4.5f;
                        }
                        m_trans.Translate(0f, 90f * Time.deltaTime, 0f, Space.Self);
                        check_key_combo();
                        sCommand = "trick3" + dirPressed;
                        push_command();
                    }
                }
                // Remembers whether this press started in the air, for the release check below.
                m_kickHoldInAir = inAir;
                kickHold = true;
            }
            else {
                if (!inAir && myStat == "idle") {
                    Debug.Log("crouch-> point5");
                    sCommand = "crouch";
                    push_command();
                }
            }
        } else {
            // Kick release: from a ground crouch it applies pop, lifts 1.5 units at 60 fps and
            // starts the flip. In the air, a flip fires only when the press began on the ground.
            if (kickHold) {
                if (!inAir) {
                    if (myStat == "crouch") {
                        Debug.Log("inAir-> point6");
                        if (mySpeed > 0.5)
                        {
                            pop = Mathf.Max(PLAYER_CONST.MAX_OLLIE, userProfileOllie);
                        }
                        else
                        {
                            pop = 4.5f;
                        }
                        m_trans.Translate(0f, 90f * Time.deltaTime, 0f, Space.Self);
                        check_key_combo();
                        sCommand = "trick3" + dirPressed;
                        push_command();
                    }
                }
                else if (!m_kickHoldInAir)
                {
                    Debug.Log("isOkToInterrupt-> point7");
                    check_key_combo();
                    sCommand = "trick3" + dirPressed;
                    push_command();
                }
                else
                {
                    Debug.Log("m_kickHoldInAir: " + m_kickHoldInAir);
                }
            }
            kickHold = false;
            m_kickHoldInAir = false;
        }
        if (button_1) {
            // Grab (button 1) is ignored while a flip-type trick is active. In the air it starts a
            // grab, and on the ground it starts a "trick1G" jump trick.
            if (!grabHold && m_trickType != eTrickType.trick) {
                timeDiff_U = 1000f; timeDiff_D = 1000f; timeDiff_L = 1000f; timeDiff_R = 1000f; manualTrick = "none"; plantTrick = "none";
                if (inAir) {
                    check_key_combo();
                    sCommand = "trick1" + dirPressed;
                    push_command();
                }
                else {
                    check_key_combo();
                    sCommand = "trick1G" + dirPressed;
                    push_command();
                }
                // From a grind the skater leaves the rail sideways (1.5 units at 60 fps) with a
                // vert lock, and the ground jump command is pushed again after
                // release_balance_grind reset the priority.
                if (isGrind) {
                    isVertLocked = true;
                    CancelInvoke("UnlockVertLock");
                    Invoke("UnlockVertLock", CONST.VERT_LOCK_TIME);
                    release_balance_grind("grind", 0);
                    animOverride = 0;
                    m_trans.Translate(90f * Time.deltaTime, 0f, 0f, Space.Self);
                    check_key_combo();
                    sCommand = "trick1G" + dirPressed;
                    push_command();
                } else if (isPlant) {
                    release_balance_grind("balance", 0);
                }

                else if (isBalance) {
                    release_balance_grind("balance", 0);
                }
                grabHold = true;
            }
        }
        else {
            // Releasing grab in the air maps each grab state to its matching end command.
            if (grabHold) {
                if (inAir) {
                    switch (myStat) {
                        case "trick1":
                            sCommand = "trick1_end";
                            break;
                        case "trick1U":
                            sCommand = "trick1U_end";
                            break;
                        case "trick1D":
                            sCommand = "trick1D_end";
                            break;
                        case "trick1L":
                            sCommand = "trick1L_end";
                            break;
                        case "trick1R":
                            sCommand = "trick1R_end";
                            break;
                    }
                    push_command();
                }
                grabHold = false;
            }
        }

        if (button_4 == false) {
            if (jumpHold) {
                if (!inAir) {
                    // On jump release from the ground, a directional jump trick needs
                    // lastSurfaceRot close to identity; a tilt stored as 359.5 degrees counts as
                    // sloped and gives a plain ollie.
                    if (lastSurfaceRot.eulerAngles.magnitude < 1f) {
                        check_key_combo();
                        sCommand = "trick4" + dirPressed;
                        push_command();
                    }
                    else {
                        sCommand = "trick4";
                        push_command();
                    }
                }
                // From a grind, jump leaves the rail with a vert lock. pop is set to 3.4 after
                // push_command, so it replaces any pop the chosen trick assigned.
                if (isGrind) {
                    isVertLocked = true;
                    CancelInvoke("UnlockVertLock");
                    Invoke("UnlockVertLock", CONST.VERT_LOCK_TIME);
                    release_balance_grind("grind", 0);
                    m_trans.Translate(90f * Time.deltaTime, 90f * Time.deltaTime, 0f, Space.Self);
                    check_key_combo();
                    sCommand = "trick4" + dirPressed;
                    push_command();
                    pop = 3.4f;
                }
                // From a manual, jump drops the balance with code 2 and starts a jump trick.
                if (isBalance) {
                    release_balance_grind("balance", 2);
                    check_key_combo();
                    sCommand = "trick4" + dirPressed;
                    push_command();
                }
                jumpHold = false;
            }
        } else if (button_4 == true) {
            // First frame of a jump press: clear the queued tricks and crouch if grounded; a plant
            // is ended instead.
            if (!jumpHold) {
                timeDiff_U = 1000f; timeDiff_D = 1000f; timeDiff_L = 1000f; timeDiff_R = 1000f; manualTrick = "none"; plantTrick = "none";
                if (!inAir) {
                    sCommand = "crouch";
                    push_command();
                }
                if (isBalance) {
                    if (isPlant)
                    {
                        release_balance_grind("balance", 0);
                    }
                }
                jumpHold = true;
            }
            else {
                // While jump stays held on the ground, idle is turned back into a crouch.
                if (!inAir && myStat == "idle" && myStat != "crouch") {
                    sCommand = "crouch";
                    push_command();
                }
            }
            if (!inAir) {
                // Charges pop by 1 per frame on the ground, capped at the profile ollie; for
                // example, a cap of 6 is reached after six frames.
                pop = Mathf.Min(pop + 1f, userProfileOllie);
            }
        }
    }

    /// <summary>
    /// Scheduled by Invoke after grinds and abandoned switches to end the vert lock.
    /// </summary>
    private void UnlockVertLock()
    {
        Debug.Log("UnlockVertLock -> " + Time.time);
        isVertLocked = false;
    }
    /// <summary>
    /// Counts half-turns for scoring. Crossing 120 degrees from the reference adds one count,
    /// capped at 6, and raises the multiplier to 1.25, 1.5, 1.75, 2, 2.25 or 2.5. Grinding or
    /// balancing zeroes the count, and no multiplier is added for 0.
    /// </summary>
    private void count_spins() {
        if (isSwitchJump) {
            // Switch jumps measure against cVec, a vertical direction that flips between up and
            // down after each counted half-turn so the next one is measured from the other side.
            float switchAngle = Vector3.Angle(r_trans.forward, cVec);
            if (switchAngle > 120f) {
                spinCount = Mathf.Min((spinCount + 1), 6);
                if (isGrind || isBalance) {
                    spinCount = 0;
                }
                score_script.format_string();
                switch (spinCount) {
                    case 1:
                        score_script.increase_multiplier(1.25f);
                        break;
                    case 2:
                        score_script.increase_multiplier(1.5f);
                        break;
                    case 3:
                        score_script.increase_multiplier(1.75f);
                        break;
                    case 4:
                        score_script.increase_multiplier(2f);
                        break;
                    case 5:
                        score_script.increase_multiplier(2.25f);
                        break;
                    case 6:
                        score_script.increase_multiplier(2.5f);
                        break;
                }
                if (cVec == Vector3.up) {
                    cVec = Vector3.down;
                }
                else if (cVec == Vector3.down) {
                    cVec = Vector3.up;
                }
            }
        }
        else {
            // Ordinary airs measure against spinPeg. After a count the peg switches between the
            // front and back collision boxes, so a 360 counts at its 120-degree and 300-degree
            // points when those boxes face opposite ways.
            float pegAngle = Vector3.Angle(r_trans.forward, spinPeg.forward);
            if (pegAngle > 120f) {
                spinCount = Mathf.Min((spinCount + 1), 6);
                if (isGrind == true | isBalance == true) {
                    spinCount = 0;
                }
                score_script.format_string();
                score_script.trick_landed = false;
                switch (spinCount) {
                    case 1:
                        score_script.increase_multiplier(1.25f);
                        break;
                    case 2:
                        score_script.increase_multiplier(1.5f);
                        break;
                    case 3:
                        score_script.increase_multiplier(1.75f);
                        break;
                    case 4:
                        score_script.increase_multiplier(2f);
                        break;
                    case 5:
                        score_script.increase_multiplier(2.25f);
                        break;
                    case 6:
                        score_script.increase_multiplier(2.5f);
                        break;
                    default:
                        break;
                }
                string ptrName = spinPeg.name;
                switch (ptrName) {
                    case "proxy_colbox_f":
                        spinPeg = bb_trans;
                        break;
                    case "proxy_colbox_b":
                        spinPeg = bf_trans;
                        break;
                    default:
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Maps a command string to a clip and a priority level, from idle at 1 up to bail at 20 and
    /// roundend at 100, then sets sCommand to "none". Grab and kick commands also record trickType,
    /// and unknown commands only log a warning.
    /// </summary>
    public void push_command() {
        switch (sCommand) {
            case "idle":
                play_animation("idle", 1);
                break;
            case "boredA":
                play_animation("boredA", 1);
                break;
            case "boredB":
                play_animation("boredB", 1);
                break;
            case "boredC":
                play_animation("boredC", 1);
                break;
            case "idle_air":
                play_animation("idle_air", 1);
                break;
            case "up":
                play_animation("push", 3);
                break;
            case "down":
                play_animation("brake", 2);
                break;
            case "lean_forward":
                play_animation("lean_forward", 2);
                break;
            case "lean_back":
                play_animation("lean_back", 2);
                break;
            case "lean_left":
                play_animation("lean_left", 2);
                break;
            case "lean_right":
                play_animation("lean_right", 2);
                break;
            case "crouch":
                play_animation("crouch", 4);
                break;
            case "bounce":
                play_animation("bounce", 5);
                break;
            case "land":
                play_animation("land", 8);
                break;
            case "offbalanceR":
                play_animation("offbalanceR", 8);
                break;
            case "offbalanceL":
                play_animation("offbalanceL", 8);
                break;
            case "revert":
                play_animation("revert", 8);
                break;
            case "bail":
                play_animation("bail", 20);
                break;
            case "trick4U":
                play_animation("ollie", 6);
                break;
            case "trick4D":
                play_animation("trick4D", 5);
                break;
            case "trick4L":
                play_animation("trick4L", 6);
                break;
            case "trick4R":
                play_animation("trick4R", 6);
                break;
            case "trick4":
                play_animation("ollie", 5);
                break;
            case "trickBU":
                play_animation("trickBU", 9);
                break;
            case "trickBD":
                play_animation("trickBD", 9);
                break;
            case "trickBL":
                play_animation("trickBL", 9);
                break;
            case "trickBR":
                play_animation("trickBR", 9);
                break;
            case "trickBU_end":
                play_animation("trickBU_end", 10);
                break;
            case "trickBD_end":
                play_animation("trickBD_end", 10);
                break;
            case "trickBL_end":
                play_animation("trickBL_end", 10);
                break;
            case "trickBR_end":
                play_animation("trickBR_end", 10);
                break;
            case "trick1U":
                play_animation("trick1U", 6);
                trickType = "grab";
                break;
            case "trick1D":
                play_animation("trick1D", 6);
                trickType = "grab";
                break;
            case "trick1L":
                play_animation("trick1L", 6);
                trickType = "grab";
                break;
            case "trick1R":
                play_animation("trick1R", 6);
                trickType = "grab";
                break;
            case "trick1":
                play_animation("trick1", 6);
                trickType = "grab";
                break;
            case "trick1U_end":
                play_animation("trick1U_end", 7);
                break;
            case "trick1D_end":
                play_animation("trick1D_end", 7);
                break;
            case "trick1R_end":
                play_animation("trick1R_end", 7);
                break;
            case "trick1L_end":
                play_animation("trick1L_end", 7);
                break;
            case "trick1_end":
                play_animation("trick1_end", 7);
                break;
            case "trick1GU":
                play_animation("trick1GU", 7);
                trickType = "grab";
                break;
            case "trick1GD":
                play_animation("trick1GD", 7);
                trickType = "grab";
                break;
            case "trick1GL":
                play_animation("trick1GL", 7);
                trickType = "grab";
                break;
            case "trick1GR":
                play_animation("trick1GR", 7);
                trickType = "grab";
                break;
            case "trick1G":
                play_animation("trick1G", 7);
                trickType = "grab";
                break;
            case "trick2U":
                play_animation("trick2U", 9);
                break;
            case "trick2D":
                play_animation("trick2D", 9);
                break;
            case "trick2R":
                play_animation("trick2R", 9);
                break;
            case "trick2L":
                play_animation("trick2L", 9);
                break;
            case "trick2":
                play_animation("trick2", 9);
                break;
            case "trick3U":
                play_animation("trick3U", 6);
                trickType = "kick";
                break;
            case "trick3D":
                play_animation("trick3D", 6);
                trickType = "kick";
                break;
            case "trick3L":
                play_animation("trick3L", 6);
                trickType = "kick";
                break;
            case "trick3R":
                play_animation("trick3R", 6);
                trickType = "kick";
                break;
            case "trick3":
                play_animation("trick3", 6);
                trickType = "kick";
                break;
            case "roundend":
                play_animation("roundend", 100);
                break;
            default:
                Debug.LogWarning("Invalid command:" + sCommand);
                break;
        }
        sCommand = "none";
    }
    /// <summary>
    /// Applies the wall-avoidance drift from the side rays. fx decays by 6 per second, and fy by
    /// 1.8 per second, before passing is allowed again. For example, fx 0.4 lasts about 0.067 s and
    /// moves 0.4 units on its first frame at 60 fps, and fy 0.8 lasts about 0.44 s.
    /// </summary>
    private void resolve_pos() {
        if (fx > 0f) {
            fx = Mathf.Max(fx - 6f * Time.deltaTime, 0f);
        }
        if (fy > 0f) {
            fy = Mathf.Max(fy - 1.8f * Time.deltaTime, 0f);
        }
        else {
            // Once fy reaches 0, passing is allowed again and a bump's steering block is lifted.
            isOkToPass = true;
            switch (navMode) {
                case "cancelled_bump":
                    navMode = "normal";
                    break;
            }
        }
        switch (px) {
            case "left":
                // The push is multiplied by localScale.x, which is -1 in mirrored stance, so the
                // push keeps the same world-side meaning after a stance switch.
                m_trans.Translate(fx * 60f * Time.deltaTime * m_trans.localScale.x, 0f, 0f, Space.Self);
                break;
            case "right":
                m_trans.Translate(-fx * 60f * Time.deltaTime * m_trans.localScale.x, 0f, 0f, Space.Self);
                break;
        }
    }

    /// <summary>
    /// Turns the skater back after hitting a wall or stalling uphill; it does nothing in the air,
    /// and during a bail it only stops the skater. A non-zero normal reflects the heading off that
    /// surface, and a zero normal means an uphill revert.
    /// </summary>
    private void rotate_180(bool doRevert, Vector3 surfaceNormal) {
        if (inAir) {
            return;
        }
        if (myStat != "bail") {
            if (isBalance) {
                release_balance_grind("balance", 2);
            }
            sCommand = "revert";
            push_command();
            score_script.DoTricklistPerfect();
            if (surfaceNormal != Vector3.zero)
            {
                // After more than three bumps the skater simply turns 180 degrees, switches stance
                // and leaves at twice the post-bump speed.
                if (bumpCount > 3)
                {
                    m_trans.Rotate(0f, 180f, 0f);
                    switch_stance();
                    mySpeed = CONST.SPEED_AFTER_BUMP * 2f;
                }
                else
                {
                    m_trans.forward = Vector3.Reflect(m_trans.forward, surfaceNormal);
                    // If the reflected heading ends up within about 26 degrees of the surface
                    // normal (dot above 0.9), the skater has effectively turned back and the
                    // stance flips.
                    if (Vector3.Dot(m_trans.forward, surfaceNormal) > 0.9f)
                    {
                        switch_stance();
                    }
                }
            }
            else
            {
                float rightTerrainDot = Vector3.Dot(m_trans.right, Vector3.up);
                float frontTerrainAngle = Vector3.Angle(bf_trans.forward, Vector3.up);

                // For the uphill revert, a nose within 60 degrees of vertical or a board not
                // rolled upward on its right side gets a plain 180; otherwise the turn includes a
                // pitch correction and an extra 30 degrees of yaw toward the downhill side.
                if (frontTerrainAngle < 60f || rightTerrainDot < 0.2f)
                {
                    m_trans.Rotate(0f, 180f, 0f);
                }
                else
                {
                    float mtAngle = Vector3.Angle(m_trans.up, Vector3.up);
                    if (rightTerrainDot > 0f)
                    {
                        m_trans.Rotate(mtAngle, -frontTerrainAngle - 30f, 0f);
                    }
                    else
                    {
                        m_trans.Rotate(mtAngle, frontTerrainAngle + 30f, 0f);
                    }
                }
            }
            // vRot must be updated after turning, or the steering would turn the skater back to
            // the old heading.
            vRot = m_trans.eulerAngles.y;
            // Both paths add a small -8 degree yaw offset and set speed to CONST.SPEED_AFTER_BUMP.
            // A revert also sets isRevert, which blocks steering until the ground levels out.
            if (doRevert) {
                isRevert = true;
                m_trans.Rotate(0f, -8f, 0f);
                mySpeed = CONST.SPEED_AFTER_BUMP;
            }
            else {
                // Bump streak: the first bump stores the start time. When the count reaches
                // CONST.BUMP_RESET_COUNT, it resets, and if that happened within
                // CONST.BUMP_TIME_FRAME seconds of the first bump the skater bails.
                if (bumpCount == 0)
                {
                    bumpCount = 1;
                    m_bumpStarted = Time.time;
                }
                else
                {
                    float nowBump = Time.time;
                    float duration = nowBump - m_bumpStarted;
                    bumpCount = Mathf.Min((bumpCount + 1), CONST.BUMP_RESET_COUNT);
                    if (bumpCount >= CONST.BUMP_RESET_COUNT)
                    {
                        bumpCount = 0;
                        if (duration < CONST.BUMP_TIME_FRAME)
                        {
                            mySpeed = 0f;
                            push_land("bail");
                        }
                    }
                }
                // Zeroing bumpFactor stops pushing from adding speed until it recovers.
                bumpFactor = 0f;
                m_trans.Rotate(0f, -8f, 0f);
                mySpeed = CONST.SPEED_AFTER_BUMP;
            }
            // The camera switches to follow type 1 and its timer restarts.
            m_camSkate.FollowType = 1;
            m_camSkate.Timer = 0f;
        }
        else {
            mySpeed = 0f;
        }
    }
    /// <summary>
    /// Mirrors the rendered, shadow and proxy transforms by flipping x scale and swaps in the B
    /// textures. The score label depends on the profile: a Goofy profile reads Goofy when mirrored
    /// and Switch when not, and a Regular profile reads Switch when mirrored and Regular when not.
    /// </summary>
    private void switch_stance() {
        if (!isSwitched) {
            r_trans.localScale = new Vector3(-1f, r_trans.localScale.y, r_trans.localScale.z);
            g_trans.localScale = new Vector3(-1f, g_trans.localScale.y, g_trans.localScale.z);
            m_trans.localScale = new Vector3(-1f, m_trans.localScale.y, m_trans.localScale.z);
            isSwitched = true;
            sk_mat.mainTexture = outfitB;
            board_mat.mainTexture = boardB;
            if (currentProfile.StanceState == StanceType.Goofy)
            {
                score_script.setStance(eStance.Goofy);
            }
            else
            {
                score_script.setStance(eStance.Switch);
            }
        }
        else if (isSwitched == true) {
            r_trans.localScale = new Vector3(1f, r_trans.localScale.y, r_trans.localScale.z);
            g_trans.localScale = new Vector3(1f, g_trans.localScale.y, g_trans.localScale.z);
            m_trans.localScale = new Vector3(1f, m_trans.localScale.y, m_trans.localScale.z);
            isSwitched = false;
            sk_mat.mainTexture = outfitA;
            board_mat.mainTexture = boardA;
            if (currentProfile.StanceState == StanceType.Regular) {
                score_script.setStance(eStance.Regular);
            }
            else {
                score_script.setStance(eStance.Switch);
            }
        }
        if (CONST.GAME_MODE == GameMode.MultiPlayer)
        {
            //Mode: MODE_UPDATE_SWITCH_STANCE | 1
            string _toOpponent = 1.ToString() + "|" + Time.timeSinceLevelLoad.ToString() + ":";
            // Multiplayer message "1|time:" plus 1 if mirrored or 0 if not.
            _toOpponent += ((isSwitched) ? 1 : 0);

            MultiplayerController.INSTANCE.SendPlayerUpdate(_toOpponent);
        }
    }
    /// <summary>
    /// Main movement step. map_terrain runs first to place the ground proxies, then a branch on
    /// surfaceType moves m_trans for ground, air, vert or reset. r_trans receives the result last,
    /// and r_rot is taken beforehand so the rendered rotation trails m_trans at a rate of 18 per
    /// second.
    /// </summary>
    private void move_skater() {
        oldSurfaceType = surfaceType;
        Quaternion r_rot = Quaternion.Slerp(r_trans.rotation, m_trans.rotation, 18f * Time.deltaTime);
        map_terrain();
        // While grinding, rail_script drives m_trans along the rail and the rendered skater copies
        // its rotation exactly.
        if (isGrind) {
            rail_script.follow_nodes();
            r_trans.rotation = m_trans.rotation;
            // The special-trick achievement is granted once per level in Career when rail_script
            // reports a valid special area; an unlock result of 4 also unlocks the next level if
            // it is unlockable.
            if (SkatingAchievementHandler.INSTANCE.HasValidSpecialArea() && CONST.GAME_MODE == GameMode.Career && !currentProfile.HasAchievedByLevel(UnlockKey.Achievement_Sp_Trick, currentProfile.LevelIndex))
            {
                Debug.Log("Special Trick done!");
                var doneUnlock = currentProfile.UnlockAchievement(UnlockKey.Achievement_Sp_Trick);
                score_script.add_to_msgQ(new MSGPack("trickGoal", UIMSGPriority.P8));
                score_script.add_to_msgQ(new MSGPack("Achievement", UIMSGPriority.P7));

                if (doneUnlock == 4 && currentProfile.IsUnlockable(currentProfile.LevelIndex + 1))
                {
                    score_script.add_to_msgQ(new MSGPack("LocationUnlocked", UIMSGPriority.P6));
                    currentProfile.UnlockLevel(currentProfile.LevelIndex + 1, false);
                }
            }
        }
        switch (surfaceType) {
            case "normal":
                check_terrainHeight();
                if (!isGrind && !isPlant) {
                    resolve_pos();
                    // If m_trans is more than 0.3 units closer to the terrain mapper than g_trans
                    // is, the board has left the ground and check_animation marks it airborne;
                    // otherwise a landing is checked. For example, distances of 1.0 and 1.5 mean
                    // airborne.
                    float dist1 = Vector3.Distance(t_trans.position, m_trans.position);
                    float dist2 = Vector3.Distance(t_trans.position, g_trans.position);
                    float dist_diff = dist2 - dist1;
                    if (dist1 + 0.3f < dist2) {
                        if (!inAir && !isGrind) {
                            check_animation();
                        }
                    }
                    else {
                        if (lastSurface == "normal" && !isGrind) {
                            check_landing(dist_diff);
                        }
                    }
                }
                if (!inAir && !isGrind) {
                    // Rolling friction on the ground, stronger during a bail, is applied every
                    // frame except while the push clip runs.
                    float fricBrake = 0f;
                    switch (myStat) {
                        case "bail":
                            fricBrake = CONST.S_RATIO_BAIL;
                            break;
                        default:
                            fricBrake = CONST.S_RATIO_NORM;
                            break;
                    }
                    if (mySpeed > 0f) {
                        isMoving = true;
                        if (myStat != "push") {
                            mySpeed = Mathf.Max(mySpeed - (fricBrake * 60f * Time.deltaTime), 0f);
                        }
                    }
                    else {
                        isMoving = false;
                    }

                    speedBurst = Mathf.Lerp(speedBurst, 0f, Time.deltaTime * 20f);
                    mySpeed = Mathf.Clamp(mySpeed, 0f, userProfileSpeed);

                    // Check on terrain inclination
                    float Angle = Vector3.Angle(bf_trans.forward, Vector3.up);
                    // Angle is the front box's forward against world up: above 94 is downhill,
                    // below 86 uphill, and in between level. Angle2 is the board's up axis against
                    // world up.
                    float Angle2 = Vector3.Angle(m_trans.up, Vector3.up);
                    float Angle90 = Angle - 90f;
                    float flip = 0f;

                    // Downhill clears the revert flag, and idle turns into a forward lean from 95
                    // degrees.
                    if (Angle > 94) {
                        // Going Downhill
                        tiltDir = "tiltDown";
                        isReadyToEnd = false;
                        isRevert = false;
                        if (!isGrind && !isBalance) {
                            if (myStat == "idle" & Angle >= 95) {
                                sCommand = "lean_forward";
                                push_command();
                            }
                        }
                    }
                    else if (Angle < 86) {
                        // Going Uphill
                        tiltDir = "tiltUp";
                        // Uphill slows the skater by 0.005 per frame at 60 fps, and idle turns
                        // into lean_back from 70 degrees down.
                        isReadyToEnd = false;
                        mySpeed = Mathf.Max(mySpeed - (0.005f * 60f * Time.deltaTime), 0f);
                        if (!isGrind && !isBalance) {
                            if (myStat == "idle" & Angle <= 70) {
                                sCommand = "lean_back";
                                push_command();
                            }
                        }
                    }
                    else {
                        // Level ground: the round can end only if the board is also within 10
                        // degrees of upright, and steering blocks from inclines and reverts are
                        // lifted.
                        tiltDir = "levelled";
                        isReadyToEnd = false;
                        if (Angle2 < 10)
                        {
                            isReadyToEnd = true;
                        }
                        isRevert = false;
                        switch (navMode)
                        {
                            case "cancelled_inclined":
                                navMode = "normal";
                                break;
                            case "cancelled_revert":
                                navMode = "normal";
                                break;
                        }
                        if (!isGrind && !isBalance) {
                            if (myStat == "lean_forward" || myStat == "lean_back") {
                                animOverride = 0;
                                nextAnim = string.Empty;
                                sCommand = "idle";
                                push_command();
                            }
                            else {
                                // A grounded skater still showing the air idle clip is put back to
                                // idle.
                                if (!inAir && nextAnim == "air_idle2") {
                                    animOverride = 0;
                                    nextAnim = string.Empty;
                                    sCommand = "idle";
                                    push_command();
                                }
                            }
                        }
                    }

                    // Uphill on a "ramp" collider allows turn correction only when Angle is above
                    // 50; every other slope allows it.
                    bool flipCondition = false;
                    switch (tiltDir) {
                        case "tiltUp":
                            if (colName.IndexOf("ramp") > -1) {
                                if (Angle > 50f) {
                                    flipCondition = true;
                                }
                            }
                            else {
                                flipCondition = true;
                            }
                            break;
                        default:
                            flipCondition = true;
                            break;
                    }
                    if (flipCondition) {
                        // On "wall" colliders any roll turns the skater at 300 degrees per second
                        // and blocks steering; elsewhere only a roll between 40 and 320 degrees
                        // turns it at 180 degrees per second. Rolls of 180 and above turn one way
                        // and smaller rolls the other.
                        if (colName.IndexOf("wall") > -1) {
                            if ((g_trans.eulerAngles.z >= 0) & (g_trans.eulerAngles.z <= 359)) {
                                navMode = "cancelled_inclined";
                                if (g_trans.eulerAngles.z >= 180) {
                                    m_trans.Rotate(0, 300 * Time.deltaTime, 0);
                                }
                                else {
                                    m_trans.Rotate(0, -300 * Time.deltaTime, 0);
                                }
                            }
                        }
                        else {
                            if ((g_trans.eulerAngles.z >= 40) & (g_trans.eulerAngles.z <= 320)) {
                                if (g_trans.eulerAngles.z >= 180) {
                                    m_trans.Rotate(0, 180 * Time.deltaTime, 0);
                                }
                                else {
                                    m_trans.Rotate(0, -180 * Time.deltaTime, 0);
                                }
                            }
                        }
                    }

                    switch (gMode) {
                        case "game":
                            // Downhill acceleration per frame grows with slope and is capped at
                            // 0.04; for example, Angle 100 gives min(10 * 0.0025, 0.04) = 0.025.
                            // During round end it is zero on level, upright ground.
                            flip = Mathf.Min(Angle90 * 0.0025f, 0.04f);
                            break;
                        case "roundend":
                            if (Angle >= 89 && Angle <= 91 && Angle2 <= 5)
                            {
                                flip = 0f;
                            }
                            else
                            {
                                flip = Mathf.Min(Angle90 * 0.0025f, 0.04f);
                            }
                            break;
                    }

                    switch (tiltDir) {
                        case "tiltUp":
                            // Stalling at zero speed uphill triggers a revert to roll back down.
                            if (mySpeed <= 0f && !isRevert) {
                                navMode = "cancelled_revert";
                                rotate_180(true, Vector3.zero);
                            }
                            break;
                        case "tiltDown":
                            // Downhill adds acceleration and speedBurst, capped at
                            // PLAYER_CONST.MAX_SPEED * CONST.BURST_MULTI_FACTOR.
                            mySpeed = Mathf.Min(mySpeed + flip * (60f * Time.deltaTime) + speedBurst, PLAYER_CONST.MAX_SPEED * CONST.BURST_MULTI_FACTOR);
                            break;
                    }
                    if (isOkToLand && !isPlant) {
                        // Snaps the proxy onto the ground proxy unless landing is disallowed on a
                        // steep face or a plant is in progress.
                        m_trans.position = g_trans.position;
                    }
                    rot_follow.rotation = Quaternion.AngleAxis(vRot, g_trans.up);
                    Quaternion toQuat = Quaternion.Slerp(m_trans.rotation, rot_follow.rotation, pressureX * 60f * Time.deltaTime);
                    if (!isRevert && !isPlant) {
                        switch (navMode) {
                            case "normal":
                                // Steering follows toQuat faster at higher speed, between
                                // CONST.MIN_ROT_SMOOTHING and CONST.MAX_ROT_SMOOTHING of the way
                                // per frame, and only in "normal" navigation.
                                m_trans.rotation = Quaternion.Slerp(m_trans.rotation, toQuat, Mathf.Clamp((mySpeed / userProfileSpeed), CONST.MIN_ROT_SMOOTHING, CONST.MAX_ROT_SMOOTHING));
                                break;
                            default:
                                break;
                        }
                        // Tilts m_trans so its up axis matches the ground's, without changing
                        // heading.
                        Quaternion roll = Quaternion.FromToRotation(m_trans.up, g_trans.up);
                        m_trans.rotation = roll * m_trans.rotation;
                    }
                    r_trans.rotation = r_rot;

                    // Random.Range with integers excludes the upper bound, so roll2 is 1, 2 or 3,
                    // selecting boredA, boredB or boredC after 10 s of standing idle.
                    int roll2 = UnityEngine.Random.Range(1, 4);
                    // Idle check
                    if ((myStat == "idle" & mySpeed <= 0)) {
                        float idleTime = Time.time - elapsedTime;
                        if (idleTime > 10f) {
                            animOverride = 0;
                            switch (roll2) {
                                case 1:
                                    sCommand = "boredA";
                                    break;
                                case 3:
                                    sCommand = "boredC";
                                    break;
                                default:
                                    sCommand = "boredB";
                                    break;
                            }
                            push_command();
                        }
                    }
                }
                else if (inAir == true) {
                    // In the air, speed decays by 0.36 per second but stays at least 0.01, and pop
                    // decays by 5.4 per second.
                    if (mySpeed > 0f) {
                        mySpeed = Mathf.Max(mySpeed - 0.36f * Time.deltaTime, 0.01f);
                    }
                    pop = Mathf.Max(pop - 5.4f * Time.deltaTime, 0f);
                    // Vertical step per frame is pop * popSpeed + mySpeed / 5 - G, where G is pop
                    // less 7.8 * deltaTime but never below CONST.GRAVITY. With pop 6, popSpeed 1
                    // and mySpeed 1 at 60 fps, while pop - 0.13 stays above CONST.GRAVITY, the
                    // step is 0.13 + 0.2 = 0.33 units.
                    float G = Mathf.Max(pop - 7.8f * Time.deltaTime, CONST.GRAVITY);
                    float fin;
                    if (isSwitchJump) {
                        fin = pop + mySpeed / 5f;
                    }
                    else {
                        fin = (pop * popSpeed) + mySpeed / 5f;
                    }
                    float fin2 = fin - G;
                    // A negative pitch, stored as 180 to 360 degrees, is raised toward 359 at 180
                    // degrees per second to level the board in the air.
                    if (m_trans.localEulerAngles.x > 0) {
                        if (m_trans.localEulerAngles.x > 180) {
                            m_trans.localEulerAngles = new Vector3(Mathf.Min(m_trans.localEulerAngles.x + 180f * Time.deltaTime, 359f), m_trans.localEulerAngles.y, m_trans.localEulerAngles.z);
                        }
                    }
                    if (myStat != "bail") {
                        m_trans.Translate(0f, (fin2 * 60f * Time.deltaTime), 0f, Space.World);
                    }
                    // During a spin, r_trans keeps the rotation check_keys gives it instead of
                    // trailing m_trans.
                    if (!isSpin) {
                        r_trans.rotation = r_rot;
                    }
                }
                if (!isGrind && !isPlant) {
                    if (myStat != "bail") {
                        // Forward motion: speed times 60 times deltaTime along local forward,
                        // except in a bail, where the body drifts toward the shadow and stands up
                        // on the last ground normal.
                        m_trans.Translate(0f, 0f, mySpeed * 60f * Time.deltaTime, Space.Self);
                    }
                    else {
                        m_trans.position = Vector3.Lerp(r_trans.position, g_trans.position, Time.deltaTime * 5);

                        Quaternion roll = Quaternion.FromToRotation(m_trans.up, lastGroundNormal);
                        m_trans.rotation = roll * m_trans.rotation;
                    }
                }
                r_trans.position = m_trans.position;
                break;
            // Switch and vert riding: once aligned, the skater counts as airborne. Going up it
            // loses 1.8 speed per second down to 0.1 and turns around at 0.2; coming down it
            // follows switch_ptr and gains 0.9 per second up to 2. Entering at 1.35 reaches 0.2
            // after about 0.64 s.
            case "vert":
            case "switch":
                if (!isGrind) {
                    check_terrainHeight();
                    if (isAlignedToSwitch == true) {
                        inAir = true;
                        switch (switchJumpDir) {
                            case "up":
                                mySpeed = Mathf.Max(mySpeed - 1.8f * Time.deltaTime, 0.1f);
                                if ((mySpeed <= 0.2f & switchJumpDir == "up")) {
                                    switchJumpDir = "down";
                                }
                                break;
                            case "down":
                                m_trans.rotation = switch_ptr.rotation;
                                mySpeed = Mathf.Min(mySpeed + 0.9f * Time.deltaTime, 2f);
                                break;
                        }
                        m_trans.position = g_trans.position;
                        m_trans.Translate(0f, 0f, mySpeed * 60 * Time.deltaTime, Space.Self);
                    }
                    if (myStat != "bail") {
                        r_trans.position = m_trans.position;
                    }
                }
                break;
            // Reset moves the skater 0.5 units toward x = 0, places it at bumpY + 1, levels every
            // proxy on the current heading and returns to normal riding.
            case "reset":
                Debug.Log("RESET!!");

                mySpeed = 0.5f;
                float newX = m_trans.position.x;
                if (newX >= 0f) {
                    m_trans.position = new Vector3(newX - 0.5f, m_trans.position.y, m_trans.position.z);
                }
                else {
                    m_trans.position = new Vector3(newX + 0.5f, m_trans.position.y, m_trans.position.z);
                }
                m_trans.position = new Vector3(m_trans.position.x, bumpY + 1f, m_trans.position.z);
                sr2_trans.position = m_trans.position;
                g_trans.position = m_trans.position;
                r_trans.position = m_trans.position;
                float rot2 = m_trans.eulerAngles.y;
                sr2_trans.eulerAngles = new Vector3(0f, rot2, 0f);
                g_trans.eulerAngles = new Vector3(0f, rot2, 0f);
                m_trans.eulerAngles = new Vector3(0f, rot2, 0f);
                r_trans.eulerAngles = new Vector3(0f, rot2, 0f);
                surfaceType = "normal";
                break;
        }
        // Riding faster than CONST.BUMP_RESET_SPEED forgets earlier bumps.
        if (mySpeed > CONST.BUMP_RESET_SPEED)
        {
            bumpCount = 0;
        }
    }

    private Vector3 grindStartAt = Vector3.zero;
    private Vector3 slideStartAt = Vector3.zero;
    private void UnlockMoving()
    {
        isMoveingLock = false;
    }

    private float lastSwitchTime = 0f;

    /// <summary>
    /// Leaves a switch: clears the switch state, grants a speed burst of userProfileSpeed times (1
    /// + CONST.BURST_SPEED_PER / 100) and locks movement input for CONST.VERT_INPUT_LOCK seconds.
    /// </summary>
    void clear_switch()
    {
        switchJumpDir = "none"; isAlignedToSwitch = false; isSwitchJump = false; isOkToCast = true; surfaceType = "normal";
        lastSwitchTime = Time.time;
        ui_script.reset_values();
        isMoveingLock = true;
        speedBurst = userProfileSpeed + (userProfileSpeed * CONST.BURST_SPEED_PER / 100f);
        CancelInvoke("UnlockMoving");
        Invoke("UnlockMoving", CONST.VERT_INPUT_LOCK);
    }

    /// <summary>
    /// Switch state changes by mode: 0 exits, 1 starts riding up a switch, 2 launches off its lip,
    /// 3 starts a plant on the lip, and 4 only points sr2_trans at the ground below the terrain
    /// mapper.
    /// </summary>
    public void switch_transition(int whatMode) {
        Debug.Log("switch_transition -> " + whatMode);
        RaycastHit hitSurface = new RaycastHit();
        Vector3 surface_pos = Vector3.zero;

        switch (whatMode) {
            case 0:
                switchJumpDir = "none"; isAlignedToSwitch = false; isSwitchJump = false; isOkToCast = true; surfaceType = "normal";
                lastSwitchTime = Time.time;
                ui_script.reset_values();
                isMoveingLock = true;
                // An even half-turn count, including 0, flips stance on exit because the skater
                // comes down facing back; for example, a straight up-and-down with no spin flips
                // it, while one counted half-turn keeps it.
                if (spinCount % 2 == 0 && !isGrind) {
                    switch_stance();
                }

                speedBurst = userProfileSpeed + (userProfileSpeed * CONST.BURST_SPEED_PER / 100f);
                CancelInvoke("UnlockMoving");
                Invoke("UnlockMoving", CONST.VERT_INPUT_LOCK);
                break;
            case 1:
                check_animation();
                m_trans.rotation = g_trans.rotation;
                // Entry speed from 1.25 upward is set to 1.35, which makes the "up" phase length
                // predictable.
                if (mySpeed >= 1.25f) {
                    mySpeed = 1.35f;
                }
                switchJumpDir = "up"; isSwitchJump = true; isOkToCast = false; cVec = Vector3.up; surfaceType = "switch";
                break;
            case 2:
                rail_script.vObj.gameObject.SetActive(false);
                switchVec = m_trans.position;
                sr2_trans.position = new Vector3(0f, 0f, 0f);
                switchJumpDir = "none";
                // The launch gives pop 2.5, caps speed at 1.5 and hides the shadow.
                pop = 2.5f;
                if (mySpeed >= 1.5f)
                {
                    mySpeed = 1.5f;
                }
                isAlignedToSwitch = false; isSwitchJump = false; isOkToCast = true;
                toggle_shadow(false);
                break;
            case 3:
                rail_script.vObj.gameObject.SetActive(false);
                switchVec = m_trans.position;
                Debug.DrawRay(m_trans.position, Vector3.down * 100f, Color.blue);
                // If the downward ray misses, surface_pos stays zero and every proxy is placed at
                // y = 0, with the rendered skater 1 unit lower.
                if (Physics.Raycast(m_trans.position, Vector3.down, out hitSurface, 100f, 1 << 8)) {
                    surface_pos = hitSurface.point;
                }
                sr2_trans.position = new Vector3(sr2_trans.position.x, surface_pos.y, sr2_trans.position.z);
                g_trans.position = new Vector3(g_trans.position.x, surface_pos.y, g_trans.position.z);
                m_trans.position = new Vector3(m_trans.position.x, surface_pos.y, m_trans.position.z);
                r_trans.position = new Vector3(r_trans.position.x, surface_pos.y - 1f, r_trans.position.z);
                isPlant = true;
                // The plant clip comes from the queued plantTrick; the skater is levelled, turned
                // 180 degrees and stopped on the lip.
                sCommand = plantTrick; push_command();
                m_trans.rotation = Quaternion.Euler(0f, m_trans.eulerAngles.y, 0f);
                m_trans.Rotate(0, 180, 0);
                mySpeed = 0f;
                break;
            case 4:
                rail_script.vObj.gameObject.SetActive(false);
                switchVec = m_trans.position;
                sr2_trans.position = m_trans.position;
                Debug.DrawRay(t_trans.position, Vector3.down * 100f, Color.yellow);
                if (Physics.Raycast(t_trans.position, Vector3.down, out hitSurface, 100f, 1 << 8)) {
                    surface_pos = hitSurface.point;
                }
                sr2_trans.position = surface_pos;
                isSwitchJump = false;
                isOkToCast = true;
                break;
        }
    }
    /// <summary>
    /// Each record calculator runs once per start flag, measures from the stored start to the
    /// rendered skater's current position and keeps the rounded value if it beats the record; for
    /// example, 12.6 units becomes 13.
    /// </summary>
    private void calculate_slide_dist()
    {
        if (hasSlideStarted)
        {
            hasSlideStarted = false;
            float slideDist = Vector3.Distance(slideStartAt, transform.position);
            if (slideDist > SkatingScore.LONGEST_SLIDE)
            {
                SkatingScore.LONGEST_SLIDE = Mathf.RoundToInt(slideDist);
                Debug.Log("Slide Dist-> " + SkatingScore.LONGEST_SLIDE.ToString());
            }
        }
    }
    private void calculate_grind_dist()
    {
        if (hasGrindStarted)
        {
            hasGrindStarted = false;
            float grindDist = Vector3.Distance(grindStartAt, transform.position);
            if (grindDist > SkatingScore.LONGEST_GRIND)
            {
                SkatingScore.LONGEST_GRIND = Mathf.RoundToInt(grindDist);
                Debug.Log("Grind Dist-> " + SkatingScore.LONGEST_GRIND.ToString());
            }
            Debug.Log(SkatingScore.LONGEST_GRIND);
        }
    }
    /// <summary>
    /// Grab duration includes the end clip, because the calculation is invoked after that clip's
    /// length.
    /// </summary>
    private void calculate_grab_time()
    {
        if (hasGrabStarted)
        {
            hasGrabStarted = false;
            float grabTime = Time.time - grabStartAt;
            Debug.Log("Grab End time-> " + Time.time);
            if (grabTime > SkatingScore.LONGEST_GRAB)
            {
                SkatingScore.LONGEST_GRAB = Mathf.RoundToInt(grabTime);
                Debug.Log("Grab Time-> " + SkatingScore.LONGEST_GRAB.ToString());
            }
        }
    }
    private Vector3 manualStartAt = Vector3.zero;
    private void calculate_manual_dist()
    {
        if (hasManuStarted)
        {
            hasManuStarted = false;
            float manualDist = Vector3.Distance(manualStartAt, transform.position);
            if (manualDist > SkatingScore.LONGEST_MANU)
            {
                SkatingScore.LONGEST_MANU = Mathf.RoundToInt(manualDist);
                Debug.Log("Manual Dist-> " + SkatingScore.LONGEST_MANU.ToString());
            }
        }
    }
    private float m_timeSinceLastAnimation = 0f;
    private bool hasGrabStarted = false;
    private bool hasManuStarted = false;
    private bool hasSlideStarted = false;
    private bool hasGrindStarted = false;
    /// <summary>
    /// Applies a clip and its state if allowed. It does nothing while isOkToInterrupt is false, and
    /// it ignores levels not above animOverride; for example, during a crouch at 4 a lean at 2 is
    /// dropped but an ollie at 5 plays. An accepted call cancels pending latePop and releaseLock
    /// and removes any fade overlay.
    /// </summary>
    private void play_animation(string anim, int animLevel) {
        if (!isOkToInterrupt) return;

        if (anim != "brake") {
            skater_mesh.localPosition = Vector3.zero;
        }
        blendFactor = 0.2f;

        if (animLevel <= animOverride) return;

        CancelInvoke("latePop");
		if (isPlaying == true) {
			CancelInvoke("releaseLock");
			isPlaying = false;
            if (fadeInd != null)
            {
                Destroy(fadeInd);
                fadeInd = null;
            }
		}
        animOverride = animLevel;
        m_timeSinceLastAnimation = 0f;
        switch (anim) {
            case "idle":
                m_trickType = eTrickType.none;
                // Idle sets its priority back to 1, so any other command can replace it, and
                // restarts the boredom timer.
                myStat = "idle"; nextAnim = "idle"; isOkToInterrupt = true; animOverride = 1; elapsedTime = Time.time; animClass = "land";
                break;
            case "idle_air":
                m_trickType = eTrickType.none;
                myStat = "idle"; nextAnim = "air_idle2"; isOkToInterrupt = true; animOverride = 1; animClass = "air";
                break;
            case "boredA":
                m_trickType = eTrickType.none;
                myStat = "boredA"; nextAnim = "boredA";
                isOkToInterrupt = true;
                isPlaying = true;
                // Bored clips set priority 0 and schedule releaseLock at the clip's end to return
                // to idle.
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                animOverride = 0; elapsedTime = Time.time; animClass = "land";
                break;
            case "boredB":
                m_trickType = eTrickType.none;
                myStat = "boredB"; nextAnim = "boredB";
                isOkToInterrupt = true;
                isPlaying = true;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                animOverride = 0; elapsedTime = Time.time; animClass = "land";
                break;
            case "boredC":
                m_trickType = eTrickType.none;
                myStat = "boredC"; nextAnim = "boredC";
                isOkToInterrupt = true;
                isPlaying = true;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                animOverride = 0; elapsedTime = Time.time; animClass = "land";
                break;
            case "roundend":
                m_trickType = eTrickType.none;
                // Round end slows a moving skater to 0.2 and locks interruption; the release does
                // nothing for this state.
                if (mySpeed > 0) {
                    mySpeed = 0.2f;
                }
                myStat = "roundend"; nextAnim = "game_end";
                isOkToInterrupt = false;
                isPlaying = true;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                animClass = "land";
                Debug.Log("roundend");
                break;
            case "push":
                m_trickType = eTrickType.none;
                nextAnim = "push_cycle"; myStat = "push"; isOkToInterrupt = true; isPlaying = true;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                sound_script.play_audio("push"); animClass = "land";
                break;
            case "lean_forward":
                m_trickType = eTrickType.none;
                if (myStat != "lean_forward") {
                    myStat = "lean_forward"; nextAnim = "lean_forward"; isOkToInterrupt = true;
                }
                animClass = "land";
                break;
            case "lean_back":
                m_trickType = eTrickType.none;
                // lean_back has no clip of its own and shows the crouch pose.
                myStat = "lean_back"; nextAnim = "crouch";
                isOkToInterrupt = true; animClass = "land";
                break;
            case "lean_left":
                m_trickType = eTrickType.none;
                myStat = "lean_left";
                // Mirrored stance swaps left and right clips, and a stopped skater plays a
                // kickturn start instead of a lean.
                if (isSwitched != true) {
                    if (mySpeed > 0) {
                        nextAnim = "lean_left";
                    }
                    else {
                        nextAnim = "kickturn_left_start";
                    }
                }
                else if (isSwitched == true) {
                    if (mySpeed > 0) {
                        nextAnim = "lean_right";
                    }
                    else {
                        nextAnim = "kickturn_right_start";
                    }
                }
                isOkToInterrupt = true;
                animClass = "land";
                break;
            case "lean_right":
                m_trickType = eTrickType.none;
                myStat = "lean_right";
                if (isSwitched != true) {
                    if (mySpeed > 0) {
                        nextAnim = "lean_right";
                    }
                    else {
                        nextAnim = "kickturn_right_start";
                    }
                }
                else if (isSwitched == true) {
                    if (mySpeed > 0) {
                        nextAnim = "lean_left";
                    }
                    else {
                        nextAnim = "kickturn_left_start";
                    }
                }
                isOkToInterrupt = true;
                animClass = "land";
                break;
            case "brake":
                m_trickType = eTrickType.none;
                // Brake lowers speed once per accepted call; because it locks interruption until
                // releaseLock, a held button brakes once per brake clip length.
                if (mySpeed > 0) {
                    myStat = "brake";
                    mySpeed = Mathf.Max(mySpeed - (CONST.BREAK_FACTOR * 60f * Time.deltaTime), 0f);
                    nextAnim = "brake";
                    isOkToInterrupt = false;
                    isPlaying = true;
                    Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                    if (mySpeed > CONST.MIN_SPEDD_BREAK_FX) {
                        sound_script.play_audio("break");
                    }
                }
                animClass = "land";
                break;
            case "crouch":
                myStat = "crouch"; nextAnim = "crouch"; isOkToInterrupt = true; animClass = "land"; m_trickType = eTrickType.none;
                break;
            case "bounce":
                myStat = "bounce"; nextAnim = "bouncewall"; isOkToInterrupt = false;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                animClass = "land"; m_trickType = eTrickType.none;
                break;
            case "trick4D":
                m_trickType = eTrickType.trick;
                myStat = "trick4D";
                // The nollie lifts 72 * deltaTime units (1.2 at 60 fps) on the first frame.
                m_trans.Translate(0f, 72f * Time.deltaTime, 0f, Space.Self);
                nextAnim = "nollie";
                isOkToInterrupt = false;
                isPlaying = true;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                sound_script.play_audio("ollie");
                animClass = "both";
                score_script.compute_base_score(myStat);
                break;
            case "trick4U":
                m_trickType = eTrickType.trick;
                myStat = "trick4U";
                // This ollie variant sets pop 5 and schedules no release, so it lasts until the
                // landing replaces it.
                pop = 5f;
                m_trans.Translate(0f, 120f * Time.deltaTime, 0f, Space.Self);
                nextAnim = "ollie_up";
                isOkToInterrupt = true;
                sound_script.play_audio("ollie");
                animClass = "both";
                score_script.compute_base_score(myStat);

                break;
            case "trick4R":
                m_trickType = eTrickType.trick;
                myStat = "trick4R";
                nextAnim = "popshoveit_FS";
                isOkToInterrupt = false;
                isPlaying = true;
                // Shove-its release 0.25 s before their clip ends, and they also set pop and lift
                // 1.5 units at 60 fps.
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length - 0.25f);
                animClass = "both";
                score_script.compute_base_score(myStat);
                if (mySpeed > 0.5) {
                    pop = Mathf.Max(PLAYER_CONST.MAX_OLLIE, userProfileOllie);
                }
                else {
                    pop = 4.5f;
                }
                m_trans.Translate(0f, 90f * Time.deltaTime, 0f, Space.Self);
                break;
            case "trick4L":
                m_trickType = eTrickType.trick;
                myStat = "trick4L";
                nextAnim = "popshoveit_BS";
                isOkToInterrupt = false;
                isPlaying = true;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length - 0.25f);
                animClass = "both";
                score_script.compute_base_score(myStat);
                if (mySpeed > 0.5) {
                    pop = Mathf.Max(PLAYER_CONST.MAX_OLLIE, userProfileOllie);
                }
                else {
                    pop = 4.5f;
                }
                m_trans.Translate(0f, 90f * Time.deltaTime, 0f, Space.Self);
                break;
            case "ollie":
                m_trickType = eTrickType.trick;
                m_trans.Translate(0f, 72f * Time.deltaTime, 0f, Space.Self);
                myStat = "ollie"; nextAnim = "ollie_up";
                isOkToInterrupt = true;
                isPlaying = true;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                sound_script.play_audio("ollie");
                animClass = "both";
                score_script.compute_base_score(myStat);
                break;
            case "land":
                m_trickType = eTrickType.none;
                myStat = "land";
                nextAnim = "land";
                isOkToInterrupt = false;
                isPlaying = true;
                // The landing lock lasts half the landing clip.
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length * 0.5f);
                animClass = "land";
                break;
            case "revert":
                m_trickType = eTrickType.none;
                myStat = "revert"; nextAnim = "push_reverse_end";
                isOkToInterrupt = false;
                isPlaying = true;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                animClass = "land";
                break;
            case "bail":
                float fadeDuration = 1.3f;
                float fadeSpeed = 1.25f;
                float fadeDelay = 0f;
                m_trickType = eTrickType.none;
                    if (myStat != "bail") {
                        myStat = "bail";
    
						// Big combos may play bailC: with a combo above 10000, the chance is combo
						// / 1000 percent, capped at 50. For example, a 25000 combo plays it when
						// Random.Range(0, 100), which gives 0 to 99, is below 25.
						if(score_script.CurrentComboTotal > 10000L && UnityEngine.Random.Range(0,100) < Mathf.Clamp((int)(score_script.CurrentComboTotal/1000f),0,50))
						{
							nextAnim  = "bailC";
	                        // bailC keeps the skater moving at speed 1, clears the bail streak and
	                        // fades after a 1 s delay over 0.5 s, so the release comes at 1.5 s.
	                        mySpeed = 1;
	                        bailCount = 0;
	                        fadeDelay = 1f;
	                        fadeSpeed = 0.5f;
	                        fadeDuration = fadeDelay + fadeSpeed;
						}
						else
						{
	                        // Range(1, 3) yields 1 or 2, choosing bailA or bailB with equal odds;
	                        // blood appears at 40% of the chosen clip.
	                        int roll = UnityEngine.Random.Range(1, 3);
	                        switch (roll) {
	                            case 1:
	                                nextAnim = "bailA";
	                                break;
	                            default:
	                                nextAnim = "bailB";
	                                break;
	                        }

	                        if (bloodEnabled)
	                        {
	                            Invoke("bloodEffect", skater_mesh.GetComponent<Animation>()[nextAnim].length * 0.4f);
	                        }
						}
                        isMoving = false;
                        isOkToInterrupt = false;
                        isPlaying = true;
                        CancelInvoke("releaseLock");
                        // The bail's release is timed to the fade, and releaseLock on a bail calls
                        // restart.
                        Invoke("releaseLock", fadeDuration);
                        sound_script.play_audio("bail");
                        animClass = "land";
                        m_trans.Translate(90f * Time.deltaTime, 0f, 0f, Space.Self);
                        toggle_shadow(false);
                        // Only one fade overlay exists at a time; it calls FadeInDone when
                        // finished.
                        if (fadeInd == null)
                        {
                            fadeInd = Instantiate(Resources.Load("Prefabs/UI/FadeIn")) as GameObject;
                            var temp = fadeInd.GetComponent<FadeIn>();
                            temp.fadeDelay = fadeDelay;
                            temp.fadeDuration = fadeSpeed;
                            temp.callBackScript = this;
                            temp.callBackFunction = "FadeInDone";
                        }
                    }
                    // The game state is set to RESTARTING even when already bailing, which stops
                    // check_keys until restart.
                    CONST.GAME_STATE = GameState.RESTARTING;
                break;
            case "offbalanceR":
                m_trickType = eTrickType.none;
                myStat = "offbalanceR";
                nextAnim = "offbalance_right"; isOkToInterrupt = false; isPlaying = true; Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                animClass = "land";
                break;
            case "offbalanceL":
                m_trickType = eTrickType.none;
                myStat = "offbalanceL";
                nextAnim = "offbalance_left"; isOkToInterrupt = false; isPlaying = true; Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                animClass = "land";
                break;
            case "trickBU":
                m_trickType = eTrickType.balance;
                myStat = "trickBU";
                // Manuals record their start position for the longest-manual record and set
                // isBalance; they have no timed release.
                nextAnim = "balance_nose_manual"; isBalance = true;
                animClass = "land";
                score_script.compute_base_score(myStat);
                manualStartAt = transform.position;
                hasManuStarted = true;
                break;
            case "trickBD":
                m_trickType = eTrickType.balance;
                myStat = "trickBD";
                nextAnim = "balance_manual"; isBalance = true;
                animClass = "land";
                score_script.compute_base_score(myStat);
                manualStartAt = transform.position;
                hasManuStarted = true;
                break;
            case "trickBL":
                m_trickType = eTrickType.plant;
                myStat = "trickBL";
                // Plants stop the skater and hide the shadow until the end clip finishes.
                nextAnim = "handplant_start";
                mySpeed = 0f; isOkToInterrupt = false;
                isBalance = true;
                animClass = "land";
                toggle_shadow(false);
                score_script.compute_base_score(myStat);
                break;
            case "trickBR":
                m_trickType = eTrickType.plant;
                myStat = "trickBR";
                nextAnim = "eggplant_start";
                mySpeed = 0f; isOkToInterrupt = false;
                isBalance = true;
                animClass = "land";
                toggle_shadow(false);
                score_script.compute_base_score(myStat);
                break;
            case "trickBU_end":
                m_trickType = eTrickType.none;
                myStat = "trickBU_end";
                nextAnim = "nose_manual_end"; isOkToInterrupt = false;
                isPlaying = true;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                // The manual distance is measured once the end clip has played.
                Invoke("calculate_manual_dist", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                isBalance = false; sound_script.play_audio("land"); animClass = "land";
                break;
            case "trickBD_end":
                m_trickType = eTrickType.none;
                myStat = "trickBD_end";
                nextAnim = "manual_end"; isOkToInterrupt = false;
                isPlaying = true;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                Invoke("calculate_manual_dist", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                isBalance = false; sound_script.play_audio("land"); animClass = "land";
                break;
            case "trickBL_end":
                m_trickType = eTrickType.none;
                myStat = "trickBL_end";
                nextAnim = "handplant_end"; isOkToInterrupt = false;
                isPlaying = true;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                // Ending a plant clears isPlant and brings the shadow back after the end clip.
                isPlant = false; isBalance = false; sound_script.play_audio("land"); Invoke("active_shadow", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                animClass = "land";
                break;
            case "trickBR_end":
                m_trickType = eTrickType.none;
                myStat = "trickBR_end";
                nextAnim = "eggplant_end";
                isOkToInterrupt = false;
                isPlaying = true;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                isPlant = false; isBalance = false; sound_script.play_audio("land"); Invoke("active_shadow", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                animClass = "land";
                break;
            case "trick1U":
                m_trickType = eTrickType.grab;
                myStat = "trick1U";
                // Grabs schedule no release; they last until the button is released, the landing
                // happens, or the 4 s failsafe in Update.
                nextAnim = "grab_rocket_start"; isTrick = true;
                animClass = "both";
                score_script.compute_base_score(myStat);
                grabStartAt = Time.time;
                hasGrabStarted = true;
                break;
            case "trick1D":
                m_trickType = eTrickType.grab;
                myStat = "trick1D";
                nextAnim = "grab_japan_start"; isTrick = true;
                animClass = "both";
                score_script.compute_base_score(myStat);
                grabStartAt = Time.time;
                hasGrabStarted = true;
                break;
            case "trick1L":
                m_trickType = eTrickType.grab;
                myStat = "trick1L";
                nextAnim = "grab_judo_start"; isTrick = true;
                animClass = "both";
                score_script.compute_base_score(myStat);
                grabStartAt = Time.time;
                hasGrabStarted = true;
                break;
            case "trick1R":
                m_trickType = eTrickType.grab;
                myStat = "trick1R";
                nextAnim = "grab_stalefish_start"; isTrick = true;
                animClass = "both";
                score_script.compute_base_score(myStat);
                grabStartAt = Time.time;
                hasGrabStarted = true;
                break;
            case "trick1":
                m_trickType = eTrickType.grab;
                myStat = "trick1";
                nextAnim = "grab_method_start"; isTrick = true; 
                animClass = "both";
                score_script.compute_base_score(myStat);
                grabStartAt = Time.time;
                hasGrabStarted = true;
                break;
            case "trick1U_end":
                m_trickType = eTrickType.none;
                myStat = "trick1U_end";
                nextAnim = "rocket_air_end"; isOkToInterrupt = true; isTrick = false;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                Invoke("calculate_grab_time", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                animClass = "both";
                break;
            case "trick1D_end":
                m_trickType = eTrickType.none;
                myStat = "trick1D_end";
                // This grab ends on the plain air idle clip.
                nextAnim = "air_idle2"; isOkToInterrupt = true; isTrick = false;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                Invoke("calculate_grab_time", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                animClass = "both";
                break;
            case "trick1L_end":
                m_trickType = eTrickType.none;
                myStat = "trick1L_end";
                nextAnim = "judo_end"; isOkToInterrupt = true; isTrick = false;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                Invoke("calculate_grab_time", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                animClass = "both";
                break;
            case "trick1R_end":
                m_trickType = eTrickType.none;
                myStat = "trick1R_end";
                nextAnim = "stalefish_end"; isOkToInterrupt = true; isTrick = false;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                Invoke("calculate_grab_time", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                animClass = "both";
                break;
            case "trick1_end":
                m_trickType = eTrickType.none;
                myStat = "trick1_end";
                nextAnim = "method_air_end"; isOkToInterrupt = true; isTrick = false;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                Invoke("calculate_grab_time", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                animClass = "both";
                break;
            case "trick1GU":
                m_trickType = eTrickType.trick;
                myStat = "trick1GU";
                nextAnim = "newairwalk"; isOkToInterrupt = false; isPlaying = true;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                // Airwalk and benihana pop 4 and lift 1.2 units at 60 fps straight away.
                pop = 4f;
                m_trans.Translate(0f, 72f * Time.deltaTime, 0f, Space.Self);
                sound_script.play_audio("ollie");
                animClass = "both";
                score_script.compute_base_score(myStat);
                break;
            case "trick1GD":
                m_trickType = eTrickType.trick;
                myStat = "trick1GD";
                nextAnim = "benihana"; isOkToInterrupt = false; isPlaying = true;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                pop = 4f;
                m_trans.Translate(0f, 72f * Time.deltaTime, 0f, Space.Self);
                sound_script.play_audio("ollie"); animClass = "both";
                score_script.compute_base_score(myStat);
                break;
            case "trick1GL":
                m_trickType = eTrickType.trick;
                myStat = "trick1GL";
                nextAnim = "NoComply"; isOkToInterrupt = false; isPlaying = true;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                // No-comply and fingerflip pop 1.5 and lift again in latePop after 0.4 or 0.5 s; a
                // stopped skater is given speed 0.5 so the trick travels.
                pop = 1.5f;
                Invoke("latePop", 0.4f);
                if (mySpeed <= 0f) {
                    mySpeed = 0.5f;
                }
                sound_script.play_audio("land");
                animClass = "both";
                score_script.compute_base_score(myStat);
                break;
            case "trick1GR":
                m_trickType = eTrickType.trick;
                myStat = "trick1GR";
                nextAnim = "jump_fingerflip"; isOkToInterrupt = false; isPlaying = true;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                pop = 1.5f;
                Invoke("latePop", 0.5f);
                if (mySpeed <= 0f) {
                    mySpeed = 0.5f;
                }
                sound_script.play_audio("land");
                animClass = "both";
                score_script.compute_base_score(myStat);
                break;
            case "trick1G":
                m_trickType = eTrickType.trick;
                myStat = "trick1G";
                nextAnim = "boneless"; isOkToInterrupt = false; isPlaying = true;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                pop = 2f;
                Invoke("latePop", 0.5f);
                if (mySpeed <= 0f) {
                    mySpeed = 0.5f;
                }
                animClass = "both";
                score_script.compute_base_score(myStat);
                break;
            case "trick2U":
                m_trickType = eTrickType.grind;
                // Nose, tail and 50-50 grinds record a start position for the longest-grind record
                // and attach sparks; nose and tail grinds also shift the mesh onto the matching
                // truck.
                myStat = "trick2U"; nextAnim = "nose_grind_loop"; animClass = "land";
                score_script.compute_base_score(myStat);
                grindStartAt = transform.position;
                hasGrindStarted = true;
                add_spark(0);
                skater_mesh.localPosition = bodyToFrontTrucksOffset;
                break;
            case "trick2D":
                m_trickType = eTrickType.grind;
                myStat = "trick2D"; nextAnim = "tail_grind_loop"; animClass = "land";
                score_script.compute_base_score(myStat);
                grindStartAt = transform.position;
                hasGrindStarted = true;
                add_spark(1);
                skater_mesh.localPosition = bodyToRearTrucksOffset;
                break;
            case "trick2L":
                m_trickType = eTrickType.grind;
                // Slides record a separate start for the longest-slide record and have no sparks.
                myStat = "trick2L"; nextAnim = "nose_slide_loop"; animClass = "land";
                score_script.compute_base_score(myStat);
                slideStartAt = transform.position;
                hasSlideStarted = true;
                break;
            case "trick2R":
                m_trickType = eTrickType.grind;
                myStat = "trick2R"; nextAnim = "tailslide_loop"; animClass = "land";
                score_script.compute_base_score(myStat);
                slideStartAt = transform.position;
                hasSlideStarted = true;
                break;
            case "trick2":
                m_trickType = eTrickType.grind;
                myStat = "trick2"; nextAnim = "50-50_loop"; animClass = "land";
                score_script.compute_base_score(myStat);
                grindStartAt = transform.position;
                hasGrindStarted = true;
                add_spark(1);
                break;
            case "trick3U":
                m_trickType = eTrickType.trick;
                myStat = "trick3U"; nextAnim = "kick_nollie_kickflip"; isOkToInterrupt = false; isTrick = true; isPlaying = true;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length - 0.25f);
                animClass = "both";
                score_script.compute_base_score(myStat);
                break;
            case "trick3D":
                m_trickType = eTrickType.trick;
                myStat = "trick3D"; nextAnim = "kick_impossible"; isOkToInterrupt = false; isTrick = true; isPlaying = true;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length);
                animClass = "both";
                score_script.compute_base_score(myStat);
                break;
            case "trick3L":
                m_trickType = eTrickType.trick;
                myStat = "trick3L"; nextAnim = "kick_heelflip"; isOkToInterrupt = false; isTrick = true; isPlaying = true;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length - 0.25f);
                animClass = "both";
                score_script.compute_base_score(myStat);
                break;
            case "trick3R":
                m_trickType = eTrickType.trick;
                myStat = "trick3R"; nextAnim = "kick_nollie_heelflip"; isOkToInterrupt = false; isTrick = true; isPlaying = true;
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length - 0.25f);
                animClass = "both";
                score_script.compute_base_score(myStat);
                break;
            case "trick3":
                m_trickType = eTrickType.trick;
                myStat = "trick3"; nextAnim = "kick_kickflip"; isOkToInterrupt = false; isTrick = true; isPlaying = true;
                // The kickflip releases 0.5 s before its clip ends, earlier than the other flips.
                Invoke("releaseLock", skater_mesh.GetComponent<Animation>()[nextAnim].length - 0.5f);
                animClass = "both";
                score_script.compute_base_score(myStat);
                break;
        }
    }

    /// <summary>
    /// Spawns the blood effect at the neck joint facing the camera.
    /// </summary>
    private void bloodEffect()
    {
        var fx = Instantiate(Resources.Load("Prefabs/3D/Blood")) as GameObject;
        fx.transform.position = bloodSplatGO.transform.position;
        fx.transform.rotation = m_camSkate.Cam.transform.rotation;
    }

    /// <summary>
    /// Spawns one spark effect on a truck joint: side 0 uses frontTrucksGO and any other value
    /// rearTrucksGO. sparkGO keeps only the latest instance for remove_spark.
    /// </summary>
    private void add_spark(int side)
    {
        if (sparkEnabled)
        {
            sparkGO = Instantiate(Resources.Load("Prefabs/3D/Spark")) as GameObject;
            if (side == 0)
            {
                sparkGO.transform.parent = frontTrucksGO.transform;
                sparkGO.transform.localPosition = Vector3.zero;
                sparkGO.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
            }
            else
            {
                sparkGO.transform.parent = rearTrucksGO.transform;
                sparkGO.transform.localPosition = Vector3.zero;
                sparkGO.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
            }
        }
    }

    private void remove_spark()
    {
        if (sparkGO != null)
        {
            sparkGO.transform.parent = null;
            Destroy(sparkGO);
        }
    }

    /// <summary>
    /// Called when the board leaves the ground. A manual ends with a perfect trick, and a
    /// ground-class clip changes to the air idle; inAir is set in every case.
    /// </summary>
    private void check_animation() {
        switch (animClass) {
            case "land":
                if (myStat != "bail") {
                    if (isBalance) {
                        release_balance_grind("balance", 2);
                        score_script.DoTricklistPerfect();
                    }
                    isOkToInterrupt = true;
                    animOverride = 0; blendFactor = 0.2f; sCommand = "idle_air";
                    push_command();
                }
                break;
        }
        inAir = true;
    }
    /// <summary>
    /// Second, delayed lift of 1.2 units at 60 fps for the delayed-pop ground tricks.
    /// </summary>
    private void latePop() {
        m_trans.Translate(0f, 72f * Time.deltaTime, 0f, Space.Self);
        CancelInvoke("latePop");
    }
    /// <summary>
    /// End of a timed clip. A bail restarts the run, and round end stays as it is. Other states
    /// unlock and return to idle on the ground (unless grinding) or the air idle in the air. A
    /// shove-it is scored again here, and a backside one counts as perfect only on the ground.
    /// </summary>
    private void releaseLock() {
        CancelInvoke("releaseLock");
        if (isBalance) {
            release_balance_grind("balance", 2);
        }
        switch (myStat) {
            case "bail":
                hold_U = false; hold_D = false;
                mySpeed = 0f;
                isRestarting = true;
                restart();
                break;
            case "roundend":
                break;
            default:
                if (myStat == "trick4R" & !inAir) {
                    score_script.compute_base_score(myStat);
                    score_script.DoTricklistPerfect();
                }
                else if (myStat == "trick4L") {
                    score_script.compute_base_score(myStat);
                }
                isPlaying = false; isOkToInterrupt = true; isTrick = false; isPlant = false; animOverride = 0;
                if (!inAir) {
                    if (!isGrind) {
                        sCommand = "idle";
                        push_command();
                    }
                }
                else if (inAir == true) {
                    Debug.Log("releaseLock -> idle_air");
                    sCommand = "idle_air";
                    push_command();
                }
                break;
        }
    }
    private string prevAnim = string.Empty;
    /// <summary>
    /// Crossfades only when nextAnim changes. Restarting a flip clip that is already partway
    /// through stops all clips first so it plays from frame 0, and the shadow copies the clip speed
    /// so both meshes stay in step.
    /// </summary>
    private void blend_animations() {
        if (nextAnim != prevAnim) {
            prevAnim = nextAnim;
            if (skater_mesh.GetComponent<Animation>()[nextAnim].normalizedTime > 0f && m_trickType == eTrickType.trick)
            {
                skater_mesh.GetComponent<Animation>().Stop();
            }
            skater_mesh.GetComponent<Animation>()[nextAnim].layer = 0;
            skater_mesh.GetComponent<Animation>().CrossFade(nextAnim, blendFactor);
            if (advaceShadowEnabled)
            {
                if (shadow_mesh.GetComponent<Animation>()[nextAnim].normalizedTime > 0f && m_trickType != eTrickType.none)
                {
                    shadow_mesh.GetComponent<Animation>().Stop();
                }
                shadow_mesh.GetComponent<Animation>()[nextAnim].speed = skater_mesh.GetComponent<Animation>()[nextAnim].speed;
                shadow_mesh.GetComponent<Animation>().CrossFade(nextAnim, blendFactor);
            }
        }
    }
    /// <summary>
    /// Decides how a touchdown ends. rotAngle is the angle between the travel heading m_trans and
    /// the spun rendered skater r_trans. A spin left unresolved or a trick still running means a
    /// bail, and each landing clears the per-air state.
    /// </summary>
    private void check_landing(float diff) {
        if (inAir == true) {
            float Angle = Vector3.Angle(m_trans.up, Vector3.up);
            float Angle2 = Vector3.Angle(m_trans.forward, Vector3.up);
            float rotAngle = Vector3.Angle(m_trans.forward, r_trans.forward);
            bool isSketchyLanding = false;
            if (isSpin == true) {
                // A board tilted past CONST.BAILLING_ANGLE lands sketchy only if it is also
                // rotated past that angle.
                if (Angle >= CONST.BAILLING_ANGLE) {
                    if (rotAngle > CONST.BAILLING_ANGLE) {
                        isSpin = false;
                        isSketchyLanding = true;
                    }
                    else {
                        isSpin = false;
                    }
                }
                else {
                    // The rotation bands run clean, then sketchy, then unresolved (which ends in a
                    // bail), then sketchy with a stance switch, and beyond the last band a clean
                    // stance switch. Speeds of at least CONST.BAILING_MIN_SPPED use the LOW_SPEED
                    // thresholds.
                    if (CONST.BAILING_MIN_SPPED <= mySpeed) {
                        if (rotAngle <= CONST.ANGLE_LOW_SPEED_SKETCHY) {
                            isSpin = false;
                        }
                        else if ((rotAngle > CONST.ANGLE_LOW_SPEED_SKETCHY) && (rotAngle <= CONST.ANGLE_LOW_SPEED_BAIL)) {
                            isSpin = false;
                            isSketchyLanding = true;
                        }
                        else if ((rotAngle > CONST.ANGLE_LOW_SPEED_BAIL) && (rotAngle <= CONST.ANGLE_LOW_SPEED_SKETCHY_HIGH)) {
                            isSpin = true;
                        }
                        else if ((rotAngle > CONST.ANGLE_LOW_SPEED_SKETCHY_HIGH) && (rotAngle <= CONST.ANGLE_LOW_SPEED_STANCE)) {
                            isSpin = false;
                            isSketchyLanding = true;
                            switch_stance();
                        }
                        else {
                            isSpin = false;
                            switch_stance();
                        }
                    }
                    else {
                        // Slower landings apply the same bands with the SPEED thresholds.
                        if (rotAngle <= CONST.ANGLE_SPEED_SKETCHY) {
                            isSpin = false;
                        }
                        else if ((rotAngle > CONST.ANGLE_SPEED_SKETCHY) && (rotAngle <= CONST.ANGLE_SPEED_BAIL)) {
                            isSpin = false;
                            isSketchyLanding = true;
                        }
                        else if ((rotAngle > CONST.ANGLE_SPEED_BAIL) && (rotAngle <= CONST.ANGLE_SPEED_SKETCHY_HIGH)) {
                            isSpin = true;
                        }
                        else if ((rotAngle > CONST.ANGLE_SPEED_SKETCHY_HIGH) && (rotAngle <= CONST.ANGLE_SPEED_STANCE)) {
                            isSpin = false;
                            isSketchyLanding = true;
                            switch_stance();
                        }
                        else {
                            isSpin = false;
                            switch_stance();
                        }
                    }
                }
            }

            bool colmpt = true;
            if (myStat != "bail") {
                bool skipLanding = false;
                // A nose at least 15 degrees above horizontal (forward within 75 degrees of up)
                // with a trick active skips only the land or bail decision; the reset of the air
                // state below still runs.
                if (Angle2 <= 75f && colmpt && m_trickType != eTrickType.none)
                {
                    skipLanding = true;
                }

                // Flips that touch down on ramps or hills count as finished instead of causing a
                // bail, unless the board faces downward on a ramp.
                if (isTrick && !string.IsNullOrEmpty(colName))
                {
                    if (colName.Contains("ramps_") || colName.Contains("hill_"))
                    {
                        if (myStat.Contains("trick3"))
                        {
                            isTrick = false;
                            if (colName.Contains("ramps_") && Vector3.Dot(m_trans.forward, Vector3.up) < 0)
                            {
                                isTrick = true;
                            }
                        }
                    }
                }

                if (!skipLanding) {
                    Debug.Log("spin : " + isSpin + " Trick: " + isTrick + " mySpeed: " + mySpeed + " rotAngle: " + rotAngle);
                    if (hasFoundDownRay)
                    {
                        Debug.Log("Force Push Land : ");
                        push_land("bail");
                    }
                    else if ((isSpin == false & isTrick == false) || gMode == "roundend")
                    {
                        // Clean landings become a queued manual if one was set by a double tap,
                        // otherwise a normal landing; a grinding skater gets no landing clip.
                        if (isSketchyLanding == false)
                        {
                            if (!isGrind)
                            {
                                if (manualTrick != "none")
                                {
                                    switch (manualTrick)
                                    {
                                        case "trickBU":
                                            push_land("balance");
                                            break;
                                        case "trickBD":
                                            push_land("balance");
                                            break;
                                    }
                                }
                                else
                                {
                                    push_land("land");
                                }
                            }
                        }
                        else if (isSketchyLanding == true)
                        {
                            push_land("sketchy");
                        }
                        toggle_shadow(true);
                    }
                    else
                    {
                        Debug.Log("spin : " + isSpin + " Trick: " + isTrick + " mySpeed: " + mySpeed + " rotAngle: " + rotAngle);
                        push_land("bail");
                    }
                }
            }

            // Same once-per-level special-trick grant as in move_skater, checked on every landing
            // that is not a bail.
            if (myStat != "bail") {
                if (SkatingAchievementHandler.INSTANCE.HasValidSpecialArea() && CONST.GAME_MODE == GameMode.Career && !currentProfile.HasAchievedByLevel(UnlockKey.Achievement_Sp_Trick, currentProfile.LevelIndex))
                {
                    Debug.Log("Special Trick done!");
                    var doneUnlock = currentProfile.UnlockAchievement(UnlockKey.Achievement_Sp_Trick);
                    score_script.add_to_msgQ(new MSGPack("trickGoal", UIMSGPriority.P8));
                    score_script.add_to_msgQ(new MSGPack("Achievement", UIMSGPriority.P7));

                    if (doneUnlock == 4 && currentProfile.IsUnlockable(currentProfile.LevelIndex + 1))
                    {
                        score_script.add_to_msgQ(new MSGPack("LocationUnlocked", UIMSGPriority.P6));
                        currentProfile.UnlockLevel(currentProfile.LevelIndex + 1, false);
                    }
                }
            }

            // Clears every per-air value, so the next jump starts with no spin count, no queued
            // tricks and zero pop.
            inAir = false;
            isTrick = false;
            isSpin = false;
            spinLock = "none";
            spinPeg = bf_trans;
            spinCount = 0;
            manualTrick = "none";
            plantTrick = "none";
            pop = 0f;
        }
    }

    private void FadeInDone()
    {

    }

    /// <summary>
    /// Sets isOkToInterrupt first, so a landing can replace a locked air clip while still obeying
    /// priority. A bail also updates the bail streak; for example, bails at t = 0, 3 and 5 give
    /// counts 1, 2 and 3, a bail at t = 7 (7 s after the first) resets the count to 0, and the next
    /// bail starts a new streak.
    /// </summary>
    private void push_land(string whichMode) {
        isOkToInterrupt = true;
        switch (whichMode) {
            case "land":
                sCommand = "land";
                push_command();
                score_script.DoTricklistPerfect();
                sound_script.play_audio("land");
                break;
            case "balance":
                sCommand = manualTrick;
                push_command();
                sound_script.play_audio("land");
                break;
            case "sketchy":
                int roll = UnityEngine.Random.Range(1, 3);
                if (roll == 1) {
                    sCommand = "offbalanceR";
                    push_command();
                    score_script.DoTricklistPerfect();
                }
                else {
                    sCommand = "offbalanceL";
                    push_command();
                    score_script.DoTricklistPerfect();
                }
                sound_script.play_audio("land");
                break;
            case "bail":
                if (bailCount < 1)
                {
                    lastBailTime = Time.time;
                    bailCount = 1;
                }
                else
                {
                    float now = Time.time;
                    float diff = now - lastBailTime;
                    if (diff < 6f)
                    {
                        bailCount = Mathf.Min((bailCount + 1), 3);
                    }
                    else
                    {
                        bailCount = 0;
                    }
                }
                Debug.Log("Bail point: Push_land: " + lastSurface);
                sCommand = "bail";
                push_command();
                score_script.DoTricklistFail();
                break;
        }
    }

    /// <summary>
    /// Probes around the skater with layer-8 rays. While grinding it aims a short forward ray.
    /// Otherwise it checks for walls under a tipped board, then front and side rays while moving,
    /// or a downward ray after a fallback, and it stores the resulting surface rotation in
    /// lastSurfaceRot.
    /// </summary>
    private void check_terrainHeight()
    {
        RaycastHit hitSurface = new RaycastHit();
        Vector3 pt, rotN, nVec;
        Quaternion cRot = Quaternion.identity;
        Quaternion surfaceRot;
        float PointAngle;
        string tName;

        if (isGrind) {
            Vector3 castPos = new Vector3(m_trans.position.x, m_trans.position.y + 0.1f, m_trans.position.z);
            Debug.DrawRay(castPos, m_trans.forward * 5f, Color.green);
            if (Physics.Raycast(castPos, m_trans.forward, out hitSurface, 5f, 1 << 8)) {
                pt = hitSurface.point;
                nVec = hitSurface.normal;
                cRot = Quaternion.FromToRotation(Vector3.up, nVec);
                surfaceRot = cRot * Quaternion.AngleAxis(sr_trans.eulerAngles.y, Vector3.up);
                tName = hitSurface.collider.gameObject.name;
                sr_trans.position = pt;
                sr_trans.rotation = surfaceRot;
                PointAngle = Vector3.Angle(m_trans.up, sr_trans.up);
            }
        }
        else {
            RaycastHit hit;
            // A grounded board tipped more than about 70 degrees (up dot under 0.35) resting on a
            // "wall_" collider is made airborne with pop 1, and the method returns early.
            if (!inAir && (Mathf.Abs(Vector3.Dot(m_trans.up, Vector3.up))) < 0.35f)
            {
                if (Physics.Raycast(new Vector3(m_trans.position.x, m_trans.position.y + 0.1f, m_trans.position.z), -m_trans.up, out hit, 0.2f, 1 << 8))
                {
                    if (hit.transform.name.Contains("wall_"))
                    {
                        inAir = true;
                        pop = 1f;
                        lastSurfaceRot = cRot;
                        return;
                    }
                }
            }
            // Flat to planar
            if (isMoving) {
                // The front ray starts 0.1 above the proxy, or 1 unit behind it during a switch
                // jump, so it does not start inside the switch.
                Vector3 castPos = new Vector3(m_trans.position.x, m_trans.position.y + 0.1f, m_trans.position.z);
                if (isSwitchJump)
                {
                    castPos -= m_trans.forward * 1f;
                }
                Debug.DrawRay(castPos, m_trans.forward * CONST.MOVING_FRONT_RAY, Color.red);
                if (Physics.Raycast(castPos, m_trans.forward, out hitSurface, CONST.MOVING_FRONT_RAY, 1 << 8))
                {
                    string blockerName = string.Empty;
                    RaycastHit wallHit;
                    // A second ray 8 units higher records the name of any tall blocker ahead.
                    Vector3 rayPos = new Vector3(m_trans.position.x, (m_trans.position.y) + 8f, m_trans.position.z);
                    Debug.DrawRay(rayPos, m_trans.forward * CONST.MOVING_FRONT_RAY, Color.magenta);
                    if (Physics.Raycast(rayPos, m_trans.forward, out wallHit, CONST.MOVING_FRONT_RAY, 1 << 8))
                    {
                        blockerName = wallHit.collider.name;
                    }



                    pt = hitSurface.point;
                    nVec = hitSurface.normal;
                    cRot = Quaternion.FromToRotation(Vector3.up, nVec);
                    surfaceRot = cRot * Quaternion.AngleAxis(sr_trans.eulerAngles.y, Vector3.up);
                    sr_trans.position = pt;
                    sr_trans.rotation = surfaceRot;
                    float cTerrain = Vector3.Angle(Vector3.up, sr_trans.up);
                    PointAngle = Vector3.Angle(m_trans.up, sr_trans.up);

                    // cross is a horizontal tangent of the hit surface; diffProj ends up as the 0
                    // to 90 degree angle between the heading and that tangent, because the tangent
                    // is flipped when it points backward.
                    Vector3 cross = Vector3.Cross(Vector3.up, nVec);
                    Vector3 proj = cross;
                    float diffProj = Vector3.Angle(m_trans.forward, cross);
                    float dotB = Vector3.Dot(m_trans.forward, cross);
                    if (dotB < 0)
                    {
                        proj = -cross;
                        diffProj = 180 - diffProj;
                    }

                    bool wallProtection = false;
                    // A "wall_" hit at either height bounces a grounded, non-planting skater
                    // straight back with fy 0.8.
                    if (blockerName.Contains("wall_") || hitSurface.transform.name.Contains("wall_"))
                    {
                        if (!inAir && !isPlant)
                        {
                            isOkToPass = false;
                            navMode = "cancelled_bump";
                            fy = 0.8f;
                            rotate_180(false, hitSurface.normal);
                            Debug.Log("wall protection!");
                            wallProtection = true;
                        }
                    }

                    // Compare diff of ramps and other object to prevent walloff. 
                    if (!wallProtection && !(hitSurface.transform.name.IndexOf("ramps_") > -1 || hitSurface.transform.name.IndexOf("switch_") > -1 || hitSurface.transform.name.IndexOf("vert_") > -1))
                    {
                        // Other surfaces at least 80 degrees steep, apart from ramps, switches and
                        // verts, are obstacles; hitting one more than CONST.BUMP_ANGLE degrees off
                        // its tangent reverses the skater, and a bail follows if airborne.
                        if (cTerrain >= 80f && myStat != "bail")
                        {
                            if (diffProj > CONST.BUMP_ANGLE)
                            {
                                if (hitSurface.collider != null && hitSurface.collider.gameObject != null)
                                {
                                    Debug.Log("Bump......", hitSurface.collider.gameObject);
                                }
                                else
                                {
                                    Debug.Log("Bump......");

                                }
                                isOkToPass = false;
                                navMode = "cancelled_bump";
                                fy = 0.8f;
                                rotate_180(false, hitSurface.normal);
                                if (inAir)
                                {
                                    mySpeed = 0f;
                                    push_land("bail");
                                }
                                else
                                {
                                    isMoveingLock = true;
                                    CancelInvoke("UnlockMoving");
                                    Invoke("UnlockMoving", CONST.BOUNCE_INPUT_LOCK);
                                }
                            }
                            else
                            {
                                // A glancing hit yaws by -1.5 times diffProj in the direction of
                                // dotB; for example, diffProj 10 with positive dotB turns -15
                                // degrees, then plays the bounce clip and locks movement briefly.
                                float zRot = diffProj * Mathf.Sign(dotB) * -1.5f;
                                m_trans.Rotate(0f, zRot, 0f);
                                vRot = m_trans.eulerAngles.y;
                                if (!inAir)
                                {
                                    sCommand = "bounce";
                                    push_command();
                                    isMoveingLock = true;
                                    CancelInvoke("UnlockMoving");
                                    Invoke("UnlockMoving", CONST.BOUNCE_INPUT_LOCK);
                                }
                                Debug.Log("After: " + m_trans.eulerAngles.y);
                            }
                        }
                    }
                }
                // Right Cast
                Debug.DrawRay(castPos, br_trans.forward * CONST.MOVING_LEFT_RAY, Color.blue);
                // A steep face (over 80 degrees) within reach along br_trans.forward sets px to
                // "left" with fx 0.4, and resolve_pos then drifts the skater along local +x.
                if (Physics.Raycast(castPos, br_trans.forward, out hitSurface, CONST.MOVING_LEFT_RAY, 1 << 8)) {
                    pt = hitSurface.point;
                    pt = hitSurface.point;
                    nVec = hitSurface.normal;
                    cRot = Quaternion.FromToRotation(Vector3.up, nVec);
                    surfaceRot = cRot * Quaternion.AngleAxis(sr_trans.eulerAngles.y, Vector3.up);
                    sr_trans.position = pt;
                    sr_trans.rotation = surfaceRot;
                    PointAngle = Vector3.Angle(Vector3.up, sr_trans.up);
                    if (PointAngle > 80f) {
                        px = "left";
                        fx = 0.4f;
                    }
                }

                // Left cast
                Debug.DrawRay(castPos, bl_trans.forward * CONST.MOVING_RIGHT_RAY, Color.yellow);
                // A steep face along bl_trans.forward sets px to "right", drifting along local -x.
                if (Physics.Raycast(castPos, bl_trans.forward, out hitSurface, CONST.MOVING_RIGHT_RAY, 1 << 8)) {
                    pt = hitSurface.point;
                    pt = hitSurface.point;
                    nVec = hitSurface.normal;
                    cRot = Quaternion.FromToRotation(Vector3.up, nVec);
                    surfaceRot = cRot * Quaternion.AngleAxis(sr_trans.eulerAngles.y, Vector3.up);
                    sr_trans.position = pt;
                    sr_trans.rotation = surfaceRot;
                    PointAngle = Vector3.Angle(Vector3.up, sr_trans.up);
                    if (PointAngle > 80f) {
                        px = "right";
                        fx = 0.4f;
                    }
                }
            }
            else
            {
                // When stopped, the realigning downward ray runs only after a fallback has flagged
                // hasFoundDownRay.
                if (hasFoundDownRay)
                {
                    Vector3 castPos = new Vector3(m_trans.position.x, m_trans.position.y + 0.1f, m_trans.position.z);
                    Debug.DrawRay(castPos, Vector3.down * RAY_DOWN_LENGTH, Color.magenta);
                    if (Physics.Raycast(castPos, Vector3.down, out hitSurface, RAY_DOWN_LENGTH, 1 << 8))
                    {
                        pt = hitSurface.point;
                        pt = hitSurface.point;
                        nVec = hitSurface.normal;
                        cRot = Quaternion.FromToRotation(Vector3.up, nVec);
                        surfaceRot = cRot * Quaternion.AngleAxis(sr_trans.eulerAngles.y, Vector3.up);
                        sr_trans.position = pt;
                        sr_trans.rotation = surfaceRot;
                    }
                }
            }
        }
        // cRot stays identity when no ray hit, which check_keys reads as flat ground.
        lastSurfaceRot = cRot;
    }

    /// <summary>
    /// Substring test on a collider name; for example, "vert_ramp01" and "switch_a" match, and so
    /// does any name that merely contains "vert", such as "convert".
    /// </summary>
    private bool switch_or_vert(string type)
    {
        if (type.IndexOf("switch") > -1 || type.IndexOf("vert") > -1)
        {
            return true;
        }
        else {
            return false;
        }
    }



    private RaycastHit worldHitSurface = new RaycastHit();

    /// <summary>
    /// Finds the surface ahead and updates the ground target. It casts a 100-unit world down ray,
    /// restarts below the fall limit, then casts forward from t_trans (plus two sideways rays in
    /// switch jumps) or falls back to a downward ray. It then updates switch tracking, moves
    /// g_trans, and bails when nothing at all is below.
    /// </summary>
    private void map_terrain() {
        RaycastHit hitSurface = new RaycastHit();
        bool foundRay = false;
        bool foundDownRay = false;
        Vector3 relVec = t_trans.forward;
        // The sideways direction for switch jumps swaps forward's x and z with y zeroed; the two
        // rays run from opposite sides toward the skater.
        Vector3 relVec2 = new Vector3(relVec.z, 0, relVec.x);
        relVec2.Normalize();
        Debug.DrawRay(t_trans.position, relVec * castLength, Color.cyan);
        Debug.DrawRay(m_trans.position - (relVec2 * (castLength / 4f)), relVec2 * (castLength / 2f), Color.cyan);
        Vector3 posD;
        posD = new Vector3(m_trans.position.x, m_trans.position.y + 0.1f, m_trans.position.z);
        Debug.DrawRay(posD, Vector3.down * 100f, Color.green);
        worldDownRay = Physics.Raycast(posD, Vector3.down * 100f, out worldHitSurface, 100f, 1 << 8);
        lastGroundNormal = worldHitSurface.normal;


        if (m_trans.position.y < levelMinHeight)
        {
            Debug.Log("levelMinHeight: " + levelMinHeight + " m_trans.position.y: " + m_trans.position.y);
            restart();
        } else if (Physics.Raycast(t_trans.position, relVec, out hitSurface, castLength, 1 << 8) || (isSwitchJump && (Physics.Raycast(m_trans.position - (relVec2 * (castLength / 4f)), relVec2, out hitSurface, castLength / 2f, 1 << 8) || Physics.Raycast(m_trans.position + (relVec2 * (castLength / 4f)), -relVec2, out hitSurface, castLength / 2f, 1 << 8)))) {
            lastGroundNormal = hitSurface.normal;

            colName = hitSurface.collider.gameObject.name;
            hasFoundDownRay = false;

            check_surface(colName, hitSurface);
            foundRay = true;
            // Safety net: when diving nose-first at a floor within 7.5 units, and the forward ray
            // found something that is not a ramp, switch or vert, the floor below is used instead,
            // so the landing uses the floor.
            if (inAir && worldDownRay && relVec.y < 0.005f && Vector3.Distance(worldHitSurface.point, posD) < 7.5f
            && Vector3.Dot(m_trans.forward, worldHitSurface.normal) < -0.75f
            && !switch_or_vert(hitSurface.collider.name)
            && !hitSurface.collider.name.Contains("ramps_")
            && (worldHitSurface.collider.name).Contains("floor_")
                && Vector3.Dot(m_trans.forward, Vector3.up) < -0.7f)
            {
                Debug.Log("SAFETY_NET");

                lastGroundNormal = worldHitSurface.normal; // Avoid BAIL animation

                colName = worldHitSurface.collider.gameObject.name;
                check_surface(colName, worldHitSurface);
                foundRay = true;
            }
        }
        else
        {
            // Fallback from 1 unit up when the forward ray misses. It also ends any switch state,
            // and check_surface immediately resets castLength, so the 150 here lasts only until
            // that call.
            Vector3 posD2;

            posD2 = new Vector3(m_trans.position.x, m_trans.position.y + 1f, m_trans.position.z);
            Debug.DrawRay(posD2, Vector3.down * RAY_DOWN_LENGTH, Color.gray);
            if (!isGrind && Physics.Raycast(posD2, Vector3.down, out hitSurface, RAY_DOWN_LENGTH, 1 << 8))
            {
                lastGroundNormal = hitSurface.normal;
                foundDownRay = true;
                castLength = 150;

                Debug.Log("Down ray-> " + hitSurface.collider.gameObject.name);
                isOkToCast = true;
                isSwitchJump = false; isAlignedToSwitch = false;
                lastSurface = "normal";
                surfaceType = "normal";

                colName = hitSurface.collider.gameObject.name;
                check_surface(colName, hitSurface);
            }
        }


        // During switch play, sr2_trans follows a switch or vert hit, or else the body. On normal
        // ground in a switch jump, switch_ptr is aimed straight down, and a surface within 10
        // units ends the switch.
        if (!isOkToCast) {
            switch (lastSurface) {
                case "vert":
                case "switch":
                    if (foundRay == true & switch_or_vert(colName)) {
                        sr2_trans.position = hitSurface.point;
                    }
                    else {
                        sr2_trans.position = m_trans.position;
                    }
                    break;
                case "normal":
                    if (isSwitchJump == true) {
                        switch_ptr.position = m_trans.position;
                        switch_ptr.rotation = m_trans.rotation;
                        switch_ptr.LookAt(new Vector3(m_trans.position.x, 0f, m_trans.position.z), switch_ptr.up);
                        float dist1 = Vector3.Distance(hitSurface.point, m_trans.position);
                        if (dist1 <= 10f) {
                            switch_transition(0);
                        }
                    }
                    break;
            }
        }
        // On normal ground the shadow proxy takes sr2's position and rotation when landing is
        // allowed; on switches and verts only its position.
        switch (surfaceType) {
            case "normal":
                if (isOkToLand && myStat != "bail") {
                    g_trans.position = sr2_trans.position;
                    g_trans.rotation = sr2_trans.rotation;
                }
                break;
            case "vert":
            case "switch":
                g_trans.position = sr2_trans.position;
                break;
        }

        // With no ground found by any ray, no grind, no bail and no queued plant, the skater
        // bails. If a bail clip is already playing, the skater sinks 0.8 units per 1/60 s (48 per
        // second) and every proxy is dragged along, levelled.
        if (!worldDownRay && !isGrind && !foundRay && !foundDownRay && myStat != "bail" && plantTrick == "none")
        {
            if (!skater_mesh.GetComponent<Animation>().IsPlaying("bailA") && !skater_mesh.GetComponent<Animation>().IsPlaying("bailB") && !skater_mesh.GetComponent<Animation>().IsPlaying("bailC"))
            {
                push_land("bail");
            }
            else
            {
                m_trans.position = new Vector3(m_trans.position.x, m_trans.position.y - (0.8f * Time.deltaTime * 60f), m_trans.position.z);
                sr2_trans.position = m_trans.position;
                g_trans.position = m_trans.position;
                r_trans.position = m_trans.position;
                float rot = m_trans.eulerAngles.y;
                float diffZ = 0;
                float diffX = 0;
                sr2_trans.eulerAngles = new Vector3(diffX, rot, diffZ);
                g_trans.eulerAngles = sr2_trans.eulerAngles;
                Debug.Log("Adjusting -> " + m_trans.position);
            }
        }
    }

    /// <summary>
    /// Name of the last collider the surface rays classified; the pop setter, LateUpdate and
    /// check_landing branch on substrings of it.
    /// </summary>
    private string colName = string.Empty;

    /// <summary>
    /// Classifies the hit collider by name: switch or vert (when the board is tilted over 5
    /// degrees), "walls_", "PROXY_COLLISION", or ordinary ground. It first places sr2_trans on the
    /// hit point aligned to the surface normal, keeping the heading.
    /// </summary>
    private void check_surface(string _colName, RaycastHit hitSurface) {
        Quaternion surfaceRot = Quaternion.FromToRotation(Vector3.up, hitSurface.normal) * Quaternion.AngleAxis(m_trans.eulerAngles.y, Vector3.up);
        sr2_trans.position = hitSurface.point;
        sr2_trans.rotation = surfaceRot;
        castLength = 50f;
        float PointAngle = Vector3.Angle(m_trans.up, Vector3.up);

        if (switch_or_vert(_colName) && !isGrind && PointAngle > 5f) {
            Vector3 surCenter = new Vector3(hitSurface.collider.transform.position.x, hitSurface.point.y, hitSurface.collider.transform.position.z);
            
            // The switch branch runs only when the skater is not facing straight into the face
            // (normal dot under -0.5) and the collider's centre lies behind the face; otherwise
            // the switch is abandoned with a vert lock.
            if (!(Vector3.Dot(hitSurface.normal, t_trans.forward) < -0.5 || Vector3.Dot ((surCenter - hitSurface.point).normalized, hitSurface.normal)> -0.1f)) {
                switchAngle = Vector3.Angle(m_trans.forward, switch_ptr.forward);
                float trAngle = Vector3.Angle(m_trans.forward, Vector3.up);
                castLength = 15f;
                switch_ptr.position = m_trans.position;
                switch_ptr.rotation = m_trans.rotation;
                switch_ptr.LookAt(new Vector3(m_trans.position.x, -100f, m_trans.position.z), switch_ptr.up);
                if (!isSwitchJump) {
                    // ret starts just outside the launch window and becomes 0 when the stick or
                    // controller pushes up within CONST.SWITCH_CONTROLLER_ANGLE; without that push
                    // the window test fails.
                    float ret = CONST.SWITCH_JUMP_ANGLE + 1f;
                    if (RRInput.Instance.IsInputAvailable()) {
                        if (RRInput.Instance.GetKey(RRInput.eKey.Action1) || (RRInput.Instance.GetAxis(RRInput.eAxis.Axis1) > CONST.SWITCH_CONTROLLER_PRESSURE && Vector2.Angle(Vector2.up, new Vector2(RRInput.Instance.GetAxis(RRInput.eAxis.Axis0), RRInput.Instance.GetAxis(RRInput.eAxis.Axis1))) < CONST.SWITCH_CONTROLLER_ANGLE))
                        {
                            ret = 0f;
                        }
                    }
                    else if (rawStickNorm.y > CONST.SWITCH_CONTROLLER_PRESSURE && Vector2.Angle(Vector2.up, rawStickNorm) < CONST.SWITCH_CONTROLLER_ANGLE) {
                        ret = 0f;
                    }
                    // Pushing up on a "switch" collider launches off the lip. Otherwise a queued
                    // plant starts a plant, a bail bounces the skater away, and anything else
                    // starts riding up the switch.
                    if (_colName.IndexOf("switch") > -1 && ret >= -CONST.SWITCH_JUMP_ANGLE && ret <= CONST.SWITCH_JUMP_ANGLE) {
                        switch_transition(2);
                        isAlignedToSwitch = false;
                    }
                    else {
                        if (myStat != "bail") {
                            if (isGrind == false) {
                                if (plantTrick != "none")
                                {
                                    switch_transition(3);
                                    toggle_shadow(false);
                                }
                                else {
                                    switch_transition(1);
                                    toggle_shadow(false);
                                    isAlignedToSwitch = true;
                                }
                            }
                        }
                        else {
                            fy = 0.8f;
                            rotate_180(false, hitSurface.normal);
                        }
                    }
                }
                else if (isSwitchJump == true) {
                    rail_script.vObj.gameObject.SetActive(true);
                }
                // Marks the switch as the last surface so map_terrain keeps tracking it.
                lastSurface = "switch";
            }
            else {
                // Abandoning clears the name, the switch state and the ramp guide, and the vert
                // lock blocks the guide from coming back for a while.
                colName = string.Empty;
                lastSurface = string.Empty;
                isSwitchJump = false;
                clear_switch();
                rail_script.vObj.gameObject.SetActive(false);
                isVertLocked = true;
                CancelInvoke("UnlockVertLock");
                Invoke("UnlockVertLock", CONST.VERT_LOCK_TIME);
            }
        }
        else if (_colName.Contains("walls_"))
        {
            // A "walls_" hit means a bail when the ground below is within 5 units.
            if (myStat != "bail" && worldHitSurface.distance < 5)
            {
                push_land("bail");
            }
        }
        else if (_colName.IndexOf("PROXY_COLLISION") > -1)
        {
            // Hitting a "PROXY_COLLISION" collider bails through push_land in the air or directly
            // on the ground.
            if (myStat != "bail")
            {
                if (inAir)
                {
                    push_land("bail");

                }
                else
                {
                    sCommand = "bail";
                    push_command();
                }
            }
        }
        else {
            // Ordinary ground: a longer forward ray, a landing-permission check, and the ramp
            // guide shown on tilted ramps unless grinding or vert-locked.
            castLength = 150f;
            determine_surface_rot();
            if (_colName.IndexOf("ramps_") > -1 && PointAngle > 5f && !myStat.Contains("bail")) {
                wasRamps = true;
                if (!isGrind && !isVertLocked)
                {
                    rail_script.vObj.gameObject.SetActive(true);
                }
                else
                {
                    rail_script.vObj.gameObject.SetActive(false);
                }
            }
            else {
                wasRamps = false;
                rail_script.vObj.gameObject.SetActive(false);
            }
            lastSurface = "normal";
        }
    }

    /// <summary>
    /// Public bail request for collisions. In the air it bails through push_land, on a rail it
    /// drops off with grind code 1 and a failed trick, and otherwise it bails directly.
    /// </summary>
    public void player_collision_bail()
    {
        if (myStat != "bail")
        {
            Debug.Log("PROXY_COLLISION -> Bail");
            if (inAir)
            {
                push_land("bail");

            }
            else if (IsGrind)
            {
                release_balance_grind("grind", 1);
                score_script.DoTricklistFail();
            }
            else
            {
                sCommand = "bail";
                push_command();
            }
        }
    }

    /// <summary>
    /// Disallows landing when the surface is at least 80 degrees steep and the board is more than
    /// 50 degrees away from it, and allows it again on gentler surfaces; a steep surface close to
    /// the board's angle leaves the flag as it was.
    /// </summary>
    private void determine_surface_rot() {
        float PointAngle = Vector3.Angle(Vector3.up, sr2_trans.up);
        if (PointAngle >= 80f) {
            float newAngle = Vector3.Angle(m_trans.up, sr2_trans.up);
            if (newAngle > 50f) {
                isOkToLand = false;
            }
        }
        else {
            isOkToLand = true;
        }
    }

    private void active_shadow() {
        toggle_shadow(true);
    }

    private bool shadowActive = true;
    /// <summary>
    /// Shows or hides the shadow. During a bail the mode is overridden: with a plant queued the
    /// shadow hides, and otherwise (unless the bail began on a switch or a rail) the advanced
    /// shadow shows the skater part while hiding the board part. The multiplayer message "4|time:"
    /// sends the requested mode.
    /// </summary>
    public void toggle_shadow(bool mode) {
        if ((myStat == "bail") && mode && plantTrick != "none") {
            shadowActive = false;
            if (advaceShadowEnabled)
            {
                sm1.GetComponent<Renderer>().material.SetColor("_Color", new Color(1f, 1f, 1f, 0f));
                sm2.GetComponent<Renderer>().material.SetColor("_Color", new Color(1f, 1f, 1f, 0f));
            }
            else
            {
                shadow_mesh.GetComponent<Renderer>().enabled = false;
            }
        }
        else if ((myStat == "bail") && oldSurfaceType != "switch" && !isGrind) {
            shadowActive = true;
            if (advaceShadowEnabled)
            {
                sm1.GetComponent<Renderer>().material.SetColor("_Color", new Color(1f, 1f, 1f, 1f));
                sm2.GetComponent<Renderer>().material.SetColor("_Color", new Color(1f, 1f, 1f, 0f));
            }
            else
            {
                shadow_mesh.GetComponent<Renderer>().enabled = false;
            }
        }
        else {
            switch (mode) {
                case false:
                    shadowActive = false;
                    if (advaceShadowEnabled)
                    {
                        sm1.GetComponent<Renderer>().material.SetColor("_Color", new Color(1f, 1f, 1f, 0f));
                        sm2.GetComponent<Renderer>().material.SetColor("_Color", new Color(1f, 1f, 1f, 0f));
                    }
                    else
                    {
                        shadow_mesh.GetComponent<Renderer>().enabled = false;
                    }
                    break;
                case true:
                    shadowActive = true;
                    if (advaceShadowEnabled)
                    {
                        sm1.GetComponent<Renderer>().material.SetColor("_Color", new Color(1f, 1f, 1f, 1f));
                        sm2.GetComponent<Renderer>().material.SetColor("_Color", new Color(1f, 1f, 1f, 1f));
                    }
                    else
                    {
                        shadow_mesh.GetComponent<Renderer>().enabled = true;
                    }
                    break;
            }
        }
        if (CONST.GAME_MODE == GameMode.MultiPlayer)
        {
            // Mode: TOGGLE_SHADOW | 4
            string _toOpponent = 4.ToString() + "|" + Time.timeSinceLevelLoad.ToString() + ":";
            _toOpponent += ((mode) ? 1 : 0);

            MultiplayerController.INSTANCE.SendPlayerUpdate(_toOpponent);
        }
    }

    /// <summary>
    /// Runs after a restart's respawn delay to allow air spins again.
    /// </summary>
    void start_game() {
        isRestarting = false;
    }
	
	/// <summary>
	/// Respawns at restartPos. It removes the fade shortly after, resets the trick list and, on
	/// every call after the first, asks rail_script for a spawn point. It clears all state and puts
	/// every proxy at the start, corrects the stance for the profile, clears inputs, restarts the
	/// camera and sets the game state to PLAYING.
	/// </summary>
	public void restart() {
        Debug.Log("!!!RESTART!!!");
	    if(fadeInd != null){
            FadeIn temp = fadeInd.GetComponent<FadeIn>();
            temp.Invoke("ForceDestroy",0.2f);
            fadeInd = null;
        }
        score_script.DoTricklistReset();
        if (!isStartingFirstTime)
        {
            rail_script.find_point(currentProfile.HasAchievedByLevel(UnlockKey.Achievement_Secret_Area, currentProfile.LevelIndex));
        }
        CancelInvoke("releaseLock");
        Debug.Log("restart -> " + IsInvoking("restart"));
        bumpCount = 0;
        surfaceType = "normal";
        // Spins stay blocked for one air-idle clip length through start_game.
        Invoke("start_game", skater_mesh.GetComponent<Animation>()["air_idle2"].length);
        UIManager.instance.UnlockInput(false);
		kickHold = false; jumpHold = false; grabHold = false; animOverride = 0; isPlant = false;
		isGrind = false; isOkToCast = true; isSwitchJump = false; isAlignedToSwitch = false; lastSurface = "normal"; surfaceType = "normal";
        myStat = "idle"; toggle_shadow(true); inAir = false; isTrick = false; isSpin = false; isOkToInterrupt = true;
		spinLock = "none"; spinPeg = bf_trans; spinCount = 0; manualTrick = "none"; pop = 0f; mySpeed = 0f;
		m_trans.position = restartPos; m_trans.eulerAngles = new Vector3(0f, 0f, 0f);
		r_trans.position = m_trans.position; r_trans.rotation = m_trans.rotation;
		g_trans.position = m_trans.position; g_trans.rotation = m_trans.rotation;
		sr2_trans.position = m_trans.position; sr2_trans.rotation = m_trans.rotation;
		sCommand = "idle"; push_command(); vRot = 0f;
        Debug.Log(currentProfile.StanceState + "&" + isSwitched);
		// assign suitable starting direction
        if (currentProfile.StanceState == StanceType.Goofy && !isSwitched)
        {
            // A Goofy profile riding unmirrored, or a Regular profile riding mirrored, gets a
            // stance flip through adjustRotation.
            m_trans.eulerAngles = new Vector3(m_trans.eulerAngles.x, 180, m_trans.eulerAngles.z);

            adjustRotation();
        }
		else if (currentProfile.StanceState == StanceType.Regular && isSwitched) {
            m_trans.eulerAngles = new Vector3(m_trans.eulerAngles.x, 180, m_trans.eulerAngles.z);
            adjustRotation();
		}
        // The heading is then replaced by restartRot's yaw, so what remains from adjustRotation is
        // the flipped stance, isRevert and the vRot it stored.
        m_trans.rotation = Quaternion.Euler(new Vector3(0f, restartRot.y, 0f));
        r_trans.rotation = m_trans.rotation; g_trans.rotation = m_trans.rotation; sr2_trans.rotation = m_trans.rotation;
        isStartingFirstTime = false;
		button_1 = false; button_2 = false; button_3 = false; button_4 = false; last_1 = 0f; last_2 = 0f; last_3 = 0f; last_4 = 0f;
		ui_script.p1 = false; ui_script.p2 = false; ui_script.p3 = false; ui_script.p4 = false;
        ui_script.activeButton = ButtonInput.NotActive;
        m_camSkate.Restart();
        CONST.GAME_STATE = GameState.PLAYING;
	}

    /// <summary>
    /// Turns 180 degrees, stores that heading in vRot, flips stance and adds the same -8 degree
    /// revert offset that rotate_180 uses.
    /// </summary>
    private void adjustRotation()
    {
        m_trans.Rotate(0f, 180f, 0f); vRot = m_trans.eulerAngles.y;
        switch_stance(); isRevert = true; m_trans.Rotate(0f, -8f, 0f);
    }
    /// <summary>
    /// Overwrites the local clocks with the values received from the server.
    /// </summary>
    public void sync_server_time(int serverClock, int tsec) {
        tsecs = tsec;
        gTime = serverClock;
    }
    /// <summary>
    /// Free-mode clock counts up once per second while unpaused, capped at 3600 (one hour).
    /// </summary>
    private void update_time_free_mode() {
        if (!gPause) {
            gTime = Mathf.Min(gTime + 1, 3600);
            score_script.TimeText = Utils.getFormattedTime(gTime);
        }
    }
    private void update_time() {
        if (!gPause) {
            if (gTime > 0)
            {
                bool updatedSecTick = true;
                // Counts down while unpaused. tsecs wraps from 0 to 60 before its decrement, so 0
                // becomes 59; the last 10 s beep and turn the timer red.
                gTime = Mathf.Max(gTime - 1, 0);
                if (updatedSecTick)
                {
                    if (tsecs <= 0)
                    {
                        tsecs = 60;
                    }
                    tsecs = Mathf.Max(tsecs - 1, 0);
                }
                if (gTime <= 10)
                {
                    sound_script.play_audio("beep");
                    score_script.color_timer = new Color(1, 0, 0, 1);
                }
                else
                {
                    score_script.color_timer = new Color(1, 1, 1, 1);
                }
                score_script.TimeText = Utils.getFormattedTime(gTime);
            }
            else {
                // At zero the round ends: the game state becomes ENDING, the timer stops, and
                // ForceExit is scheduled 10 s later in case end_game never starts the exit.
                CONST.GAME_STATE = GameState.ENDING;
                CancelInvoke("update_time");
                gMode = "roundend";
                CancelInvoke("ForceExit");
                Invoke("ForceExit", 10f);
            }
        }
    }
    
    /// <summary>
    /// Finishes the session: it computes career totals and experience (score times the gain
    /// percentage over 100, rounded, plus CONST.MIN_EXP_GAIN in Career; for example, 5000 points at
    /// 10 percent give 500), records the game as ended and loads the congrats, upgrade or results
    /// scene.
    /// </summary>
    private void exit_game() {
        CancelInvoke("ForceExit");
        ui_script.exit_game();

        float gainPercentage = PLAYER_CONST.EXP_GAIN_PER;
        if (CONST.GAME_MODE == GameMode.FreeSkate)
        {
            gainPercentage = PLAYER_CONST.FREE_EXP_GAIN_PER;
        }
        // The FORCE_WIN cheat fills in a winning session, picks up items 0 to 3 and unlocks the
        // listed achievements, then clears itself.
        if (CHEATS.INSTANCE != null && CHEATS.INSTANCE.FORCE_WIN)
        {
            SkatingScore.TOTAL_SCORE.Data = 10000;
            SkatingScore.SESSION_ITEM_COUNT = 4;
            SkatingScore.SESSION_ACHIE_COUNT = 5;

            if (CONST.APP_TYPE == AppType.lite)
            {
                if (currentProfile.LevelIndex <= 1)
                {
                    SkatingScore.SESSION_HAS_NEW_TRACK = true;
                }
            }
            else
            {
                SkatingScore.SESSION_HAS_NEW_TRACK = true;
            }
            SkatingScore.SESSION_HAS_NEW_SCORE = true;

            CHEATS.INSTANCE.FORCE_WIN = false;
            currentProfile.PickupItem(0);
            currentProfile.PickupItem(1);
            currentProfile.PickupItem(2);
            currentProfile.PickupItem(3);
            currentProfile.UnlockAchievement(UnlockKey.Achievement_All_Item);
            currentProfile.UnlockAchievement(UnlockKey.Achievement_MinCombo);
            currentProfile.UnlockAchievement(UnlockKey.Achievement_MinScore);
            currentProfile.UnlockAchievement(UnlockKey.Achievement_Secret_Area);
            currentProfile.UnlockAchievement(UnlockKey.Achievement_Sp_Trick);
        }
        SkatingScore.CAREER_TOTAL.Data = currentProfile.CareerPTS + SkatingScore.TOTAL_SCORE.Data;
        SkatingScore.BestScore = SkatingScore.TOTAL_SCORE.Data; // Current best score is current score.
        SkatingScore.EXP_GAIN.Data = Mathf.RoundToInt((SkatingScore.TOTAL_SCORE.Data * gainPercentage) / 100f);

        if (CONST.GAME_MODE == GameMode.Career)
        {
            SkatingScore.EXP_GAIN.Data += CONST.MIN_EXP_GAIN;
        }

        GameController.INSTANCE.end_game();
        UIManager.isMultitouchEnabled = false;

        PlayerPrefsExt.SetString(CONST.KEY_GAME_STATE, "ended");

        if (CONST.GAME_MODE == GameMode.Career && currentProfile.CanShowCongrats() && (CONST.APP_VERSION_TYPE == AppType.full || CONST.APP_TYPE == AppType.full))
        {
            currentProfile.MarkCongrats();
            Application.LoadLevel(CONST.CONGRATS);
        }
        else if (CONST.APP_TYPE == AppType.lite)
        {
            CONST.NEXT_LEVEL = CONST.SESSION_RESULT;
            Application.LoadLevel(CONST.UPGRADE_LITE);
        }
        else
        {
            Application.LoadLevel(CONST.SESSION_RESULT);
        }
    }
    /// <summary>
    /// Called every frame during round end. It ends only from an idle, grounded, level and upright
    /// skater by playing the round-end clip and scheduling exit_game after 4 s. Otherwise it steers
    /// toward that state by closing a manual or plant, or by pushing idle or the air idle.
    /// </summary>
    public void end_game() {
        CONST.GAME_STATE = GameState.ENDING;
        score_script.add_to_msgQ(new MSGPack("TimeUp", UIMSGPriority.P9));

        // Clean up balance in case users trick during endgame process. 
        score_script.toggle_button_state("balance_hide", "Balance");
        // After the round-end clip starts, myStat is no longer idle and interruption is locked, so
        // later calls cannot restart the sequence or replace the clip.
        if (myStat == "idle" & !inAir & !isGrind) {
            if (isReadyToEnd == true) {
                if (!advaceShadowEnabled)
                {
                    toggle_shadow(false);
                }
                isExiting = true;
                score_script.end_game();
                sound_script.play_audio("end");
                sCommand = "roundend";
                push_command();
                Invoke("exit_game", 4f);
            }
        }
        else if (isBalance == true) {
            if (myStat == "trickBU") {
                isOkToInterrupt = true;
                sCommand = "trickBU_end";
                push_command();
            }
            else if (myStat == "trickBD") {
                isOkToInterrupt = true;
                sCommand = "trickBD_end";
                push_command();
            }
            else if (myStat == "trickBL") {
                isOkToInterrupt = true;
                sCommand = "trickBL_end";
                push_command();
            }
            else if (myStat == "trickBR") {
                isOkToInterrupt = true;
                sCommand = "trickBR_end";
                push_command();
            }
            plantTrick = "none"; manualTrick = "none"; isBalance = false; isPlant = false;
        }
        else if (inAir == true) {
            animOverride = 0;
            sCommand = "idle_air";
            push_command();
        }
        else {
            animOverride = 0;
            sCommand = "idle";
            push_command();
        }
    }

    /// <summary>
    /// Fallback exit: it ends scoring and exits without waiting for the skater to settle.
    /// </summary>
    private void ForceExit () {
        isExiting = true;
        score_script.end_game();
        exit_game();
    }
    /// <summary>
    /// Called by UI pads; each records the press time and marks its pad as pressed for the UI.
    /// </summary>
    public void apply_button1() {
        last_1 = Time.time;
        ui_script.p1 = true;
    }
    public void apply_button2() {
        last_2 = Time.time;
        ui_script.p2 = true;
    }
    public void apply_button3() {
        last_3 = Time.time;
        ui_script.p3 = true;
    }
    public void apply_button4() {
        last_4 = Time.time;
        ui_script.p4 = true;
    }

    private float lastBalanceReleaseTime = 0f;

    /// <summary>
    /// Leaves a grind or balance. The time is always recorded first, which blocks new grinds for
    /// balanceLockTime. For grinds it plays the end sound and records the distance, then code 0
    /// returns to idle and code 1 bails. For balance, code 0 plays the matching end clip as a
    /// perfect trick, code 1 bails, and code 2 drops the balance silently and records the manual
    /// distance.
    /// </summary>
    public void release_balance_grind(string whatState, int releaseCode) {
        lastBalanceReleaseTime = Time.time;
        switch (whatState) {
            case "grind":
                if (rail_script.isSliding)
                {
                    sound_script.play_audio("sliding_end_fx");
                    calculate_slide_dist();
                }
                else
                {
                    sound_script.play_audio("grind_end_fx");
                    calculate_grind_dist();
                }

                switch (releaseCode) {
                    case 0:
                        isTrick = false; isGrind = false; isOkToInterrupt = true; rail_script.isNode = false;
                        rail_script.isOnSlider = false; rail_script.resetTrick = true;
                        animOverride = 0; sCommand = "idle"; push_command(); pop = 0f; remove_spark();
                        score_script.toggle_button_state("balance_hide", "Balance");
                        break;
                    case 1:
                        Debug.Log("Bail point: release_balance_grind -> grind ");
                        isOkToInterrupt = true; rail_script.isOnSlider = false; rail_script.resetTrick = true;
                        animOverride = 0; sCommand = "bail"; push_command(); isGrind = false; pop = 0f; remove_spark();
                        score_script.toggle_button_state("balance_hide", "Balance");
                        break;
                }
                break;
            case "balance":
                switch (releaseCode) {
                    case 0:
                        if (myStat == "trickBU") {
                            isOkToInterrupt = true;
                            sCommand = "trickBU_end";
                            push_command();
                            score_script.DoTricklistPerfect();
                        }
                        else if (myStat == "trickBD") {
                            isOkToInterrupt = true;
                            sCommand = "trickBD_end";
                            push_command();
                            score_script.DoTricklistPerfect();
                        }
                        else if (myStat == "trickBL") {
                            isOkToInterrupt = true;
                            sCommand = "trickBL_end";
                            push_command();
                            // Plants leave with a small speed of 0.1 so the skater rolls away from
                            // the lip.
                            mySpeed = 0.1f;
                            score_script.DoTricklistPerfect();
                        }
                        else if (myStat == "trickBR") {
                            isOkToInterrupt = true;
                            sCommand = "trickBR_end";
                            push_command();
                            mySpeed = 0.1f;
                            score_script.DoTricklistPerfect();
                        }
                        score_script.toggle_button_state("balance_hide", "Balance");
                        break;
                    case 1:
                        Debug.Log("Bail point: release_balance_grind -> balance ");
                        isBalance = false;
                        isOkToInterrupt = true;
                        sCommand = "bail"; push_command();
                        score_script.toggle_button_state("balance_hide", "Balance");
                        break;
                    case 2:
                        Debug.Log("balance_hide -> release_balance_grind");
                        isBalance = false;
                        animOverride = 0;
                        isOkToInterrupt = true;
                        score_script.toggle_button_state("balance_hide", "Balance");
                        calculate_manual_dist();
                        break;
                }
                break;
        }
    }
}
