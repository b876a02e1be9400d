/*
 * Battle layout settings: card slots for attacker and defender, frames per round, and animations
 * grouped by a string key, then an int key.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleConfig
{

	public BattleCardPosition[] Attacker;
	public BattleCardPosition[] Defender;

	public int FramePerRound;

    public Dictionary<string, Dictionary<int, BattleAnimation>> BattleAnimationsList;
}
