/*
 * Holds one union's data and its war state. Level-dependent values such as the member cap and
 * needed exp come from UnionConfig tables. NextLevelInfo builds a cached copy one level up, which
 * the Level setter discards. Countdown uses a shared GameDataMng timer, and the war flag is
 * checked against the daily window in WarConfig.
 */
using System.Collections.Generic;

public class UnionInfo
{
	public int ID;

	public int Icon;

	public int CreateUID;

	public int MainCard;

	public int CreateTime;

	public int ViceChairmanUID;

	public string Name;

	public int Rank;

	private int _level;

	public string ChairmanName;

	public string Notice;

	public string Introduce;

	public int MemberNum;

	public int Applyed;

	public int AutoAdmit = 1;

	public int ReMissionTimes;

	public int IndividualDevote;

	public int CommonDevote;

	public int Exp;

	public int TransStage = 1;

	private UnionInfo _nextLevelInfo;

	private UnionMember _unionMember;

	public int Level
	{
		get
		{
			return _level;
		}
		set
		{
			_level = value;
			// Forces NextLevelInfo to be rebuilt for the new level.
			_nextLevelInfo = null;
		}
	}

	public int MemberNumMax
	{
		get
		{
			int value;
			// TryGetValue leaves 0 when the level has no entry.
			GameDataMng.GameInfo.UnionConfig.NumConfig.TryGetValue(_level, out value);
			return value;
		}
	}

	/// <summary>
	/// For example, 12 members with a cap of 30 shows "12/30".
	/// </summary>
	public string MemberShowStr => $"{MemberNum}/{MemberNumMax}";

	public int TotalDevote => IndividualDevote + CommonDevote;

	public int ExpNeeded
	{
		get
		{
			int value;
			GameDataMng.GameInfo.UnionConfig.ExpConfig.TryGetValue(Level, out value);
			return value;
		}
	}

	public UnionInfo NextLevelInfo
	{
		get
		{
			// There is no next level at LevelMax.
			if (Level >= GameDataMng.GameInfo.UnionConfig.LevelMax)
			{
				return null;
			}
			// The copy carries only the fields its constructor copies, plus Level + 1. It stays
			// cached until this object's Level changes.
			return _nextLevelInfo ?? (_nextLevelInfo = new UnionInfo(this)
			{
				Level = Level + 1
			});
		}
	}

	public UnionMember UnionMember
	{
		get
		{
			// Created on first read with PLevel 1 when none was assigned.
			if (_unionMember == null)
			{
				MyDebug.LogError("create unionmember");
				_unionMember = new UnionMember
				{
					PLevel = 1
				};
			}
			return _unionMember;
		}
		set
		{
			_unionMember = value;
		}
	}

	public int YunLiang;

	public int UnionZiZhong;

	public int ZiZhongRank;

	public Dictionary<int, int> ZiZhongGetCond;

	public int StrongholdNum;

	public int Round;

	public int MaxRound;

	public int WarStreak;

	public int VictoryPoint;

	public int LastCheckTime;

	public int Bomb;

	private bool _isWarin;

	public float Countdown
	{
		get
		{
			return GameDataMng.UnionBattleTimer.Seconds;
		}
		set
		{
			GameDataMng.UnionBattleTimer.Seconds = value;
		}
	}

	public bool IsWarin
	{
		get
		{
			// Outside the daily window the stored flag is also reset, so it must be set again for
			// the next window.
			if (!IsWarinTime())
			{
				_isWarin = false;
			}
			return _isWarin;
		}
		set
		{
			_isWarin = value;
		}
	}

	public UnionInfo()
	{
	}

	public UnionInfo(UnionInfo unionInfo)
	{
		ID = unionInfo.ID;
		Name = unionInfo.Name;
		Notice = unionInfo.Notice;
		Introduce = unionInfo.Introduce;
		MemberNum = unionInfo.MemberNum;
		Rank = unionInfo.Rank;
	}

	public bool IsWarinTime()
	{
		WarConfig warConfig = GameDataMng.GameInfo.UnionConfig.WarConfig;
		// Wraps the seconds since window start to one day. With StartTime 72000, EndTime 75600 and
		// CurrentTime 72000 + 3*86400 + 1800, this gives 1800, which is under the 3600-second
		// window, so the result is true.
		int num = (GameDataMng.UserInfo.CurrentTime - warConfig.StartTime) % 86400;
		int num2 = warConfig.EndTime - warConfig.StartTime;
		return num < num2;
	}
}
