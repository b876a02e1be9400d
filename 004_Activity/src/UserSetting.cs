/*
 * Stores per-user settings as an array of key, value and version entries, serialized to JSON in a
 * file named from the user ID and part number. getCurUserSetting loads one instance lazily and
 * caches it. setUserID and setPartNo drop that cache when their value changes, so the next call
 * reads the other file. Each changing setAttr writes through saveFile, which skips the write when
 * the JSON equals the last loaded or saved text. When DebugMode is off, file contents pass through
 * GameEncrypt.
 */
using UnityEngine;
using System;
using LitJson;

public class SettingItem
{
	public string key;
	public string version;
	public string val;

	public SettingItem() { }

	public SettingItem(string key, string val, string version)
	{
		this.key	= key;
		this.val	= val;
		this.version= version;
	}
}


public class UserSetting
{
	/// <summary>
	/// Turns on logging and writes plain JSON instead of GameEncrypt output. The load path decrypts
	/// only when this is off.
	/// </summary>
	public static bool DebugMode = false;

	/// <summary>
	/// Plain JSON last loaded or written; saveFile compares against it to skip unchanged writes.
	/// </summary>
	private string		lastSaveString;
	private SettingItem[] allUserSettings = new SettingItem[0];

	private static UserSetting curUserSetting = null;
	private static string userID = string.Empty;
	private static int partNo = 0;

	private static UserSetting EmptySetting = new UserSetting();
	private static bool isInGame = false;
	private static void log(string message)
	{
		if (DebugMode)
			MyDebug.Log(message);
	}

	public void setAttr(string key, string val, string version = "")
	{
        // Quotes are stored as "&quote" and turned back in getAttr; a null value is stored as
        // empty.
        val = val == null ? string.Empty : val.Replace("\"", "&quote");

		log("SetUserSetting: Key = " + key + ", value = " + val);
		
		// An exact match on key, version and value means nothing changed, so there is no write.
		var item = Array.Find(allUserSettings, x => x != null && x.key == key && x.version == version && x.val == val);
		if (item == null)
		{
			SettingItem newItem = new SettingItem(key, val, version);
			// 1 ищем старый, меняем на новый
			int idx = Array.FindIndex(allUserSettings, x => x != null && x.key == key);
			if (idx >= 0)
			{
				allUserSettings[idx] = newItem;
			}
			else
			{
				// 3 делаем новый массив и добавляем в конец нового
				{
					SettingItem[] newUserSettings = new SettingItem[allUserSettings.Length + 1];
					Array.Copy(allUserSettings, newUserSettings, allUserSettings.Length);
					newUserSettings[allUserSettings.Length] = newItem;

					allUserSettings = newUserSettings;
				}
			}
			// 保存
			saveFile();
		}
	}

	public string getAttr(string key, string version = "")
	{
        // Both key and version must match. A missing entry yields an empty string, which GetInt
        // turns into defVal.
        SettingItem ret = Array.Find(allUserSettings, x => x != null && x.key == key && x.version == version);
		string val = ret == null ? string.Empty : ret.val.Replace("&quote", "\"");
		log("getAttr: Key = " + key + ", val = " + val);
		return val;
	}

	public int GetInt(string key, int defVal = 0, string version = "")
	{
		var s = getAttr(key, version);
		int v;
		// Empty or non-numeric text falls back to defVal; for example, stored "abc" with defVal 5
		// returns 5.
		if (!Int32.TryParse(s, out v))
			v = defVal;

		return v;
	}

	public void SetInt(string key, int val, string version = "")
	{ setAttr(key, val.ToString(), version); }

	public void saveFile()
	{
		string s = JsonMapper.ToJson(allUserSettings);

		log("saveFile: " + s);

		if (s != lastSaveString)
		{
			log("saved: " + getUserSettingPath());

			string saveString = s;
			if (!DebugMode)
				saveString = GameEncrypt.encrypt(s);

			GameSaveLoadMng.saveStringToFile(saveString, getUserSettingPath());
			lastSaveString = s;
		}
	}
	
	public static void setUserID(string id)
	{
		// The cached instance is dropped without a save, and the next getCurUserSetting loads the
		// new user's file.
		if (userID != id)
			curUserSetting = null;
		
		userID = id;
	}

	public static void setPartNo(int partNo)
	{
		if (UserSetting.partNo != partNo)
			curUserSetting = null;
		
		UserSetting.partNo = partNo;
	}
	
	private static string getUserSettingPath()
	{
		// Example: UserSettingPath "dir/", userID "abc" and partNo 2 give "dir/abc_2".
		string path = string.Format("{0}{1}_{2}", GameSaveLoadMng.UserSettingPath, userID, partNo);
		return path;
	}
	
	public static UserSetting getCurUserSetting()
	{
		if (curUserSetting != null) return curUserSetting;

		// With no user set, settings use the "common" file. userID keeps that value, so a later
		// setUserID with another ID resets the cache.
		if (string.IsNullOrEmpty(userID))
			userID = "common";

		// The instance is cached before loading. A missing, empty or unreadable file still leaves
		// an empty settings object in place, and later calls do not retry the load.
		curUserSetting = new UserSetting();
		try
		{
			log(getUserSettingPath());

			string buf = GameSaveLoadMng.loadStringFromFile(getUserSettingPath());
			if (string.IsNullOrEmpty(buf))
			{
				log("IsNullOrEmpty(buf)");
				return curUserSetting;
			}

			if (!DebugMode)
				buf = GameEncrypt.decrypt(buf);

			log("decrypt: " + buf);

			curUserSetting.allUserSettings = JsonMapper.ToObject<SettingItem[]>(buf);
			// Keeping the loaded text lets saveFile skip a write when the serialized array matches
			// it exactly.
			curUserSetting.lastSaveString = buf;
		}
		catch (Exception ex)
		{
			if (DebugMode)
				AppActions.Fun_MsgBox("UserSetting: " + ex);
            MyDebug.LogError(ex.ToString());
		}
		return curUserSetting;
	}
}
