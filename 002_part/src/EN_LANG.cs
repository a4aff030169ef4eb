/// <summary>
/// Keys of the string tables (Resources/Languages/), passed to Language.Get. The *_FLURRY members
/// are fixed English names for analytics and are not keys.
/// </summary>
public class EN_LANG
{
	#region Popups
	/// <summary>
	/// Each value is a string-table key, not display text. Language.Get looks it up in the current
	/// language's table, then in English, and otherwise logs a warning and returns the key itself.
	/// A value that is spelled differently from the tables therefore shows the raw key on screen,
	/// so change a value only together with the table files.
	/// </summary>
	public const string WARNING_TEXT = "popup_warning_title";
	public const string SUCCESSFUL_TEXT = "popup_sucessful_title";
	public const string FAILED_TEXT = "popup_failed_title";
	public const string CONFIRM_TITLE = "popup_confirm_title";
	public const string TIPS_TITLE = "popup_tips_title";
	/// <summary>
	/// LevelSelectionHandler writes this text into the TEXT_LOCKED label of the track panel once at
	/// Start, and then only shows or hides that label per track.
	/// </summary>
	public const string LOCK_TEXT = "popup_locked_title";
	public const string PURCHASE_TITLE = "popup_purchase_title";
	public const string RESET_TITLE = "popup_reset_title";
	/// <summary>
	/// The constant's name and its key differ; the key decides which text appears, and it is the
	/// reset confirmation's body text.
	/// </summary>
	public const string ARE_YOU_SURE = "popup_reset_confirm_text";
	public const string OPEN_URL = "popup_open_url_text";
	public const string IN_APP_ERROR = "popup_inapp_error_text";
	public const string IAP_RESTORED = "popup_iap_restored_text";
	/// <summary>
	/// LevelSelectionHandler uses this text as the message of the popup that appears when a locked
	/// track costs more EXP than the profile holds; the popup's title comes from a key written
	/// inline there.
	/// </summary>
	public const string EMPTY_EXP = "popup_not_enough_exp_text";
	public const string ONPURCHASE_ITEM = "popup_purchase_outfit_text";
	public const string UPGRADING_INFO = "popup_upgrading_info_text";
	public const string LOCKED_INFO = "popup_locked_track_text";
	public const string UNABLE_TO_CONNECT = "popup_unable_to_connect_text";
	public const string EMAIL_SENT = "popup_email_sent_text";
	public const string TW_POST_DONE = "popup_tw_post_done_text";
	public const string TW_POST_FAILED = "popup_tw_post_failed_text";
	public const string SESSION_INFO_TWITTER = "popup_session_info_twitter_text";
	#endregion

	#region Screens
	/// <summary>
	/// This key sits under the skate shop's prefix, although the constant is grouped with the
	/// screens.
	/// </summary>
	public const string BUY_EXP_TITLE = "skate_shop_title_buy_exp";
	public const string PROFILE_TITLE_TEXT = "game_options_profile_title";
	public const string PROFILE_DETAIL_TEXT = "game_options_profile_detail_title";
	public const string BEST_COMBO_TEXT = "leaderboards_best_combo";
	public const string TOTAL_CAREER_TEXT = "leaderboards_total_career";
	#endregion

