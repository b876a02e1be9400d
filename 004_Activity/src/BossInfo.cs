using System.Collections.Generic;

/// <summary>
/// Guild boss state; the countdown is shared through GameDataMng.bossTime.
/// </summary>
public class BossInfo
{
	public int treasureId;

	public int id;

	public int type;

	public int cardId;

	public int bossStatus;

	public string name;

	public string image;

	public int level;

	public int hpFull;

	public int hpLeft;

	public Dictionary<int, int> friendHelp;

	public int isFury;

	public Dictionary<int, string> message;

	public int intergral;

	public int bossTime
	{
		get
		{
			return (int)GameDataMng.bossTime.Seconds;
		}
		set
		{
			GameDataMng.bossTime.Seconds = value;
		}
	}

	/// <summary>
	/// A status of 1 whose timer has run out reports fail; other values cast straight to
	/// BossStatus.
	/// </summary>
	public BossStatus getBossStatus()
	{
		if (bossStatus == 1 && bossTime <= 0)
		{
			return BossStatus.fail;
		}
		return (BossStatus)bossStatus;
	}
}
