/*
 * Data holder for the map: a stronghold count and the strongholds keyed by index.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

namespace UnionBattle
{
    public class MapInfo
    {
        public int StrongholdNum;
        public Dictionary<int, StrongholdInfo> Strongholds;
    }
}
