public delegate void ServerCallback(sServerResponse response);

/// <summary>
/// Members after None count up from MediumDevice = 0, so qty equals the number of real classes and
/// None stays outside that range.
/// </summary>
public enum eDeviceClass {
	None = -1,
	MediumDevice = 0,
	FastDevice,
	FastDevice_Large,
	UltraDevice,
	UltraDevice_Large,
	AndroidSlowDevice,
	AndroidSlowLargeDevice,
	AndroidMediumDevice,
	AndroidMediumLargeDevice,
	AndroidFastDevice,
	AndroidFastLargeDevice,
	WP8Slow,
	WP8Fast,
	MetroDevice,
	MetroRTDevice,
	MacOSDevice,
	PSVitaFastDevice,

	qty
};

public enum eDeviceDPIClass {
	LowDpi = 0,
	MediumDpi,
	HighDpi,

	/// <summary>
	/// Count of DPI classes, usable as an array size; it must stay last.
	/// </summary>
	qty
}

public enum eDeviceGeneration {
	/// <summary>
	/// Below deviceUnknown, so it is not a detected generation.
	/// </summary>
	none = -1,
	deviceUnknown = 0,
	deviceiPhone1G,
	deviceiPhone3G,
	deviceiPhone3GS,
	deviceiPhone4,
	deviceiPhone4S,
	deviceiPod1stGen,
	deviceiPod2ndGen,
	deviceiPod3rdGen,
	deviceiPod4thGen,
	deviceiPad1Gen,
	deviceiPad2ndGen,
	deviceiPad3rdGen,
	deviceiPhone5,
	deviceiPodNew,
	deviceiPhoneNew,
	deviceiPadNew,
	deviceiPadMini,
	deviceiPad4thGen,
}

// custom data struct since we can't get at all the data
// from unity's WWW response
public struct sServerResponse
{
	public UnityEngine.WWW m_requestedWWW;
	public ServerCallback m_callBack;
	public float m_startTime;
	public float m_endTime;
	/// <summary>
	/// Nothing here ties this to m_endTime minus m_startTime.
	/// </summary>
	public float m_responseTime;
	// used to track the request in the update loop
	public int m_jobId;
}
