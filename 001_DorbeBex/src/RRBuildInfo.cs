using UnityEngine;

namespace RR_BuildInfo
{
	/// <summary>
	/// What the running build is.
	/// </summary>
	public class RRBuildInfo
	{
		private static RRBuildInfo s_info = null;

		private string m_gameVersion;

		public static RRBuildInfo GetInfo()
		{
			if (s_info == null)
			{
				s_info = new RRBuildInfo();
				s_info.m_gameVersion = Application.version;
			}
			return s_info;
		}

		public string GameVersion
		{
			get { return m_gameVersion; }
		}
	}
}
