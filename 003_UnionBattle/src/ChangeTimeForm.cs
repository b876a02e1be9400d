/*
 * Turns a whole number of seconds into display text: a zero-padded clock, localized
 * day/hour/minute/second forms, or an online/offline label. Every method splits the value with
 * integer division and remainder, and the static methods share no state.
 */
using UnityEngine;

public class ChangeTimeForm
{
    public ChangeTimeForm() { }

    public static string SetTimeInfo(int OrgTime)
    {
        int hours = 0;
        int minutes = 0;
        int seconds = 0;

        // Only units that are reached get filled. For example, 3725 gives 1 hour with a remainder
        // of 125, which is 2 minutes and 5 seconds. A negative input falls through to the seconds
        // branch unchanged.
        if (OrgTime / 3600 > 0)
        {
            hours = OrgTime / 3600;
            int rest = OrgTime % 3600;
            minutes = rest / 60;
            seconds = rest % 60;
        }
        else if (OrgTime / 60 > 0)
        {
            minutes = OrgTime / 60;
            seconds = OrgTime % 60;
        }
        else
        {
            seconds = OrgTime;
        }

        string hourStr;
        // Hours from 1 to 9 get the MLString.ZERO prefix, hours of 10 or more are used as they
        // are, and zero hours produce an empty string.
        if (hours > 0 && hours < 10)
        {
            hourStr = MLString.ZERO + hours;
        }
        else if (hours == 0)
        {
            hourStr = string.Empty;
        }
        else
        {
            hourStr = string.Empty + hours;
        }

        string minuteStr = minutes < 10 ? MLString.ZERO + minutes : string.Empty + minutes;
        string secondStr = seconds < 10 ? MLString.ZERO + seconds : string.Empty + seconds;

        // An empty hour string drops the hour field, so 125 seconds shows only minutes and
        // seconds.
        if (hourStr == string.Empty)
        {
            return minuteStr + ":" + secondStr;
        }

        return hourStr + ":" + minuteStr + ":" + secondStr;
    }

    public static string SetTimeInfo_C(int orgTime)
    {
        // Each unit is peeled off in turn. For example, 90061 gives 1 day, 1 hour, 1 minute and 1
        // second.
        int days = orgTime / 86400;
        orgTime %= 86400;
        int hours = orgTime / 3600;
        orgTime %= 3600;
        int minutes = orgTime / 60;
        int seconds = orgTime % 60;

        // The largest nonzero unit picks the format string. That unit is left unpadded, and the
        // smaller units are padded to two digits with "D2".
        if (days > 0)
        {
            return string.Format(MLString.TimeFormat_DHMS, days, hours.ToString("D2"), minutes.ToString("D2"), seconds.ToString("D2"));
        }

        if (hours > 0)
        {
            return string.Format(MLString.TimeFormat_HMS, hours, minutes.ToString("D2"), seconds.ToString("D2"));
        }

        return string.Format(MLString.TimeFormat_MS, minutes.ToString("D2"), seconds.ToString("D2"));
    }

    public static string SetTimeInfo_C_NoDay(int orgTime)
    {
        // Without a day unit, hours can pass 23. For example, 90000 gives 25 hours.
        int hours = orgTime / 3600;
        orgTime %= 3600;
        int minutes = orgTime / 60;
        int seconds = orgTime % 60;

        if (hours > 0)
        {
            return string.Format(MLString.TimeFormat_HMS, hours, minutes.ToString("D2"), seconds.ToString("D2"));
        }

        return string.Format(MLString.TimeFormat_MS, minutes.ToString("D2"), seconds.ToString("D2"));
    }

    public static string SetTimeInfo_CS(int orgTime)
    {
        // A value of zero means online; any other value gives an offline label.
        if (orgTime == 0)
        {
            return MLString.UnionMember_Online;
        }

        int days = orgTime / 86400;
        orgTime %= 86400;
        int hours = orgTime / 3600;
        orgTime %= 3600;
        // Minutes are clamped to at least 1, so 30 seconds shows as 1 minute. Only the largest
        // nonzero unit is shown, so 7300 gives 2 hours.
        int minutes = Mathf.Max(orgTime / 60, 1);

        if (days > 0)
        {
            return string.Format(MLString.UnionMember_Offline1, days);
        }

        if (hours > 0)
        {
            return string.Format(MLString.UnionMember_Offline2, hours);
        }

        return string.Format(MLString.UnionMember_Offline3, minutes);
    }
}
