/*
 * Message mapped from the enemy member reply. OpponentPage reads Members by item number.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UnionBattle
{
    public class OpponentList
    {
        public string msgType;
        public Dictionary<int, MemberInfo> Members = new Dictionary<int, MemberInfo>();
    }
}
