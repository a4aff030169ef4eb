/*
 * Runs the in-game skating HUD: it builds the touch control prefabs and turns touches, tilt or
 * controller input into steering, pressure and button flags on the SkatingEngine held in gScript.
 * It also handles pause, resume and screen recording. Init must run first, because it sets the
 * static UI objects, INSTANCE and every button reference the other methods read; StartGame then
 * reveals the HUD and destroys the cinematic layer. Each call of update_UI chooses edit mode,
 * controller input through device_controls, or the touch path through UpdateUIForNormalMode, which
 * calls UpdateGameValue and UpdateButtonControl. Pausing spans two frames: pause_game or
 * PauseGameWithOverlay stops time and sets doPause, and Update then calls DelayedPause to open the
 * in-game options.
 */
using UnityEngine;

public class SkatingGUIHandler : MonoBehaviour {
	/// <summary>
	/// Engine that receives every steering value, pressure value and button flag this handler
	/// computes; it must be assigned before any input method runs, since none of them checks it for
	/// null.
	/// </summary>
	public SkatingEngine gScript;
    public SkatingEditModeHandler editModeHandler;
    /// <summary>
    /// Current UI mode set by ChangeUIMode; update_UI takes the edit-mode branch only when this is
    /// edit and the game is paused.
    /// </summary>
    public eUIMode MODE;
    /// <summary>
    /// Radius used to turn stick distance into the 0..1 pressure percentages in UpdateGameValue;
    /// Init sets it from the resolution text. It is separate from stickRadius, which clamps the
    /// knob position.
    /// </summary>
    public float sRadius;
    /// <summary>
    /// Shared static roots assigned by Init; OnScreenResize rescales the two root objects, and
    /// other methods look up child controls under UI_ELEMENTS_GO by name.
    /// </summary>
    public static GameObject UI_ELEMENTS_GO = null;
    public static GameObject UI_TEXT_GO = null;
    public static GameObject CINEMATIC_GO = null;
    /// <summary>
    /// Screen-space strip whose touches are never taken for the stick; Init replaces these starting
    /// values with the top tenth of the current screen.
    /// </summary>
    private Rect UpperUI = new Rect(0,270,480,50);
    /// <summary>
    /// Current speed divided by PLAYER_CONST.MAX_SPEED, refreshed in the steering paths so that
    /// faster skating lowers the speed factor used when computing rotation.
    /// </summary>
    private float steeringSpeedfactor;
    
    /// <summary>
    /// Read only by UpdateButtonControl, which clears it once the grab hold time has passed and
    /// copies it to gScript.button_2.
    /// </summary>
    public bool p1;
	public bool p2; // Grind = standart button
	public bool p3; // Kickflip < Heelflips etc 
	public bool p4; // Ollie = Beginning of Jumping Sequence
    private bool doPause;

	/// <summary>
	/// Acts as a single owner lock across the four action buttons: one button may claim it while it
	/// is NotActive, and only that button's release events give it back.
	/// </summary>
	public ButtonInput activeButton = ButtonInput.NotActive;
    
    #region variables
    /// <summary>
    /// True unless the stick lock preference is OFF; while true the stick base stays fixed instead
    /// of jumping to where the finger lands.
    /// </summary>
    private bool isStickLock;
	private bool isTouched;
	private bool uiInitialized;
	/// <summary>
	/// Half of the screen on the playing-hand side, set by ChangeUIMode; touches inside it go to
	/// the action buttons and are not taken for the stick.
	/// </summary>
	private Rect ButtonUIBlock;
	private UIButton grabBTN;
	private UIButton grindBTN;
	private UIButton kickBTN;
	private UIButton ollieBTN;
	private UIButton stickBTN;
	private UIButton stickBaseBTN;

	/// <summary>
	/// World-space centre of the stick base with x scaled by DELTA_RATIO; every distance and angle
	/// in the touch steering is measured from here.
	/// </summary>
	private Vector3 stickOrigin = Vector3.zero;
	/// <summary>
	/// Holds the stick base button and its centre point measured with zero offset; moving the base
	/// is done by offsetting from that centre.
	/// </summary>
	private GUI_INFO stickBaseGuiInfo;
	private UIButton pauseButton;

	private GameObject hudMusicGO;
	private GameObject cinematicMusicGO;
	private MusicBarController m_hudMusicBarController;
	private MusicBarController m_previewBarController;

	/// <summary>
	/// Half the base button's width, set each time the stick is used; the knob is clamped to this
	/// radius.
	/// </summary>
	private float stickRadius;
	private float m_percentageX;
	private float m_percentageY;
	private float m_rotation;
	private float m_tiltRotation;
	private float leftAxisValue;
	private float rightAxisValue;
	private SkatingInGameOption ingameOption;

	#endregion
	
    /// <summary>
    /// Lower bound for the horizontal scale applied in OnScreenResize, so a zero or negative ratio
    /// cannot collapse the UI.
    /// </summary>
    protected float minWidthRatio = 0.01f;

