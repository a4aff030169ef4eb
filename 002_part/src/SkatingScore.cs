/*
 * Keeps one skating session's stats in shared static fields, and persists local records through
 * PlayerPrefsExt. ResetRecord starts a session by clearing the stats and marking it valid.
 * BestScore holds a single stored best, written only when it is beaten in single mode. Three local
 * boards (per-level score, combo and career) share one key scheme: a counter key holds the entry
 * count, and each entry n is stored under counter key + "_" + n + "NAME", "SCORE" and "DATE". The
 * Get methods read entries 0 to count-1 back into RecordTemplate objects and sort them with
 * RecordListSorter.
 */
using UnityEngine;
using System.Collections;

public class SkatingScore
{	
	// local score record
	public static SecuredLong BEST_COMBO = default(SecuredLong);
	public static int TRICK_LANDED = 0;
	public static int TRICK_BAILED = 0;
	public static int LONGEST_MANU = 0;
	public static int LONGEST_GRIND = 0;
	public static int LONGEST_SLIDE = 0;
	public static int LONGEST_GRAB= 0;
	public static SecuredLong TOTAL_SCORE = default(SecuredLong);
	public static SecuredLong CAREER_TOTAL = default(SecuredLong);
	public static SecuredInt EXP_GAIN = default(SecuredInt);
	public static int LEVEL_INDEX = -1;
	public static bool HAS_SUBMITTED = false;
	public static bool VALID_SESSION = false;
	
	public static int SESSION_ACHIE_COUNT = 0;
	public static int SESSION_ITEM_COUNT = 0;
	
	public static bool SESSION_HAS_NEW_SCORE = false;
	public static bool SESSION_HAS_NEW_TRACK = false;
	public static int NEW_UNLOCKED_TRACK_INDEX = 0;
	
	/// <summary>
	/// Clears every per-session stat back to its start value and sets VALID_SESSION to true;
	/// NEW_UNLOCKED_TRACK_INDEX is left as it was.
	/// </summary>
	public static void ResetRecord()
	{
		// The secured counters are zeroed through their Data member rather than by assigning a new
		// value.
		BEST_COMBO.Data = 0;
		TRICK_LANDED = 0;
		TRICK_BAILED = 0;
		LONGEST_MANU = 0;
		LONGEST_GRIND = 0;
		LONGEST_SLIDE = 0;
		LONGEST_GRAB = 0;
		TOTAL_SCORE.Data = 0;
		CAREER_TOTAL.Data = 0;
		EXP_GAIN.Data = 0;
		LEVEL_INDEX = -1;
		HAS_SUBMITTED = false;
		
		VALID_SESSION = true;
		
		SESSION_ACHIE_COUNT = 0;
		SESSION_ITEM_COUNT = 0;
		SESSION_HAS_NEW_SCORE = false;
		SESSION_HAS_NEW_TRACK = false;
	}
	
	/// <summary>
	/// Reads return 0 when no best has been stored yet.
	/// </summary>
	public static long BestScore
	{
		get
		{
			return PlayerPrefsExt.GetLong(CONST.KEY_BEST_LOCAL_SCORE, 0);
		}
		set
		{
			// The write happens only when the new value is strictly greater and the mode is
			// single; with 500 stored, 400 or 500 changes nothing, while 600 is stored and raises
			// SESSION_HAS_NEW_SCORE.
			if(PlayerPrefsExt.GetLong(CONST.KEY_BEST_LOCAL_SCORE, 0)  < value && CONST.GAME_MODE == CONST.MODE_SINGLE )
			{
				PlayerPrefsExt.SetLong(CONST.KEY_BEST_LOCAL_SCORE, value);
				SESSION_HAS_NEW_SCORE = true;
			}
		}
	}
	
	/// <summary>
	/// Each level has its own counter; for level 3, scoreKeyPrefix ends in "_3".
	/// </summary>
	public static void SaveLocalScore(string name, int levelIndex, long totalScore)
	{
		string scoreKeyPrefix = "SCORE_" + CONST.KEY_LOCAL_SCORE_COUNTER + "_" + levelIndex.ToString();
		// The current count doubles as the slot for the new entry, so with 2 stored entries this
		// one goes to slot 2.
		int localScoreCount = PlayerPrefsExt.GetInt(scoreKeyPrefix, 0);
		System.DateTime curDate = System.DateTime.Now;
		// No separator goes before the suffix, so slot 2 writes keys ending "_2NAME", "_2SCORE"
		// and "_2DATE".
		PlayerPrefsExt.SetString(scoreKeyPrefix + "_" + localScoreCount + "NAME", name);
		PlayerPrefsExt.SetLong(scoreKeyPrefix + "_" + localScoreCount + "SCORE", totalScore);
		// The date is saved as the local short-date text, not as a parsable timestamp.
		PlayerPrefsExt.SetString(scoreKeyPrefix + "_" + localScoreCount + "DATE", curDate.ToShortDateString());
		
		Debug.Log ("Index: " + localScoreCount + " name: " + name + " level: " + levelIndex + " score: " + totalScore);
		
		// The count is raised only after all three keys are written, which keeps slots 0 to
		// count-1 filled.
		PlayerPrefsExt.SetInt(scoreKeyPrefix, localScoreCount +1); 
	}
	
