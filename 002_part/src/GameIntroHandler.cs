/*
 * Plays a camera intro that moves the main camera through each child of "environment" whose name
 * starts with "intro_", turning it there for a fixed time, then starts the game. Awake saves the
 * camera's field of view and culling mask before applying intro values, and LaunchGame restores
 * them. A touch (through TouchToSkip sending "StartGame") or the end of the list leads to
 * LaunchGame.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GameIntroHandler : MonoBehaviour
{
	public static GameIntroHandler INSTANCE = null;
	
	private bool doSpin;
	private float timeLeft;
	private int camIndex;
	private TouchToSkip tSkip;
	private float oldFOV;
	private int oldCullingMask;
	/// <summary>
	/// Set when a launch is requested before the engine has initialized; LateUpdate retries
	/// LaunchGame each frame while it stays set.
	/// </summary>
	private bool m_hasPendingSkip;
	
	private List<GameObject> introGOList = new List<GameObject>();
	private Vector3 initRot = Vector3.zero;
	
	private void FindCameras()
	{
		GameObject envGO = GameObject.Find("environment");
		for(int i = 0 ; i < envGO.transform.childCount ; i++)
		{
			Transform childTR = envGO.transform.GetChild(i);
			if(childTR.name.StartsWith("intro_"))
			{
				introGOList.Add(childTR.gameObject);
			}
		}
	}
	
	private void Awake()
	{
		GameIntroHandler.INSTANCE = this;
		name = this.GetType().ToString();
		
		tSkip = gameObject.AddComponent(typeof(TouchToSkip)) as TouchToSkip;
		tSkip.targetListener = gameObject;
		tSkip.targetMessage = "StartGame";
		
		FindCameras();
		doSpin = true;
		timeLeft = CONST.INTRO_CAM_TIME;
		oldFOV = Camera.main.fieldOfView;
		Camera.main.fieldOfView = CONST.INTRO_CAM_FOV;
		oldCullingMask = Camera.main.cullingMask;
		Camera.main.cullingMask = 8388612;
		
		initRot = introGOList[camIndex].transform.rotation.eulerAngles;
		
		// Places the camera at the first intro point at once instead of waiting a frame.
		LateUpdate();
	}
	
	private void LateUpdate()
	{
		if(doSpin)
		{
			timeLeft -= Time.deltaTime;
			if(timeLeft > 0)
			{
				Camera.main.transform.position = introGOList[camIndex].transform.position ;
				Camera.main.transform.eulerAngles = initRot;
				// The turn from initRot is timeLeft * 0.1, so 5 seconds left gives 0.5, shrinking
				// toward zero as time runs out.
				Camera.main.transform.RotateAround (-Vector3.up, timeLeft * 0.1f);
			}
			else
			{
				SetNextCamera();
			}
			
			if(m_hasPendingSkip)
			{
				LaunchGame();
			}
		}
	}
	
	private void SetNextCamera()
	{
		camIndex++;
		if(camIndex >= introGOList.Count)
		{
			// With a launch already pending, this skips the multiplayer skip request that
			// StartGame would send.
			if(m_hasPendingSkip) LaunchGame(); else StartGame();
		}
		else
		{
			timeLeft = CONST.INTRO_CAM_TIME;
			initRot = introGOList[camIndex].transform.rotation.eulerAngles;
			LateUpdate();
		}
	}
	
	private void StartGame()
	{
		if(CONST.GAME_MODE == GameMode.MultiPlayer)
		{
			MultiplayerController.INSTANCE.SendSkipIntroRequest();
		}
		LaunchGame();
	}
	
	public void LaunchGame()
	{
		// Until the engine reports itself initialized, the launch is only deferred.
		if(GameController.INSTANCE != null && GameController.INSTANCE.engine.m_hasInitialized)
		{
			m_hasPendingSkip = false;
			Camera.main.fieldOfView = oldFOV;
			Camera.main.cullingMask = oldCullingMask;
			
			doSpin = false;
			Destroy(tSkip);
			GameController.INSTANCE.StartGame();
			
			Destroy (gameObject);
		}
		else
		{
			m_hasPendingSkip = true;
		}
	}
}