	/// <summary>
	/// Builds the HUD and must run before any other member is used. It loads the element and text
	/// prefabs for the current resolution and language, adding a tablet suffix on tablets, finds
	/// the controls by child name, wires the button delegates, applies saved opacity, steering and
	/// trucks preferences, and sets up edit mode and the music bars. It ends with the HUD hidden
	/// and only the cinematic layer shown.
	/// </summary>
	public void Init()
    {
        // Set first so other classes can reach this handler through the static field as soon as
        // setup begins.
        INSTANCE = this;

		p1 = false;
		p2 = false;
		p3 = false;
		p4 = false;

        if (RREtcetera.isTablet()){
					UI_ELEMENTS_GO = Instantiate(Resources.Load(CONST.UI_PREFAB_BASE_PATH + "UI_elements_"+CONST.GetResolutionText()+CONST.PrefabLanguageSuffix+"_TABLET")) as GameObject;
					// Only the x axis is stretched by DELTA_RATIO; the stick maths later
					// multiplies the base centre x by the same ratio so that touches and controls
					// line up.
					UI_ELEMENTS_GO.transform.localScale = new Vector3(CONST.DELTA_RATIO,1,1);
				}else{
					UI_ELEMENTS_GO = Instantiate(Resources.Load(CONST.UI_PREFAB_BASE_PATH + "UI_elements_"+CONST.GetResolutionText()+CONST.PrefabLanguageSuffix)) as GameObject;
					UI_ELEMENTS_GO.transform.localScale = new Vector3(CONST.DELTA_RATIO,1,1);
				}
		
		UI_TEXT_GO = Instantiate(Resources.Load(CONST.UI_PREFAB_BASE_PATH+"UI_text_" + CONST.GetResolutionText() + CONST.PrefabLanguageSuffix)) as GameObject;
		UI_TEXT_GO.transform.localScale = new Vector3(CONST.DELTA_RATIO,1,1);
		UI_ELEMENTS_GO.name = "RR_UI_ELEMENTS";
        UI_TEXT_GO.name = "RR_UI_TEXT";
		// The cinematic layer sits under the elements root, which is why the Hide broadcasts
		// further down must run in their order.
		CINEMATIC_GO = Utils.FindChildByName(UI_ELEMENTS_GO, "CINEMATIC");
    	Debug.Log(CINEMATIC_GO.name);
		GameObject stickBaseBTNGo = Utils.FindChildByName(UI_ELEMENTS_GO, "UI_analog_stick_base");
       
        stickBaseGuiInfo = new GUI_INFO();
        stickBaseGuiInfo.element = stickBaseBTNGo.GetComponent<UIButton>();
        stickBaseGuiInfo.centerPos = Vector3.zero; 
		// The knob and its base are found separately: the base defines the origin and radius, and
		// the knob is only moved by offset to show where the stick points.
		stickBTN = Utils.FindChildByName(UI_ELEMENTS_GO, "UI_analog_stick").gameObject.GetComponent<UIButton>();
		stickBaseBTN = stickBaseBTNGo.GetComponent<UIButton>();
		
		grabBTN = Utils.FindChildByName(UI_ELEMENTS_GO, "UI_hud_grab").GetComponent<UIButton>();
		grindBTN = Utils.FindChildByName(UI_ELEMENTS_GO, "UI_hud_grind").GetComponent<UIButton>();
		kickBTN = Utils.FindChildByName(UI_ELEMENTS_GO, "UI_hud_kick").GetComponent<UIButton>();
		ollieBTN = Utils.FindChildByName(UI_ELEMENTS_GO, "UI_hud_ollie").GetComponent<UIButton>();
		

		// Each action button gets a delegate that shares the activeButton lock, so only one action
		// can be held from touch at a time.
		grindBTN.AddInputDelegate(grindButtonDelegate);
		grabBTN.AddInputDelegate(grabButtonDelegate);
		kickBTN.AddInputDelegate(kcikButtonDelegate);
		ollieBTN.AddInputDelegate(ollieButtonDelegate);
		UIButton btn = Utils.FindChildByName(UI_ELEMENTS_GO, "UI_timer_hud").GetComponent<UIButton>();
		// The timer HUD doubles as the pause button and calls pause_game by its name as a string,
		// so renaming that method breaks pausing with no compile error.
		btn.scriptWithMethodToInvoke = this;
		btn.methodToInvoke = "pause_game";
		// Enlarges the pause button's touch area so it is easier to hit than the drawn timer.
		btn.touchScaleFactor = new Vector3(15, 3, 1) ;
		pauseButton = btn;
		// Loads isStickLock from preferences before the first touch frame; without it the field
		// would stay false.
		sync_stick_lock();
		OpacityLevel level = (OpacityLevel) PlayerPrefsExt.GetInt(CONST.KEY_UI_OPACITY ,(int)OpacityLevel.MAX);
		set_opacity(level);		
       
        SteeringSystem steer = (SteeringSystem) PlayerPrefsExt.GetInt(CONST.KEY_STEERING_MODE, (int)SteeringSystem.STICK);
        
        CONST.STERRING_TYPE = steer;
        
        int trucks_type = PlayerPrefsExt.GetInt(CONST.KEY_TRUCKS_TYPE, (int)TruckLevel.MEDIUM);
        
        // The stored trucks value is used directly as an index into TIGHTNESS_FACTOR, so it must
        // stay within that array's bounds.
        CONST.STEERING_VALUE = CONST.TIGHTNESS_FACTOR[trucks_type];
        
        Debug.Log("CONST.STEERING_VALUE-> "+CONST.STEERING_VALUE);
		// Pickup indicators are only kept in Career mode; every other mode hides all four.
		if (CONST.GAME_MODE != GameMode.Career)
        {
			hide_pickup_item();
		}
		
        UpperUI.x = 0;
        // Unity screen y grows upward, so this makes the top tenth of the screen the blocked
        // strip; on a 1920 by 1080 screen it covers y from 972 to 1080.
        UpperUI.y = Screen.height * 0.9f;
        UpperUI.width = Screen.width;
        UpperUI.height = Screen.height * 0.1f;
        // The edit mode handler is created here and supplies the side and bottom blocks and saved
        // offsets that the touch code reads later.
        editModeHandler = (SkatingEditModeHandler)gameObject.AddComponent(typeof(SkatingEditModeHandler));
        editModeHandler.InitializeEditMode();
		
		// Only the resolution text "1024" gets the larger stick radius; every other resolution
		// gets the smaller one.
		if (CONST.GetResolutionText() == "1024")
        {
            sRadius = CONST.STICK_RADIUS_IPAD;
        }else
        {
            sRadius = CONST.STICK_RADIUS_IPHONE;
        }
        // Hides everything, then unhides the cinematic child; swapping the order would leave the
        // cinematic hidden, since it lives under the elements root.
        UI_ELEMENTS_GO.BroadcastMessage("Hide", true, SendMessageOptions.DontRequireReceiver);
        UI_TEXT_GO.BroadcastMessage("Hide", true, SendMessageOptions.DontRequireReceiver);
        CINEMATIC_GO.BroadcastMessage("Hide", false, SendMessageOptions.DontRequireReceiver);
		
		// Disable game state UI element at the beginning.
		disabe_input ();
		
		// Both music bars are looked up by path and start inactive; the cinematic one sits under
		// CINEMATIC and is destroyed with it in StartGame.
		hudMusicGO = UI_ELEMENTS_GO.transform.FindChild ("HUD_MUSIC").gameObject;
		m_hudMusicBarController = hudMusicGO.AddComponent<MusicBarController>();
		
		cinematicMusicGO = UI_ELEMENTS_GO.transform.FindChild ("CINEMATIC/UIMusic").gameObject;
		
		hudMusicGO.SetActive (false);
		cinematicMusicGO.SetActive (false);

		// On the two TV platforms checked by RREtcetera the touch controls and the pause button
		// are hidden from the start.
		if(RREtcetera.IsAmazonFireTV() || RREtcetera.IsGoogleTV())
        {
            SetUIActive(false);
            pauseButton.Hide(true);
        }
    }

    public static SkatingGUIHandler INSTANCE;

    /// <summary>
    /// Finger id that currently owns the stick, or -1 when none does; it persists across frames so
    /// one finger keeps control while others press buttons.
    /// </summary>
    private int currentFingerId = -1;
    /// <summary>
    /// Consecutive frames the owning finger has been steering; once above zero, the finger keeps
    /// driving the stick even after it leaves the small start radius.
    /// </summary>
    private int stickTouchHoldCount = 0;
    
    #region For Input System
    void OnActivity(bool isActive)
    {
    }
    void OnTouch()
    {
    }
    
    /// <summary>
    /// Handles start and device-back events: while paused with no popup showing it closes the trick
    /// list and resumes, otherwise it pauses. Events already marked dirty are ignored, and the
    /// handler marks dirty each event it acts on.
    /// </summary>
    void OnControllerBack(ref eInputEvent evt)
    {		
        Debug.Log("OnControllerBack-->>> " + GetType().ToString() +" Event Type: " +evt.controllerType);
		if(!evt.isDirty)
        {
            // A paused game with a popup open leaves the event unmarked, so the popup is not
            // dismissed by a resume here.
            if (CONST.GAME_STATE == GameState.PAUSED)
            {
                if (!PopUpController.GetInstance().IsPopupActive())
                {
                    if (ingameOption != null)
                        ingameOption.HideTrickList();
                    resume_game();
                    evt.isDirty = true;
                }
            }
            else
            {
                evt.isDirty = true;
                pause_game();    
            }            
        }
    }

    protected void OnEnable()
    {
        // Binding in OnEnable and unbinding in OnDisable keeps the input callbacks only while this
        // component is active; the fresh delegate instances in OnDisable wrap the same methods on
        // this object, so C# delegate equality matches them with the bound ones.
        RRInput.Instance.BindListenToActivity(new RRControllerBase.RRControllerBoolEvent(OnActivity));
        RRInput.Instance.BindListenToTouch(new RRControllerBase.RRControllerBaiscEvent(OnTouch));
        RRInput.Instance.BindStartEvent(new RRControllerBase.RRControllerEvent(OnControllerBack));
        RRInput.Instance.BindDeviceBackEvent(new RRControllerBase.RRControllerEvent(OnControllerBack));
        
    }
    protected  void OnDisable()
    {
        RRInput.Instance.UnbindListenToActivity(new RRControllerBase.RRControllerBoolEvent(OnActivity));
        RRInput.Instance.UnbindListenToTouch(new RRControllerBase.RRControllerBaiscEvent(OnTouch));
        RRInput.Instance.UnbindStartEvent(new RRControllerBase.RRControllerEvent(OnControllerBack));
        RRInput.Instance.UnbindDeviceBackEvent(new RRControllerBase.RRControllerEvent(OnControllerBack));
    }
    
    #endregion
	#region Music Bar Metod

	/// <summary>
	/// Activates and unhides the HUD music bar, then passes the text to the controller that Init
	/// attached.
	/// </summary>
	public void ShowHUDMusicBar(string text){
		hudMusicGO.SetActive(true);
		hudMusicGO.BroadcastMessage("Hide",false,SendMessageOptions.DontRequireReceiver);
		m_hudMusicBarController.UpdateMusicText(text);
		m_hudMusicBarController.ShowText();
	}
	
