/*
 * Lazily built singleton holding the running build's version, read once from Application.version
 * on the first GetInfo and kept for the session.
 */
using UnityEngine;

namespace RR_BuildInfo
{
	/// <summary>
	/// What the running build is.
	/// </summary>
	public class RRBuildInfo
	{
		private static RRBuildInfo m_info = null;

		private string m_gameVersion;

		public static RRBuildInfo GetInfo()
		{
			if (m_info == null)
			{
				m_info = new RRBuildInfo();
				m_info.m_gameVersion = Application.version;
			}
			return m_info;
		}

		public string GameVersion
		{
			get { return m_gameVersion; }
		}
	}
}
