/*
 * Keeps capped lists of battle and system messages persisted in the current user's settings under
 * fileName. The constructors load any saved JSON list, and addNewMsg appends the parsed entries,
 * orders them newest first, trims to maxCnt and saves when asked. A null fileName turns saving
 * into a no-op.
 */
using LitJson;
using System;
using System.Collections.Generic;

public class MainPageMsg_MsgBattle
{
	public List<MsgBattle> msgList = new List<MsgBattle>();

	private int maxCnt;

	private string fileName = null;

	public MainPageMsg_MsgBattle(int maxCnt, string filename = null)
	{
		this.maxCnt = maxCnt;
		fileName = filename;
		string attr = UserSetting.getCurUserSetting().getAttr(fileName, string.Empty);
		if (!string.IsNullOrEmpty(attr))
		{
			msgList = JsonMapper.ToObject<List<MsgBattle>>(attr);
		}
	}

	/// <summary>
	/// Sorts and trims the list passed in, in place. Sorting ascending by Time and then reversing
	/// leaves the newest first, and RemoveRange keeps only the first maxCnt entries.
	/// </summary>
	public void addNewMsg(List<MsgBattle> msgList, bool save = true)
	{
		if (msgList != null && msgList.Count != 0)
		{
			msgList.Sort((MsgBattle x, MsgBattle y) => x.Time.CompareTo(y.Time));
			msgList.Reverse();
			if (msgList.Count > maxCnt)
			{
				msgList.RemoveRange(maxCnt, msgList.Count - maxCnt);
			}
			if (save)
			{
				Save();
			}
		}
	}

	/// <summary>
	/// Reads entries keyed "0", "1" and so on up to Count − 1, then passes the field list to the
	/// overload so it is sorted, trimmed and saved.
	/// </summary>
	public void addNewMsg(JsonData msg, bool save = true)
	{
		for (int i = 0; i < msg.Count; i++)
		{
			MsgBattle item = GameDataMng.JsonToObject<MsgBattle>(msg[i.ToString()]);
			msgList.Add(item);
		}
		addNewMsg(msgList, save);
	}

	public void Save()
	{
		if (fileName != null)
		{
			UserSetting.getCurUserSetting().setAttr(fileName, JsonMapper.ToJson(msgList), string.Empty);
		}
	}
}
public class MainPageMsg_MsgSystem
{
	public List<MsgSystem> msgList = new List<MsgSystem>();

	private int maxCnt;

	private string fileName = null;

	public MainPageMsg_MsgSystem(int maxCnt, string filename = null)
	{
		this.maxCnt = maxCnt;
		fileName = filename;
		string attr = UserSetting.getCurUserSetting().getAttr(fileName, string.Empty);
		if (!string.IsNullOrEmpty(attr))
		{
			msgList = JsonMapper.ToObject<List<MsgSystem>>(attr);
		}
	}

	/// <summary>
	/// Same merge as the battle holder. For example, with maxCnt 20, 18 stored and 5 new entries,
	/// the 3 oldest of the 23 are dropped.
	/// </summary>
	public void addNewMsg(JsonData msg, bool save = true)
	{
		for (int i = 0; i < msg.Count; i++)
		{
			MsgSystem item = GameDataMng.JsonToObject<MsgSystem>(msg[i.ToString()]);
			msgList.Add(item);
		}
		msgList.Sort((MsgSystem x, MsgSystem y) => x.Time.CompareTo(y.Time));
		msgList.Reverse();
		if (msgList.Count > maxCnt)
		{
			msgList.RemoveRange(maxCnt, msgList.Count - maxCnt);
		}
		if (save)
		{
			Save();
		}
	}

	public void Save()
	{
		if (fileName != null)
		{
			UserSetting.getCurUserSetting().setAttr(fileName, JsonMapper.ToJson(msgList), string.Empty);
		}
	}
}