	#region Skaters
	/// <summary>
	/// Each skater has three members: a TITLE key, a BIO key and a TITLE_FLURRY English name. The
	/// groups run in alphabetical order by name. The FLURRY strings stay the same in every language
	/// because they never go through Language.Get.
	/// </summary>
	public const string DARRYL_TITLE = "character_title_darryl";
	public const string DARRYL_TITLE_FLURRY = "Darryl";
	public const string DARRYL_BIO = "character_bio_darryl";
	public const string FED_TITLE = "character_title_frederico";
	public const string FED_TITLE_FLURRY = "Frederico";
	public const string FED_BIO = "character_bio_frederico";
	public const string JOYCE_TITLE = "character_title_joyce";
	public const string JOYCE_TITLE_FLURRY = "Joyce";
	public const string JOYCE_BIO = "character_bio_joyce";
	public const string LUCAS_TITLE = "character_title_lucas";
	public const string LUCAS_TITLE_FLURRY = "Lucas";
	public const string LUCAS_BIO = "character_bio_lucas";
	public const string MAV_TITLE = "character_title_maverick";
	public const string MAV_TITLE_FLURRY = "Maverick";
	public const string MAV_BIO = "character_bio_maverick";
	public const string RACHEL_TITLE = "character_title_rachel";
	public const string RACHEL_TITLE_FLURRY = "Rachel";
	public const string RACHEL_BIO = "character_bio_rachel";
	public const string TYLER_TITLE = "character_title_tyler";
	public const string TYLER_TITLE_FLURRY = "Tyler";
	public const string TYLER_BIO = "character_bio_tyler";
	public const string VICKY_TITLE = "character_title_vicky";
	public const string VICKY_TITLE_FLURRY = "Vicky";
	public const string VICKY_BIO = "character_bio_vicky";
	public const string ZOEY_TITLE = "character_title_zoey";
	public const string ZOEY_TITLE_FLURRY = "Zoey";
	public const string ZOEY_BIO = "character_bio_zoey";
	/// <summary>
	/// Outfit numbers do not follow the alphabetical order of the skaters above. For example, 1 is
	/// Frederico, 2 Joyce and 3 Darryl, and each number has an A and a B outfit. Match a number
	/// through its FLURRY name, not through the skater list.
	/// </summary>
	public const string OUTFIT_1A_TITLE = "char_selection_outfit_1a";
	public const string OUTFIT_1A_TITLE_FLURRY = "Frederico Outfit A";
	public const string OUTFIT_1B_TITLE = "char_selection_outfit_1b";
	public const string OUTFIT_1B_TITLE_FLURRY = "Frederico Outfit B";
	public const string OUTFIT_2A_TITLE = "char_selection_outfit_2a";
	public const string OUTFIT_2A_TITLE_FLURRY = "Joyce Outfit A";
	public const string OUTFIT_2B_TITLE = "char_selection_outfit_2b";
	public const string OUTFIT_2B_TITLE_FLURRY = "Joyce Outfit B";
	public const string OUTFIT_3A_TITLE = "char_selection_outfit_3a";
	public const string OUTFIT_3A_TITLE_FLURRY = "Darryl Outfit A";
	public const string OUTFIT_3B_TITLE = "char_selection_outfit_3b";
	public const string OUTFIT_3B_TITLE_FLURRY = "Darryl Outfit B";
	public const string OUTFIT_4A_TITLE = "char_selection_outfit_4a";
	public const string OUTFIT_4A_TITLE_FLURRY = "Rachel Outfit A";
	public const string OUTFIT_4B_TITLE = "char_selection_outfit_4b";
	public const string OUTFIT_4B_TITLE_FLURRY = "Rachel Outfit B";
	public const string OUTFIT_5A_TITLE = "char_selection_outfit_5a";
	public const string OUTFIT_5A_TITLE_FLURRY = "Lucas Outfit A";
	public const string OUTFIT_5B_TITLE = "char_selection_outfit_5b";
	public const string OUTFIT_5B_TITLE_FLURRY = "Lucas Outfit B";
	public const string OUTFIT_6A_TITLE = "char_selection_outfit_6a";
	public const string OUTFIT_6A_TITLE_FLURRY = "Zoey Outfit A";
	public const string OUTFIT_6B_TITLE = "char_selection_outfit_6b";
	public const string OUTFIT_6B_TITLE_FLURRY = "Zoey Outfit B";
	public const string OUTFIT_7A_TITLE = "char_selection_outfit_7a";
	public const string OUTFIT_7A_TITLE_FLURRY = "Tyler Outfit A";
	public const string OUTFIT_7B_TITLE = "char_selection_outfit_7b";
	public const string OUTFIT_7B_TITLE_FLURRY = "Tyler Outfit B";
	public const string OUTFIT_8A_TITLE = "char_selection_outfit_8a";
	public const string OUTFIT_8A_TITLE_FLURRY = "Vicky Outfit A";
	public const string OUTFIT_8B_TITLE = "char_selection_outfit_8b";
	public const string OUTFIT_8B_TITLE_FLURRY = "Vicky Outfit B";
	public const string OUTFIT_9A_TITLE = "char_selection_outfit_9a";
	public const string OUTFIT_9A_TITLE_FLURRY = "Maverick Outfit A";
	public const string OUTFIT_9B_TITLE = "char_selection_outfit_9b";
	public const string OUTFIT_9B_TITLE_FLURRY = "Maverick Outfit B";
	#endregion

