/*
 * Holds a time and a recharge marker, plus two integer-keyed reward tables.
 */
using System.Collections.Generic;

public class MiZhaoConfig
{
	public int Time;

	public int IsChongZhi;

	public Dictionary<int, MiZhaoInfo> LevelRewardConfig;

	public Dictionary<int, MiZhaoInfo> ChongZhiRewardConfig;
}