	/// <summary>
	/// Returns an empty list when the level has no saved entries.
	/// </summary>
	public static ArrayList GetLocalScore(int levelIndex)
	{
		string scoreKeyPrefix = "SCORE_" + CONST.KEY_LOCAL_SCORE_COUNTER + "_" + levelIndex.ToString();
		int localScoreCount = PlayerPrefsExt.GetInt(scoreKeyPrefix, 0);
		ArrayList thisList = new ArrayList();
		for(int i=0; i < localScoreCount; i++)
		{
			RecordTemplate thisRecord = new RecordTemplate();
			// Defaults fill in any slot whose keys are missing: "EMPTY", 0 and "0/0/0".
			thisRecord.name = PlayerPrefsExt.GetString(scoreKeyPrefix + "_" + i + "NAME", "EMPTY");
			thisRecord.score = PlayerPrefsExt.GetLong(scoreKeyPrefix + "_" + i + "SCORE", 0);
			thisRecord.date = PlayerPrefsExt.GetString(scoreKeyPrefix + "_" + i + "DATE", "0/0/0");
			
			thisList.Add(thisRecord);
			
			Debug.Log(scoreKeyPrefix + "_" + i + "SCORE->" + thisRecord.score);
		}
		
		// The order of the returned list comes entirely from RecordListSorter.
		thisList.Sort(new RecordListSorter());
		return thisList;
	}
	
	/// <summary>
	/// Works like SaveLocalScore, but with one combo board shared by all levels.
	/// </summary>
	public static void SaveLocalCombo(string name, long totalScore)
	{
		string scoreKeyPrefix = "COMBO_" + CONST.KEY_LOCAL_SCORE_COUNTER;
		int localScoreCount = PlayerPrefsExt.GetInt(scoreKeyPrefix, 0);
		System.DateTime curDate = System.DateTime.Now;
		PlayerPrefsExt.SetString(scoreKeyPrefix + "_" + localScoreCount + "NAME", name);
		PlayerPrefsExt.SetLong(scoreKeyPrefix + "_" + localScoreCount + "SCORE", totalScore);
		PlayerPrefsExt.SetString(scoreKeyPrefix + "_" + localScoreCount + "DATE", curDate.ToShortDateString());
		PlayerPrefsExt.SetInt(scoreKeyPrefix, localScoreCount +1); 
	}
	
	/// <summary>
	/// Reads the combo board the same way as GetLocalScore, without logging each entry.
	/// </summary>
	public static ArrayList GetLocalCombo()
	{
		string scoreKeyPrefix = "COMBO_" + CONST.KEY_LOCAL_SCORE_COUNTER;
		int localScoreCount = PlayerPrefsExt.GetInt(scoreKeyPrefix, 0);
		ArrayList thisList = new ArrayList();
		for(int i=0; i < localScoreCount; i++)
		{
			RecordTemplate thisRecord = new RecordTemplate();
			thisRecord.name = PlayerPrefsExt.GetString(scoreKeyPrefix + "_" + i + "NAME", "EMPTY");
			thisRecord.score = PlayerPrefsExt.GetLong(scoreKeyPrefix + "_" + i + "SCORE", 0);
			thisRecord.date = PlayerPrefsExt.GetString(scoreKeyPrefix + "_" + i + "DATE", "0/0/0");
			
			thisList.Add(thisRecord);
		}
		
		thisList.Sort(new RecordListSorter());
		return thisList;
	}
	
	/// <summary>
	/// Appends to the career board, using the same slot-then-count order as the other boards.
	/// </summary>
	public static void SaveLocalCareerScore(string name, long totalScore)
	{
		string scoreKeyPrefix = "CAREER_" + CONST.KEY_LOCAL_SCORE_COUNTER;
		int localScoreCount = PlayerPrefsExt.GetInt(scoreKeyPrefix, 0);
		System.DateTime curDate = System.DateTime.Now;
		PlayerPrefsExt.SetString(scoreKeyPrefix + "_" + localScoreCount + "NAME", name);
		PlayerPrefsExt.SetLong(scoreKeyPrefix + "_" + localScoreCount + "SCORE", totalScore);
		PlayerPrefsExt.SetString(scoreKeyPrefix + "_" + localScoreCount + "DATE", curDate.ToShortDateString());
		PlayerPrefsExt.SetInt(scoreKeyPrefix, localScoreCount +1); 
	}
	
	/// <summary>
	/// Loads and sorts the career board, with the same missing-key defaults.
	/// </summary>
	public static ArrayList GetLocalCareer()
	{
		string scoreKeyPrefix = "CAREER_" + CONST.KEY_LOCAL_SCORE_COUNTER;
		int localScoreCount = PlayerPrefsExt.GetInt(scoreKeyPrefix, 0);
		ArrayList thisList = new ArrayList();
		for(int i=0; i < localScoreCount; i++)
		{
			RecordTemplate thisRecord = new RecordTemplate();
			thisRecord.name = PlayerPrefsExt.GetString(scoreKeyPrefix + "_" + i + "NAME", "EMPTY");
			thisRecord.score = PlayerPrefsExt.GetLong(scoreKeyPrefix + "_" + i + "SCORE", 0);
			thisRecord.date = PlayerPrefsExt.GetString(scoreKeyPrefix + "_" + i + "DATE", "0/0/0");
			
			thisList.Add(thisRecord);
		}
		
		thisList.Sort(new RecordListSorter());
		return thisList;
	}
}
