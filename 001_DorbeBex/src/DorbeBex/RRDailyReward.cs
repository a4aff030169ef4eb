using System;
using System.Globalization;
using UnityEngine;

namespace DorbeBex
{
	/// <summary>
	/// Daily reward clock, its dates kept in PlayerPrefs. The first consume only starts the clock;
	/// a reward is then ready on each later calendar day. The day index counts rewards taken on
	/// consecutive days from 0; a missed day starts it at 0 again.
	/// </summary>
	public class RRDailyReward : DorbeBexBase
	{
		public enum eConsumeResult
		{
			eConsumed,
			eFailed,
		}

		private const string KEY_INITIAL_DATE = "RRDailyReward_InitialDate";
		private const string KEY_LAST_DATE = "RRDailyReward_LastDate";
		private const string KEY_DAY_INDEX = "RRDailyReward_DayIndex";

		public bool HasInitialDate()
		{
			return PlayerPrefs.HasKey(KEY_INITIAL_DATE);
		}

		public bool IsRewardAvailable()
		{
			return HasInitialDate() && DateTime.Now.Date > ReadDate(KEY_LAST_DATE).Date;
		}

		public eConsumeResult ConsumeReward(out int aDayIndex)
		{
			aDayIndex = 0;
			DateTime lNow = DateTime.Now;
			if (!HasInitialDate())
			{
				PlayerPrefs.SetString(KEY_INITIAL_DATE, lNow.ToString("o", CultureInfo.InvariantCulture));
				PlayerPrefs.SetString(KEY_LAST_DATE, lNow.ToString("o", CultureInfo.InvariantCulture));
				// So that a reward on the very next day is index 0.
				PlayerPrefs.SetInt(KEY_DAY_INDEX, -1);
				PlayerPrefs.Save();
				return eConsumeResult.eFailed;
			}
			if (!IsRewardAvailable())
			{
				return eConsumeResult.eFailed;
			}
			bool lIsNextDay = lNow.Date == ReadDate(KEY_LAST_DATE).Date.AddDays(1);
			aDayIndex = lIsNextDay ? PlayerPrefs.GetInt(KEY_DAY_INDEX, -1) + 1 : 0;
			PlayerPrefs.SetInt(KEY_DAY_INDEX, aDayIndex);
			PlayerPrefs.SetString(KEY_LAST_DATE, lNow.ToString("o", CultureInfo.InvariantCulture));
			PlayerPrefs.Save();
			return eConsumeResult.eConsumed;
		}

		private static DateTime ReadDate(string aKey)
		{
			return DateTime.Parse(PlayerPrefs.GetString(aKey), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
		}
	}
}
