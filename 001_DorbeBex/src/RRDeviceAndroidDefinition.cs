using System;
using UnityEngine;

/// <summary>
/// The Android device class, set in the RRDeviceDatabase asset.
/// </summary>
[Serializable]
public class RRDeviceAndroidDefinition : DorbeBex.RRDeviceDefinition
{
	[SerializeField]
	private eDeviceClass deviceClass = eDeviceClass.AndroidMediumDevice;

	public override eDeviceClass GetDeviceClass()
	{
		return deviceClass;
	}
}