	#region Boards, trucks and wheels (indexed by item index)
	/// <summary>
	/// The array index is the item index, and each key ends in that index plus one: BOARD_TITLE[0]
	/// is the key ending in _1 and BOARD_TITLE[29] the one ending in _30. An index outside 0 to 29
	/// throws IndexOutOfRangeException. The readonly modifier only stops the field from being
	/// reassigned; code can still overwrite the elements.
	/// </summary>
	public static readonly string[] BOARD_TITLE = {
		"customization_board_title_1", "customization_board_title_2", "customization_board_title_3", "customization_board_title_4", "customization_board_title_5",
		"customization_board_title_6", "customization_board_title_7", "customization_board_title_8", "customization_board_title_9", "customization_board_title_10",
		"customization_board_title_11", "customization_board_title_12", "customization_board_title_13", "customization_board_title_14", "customization_board_title_15",
		"customization_board_title_16", "customization_board_title_17", "customization_board_title_18", "customization_board_title_19", "customization_board_title_20",
		"customization_board_title_21", "customization_board_title_22", "customization_board_title_23", "customization_board_title_24", "customization_board_title_25",
		"customization_board_title_26", "customization_board_title_27", "customization_board_title_28", "customization_board_title_29", "customization_board_title_30",
	};
	/// <summary>
	/// This array runs parallel to BOARD_TITLE with the same 30 entries, so one index gives a
	/// board's name and its unlock text. Add or remove boards in both arrays at the same position.
	/// </summary>
	public static readonly string[] BOARD_HOWTO = {
		"customization_board_howto_1", "customization_board_howto_2", "customization_board_howto_3", "customization_board_howto_4", "customization_board_howto_5",
		"customization_board_howto_6", "customization_board_howto_7", "customization_board_howto_8", "customization_board_howto_9", "customization_board_howto_10",
		"customization_board_howto_11", "customization_board_howto_12", "customization_board_howto_13", "customization_board_howto_14", "customization_board_howto_15",
		"customization_board_howto_16", "customization_board_howto_17", "customization_board_howto_18", "customization_board_howto_19", "customization_board_howto_20",
		"customization_board_howto_21", "customization_board_howto_22", "customization_board_howto_23", "customization_board_howto_24", "customization_board_howto_25",
		"customization_board_howto_26", "customization_board_howto_27", "customization_board_howto_28", "customization_board_howto_29", "customization_board_howto_30",
	};
	/// <summary>
	/// Ten trucks, indexed 0 to 9, with the key suffix equal to the index plus one.
	/// </summary>
	public static readonly string[] TRUCK_TITLE = {
		"customization_truck_title_1", "customization_truck_title_2", "customization_truck_title_3", "customization_truck_title_4", "customization_truck_title_5",
		"customization_truck_title_6", "customization_truck_title_7", "customization_truck_title_8", "customization_truck_title_9", "customization_truck_title_10",
	};
	/// <summary>
	/// This array is parallel to TRUCK_TITLE and must keep the same length and order.
	/// </summary>
	public static readonly string[] TRUCK_HOWTO = {
		"customization_truck_howto_1", "customization_truck_howto_2", "customization_truck_howto_3", "customization_truck_howto_4", "customization_truck_howto_5",
		"customization_truck_howto_6", "customization_truck_howto_7", "customization_truck_howto_8", "customization_truck_howto_9", "customization_truck_howto_10",
	};
	/// <summary>
	/// Fifteen wheels, indexed 0 to 14, with the key suffix equal to the index plus one.
	/// </summary>
	public static readonly string[] WHEEL_TITLE = {
		"customization_wheel_title_1", "customization_wheel_title_2", "customization_wheel_title_3", "customization_wheel_title_4", "customization_wheel_title_5",
		"customization_wheel_title_6", "customization_wheel_title_7", "customization_wheel_title_8", "customization_wheel_title_9", "customization_wheel_title_10",
		"customization_wheel_title_11", "customization_wheel_title_12", "customization_wheel_title_13", "customization_wheel_title_14", "customization_wheel_title_15",
	};
	/// <summary>
	/// This array is parallel to WHEEL_TITLE and must keep the same length and order.
	/// </summary>
	public static readonly string[] WHEEL_HOWTO = {
		"customization_wheel_howto_1", "customization_wheel_howto_2", "customization_wheel_howto_3", "customization_wheel_howto_4", "customization_wheel_howto_5",
		"customization_wheel_howto_6", "customization_wheel_howto_7", "customization_wheel_howto_8", "customization_wheel_howto_9", "customization_wheel_howto_10",
		"customization_wheel_howto_11", "customization_wheel_howto_12", "customization_wheel_howto_13", "customization_wheel_howto_14", "customization_wheel_howto_15",
	};
	#endregion

