/*
 * Holds the game's fixed tuning numbers, prices and lookup tables for skaters, gear and tracks,
 * and answers queries against them through static methods. The static constructor fills the
 * prefab-name, track-cost and track-spec dictionaries, then builds one CharacterProfile per
 * eCharType value; the runtime runs it once, before the first use of any static member. Lookups
 * come in two keyings: some take a position in the unlock-order arrays a_CharOrder and
 * a_TrackOrder, others take the enum value itself. Several getters log an error and fall back to a
 * default when an index is too high, and the text getters pass EN_LANG entries to Language.Get.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PLAYER_CONST
{
	/// <summary>
	/// These totals equal the lengths of a_boardPrice (30), a_truckPrice (10) and a_wheelPrice
	/// (15). All these fields are public static but not readonly, so any code may reassign them and
	/// every reader then sees the new value.
	/// </summary>
	public static int			TOTAL_BOARD = 30;
	public static int			TOTAL_TRUCK = 10;
	public static int			TOTAL_WHEEL = 15;
	public static int			TOTAL_OUTFIT = 18;
	public static string		PREFAB_PATH = "Prefabs/3D/";
	public static string		TEXTURE_PATH = "Textures/characters/";
	public static int			DEFAULT_OPPONENT = 0;
	public static int			DEFAULT_EXP_PTS = 1500;
	public static int			EXP_DEDUCTION = 10;
	public static int			PER_ACHIEVEMENT_EXP = 10;
	/// <summary>
	/// These four start at 0 and can be written from anywhere, so they hold shared state rather
	/// than fixed values.
	/// </summary>
	public static int			PENDING_SPIN_TOTAL = 0;
	public static int			PENDING_SPEED_TOTAL = 0;
	public static int			PENDING_OLLIE_TOTAL = 0;
	public static int			PENDING_BALANCE_TOTAL = 0;
	/// <summary>
	/// These class-wide ranges each have MIN below MAX. They are on a different scale from the
	/// per-character stats set in InitCharacterProfile, which run up to 100.
	/// </summary>
	public static float			MIN_SPEED = 1.6f;
	public static float			MAX_SPEED = 2.35f;
	public static float			MIN_OLLIE = 2.6f;
	public static float			MAX_OLLIE = 4f;
	public static float			MIN_SPIN = 0.45f;
	public static float			MAX_SPIN = 1.12f;
	public static float			MIN_BALANCE = 0f;
	public static float			MAX_BALANCE = 1f;
	public static float			BALANCE_TIME_MULT_GRIND = 1f;
	public static float			BALANCE_TIME_MULT_PLANT = 1.2f;
	public static float			BALANCE_TIME_MULT_MANUAL = 0.85f;
	public static float			MIN_MAX_BALANCE_DELAY = 6f;
	public static float			MIN_BALANCE_SPEED = 0.01f;
	public static float			MAX_BALANCE_SPEED = 0.2f;
	public static long			MIN_ACHI_SCORE = 60L;
	public static long			MIN_COMBO_ACHI_SCORE = 60L;
	public static float			EXP_GAIN_PER = 0.5f;
	public static float			FREE_EXP_GAIN_PER = 0.33f;
	public static int			EXP_BONUS = 35;
	/// <summary>
	/// Along a_CharOrder the costs go 0, then 3000 rising by 4000 per step to 27000 at the eighth
	/// entry, and the ninth entry is 0 again; GetCharacterCost maps each eCharType to one of these.
	/// </summary>
	public static int			FREDERICO_COST = 0;
	public static int			JOYCE_COST = 3000;
	public static int			DARRYL_COST = 7000;
	public static int			RACHEL_COST = 11000;
	public static int			LUCAS_COST = 15000;
	public static int			ZOEY_COST = 19000;
	public static int			TYLER_COST = 23000;
	public static int			VICKY_COST = 27000;
	public static int			MAVERICK_COST = 0;
	/// <summary>
	/// Outfit number N belongs to the character at position N-1 of a_CharOrder (see GetOutfitCost).
	/// Every A outfit is free and B costs 2500 + 500*(N-1), so outfit 4B is 2500 + 1500 = 4000.
	/// </summary>
	public static int			OUTFIT_1A_COST = 0;
	public static int			OUTFIT_1B_COST = 2500;
	public static int			OUTFIT_2A_COST = 0;
	public static int			OUTFIT_2B_COST = 3000;
	public static int			OUTFIT_3A_COST = 0;
	public static int			OUTFIT_3B_COST = 3500;
	public static int			OUTFIT_4A_COST = 0;
	public static int			OUTFIT_4B_COST = 4000;
	public static int			OUTFIT_5A_COST = 0;
	public static int			OUTFIT_5B_COST = 4500;
	public static int			OUTFIT_6A_COST = 0;
	public static int			OUTFIT_6B_COST = 5000;
	public static int			OUTFIT_7A_COST = 0;
	public static int			OUTFIT_7B_COST = 5500;
	public static int			OUTFIT_8A_COST = 0;
	public static int			OUTFIT_8B_COST = 6000;
	public static int			OUTFIT_9A_COST = 0;
	public static int			OUTFIT_9B_COST = 6500;
	/// <summary>
	/// Filled in the static constructor and read by InitCharacterProfile and GetPrefabName.
	/// </summary>
	private static Dictionary<eCharType, string>	PrefabNames = new Dictionary<eCharType, string>();
	/// <summary>
	/// Holds one entry per eCharType value below qty. CharacterProfile is a reference type, so
	/// GetCharacterProfile hands out the stored instance and any change to it is seen by every
	/// later caller.
	/// </summary>
	private static Dictionary<eCharType, CharacterProfile>	Profiles = new Dictionary<eCharType, CharacterProfile>();
	/// <summary>
	/// Along a_TrackOrder the unlock costs run 0, 4000, 6000, 8000, 10000, 12000, 15000, 15000,
	/// never falling.
	/// </summary>
	public static Dictionary<eTrackType, int>			TRACK_UNLOCK_COST = new Dictionary<eTrackType, int>();
	/// <summary>
	/// sTrackSpecs is a value type, so reading TRACK_SPEC[t] yields a copy; setting a field on that
	/// copy leaves the stored entry unchanged, though the arrays inside it are shared references.
	/// </summary>
	public static Dictionary<eTrackType, sTrackSpecs>	TRACK_SPEC = new Dictionary<eTrackType, sTrackSpecs>();
	/// <summary>
	/// These arrays are indexed by item number, and item 0 in each costs 0. Read them only through
	/// the Get*Price methods, which guard the upper bound.
	/// </summary>
	private static int[] a_wheelPrice = new int[] { 0, 300, 400, 500, 600, 700, 800, 900, 1000, 500, 500, 600, 600, 700, 700 };
	private static int[] a_boardPrice = new int[] { 0, 1500, 1500, 2000, 2000, 2500, 2500, 3000, 3000, 3500, 3500, 4000, 4000, 4500, 4500, 5000, 5000, 2000, 2000, 2000, 2000, 3000, 3000, 3000, 3000, 4000, 4000, 4000, 4000, 4000 };
	private static int[] a_truckPrice = new int[] { 0, 300, 400, 500, 600, 700, 800, 900, 1000, 600 };
	/// <summary>
	/// A position in this array is the index taken by GetCharUnlockOrder, GetPrefabName and
	/// GetCharacterProfile. The number in each SKATERnn texture name and each OUTFIT_n constant is
	/// that position plus one.
	/// </summary>
	public static eCharType[] a_CharOrder = new eCharType[]
	{
		eCharType.Frederico,
		eCharType.Joyce,
		eCharType.darryl,
		eCharType.rachel,
		eCharType.lucas,
		eCharType.zoey,
		eCharType.tyler,
		eCharType.Vicky,
		eCharType.Maverick
	};
	/// <summary>
	/// Positions here drive GetTrackUnlockOrder, GetTrackUnlockIndex and GetTrackTitle(int). Along
	/// this order the silver and gold targets in TRACK_SPEC rise at every step, from 10000/25000 to
	/// 140000/400000.
	/// </summary>
	public static eTrackType[] a_TrackOrder = new eTrackType[]
	{
		eTrackType.ghost_town,
		eTrackType.army_base,
		eTrackType.mall,
		eTrackType.train_station,
		eTrackType.log_ressort,
		eTrackType.campus,
		eTrackType.fun_fair_beach,
		eTrackType.new_york
	};
	/// <summary>
	/// An untyped shared list: items come out as object and must be cast on read.
	/// </summary>
	public static ArrayList PENDING_ACHI_LIST = new ArrayList();

	static PLAYER_CONST()
	{
		UnityEngine.Debug.Log("---> PLAYER_CONST");

		// Dictionary.Add throws on a duplicate key, so each eCharType may appear only once. These
		// entries must exist before the profile loop below, because InitCharacterProfile reads
		// them.
		PrefabNames.Add(eCharType.darryl, "darryl");
		PrefabNames.Add(eCharType.lucas, "lucas");
		PrefabNames.Add(eCharType.rachel, "rachel");
		PrefabNames.Add(eCharType.tyler, "tyler");
		PrefabNames.Add(eCharType.zoey, "zoey");
		PrefabNames.Add(eCharType.Frederico, "frederico");
		PrefabNames.Add(eCharType.Joyce, "joyce");
		PrefabNames.Add(eCharType.Vicky, "vicky");
		PrefabNames.Add(eCharType.Maverick, "maverick");
		
		// The order of Add calls does not matter here, since lookups go by key; unlock order lives
		// in a_TrackOrder.
		TRACK_UNLOCK_COST.Add(eTrackType.army_base, 4000);
		TRACK_UNLOCK_COST.Add(eTrackType.new_york, 15000);
		TRACK_UNLOCK_COST.Add(eTrackType.fun_fair_beach, 15000);
		TRACK_UNLOCK_COST.Add(eTrackType.campus, 12000);
		TRACK_UNLOCK_COST.Add(eTrackType.train_station, 8000);
		TRACK_UNLOCK_COST.Add(eTrackType.mall, 6000);
		TRACK_UNLOCK_COST.Add(eTrackType.log_ressort, 10000);
		TRACK_UNLOCK_COST.Add(eTrackType.ghost_town, 0);
		
		// The local is declared without new, which the language allows only for a struct whose
		// every field is assigned before use. So each block like this must set all fields before
		// the Add, and adding a field to sTrackSpecs means setting it in all eight blocks.
		sTrackSpecs armybase;
		
		// levelName is the exact string IsLevel compares against; GetTrackFromSceneName looks for
		// the same words inside scene names.
		armybase.levelName = "armybase";
		armybase.silverPts = 20000L;
		armybase.goldPts = 50000;
		armybase.specialType = SpecialTrickType.DoubleArea;
		// Each track's keys follow its a_TrackOrder position p: Board(2p+2), Board(2p+3),
		// Wheels(p+2), Trucks(p+2). Here p = 1 gives Board4, Board5, Wheels3, Trucks3.
		armybase.key_items = new UnlockKey[]
		{
			UnlockKey.Board4,
			UnlockKey.Board5,
			UnlockKey.Wheels3,
			UnlockKey.Trucks3
		};
		// key_items_name lines up with key_items entry by entry: two board labels, then wheels,
		// then trucks.
		armybase.key_items_name = new string[]
		{
			"BoardUnlocked",
			"BoardUnlocked",
			"WheelsUnlocked",
			"truckUnlock"
		};
		TRACK_SPEC.Add(eTrackType.army_base, armybase);
		
		sTrackSpecs newyork;
		
		newyork.levelName = "newyork";
		newyork.silverPts = 140000L;
		newyork.goldPts = 400000;
		// Only this track and the log resort use SingleArea; the other six use DoubleArea.
		newyork.specialType = SpecialTrickType.SingleArea;
		newyork.key_items = new UnlockKey[]
		{
			UnlockKey.Board16,
			UnlockKey.Board17,
			UnlockKey.Wheels9,
			UnlockKey.Trucks9
		};
		newyork.key_items_name = new string[]
		{
			"BoardUnlocked",
			"BoardUnlocked",
			"WheelsUnlocked",
			"truckUnlock"
		};
		TRACK_SPEC.Add(eTrackType.new_york, newyork);
		
		sTrackSpecs funfairbeach;
		
		funfairbeach.levelName = "funfairbeach";
		funfairbeach.silverPts = 120000L;
		funfairbeach.goldPts = 300000;
		funfairbeach.specialType = SpecialTrickType.DoubleArea;
		funfairbeach.key_items = new UnlockKey[]
		{
			UnlockKey.Board14,
			UnlockKey.Board15,
			UnlockKey.Wheels8,
			UnlockKey.Trucks8
		};
		funfairbeach.key_items_name = new string[]
		{
			"BoardUnlocked",
			"BoardUnlocked",
			"WheelsUnlocked",
			"truckUnlock"
		};
		TRACK_SPEC.Add(eTrackType.fun_fair_beach, funfairbeach);
		
		sTrackSpecs campus;
		
		campus.levelName = "campus";
		campus.silverPts = 100000L;
		campus.goldPts = 200000;
		campus.specialType = SpecialTrickType.DoubleArea;
		campus.key_items = new UnlockKey[]
		{
			UnlockKey.Board12,
			UnlockKey.Board13,
			UnlockKey.Wheels7,
			UnlockKey.Trucks7
		};
		campus.key_items_name = new string[]
		{
			"BoardUnlocked",
			"BoardUnlocked",
			"WheelsUnlocked",
			"truckUnlock"
		};
		TRACK_SPEC.Add(eTrackType.campus, campus);
		
		sTrackSpecs trainstation;
		
		trainstation.levelName = "trainstation";
		trainstation.silverPts = 60000L;
		trainstation.goldPts = 100000;
		trainstation.specialType = SpecialTrickType.DoubleArea;
		trainstation.key_items = new UnlockKey[]
		{
			UnlockKey.Board8,
			UnlockKey.Board9,
			UnlockKey.Wheels5,
			UnlockKey.Trucks5
		};
		trainstation.key_items_name = new string[]
		{
			"BoardUnlocked",
			"BoardUnlocked",
			"WheelsUnlocked",
			"truckUnlock"
		};
		TRACK_SPEC.Add(eTrackType.train_station, trainstation);
		
		sTrackSpecs mall;
		
		mall.levelName = "mall";
		mall.silverPts = 40000L;
		mall.goldPts = 75000;
		mall.specialType = SpecialTrickType.DoubleArea;
		mall.key_items = new UnlockKey[]
		{
			UnlockKey.Board6,
			UnlockKey.Board7,
			UnlockKey.Wheels4,
			UnlockKey.Trucks4
		};
		mall.key_items_name = new string[]
		{
			"BoardUnlocked",
			"BoardUnlocked",
			"WheelsUnlocked",
			"truckUnlock"
		};
		TRACK_SPEC.Add(eTrackType.mall, mall);
		
		sTrackSpecs logresort;
		
		logresort.levelName = "logresort";
		logresort.silverPts = 80000L;
		logresort.goldPts = 150000;
		logresort.specialType = SpecialTrickType.SingleArea;
		logresort.key_items = new UnlockKey[]
		{
			UnlockKey.Board10,
			UnlockKey.Board11,
			UnlockKey.Wheels6,
			UnlockKey.Trucks6
		};
		logresort.key_items_name = new string[]
		{
			"BoardUnlocked",
			"BoardUnlocked",
			"WheelsUnlocked",
			"truckUnlock"
		};
		TRACK_SPEC.Add(eTrackType.log_ressort, logresort);
		
		sTrackSpecs ghosttown;
		
		ghosttown.levelName = "ghosttown";
		ghosttown.silverPts = 10000L;
		ghosttown.goldPts = 25000;
		ghosttown.specialType = SpecialTrickType.DoubleArea;
		ghosttown.key_items = new UnlockKey[]
		{
			UnlockKey.Board2,
			UnlockKey.Board3,
			UnlockKey.Wheels2,
			UnlockKey.Trucks2
		};
		ghosttown.key_items_name = new string[]
		{
			"BoardUnlocked",
			"BoardUnlocked",
			"WheelsUnlocked",
			"truckUnlock"
		};
		TRACK_SPEC.Add(eTrackType.ghost_town, ghosttown);
		
		// Every int from 0 up to qty-1 is cast to eCharType, so each such value needs a
		// PrefabNames entry. A missing entry makes the indexer in InitCharacterProfile throw, and
		// the whole type initializer then fails.
		for ( int i = 0; i < (int)eCharType.qty; i++ )
		{
			// A fresh profile is made for each key so that no two characters share one instance.
			CharacterProfile profile = new CharacterProfile();
			Profiles.Add((eCharType)i, InitCharacterProfile((eCharType)i, profile));
		}
	}

	/// <summary>
	/// Uses an exact, case-sensitive match against every TRACK_SPEC levelName. A name that matches
	/// none logs a warning and returns false.
	/// </summary>
	public static bool IsLevel(string levelName)
	{
		foreach (KeyValuePair<eTrackType, sTrackSpecs> item in PLAYER_CONST.TRACK_SPEC) 
		{
			sTrackSpecs info = item.Value;
			if (info.levelName == levelName) 
			{
				return true;
			}
		}
		
		Debug.LogWarning(levelName + " is not a level name!");
		return false;
	}

	public static int GetWheelPrice(int index)
	{
		// Only the upper bound is checked: an index of 15 or more logs an error and returns 0, the
		// same price as the free item 0. A negative index throws IndexOutOfRangeException.
		if (index >= a_wheelPrice.Length) {
			Debug.LogError("Out of Index!");
			return 0;
		}

		return a_wheelPrice[index];
	}

	public static int GetBoardPrice(int index)
	{
		// Same guard as GetWheelPrice, here with a limit of 30.
		if (index >= a_boardPrice.Length) {
			Debug.LogError("Out of Index!");
			return 0;
		}

		return a_boardPrice[index];
	}

	public static int GetTruckPrice(int index)
	{
		// Same guard as GetWheelPrice, here with a limit of 10.
		if (index >= a_truckPrice.Length) {
			Debug.LogError("Out of Index!");
			return 0;
		}

		return a_truckPrice[index];
	}
	
	public static eTrackType GetTrackFromSceneName(string sceneName)
	{
		// These are substring tests tried in a fixed order, and the first hit wins, so "mall_v2"
		// gives mall. A name with no match logs an error and returns new_york, and a null name
		// throws on Contains.
		if (sceneName.Contains("armybase")) {
			return eTrackType.army_base;
		}
		else if (sceneName.Contains("campus")) {
			return eTrackType.campus;
		}
		else if (sceneName.Contains("funfairbeach")) {
			return eTrackType.fun_fair_beach;
		}
		else if (sceneName.Contains("ghosttown")) {
			return eTrackType.ghost_town;
		}
		else if (sceneName.Contains("logresort")) {
			return eTrackType.log_ressort;
		}
		else if (sceneName.Contains("mall")) {
			return eTrackType.mall;
		}
		else if (sceneName.Contains("newyork")) {
			return eTrackType.new_york;
		}
		else if (sceneName.Contains("trainstation")) {
			return eTrackType.train_station;
		}
		
		Debug.LogError("Invalid scene name : " + sceneName);
		return eTrackType.new_york;
	}

	/// <summary>
	/// The limit eCharType.qty must match the length of a_CharOrder. An index that is too high logs an error
	/// and returns the first character. A negative index throws.
	/// </summary>
	public static eCharType GetCharUnlockOrder(int index)
	{
		if (index >= (int)eCharType.qty) {
			Debug.LogError("Out of index!");
			return a_CharOrder[0];
		}

		// Returns the enum stored at that position, not the enum whose numeric value equals index.
		return a_CharOrder[index];
	}

	/// <summary>
	/// The limit eTrackType.qty must match the length of a_TrackOrder. An index that is too high falls back to
	/// the first track.
	/// </summary>
	public static eTrackType GetTrackUnlockOrder(int index)
	{
		if (index >= (int)eTrackType.qty) {
			Debug.LogError("Out of Index!");
			return a_TrackOrder[0];
		}

		return a_TrackOrder[index];
	}

	public static int GetTrackUnlockIndex(eTrackType track)
	{
		// A linear scan over the first qty positions. A track that is not found returns 0, which
		// cannot be told apart from the first track, ghost_town.
		for (int i = 0; i < (int)eTrackType.qty; i++) 
		{
			if (a_TrackOrder[i] == track) {
				return i;
			}
		}

		return 0;
	}

	public static string GetPrefabName(int index)
	{
		// index is an unlock position: 2 picks the third entry of a_CharOrder and then its prefab
		// name. An index that is too high yields the first character's name through
		// GetCharUnlockOrder's fallback.
		return PrefabNames[GetCharUnlockOrder(index)];
	}

	public static CharacterProfile GetCharacterProfile(int index)
	{
		// Keyed the same way as GetPrefabName. The returned object is the shared instance stored
		// in Profiles.
		return Profiles[GetCharUnlockOrder(index)];
	}

	private static CharacterProfile InitCharacterProfile(eCharType type, CharacterProfile profile)
	{
		// This read runs before any branch, so a type absent from PrefabNames throws here instead
		// of reaching the null return. The method fills the passed profile in place and returns
		// that same object.
		profile.PREFAB_NAME = PrefabNames[type];
		if (type == eCharType.darryl)
		{
			profile.MAX_OUTFIT = 2;
			profile.MIN_SPEED = 25f;
			profile.MIN_BALANCE = 15f;
			profile.MIN_OLLIE = 25f;
			profile.MIN_SPIN = 20f;
			
			profile.MAX_SPEED = 55f;
			profile.MAX_BALANCE = 30f;
			profile.MAX_OLLIE = 55f;
			profile.MAX_SPIN = 45f;
			
			// The array is sized from MAX_OUTFIT. Slot 0 holds the A texture and slot 1 the B
			// texture, matching outfitIndex 0 and non-zero in GetOutfitCost and GetOutfitTitle.
			profile.OUT_FIT_TEXTURE = new string[profile.MAX_OUTFIT];
			profile.OUT_FIT_TEXTURE[0] = "SKATER03_OUTFIT_A";
			profile.OUT_FIT_TEXTURE[1] = "SKATER03_OUTFIT_B";
			return profile;
		}
		if (type == eCharType.lucas)
		{
			profile.MAX_OUTFIT = 2;
			profile.MIN_SPEED = 30f;
			profile.MIN_BALANCE = 20f;
			profile.MIN_OLLIE = 25f;
			profile.MIN_SPIN = 20f;
			
			profile.MAX_SPEED = 70f;
			profile.MAX_BALANCE = 45f;
			profile.MAX_OLLIE = 60f;
			profile.MAX_SPIN = 45f;
			
			profile.OUT_FIT_TEXTURE = new string[profile.MAX_OUTFIT];
			profile.OUT_FIT_TEXTURE[0] = "SKATER05_OUTFIT_A";
			profile.OUT_FIT_TEXTURE[1] = "SKATER05_OUTFIT_B";
			return profile;
		}
		if (type == eCharType.rachel)
		{
			profile.MAX_OUTFIT = 2;
			profile.MIN_SPEED = 25f;
			profile.MIN_BALANCE = 20f;
			profile.MIN_OLLIE = 20f;
			profile.MIN_SPIN = 25f;
			
			profile.MAX_SPEED = 60f;
			profile.MAX_BALANCE = 45f;
			profile.MAX_OLLIE = 45f;
			profile.MAX_SPIN = 60f;
			
			profile.OUT_FIT_TEXTURE = new string[profile.MAX_OUTFIT];
			profile.OUT_FIT_TEXTURE[0] = "SKATER04_OUTFIT_A";
			profile.OUT_FIT_TEXTURE[1] = "SKATER04_OUTFIT_B";
			return profile;
		}
		if (type == eCharType.tyler)
		{
			profile.MAX_OUTFIT = 2;
			profile.MIN_SPEED = 30f;
			profile.MIN_BALANCE = 25f;
			profile.MIN_OLLIE = 35f;
			profile.MIN_SPIN = 20f;
			
			profile.MAX_SPEED = 75f;
			profile.MAX_BALANCE = 60f;
			profile.MAX_OLLIE = 80f;
			profile.MAX_SPIN = 45f;
			
			profile.OUT_FIT_TEXTURE = new string[profile.MAX_OUTFIT];
			profile.OUT_FIT_TEXTURE[0] = "SKATER07_OUTFIT_A";
			profile.OUT_FIT_TEXTURE[1] = "SKATER07_OUTFIT_B";
			return profile;
		}
		if (type == eCharType.zoey)
		{
			profile.MAX_OUTFIT = 2;
			profile.MIN_SPEED = 25f;
			profile.MIN_BALANCE = 30f;
			profile.MIN_OLLIE = 30f;
			profile.MIN_SPIN = 20f;
			
			profile.MAX_SPEED = 60f;
			profile.MAX_BALANCE = 75f;
			profile.MAX_OLLIE = 75f;
			profile.MAX_SPIN = 45f;
			
			profile.OUT_FIT_TEXTURE = new string[profile.MAX_OUTFIT];
			profile.OUT_FIT_TEXTURE[0] = "SKATER06_OUTFIT_A";
			profile.OUT_FIT_TEXTURE[1] = "SKATER06_OUTFIT_B";
			return profile;
		}
		if (type == eCharType.Frederico)
		{
			profile.MAX_OUTFIT = 2;
			profile.MIN_SPEED = 15f;
			profile.MIN_BALANCE = 15f;
			profile.MIN_OLLIE = 25f;
			profile.MIN_SPIN = 20f;
			
			profile.MAX_SPEED = 35f;
			profile.MAX_BALANCE = 35f;
			profile.MAX_OLLIE = 55f;
			profile.MAX_SPIN = 45f;
			
			profile.OUT_FIT_TEXTURE = new string[profile.MAX_OUTFIT];
			profile.OUT_FIT_TEXTURE[0] = "SKATER01_OUTFIT_A";
			profile.OUT_FIT_TEXTURE[1] = "SKATER01_OUTFIT_B";
			return profile;
		}
		if (type == eCharType.Joyce)
		{
			profile.MAX_OUTFIT = 2;
			profile.MIN_SPEED = 20f;
			profile.MIN_BALANCE = 25f;
			profile.MIN_OLLIE = 20f;
			profile.MIN_SPIN = 15f;
			
			profile.MAX_SPEED = 45f;
			profile.MAX_BALANCE = 55f;
			profile.MAX_OLLIE = 45f;
			profile.MAX_SPIN = 30f;
			
			profile.OUT_FIT_TEXTURE = new string[profile.MAX_OUTFIT];
			profile.OUT_FIT_TEXTURE[0] = "SKATER02_OUTFIT_A";
			profile.OUT_FIT_TEXTURE[1] = "SKATER02_OUTFIT_B";
			return profile;
		}
		if (type == eCharType.Vicky)
		{
			profile.MAX_OUTFIT = 2;
			profile.MIN_SPEED = 35f;
			profile.MIN_BALANCE = 30f;
			profile.MIN_OLLIE = 30f;
			profile.MIN_SPIN = 25f;
			
			profile.MAX_SPEED = 85f;
			profile.MAX_BALANCE = 75f;
			profile.MAX_OLLIE = 75f;
			profile.MAX_SPIN = 70f;
			
			profile.OUT_FIT_TEXTURE = new string[profile.MAX_OUTFIT];
			profile.OUT_FIT_TEXTURE[0] = "SKATER08_OUTFIT_A";
			profile.OUT_FIT_TEXTURE[1] = "SKATER08_OUTFIT_B";
			return profile;
		}
		if (type == eCharType.Maverick)
		{
			profile.MAX_OUTFIT = 2;
			profile.MIN_SPEED = 45f;
			profile.MIN_BALANCE = 35f;
			profile.MIN_OLLIE = 35f;
			profile.MIN_SPIN = 40f;
			
			profile.MAX_SPEED = 100f;
			profile.MAX_BALANCE = 95f;
			profile.MAX_OLLIE = 95f;
			profile.MAX_SPIN = 100f;
			
			profile.OUT_FIT_TEXTURE = new string[profile.MAX_OUTFIT];
			profile.OUT_FIT_TEXTURE[0] = "SKATER09_OUTFIT_A";
			profile.OUT_FIT_TEXTURE[1] = "SKATER09_OUTFIT_B";
			return profile;
		}
		// A type matched by no branch gets null, and the constructor loop stores that null as its
		// profile.
		return null;
	}

	public static string GetBoardTitle(int index)
	{
		// The index goes straight into the EN_LANG array with no range check, and that entry is
		// then passed to Language.Get; the truck and wheel titles work the same way.
		return Language.Get(EN_LANG.BOARD_TITLE[index]);
	}

	public static string GetTruckTitle(int index)
	{
		return Language.Get(EN_LANG.TRUCK_TITLE[index]);
	}

	public static string GetWheelTitle(int index)
	{
		return Language.Get(EN_LANG.WHEEL_TITLE[index]);
	}

	public static string GetTrackHowTo(eTrackType type)
	{
		// The how-to, title and info getters that take an eTrackType index EN_LANG arrays by the
		// enum's numeric value, not by unlock position.
		return Language.Get(EN_LANG.LEVEL_HOWTO[(int)type]);
	}

	public static string GetTrackTitle(eTrackType type)
	{
		return Language.Get(EN_LANG.LEVEL_TITLE[(int)type]);
	}

	public static string GetTrackTitle(int levelIndex)
	{
		// The unlock position is first turned into a track, so levelIndex 2 gives a_TrackOrder[2],
		// mall, and then LEVEL_TITLE[(int)mall].
		eTrackType track = GetTrackUnlockOrder(levelIndex);

		return GetTrackTitle(track);
	}

	public static string GetTrackInfo(eTrackType type)
	{
		return Language.Get(EN_LANG.LEVEL_INFO[(int)type]);
	}

	public static string[] GetLevelTodo(eTrackType type)
	{
		// This switch keys on the enum's numeric value. Values 0 to 6 map to LEVEL1_TODO through
		// LEVEL7_TODO, and any other value, including a negative one, falls through to
		// LEVEL8_TODO. The result is returned without going through Language.Get.
		int index = (int)type;

		if (index == 0) {
			return EN_LANG.LEVEL1_TODO;
		}
		else if (index == 1) {
			return EN_LANG.LEVEL2_TODO;
		}
		else if (index == 2) {
			return EN_LANG.LEVEL3_TODO;
		}
		else if (index == 3) {
			return EN_LANG.LEVEL4_TODO;
		}
		else if (index == 4) {
			return EN_LANG.LEVEL5_TODO;
		}
		else if (index == 5) {
			return EN_LANG.LEVEL6_TODO;
		}
		else if (index == 6) {
			return EN_LANG.LEVEL7_TODO;
		}

		return EN_LANG.LEVEL8_TODO;
	}

	public static int GetCharacterCost(eCharType type)
	{
		// A type not listed below keeps the starting 0, the same value a free character returns.
		int ret = 0;

		switch (type)
		{
		case eCharType.darryl:
			ret = DARRYL_COST;
			break;
		case eCharType.lucas:
			ret = LUCAS_COST;
			break;
		case eCharType.rachel:
			ret = RACHEL_COST;
			break;
		case eCharType.tyler:
			ret = TYLER_COST;
			break;
		case eCharType.zoey:
			ret = ZOEY_COST;
			break;
		case eCharType.Frederico:
			ret = FREDERICO_COST;
			break;
		case eCharType.Joyce:
			ret = JOYCE_COST;
			break;
		case eCharType.Vicky:
			ret = VICKY_COST;
			break;
		case eCharType.Maverick:
			ret = MAVERICK_COST;
			break;
		}

		return ret;
	}

	public static string GetCharacterTitle(eCharType type)
	{
		// A type not listed below returns string.Empty.
		string title = string.Empty;

		switch (type)
		{
		case eCharType.darryl:
			title = Language.Get(EN_LANG.DARRYL_TITLE);
			break;
		case eCharType.lucas:
			title = Language.Get(EN_LANG.LUCAS_TITLE);
			break;
		case eCharType.rachel:
			title = Language.Get(EN_LANG.RACHEL_TITLE);
			break;
		case eCharType.tyler:
			title = Language.Get(EN_LANG.TYLER_TITLE);
			break;
		case eCharType.zoey:
			title = Language.Get(EN_LANG.ZOEY_TITLE);
			break;
		case eCharType.Frederico:
			title = Language.Get(EN_LANG.FED_TITLE);
			break;
		case eCharType.Joyce:
			title = Language.Get(EN_LANG.JOYCE_TITLE);
			break;
		case eCharType.Vicky:
			title = Language.Get(EN_LANG.VICKY_TITLE);
			break;
		case eCharType.Maverick:
			title = Language.Get(EN_LANG.MAV_TITLE);
			break;
		}

		return title;
	}

	public static string GetCharacterTitleFlurry(eCharType type)
	{
		// Uses the same mapping as GetCharacterTitle but returns the EN_LANG value as it is,
		// without passing it through Language.Get; an unlisted type gives string.Empty.
		string title = string.Empty;

		switch (type)
		{
		case eCharType.darryl:
			title = EN_LANG.DARRYL_TITLE_FLURRY;
			break;
		case eCharType.lucas:
			title = EN_LANG.LUCAS_TITLE_FLURRY;
			break;
		case eCharType.rachel:
			title = EN_LANG.RACHEL_TITLE_FLURRY;
			break;
		case eCharType.tyler:
			title = EN_LANG.TYLER_TITLE_FLURRY;
			break;
		case eCharType.zoey:
			title = EN_LANG.ZOEY_TITLE_FLURRY;
			break;
		case eCharType.Frederico:
			title = EN_LANG.FED_TITLE_FLURRY;
			break;
		case eCharType.Joyce:
			title = EN_LANG.JOYCE_TITLE_FLURRY;
			break;
		case eCharType.Vicky:
			title = EN_LANG.VICKY_TITLE_FLURRY;
			break;
		case eCharType.Maverick:
			title = EN_LANG.MAV_TITLE_FLURRY;
			break;
		}

		return title;
	}

	public static string GetCharacterBio(eCharType type)
	{
		string bio = string.Empty;

		switch (type)
		{
		case eCharType.darryl:
			bio = Language.Get(EN_LANG.DARRYL_BIO);
			break;
		case eCharType.lucas:
			bio = Language.Get(EN_LANG.LUCAS_BIO);
			break;
		case eCharType.rachel:
			bio = Language.Get(EN_LANG.RACHEL_BIO);
			break;
		case eCharType.tyler:
			bio = Language.Get(EN_LANG.TYLER_BIO);
			break;
		case eCharType.zoey:
			bio = Language.Get(EN_LANG.ZOEY_BIO);
			break;
		case eCharType.Frederico:
			bio = Language.Get(EN_LANG.FED_BIO);
			break;
		case eCharType.Joyce:
			bio = Language.Get(EN_LANG.JOYCE_BIO);
			break;
		case eCharType.Vicky:
			bio = Language.Get(EN_LANG.VICKY_BIO);
			break;
		case eCharType.Maverick:
			bio = Language.Get(EN_LANG.MAV_BIO);
			break;
		}

		return bio;
	}

	public static int GetOutfitCost(eCharType type, int outfitIndex)
	{
		// outfitIndex 0 selects the A cost and any other value, such as 1, 7 or -1, selects the B
		// cost, so the character at a_CharOrder position 2 with index 1 costs OUTFIT_3B_COST =
		// 3500. An unlisted type falls back to outfit 1.
		switch (type)
		{
		case eCharType.darryl:
			if (outfitIndex == 0) {
				return OUTFIT_3A_COST;
			}
			return OUTFIT_3B_COST;

		case eCharType.lucas:
			if (outfitIndex == 0) {
				return OUTFIT_5A_COST;
			}
			return OUTFIT_5B_COST;

		case eCharType.rachel:
			if (outfitIndex == 0) {
				return OUTFIT_4A_COST;
			}
			return OUTFIT_4B_COST;

		case eCharType.tyler:
			if (outfitIndex == 0) {
				return OUTFIT_7A_COST;
			}
			return OUTFIT_7B_COST;

		case eCharType.zoey:
			if (outfitIndex == 0) {
				return OUTFIT_6A_COST;
			}
			return OUTFIT_6B_COST;

		case eCharType.Frederico:
			if (outfitIndex == 0) {
				return OUTFIT_1A_COST;
			}
			return OUTFIT_1B_COST;

		case eCharType.Joyce:
			if (outfitIndex == 0) {
				return OUTFIT_2A_COST;
			}
			return OUTFIT_2B_COST;

		case eCharType.Vicky:
			if (outfitIndex == 0) {
				return OUTFIT_8A_COST;
			}
			return OUTFIT_8B_COST;

		case eCharType.Maverick:
			if (outfitIndex == 0) {
				return OUTFIT_9A_COST;
			}
			return OUTFIT_9B_COST;
		default:
			if (outfitIndex == 0) {
				return OUTFIT_1A_COST;
			}
			return OUTFIT_1B_COST;
	  }
	}

	public static string GetOutfitTitle(eCharType type, int outfitIndex)
	{
		// Same type and index mapping as GetOutfitCost, with the chosen EN_LANG key passed through
		// Language.Get.
		switch (type)
		{
		case eCharType.darryl:
			if (outfitIndex == 0) {
				return Language.Get(EN_LANG.OUTFIT_3A_TITLE);
			}
			return Language.Get(EN_LANG.OUTFIT_3B_TITLE);

		case eCharType.lucas:
			if (outfitIndex == 0) {
				return Language.Get(EN_LANG.OUTFIT_5A_TITLE);
			}
			return Language.Get(EN_LANG.OUTFIT_5B_TITLE);

		case eCharType.rachel:
			if (outfitIndex == 0) {
				return Language.Get(EN_LANG.OUTFIT_4A_TITLE);
			}
			return Language.Get(EN_LANG.OUTFIT_4B_TITLE);

		case eCharType.tyler:
			if (outfitIndex == 0) {
				return Language.Get(EN_LANG.OUTFIT_7A_TITLE);
			}
			return Language.Get(EN_LANG.OUTFIT_7B_TITLE);

		case eCharType.zoey:
			if (outfitIndex == 0) {
				return Language.Get(EN_LANG.OUTFIT_6A_TITLE);
			}
			return Language.Get(EN_LANG.OUTFIT_6B_TITLE);

		case eCharType.Frederico:
			if (outfitIndex == 0) {
				return Language.Get(EN_LANG.OUTFIT_1A_TITLE);
			}
			return Language.Get(EN_LANG.OUTFIT_1B_TITLE);

		case eCharType.Joyce:
			if (outfitIndex == 0) {
				return Language.Get(EN_LANG.OUTFIT_2A_TITLE);
			}
			return Language.Get(EN_LANG.OUTFIT_2B_TITLE);

		case eCharType.Vicky:
			if (outfitIndex == 0) {
				return Language.Get(EN_LANG.OUTFIT_8A_TITLE);
			}
			return Language.Get(EN_LANG.OUTFIT_8B_TITLE);

		case eCharType.Maverick:
			if (outfitIndex == 0) {
				return Language.Get(EN_LANG.OUTFIT_9A_TITLE);
			}
			return Language.Get(EN_LANG.OUTFIT_9B_TITLE);

		default:
			if (outfitIndex == 0) {
				return Language.Get(EN_LANG.OUTFIT_1A_TITLE);
			}
			return Language.Get(EN_LANG.OUTFIT_1B_TITLE);
		}
	}

	public static string GetOutfitTitleFlurry(eCharType type, int outfitIndex)
	{
		// Same mapping as GetOutfitTitle, but the EN_LANG value is returned without going through
		// Language.Get.
		switch (type)
		{
		case eCharType.darryl:
			if (outfitIndex == 0) {
				return EN_LANG.OUTFIT_3A_TITLE_FLURRY;
			}
			return EN_LANG.OUTFIT_3B_TITLE_FLURRY;

		case eCharType.lucas:
			if (outfitIndex == 0) {
				return EN_LANG.OUTFIT_5A_TITLE_FLURRY;
			}
			return EN_LANG.OUTFIT_5B_TITLE_FLURRY;

		case eCharType.rachel:
			if (outfitIndex == 0) {
				return EN_LANG.OUTFIT_4A_TITLE_FLURRY;
			}
			return EN_LANG.OUTFIT_4B_TITLE_FLURRY;

		case eCharType.tyler:
			if (outfitIndex == 0) {
				return EN_LANG.OUTFIT_7A_TITLE_FLURRY;
			}
			return EN_LANG.OUTFIT_7B_TITLE_FLURRY;

		case eCharType.zoey:
			if (outfitIndex == 0) {
				return EN_LANG.OUTFIT_6A_TITLE_FLURRY;
			}
			return EN_LANG.OUTFIT_6B_TITLE_FLURRY;

		case eCharType.Frederico:
			if (outfitIndex == 0) {
				return EN_LANG.OUTFIT_1A_TITLE_FLURRY;
			}
			return EN_LANG.OUTFIT_1B_TITLE_FLURRY;

		case eCharType.Joyce:
			if (outfitIndex == 0) {
				return EN_LANG.OUTFIT_2A_TITLE_FLURRY;
			}
			return EN_LANG.OUTFIT_2B_TITLE_FLURRY;

		case eCharType.Vicky:
			if (outfitIndex == 0) {
				return EN_LANG.OUTFIT_8A_TITLE_FLURRY;
			}
			return EN_LANG.OUTFIT_8B_TITLE_FLURRY;

		case eCharType.Maverick:
			if (outfitIndex == 0) {
				return EN_LANG.OUTFIT_9A_TITLE_FLURRY;
			}
			return EN_LANG.OUTFIT_9B_TITLE_FLURRY;

		default:
			if (outfitIndex == 0) {
				return EN_LANG.OUTFIT_1A_TITLE_FLURRY;
			}
			return EN_LANG.OUTFIT_1B_TITLE_FLURRY;
		}
	}
	
	/* Stat Upgrade */
	public static int StatUpgradeCost(int percent)
	{
		// There are four tiers. Above 75 costs 1500, 51 to 75 costs 850, 26 to 50 costs 400, and
		// 25 or below, negatives included, costs 150. Each boundary value falls in the lower tier,
		// so 50 costs 400 and 51 costs 850.
		if (percent > 75) {
			return 1500;
		}
		else if (percent > 50) {
			return 850;
		}
		else if (percent > 25) {
			return 400;
		}

		return 150;
	}

	public static int StatUpgradeCost(float value, float maxValue)
	{
		// Calculates the ratio and returns.
		float ratio = value / maxValue;
		// The ratio is scaled to a percent, rounded, then clamped to 0..100. For example, 30 of 45
		// gives 66.67, then 67, which costs 850, and a value above maxValue clamps to 100, which
		// costs 1500. RoundToInt sends halves to the even neighbour, so 62.5 becomes 62.
		return StatUpgradeCost(Mathf.Clamp(Mathf.RoundToInt(ratio * 100), 0, 100));
	}

	public static int TotalUnlockableBoard
	{
		get
		{
			// 16 matches Board2 through Board17 across the eight TRACK_SPEC key_items. This is a
			// literal, so it does not follow changes to those tables.
			return 16;
		}
	}
	public static int TotalUnlockableWheel
	{
		get
		{
			// 8 matches Wheels2 through Wheels9 in TRACK_SPEC, but as a fixed literal.
			return 8;
		}
	}
	public static int TotalUnlockableTrucks
	{
		get
		{
			// 8 matches Trucks2 through Trucks9 in TRACK_SPEC, but as a fixed literal.
			return 8;
		}
	}
	public static int TotalUnlockableOutfit
	{
		get
		{
			// 9 equals one paid B outfit for each of the nine characters in a_CharOrder.
			return 9;
		}
	}
	public static int TotalUnlockableCharacter
	{
		get
		{
			// 8 is one fewer than the nine entries of a_CharOrder.
			return 8;
		}
	}
}
