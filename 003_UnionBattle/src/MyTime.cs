using System;

/// <summary>
/// 时间工具: the server sends times as Unix seconds (UserInfo.CurrentTime and the times in its
/// messages) and countdowns as seconds.
/// </summary>
public class MyTime
{
	static readonly DateTime kUnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	/// <summary>
	/// Countdown text "HH:mm:ss", e.g. 3725 gives "01:02:05"; hours are not folded into days.
	/// </summary>
	public static string GetTimeStr(int seconds)
	{
		if (seconds < 0)
		{
			seconds = 0;
		}
		return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds % 3600 / 60, seconds % 60);
	}

	/// <summary>
	/// Minutes a cooldown still lasts, a started minute counting whole: 61 seconds give 2.
	/// </summary>
	public static int GetMinuteByTimeCell(int seconds)
	{
		if (seconds <= 0)
		{
			return 0;
		}
		return (seconds + 59) / 60;
	}

	/// <summary>
	/// Unix time in the server's time zone (GameInfo.TimeOffset hours from UTC), as the pages that
	/// fold CurrentTime into a day do.
	/// </summary>
	public static DateTime ConvertUnixTimeToServerTime(int unixTime)
	{
		return kUnixEpoch.AddSeconds(unixTime + GameDataMng.GameInfo.TimeOffset * 3600);
	}

	/// <summary>
	/// Unix time as the device's local time.
	/// </summary>
	public static DateTime ConvertUnixTimeToDataTime(int unixTime)
	{
		return kUnixEpoch.AddSeconds(unixTime).ToLocalTime();
	}

	/// <summary>
	/// Date and time of a Unix time for the activity period, e.g. 11月21日 18:59.
	/// </summary>
	public static string ConertDataTimeInt(int unixTime)
	{
		DateTime dt = ConvertUnixTimeToServerTime(unixTime);
		return dt.Month + MLString.TIME_MONTH + dt.Day + MLString.TIME_DAY + " " + dt.ToString("HH:mm");
	}

	/// <summary>
	/// How long ago a Unix time was, by the server's clock: seconds, minutes and hours ago,
	/// yesterday, then days ago.
	/// </summary>
	public static string getHappenTime(int unixTime)
	{
		int passed = GameDataMng.UserInfo.CurrentTime - unixTime;
		if (passed < 0)
		{
			passed = 0;
		}
		if (passed < 60)
		{
			return passed + MLString.HAPPEN_SECOND_QIAN;
		}
		if (passed < 3600)
		{
			return passed / 60 + MLString.HAPPEN_MINITER_QIAN;
		}
		if (passed < 86400)
		{
			return passed / 3600 + MLString.HAPPEN_HOUR_QIAN;
		}
		if (passed < 86400 * 2)
		{
			return MLString.HAPPEN_ZUO_TIAN;
		}
		return passed / 86400 + MLString.HAPPEN_DAY_QIAN;
	}
}
