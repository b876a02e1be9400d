/*
 * Daily login rewards keyed by integer, with an end time, a stage and a day.
 */
using System.Collections.Generic;

public class MeiRiQianDaoConfig
{
	public Dictionary<int, DailyReward> LoginData;

	public int EndTime;

	public int Stage;

	public int Day;
}
