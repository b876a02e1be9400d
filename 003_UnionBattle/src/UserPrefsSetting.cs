/*
 * Static accessors for user settings, each backed by one PlayerPrefs integer key and read fresh on
 * every access. Booleans are written as 1 or 0 and read as true for any non-zero value.
 */
using UnityEngine;


/// <summary>
/// 用户设置
/// </summary>
internal class UserPrefsSetting
{
	/// <summary>
	/// 音效
	/// </summary>
	public static bool EnableSE
	{
		get
		{
			// Defaults to on when the key has never been written; the same holds for BGM and
			// alarm, while the movie and EULA flags default to off.
			return PlayerPrefs.GetInt("EnableSE", 1) != 0;
		}

		set
		{
			PlayerPrefs.SetInt("EnableSE", value ? 1: 0 );
		}
	}

	/// <summary>
	/// 背景音乐
	/// </summary>
	public static  bool EnableBGM
	{
		get
		{
			return PlayerPrefs.GetInt("EnableBGM", 1) != 0;
		}
		
		set
		{
			PlayerPrefs.SetInt("EnableBGM", value ? 1 : 0);
		}
	}
	
	/// <summary>
	/// 提示音
	/// </summary>
	public static  bool EnableAlarm
	{
		get
		{
			return PlayerPrefs.GetInt("EnableAlarm", 1) != 0;
		}
		
		set
		{
			PlayerPrefs.SetInt("EnableAlarm", value ? 1 : 0);
		}
	}

	/// <summary>
	/// 是否开场动画
	/// </summary>
	public static bool PlayMoive
	{
		get
		{
			// Stored under the key IsPlayOpenMoive, which differs from the property name.
			return PlayerPrefs.GetInt("IsPlayOpenMoive", 0) != 0;
		}
		set
		{
			PlayerPrefs.SetInt("IsPlayOpenMoive", value ? 1 : 0);
		}
	}

	/// <summary>
	/// 网页游戏展现配置[0B,1TX,2QQ]
	/// </summary>
	public static int ShowRevision
	{
		get
		{
			// Returns the stored int with no range check, or 1 when the key is absent.
			int value = PlayerPrefs.GetInt("ShowRevision", 1);
			return value;
		}
		set 
		{
			PlayerPrefs.SetInt("ShowRevision", value);
		}
	}
	
	public static bool ReadEula
	{
		get
		{
			return PlayerPrefs.GetInt("ReadEula", 0) != 0;
		}
		set
		{
			PlayerPrefs.SetInt("ReadEula", value ? 1 : 0);
		}
	}
}
