/*
 * Creates a loading screen that survives scene loads, cycles through four loading prefabs on
 * successive runs and shows one random tip.
 */
using UnityEngine;

public class LoadingScreenHandler : MonoBehaviour {

	bool isTV;
	void Awake () {
	
		DontDestroyOnLoad (this.gameObject);

		int index = PlayerPrefs.GetInt(CONST.KEY_LOADING_INDEX,0);
		// Advances the stored index with wraparound, for example 3 becomes 0, which loads the
		// LOADING_01 prefab.
		index = (index + 1) % 4;

		GameObject prefabGO = Instantiate(Resources.Load(CONST.UI_PREFAB_BASE_PATH+ "LOADING_0" +(index+1).ToString() + "_"+ CONST.GetResolutionText() + CONST.PrefabLanguageSuffix)) as GameObject;
		prefabGO.transform.parent = this.transform;

		PlayerPrefs.SetInt(CONST.KEY_LOADING_INDEX,index);
	}
	
	// Use this for initialization
	void Start () {
		// Seeding from the frame count makes the tip choice vary between loads.
		Random.seed = Time.frameCount;
		GameObject gameObject = Utils.FindChildByName(this.gameObject,"TIPS");
		SpriteText spriteText = gameObject.GetComponent<SpriteText>();
		spriteText.Text = Language.Get(EN_LANG.TIPS_STRING[Random.Range(0,EN_LANG.TIPS_STRING.Length)]).ToUpper();

		isTV = RREtcetera.IsAmazonTV() || RREtcetera.IsGoogleTV();
		// The logo is hidden when mediation is implemented on a non-TV device.
		if(DorbeBex.DorbeBexs.GetInstance().MediationController.IsImplemented() && !isTV){
			gameObject = Utils.FindChildByName(this.gameObject,"LOGO");
			gameObject.SetActive(false);
		}
	}
}
