using UnityEngine;

namespace DorbeBex
{
	/// <summary>
	/// Busy indicator shown over the game while a store or ad request runs. A delay above zero
	/// closes it after that many seconds, unless the platform clears m_autoCloseDelay because its
	/// native view closes itself.
	/// </summary>
	public class RRActivityView : DorbeBexBase
	{
		protected bool m_isEnabled = false;
		protected float m_autoCloseDelay = 0.0f;
		private float m_enabledTime = 0.0f;

		public void SetActivityViewEnabled(bool aIsEnabled, float aAutoCloseDelay = 0.0f)
		{
			m_isEnabled = aIsEnabled;
			m_enabledTime = Time.unscaledTime;
			m_autoCloseDelay = aIsEnabled ? aAutoCloseDelay : 0.0f;
			SetActivityViewEnabledImpl(aIsEnabled, aAutoCloseDelay);
		}

		protected virtual void SetActivityViewEnabledImpl(bool aIsEnabled, float aAutoCloseDelay)
		{
			EmptyMethod();
		}

		void Update()
		{
			if (m_isEnabled && m_autoCloseDelay > 0.0f && Time.unscaledTime >= m_enabledTime + m_autoCloseDelay)
			{
				SetActivityViewEnabled(false);
			}
		}
	}
}
