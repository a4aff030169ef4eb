// Stand-ins for Unity's device and platform classes (SystemInfo, Handheld, CrashReporting, ReplayKit).
// The device is an Android phone; iOS-only services report that they are not available.
namespace UnityEngine
{
	public enum DeviceType { Unknown, Handheld, Console, Desktop }

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier { get { return "0123456789abcdef"; } }
		public static string deviceModel { get { return "Android Device"; } }
		public static string deviceName { get { return "Android"; } }
		public static DeviceType deviceType { get { return DeviceType.Handheld; } }
		public static string operatingSystem { get { return "Android OS 4.4.2 / API-19"; } }
		public static int systemMemorySize { get { return 2048; } }
		public static int graphicsMemorySize { get { return 512; } }
		public static int processorCount { get { return 4; } }
		public static string processorType { get { return "ARMv7 VFPv3 NEON"; } }
		public static string graphicsDeviceName { get { return "Adreno (TM) 330"; } }
		public static string graphicsDeviceVendor { get { return "Qualcomm"; } }
		public static string graphicsDeviceVersion { get { return "OpenGL ES 3.0"; } }
		public static int graphicsShaderLevel { get { return 30; } }
		public static bool supportsImageEffects { get { return true; } }
		public static bool supportsRenderTextures { get { return true; } }
		public static bool supportsShadows { get { return true; } }
		public static bool supportsVibration { get { return true; } }
		public static bool supportsAccelerometer { get { return true; } }
		public static bool supportsGyroscope { get { return false; } }
		public static int maxTextureSize { get { return 4096; } }
	}

	public static class Handheld
	{
		public static bool use32BitDisplayBuffer { get; set; }
		public static void Vibrate() { }
		public static void StartActivityIndicator() { }
		public static void StopActivityIndicator() { }
	}
}

namespace UnityEngine.CrashLog
{
	/// <summary>Unity's crash-report service: records what it was started with.</summary>
	public static class CrashReporting
	{
		public static string appId { get; private set; }
		public static string appVersion { get; private set; }
		public static string customId { get; private set; }
		public static bool isInitialized { get; private set; }
		public static void Init(string appID) { Init(appID, "", ""); }
		public static void Init(string appID, string version, string customIdentifier)
		{
			appId = appID; appVersion = version; customId = customIdentifier; isInitialized = true;
		}
	}
}

namespace UnityEngine.Apple.ReplayKit
{
	/// <summary>iOS screen recording: not on this (Android) device.</summary>
	public static class ReplayKit
	{
		public static bool APIAvailable { get { return false; } }
		public static bool recordingAvailable { get { return false; } }
		public static bool isRecording { get { return false; } }
		public static string lastError { get { return "ReplayKit is not available on this platform"; } }
		public static bool StartRecording() { return false; }
		public static bool StartRecording(bool enableMicrophone) { return false; }
		public static bool StopRecording() { return false; }
		public static bool Preview() { return false; }
		public static bool Discard() { return false; }
	}
}
