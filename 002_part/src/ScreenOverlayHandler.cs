/*
 * Each time this overlay is enabled, it refreshes the font and localized-text components on every
 * listed text object, then pauses a running game through the skating GUI handler.
 */
using UnityEngine;

public class ScreenOverlayHandler : MonoBehaviour {
	
	public GameObject[] texts;
	
	
	void OnEnable(){
		if(texts != null){
			for(int i = 0; i < texts.Length; i++ ){
                LanguageFontHandler[] current = texts[i].GetComponents<LanguageFontHandler>();
                EZGUILocalizeText[] localize = texts[i].GetComponents<EZGUILocalizeText>();
                for (int j = 0; j < current.Length; j++)
                {
                    current[j].Refresh();
                }
                for (int j = 0; j < localize.Length; j++)
                {
                    localize[j].Refresh();
                }
			}
		}
		// The pause is requested only during active play, so enabling the overlay in any other
		// state leaves the game untouched.
		if(SkatingGUIHandler.INSTANCE != null && CONST.GAME_STATE == GameState.PLAYING){
			SkatingGUIHandler.INSTANCE.PauseGameWithOverlay();
		}
	}

}
