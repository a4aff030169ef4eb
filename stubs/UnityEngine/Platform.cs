// Stand-ins for Unity's device and platform classes (SystemInfo, CrashReporting, ReplayKit).
// The device is an Android phone.
namespace UnityEngine
{
	public static class SystemInfo
	{
		/// <summary>One device a data folder: the id is made from Application.persistentDataPath.</summary>
		public static string deviceUniqueIdentifier
		{
			get
			{
				byte[] hash = System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(System.IO.Path.GetFullPath(Application.persistentDataPath)));
				return System.Convert.ToHexString(hash, 0, 8).ToLowerInvariant();
			}
		}
		public static string deviceModel { get { return "Android Device"; } }
	}
}

namespace UnityEngine.CrashLog
{
	/// <summary>Unity's crash-report service: started, nothing is sent.</summary>
	public static class CrashReporting
	{
		public static void Init(string appID, string version, string customIdentifier) { }
	}
}

namespace UnityEngine.Apple.ReplayKit
{
	/// <summary>iOS screen recording: the code only names its namespace.</summary>
	public static class ReplayKit { }
}
