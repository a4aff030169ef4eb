using UnityEngine;
using Prime31;


namespace DorbeBex
{
	public class RRActivityViewAndroid : RRActivityView
	{
		public RRActivityViewAndroid():
		base()
		{
		}

		override public bool IsImplemented()
		{
			return true;
		}

		override protected void SetActivityViewEnabledImpl(bool aIsEnabled, float aAutoCloseDelay)
		{
			//The base class notifies us here that the view is about to change, so the auto close delay is cleared.
			m_autoCloseDelay = 0.0f;

			Debug.Log("RRActivityViewAndroid::SetActivityViewEnabledImpl::aIsEnabled:" + aIsEnabled);

			// The delay arrives in seconds and is passed on in milliseconds, rounded, so 1.5
			// becomes 1500 and 0 stays 0.
			RREtcetera.SetActivitySpinnerVisible(aIsEnabled, "Loading...", Mathf.RoundToInt(aAutoCloseDelay*1000));
		}
	}
}
