/*
 * Same shape as OpponentList: a message type string and members keyed by integer.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UnionBattle
{
    public class RankList
    {
        public string msgType;
        public Dictionary<int, MemberInfo> Members = new Dictionary<int, MemberInfo>();
    }
}
