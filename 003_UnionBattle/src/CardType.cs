/*
 * Two values, with big as the default 0 and small as 1.
 */
using UnityEngine;

public enum CardType
{
	big,
	small
}
