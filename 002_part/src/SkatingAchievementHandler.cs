/*
 * Handles career-mode achievements triggered by the skater's collider: pickup items, secret areas
 * and special-trick areas, plus a bail on proxy collisions. Start reads the current profile's
 * per-level achievement flags and picked-item count. OnTriggerEnter then updates those counters
 * and flags, queues UI messages through engine.score_script and records unlocks in the profile. A
 * static INSTANCE holds the first handler created. HasValidSpecialArea lets other code check
 * whether enough trick areas were entered within the timed window.
 */
using UnityEngine;

public class SkatingAchievementHandler : MonoBehaviour {
	private int  itemCount =0;
	private int trickAreaCount = 0;
	bool hasDoneTrcikAchiev=false;
	bool hasDoneScretAchiev=false;
	bool hasDonePickpAchiev=false;
	bool isReadyToCollide = false;
	SkatingEngine engine;
	/// <summary>
	/// Awake keeps the first handler here; any later one destroys its own GameObject.
	/// </summary>
	public static SkatingAchievementHandler INSTANCE = null;
	PlayerProfile profile;

	void Awake(){
		if(INSTANCE==null)
			INSTANCE = this;
		else
			Destroy(this.gameObject);
	}

	 // Use this for initialization
	void Start () {
		
		profile=PlayerProfileManager.GetInstance().GetCurrentProfile();
		
		engine =(SkatingEngine) FindObjectOfType(typeof(SkatingEngine));
		if(profile!=null){
			// Flags are read for the current level so that the branches in OnTriggerEnter skip
			// achievements already earned there.
			hasDonePickpAchiev=profile.HasAchievedByLevel(UnlockKey.Achievement_All_Item,profile.LevelIndex);
			hasDoneScretAchiev=profile.HasAchievedByLevel(UnlockKey.Achievement_Secret_Area,profile.LevelIndex);
			hasDoneTrcikAchiev=profile.HasAchievedByLevel(UnlockKey.Achievement_Sp_Trick,profile.LevelIndex);
			itemCount = profile.TotalPickedItem();
		}
		// Proxy collisions cannot cause a bail during the first 5 seconds.
		Invoke("ReadToCollide",5);
	}

	Collider lastCollider ;
	void OnTriggerEnter(Collider other){
		// This stores this object's own collider, not other.
		lastCollider =GetComponent<Collider>();
		Debug.Log(other.gameObject.name);
		if(CONST.GAME_MODE == GameMode.Career 
			&& other.gameObject.tag == AchievementTag.PickupItem.ToString()
		   &&!hasDonePickpAchiev){
			if(CONST.GetDeviceQuality(false).PickupItemVanish){
				GameObject poof =(GameObject)Instantiate(Resources.Load("Prefabs/3D/Pickupvanish_prefab"));
				poof.transform.position=other.gameObject.transform.position;
			}
			SkatingGUIHandler.INSTANCE.pickup_item(itemCount);
			itemCount ++;
			engine.score_script.add_to_msgQ(new MSGPack("FoundItem",UIMSGPriority.P8));
			UISoundController.GetInstance().PlaySoundById(UISound.ITEM_PICKED);
			// The achievement fires on the fourth pickup. For example, if itemCount is 3,
			// pickup_item(3) runs, the count becomes 4, and the achievement is unlocked.
			if(itemCount == 4){
				Debug.Log("Pick up achievemnt done!");
				hasDonePickpAchiev= true;
				int  num_earned=profile.UnlockAchievement(UnlockKey.Achievement_All_Item);
				engine.score_script.add_to_msgQ(new MSGPack( "foundAllHidden",UIMSGPriority.P6));
				// If UnlockAchievement returns 4, the next level is unlocked, provided the profile
				// allows it.
				if(num_earned==4 && profile.IsUnlockable(profile.LevelIndex+1)){
					engine.score_script.add_to_msgQ(new MSGPack("LocationUnlocked",UIMSGPriority.P5));
					profile.UnlockLevel((profile.LevelIndex+1),false);
				}

			}
			UnlockItems(other.gameObject.name);
			Destroy(other.gameObject);

		}else if(CONST.GAME_MODE == GameMode.Career
		    && other.gameObject.tag == AchievementTag.SecretArea.ToString()
		   &&!hasDoneScretAchiev){
			Debug.Log("Secret Area done!");
			hasDoneScretAchiev = true;
			int  num_earned=profile.UnlockAchievement(UnlockKey.Achievement_Secret_Area);
			engine.score_script.add_to_msgQ(new MSGPack("secretArea",UIMSGPriority.P8));
			engine.score_script.add_to_msgQ(new MSGPack("Achievement",UIMSGPriority.P7));

			if(num_earned==4 && profile.IsUnlockable(profile.LevelIndex+1)){
				engine.score_script.add_to_msgQ(new MSGPack("LocationUnlocked",UIMSGPriority.P6));
				profile.UnlockLevel((profile.LevelIndex+1),false);
			}
		}else if(CONST.GAME_MODE == GameMode.Career
			&& other.gameObject.tag == AchievementTag.SpecialTrick.ToString()
		   &&!hasDoneTrcikAchiev){
			trickAreaCount++;
			// Each trick-area entry restarts the SPECIAL_AREA_VAILD_TIME timer. If the timer runs
			// out, InvalidedTrickArea resets the count to 0.
			CancelInvoke("InvalidedTrickArea");
			Invoke("InvalidedTrickArea",CONST.SPECIAL_AREA_VAILD_TIME);
			Debug.Log("Special Trick Area: "+other.name);
		}else if(isReadyToCollide &&
		   (other.gameObject.name.IndexOf("PROXY_COLLISION") > -1)){
			engine.player_collision_bail();
		}
	}

	void OnTriggerStay(Collider other){
		// Because OnTriggerEnter stores this object's own collider, the names match after the
		// first enter. From then on, stays no longer re-run the enter logic.
		if(lastCollider == null 
		   || (lastCollider!=null && lastCollider.gameObject.name!=GetComponent<Collider>().gameObject.name)){
			OnTriggerEnter(other);
		}
	}

	void UnlockItems(string pickupName){
		int item=0;
		int levelIndex = profile.LevelIndex;
		// The name substring gives index 0 to 2, and any other name falls to 3. For example,
		// "pickup_0002_b" gives 1.
		if(pickupName.IndexOf("pickup_0001") > -1)
			item = 0;
		else if(pickupName.IndexOf("pickup_0002") > -1)
			item = 1;
		else if(pickupName.IndexOf("pickup_0003") > -1)
			item = 2;
		else
			item =3;
		
		eTrackType t = PLAYER_CONST.GetTrackUnlockOrder(levelIndex);
		sTrackSpecs track = PLAYER_CONST.TRACK_SPEC [t];
		// The message key is the current level's track item name at that index.
		engine.score_script.add_to_msgQ(new MSGPack(track.key_items_name[item] ,UIMSGPriority.P7));
		profile.PickupItem(item);
	}

	void ReadToCollide(){
		isReadyToCollide = true;
	}
	
	void InvalidedTrickArea(){
		trickAreaCount = 0;
		Debug.Log("InvalidedTrickArea");
	}

	/// <summary>
	/// This needs an exact count. For example, DoubleArea with a count of 3 returns false.
	/// </summary>
	public bool HasValidSpecialArea(){
		if(CONST.TRICK_TYPE == SpecialTrickType.SingleArea &&
		   this.trickAreaCount == 1)
			return true;
		else if(CONST.TRICK_TYPE == SpecialTrickType.DoubleArea &&
		        this.trickAreaCount == 2)
			return true;
		return false;
	}
}
