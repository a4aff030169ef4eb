/*
 * Starts Dolby audio on Android. When the binding reports that Dolby is available, Start
 * initializes it and creates a "_Dolby" GameObject that carries a DolbyManager.
 */
using UnityEngine;


namespace DorbeBex
{
	public class RRDolbyAndroid : RRDolby
	{
		// Use this for initialization
		override protected void Start ()
		{
			Debug.Log("Dolby sound: " + DolbyBinding.isAvailable());
			if (IsAvailable())
			{
				DolbyBinding.initialize();
				GameObject dolbyGameObject = new GameObject("_Dolby");
				dolbyGameObject.AddComponent(typeof(DolbyManager));
			}
			Debug.Log("<color=green>" + GetType().Name + " Module Initialized!</color>");
		}

		override public bool IsImplemented()
		{
			return true;
		}

		override public bool IsAvailable()
		{
			return DolbyBinding.isAvailable();
		}
	}
}
