/*
 * Starts the game by loading the scene saved as current, or the main menu if none was saved. The
 * isLoading flag makes Update start that load only once.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

public class DummyLoader : MonoBehaviour {

    private bool isLoading = false;
    
    private void Start() {
        CONST.InitGlobal();
    }

    private void Update() {
        if (!isLoading) {
            isLoading = true;

            string currentScene = PlayerPrefsExt.GetString(CONST.KEY_CURRENT_SCENE, CONST.MAIN_MENU);
            StartCoroutine(LoadLevelByName(currentScene));
        }
    }

    public IEnumerator LoadLevelByName(string levelName) {
        GC.Collect();
        AsyncOperation async = Resources.UnloadUnusedAssets();
        yield return async;

        if (PLAYER_CONST.IsLevel(levelName)) {
            UIManager.isMultitouchEnabled = true;

            // For example, on a low-resolution device the level "X" is loaded as "X" with
            // LOWRES_NAME_SUFFIX appended. Non-level scenes keep their name.
            if (CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).HasLowresLevels) {
                levelName += LevelGraphics.LOWRES_NAME_SUFFIX;
            }
        }
        else {
            UIManager.isMultitouchEnabled = false;
        }

        Application.LoadLevel(levelName);
    }
}
