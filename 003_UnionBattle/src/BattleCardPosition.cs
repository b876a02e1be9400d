/*
 * Holds the position and scale used to place one battle card.
 */
using UnityEngine;

public class BattleCardPosition
{
    public Vector3 Position;
    public Vector3 Scale;
}
