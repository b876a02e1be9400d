/*
 * Best floor for the player and the server, the server leader's name, and floor rewards.
 */
using System.Collections.Generic;

public class RewardFubenData
{
	public int FloorBest;

	public int ServerFloorBest;

	public string ServerFloorName;

	public Dictionary<int, int> FloorReward;
}
