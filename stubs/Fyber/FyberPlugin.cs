// Stand-in for the Fyber SDK (namespace FyberPlugin) and its virtual currency server. Once started
// with an app id, requests are filled; a started video plays to its end and earns the coins the
// app's dashboard gives per video, which the next currency request hands out. The offer wall
// closes with no offer completed.
using System;

namespace FyberPlugin
{
	public enum AdFormat
	{
		OFFER_WALL,
		VIDEO,
	}

	public enum AdStatus
	{
		FINISHED,
	}

	public class Settings
	{
	}

	public class Fyber
	{
		/// <summary>
		/// Dashboard setting: virtual coins for one completed video.
		/// </summary>
		public static int coinsPerCompletedVideo = 100;

		internal static bool s_hasStarted = false;
		internal static double s_unclaimedCoins = 0;
		internal static int s_transactionCount = 0;

		private string m_appId;

		public static Fyber With(string aAppId)
		{
			Fyber lFyber = new Fyber();
			lFyber.m_appId = aAppId;
			return lFyber;
		}

		/// <summary>
		/// The token is ignored, so the currency requests below succeed without one, whereas Fyber
		/// needs it for its virtual currency requests.
		/// </summary>
		public Fyber WithSecurityToken(string aSecurityToken)
		{
			return this;
		}

		public Settings Start()
		{
			s_hasStarted = !string.IsNullOrEmpty(m_appId);
			if (!s_hasStarted)
			{
				FyberCallback.Raise(FyberCallback.NativeError, "No app id");
			}
			return new Settings();
		}

		internal static bool CanRequest()
		{
			if (!s_hasStarted)
			{
				RequestError lError = new RequestError();
				lError.Description = "The SDK is not started";
				Prime31.LiveHandlers.Raise(FyberCallback.RequestFail, lError);
			}
			return s_hasStarted;
		}
	}

	public class Ad
	{
		public AdFormat AdFormat;

		public void Start()
		{
			Prime31.LiveHandlers.Raise(FyberCallback.AdStarted, this);
			if (AdFormat == AdFormat.VIDEO)
			{
				Fyber.s_unclaimedCoins += Fyber.coinsPerCompletedVideo;
			}
			AdResult lResult = new AdResult();
			lResult.AdFormat = AdFormat;
			lResult.Status = AdStatus.FINISHED;
			lResult.Message = string.Empty;
			Prime31.LiveHandlers.Raise(FyberCallback.AdFinished, lResult);
		}
	}

	public class AdResult
	{
		public AdFormat AdFormat;
		public AdStatus Status;
		public string Message;
	}

	public class RequestError
	{
		public string Description;
	}

	public class VirtualCurrencyResponse
	{
		public double DeltaOfCoins;
		public string LatestTransactionId;
		public string CurrencyId;
		public string CurrencyName;
	}

	public class VirtualCurrencyErrorResponse
	{
		public string Type;
		public string Code;
		public string Message;
	}

	public class RewardedVideoRequester
	{
		public static RewardedVideoRequester Create()
		{
			return new RewardedVideoRequester();
		}

		public RewardedVideoRequester NotifyUserOnCompletion(bool aNotify)
		{
			return this;
		}

		public void Request()
		{
			Fill(AdFormat.VIDEO);
		}

		/// <summary>
		/// Once started, every request is filled, so AdNotAvailable is never raised here, whereas
		/// with Fyber a request can come back with no ad.
		/// </summary>
		internal static void Fill(AdFormat aFormat)
		{
			if (Fyber.CanRequest())
			{
				Ad lAd = new Ad();
				lAd.AdFormat = aFormat;
				Prime31.LiveHandlers.Raise(FyberCallback.AdAvailable, lAd);
			}
		}
	}

	public class OfferWallRequester
	{
		public static OfferWallRequester Create()
		{
			return new OfferWallRequester();
		}

		public OfferWallRequester CloseOnRedirect(bool aClose)
		{
			return this;
		}

		public void Request()
		{
			RewardedVideoRequester.Fill(AdFormat.OFFER_WALL);
		}
	}

	public class VirtualCurrencyRequester
	{
		public static VirtualCurrencyRequester Create()
		{
			return new VirtualCurrencyRequester();
		}

		/// <summary>
		/// Hands out the coins earned since the last request.
		/// </summary>
		public void Request()
		{
			if (!Fyber.s_hasStarted)
			{
				VirtualCurrencyErrorResponse lError = new VirtualCurrencyErrorResponse();
				lError.Type = "ERROR_INVALID_RESPONSE";
				lError.Code = "NOT_STARTED";
				lError.Message = "The SDK is not started";
				Prime31.LiveHandlers.Raise(FyberCallback.VirtualCurrencyError, lError);
				return;
			}
			VirtualCurrencyResponse lResponse = new VirtualCurrencyResponse();
			lResponse.DeltaOfCoins = Fyber.s_unclaimedCoins;
			lResponse.LatestTransactionId = "T" + (++Fyber.s_transactionCount);
			lResponse.CurrencyId = "coins";
			lResponse.CurrencyName = "Coins";
			Fyber.s_unclaimedCoins = 0;
			Prime31.LiveHandlers.Raise(FyberCallback.VirtualCurrencySuccess, lResponse);
		}
	}

	public static class FyberCallback
	{
		public static Action<string> NativeError;
		public static Action<Ad> AdAvailable;
		public static Action<AdFormat> AdNotAvailable;
		public static Action<RequestError> RequestFail;
		public static Action<Ad> AdStarted;
		public static Action<AdResult> AdFinished;
		public static Action<VirtualCurrencyResponse> VirtualCurrencySuccess;
		public static Action<VirtualCurrencyErrorResponse> VirtualCurrencyError;

		internal static void Raise(Action<string> aEvent, string aMessage)
		{
			Prime31.LiveHandlers.Raise(aEvent, aMessage);
		}
	}
}