	#region Tracks (indexed by eTrackType)
	/// <summary>
	/// LEVEL_TITLE, LEVEL_HOWTO and LEVEL_INFO each hold eight entries in the same track order, so
	/// one index picks all three texts of the same track. A new track needs an entry at the same
	/// position in all three arrays.
	/// </summary>
	public static readonly string[] LEVEL_TITLE = {
		"track_title_army_base", "track_title_ghost_town", "track_title_new_york", "track_title_train_station",
		"track_title_campus", "track_title_log_resort", "track_title_mall", "track_title_fun_fair_beach",
	};
	/// <summary>
	/// This array gives the howto key for the track at the same index as LEVEL_TITLE.
	/// </summary>
	public static readonly string[] LEVEL_HOWTO = {
		"track_howto_army_base", "track_howto_ghost_town", "track_howto_new_york", "track_howto_train_station",
		"track_howto_campus", "track_howto_log_resort", "track_howto_mall", "track_howto_fun_fair_beach",
	};
	/// <summary>
	/// This array gives the info key for the track at the same index as LEVEL_TITLE.
	/// </summary>
	public static readonly string[] LEVEL_INFO = {
		"track_info_army_base", "track_info_ghost_town", "track_info_new_york", "track_info_train_station",
		"track_info_campus", "track_info_log_resort", "track_info_mall", "track_info_fun_fair_beach",
	};
	// The five goals of a track; four of them open the next one.
	public static readonly string[] LEVEL1_TODO = { "track_todo_score", "track_todo_combo", "track_todo_items", "track_todo_secret", "track_todo_trick_double" };
	/// <summary>
	/// Each track has its own array even where the contents match another track's, so one track's
	/// goals can change without touching the others.
	/// </summary>
	public static readonly string[] LEVEL2_TODO = { "track_todo_score", "track_todo_combo", "track_todo_items", "track_todo_secret", "track_todo_trick_double" };
	/// <summary>
	/// Track 3 differs from tracks 1 and 2 only in its fifth goal, which uses the single-trick key
	/// instead of the double-trick key.
	/// </summary>
	public static readonly string[] LEVEL3_TODO = { "track_todo_score", "track_todo_combo", "track_todo_items", "track_todo_secret", "track_todo_trick_single" };
	public static readonly string[] LEVEL4_TODO = { "track_todo_score", "track_todo_combo", "track_todo_items", "track_todo_secret", "track_todo_trick_double" };
	public static readonly string[] LEVEL5_TODO = { "track_todo_score", "track_todo_combo", "track_todo_items", "track_todo_secret", "track_todo_trick_double" };
	/// <summary>
	/// Track 6 also ends with the single-trick goal; the other six tracks end with the double-trick
	/// goal.
	/// </summary>
	public static readonly string[] LEVEL6_TODO = { "track_todo_score", "track_todo_combo", "track_todo_items", "track_todo_secret", "track_todo_trick_single" };
	public static readonly string[] LEVEL7_TODO = { "track_todo_score", "track_todo_combo", "track_todo_items", "track_todo_secret", "track_todo_trick_double" };
	public static readonly string[] LEVEL8_TODO = { "track_todo_score", "track_todo_combo", "track_todo_items", "track_todo_secret", "track_todo_trick_double" };
	#endregion

	#region Loading screen
	/// <summary>
	/// Twelve tips: index i gives the key ending in i plus one, so valid indices run from 0 to 11.
	/// </summary>
	public static readonly string[] TIPS_STRING = {
		"loading_tip_1", "loading_tip_2", "loading_tip_3", "loading_tip_4", "loading_tip_5",
		"loading_tip_6", "loading_tip_7", "loading_tip_8", "loading_tip_9", "loading_tip_10",
		"loading_tip_11", "loading_tip_12",
	};
	#endregion
}
