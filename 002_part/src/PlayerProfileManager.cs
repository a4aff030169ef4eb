/*
 * Keeps one persistent manager object that hands out the player's profile and can wipe stored
 * profiles. The first instance to wake survives scene loads and adds an UnlockController, and
 * duplicates destroy themselves. GetCurrentProfile builds the slot-0 profile once from the saved
 * name, caches it, and reloads its stored data on every call.
 */
using UnityEngine;
using System;

public class PlayerProfileManager : MonoBehaviour
{
    //Singleton
    private static PlayerProfileManager instance = null;
    PlayerProfile _defaultProfile = null;

    /// <summary>
    /// Number of profile slots that DeleteAllProfile scans (0 to 4).
    /// </summary>
    int MAX_PROFILE = 5;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            this.gameObject.AddComponent<UnlockController>();
            DontDestroyOnLoad(this.gameObject);
        }
        else {
            Destroy(this.gameObject);
        }
    }

    void Start()
    {
        // On a fresh-install cheat, saved profiles are wiped and the language is reset before
        // anything else uses them.
        if (CHEATS.FRESH_INSTALL)
        {
            this.DeleteAllProfile();
            GAME_SETTINGS.Language = Language.CurrentLanguage();
        }
    }

    public static PlayerProfileManager GetInstance()
    {
        if (instance == null)
        {
            // With no instance in the scene, a bare object is created so callers never get null.
            GameObject go = new GameObject("PlayerProfileManager");
            instance = go.AddComponent<PlayerProfileManager>();
            Debug.LogWarning("PlayerProfileManager instance was null, are you missing global objects?");
        }

        return instance;
    }

    PlayerProfile CreateNewProfile(string profileName, int index)
    {
        PlayerProfile p = null;
        profileName = profileName.ToUpper();
        p = new PlayerProfile(index, profileName);

        int expPtsCash = PlayerPrefsExt.GetInt(CONST.KEY_PLAYER_EXP_POINT + 0, -1);
        // A -1 means no experience value is stored under the slot-0 key, so starting points and
        // zero career points are seeded.
        if (expPtsCash == -1)
        {
            if (CHEATS.CHEAT_MONEY)
            {
                p.ExpPoint = CHEATS.UNLIMITED_MONEY;
            }
            else
            {
                p.ExpPoint = PLAYER_CONST.DEFAULT_EXP_PTS;
            }
            p.CareerPTS = 0;
        }

        UnlockController.GetInstance().InitialSettings(index);
        Debug.Log("!!! Profile Created!!!! " + p.Name);
        return p;
    }

    public PlayerProfile GetCurrentProfile()
    {
        if (_defaultProfile == null)
        {
            string name = PlayerPrefsExt.GetString(CONST.KEY_PLAYER_PROFILE + 0, Language.Get("default_player_name")).ToUpper();
            _defaultProfile = CreateNewProfile(name, 0);
        }
        // This runs on every call, not only on creation.
        _defaultProfile.LoadProfileDataProperty();

        return _defaultProfile;
    }

    public void DeleteAllProfile()
    {
        for (int x = 0; x < MAX_PROFILE; x++)
        {
            // "EMPTY" is the fallback value, so a slot whose profile key holds no name is skipped.
            string profileName = PlayerPrefsExt.GetString(CONST.KEY_PLAYER_PROFILE + x.ToString(), "EMPTY");

            if (profileName != "EMPTY")
            {
                PlayerProfile.DeleteProfile(x);
                PlayerPrefsExt.DeleteKey(CONST.KEY_PLAYER_PROFILE + x.ToString());
            }
        }

        PlayerPrefsExt.DeleteKey(CONST.KEY_PLAYER_CURRENT_PROFILE); 
    }
}
