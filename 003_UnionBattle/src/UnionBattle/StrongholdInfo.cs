/*
 * Plain data holder pairing a stronghold's name and position with a road's name and position.
 */
namespace UnionBattle
{
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class StrongholdInfo
    {
        public string RoadName;
        public Vector3 RoadPosition;
        public Vector3 Position;
        public string StrongholdName;
    }
}
