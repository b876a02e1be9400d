/*
 * Tracks one union mission's progress and resolves its config and buff lazily from GameDataMng.
 * The display getters read straight through MissionInfo.
 */
using System;

public class UnionIdioMission
{
	public int ID;

	public int MapID;

	private int complete;

	public int Flag;

	private UnionMissionInfo missionInfo;

	private UnionBuffInfo buffer;

	public int Complete
	{
		get
		{
			return complete;
		}
		set
		{
			complete = value;
		}
	}

	public bool CanGetAward()
	{
		// Claimable once complete reaches 100 and Flag is nonzero.
		return 100 <= complete && 0 != Flag;
	}

	public bool CanExecute()
	{
		// && binds tighter than ||, so the mission runs when the union level meets UnlockLevel and
		// progress is under 100, or whenever Flag is nonzero.
		return GameDataMng.UserInfo.Union.Level >= UnlockLevel && complete < 100 || Flag != 0;
	}

	public UnionMissionInfo MissionInfo
	{
		get
		{
			try
			{
				if (missionInfo == null)
				{
					// An unloaded config chain throws NullReferenceException, which is logged and
					// leaves the result null.
					GameDataMng.GameInfo.UnionConfig.MissionConfig.TryGetValue(MapID, out missionInfo);
				}
			}
			catch (NullReferenceException ex)
			{
				MyDebug.LogError(ex.Message);
			}
			return missionInfo;
		}
	}

	public UnionBuffInfo Buffer
	{
		get
		{
			try
			{
				if (buffer == null)
				{
					// Reads MissionInfo.BuffID, so a null MissionInfo falls into the same catch.
					GameDataMng.GameInfo.UnionConfig.BuffConfig.TryGetValue(MissionInfo.BuffID, out buffer);
				}
			}
			catch (NullReferenceException ex)
			{
				MyDebug.LogError(ex.Message);
			}
			return buffer;
		}
	}

	/// <summary>
	/// These getters have no null guard and need MissionInfo to resolve.
	/// </summary>
	public string Title => MissionInfo.Title;

	public string Descr => MissionInfo.Descr;

	public int UnlockLevel => MissionInfo.UnlockLevel;

	public int ActionPoint => MissionInfo.ActionPoint;

	/// <summary>
	/// Shows the gold range as min~max, for example "50~120".
	/// </summary>
	public string YinLiangGet => $"{MissionInfo.GoldMin}~{MissionInfo.GoldMax}";

	public int PointGet => MissionInfo.ScoreMin;
}
