/*
 * Names the four panels that the arena screen can switch between.
 */
using UnityEngine;

enum ArenaPanel
{
	Home,
	Shop,
	History,
	Rank
}