	/// <summary>
	/// Attaches a fresh MusicBarController on each call, with no animation delay and a hide timer
	/// of 20, then shows the text. The object lives under CINEMATIC, so this has to be called
	/// before StartGame destroys that layer.
	/// </summary>
	public void ShowCinematicMusicBar(string text){
		cinematicMusicGO.SetActive(true);
		m_previewBarController = cinematicMusicGO.AddComponent<MusicBarController>();
		m_previewBarController.ANIM_TIMER = 0f;
		m_previewBarController.HIDE_TIMER = 20;
		m_previewBarController.UpdateMusicText(text);
		m_previewBarController.ShowText();
	}

	#endregion
	/// <summary>
	/// Clears any leftover loading screen objects once the scene runs, and starts recording only
	/// when the recorder is enabled, supported and the device quality allows it.
	/// </summary>
	void Start(){
		LoadingScreenHandler[] objects = (LoadingScreenHandler[])FindObjectsOfType(typeof(LoadingScreenHandler));

		foreach (LoadingScreenHandler go in objects) {
			Destroy(go.gameObject);
		}

		if (DorbeBex.DorbeBexs.GetInstance().Recorder.Enabled)
        {
            if (DorbeBex.DorbeBexs.GetInstance().Recorder.IsSupported() && CONST.GetDeviceQuality().HasKamcord)
            {
                DorbeBex.DorbeBexs.GetInstance().Recorder.StartRecording();
            }
       }
	}
	
	/// <summary>
	/// Reveals the HUD and text layers and destroys the cinematic layer, then starts scoring.
	/// Pickup items are hidden again outside Career mode because the show broadcast has just
	/// unhidden them.
	/// </summary>
	public void StartGame()
    {
        UI_ELEMENTS_GO.BroadcastMessage("Hide", false, SendMessageOptions.DontRequireReceiver);
        UI_TEXT_GO.BroadcastMessage("Hide", false, SendMessageOptions.DontRequireReceiver);
        Destroy(CINEMATIC_GO);
        SkatingScoreHandler.INSTANCE.StartGame();
        if (CONST.GAME_MODE != GameMode.Career)
        {
            hide_pickup_item();
        }
    }

    /// <summary>
    /// Stops recording under the same three checks that Start uses to begin it.
    /// </summary>
    public void restart_game()
    {
        if (DorbeBex.DorbeBexs.GetInstance().Recorder.Enabled)
        {
            if (DorbeBex.DorbeBexs.GetInstance().Recorder.IsSupported() && CONST.GetDeviceQuality().HasKamcord)
            {
                DorbeBex.DorbeBexs.GetInstance().Recorder.StopRecording();
            }
       }
    }

    public void exit_game()
    {
        if (DorbeBex.DorbeBexs.GetInstance().Recorder.Enabled)
        {
            if ( DorbeBex.DorbeBexs.GetInstance().Recorder.IsSupported() && CONST.GetDeviceQuality().HasKamcord)
            {
                DorbeBex.DorbeBexs.GetInstance().Recorder.StopRecording();
            }
       }
    }
    
    #region UI buttons Delegate

