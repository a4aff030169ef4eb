using System;
using System.Collections;
using UnityEngine;
using Prime31;
using DorbeBex;

/// <summary>
/// Device kind (TV boxes, Fire OS, tablets) and the native busy spinner.
/// </summary>
public static class RREtcetera
{
	private static int m_spinnerId = 0;

	/// <summary>
	/// Fire OS devices report "Amazon" as their maker.
	/// </summary>
	public static bool IsAmazonCrapyOS()
	{
		return SystemInfo.deviceModel.StartsWith("Amazon", StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>
	/// Fire TV models are named AFT*.
	/// </summary>
	public static bool IsAmazonFireTV()
	{
		return SystemInfo.deviceModel.StartsWith("Amazon AFT", StringComparison.OrdinalIgnoreCase);
	}

	public static bool IsAmazonTV()
	{
		return IsAmazonFireTV();
	}

	public static bool IsGoogleTV()
	{
		string lModel = SystemInfo.deviceModel.Replace(" ", string.Empty);
		return lModel.IndexOf("GoogleTV", StringComparison.OrdinalIgnoreCase) >= 0;
	}

	/// <summary>
	/// Android's "large" screens: at least 600 dp on the short side. Unknown density counts as a
	/// phone.
	/// </summary>
	public static bool isLargeDevice()
	{
		return Screen.dpi > 0 && Mathf.Min(Screen.width, Screen.height) * 160f / Screen.dpi >= 600f;
	}

	public static bool isTablet()
	{
		return isLargeDevice();
	}

	/// <summary>
	/// Shows or hides the spinner; a shown one closes itself after aAutoCloseMs when above 0.
	/// </summary>
	public static void SetActivitySpinnerVisible(bool aVisible, string aText, int aAutoCloseMs)
	{
		m_spinnerId++;
		if (!aVisible)
		{
			EtceteraAndroid.hideProgressDialog();
			return;
		}
		EtceteraAndroid.showProgressDialog(string.Empty, aText);
		if (aAutoCloseMs > 0)
		{
			DorbeBexs.GetInstance().StartCoroutine(HideSpinnerAfter(aAutoCloseMs / 1000f, m_spinnerId));
		}
	}

	private static IEnumerator HideSpinnerAfter(float aSeconds, int aSpinnerId)
	{
		float lCloseTime = Time.unscaledTime + aSeconds;
		while (Time.unscaledTime < lCloseTime)
		{
			yield return null;
		}
		// Only if no later call has shown or hidden the spinner since.
		if (aSpinnerId == m_spinnerId)
		{
			EtceteraAndroid.hideProgressDialog();
		}
	}
}
