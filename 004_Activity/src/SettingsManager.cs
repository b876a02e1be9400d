/*
 * Keeps two capped, newest-first lists of MsgPlayer and MsgGift entries, plus a singleton queue of
 * timed notices. Each list class loads its saved JSON from the current UserSetting under a key.
 * addNewMsg merges server JSON entries, sorts them newest first, trims to the cap and can write
 * the list back through Save. Notices are stored with an absolute expiry time and handed out one
 * per getNotice call in rotating order.
 */
using UnityEngine;
using System;
using LitJson;
using System.Collections.Generic;

public class MainPageMsg_MsgPlayer
{
	private int maxCnt;
	private string fileName;

	public MainPageMsg_MsgPlayer(int maxCnt, string filename = null)
	{
		this.maxCnt = maxCnt;

		fileName = filename;

		// The field initializer runs before this body, so an empty result leaves msgList as an
		// empty list.
		string attr = UserSetting.getCurUserSetting().getAttr(fileName);
		if (!string.IsNullOrEmpty(attr))
		{
			msgList = JsonMapper.ToObject<List<MsgPlayer>>(attr);
		}
	}
	
	public void addNewMsg(JsonData msg, bool save = true)
	{
		// msg is a JSON object whose keys are the index strings "0" up to Count-1, read in that
		// order.
		for (int i = 0; i < msg.Count; i++)
		{
			MsgPlayer m = GameDataMng.JsonToObject<MsgPlayer>(msg[i.ToString()]);
			msgList.Add(m);
		}

		// Sorting ascending by Time and then reversing gives newest first, so RemoveRange drops
		// the oldest. Example: maxCnt 3 and times 5, 9, 1, 7 sort to 1, 5, 7, 9, reverse to 9, 7,
		// 5, 1, and trim to 9, 7, 5.
		msgList.Sort((MsgPlayer x, MsgPlayer y) =>
		{
			return x.Time.CompareTo(y.Time);
		});
		msgList.Reverse();

		if (msgList.Count > maxCnt)
			msgList.RemoveRange(maxCnt, msgList.Count - maxCnt);

		if (save)
			Save();
	}

	public void Save()
	{
		// Without a key nothing is persisted, and the list lives only in memory.
		if (fileName != null)
			UserSetting.getCurUserSetting().setAttr(fileName, JsonMapper.ToJson(msgList));
	}

	public List<MsgPlayer> msgList = new List<MsgPlayer>();
}

/// <summary>
/// Same load, merge, trim and save flow as MainPageMsg_MsgPlayer, applied to MsgGift entries.
/// </summary>
public class MainPageMsg_MsgGift
{
	private int maxCnt;
	private string fileName;

	public MainPageMsg_MsgGift(int maxCnt, string filename = null)
	{
		this.maxCnt = maxCnt;
		
		fileName = filename;
		
		string attr = UserSetting.getCurUserSetting().getAttr(fileName);
		if (!string.IsNullOrEmpty(attr))
		{
			msgList = JsonMapper.ToObject<List<MsgGift>>(attr);
		}
	}
	
	public void addNewMsg(JsonData msg, bool save = true)
	{
		for (int i = 0; i < msg.Count; i++)
		{
			MsgGift m = GameDataMng.JsonToObject<MsgGift>(msg[i.ToString()]);
			msgList.Add(m);
		}
		
		msgList.Sort((MsgGift x, MsgGift y) =>
		{
			return x.Time.CompareTo(y.Time);
		});
		msgList.Reverse();
		
		if (msgList.Count > maxCnt)
			msgList.RemoveRange(maxCnt, msgList.Count - maxCnt);

		if (save)
			Save();
	}
	
	public void Save()
	{
		if (fileName != null)
			UserSetting.getCurUserSetting().setAttr(fileName, JsonMapper.ToJson(msgList));
	}

	public List<MsgGift> msgList = new List<MsgGift>();
}

public class OneSystemNotice
{
    public int type;
    public string content;
    public float unTime;    // expired time, computed in local
}

public class SystemNoticeMng
{
    #region singleton
    private static SystemNoticeMng ins = new SystemNoticeMng();
    #endregion

    private int nextNoticeIndex = 0;
    private List<OneSystemNotice> allNotice = new List<OneSystemNotice>();

    /// <summary>
    /// unTime arrives as a duration and becomes an absolute expiry by adding the clock value passed
    /// in. Example: unTime 60 added at time 100 expires at 160.
    /// </summary>
    public void addNotice(JsonData msg, float time)
    {
        var notices = GameDataMng.JsonToObject<Dictionary<int, OneSystemNotice>>(msg);
        foreach (var item in notices)
        {
            item.Value.unTime += time;
            allNotice.Add(item.Value);
        }
    }

    /// <summary>
    /// Returns the content at the rotating index, or an empty string when the list is empty. An
    /// expired notice is returned one last time and then removed. The index wraps to 0 before use,
    /// so it stays valid after removals shrink the list.
    /// </summary>
    public string getNotice(float time)
    {
        string s = string.Empty;

        if (allNotice.Count > 0)
        {
            if (nextNoticeIndex >= allNotice.Count)
                nextNoticeIndex = 0;

            var notice = allNotice[nextNoticeIndex];
            s = notice.content;
            if (notice.unTime < time)
                allNotice.RemoveAt(nextNoticeIndex);

            ++nextNoticeIndex;
        }

        return s;
    }

    #region singleton_getter
    public static SystemNoticeMng getInstance()
    {
        return ins;
    }
    #endregion
}
