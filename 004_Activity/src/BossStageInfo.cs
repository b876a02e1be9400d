/*
 * Plain data record for one stage: its position, completion, action cost, boss, unlock state,
 * per-key people counts and nested reward maps.
 */
using System.Collections.Generic;

public class BossStageInfo
{
	public int ID;

	public int BigID;

	public int Floor;

	public int Complete;

	public int ActionPoint;

	public ZhanYiBoss BossInfo;

	public int Event;

	public int Unlock;

	public int LastMap;

	public Dictionary<int, int> PeopleNum;

	public Dictionary<int, Dictionary<int, int>> RewardGain;

	public int RGold;

	public int RCount;
}
