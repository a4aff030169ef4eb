/*
 * Collects the game's scene names, PlayerPrefs keys, tuning numbers and mutable global state in
 * static members, and sets up the app's shared objects. InitGlobal runs first: it builds the
 * global prefab once, reads the device class, calls RefreshScreenRatio to fill the screen ratios
 * and UI type, counts the run and loads the profile. GetDeviceQuality turns DEVICE_CLASS into a
 * cached quality profile, and GetCharLMPath takes the character lightmap folder from that profile.
 * GetResolutionText picks the layout by aspect ratio, and RefreshScreenRatio measures the screen
 * against that layout. The bundle helpers map a store product id back to its EXP and its popup
 * text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Game-wide names, keys, tuning numbers and state, and the start-up of the global objects.
/// </summary>
public class CONST
{
	#region Scenes
	/// <summary>
	/// Scene names. NEXT_LEVEL starts as MAIN_MENU, and InitGlobal writes MAIN_MENU under
	/// KEY_CURRENT_SCENE on each launch that builds the globals.
	/// </summary>
	public const string LOADER				= "Loader";
	public const string MAIN_MENU			= "MainMenu";
	public const string CHARA_MOD			= "CharaMod";
	public const string SESSION_RESULT		= "SessionResult";
	public const string CONGRATS			= "Congrats";
	public const string LEVEL_SELECTION		= "LevelSelection";
	public const string MULTI_PLAYER		= "MultiPlayer";
	public const string SKATE_SHOP			= "SkateShop";
	public const string OPTION_MENU			= "OptionMenu";
	public const string UPGRADE_LITE		= "UpgradeLite";
	public const string EXTRAS_MENU			= "ExtrasMenu";
	public const string LEADERBOARD			= "LeaderBoard";
	#endregion

	#region App
	/// <summary>
	/// These are static fields rather than constants, so they can be reassigned at run time; both
	/// start as lite.
	/// </summary>
	public static AppType	APP_TYPE			= AppType.lite;
	public static AppType	APP_VERSION_TYPE	= AppType.lite;
	public const string		APP_NAME			= "Skateboarding";
	public const string		APP_PLATFORM		= "android";
	/// <summary>
	/// InitGlobal sets this to the stored count plus one, so the first run is 1; it stays 0 until
	/// InitGlobal has run.
	/// </summary>
	public static int		APP_RUN_COUNT		= 0;
	/// <summary>The rate-the-app prompt shows on this run.</summary>
	public const int		SHOW_POP_UP_AFTER	= 5;
	public const string		REVIEW_TITLE		= "Rate this game";
	public const string		REVIEW_MSG			= "Enjoying the game? Please take a moment to rate it.";
	public const float		IAP_TIME_OUT		= 30f;
	public const string		UI_PREFAB_BASE_PATH	= "Prefabs/UI/";
	/// <summary>
	/// Root folder of the character lightmaps. GetCharLMPath appends the profile's lightmap folder
	/// and the level's file name.
	/// </summary>
	private const string	CHAR_LM_BASE_PATH	= "Textures/char_lightmaps/";
	#endregion

	#region PlayerPrefs keys
	/// <summary>
	/// InitGlobal reads this key with a default of -1. Stored counts start at 1, so -1 means the
	/// key was never written, and InitGlobal then calls MasterReset.
	/// </summary>
	public const string KEY_APP_RUN_COUNT			= "app_run_count";
	public const string KEY_CURRENT_SCENE			= "current_scene";
	public const string KEY_PREV_SCENE				= "prev_scene";
	public const string KEY_LEADERBOARD_LOADER		= "leaderboard_loader";
	public const string KEY_LOADING_INDEX			= "loading_index";
	public const string KEY_GAME_STATE				= "game_state";
	public const string KEY_PLAYER_PROFILE			= "player_profile_";
	public const string KEY_PLAYER_CURRENT_PROFILE	= "player_current_profile";
	public const string KEY_PLAYER_EXP_POINT		= "player_exp_point_";
	public const string KEY_PLAYER_CAREER_PTS		= "player_career_pts_";
	public const string KEY_PLAYER_LEVEL_INDEX		= "player_level_index_";
	public const string KEY_PLAYER_CHARACTER		= "player_character_";
	public const string KEY_PLAYER_BOARD			= "player_board_";
	public const string KEY_PLAYER_TRUCK			= "player_truck_";
	public const string KEY_PLAYER_WHEEL			= "player_wheel_";
	public const string KEY_PLAYER_STANCE			= "player_stance_";
	public const string KEY_PLAYER_OUTFIT			= "player_outfit_";
	public const string KEY_PLAYER_SPEED			= "player_speed_";
	public const string KEY_PLAYER_OLLIE			= "player_ollie_";
	public const string KEY_PLAYER_BALANCE			= "player_balance_";
	public const string KEY_PLAYER_SPIN				= "player_spin_";
	public const string KEY_PLAYER_EMAIL			= "player_email_";
	public const string KEY_PLAYER_FB_EMAIL			= "player_fb_email_";
	public const string KEY_PLAYER_ACHIEVEMENT		= "player_achievement_";
	public const string KEY_PLAYER_PICKUP			= "player_pickup_";
	public const string KEY_PLAYER_CONGRATS			= "player_congrats_";
	public const string KEY_PLAYER_CHAR_TIP			= "player_char_tip_";
	public const string KEY_PLAYER_ITEM_TIP			= "player_item_tip_";
	public const string KEY_PLAYER_SESSION_INFO		= "player_session_info_";
	public const string KEY_PLAYER_TWITTER_BONUS	= "player_twitter_bonus_";
	public const string KEY_PLAYER_REWARD_POPUP		= "player_reward_popup_";
	public const string KEY_MUSIC_LEVEL				= "music_level";
	public const string KEY_SOUND_LEVEL				= "sound_level";
	public const string KEY_QUALITY_LEVEL			= "quality_level";
	public const string KEY_VIDEO_RECORD			= "video_record";
	public const string KEY_AUTO_SUBMIT				= "auto_submit";
	public const string KEY_LB_DEFAULT				= "lb_default";
	public const string KEY_STEERING_MODE			= "steering_mode";
	public const string KEY_TRUCKS_TYPE				= "trucks_type";
	public const string KEY_UI_LAYOUT				= "ui_layout";
	public const string KEY_UI_OPACITY				= "ui_opacity";
	public const string KEY_UI_PLAYING_HAND			= "ui_playing_hand";
	public const string KEY_STICK_LOCK				= "stick_lock";
	public const string KEY_STICK_BASE_OFFSET		= "stick_base_offset";
	public const string KEY_BEST_LOCAL_SCORE		= "best_local_score";
	public const string KEY_LOCAL_SCORE_COUNTER		= "local";
	public const string KEY_IAP_DOUBLE_EXP			= "iap_double_exp";
	public const string KEY_IAP_QUAD_EXP			= "iap_quad_exp";
	public const string KEY_IAP_UNLIMITED_EXP		= "iap_unlimited_exp";
	public const string KEY_IAP_UNLOCK_LOCATIONS	= "iap_unlock_locations";
	public const string KEY_IAP_UNLOCK_BOARDS		= "iap_unlock_boards";
	public const string KEY_IAP_UNLOCK_SKATERS		= "iap_unlock_skaters";
	#endregion

	#region State
	/// <summary>
	/// Mutable state that all scenes share through these statics. GAME_MODE also decides whether
	/// GetCharLMPath uses the multiplayer quality profile.
	/// </summary>
	public static GameMode				GAME_MODE		= GameMode.Career;
	public const GameMode				MODE_SINGLE		= GameMode.Career;
	public static GameState				GAME_STATE		= GameState.UI;
	public static GameKitSessionMode	SESSION_MODE	= GameKitSessionMode.Server;
	public static eMMType				MM_MODE			= eMMType.NotDefine;
	public static eTrackType			LEVEL_TYPE		= eTrackType.ghost_town;
	public static string				NEXT_LEVEL		= MAIN_MENU;
	public static SteeringSystem		STERRING_TYPE	= SteeringSystem.STICK;
	public static PlayingHand			PLAYING_HAND	= PlayingHand.RightHanded;
	public static SpecialTrickType		TRICK_TYPE		= SpecialTrickType.SingleArea;
	public static UIType				GAME_UI			= UIType.UIOther;
	/// <summary>Career session length and multiplayer match length, in seconds.</summary>
	public static int					GAME_TIME		= 120;
	public static int					MM_GAME_TIME	= 180;
	public const int					ONLINE_MM_TIME_OUT	= 30;
	/// <summary>
	/// Both dictionaries start empty, and nothing in this class fills them.
	/// </summary>
	public static Dictionary<eTrackType, string>	GC_IDs			= new Dictionary<eTrackType, string>();
	public static Dictionary<eTrackType, string[]>	GC_ACHIEVEMENTS	= new Dictionary<eTrackType, string[]>();
	/// <summary>Device class the quality profile is picked for (InitGlobal reads it from the RRDeviceDatabase asset).</summary>
	public static eDeviceClass			DEVICE_CLASS	= eDeviceClass.AndroidFastDevice;
	#endregion

	#region Screen
	/// <summary>Screen aspect over the aspect of the layout in use (HUD x stretch).</summary>
	public static float DELTA_RATIO		= 1f;
	/// <summary>Screen size over the size of the layout in use.</summary>
	public static float WIDTH_RATIO		= 1f;
	public static float HEIGHT_RATIO	= 1f;
	/// <summary>
	/// These are readonly rather than const because C# cannot declare a Vector3 struct as const.
	/// </summary>
	public static readonly Vector3 BACK_CONTINUE_BUTTON_SCALE = new Vector3(1.1f, 1.1f, 1f);
	public static readonly Vector3 PURCHASE_BUTTON_SCALE = new Vector3(1.1f, 1.1f, 1f);
	public const float LONG_SWIPE_DX				= 20f;
	#endregion

	#region Audio
	/// <summary>Music volume per level 0..4 (AudioLevel OFF..MAX), default level 2.</summary>
	public static readonly float[] VOLUME_FACTOR = new float[] { 0f, 0.25f, 0.5f, 0.75f, 1f };
	#endregion

	#region Steering and input
	/// <summary>Steering multiplier per truck level 0..4 (TruckLevel LOWEST..MAX), default level 2.</summary>
	public static readonly float[] TIGHTNESS_FACTOR = new float[] { 0.6f, 0.8f, 1f, 1.2f, 1.4f };
	/// <summary>
	/// This is the only mutable value among the steering numbers; it starts at 1, and nothing in
	/// this class changes it.
	/// </summary>
	public static float STEERING_VALUE					= 1f;
	public const float MIN_ROTATION						= 10f;
	public const float MAX_ROTATION						= 60f;
	public const float LOW_SPEED_ROTATION_SMOOTH		= 2f;
	public const float HIGH_SPEED_ROTATION_SMOOTH		= 6f;
	public const float MIN_SPEED_FACTOR					= 0.3f;
	public const float MAX_SPEED_FACTOR					= 1f;
	public const float STEERING_X_DEAD_ZONE				= 0.2f;
	public const float STEERING_Y_DEAD_ZONE				= 0.2f;
	public const float ACCEL_DEAD_ZONE					= 0.05f;
	public const float DEVICE_INPUT_SMOOTHING			= 5f;
	public const float MAGNITUDE_FACTOR					= 3f;
	public const float STICK_RADIUS_IPAD				= 2f;
	public const float STICK_RADIUS_IPHONE				= 1.5f;
	public const float GRAB_HOLD_TIME					= 0.25f;
	public const float GRIND_HOLD_TIME					= 0.25f;
	public const float KICK_HOLD_TIME					= 0.25f;
	public const float OLLIE_HOLD_TIME					= 0.25f;
	public const float SWITCH_JUMP_ANGLE				= 30f;
	public const float SWITCH_CONTROLLER_PRESSURE		= 0.5f;
	public const float SWITCH_CONTROLLER_ANGLE			= 45f;
	#endregion

	#region Skating physics
	public const float MAX_PUSH_ANGLE			= 20f;
	public const float MIN_PUSH_SPEED			= 0.01f;
	public const float MAX_PUSH_SPEED			= 0.05f;
	public const float SPEEDING_FACTOR			= 3f;
	public const float BUMP_SPEED_FACTOR		= 2f;
	public const float BRAKING_FACTOR			= 1f;
	public const float BREAK_FACTOR				= 0.02f;
	public const float MIN_SPEDD_BREAK_FX		= 0.5f;
	public const float S_RATIO_NORM				= 0.002f;
	public const float S_RATIO_BAIL				= 0.03f;
	public const float BURST_SPEED_PER			= 20f;
	public const float BURST_MULTI_FACTOR		= 1.5f;
	public const float MIN_ROT_SMOOTHING		= 0.1f;
	public const float MAX_ROT_SMOOTHING		= 0.5f;
	public const float GRAVITY					= 0.6f;
	public const float MIN_SPIN_RATE			= 4f;
	public const float MAX_SPIN_RATE			= 7f;
	public const float VERT_SPIN_RATE			= 8f;
	public const float SPIN_DELAY				= 4f;
	public const float VERT_LOCK_TIME			= 0.5f;
	public const float VERT_INPUT_LOCK			= 0.5f;
	public const float BOUNCE_INPUT_LOCK		= 0.3f;
	public const float SPEED_AFTER_BUMP			= 0.3f;
	public const int   BUMP_RESET_COUNT			= 5;
	public const float BUMP_TIME_FRAME			= 3f;
	public const float BUMP_RESET_SPEED			= 1f;
	public const float BUMP_ANGLE				= 30f;
	public const float MOVING_FRONT_RAY			= 1.5f;
	public const float MOVING_LEFT_RAY			= 1f;
	public const float MOVING_RIGHT_RAY			= 1f;
	public const float BAILLING_ANGLE			= 60f;
	public const float BAILING_MIN_SPPED		= 1.2f;
	/// <summary>
	/// Two sets of angle thresholds, one for low speed and one for speed. In each set SKETCHY &lt;
	/// BAIL &lt; SKETCHY_HIGH &lt; STANCE. The low-speed band starts 10 degrees later (35 against
	/// 25) and ends 10 degrees earlier (145 against 155).
	/// </summary>
	public const float ANGLE_LOW_SPEED_SKETCHY		= 35f;
	public const float ANGLE_LOW_SPEED_BAIL			= 65f;
	public const float ANGLE_LOW_SPEED_SKETCHY_HIGH	= 115f;
	public const float ANGLE_LOW_SPEED_STANCE		= 145f;
	public const float ANGLE_SPEED_SKETCHY			= 25f;
	public const float ANGLE_SPEED_BAIL				= 55f;
	public const float ANGLE_SPEED_SKETCHY_HIGH		= 125f;
	public const float ANGLE_SPEED_STANCE			= 155f;
	public const float SPECIAL_AREA_VAILD_TIME	= 3f;
	#endregion

	#region Camera and lightmaps
	public const float CAM_SPEED_FX_DIST	= 1.5f;
	public const float CAM_SPEED_FX_TIME	= 0.3f;
	public const float INTRO_CAM_TIME		= 3f;
	public const float INTRO_CAM_FOV		= 60f;
	public const float CHAR_LM_PROJ			= 4f;
	public const int   CHAR_LM_UPDATE		= 10;
	#endregion

	#region Scoring
	public const int   REPEAT_POOL_SIZE					= 5;
	public const float SCORING_SPEED_MIN				= 0.2f;
	public const float SCORING_SPEED_MAX				= 1f;
	public const float SPEED_SCORE_MIN					= 0.5f;
	public const float SPEED_SCORE_MAX					= 1.5f;
	/// <summary>
	/// Caps on a single trick and on a total. MAX_TOTAL_POINTS has the same value as
	/// CHEATS.UNLIMITED_MONEY, 9999999.
	/// </summary>
	public const long  MAX_TRICK_POINTS					= 99999L;
	public const long  MAX_TOTAL_POINTS					= 9999999L;
	/// <summary>
	/// The thresholds rise in order, 1000 &lt; 2500 &lt; 5000 &lt; 10000, and are typed long like
	/// the point caps above.
	/// </summary>
	public const long  MIN_AWESOME_SCORE				= 1000L;
	public const long  MIN_SICK_SCORE					= 2500L;
	public const long  MIN_MEGA_SCORE					= 5000L;
	public const long  MIN_MONSTER_SCORE				= 10000L;
	public const float GRIND_SCORE_MULT_PER_SECOND		= 1f;
	public const float GRAB_SCORE_MULT_PER_SECOND		= 1.5f;
	public const float MANUAL_SCORE_MULT_PER_SECOND		= 0.75f;
	public const float PLANT_SCORE_MULT_PER_SECOND		= 1f;
	public const int   MIN_EXP_GAIN						= 25;
	/// <summary>World units to the metres shown for the longest grind, manual and slide.</summary>
	public const float WORLD_TO_SCORE_SCALE				= 1f;
	public const float SESSION_TIME_ROLLING_TIME		= 2f;
	#endregion

	#region In-app products
	/// <summary>EXP of each EXP bundle; the other products give none.</summary>
	private static readonly Dictionary<IAPKeys.ProductKeys, int> BUNDLE_EXP = new Dictionary<IAPKeys.ProductKeys, int>
	{
		{ IAPKeys.ProductKeys.POSEUR_BUNDLE, 5000 },
		{ IAPKeys.ProductKeys.AMATEUR_BUNDLE, 12000 },
		{ IAPKeys.ProductKeys.NOVICE_BUNDLE, 25000 },
		{ IAPKeys.ProductKeys.SEMI_PRO_BUNDLE, 50000 },
		{ IAPKeys.ProductKeys.PRO_BUNDLE, 100000 },
		{ IAPKeys.ProductKeys.MASTER_BUNDLE, 200000 },
		{ IAPKeys.ProductKeys.LEGEND_BUNDLE, 400000 },
		{ IAPKeys.ProductKeys.HALL_OF_FAME_BUNDLE, 1000000 },
	};

	/// <summary>EXP that the product (store id) gives.</summary>
	public static int GetBundelRespectPoint(string productId)
	{
		// Walks every bundle and compares its store key from the plugin database with the
		// lowercased id, so a stored key with capitals never matches. An id that differs only in
		// case from PRO_BUNDLE's lowercase store key still returns 100000. A null id throws on
		// ToLower.
		foreach (KeyValuePair<IAPKeys.ProductKeys, int> bundle in BUNDLE_EXP)
		{
			if (DorbeBex.PluginDatabase.Instance.GetProductDefinition(bundle.Key).ProductKey == productId.ToLower()) return bundle.Value;
		}
		// An id that matches no bundle ends here with 0, and GetBundelPopUpText takes that 0 as
		// the cue to show the product's own line.
		return 0;
	}

	/// <summary>Text of the popup after a purchase: the EXP a bundle gave, else the product's own line.</summary>
	public static string GetBundelPopUpText(string productId)
	{
		int exp = GetBundelRespectPoint(productId);
		// N0 groups thousands by the current culture, so 100000 shows as "100,000" under an
		// English culture. For a product that is not a bundle, the language key is
		// "popup_purchased_" plus the lowercased id.
		return exp > 0 ? string.Format(Language.Get("popup_experience_points_text"), exp.ToString("N0")) : Language.Get("popup_purchased_" + productId.ToLower());
	}

	/// <summary>Store id of the upgrade from the lite to the full version.</summary>
	public static string GetLiteToPaidId
	{
		// Despite its Get name this is a property, and it looks up the product definition on every
		// read.
		get { return DorbeBex.PluginDatabase.Instance.GetProductDefinition(IAPKeys.ProductKeys.UNIT_UPGRADE_BUNDLE).ProductKey; }
	}
	#endregion

	#region Methods
	/// <summary>
	/// GetDeviceQuality builds these on first request, one for single play and one for multiplayer.
	/// Nothing in this class resets them, so a later change to DEVICE_CLASS does not reach a
	/// profile that is already cached.
	/// </summary>
	private static BaseDeviceQuality m_deviceQuality = null;
	private static BaseDeviceQuality m_deviceQualityMM = null;

	/// <summary>
	/// The quality profile of DEVICE_CLASS, or its multiplayer twin; one instance of each is kept.
	/// </summary>
	public static BaseDeviceQuality GetDeviceQuality(bool isMultiplayer = false)
	{
		// The flag only chooses which cache to fill; both caches are built from the same
		// DEVICE_CLASS.
		if (isMultiplayer)
		{
			if (m_deviceQualityMM == null) m_deviceQualityMM = CreateDeviceQuality(DEVICE_CLASS, true);
			return m_deviceQualityMM;
		}
		if (m_deviceQuality == null) m_deviceQuality = CreateDeviceQuality(DEVICE_CLASS, false);
		return m_deviceQuality;
	}

	private static BaseDeviceQuality CreateDeviceQuality(eDeviceClass deviceClass, bool mm)
	{
		// Each class maps to a pair of profiles, the MM one for multiplayer. The cast on the first
		// operand gives the conditional a common type. Any class without its own case gets the
		// medium pair.
		switch (deviceClass)
		{
		case eDeviceClass.FastDevice:				return mm ? (BaseDeviceQuality)new FastDeviceQualityMM() : new FastDeviceQuality();
		case eDeviceClass.FastDevice_Large:			return mm ? (BaseDeviceQuality)new FastDeviceLargeQualityMM() : new FastDeviceLargeQuality();
		case eDeviceClass.UltraDevice:				return mm ? (BaseDeviceQuality)new UltraDeviceQualityMM() : new UltraDeviceQuality();
		// A desktop has no profile of its own; it gets the largest one.
		case eDeviceClass.MacOSDevice:
		case eDeviceClass.UltraDevice_Large:		return mm ? (BaseDeviceQuality)new UltraDeviceLargeQualityMM() : new UltraDeviceLargeQuality();
		case eDeviceClass.AndroidSlowDevice:		return mm ? (BaseDeviceQuality)new AndroidSlowDeviceQualityMM() : new AndroidSlowDeviceQuality();
		case eDeviceClass.AndroidSlowLargeDevice:	return mm ? (BaseDeviceQuality)new AndroidSlowLargeDeviceQualityMM() : new AndroidSlowLargeDeviceQuality();
		case eDeviceClass.AndroidMediumDevice:		return mm ? (BaseDeviceQuality)new AndroidMediumDeviceQualityMM() : new AndroidMediumDeviceQuality();
		case eDeviceClass.AndroidMediumLargeDevice:	return mm ? (BaseDeviceQuality)new AndroidMediumLargeDeviceQualityMM() : new AndroidMediumLargeDeviceQuality();
		case eDeviceClass.AndroidFastDevice:		return mm ? (BaseDeviceQuality)new AndroidFastDeviceQualityMM() : new AndroidFastDeviceQuality();
		case eDeviceClass.AndroidFastLargeDevice:	return mm ? (BaseDeviceQuality)new AndroidFastLargeDeviceQualityMM() : new AndroidFastLargeDeviceQuality();
		case eDeviceClass.WP8Slow:					return mm ? (BaseDeviceQuality)new WP8SlowDeviceQualityMM() : new WP8SlowDeviceQuality();
		case eDeviceClass.WP8Fast:					return mm ? (BaseDeviceQuality)new WP8FastDeviceQualityMM() : new WP8FastDeviceQuality();
		case eDeviceClass.MetroDevice:				return mm ? (BaseDeviceQuality)new MetroDeviceQualityMM() : new MetroDeviceQuality();
		case eDeviceClass.MetroRTDevice:			return mm ? (BaseDeviceQuality)new MetroRTDeviceQualityMM() : new MetroRTDeviceQuality();
		case eDeviceClass.PSVitaFastDevice:			return mm ? (BaseDeviceQuality)new PSVitaFastDeviceQualityMM() : new PSVitaFastDeviceQuality();
		default:									return mm ? (BaseDeviceQuality)new MediumDeviceQualityMM() : new MediumDeviceQuality();
		}
	}

	/// <summary>
	/// The layout set for the screen's aspect: "1024" (4:3), "960" (3:2) or "1136" (16:9 and wider).
	/// </summary>
	public static string GetResolutionText()
	{
		// The cut points sit midway between layout aspects: 1.4167 between 4:3 (1.333) and 3:2
		// (1.5), and 1.6375 between 3:2 and 1136/640 (1.775). For example, a 1280x800 screen (1.6)
		// gets "960".
		float aspect = ScreenAspect();
		if (aspect < 1.4167f) return "1024";
		if (aspect < 1.6375f) return "960";
		return "1136";
	}

	/// <summary>
	/// Layouts are shared by the alphabetic languages; Chinese, Japanese and Korean have their own.
	/// </summary>
	public static string PrefabLanguageSuffix
	{
		get
		{
			LanguageCode lang = Language.CurrentLanguage();
			// This is evaluated on every read, so it follows a language change at once.
			return (lang == LanguageCode.JA || lang == LanguageCode.KO || lang == LanguageCode.ZH) ? "_ASIA" : "";
		}
	}

	/// <summary>
	/// Recomputes the ratios of the screen to the layout in use, and the UI type.
	/// </summary>
	public static void RefreshScreenRatio()
	{
		string res = GetResolutionText();
		// The layout size follows the chosen set: 1024x768, 960x640 or 1136x640.
		float layoutWidth = (res == "1024") ? 1024f : (res == "960") ? 960f : 1136f;
		float layoutHeight = (res == "1024") ? 768f : 640f;
		// Taking the longer side as width and the shorter as height gives the same result in
		// portrait and landscape.
		int width = Mathf.Max(Screen.width, Screen.height);
		int height = Mathf.Min(Screen.width, Screen.height);

		// For 1920x1080 the aspect is 1.778, which picks the 1136x640 layout (1.775). That gives
		// DELTA_RATIO ≈ 1.0016, WIDTH_RATIO = 1920/1136 ≈ 1.690 and HEIGHT_RATIO = 1080/640 =
		// 1.6875.
		DELTA_RATIO = ScreenAspect() / (layoutWidth / layoutHeight);
		WIDTH_RATIO = width / layoutWidth;
		HEIGHT_RATIO = height / layoutHeight;

		// The order of checks matters: a width of exactly 1136 is tested before the 1136 set, so
		// it gives UIOther rather than UIIphone5. By these checks 1920x1080 gives UIIphone5,
		// 2048x1536 UIIpadRetina, 960x640 UIRetina and 480x320 UIIphone.
		if (res == "1024") GAME_UI = (width >= 2048) ? UIType.UIIpadRetina : UIType.UIIpad;
		else if (width == 1136) GAME_UI = UIType.UIOther;
		else if (res == "1136") GAME_UI = UIType.UIIphone5;
		else GAME_UI = (width >= 960) ? UIType.UIRetina : UIType.UIIphone;
	}

	private static float ScreenAspect()
	{
		// The cast to float comes before the division, which avoids integer division; Max(1, …)
		// keeps a zero-size screen from dividing by zero.
		return (float)Mathf.Max(Screen.width, Screen.height) / Mathf.Max(1, Mathf.Min(Screen.width, Screen.height));
	}

	/// <summary>
	/// The character lightmap of the level at this unlock index, in the device's lightmap size.
	/// </summary>
	public static string GetCharLMPath(int levelIndex)
	{
		// While GAME_MODE is MultiPlayer this uses the multiplayer profile's lightmap folder. The
		// file part is whatever PLAYER_CONST.GetTrackUnlockOrder gives for the index.
		return CHAR_LM_BASE_PATH + GetDeviceQuality(GAME_MODE == GameMode.MultiPlayer).CharacterLightmap + "/LM_" + PLAYER_CONST.GetTrackUnlockOrder(levelIndex);
	}

	/// <summary>
	/// How to play, over the current screen (TutorialHandler).
	/// </summary>
	public static void ShowTutorial()
	{
		TutorialHandler.Show();
	}

	/// <summary>
	/// The move list with that controller's buttons, over the current screen (TrickListHandler).
	/// </summary>
	public static void ShowTrickList(eControllerType controller)
	{
		TrickListHandler.Show(controller);
	}

	/// <summary>
	/// The Twitter buttons show only where the platform has a Twitter module.
	/// </summary>
	public static bool IsTwitterEnabled
	{
		get { return DorbeBex.DorbeBexs.GetInstance().Twitter.IsImplemented(); }
	}

	public static RRInput.InputMode GetInputMode()
	{
		return RRInput.Instance.CurrentInputMode;
	}

	/// <summary>
	/// Makes the global objects once (the _GLOBAL_SCRIPTS prefab, the core and its input), counts
	/// the run, writes the default settings on the first run, opens the launch on the main menu
	/// (the loader's current scene) and loads the current profile.
	/// Returns true when they were made inside a level, i.e. the level was started on its own.
	/// </summary>
	public static bool InitGlobal()
	{
		// The named instance is kept across scene loads, so finding it means the globals already
		// exist, and set-up is skipped with false.
		if (GameObject.Find(RRCore.RR_GLOBAL_OBJECTS_NAME) != null)
		{
			return false;
		}
		// Instantiate adds a "(Clone)" suffix to the copy's name; renaming it back lets the Find
		// above match it on later calls.
		GameObject globals = UnityEngine.Object.Instantiate(Resources.Load(RRCore.RR_GLOBAL_OBJECTS_NAME)) as GameObject;
		globals.name = RRCore.RR_GLOBAL_OBJECTS_NAME;
		UnityEngine.Object.DontDestroyOnLoad(globals);
		RRCore.Instance.Create();
		// DEVICE_CLASS is set here, so profiles cached from now on use the device's class. A
		// profile requested before this line would keep the default AndroidFastDevice class.
		DEVICE_CLASS = DorbeBex.RRDeviceDatabase.Instance.CurrentDefinition.GetDeviceClass();
		RefreshScreenRatio();

		// The reset runs before the count is written below, so only a launch with no stored count
		// triggers it.
		if (PlayerPrefsExt.GetInt(KEY_APP_RUN_COUNT, -1) == -1)
		{
			UnlockController.GetInstance().MasterReset();
		}
		// On the first run the default 0 plus one gives 1, and the fifth run gives 5, the run that
		// SHOW_POP_UP_AFTER names.
		APP_RUN_COUNT = PlayerPrefsExt.GetInt(KEY_APP_RUN_COUNT, 0) + 1;
		PlayerPrefsExt.SetInt(KEY_APP_RUN_COUNT, APP_RUN_COUNT);
		PlayerPrefsExt.SetString(KEY_CURRENT_SCENE, MAIN_MENU);
		PlayerProfileManager.GetInstance().GetCurrentProfile();
		// Saves once, after the run count and scene writes above.
		PlayerPrefsExt.Save();
		// Plugin set-up starts as a coroutine on the plugin controller, so it may still be running
		// when this method returns.
		PluginController.INSTANCE.StartCoroutine(PluginController.INSTANCE.Initialize());

		// The check goes by the scene name that Application.loadedLevelName reports, passed
		// through PLAYER_CONST.IsLevel.
		return PLAYER_CONST.IsLevel(Application.loadedLevelName);
	}
	#endregion
}