	/// <summary>
	/// Grind button delegate, and the pattern shared by the grab, kick and ollie delegates. PRESS
	/// or a DRAG onto the button claims activeButton if it is free and fires the action; NO_CHANGE
	/// or DRAG while this button owns the lock fires it again for each held event; any release, tap
	/// or move-off frees the lock only if this button owns it. Nothing happens while paused.
	/// </summary>
	void grindButtonDelegate(ref POINTER_INFO ptr)
    {
        if (CONST.GAME_STATE == GameState.PAUSED)
            return;
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS|| ptr.evt == POINTER_INFO.INPUT_EVENT.DRAG)
        {
            // A DRAG with the lock free counts as a press, so sliding a finger onto the button
            // starts the action.
            if (activeButton == ButtonInput.NotActive)
            {
                activeButton = ButtonInput.GrindButton;
				gScript.apply_button1();
                return;
            }
        }
        if(ptr.evt == POINTER_INFO.INPUT_EVENT.NO_CHANGE || ptr.evt == POINTER_INFO.INPUT_EVENT.DRAG)
        {
            if (activeButton == ButtonInput.GrindButton)
            {
				gScript.apply_button1();
                return;
            }
        }
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF || ptr.evt == POINTER_INFO.INPUT_EVENT.TAP || ptr.evt == POINTER_INFO.INPUT_EVENT.MOVE_OFF)
        {
            if (activeButton == ButtonInput.GrindButton)
            {
                activeButton = ButtonInput.NotActive;
            }
        }
	}
	void grabButtonDelegate(ref POINTER_INFO ptr)
	{
        if (CONST.GAME_STATE == GameState.PAUSED)
            return;
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS || ptr.evt == POINTER_INFO.INPUT_EVENT.DRAG)
        {
            if (activeButton == ButtonInput.NotActive)
            {
                // Grab cannot claim the lock while the engine state is "bail"; once claimed, the
                // repeat branch below still fires grab.
                if (gScript.MyStat != "bail")
                {
                    activeButton = ButtonInput.GrabButton;
                    gScript.apply_button2();
                    return;
                }
            }
        }
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.NO_CHANGE || ptr.evt == POINTER_INFO.INPUT_EVENT.DRAG)
        {
            if (activeButton == ButtonInput.GrabButton)
            {
				gScript.apply_button2();
                return;
            }
        }
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF || ptr.evt == POINTER_INFO.INPUT_EVENT.TAP || ptr.evt == POINTER_INFO.INPUT_EVENT.MOVE_OFF)
        {
            if (activeButton == ButtonInput.GrabButton)
            {
                activeButton = ButtonInput.NotActive;
            }
        }
	}
	
	void kcikButtonDelegate(ref POINTER_INFO ptr)
	{
        if (CONST.GAME_STATE == GameState.PAUSED)
            return;
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS || ptr.evt == POINTER_INFO.INPUT_EVENT.DRAG)
        {
            if (activeButton == ButtonInput.NotActive)
            {
                activeButton = ButtonInput.KickButton;
				gScript.apply_button3();
                return;
            }
        }
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.NO_CHANGE || ptr.evt == POINTER_INFO.INPUT_EVENT.DRAG)
        {
            if (activeButton == ButtonInput.KickButton)
            {
				gScript.apply_button3();
                return;
            }
        }
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF || ptr.evt == POINTER_INFO.INPUT_EVENT.TAP || ptr.evt == POINTER_INFO.INPUT_EVENT.MOVE_OFF)
        {
            if (activeButton == ButtonInput.KickButton)
            {
                activeButton = ButtonInput.NotActive;
            }
        }
	}
	
	void ollieButtonDelegate(ref POINTER_INFO ptr)
	{
        if (CONST.GAME_STATE == GameState.PAUSED)
            return;
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS || ptr.evt == POINTER_INFO.INPUT_EVENT.DRAG)
        {
            if (activeButton == ButtonInput.NotActive)
            {
                activeButton = ButtonInput.OllieButton;
				gScript.apply_button4();
                return;
            }
        }
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.NO_CHANGE || ptr.evt == POINTER_INFO.INPUT_EVENT.DRAG)
        {
            if (activeButton == ButtonInput.OllieButton)
            {
				gScript.apply_button4();
                return;
            }
        }
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF || ptr.evt == POINTER_INFO.INPUT_EVENT.TAP || ptr.evt == POINTER_INFO.INPUT_EVENT.MOVE_OFF)
        {
            if (activeButton == ButtonInput.OllieButton)
            {
                activeButton = ButtonInput.NotActive;
            }
        }
    }
    #endregion
    /// <summary>
    /// Sets the mode and clears uiInitialized so the next update_UI resets control offsets and hand
    /// position. In normal mode the button block becomes the right half of the screen for
    /// right-handed play and the left half otherwise; in edit mode the edit handler refreshes
    /// instead.
    /// </summary>
    public void ChangeUIMode(eUIMode _mode)
    {
        Debug.Log("_mode=" + _mode);
        MODE = _mode;
        if (MODE == eUIMode.normal)
        {
            if(CONST.PLAYING_HAND == PlayingHand.RightHanded)
            {
                ButtonUIBlock = new Rect(Screen.width / 2f, 0, Screen.width / 2f, Screen.height);
            }
            else
            {
                ButtonUIBlock = new Rect(0, 0, Screen.width / 2f, Screen.height);
            }
        }
        else if (MODE == eUIMode.edit)
        {
            editModeHandler.UpdateEditMode();
        }
        uiInitialized = false;
    }
	
	/// <summary>
	/// Shows or hides the stick and the four action buttons together; on the TV platforms the pause
	/// button is hidden again each time.
	/// </summary>
	void SetUIActive(bool isActive)
    {	
		
		stickBaseBTN.gameObject.SetActive(isActive);
		stickBTN.gameObject.SetActive(isActive);
		grabBTN.gameObject.SetActive(isActive);
		grindBTN.gameObject.SetActive(isActive);
		kickBTN.gameObject.SetActive(isActive);
		ollieBTN.gameObject.SetActive(isActive);
		if(RREtcetera.IsAmazonFireTV() || RREtcetera.IsGoogleTV())
        {
            pauseButton.Hide(true);
        }
    }
    
    /// <summary>
    /// Does one round of input work. The first call after Init or ChangeUIMode resets control
    /// offsets and reloads the playing hand. Then edit mode runs if the game is paused in edit
    /// mode, and otherwise, while playing, non-touch input goes to device_controls, the TV
    /// platforms hide the touch controls, and touch input drives the HUD.
    /// </summary>
    public void update_UI()
    {
        if (!uiInitialized)
        {
            uiInitialized = true;
    
            // The base centre is measured with zero offset before the saved offset is applied, so
            // later offsets computed as touch minus centre are relative to the base's default
            // position.
            stickBaseGuiInfo.element.SetOffset(Vector3.zero);
            stickBaseGuiInfo.centerPos = stickBaseGuiInfo.element.GetCenterPoint();
            stickBaseBTN.SetOffset(SkatingEditModeHandler.GetUIData(CONST.KEY_STICK_BASE_OFFSET));
            // The knob takes the base's saved offset so that it starts centred on the base.
            stickBTN.SetOffset(SkatingEditModeHandler.GetUIData(CONST.KEY_STICK_BASE_OFFSET));
            grabBTN.SetOffset(Vector3.zero);
            grindBTN.SetOffset(Vector3.zero);
            kickBTN.SetOffset(Vector3.zero);
            ollieBTN.SetOffset(Vector3.zero);
            
         
			CONST.PLAYING_HAND = SkatingEditModeHandler.GetHandSettings();
            editModeHandler.setHandPosition(CONST.PLAYING_HAND);
            
        
        }
        
        // Cleared on every call, so GetUIStickAxis reads zero unless UpdateGameValue sets the
        // values during this same call.
        m_percentageX = 0;
        m_percentageY = 0;
        if (MODE == eUIMode.edit && CONST.GAME_STATE == GameState.PAUSED)
        {
            SetUIActive(true);
            editModeHandler.UpdateUIForEditMode();    
        }
        
        else if (CONST.GAME_STATE == GameState.PLAYING)
        {
            if (CONST.GetInputMode() != RRInput.InputMode.Touch)
            {
                SetUIActive(false);
                device_controls();
            }
            else if(RREtcetera.IsAmazonFireTV() || RREtcetera.IsGoogleTV())
            {
                SetUIActive(false);
            }
            else
            {
                SetUIActive(true);
                UpdateUIForNormalMode();
            }
        }

    }

    /// <summary>
    /// Returns the last stick percentages, each from 0 to 1 with no sign, as computed by
    /// UpdateGameValue.
    /// </summary>
    public Vector2 GetUIStickAxis()
    {
        return new Vector2(m_percentageX, m_percentageY);
    }
    
    /// <summary>
    /// Touch steering for one frame. It picks the finger that owns the stick, clamps the knob to
    /// the base radius, sends the normalised stick vector and steering values to the engine, and
    /// otherwise moves the floating base to a new touch. It then refreshes the button flags and, in
    /// tilt mode, steers from the accelerometer.
    /// </summary>
    private void UpdateUIForNormalMode()
    {
        bool GET_MOUSE_INPUT = false;
        Vector3 lastTouchPosition = Vector3.zero;
        bool isTouching = false;
		int currentTouchedFingerId = -1; 
		Vector3 touchPosition = Vector3.zero;
        // multitouch condition
        if (Input.touchCount > 0 || (GET_MOUSE_INPUT && Input.GetMouseButton(0)))
        {
            for (int i = 0; i < Input.touchCount || (GET_MOUSE_INPUT && i < 1); i++)
            {
                Touch touch = new Touch();
                if (GET_MOUSE_INPUT)
				{	touchPosition = Input.mousePosition;
					currentTouchedFingerId = 0;
				}
                else
                {
                    touch = Input.GetTouch(i);
                    touchPosition = touch.position;
					currentTouchedFingerId = touch.fingerId;
                }
                if (GET_MOUSE_INPUT || touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
                {                    
					// With no owner yet, the first touch outside the top strip and the button
					// block claims the stick; touches inside those areas leave it unclaimed.
					if (currentFingerId == -1)
                    {
                        if (UpperUI.Contains(touchPosition) || ButtonUIBlock.Contains(touchPosition)) // if touch on UI Object
                        {
                            currentFingerId = -1; 
                        }
						else
                        {
                            currentFingerId = currentTouchedFingerId;
                        }
					}	
	                    
	                   #region update control
						if(currentFingerId == currentTouchedFingerId)
						{
	                    	lastTouchPosition = touchPosition;
	                    
	                        if (UpperUI.Contains(lastTouchPosition))
	                        {
	                            isTouched = false;
	                        }
	                        else
	                        {
	                            if (ButtonUIBlock.Contains(lastTouchPosition))
	                            {
	                                isTouched = false;
	                            }
	                            else
	                            {
	                                isTouched = true;
	                            }
	                            // Depth 10 in front of the render camera turns the screen touch
	                            // into the same world plane as the UI controls.
	                            Vector3 worldPoint = stickBaseGuiInfo.element.renderCamera.ScreenToWorldPoint(new Vector3(lastTouchPosition.x, lastTouchPosition.y, 10));
	                            stickOrigin = stickBaseBTN.GetCenterPoint();
	                            // Scaled by DELTA_RATIO because the base's centre is reported
	                            // before the root's horizontal stretch, while the touch point is
	                            // in world space.
	                            stickOrigin.x = stickOrigin.x * CONST.DELTA_RATIO;
	                            stickOrigin.z = -15;
	
	                            Vector3 touchPoint = worldPoint - stickOrigin; 
	                            
	                            float vLength = touchPoint.magnitude;
	                            // Steering starts only when the finger lands within
	                            // MAGNITUDE_FACTOR of the base centre; after that the hold count
	                            // keeps it steering wherever the finger moves.
	                            if (vLength < CONST.MAGNITUDE_FACTOR || stickTouchHoldCount > 0 || stickTouchHoldCount > 0)
	                            {
	                                isTouching = true;
	                                stickTouchHoldCount++;
	                            }
	                            else
	                            {
	                                stickTouchHoldCount = 0;
	                            }
	                        }
						}
	                    #endregion
                }
                else
                {
                    // An ended or cancelled phase on the owning finger releases ownership, so the
                    // next touch outside the UI areas can claim the stick.
                    if (currentTouchedFingerId == currentFingerId)
                    {
                        currentFingerId = -1; 
                    }
                }
            }
            // With no owner after all touches are scanned, the stick snaps back to its saved
            // position and all direction and pressure values are cleared.
            if (currentFingerId == -1)
            {
                isTouched = false;
                isTouching = false;
                reset_stick();
              
            }
        }
        else // else reset UI
        {
            isTouched = false;
            isTouching = false;
            reset_stick();
            currentFingerId = -1;
            stickTouchHoldCount = 0;
            
        }
        
        if (isTouching && (isStickLock || stickTouchHoldCount > 0))
        {
				stickRadius = stickBaseBTN.width/2f;
				
                Vector3 worldPoint = stickBaseGuiInfo.element.renderCamera.ScreenToWorldPoint(new Vector3(lastTouchPosition.x, lastTouchPosition.y, 10));
                Vector3 diff = worldPoint - stickOrigin;
                float length = diff.magnitude;

                Vector3 dir = Vector3.zero;
                if (length > float.Epsilon)
                    dir = diff / length;
                
                // Point on the base rim in the direction of the touch. For example, with radius 1
                // and the touch 3 right and 4 up of the origin, the length is 5 and the rim point
                // is 0.6 right and 0.8 up; the touch lies past it, so both values are clamped to
                // the rim.
                Vector3 limitPosition = diff * (stickRadius / length);
				float limitX = stickOrigin.x + limitPosition.x;
				float limitY = stickOrigin.y + limitPosition.y;

				float valueX = worldPoint.x;
				float valueY = worldPoint.y;

                // A touch inside the rim stays where it is: with the touch at 0.3 and 0.4 the rim
                // point is still 0.6 and 0.8, and neither test moves it.
                if ((valueX > stickOrigin.x && valueX >= limitX) || 
                    (valueX < stickOrigin.x && valueX < limitX))
                    valueX = limitX;
                if ((valueY > stickOrigin.y && valueY >= limitY) ||
                    (valueY < stickOrigin.y && valueY <= limitY))
                    valueY = limitY;
                Debug.DrawLine(stickOrigin, worldPoint, Color.grey);
                Debug.DrawLine(stickOrigin, new Vector3(valueX, valueY, worldPoint.z + 1), Color.green);




                // Offset from the origin divided by the radius, so each component ends up between
                // -1 and 1; the knob is then placed at that offset times the radius from the base.
                Vector2 value = new Vector2(valueX, valueY) - new Vector2(stickOrigin.x, stickOrigin.y);
                value /= stickRadius;
				
                stickBTN.SetOffset (stickBaseBTN.offset + new Vector3 (value.x * stickRadius, value.y * stickRadius,0));
                gScript.RawStickNorm = value;
                UpdateGameValue(valueX, valueY, worldPoint.x, worldPoint.y);
        }
        else
        {
                // When not steering and the lock is off, a fresh touch outside the edit handler's
                // side and bottom blocks moves the base and knob under the finger, which is how
                // the floating stick follows where the thumb lands.
                if (!isStickLock && stickTouchHoldCount <= 1)
                {
                    if (isTouched)
                    {
                        if (!editModeHandler.SideUIBlock.Contains(lastTouchPosition) && !editModeHandler.BottomUIBlock.Contains(lastTouchPosition))
                        {
                            Vector3 stickPos = stickBaseBTN.renderCamera.ScreenToWorldPoint(new Vector3(lastTouchPosition.x, lastTouchPosition.y, 10));

                            stickBaseBTN.SetOffset(stickPos - stickBaseGuiInfo.centerPos);
                            stickBTN.SetOffset(stickBaseBTN.offset);
                        }
                    }
                }
                m_rotation = 0;
                steeringSpeedfactor = (gScript.MySpeed) / PLAYER_CONST.MAX_SPEED;

                // With no stick input the target heading is the skater's current heading, so no
                // turn is requested.
                gScript.vRot = gScript.m_trans.eulerAngles.y;
                gScript.RawStickNorm = new Vector2(0, 0);
        }

        UpdateButtonControl();
        
        // Tilt steering runs after the touch path and overwrites vRot from the accelerometer; it
        // is skipped while the engine has movement locked.
        if(CONST.STERRING_TYPE == SteeringSystem.TILT && !gScript.isMoveingLock)
        {
            Vector3 acceler = Input.acceleration;
            
            // A change in tilt direction drops the built-up rotation to zero, so the turn reverses
            // at once instead of easing back through centre.
            if (Mathf.Sign(acceler.x) < 0 && m_tiltRotation > 0)
            {
                m_tiltRotation = 0;
            }
            else if (Mathf.Sign(acceler.x) > 0 && m_tiltRotation < 0)
            {
                m_tiltRotation = 0;
            }
            float scale = CONST.LOW_SPEED_ROTATION_SMOOTH;
            float dest = CONST.MIN_ROTATION;
            float val = Mathf.Abs(acceler.x);

			if (Mathf.Abs(acceler.x) <= CONST.ACCEL_DEAD_ZONE)
            {
                scale = 0;
                dest = 0;
            }
            
            dest = Mathf.Lerp (CONST.MIN_ROTATION, CONST.MAX_ROTATION, val);
            // Eases the tilt rotation toward the signed target at a rate of scale/30 per frame,
            // then scales it by the trucks tightness setting.
            m_tiltRotation = Mathf.Lerp (m_tiltRotation, Mathf.Sign (acceler.x) * dest, 1f / 30 * scale) * CONST.STEERING_VALUE;
            gScript.vRot = (gScript.camSkate.CamboxRoot.transform.eulerAngles.y + m_tiltRotation);
            gScript.PressureX = Mathf.Abs(acceler.y);
            gScript.PressureY =Mathf.Abs(acceler.x);
        }
            
    }
	 
	/// <summary>
	/// Turns the clamped stick point into engine values. The x and y distances from the origin
	/// divided by sRadius give the pressures; the angle between straight up and the raw touch sets
	/// pushing, turning and the four direction flags. It returns at once while movement is locked.
	/// </summary>
	private void UpdateGameValue(float stickX, float stickY, float touchX, float touchY)
    {


        if (gScript.isMoveingLock)
            return;
        float xDistance = Vector3.Distance(new Vector3(stickX, 0, 1), new Vector3(stickOrigin.x, 0, 1));
        float yDistance = Vector3.Distance(new Vector3(0, stickY, 1), new Vector3(0, stickOrigin.y, 1));

		if (xDistance > 0)
		{
			// For example, with sRadius 2 and the stick 1 unit right of the origin this gives 0.5;
			// anything past sRadius caps at 1.
			m_percentageX = Mathf.Clamp(xDistance / sRadius, 0, 1);
		}
		else
		{
			m_percentageX = 0;
		}
		
		if (yDistance > 0)
		{
			m_percentageY = Mathf.Clamp(yDistance / sRadius, 0, 1);
			gScript.LastPressureY = m_percentageY;
		}
		else
		{
			m_percentageY = 0;
		}
		
		// In tilt mode the tilt code sets the pressures instead, so the stick values are kept only
		// in the percentage fields and LastPressureY.
		if (CONST.STERRING_TYPE == SteeringSystem.STICK)
		{
         	gScript.PressureX = m_percentageX;
			gScript.PressureY = m_percentageY;
		}
		
        Vector3 origin = new Vector3(stickOrigin.x , stickOrigin.y + sRadius, 1 ) - new Vector3(stickOrigin.x , stickOrigin.y  , 1);
        Vector3 target = new Vector3(touchX, touchY, 1) - new Vector3(stickOrigin.x, stickOrigin.y, 1);
        // Angle from straight up to the touch, from 0 to 180 with no side; touchX decides left or
        // right below. At 30 degrees the skater pushes and moves; at 100 degrees he moves without
        // pushing; past 135 he stops steering.
        float turnValue = Vector3.Angle(origin, target);

        bool isMoving = false;

        if (turnValue <= 135)
        {
            if (turnValue < 85 && yDistance > 0)
            {
                gScript.push_skater();
            }
            isMoving = true;
        }
        else
        {
            isMoving = false;
        }
        // Reverses in the same way as tilt: crossing to the other side drops the built-up rotation
        // to zero before easing toward the new side.
        if (Mathf.Sign(target.x) < 0 && m_rotation > 0)
        {
            m_rotation = 0;
        }
        else if (Mathf.Sign(target.x) > 0 && m_rotation < 0)
        {
            m_rotation = 0;
        }
        
        if (isMoving && CONST.STERRING_TYPE == SteeringSystem.STICK && gScript.MyStat != "bail" && !gScript.isMoveingLock)
        {
			
			steeringSpeedfactor = (gScript.MySpeed) / PLAYER_CONST.MAX_SPEED;
			// Lower speed gives a larger factor, kept between the MIN and MAX speed factors;
			// mostly vertical input uses it to pick the turn target.
			float speedFactor = Mathf.Clamp(CONST.MAX_SPEED_FACTOR - steeringSpeedfactor, CONST.MIN_SPEED_FACTOR, CONST.MAX_SPEED_FACTOR);
			float scale = CONST.LOW_SPEED_ROTATION_SMOOTH;
            float dest = CONST.MIN_ROTATION;
            float val = Mathf.Clamp(turnValue / 135f, 0, 135f);
            // A clear sideways push turns by how far the stick is out along x; otherwise a mostly
            // vertical push turns by the speed factor; a stick inside both dead zones keeps the
            // minimum rotation and the low smoothing.
            if (xDistance >= CONST.STEERING_X_DEAD_ZONE)
            {
                dest = Mathf.Lerp(CONST.MIN_ROTATION, CONST.MAX_ROTATION, m_percentageX);
                scale = CONST.HIGH_SPEED_ROTATION_SMOOTH;
            }
            else if(yDistance >= CONST.STEERING_Y_DEAD_ZONE)
            {
				
                dest = Mathf.Lerp(CONST.MIN_ROTATION, CONST.MAX_ROTATION, speedFactor);
				scale = CONST.HIGH_SPEED_ROTATION_SMOOTH;
            }
            
			m_rotation = Mathf.Lerp (m_rotation, Mathf.Sign (target.x) * dest, val * 1f / 30 * scale) * CONST.STEERING_VALUE;
			gScript.vRot = (gScript.camSkate.CamboxRoot.transform.eulerAngles.y + m_rotation);
        }
        else
        {
            m_rotation = 0;
            steeringSpeedfactor = (gScript.MySpeed) / PLAYER_CONST.MAX_SPEED;
            gScript.vRot = gScript.m_trans.eulerAngles.y;
        }


        gScript.button_U = false;
        gScript.button_D = false;
        gScript.button_L = false;
        gScript.button_R = false;

        // Direction flags: below 45 degrees sets up; 45 to 90 sets left or right; 90 to 135 sets
        // left or right; 135 to 150 sets down plus a side; above 150 sets down only. Exactly 90
        // sets none.
        if (turnValue < 90)
        {
            if (turnValue < 45)
            {
                gScript.button_U = true;
            }
            else
            {
                if (touchX < stickOrigin.x)
                    gScript.button_L = true;
                else
                    gScript.button_R = true;
            }
        }
        else if(turnValue > 90)
        {
            if (turnValue > 150)
            {
                gScript.button_D = true;
            }
            else
            {
                if (turnValue >= 135)
                {
                    gScript.button_D = true;
                }
                if (touchX < stickOrigin.x)
                    gScript.button_L = true;
                else
                    gScript.button_R = true;
            }
        }
    }
    
    /// <summary>
    /// Clears each held flag once the time since its engine timestamp exceeds that action's hold
    /// time, then copies the flags to the engine. p1 goes to button_2 and p2 to button_1, while p3
    /// and p4 keep their numbers.
    /// </summary>
    private void UpdateButtonControl()
    {
        float delta_1 = Time.time - gScript.last_1;
        float delta_2 = Time.time - gScript.last_2;
        float delta_3 = Time.time - gScript.last_3;
        float delta_4 = Time.time - gScript.last_4;

        if (delta_1 > CONST.GRAB_HOLD_TIME)
        {
            p1 = false;
        }

        if (delta_2 > CONST.GRIND_HOLD_TIME)
        {
            p2 = false;
        }

        if (delta_3 > CONST.KICK_HOLD_TIME)
        {
            p3 = false;
        }

        if (delta_4 > CONST.OLLIE_HOLD_TIME)
        {
            p4 = false;
        }

        gScript.button_2 = p1;
        gScript.button_1 = p2;
        gScript.button_3 = p3;
        gScript.button_4 = p4;

    }

    /// <summary>
    /// Controller and keyboard input. Axis1 and keys Action1 and Action3 give up and down, Axis0
    /// and keys Action0 and Action2 give left and right with smoothed rotation, the pressures come
    /// from the same inputs, and keys Action4 to Action7, plus the space bar for ollie, fire the
    /// four actions.
    /// </summary>
    void device_controls ()
    {		
		gScript.LastPressureY = gScript.PressureY;
        bool getInput = false;
		// Reset to zero on every call, so each SmoothDamp step starts from rest rather than
		// carrying speed from the last frame.
		float velocity = 0;
        #region Up/Down

        if ((RRInput.Instance.GetAxis(RRInput.eAxis.Axis1) > 0) || RRInput.Instance.GetKey(RRInput.eKey.Action1))
        {
            gScript.button_U = true;
        }
        else
        {
            gScript.button_U = false;
        }
        if ((RRInput.Instance.GetAxis(RRInput.eAxis.Axis1) < 0) || RRInput.Instance.GetKey(RRInput.eKey.Action3))
        {
            gScript.button_D = true;
        }
        else
        {
            gScript.button_D = false;
        }
        #endregion

        #region Left/Right
        if ((RRInput.Instance.GetAxis(RRInput.eAxis.Axis0) < 0) || RRInput.Instance.GetKey(RRInput.eKey.Action0))
        {
            float val = 0;
            if ((RRInput.Instance.GetAxis(RRInput.eAxis.Axis0)) < 0)
            {
                leftAxisValue = Mathf.SmoothDamp(leftAxisValue, RRInput.Instance.GetAxis(RRInput.eAxis.Axis0), ref velocity, Time.deltaTime*CONST.DEVICE_INPUT_SMOOTHING);
            }
            else if(RRInput.Instance.GetKey(RRInput.eKey.Action0))
            {
                leftAxisValue = Mathf.SmoothDamp(leftAxisValue, -1, ref velocity, Time.deltaTime * CONST.DEVICE_INPUT_SMOOTHING);
            }
            else
            {
                leftAxisValue = 0;
            }
            val = leftAxisValue;
            steeringSpeedfactor = (gScript.MySpeed) / PLAYER_CONST.MAX_SPEED;
            float speedFactor = Mathf.Clamp(CONST.MAX_SPEED_FACTOR - steeringSpeedfactor, CONST.MIN_SPEED_FACTOR, CONST.MAX_SPEED_FACTOR);
            
            float dest = CONST.MAX_ROTATION;
            float scale = CONST.HIGH_SPEED_ROTATION_SMOOTH;
            
            // Eases rotation toward the negative maximum at a rate scaled by how far the input is
            // pushed and by the speed factor, then applies the trucks tightness.
            m_rotation = Mathf.Lerp (m_rotation, -dest, Mathf.Abs(val)*speedFactor * 1f / 30 * scale) * CONST.STEERING_VALUE;
		
			gScript.button_L = true;
        }
        else
        {
            // The rotation is cleared only on the first frame after left is released, while the
            // flag from the last frame is still set.
            if (gScript.button_L)
            {
                m_rotation = 0;
                steeringSpeedfactor = (gScript.MySpeed) / PLAYER_CONST.MAX_SPEED;
            }
            gScript.button_L = false;
            leftAxisValue  = 0;
        }

        if ((RRInput.Instance.GetAxis(RRInput.eAxis.Axis0) > 0) || RRInput.Instance.GetKey(RRInput.eKey.Action2))
        {
            float val = 0;
            if ((RRInput.Instance.GetAxis(RRInput.eAxis.Axis0)) > 0)
            {
                rightAxisValue = Mathf.SmoothDamp(rightAxisValue,RRInput.Instance.GetAxis(RRInput.eAxis.Axis0), ref velocity, Time.deltaTime*CONST.DEVICE_INPUT_SMOOTHING);
            }
            else if(RRInput.Instance.GetKey(RRInput.eKey.Action2))
            {
                rightAxisValue = Mathf.SmoothDamp(rightAxisValue, -1, ref velocity, Time.deltaTime*CONST.DEVICE_INPUT_SMOOTHING);
            }
            else
            {
                rightAxisValue = 0;
            }
			
            val = rightAxisValue;
            steeringSpeedfactor = (gScript.MySpeed) / PLAYER_CONST.MAX_SPEED;
            float speedFactor = Mathf.Clamp(CONST.MAX_SPEED_FACTOR - steeringSpeedfactor, CONST.MIN_SPEED_FACTOR, CONST.MAX_SPEED_FACTOR);
            float dest = CONST.MAX_ROTATION;
            float scale = CONST.HIGH_SPEED_ROTATION_SMOOTH;


            m_rotation = Mathf.Lerp(m_rotation, dest, Mathf.Abs(val) * speedFactor * 1f / 30 * scale) * CONST.STEERING_VALUE;
            gScript.button_R = true;
        }
        else
        {
            if (gScript.button_R)
            {
                m_rotation = 0;
                steeringSpeedfactor = (gScript.MySpeed) / PLAYER_CONST.MAX_SPEED;
            }
            gScript.button_R = false;
            rightAxisValue = 0;
        }

        // Without a side held, or while locked or bailing, vRot stays at the current heading;
        // otherwise it is the camera heading plus the built-up rotation.
        if (!gScript.button_L && !gScript.button_R)
        {
            gScript.vRot = gScript.m_trans.eulerAngles.y;
        }
        else if (!gScript.isMoveingLock && gScript.MyStat != "bail")
        {
            gScript.vRot = (gScript.camSkate.CamboxRoot.transform.eulerAngles.y + m_rotation);
        }
        else
        {
            gScript.vRot = gScript.m_trans.eulerAngles.y;
        }

        #endregion
        
        #region PressureY
        // The analog axis wins over keys, so PressureY keeps the axis sign from -1 to 1, and any
        // upward value also pushes.
        if (RRInput.Instance.GetAxis(RRInput.eAxis.Axis1) != 0)
        {
            if (RRInput.Instance.GetAxis(RRInput.eAxis.Axis1) > 0)
            {
                gScript.push_skater();
            }
            gScript.PressureY = RRInput.Instance.GetAxis(RRInput.eAxis.Axis1);
        }
        else if (RRInput.Instance.GetKey(RRInput.eKey.Action1))
        {
            gScript.push_skater();
            gScript.PressureY = 1;
        }
        else if (RRInput.Instance.GetKey(RRInput.eKey.Action3))
        {
            gScript.PressureY = -1;
        }
        else
        {
            gScript.PressureY = 0;
        }
        #endregion

        #region PressureX
        // PressureX has no sign: the size of the axis, or 1 for either side key.
        if (Mathf.Abs(RRInput.Instance.GetAxis(RRInput.eAxis.Axis0)) > 0)
        {
            gScript.PressureX = Mathf.Abs(RRInput.Instance.GetAxis(RRInput.eAxis.Axis0));
        }
        else if ((RRInput.Instance.GetKey(RRInput.eKey.Action2))|| (RRInput.Instance.GetKey(RRInput.eKey.Action0)))
        {
            gScript.PressureX = 1;
        }
        else
        {
            gScript.PressureX = 0;
        }
        #endregion

		if (gScript.isMoveingLock) 
        {
			gScript.PressureX = gScript.PressureY = 0;
		}

        #region Input       
		
		// Grind
 		if (RRInput.Instance.GetKey(RRInput.eKey.Action6))
        {
            getInput = true;
            gScript.apply_button1();
        }

		// OLLIE   
        if ((Input.GetKey(KeyCode.Space)) || (RRInput.Instance.GetKey(RRInput.eKey.Action4)))
        {
            getInput = true;
            gScript.apply_button4();
        }

		// GRAB
        if (RRInput.Instance.GetKey(RRInput.eKey.Action5))
        {
            getInput = true;
            gScript.apply_button2();
        }

		// KICK 
        if (RRInput.Instance.GetKey(RRInput.eKey.Action7))
        {
            getInput = true;
            gScript.apply_button3();
        }

        // With no action key held the touch lock is freed, so controller play cannot leave a
        // button stuck as active.
        if(!getInput)
        {
            activeButton = ButtonInput.NotActive;
        }

        UpdateButtonControl();

        #endregion
    }
    
    /// <summary>
    /// Clears direction flags and pressures without touching the stick position; reset_stick does
    /// both.
    /// </summary>
    public void reset_values()
    {
        gScript.button_U = false;
        gScript.button_D = false;
        gScript.button_L = false;
        gScript.button_R = false;
        gScript.PressureX = 0;
        gScript.PressureY = 0;
    }

    /// <summary>
    /// Any stored value other than OFF, including a missing key, gives the default of a locked
    /// stick.
    /// </summary>
    public void sync_stick_lock()
    {
        ToggleValue stickLock = (ToggleValue)PlayerPrefsExt.GetInt(CONST.KEY_STICK_LOCK, (int)ToggleValue.ON);
        if (stickLock == ToggleValue.OFF)
            isStickLock = false;
        else
            isStickLock = true;
    }

    /// <summary>
    /// Puts the base and knob back at the saved base offset and recomputes the origin. That origin
    /// is not scaled by DELTA_RATIO, but the touch path recomputes it before using it.
    /// </summary>
    public void reset_stick()
    {
        stickBaseBTN.SetOffset(SkatingEditModeHandler.GetUIData(CONST.KEY_STICK_BASE_OFFSET));
        stickBTN.SetOffset(SkatingEditModeHandler.GetUIData(CONST.KEY_STICK_BASE_OFFSET));

        stickOrigin = stickBaseBTN.GetCenterPoint();
        gScript.button_U = false;
        gScript.button_D = false;
        gScript.button_L = false;
        gScript.button_R = false;
        gScript.PressureX = 0;
        gScript.PressureY = 0;
    }

    /// <summary>
    /// In multiplayer, pausing only marks the state paused and asks whether to quit, and time keeps
    /// running. Elsewhere it stops time, pauses recording and sets doPause for Update, but only
    /// while playing and with the options screen not already shown.
    /// </summary>
    public void pause_game()
    {
        if (CONST.GAME_MODE == GameMode.MultiPlayer)
        {
            if (!PopUpController.GetInstance().IsPopupActive())
            {
                CONST.GAME_STATE = GameState.PAUSED;
                PopUpController.GetInstance().ShowLargeYesNoPopup(Language.Get("popup_quit_app_text"), Language.Get("popup_warning_title"), this, "OnMultiplayerQuit", "OnMultiplayerNotQuit");
            }
        }
        else
        {
            if (ingameOption == null || !ingameOption.IsActive())
            {
                if (CONST.GAME_STATE == GameState.PLAYING)
                {
                    Time.timeScale = 0;
                    CONST.GAME_STATE = GameState.PAUSED;
                    if (DorbeBex.DorbeBexs.GetInstance().Recorder.Enabled)
                    {
                         if (DorbeBex.DorbeBexs.GetInstance().Recorder.IsSupported() && CONST.GetDeviceQuality().HasKamcord)
                         {
                            DorbeBex.DorbeBexs.GetInstance().Recorder.PauseRecording();
                         }
                    }
                    m_nbDoPauseFrames = 0;
                    doPause = true;
                }
            }
        }
    }
    
    /// <summary>
    /// Same as the single-player branch of pause_game; in multiplayer it does nothing.
    /// </summary>
    public void PauseGameWithOverlay()
    {
        if (CONST.GAME_MODE != GameMode.MultiPlayer)
        {
            if (ingameOption == null || !ingameOption.IsActive())
            {
                if (CONST.GAME_STATE == GameState.PLAYING)
                {
                    Time.timeScale = 0;
                    CONST.GAME_STATE = GameState.PAUSED;
                    if (DorbeBex.DorbeBexs.GetInstance().Recorder.Enabled)
                    {
                        if (DorbeBex.DorbeBexs.GetInstance().Recorder.IsSupported() && CONST.GetDeviceQuality().HasKamcord)
                        {
                            DorbeBex.DorbeBexs.GetInstance().Recorder.PauseRecording();
                        }
                    }
                    m_nbDoPauseFrames = 0;
                    doPause = true;
                }
            }
        }
    }
    
    /// <summary>
    /// Losing focus pauses a running game; a game that is already paused is left alone.
    /// </summary>
    void OnApplicationFocus(bool aHasFocus)
    {
        if(!aHasFocus)
        {
            if(CONST.GAME_STATE != GameState.PAUSED)
            {
				pause_game();
            }
        }
    }

    /// <summary>
    /// Called by name from the quit popup; it restores the playing state, plays the click sound,
    /// turns off multitouch and loads the multiplayer scene.
    /// </summary>
    void OnMultiplayerQuit()
    {
        CONST.GAME_STATE = GameState.PLAYING;
		
        UISoundController.GetInstance().PlaySoundById(UISound.CLICK_SOUND);
        UIManager.isMultitouchEnabled = false;
        Application.LoadLevel(CONST.MULTI_PLAYER);
    }

    /// <summary>
    /// Called by name from the same popup when the player declines; it only restores the playing
    /// state and plays the click sound.
    /// </summary>
    void OnMultiplayerNotQuit()
    {
        CONST.GAME_STATE = GameState.PLAYING;
        
		UISoundController.GetInstance().PlaySoundById(UISound.CLICK_SOUND);
    }

    private int m_nbDoPauseFrames;
    /// <summary>
    /// Update still runs while timeScale is 0, so a pause started in one frame opens its options in
    /// the next.
    /// </summary>
    void Update()
    {
        if (doPause)
        {
            DelayedPause();
        }

    }

    /// <summary>
    /// Creates the options object on the first pause and reactivates it afterward; in multiplayer
    /// it also tells the other side about the pause.
    /// </summary>
    public void DelayedPause()
    {
        doPause = false;
        if (ingameOption == null)
        {
            GameObject go = new GameObject("InGameOption");
            ingameOption = go.AddComponent<SkatingInGameOption>();
        }
        else
        {
            ingameOption.ActivateOption();
        }
        if (CONST.GAME_MODE == GameMode.MultiPlayer)
        {
            MultiplayerController.INSTANCE.SendPauseRequest();
        }
    }

    /// <summary>
    /// Restarts time and recording. The rest needs the options object: it hides it, resumes the
    /// game controller, switches to normal mode so controls are laid out again, and unmutes skating
    /// sounds.
    /// </summary>
    public void resume_game()
    {
        Time.timeScale = 1;

        if(DorbeBex.DorbeBexs.GetInstance().Recorder.Enabled)
        {
            if(DorbeBex.DorbeBexs.GetInstance().Recorder.IsSupported() && CONST.GetDeviceQuality().HasKamcord)
            DorbeBex.DorbeBexs.GetInstance().Recorder.ResumeRecording();
        }
        Debug.Log("resume_game->");
        if (ingameOption != null)
        {
            ingameOption.DeActivateOption();
            GameController.INSTANCE.ResumeGame();
            ChangeUIMode(eUIMode.normal);
            SkatingSoundHandler.INSTANCE.mute_sktingFX(false);
            if (CONST.GAME_MODE == GameMode.MultiPlayer)
            {
                MultiplayerController.INSTANCE.SendResumeRequest();
            }
        }
    }

    /// <summary>
    /// Saves the level and sets alpha to (level+1)/(MAX+1), so MAX gives full opacity and
    /// lower levels step down evenly. The stick knob keeps its own colour.
    /// </summary>
    public void set_opacity(OpacityLevel level)
    {
        PlayerPrefsExt.SetInt(CONST.KEY_UI_OPACITY ,(int)level);
        
        int range_level = (int)level + 1;
        int range = (int)OpacityLevel.MAX + 1;
        // For example, if MAX were 3, level 1 would give 2 over 4, an alpha of 0.5.
        float opacity = (float)range_level / (float)range ;
        Debug.Log("Op: " + level + " Al: " + opacity);
        grabBTN.SetColor(new Color(1, 1, 1, opacity));
        grindBTN.SetColor(new Color(1, 1, 1, opacity));
        kickBTN.SetColor(new Color(1, 1, 1, opacity));
        ollieBTN.SetColor(new Color(1, 1, 1, opacity));
        stickBaseBTN.SetColor(new Color(1, 1, 1, opacity));
        
    }

    /// <summary>
    /// Applies the steering mode at once and saves it, so Init restores it next time.
    /// </summary>
    public void change_steer(SteeringSystem steer)
    {
        CONST.STERRING_TYPE = steer;
        PlayerPrefsExt.SetInt(CONST.KEY_STEERING_MODE ,(int)steer);
      
    }

    /// <summary>
    /// Index counts from zero: index 0 turns on "UI_pickup_item01" and index 3 "UI_pickup_item04";
    /// each is set to toggle state 1.
    /// </summary>
    public void pickup_item(int index)
    {
        string GO_path = "UI_pickup_item0" + (index + 1);
        GameObject pickupHUD = null;
        UIStateToggleBtn tToggle = null;
        pickupHUD = Utils.FindChildByName(UI_ELEMENTS_GO, GO_path);
        tToggle = pickupHUD.GetComponent<UIStateToggleBtn>();
        tToggle.SetToggleState(1);
    }

    /// <summary>
    /// Hides all four pickup indicators by name; Init and StartGame call this outside Career mode.
    /// </summary>
    void hide_pickup_item()
    {
        string GO_path = "UI_pickup_item01";
        GameObject pickupHUD = null;
        UIStateToggleBtn tToggle = null;
        
        GO_path = "UI_pickup_item01";
        pickupHUD = Utils.FindChildByName(UI_ELEMENTS_GO, GO_path);
        tToggle = pickupHUD.GetComponent<UIStateToggleBtn>();
        tToggle.Hide(true);

        GO_path = "UI_pickup_item02";
        pickupHUD = Utils.FindChildByName(UI_ELEMENTS_GO, GO_path);
        tToggle = pickupHUD.GetComponent<UIStateToggleBtn>();
        tToggle.Hide(true);

        GO_path = "UI_pickup_item03";
        pickupHUD = Utils.FindChildByName(UI_ELEMENTS_GO, GO_path);
        tToggle = pickupHUD.GetComponent<UIStateToggleBtn>();
        tToggle.Hide(true);

        GO_path = "UI_pickup_item04";
        pickupHUD = Utils.FindChildByName(UI_ELEMENTS_GO, GO_path);
        tToggle = pickupHUD.GetComponent<UIStateToggleBtn>();
        tToggle.Hide(true);
    }
	
	/// <summary>
	/// Disables input on the pickup item indicators of the UI layer.
	/// </summary>
	void disabe_input()
	{
		string GO_path = "UI_pickup_item01";
        GameObject pickupHUD = null;
        UIStateToggleBtn tToggle = null;
        
        GO_path = "UI_pickup_item01";
        pickupHUD = Utils.FindChildByName(UI_ELEMENTS_GO, GO_path);
        tToggle = pickupHUD.GetComponent<UIStateToggleBtn>();
        tToggle.controlIsEnabled = false;

        GO_path = "UI_pickup_item02";
        pickupHUD = Utils.FindChildByName(UI_ELEMENTS_GO, GO_path);
        tToggle = pickupHUD.GetComponent<UIStateToggleBtn>();
        tToggle.controlIsEnabled = false;

        GO_path = "UI_pickup_item03";
        pickupHUD = Utils.FindChildByName(UI_ELEMENTS_GO, GO_path);
        tToggle = pickupHUD.GetComponent<UIStateToggleBtn>();
        tToggle.controlIsEnabled = false;

        GO_path = "UI_pickup_item04";
        pickupHUD = Utils.FindChildByName(UI_ELEMENTS_GO, GO_path);
        tToggle = pickupHUD.GetComponent<UIStateToggleBtn>();
        tToggle.controlIsEnabled = false;
	}
	
    /// <summary>
    /// Refreshes the screen ratio, then reapplies the horizontal stretch to both roots, floored at
    /// minWidthRatio. UpperUI and ButtonUIBlock are not rebuilt here.
    /// </summary>
    public virtual void OnScreenResize()
    {
        Debug.Log("UIController->OnScreenResize: ");
        CONST.RefreshScreenRatio();
        if( UI_ELEMENTS_GO != null && UI_ELEMENTS_GO.transform != null)
        {
            UI_ELEMENTS_GO.transform.localScale = new Vector3(Mathf.Max(minWidthRatio, CONST.DELTA_RATIO), 1, 1);
        }

        if (UI_TEXT_GO != null && UI_TEXT_GO.transform != null)
        {
            UI_TEXT_GO.transform.localScale = new Vector3(Mathf.Max(minWidthRatio, CONST.DELTA_RATIO), 1, 1);
        }

        
    }

    public void OnDestroy()
    {
    }
}
