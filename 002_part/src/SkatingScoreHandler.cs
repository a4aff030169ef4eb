/*
 * Scores a skating run and drives the in-game score HUD. Trick landings enter through
 * compute_base_score, optionally after a per-trick delay, and do_compute_base_score folds the
 * previous trick into the running combo and values the new one. CurrentComboTotal combines
 * gCurCombo, gCurTrick, gCurTrickMultiplier and gComboMultiplier. DoTricklistPerfect freezes that
 * total, and Update's countdown later banks it into gTotalScore through DelayedTricklistPerfect,
 * while DoTricklistFail and DoTricklistReset discard it. Messages pass through add_to_msgQ, where
 * priority decides whether they show now, wait in msgQ or are dropped, and a timed hide_text
 * advances the queue.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Update reads UI references that only Init assigns, so Init must run before the first unpaused
/// frame.
/// </summary>
public class SkatingScoreHandler : MonoBehaviour {
	/// <summary>
	/// Added to the backsplash scale in showGainMessage after being scaled by CONST.DELTA_RATIO.
	/// </summary>
	private const float BACKSPLASH_EXTRA_WIDTH = 0.05f;

	/// <summary>
	/// Assigned in Init, so the most recently initialised handler is the one exposed.
	/// </summary>
	public static SkatingScoreHandler INSTANCE = null;
	/// <summary>
	/// Seconds between a clean landing and banking its combo; DoTricklistPerfect loads it into
	/// m_curDelayedTrickTime.
	/// </summary>
	private const float m_delayedTrickTime = 1f;
	/// <summary>
	/// Minimum seconds between two raises of gComboMultiplier in do_compute_base_score.
	/// </summary>
	private const float gComboMultiplierBlockDelay = 0.1f;
	/// <summary>
	/// is_repeating_trick turns true on the fourth consecutive landing of the same trick name,
	/// because repeatCount goes 0, 1, 2, 3.
	/// </summary>
	private const int repeatLimit = 3;
	/// <summary>
	/// Seconds comboTrickQueue survives without a new trick before UpdateComboMultiplier empties
	/// it.
	/// </summary>
	private const float waitComboTrickQueueTime = 4f;
	public SkatingEngine gScript;
	
	// userProfileBalance is from player prof - effects the random sway time when balancing.
	private PlayerProfile currentProfile;
	/// <summary>
	/// In UpdateBalance, (1 - this value) is added to the balance effect, so a lower profile
	/// balance makes the knob drift faster from the start.
	/// </summary>
	private float userProfileBalance;
	public float UserProfileBalance { get {return userProfileBalance;} set { userProfileBalance = value; } }
	
	// UI Elements
	private SecuredLong		gTotalScore = new SecuredLong(true),
								gCurCombo = new SecuredLong(true),
								gCurTrick = new SecuredLong(true),
							gComboToBank = new SecuredLong(true);
	
	/// <summary>
	/// Grows each frame while grinding, grabbing, balancing or planting through
	/// increase_multiplier; it is reset to 1 for every new trick.
	/// </summary>
	private float				gCurTrickMultiplier = 1.0f;
	/// <summary>
	/// Name of a trick whose scoring waits for its spec delay; every compute_base_score call clears
	/// it first.
	/// </summary>
	private string				m_delayedTrickExecuted = string.Empty;
	/// <summary>
	/// Last multiplier shown; UpdateComboMultiplier touches the UI only when gComboMultiplier
	/// differs from it.
	/// </summary>
	private int					gLastComboMultiplier = 1;

	// parent ui elements
    private eStance m_stance;
	private GameObject UI_ELEMENTS_GO, UI_TEXT_GO;
	
	/// <summary>
	/// Set by the "TimeUp" message. From then on add_to_msgQ ignores every message, and hideMessage
	/// leaves the gain text and splash visible.
	/// </summary>
	private bool hadTimeup = false;
	/// <summary>
	/// Priority of the message on screen; a new message needs at least this priority to replace it.
	/// hide_text and balance_hide reset it to P1.
	/// </summary>
	private UIMSGPriority msgPriority;
	
	// managed ui elements initialized text
	private SpriteText				  UIscore_total,            // total current in-game score
									  UIscore_current,          // the combo that will be added
									  UItrick_new,              // current trick,
									UItrick_prev,              // previous trick landed,
									UItime,                    // game timer,
									UIbonus,                   // balance bonus indicator,
									UIbonuslost,
							UIcombo_multiplier,                // combo multiplier indicator
							UIcombo_multiplier_text,
									UIopponent,                // opponent's name
									UIopponent_score;          // opponent's score

	// managed ui roller
	private FontBumpEffect 			UIcombo_multiplier_bump,
									UIbonus_bump;
	private PointsRoller 			UIpoints_roller;

	// message system ui elements
	private GameObject				UImessageGO;
	private SpriteText				gainMessage,
									lostMessage,
									UIstance;
	private Transform				UIbalance,
									UIknob,
									UIsplash1;
	/// <summary>
	/// Width read once in Init, before any scaling; used as the divisor when fitting the backsplash
	/// to message text.
	/// </summary>
	private float 					UIsplash1_init_width;
	
	public Color					color_timer;

	// the trick pointings
	// tricks
	private string UIpts_text = string.Empty;
	/// <summary>
	/// True between a clean landing and the bank. It blocks increase_multiplier and makes
	/// format_string produce an empty trick string.
	/// </summary>
	private	bool					m_delayingTrick = false;
	/// <summary>
	/// Countdown to DelayedTricklistPerfect; zero means no bank is pending.
	/// </summary>
	private	float					m_curDelayedTrickTime = 0f;
	/// <summary>
	/// Countdown for a trick whose spec has a delay; when it expires, delayed_compute_base_score
	/// runs.
	/// </summary>
	private	float					m_pendingTrickExecutedTime = 0.0f;
	private	int						gComboMultiplier = 0;						// combo multiplier, raised by each new trick in the combo
	private float						gComboMultiplierTime = 0f;					// indicate when to display the point multiplyer GUI elements
	/// <summary>
	/// Time.time of the last combo multiplier raise, compared against gComboMultiplierBlockDelay.
	/// </summary>
	private float						gComboMultiplierIncTime = 0f;
	/// <summary>
	/// Consecutive landings of the same raw trick name, counted by check_trick_repeat.
	/// </summary>
	private int repeatCount;	
	/// <summary>
	/// Next slot to write in trickPool. Only slots below it are scanned for repeats, and it returns
	/// to 0 when a combo is banked.
	/// </summary>
	private int trickPoolIndex;
	/// <summary>
	/// Ring of recent spin-qualified trick strings; each matching slot lowers the points of a new
	/// trick.
	/// </summary>
	private string[]					trickPool = new string[CONST.REPEAT_POOL_SIZE];
	/// <summary>
	/// Holds the last two trick strings; a trick still in it does not raise the combo multiplier.
	/// </summary>
	private Queue<string>				comboTrickQueue = new Queue<string>();
	/// <summary>
	/// Seconds left before comboTrickQueue is emptied; refilled to waitComboTrickQueueTime on each
	/// scored trick.
	/// </summary>
	private float						lastComboTrickQueueTime;
	
	/// <summary>
	/// Seconds before the previous-trick label clears; the PrevTrickText setter sets it to 1.
	/// </summary>
	private float						prevTrickTimer      = 0f;
	private string						prevTrick           = string.Empty;        // the current trick
	private string						gLastTrick;              // what the player landed name
	private string						gCurrentTrick;            // what the player is doing name
	private string						gTrickString;    // concat of spinCount + gCurrentTrick 
	private string						gLastTrickString;        // stores previous trick with spins
	private int                         gRepeatCount        = 0;
	private int							trick_count         = 0;           // the length of the combo (# of landed tricks)
	/// <summary>
	/// Each step removes 25% of a trick's points, so 4 steps remove all of them.
	/// </summary>
	private int							trick_repeat        = 0;           // same trick not doing same tricks
	private int							reset_counter       = 0;
	private float						msgTimer            = 0f;
	/// <summary>
	/// "left", "right" or empty. It keeps its value between frames while balancing and is cleared
	/// only when balancing stops.
	/// </summary>
	private string						knobDir;
	/// <summary>
	/// Knob drift per 1/60 s frame, recomputed each balancing frame in UpdateBalance.
	/// </summary>
	private float						knobBalanceX;
	public bool						trick_landed    = false;           // true if there is a new combo trick to land
	private float 						MSG_TIME_UP			= 1.5f;			// how long to wait before removing msg
	/// <summary>
	/// Messages of priority P4 or higher that could not replace the one on screen; hide_text
	/// replays them in order.
	/// </summary>
	private ArrayList					msgQ				= new ArrayList();
	/// <summary>
	/// When true, UpdateBalance pins the knob at x 0, so the balance bar never fails.
	/// </summary>
	private bool						infiniteBalance     = false;
	private bool 						wasShowingBalance = false;
	
	// drag feature
	private float						m_balanceTime       = 0.0f;        // time spent balancing

	private bool isMessageShowing;
	
	/// <summary>
	/// Binds every HUD element by child name, then resets the score and trick state.
	/// SkatingGUIHandler's UI roots must already exist.
	/// </summary>
	public void Init()
	{
		INSTANCE = this;

		currentProfile = PlayerProfileManager.GetInstance().GetCurrentProfile();
		userProfileBalance = currentProfile.Balance;

		UI_TEXT_GO     = SkatingGUIHandler.UI_TEXT_GO;
		UI_ELEMENTS_GO   = SkatingGUIHandler.UI_ELEMENTS_GO;

		UIscore_total      = Utils.FindChildByName(UI_TEXT_GO, "UI_score", false).GetComponent<SpriteText>();
		UIscore_current    = Utils.FindChildByName(UI_TEXT_GO, "UI_current", false).GetComponent<SpriteText>();
		UItrick_new        = Utils.FindChildByName(UI_TEXT_GO, "UI_trickname_new", false).GetComponent<SpriteText>();
		UItrick_prev        = Utils.FindChildByName(UI_TEXT_GO, "UI_trickname_previous", false).GetComponent<SpriteText>();
		UItime             = Utils.FindChildByName(UI_TEXT_GO, "UI_timer", false).GetComponent<SpriteText>();	
		UIcombo_multiplier = Utils.FindChildByName(UI_TEXT_GO, "UI_score_combo_multiplier", false).GetComponent<SpriteText>();
		UIcombo_multiplier_text = Utils.FindChildByName(UI_TEXT_GO, "UI_score_combo_text", false).GetComponent<SpriteText>();
		UIbonus            = Utils.FindChildByName(UI_TEXT_GO, "UI_score_multiplier", false).GetComponent<SpriteText>();
		UIbonuslost        = Utils.FindChildByName(UI_TEXT_GO, "UI_score_multiplier_lost", false).GetComponent<SpriteText>();
		UIopponent         = Utils.FindChildByName(UI_TEXT_GO, "UI_opponent", false).GetComponent<SpriteText>();
		UIopponent_score   = Utils.FindChildByName(UI_TEXT_GO, "UI_opponent_score", false).GetComponent<SpriteText>();

		UIpts_text = Language.Get("ingame_pts_text");

		UIcombo_multiplier_bump = UIcombo_multiplier.GetComponent<FontBumpEffect>();
		// AddComponent attaches a new component on each call, so calling Init again would stack a
		// second bump effect and points roller.
		UIbonus_bump            = UIbonus.gameObject.AddComponent<FontBumpEffect>();
		UIpoints_roller         = UI_TEXT_GO.AddComponent<PointsRoller>();

		UIbonus_bump.TotalBumpTime = 0.05f;

		UImessageGO       = Utils.FindChildByName(UI_ELEMENTS_GO, "UI_message_system", false);
		gainMessage      = Utils.FindChildByName(UImessageGO, "GAIN_MSG_TEXT", false).GetComponent<SpriteText>();
		lostMessage      = Utils.FindChildByName(UImessageGO, "LOST_MSG_TEXT", false).GetComponent<SpriteText>();
		
		gainMessage.Hide(true);
		lostMessage.Hide(true);
		
		UIsplash1        = Utils.FindChildByName(UI_ELEMENTS_GO, "UI_back_splash1", false).transform;
		UIsplash1_init_width = UIsplash1.GetComponent<UIButton>().width;

		UIbalance        = Utils.FindChildByName(UI_ELEMENTS_GO, "UI_balance_bar", false).transform;
		UIknob           = Utils.FindChildByName(UI_ELEMENTS_GO, "UI_balance_bar_knob", false).transform;
		
		UIstance         = Utils.FindChildByName(UI_ELEMENTS_GO, "STANCE_TEXT", false).GetComponent<SpriteText>();

		gCurTrick.Data = 0;
		gCurTrickMultiplier = 1f;
		
		gCurCombo.Data = 0;
		gComboMultiplier = 0;
		
		gCurrentTrick = "none";
		gLastTrick = "none";
		
		gTrickString = string.Empty;
		gLastTrickString = string.Empty;
		
		trick_landed = false;
		hadTimeup = false;

		UIscore_total.Text   = "000000";
		UIscore_current.Text = "00000";
		
		// These property setters write to the SpriteTexts found above, so they must come after the
		// lookups.
		NewTrickText = string.Empty;
		PrevTrickText = string.Empty;
		
		UItime.Text          = "00:00";
		ComboMultiplierText = string.Empty;
		MultiplierText  = string.Empty;
		MultiplierLostText  = string.Empty;
		
		UIopponent.Text = string.Empty;
		UIopponent_score.Text = string.Empty;
		
		// setStance writes UIstance, so it has to follow that lookup.
		setStance(eStance.Regular);
		
		gainMessage.Hide(true);
		lostMessage.Hide(true);
		UIbalance.GetComponent<Renderer>().enabled = false;
		UIknob.GetComponent<Renderer>().enabled    = false;
		UIsplash1.GetComponent<Renderer>().enabled = false;
		
		color_timer = UItime.color;
		
		trick_count = 0;
		trick_repeat = 0;
		
		msgTimer = 0f;
		knobBalanceX = 0.001f;

		// The opponent's name is shown only in multiplayer matches whose matchmaking mode is not
		// Local.
		if( CONST.GAME_MODE == GameMode.MultiPlayer )
		{
			if( CONST.MM_MODE != eMMType.Local  )
			{   
				UIopponent.Text = OnlineConnectionManager.omOpponentName;
			}
		}
	}

	/// <summary>
	/// Hides the message, multiplier and balance UI at the start of play; scores and trick state
	/// are left as Init set them.
	/// </summary>
	public void StartGame()
	{
		gainMessage.Hide(true);
		lostMessage.Hide(true);
		UIcombo_multiplier.gameObject.SetActive(false);
		UIcombo_multiplier_text.gameObject.SetActive(false);
		UIbalance.GetComponent<Renderer>().enabled = false;
		UIknob.GetComponent<Renderer>().enabled    = false;
		UIsplash1.GetComponent<Renderer>().enabled = false;
	}
	
	/// <summary>
	/// Blanks every pool slot and empties comboTrickQueue, but trickPoolIndex keeps its value.
	/// </summary>
	void ClearTrickPools()
	{
		for( int k = 0; k < CONST.REPEAT_POOL_SIZE; ++k )
		{
			trickPool[k] = string.Empty;
		}
		
		comboTrickQueue.Clear();
	}
	
	/// <summary>
	/// Entry point for an executed trick. With a zero spec delay it is scored at once. Otherwise
	/// the name and delay are stored, and UpdateDelayedTrickTime scores it when the delay runs out.
	/// A later call clears the stored name, so an earlier pending trick is dropped.
	/// </summary>
	public void compute_base_score( string trickExecuted )
	{
		m_delayedTrickExecuted = string.Empty;
		TrickSpecs trickSpecs = TRICKS.GetPoints(trickExecuted);
		if( trickSpecs.delay == 0.0f)
		{
			do_compute_base_score( trickExecuted );
			return;
		}
		
		m_delayedTrickExecuted = trickExecuted;
		m_pendingTrickExecutedTime = trickSpecs.delay;
	}
	
	/// <summary>
	/// Scores the pending trick only if the skater's current state in gScript.MyStat still equals
	/// it, so a trick left before its delay ends earns nothing.
	/// </summary>
	void delayed_compute_base_score()
	{
		if( gScript.MyStat == m_delayedTrickExecuted && m_delayedTrickExecuted != string.Empty )
		{
			do_compute_base_score( m_delayedTrickExecuted );
		}
		else
		{
			m_delayedTrickExecuted = string.Empty;
		}
	}

	
	/// <summary>
	/// Main scoring step. It banks the previous trick into the combo, values the new trick with
	/// repeat, stance and speed factors, and updates repeat and multiplier tracking. A call made
	/// during the bank delay zeroes m_curDelayedTrickTime, which cancels the pending bank and
	/// continues the combo.
	/// </summary>
	void do_compute_base_score( string trickExecuted )
	{
		TrickSpecs trickSpecs = TRICKS.GetPoints(trickExecuted);
		
		m_delayingTrick = false;
		// The previous trick is folded in with its multiplier floored at 1. For example, 200
		// points at a multiplier of 1.5 add 300 to the combo.
		gCurCombo.Data     	    += (long)(gCurTrick.Data * Mathf.Max(1.0f,gCurTrickMultiplier));
		gCurTrick.Data = 0;
		gCurTrickMultiplier = 1.0f;
		m_curDelayedTrickTime = 0.0f;

		trick_landed = false;
		wasShowingBalance = false;

		// Tracks raw names for is_repeating_trick; trick_repeat below works on the spin-qualified
		// string instead.
		check_trick_repeat(trickExecuted);

		gCurrentTrick = trickSpecs.localizedName;

		if( trickSpecs.message.msg != string.Empty )
		{
			add_to_msgQ( trickSpecs.message );
		}

		// The previous-trick label changes only from the second trick of a combo.
		++trick_count;
		if( trick_count > 1 )
		{
			gLastTrick = gTrickString;
			PrevTrickText = gTrickString;
		}
		// Set before format_string rebuilds gTrickString, so this holds the previous trick's
		// string for the comparison below.
		gLastTrickString = gTrickString;
		
		// update the trick to include the spin count
		format_string();
		
		bool trickRepeatHasIncreased = false;
		// Every pool slot equal to the new string adds 1, so two matching slots add 2. With no
		// match, only an immediate repeat adds 1, capped at 4; anything else resets the count to
		// 0.
		for(int k = 0; k < trickPoolIndex; ++k )
		{
			if(trickPool[k] == gTrickString )
			{
				trickRepeatHasIncreased = true;
				++trick_repeat;
			}
		}
		
		if(!trickRepeatHasIncreased )
		{
			if( gLastTrickString == gTrickString )
			{
				trick_repeat = Mathf.Min( ++trick_repeat,4 );
			}
			else
			{
				trick_repeat = 0;
			}
		}
		
		// The factor is 1 - 0.25 × trick_repeat, clamped to 0..1. A repeat count of 2 halves the
		// points, and 4 or more gives zero.
		double tempPts = 1 - (Mathf.Clamp01(trick_repeat * 0.25f));
		double tempPoints = trickSpecs.points * tempPts;
		// Switch stance pays 1.2 times the points; Regular and Goofy pay the same.
		if(m_stance == eStance.Switch)
		{
			tempPoints *= 1.2f;
		}  
        

		if( gScript.TrickType != eTrickType.plant)
		{
			// Apply speed multipliers
			// Your speed determines the base rate at which combo points are gained
			// The higher the speed mult, the more combo points are earned
			float cur_speed = Mathf.Lerp( CONST.SCORING_SPEED_MIN, CONST.SCORING_SPEED_MAX, gScript.MySpeed );
			// The lerped speed value is itself used as the interpolation factor, and Mathf.Lerp
			// clamps that factor to 0..1.
			float speed_score = Mathf.Lerp( CONST.SPEED_SCORE_MIN, CONST.SPEED_SCORE_MAX, cur_speed < CONST.SCORING_SPEED_MAX ? cur_speed : 1f );
			// The cast to long drops fractional points.
			tempPoints = (long)(tempPoints * speed_score );   
		}
		
		// Caps a single trick at CONST.MAX_TRICK_POINTS.
		gCurTrick.Data = (long)Mathf.Min((long) tempPoints, CONST.MAX_TRICK_POINTS );

		// remember this trick for what we return in getStats() calls from other players
		trickPool[trickPoolIndex] = gTrickString;
		// Advances and wraps the write slot. With a pool of 5, index 4 becomes 0.
		trickPoolIndex = ++trickPoolIndex % CONST.REPEAT_POOL_SIZE;

		// The multiplier rises only once the combo already holds points, so never on the first
		// trick. The rise also needs 0.1 s since the last one, a string that is not among the last
		// two tricks, and speed above SCORING_SPEED_MIN. The bump effect plays only below 10.
		if( gCurCombo.Data > 0 && Time.time >= gComboMultiplierIncTime + gComboMultiplierBlockDelay )
		{
			if( !comboTrickQueue.Contains( gTrickString ) && gScript.MySpeed > CONST.SCORING_SPEED_MIN)
			{
				if( gComboMultiplier < 10)
					UIcombo_multiplier_bump.Bump();
				gComboMultiplier = ++gComboMultiplier;
				gComboMultiplierIncTime = Time.time;
			}
		}
		
		// The first trick of a combo turns 0 into 1, and the value never exceeds 10.
		gComboMultiplier = Mathf.Clamp(gComboMultiplier,1,10);
		
		comboTrickQueue.Enqueue( gTrickString );
		
		// Keeps only the two most recent strings.
		while( comboTrickQueue.Count > 2 )
		{
			comboTrickQueue.Dequeue();
		}
		
		lastComboTrickQueueTime = waitComboTrickQueueTime;
		
		ComputeCurrentTrick();
	}
	
	/// <summary>
	/// Builds "spins name", where spins is spinCount × 180; a spinCount of 2 gives "360 Kickflip".
	/// Without spins the string keeps a leading space. It is empty when there is no current trick
	/// or during the bank delay.
	/// </summary>
	public void format_string()
	{
		string trickString = string.Empty;
		string spinString = string.Empty;
		if (gScript.spinCount > 0)
		{
			spinString = ( gScript.spinCount * 180 ).ToString();
		}
		
		if( gCurrentTrick != "none" && !m_delayingTrick )
		{
			trickString = spinString + " " + gCurrentTrick;
		}
		else if( gScript.spinCount > 0 )
		{
			Debug.Log( "AIR is missing!" );
		}
		else
		{
			trickString = string.Empty;	
		}
		
		gTrickString = trickString;
		NewTrickText = trickString;
	}
	
	/// <summary>
	/// Drops the current combo without banking it; the roller shows a combo of 0 over the unchanged
	/// total. Trick pools and repeat counts are not touched.
	/// </summary>
	private void ResetTrick()
	{
		m_delayingTrick = false;
		m_curDelayedTrickTime = 0f;
		
		gCurrentTrick = "none";
		gCurTrick.Data = 0;
		gCurTrickMultiplier = 1.0f;
		
		gCurCombo.Data = 0;
		gComboMultiplier = 0;
		
		trick_count = 0;
		
		UIpoints_roller.SetCurrentCombo( 0L, gTotalScore.Data );
	}

	public long CurrentComboTotal
	{
		get
		{
			// Computes (combo + trick × multiplier) × combo multiplier, capped. Combo 300, trick
			// 200 at 1.5 and a multiplier of 2 give (300 + 300) × 2 = 1200. gComboMultiplier is 0
			// before the first trick and after resets, so the total is 0 then. Mathf.Min computes
			// in float.
			return (long)Mathf.Min(( gCurCombo.Data + gCurTrick.Data * gCurTrickMultiplier ) * gComboMultiplier,CONST.MAX_TRICK_POINTS);
		}
	}
	
	private void ComputeCurrentTrick()
	{
		if( gCurrentTrick == "none" )
			trick_count ++;
		

		long pts = CurrentComboTotal;
		// The roller is told the combo and the total it would reach if banked.
		UIpoints_roller.SetCurrentCombo( pts, gTotalScore.Data + pts );
		
		// The "trickcombo" message is queued only from the second trick on, when earlier tricks
		// have already reached the combo.
		if( trick_count > 1 && pts > 0 && gCurCombo.Data > 0  )
		{
			add_to_msgQ( new MSGPack( "trickcombo", UIMSGPriority.P1 ) );
		}
	}
	
	/// <summary>
	/// Banks gComboToBank once the delay expires, or at once from end_game. It shows a tier
	/// message, checking thresholds from highest to lowest, records the best combo, grants career
	/// achievements, adds to the total and resets combo state.
	/// </summary>
	private void DelayedTricklistPerfect()
	{
		m_curDelayedTrickTime = 0f;
		m_delayingTrick= false;
		// calc total points
		if( gComboToBank.Data > 0 )
		{
			bool msg_shown = true;
			if( gComboToBank.Data >= CONST.MIN_MONSTER_SCORE )
			{
				add_to_msgQ( new MSGPack("MonsterCombo", UIMSGPriority.P2) );
			}
			else if( gComboToBank.Data >= CONST.MIN_MEGA_SCORE)
			{
				add_to_msgQ( new MSGPack("MegaCombo", UIMSGPriority.P2) );
			}
			else if( gComboToBank.Data >= CONST.MIN_SICK_SCORE)
			{
				add_to_msgQ( new MSGPack("Sick", UIMSGPriority.P2) );
			}
			else if( gComboToBank.Data >= CONST.MIN_AWESOME_SCORE )
			{
				add_to_msgQ( new MSGPack("Awesome", UIMSGPriority.P2) );
			}
			else
			{
				msg_shown = false;
			}
			
			if( msg_shown == true )
			{
				msgTimer = MSG_TIME_UP;
				// The points appear in the bonus text only while the balance bar is hidden, so the
				// two do not overlap.
				if( UIbalance.GetComponent<Renderer>().enabled == false )
				{
					MultiplierText = gComboToBank.Data.ToString("N0") + " " + UIpts_text;
					UIbonus_bump.Bump();
				}
			}
			
		}
		
		if( gComboToBank.Data > SkatingScore.BEST_COMBO.Data)
		{
			SkatingScore.BEST_COMBO.Data = gComboToBank.Data;
		}
		
		if( gComboToBank.Data >= PLAYER_CONST.MIN_COMBO_ACHI_SCORE &&
			CONST.GAME_MODE == GameMode.Career )
		{
			// Each achievement is granted once per level and only in career. A count of 4
			// cleared achievements unlocks the next level, if it can be unlocked.
			if( currentProfile.HasAchievedByLevel(UnlockKey.Achievement_MinCombo,currentProfile.LevelIndex) == false )
			{
				add_to_msgQ( new MSGPack("minCombo", UIMSGPriority.P8) );
				add_to_msgQ( new MSGPack("Achievement", UIMSGPriority.P7) );
				
				int numClear = currentProfile.UnlockAchievement(UnlockKey.Achievement_MinCombo);
				
				if( numClear == 4 )
				{
					if( currentProfile.IsUnlockable(currentProfile.LevelIndex+1)==true )
					{
						add_to_msgQ( new MSGPack("LocationUnlocked", UIMSGPriority.P6) );
						currentProfile.UnlockLevel(currentProfile.LevelIndex+1, false);
					}
				}
			}
		}
		if(gComboToBank.Data > 0)
		{
			// The sum is capped at CONST.MAX_TOTAL_POINTS.
			gTotalScore.Data = (gTotalScore.Data + gComboToBank.Data) < CONST.MAX_TOTAL_POINTS ? (gTotalScore.Data + gComboToBank.Data) : CONST.MAX_TOTAL_POINTS;
			UISoundController.GetInstance().PlaySoundById(UISound.POINT_ADDED);

			if( gTotalScore.Data >= PLAYER_CONST.MIN_ACHI_SCORE &&
				CONST.GAME_MODE == GameMode.Career )
			{
				if( currentProfile.HasAchievedByLevel(UnlockKey.Achievement_MinScore,currentProfile.LevelIndex) == false )
				{
					add_to_msgQ( new MSGPack("minScore", UIMSGPriority.P8) );
					add_to_msgQ( new MSGPack("Achievement", UIMSGPriority.P7) );

					int numClear = currentProfile.UnlockAchievement(UnlockKey.Achievement_MinScore);
					if( numClear == 4 )
					{
						if( currentProfile.IsUnlockable(currentProfile.LevelIndex+1)==true )
						{
							add_to_msgQ( new MSGPack("LocationUnlocked", UIMSGPriority.P6) );
							currentProfile.UnlockLevel(currentProfile.LevelIndex+1, false);
						}
					}
				}
			}
            
			// Mirrored into the static score that end_game sends in multiplayer.
			SkatingScore.TOTAL_SCORE.Data = gTotalScore.Data;
			UIpoints_roller.SetCurrentCombo( gComboToBank.Data, gTotalScore.Data );
			UIpoints_roller.Roll();
		}		
		
		ResetTrickScoreVariables();
		// gTrickString is not cleared by the reset, so the label shows the last trick string of
		// the banked combo.
		PrevTrickText = gTrickString;
	}

	/// <summary>
	/// Clears per-combo values and restarts the pool index. gComboToBank, trick_repeat, pool
	/// contents and comboTrickQueue keep their values.
	/// </summary>
	private void ResetTrickScoreVariables()
	{
		gComboMultiplier = 0;
		gComboMultiplierTime = 0.0f;
		gCurTrickMultiplier = 1.0f;
		gCurTrick.Data = 0;
		gCurCombo.Data = 0;
		gCurrentTrick = "none";
		trick_count = 0;
		NewTrickText = string.Empty;
		trickPoolIndex = 0;
	}
	
	/// <summary>
	/// Called on a clean landing. With a zero total it only resets, moving any shown trick to the
	/// previous label. Otherwise it freezes the total into gComboToBank and starts the bank
	/// countdown; the combo fields stay until DelayedTricklistPerfect resets them.
	/// </summary>
	public void DoTricklistPerfect()
	{
		if( CurrentComboTotal == 0 )
		{
			if( NewTrickText.Trim() != string.Empty )
			{
				PrevTrickText = gTrickString;
			}
			ResetTrickScoreVariables();
			return;
			
		}

		if (trick_count != 0) 
		{
			trick_landed = true;
			SkatingScore.TRICK_LANDED++;
		}                  
		
		// store the combo and delay adding it to the total
		m_delayingTrick = true;
		gComboToBank.Data = CurrentComboTotal;
		m_curDelayedTrickTime = m_delayedTrickTime;
		
	}
	
	/// <summary>
	/// Called on a bail. With tricks in the combo, it counts the bail, shows the lost points and
	/// clears repeat tracking; otherwise it only clears labels. Either way the combo is discarded
	/// unbanked.
	/// </summary>
	public void DoTricklistFail()
	{
		if( trick_count != 0 )
		{
			SkatingScore.TRICK_BAILED++;
			
			if( CurrentComboTotal > 0L )
			{
				add_to_msgQ( new MSGPack("PointsLost",UIMSGPriority.P4) );
				MultiplierText = CurrentComboTotal.ToString("N0") + " " + UIpts_text;
			}

			repeatCount = 0;
			trick_repeat = 0;
			prevTrick = string.Empty;
			ClearTrickPools();
		}
		else
		{
			toggle_button_state("message_hide", "Disabled" );
			NewTrickText = string.Empty;
			PrevTrickText = string.Empty;
			MultiplierText = string.Empty;
			MultiplierLostText = string.Empty;
		}
		
		ResetTrick();
		msgTimer = MSG_TIME_UP;
		trick_landed = true;
	}
	
	// reset the score when you hit the reset button
	public void DoTricklistReset()
	{
		// Clears labels the same way as a fail with no tricks, but no bail is counted and the
		// trick pools are left as they are.
		toggle_button_state("message_hide", "Disabled" );
		NewTrickText = string.Empty;
		PrevTrickText = string.Empty;
		MultiplierText = string.Empty;
		MultiplierLostText = string.Empty;
		ResetTrick();
		
		msgTimer = MSG_TIME_UP;
		trick_landed = true;
	}

	
	/// <summary>
	/// Ignored while no trick value is held or during the bank delay. Callers pass deltaTime × a
	/// per-second rate, so the multiplier grows linearly with hold time.
	/// </summary>
	public void increase_multiplier( float amount )
	{
		if( gCurTrick.Data == 0 || m_delayingTrick == true )
		{
			return;
		}

		// increase the current trick multiplier
		gCurTrickMultiplier += amount;
		
		ComputeCurrentTrick();
	}
	
	/// <summary>
	/// Per-frame order: multiplier UI, label timer, balance knob, multiplier growth, roller, then
	/// the scoring and bank countdowns. Nothing advances while gScript.gPause is set.
	/// </summary>
	void Update()
	{
		if( gScript.gPause == false )
		{
			UpdateComboMultiplier();
			UpdatePrevTrickTimer();
			UpdateBalance();
			UpdateScoreTimer();
			UIpoints_roller.UpdatePoints();
			UpdateDelayedTrickTime();
		}
	}
	
	/// <summary>
	/// Two independent countdowns; each is zeroed after it fires, so it fires once per arming.
	/// </summary>
	void UpdateDelayedTrickTime()
	{
		if( m_pendingTrickExecutedTime > 0f )
		{
			m_pendingTrickExecutedTime -= Time.deltaTime;
			if( m_pendingTrickExecutedTime <= 0f )
			{
				delayed_compute_base_score();
				m_pendingTrickExecutedTime = 0f;
			}
		}
		
		if( m_curDelayedTrickTime > 0 )
		{
			m_curDelayedTrickTime -= Time.deltaTime;
			if( m_curDelayedTrickTime <= 0 )
			{
				DelayedTricklistPerfect();
				m_curDelayedTrickTime = 0f;
			}
		}
	}

	void UpdatePrevTrickTimer()
	{
		// The previous-trick label clears 1 s after it is set, but its clock stops while a trick
		// is holding points.
		if( prevTrickTimer > 0f && gCurTrick.Data == 0 )
		{
			prevTrickTimer -= Time.deltaTime;
			if( prevTrickTimer <= 0 )
			{
				prevTrickTimer = 0;
				PrevTrickText = string.Empty;
			}
		}
	}
	
	/// <summary>
	/// The per-second rate is chosen by the trick type; other types fall back on the grind and
	/// balance flags.
	/// </summary>
	void UpdateScoreTimer()
	{
		switch( gScript.TrickType )
		{
		case eTrickType.grind:
		{
			increase_multiplier( Time.deltaTime * CONST.GRIND_SCORE_MULT_PER_SECOND );
		}break;

		case eTrickType.grab:
		{
			increase_multiplier( Time.deltaTime * CONST.GRAB_SCORE_MULT_PER_SECOND );
		}break;

		case eTrickType.balance:
		{
			increase_multiplier( Time.deltaTime * CONST.MANUAL_SCORE_MULT_PER_SECOND );
		}break;

		case eTrickType.plant:
			{
				increase_multiplier( Time.deltaTime * CONST.PLANT_SCORE_MULT_PER_SECOND );
			}break;

		default:
			{
				if(gScript.IsGrind == true)
				{
					increase_multiplier( Time.deltaTime * CONST.GRIND_SCORE_MULT_PER_SECOND );
				}
				else if(gScript.IsBalance == true)
				{
					increase_multiplier( Time.deltaTime * CONST.MANUAL_SCORE_MULT_PER_SECOND );
				}
			}break;
		}
	}
	
	/// <summary>
	/// Moves the balance knob while grinding or balancing; reaching ±4.3 forces a release and a
	/// bail. Leaving those states recentres the knob and clears the drift.
	/// </summary>
	private void UpdateBalance()
	{
		// don't do anything if we arent being drained
		if( gScript.IsGrind == false && gScript.IsBalance == false )
		{
			m_balanceTime = 0.0f;
			UIknob.position = new Vector3( 0 , UIknob.position.y, UIknob.position.z );
			knobBalanceX    = 0; 
			knobDir         = string.Empty;
			return;
		}
		
		// update the balance stuff
		m_balanceTime += Time.deltaTime;
		
		float adjustment = 1.0f;
		switch( gScript.TrickType )
		{
		case eTrickType.plant:adjustment = PLAYER_CONST.BALANCE_TIME_MULT_PLANT;break;
		case eTrickType.balance:adjustment = PLAYER_CONST.BALANCE_TIME_MULT_MANUAL;break;
		case eTrickType.grind:adjustment = PLAYER_CONST.BALANCE_TIME_MULT_GRIND;break;
		}
		
		float balance_effect = 0.0f;
		
		// normal calc
		
		balance_effect = m_balanceTime / PLAYER_CONST.MIN_MAX_BALANCE_DELAY + (1.0f - userProfileBalance);
		
		// lerp in between minimum balance speed vs max balance speed
		knobBalanceX = balance_effect * PLAYER_CONST.MAX_BALANCE_SPEED + Mathf.Clamp01(1 - balance_effect) * PLAYER_CONST.MIN_BALANCE_SPEED;
		// The drift is effect × MAX_BALANCE_SPEED + clamp01(1 - effect) × MIN_BALANCE_SPEED. An
		// effect of 0 gives MIN, 0.5 gives half of each, and 1 or more gives effect × MAX, which
		// keeps rising with time.
		knobBalanceX *= adjustment;
		
		float power = 0f;
		
		// AIMING
		if( RRInput.Instance.IsInputAvailable() )
		{
			if( RRInput.Instance.GetKey(RRInput.eKey.Action0) || RRInput.Instance.GetAxis(RRInput.eAxis.Axis0) < -0.25f)
				power = -1.0f;
			else if( RRInput.Instance.GetKey(RRInput.eKey.Action2) ||  RRInput.Instance.GetAxis(RRInput.eAxis.Axis0) > 0.25f )
				power = 1.0f;
		}
		else
		{
			// iPhone accelerometer
			power = Input.acceleration.x;
		}
		
		if( power < 0)
		{
			knobDir = "left";
		}
		else if( power > 0)
		{
			knobDir = "right";
		}
		
		// Random.Range on ints excludes the upper bound, so -5..4 gives "left" for 4 of 10 values
		// and "right" for 6.
		if( RRInput.Instance.IsInputAvailable() && knobDir == string.Empty )
		{
			int randInt = Random.Range(-5,5);
			if( randInt > 0)
			{
				knobDir = "left";
			}
			else
			{
				knobDir = "right";
			}
		}
		
		// end aiming test
		if( (gScript.IsGrind == true || gScript.IsBalance == true) )
		{
			float xPos = 0;

			// Inside ±4.3 the knob moves; at or beyond it the balance fails.
			if( Mathf.Abs( UIknob.position.x ) < 4.3f )
			{
				switch(knobDir)
				{
					case "left":
						// Scaled by 60 × deltaTime, so knobBalanceX is distance per 1/60 s frame.
						xPos = UIknob.position.x - (knobBalanceX * Time.deltaTime * 60.0f);
						break;
					case "right":
						xPos = UIknob.position.x + (knobBalanceX * Time.deltaTime * 60.0f);
						break;
				}

				// The reach limit ramps up: 0 to 25% of 4.3 over the first 0.4 s, 25% to 50% by
				// 0.7 s, 50% to 75% by 0.9 s, then no limit. At 0.2 s the limit is 0.2/0.4 × 4.3 ×
				// 0.25 = 0.5375.
				if( m_balanceTime < 0.4f )
				{
					float clampedXPos = (m_balanceTime / 0.4f) * 4.3f * 0.25f;
					xPos = Mathf.Clamp(xPos,-clampedXPos,clampedXPos);
				}
				else if( m_balanceTime < 0.4f + 0.3f )
				{
					float clampedXPos = (0.25f + ((m_balanceTime - 0.4f) / 0.3f) * 0.25f) * 4.3f;
					xPos = Mathf.Clamp(xPos,-clampedXPos,clampedXPos);
				}
				else if( m_balanceTime < 0.9f )
				{
					float clampedXPos = (0.5f + ((m_balanceTime - 0.3f - 0.4f) / 0.2f) * 0.25f) * 4.3f;
					xPos = Mathf.Clamp(xPos,-clampedXPos,clampedXPos);
				}

				if(infiniteBalance)
				{
					xPos = 0.0f;
				}

				UIknob.position = new Vector3(xPos, UIknob.position.y, UIknob.position.z);
			}
			else
			{
				if(gScript.IsBalance == true)
				{
					// The engine is released first, then the combo is discarded as a bail.
					gScript.release_balance_grind("balance", 1);
				}
				else if(gScript.IsGrind == true)
				{
					gScript.release_balance_grind("grind", 1);
				}
				DoTricklistFail();
			}
		}
	}
	
	/// <summary>
	/// Counts down the queue timer; the multiplier UI is shown only above 1, and the queue empties
	/// after 4 s without tricks.
	/// </summary>
	private void UpdateComboMultiplier()
	{
		if(gComboMultiplierTime >= 0)
		{
			gComboMultiplierTime -= Time.deltaTime;
		}
		
		if( lastComboTrickQueueTime >= 0 )
		{
			lastComboTrickQueueTime -= Time.deltaTime;
		}
		
		if( gComboMultiplier != gLastComboMultiplier)
		{
			if(gComboMultiplier > 1)
			{
				UIcombo_multiplier.gameObject.SetActive(true);
				UIcombo_multiplier_text.gameObject.SetActive(true);
				ComboMultiplierText = string.Format(Language.Get("ingame_bonusmultiplier_text"), gComboMultiplier.ToString("N0"));

			}
			else
			{
				UIcombo_multiplier.gameObject.SetActive(false);	
				UIcombo_multiplier_text.gameObject.SetActive(false);	
			}
			
			gLastComboMultiplier = gComboMultiplier;
		}
		
		if( comboTrickQueue.Count > 0 && lastComboTrickQueueTime < 0)
		{
			comboTrickQueue.Clear();
			lastComboTrickQueueTime = 0;
		}
	}

	/// <summary>
	/// repeatCount rises on an immediate repeat of the same name and otherwise restarts at 0.
	/// </summary>
	void check_trick_repeat( string trickName )
	{
		if(trickName == prevTrick)
		{
			repeatCount++;
		}
		else
		{
			repeatCount = 0;
		}

		prevTrick = trickName;
	}

	public bool is_repeating_trick()
	{
		return ( repeatCount >= repeatLimit );
	}


	private void showGainMessage(string msgState)
	{
        
        // The localisation key is "ingame_msg_" plus the state. "PointsLost" uses the lost text;
        // every other state uses the gain text.
        string local_id = "ingame_msg_"+msgState;
        
		if( msgState == "PointsLost")
		{
			gainMessage.Hide(true);
			lostMessage.Hide(false);
			lostMessage.Text = Language.Get( local_id );
			UIsplash1.GetComponent<Renderer>().enabled = true;
			
			// The splash width is text width / (initial width × DELTA_RATIO) + extra ×
			// DELTA_RATIO, clamped to 0.35..100.
			float wid = Mathf.Clamp( lostMessage.TotalWidth / (UIsplash1_init_width * CONST.DELTA_RATIO) + ( BACKSPLASH_EXTRA_WIDTH * CONST.DELTA_RATIO ), 0.35f, 100f  );
			
			UIsplash1.transform.localScale = new Vector3( wid, 1f, 1f );

		}
		
		else
		{
			gainMessage.Hide(false);
			lostMessage.Hide(true);
			gainMessage.Text = Language.Get( local_id );
			UIsplash1.GetComponent<Renderer>().enabled = true;

			float wid = Mathf.Clamp( gainMessage.TotalWidth / (UIsplash1_init_width * CONST.DELTA_RATIO) + ( BACKSPLASH_EXTRA_WIDTH * CONST.DELTA_RATIO ), 0.35f, 100f  );

			UIsplash1.transform.localScale = new Vector3( wid, 1f, 1f );
		}
	}
	
	private void hideMessage()
	{
		// After time is up, the gain message and splash stay on screen.
		if( hadTimeup == false )
		{
			gainMessage.Hide(true);
			UIsplash1.GetComponent<Renderer>().enabled = false;
		}

		lostMessage.Hide(true);
	}
	
	/// <summary>
	/// String-keyed UI commands; unknown button names do nothing. "balance_hide" also hides the
	/// message and resets the priority.
	/// </summary>
	public void toggle_button_state( string whichButton, string whatState )
	{	
		switch (whichButton)
		{
		case "message_show":
			isMessageShowing = true;
			showGainMessage(whatState);
			break;
		case "balance_show":
			wasShowingBalance = true;
			UIbalance.GetComponent<Renderer>().enabled = true;
			UIknob.GetComponent<Renderer>().enabled    = true;
			break;
		case "message_hide":
			isMessageShowing = false;
			hideMessage();
			break;
		case "balance_hide":
			toggle_button_state("message_hide", "Disabled" );
			UIbalance.GetComponent<Renderer>().enabled = false;
			UIknob.GetComponent<Renderer>().enabled    = false;
			msgPriority = UIMSGPriority.P1;
			break;
		default:
			break;
		}
		
	}
	
	// Message Queuing System
	public void add_to_msgQ( MSGPack msgPack )
	{
		// don't let anything override the timer running out!
		if( hadTimeup == true )
		{
			return;
		}

		// A message replaces the current one when its priority is at least as high, and "Balance"
		// always does. Each replacement restarts the 1.5 s hide timer. Lower-priority messages
		// wait in the queue if they are P4 or above and are dropped otherwise.
		if( ((int)msgPack.priority) >= ((int)msgPriority) || msgPack.msg == "Balance" )
		{
			// stop the last timer.. we have a new idea!
			CancelInvoke("hide_text");
			Invoke ("hide_text" , MSG_TIME_UP);

			// "Balance" and "TimeUp" cancel the hide timer, so they stay until something replaces
			// them.
			if(msgPack.msg == "Balance")
			{
				CancelInvoke("hide_text");
				toggle_button_state("balance_show", "Balance");
				MultiplierText = string.Empty;
			}
			else if( msgPack.msg == "TimeUp")
			{
				CancelInvoke("hide_text");
				// don't let anything hide this one!
				hadTimeup = true;
				MultiplierText = string.Empty;
			}
			else if(msgPack.msg == "trickcombo" && UIbalance.GetComponent<Renderer>().enabled == false && is_that_task_msg(msgPack.msg)==false )
			{
				MultiplierText = CurrentComboTotal.ToString("N0") + " " + UIpts_text;
				UIbonus_bump.Bump();
			}
			
			msgPriority = msgPack.priority;
			toggle_button_state("message_show", msgPack.msg );
		}
		else if( ((int)msgPack.priority) >= (int)UIMSGPriority.P4 )
		{
			Debug.Log("Adding MesgQ: " + msgPack.msg );
			msgQ.Add( msgPack );
		}
		
		// Task messages clear the bonus text even when they are queued or dropped.
		if(is_that_task_msg(msgPack.msg)==true)
		{
			MultiplierText = string.Empty;
		}
	}
	
	private bool is_that_task_msg(string msg)
	{
		if(	msg == "foundAllHidden" || 
		   	msg == "secretArea"  ||
		   	msg == "trickGoal"   ||
		   	msg == "minScore"    ||
		   	msg == "minCombo"          )
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Called by name through Invoke after MSG_TIME_UP. It resets the priority to P1 before
	/// resubmitting the head of the queue through add_to_msgQ. With nothing taken from the queue,
	/// it re-shows Balance while grinding or balancing.
	/// </summary>
	private void hide_text()
	{
		msgPriority = UIMSGPriority.P1;
		MultiplierText = string.Empty;
		MultiplierLostText = string.Empty;
		
		toggle_button_state("message_hide", "Disabled" );
		
		if( msgQ.Count > 0 )
		{
			MSGPack nextOne = (MSGPack)msgQ[0];
			if( ((int)nextOne.priority) > (int)UIMSGPriority.P2 )
			{
				msgQ.RemoveAt(0);
				add_to_msgQ( nextOne );
				Debug.Log("Showing MesgQ: " + nextOne.msg + " QLen: " + msgQ.Count );
			}
			else
			{
				check_for_balance();
			}
		}
		else
		{
			check_for_balance();
		}
	}
	
	private void check_for_balance()
	{
		if( gScript.IsGrind == true || gScript.IsBalance == true  )
		{
			add_to_msgQ( new MSGPack("Balance",UIMSGPriority.P3) );
		}
	}
	
	/// <summary>
	/// Banks any combo at once instead of waiting for the delay. DoTricklistPerfect sets
	/// m_delayingTrick, so the second check then runs DelayedTricklistPerfect in the same call. A
	/// zero total is not banked.
	/// </summary>
	public void end_game()
	{
		if( m_delayingTrick == false )
		{
			if( CurrentComboTotal > 0 )
			{
				DoTricklistPerfect();
			}
		}

		if( m_delayingTrick == true )
		{
			m_curDelayedTrickTime = 0.0f;
			DelayedTricklistPerfect();
		}



		Debug.Log("end_game");
		MultiplierText = string.Empty;
		UIpoints_roller.SetCurrentCombo( 0L, gTotalScore.Data );

		// MP id|Seconds:score:trickcount
		if( CONST.GAME_MODE == GameMode.MultiPlayer )
		{
			string playerUpdate = MPMsg.PLAYER_UPDATE.ToString() + "|" + Time.timeSinceLevelLoad.ToString() + ":";
			playerUpdate += SkatingScore.TOTAL_SCORE.Data.ToString() + ":" + SkatingScore.TRICK_LANDED.ToString();
			
			MultiplayerController.INSTANCE.SendPlayerUpdate( playerUpdate );
		}
	}

	/// <summary>
	/// Stored stance feeds the Switch multiplier in do_compute_base_score; the label is localised.
	/// </summary>
	public void setStance(eStance stance)
	{ 
		m_stance = stance;

		switch (stance) 
		{
		case eStance.Regular:
			UIstance.Text = Language.Get("ingame_regular_text");
			break;
		case eStance.Switch:
			UIstance.Text = Language.Get("ingame_switch_text");
			break;
		case eStance.Goofy:
			UIstance.Text = Language.Get("ingame_goofy_text");
			break;
		}   
	}
	
	
	public string OpponentScoreText
	{
		set{ UIopponent_score.Text = value;}
	}

	public string NewTrickText
	{
		get{ return UItrick_new.Text; }
		set{ UItrick_new.Text = value; }
	}
	
	/// <summary>
	/// A non-empty value starts the 1 s clear timer; an empty value stops it.
	/// </summary>
	public string PrevTrickText
	{
		set
		{ 
			UItrick_prev.Text = value;
			if(value != string.Empty)
			{
				prevTrickTimer = 1f;
			}
			else
			{
				prevTrickTimer = 0f;
			}
		}
	}
	
	public string TimeText
	{
		// Each set restores color_timer, overriding any other colour applied to the timer.
		set{ UItime.color = color_timer; UItime.Text = value; }
	}
	
	public string ComboMultiplierText
	{
		set{ UIcombo_multiplier.Text = value; } 
	}

	public string MultiplierText
	{
		set{ UIbonus.Text = value; }
	}
	
	public string MultiplierLostText
	{
		set{ UIbonuslost.Text = value; }
	}

	/// <summary>
	/// Read from the protected total that DelayedTricklistPerfect updates.
	/// </summary>
	public long TotalScore
	{
		get{ return gTotalScore.Data; }
	}
}
