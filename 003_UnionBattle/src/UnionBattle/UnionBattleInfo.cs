/*
 * Plain mutable data holder for one union battle: both unions' names, points and counts, round
 * numbers, stage and message fields, buffs and top members.
 */
namespace UnionBattle
{
    using System.Collections.Generic;
    using UnityEngine;

    public class UnionBattleInfo
    {
        public int Addition;
        public int BombCd;
        /// <summary>
        /// Reference-typed fields start as fresh empty objects, so readers never see them null
        /// before assignment.
        /// </summary>
        public BuffInfo GroupBuff = new BuffInfo();
        public int HudunNum;
        public string lastResult;
        public Dictionary<int, string> Messages = new Dictionary<int, string>();
        public string MyUnionName;
        public int MyVictoryPoint;
        public int countdown;
        public string EnemyUnionName;
        public int EnemyVictoryPoint;
        public int EnemyMinusPoint;
        public int EnemyResistTimes;
        public int MyMinusPoint;
        public int MyResistTimes;
        public int Round;
        public int MaxRound;
        public string msgType;
        public BuffInfo SingleBuff = new BuffInfo();
        public string stage;
        public MemberInfo TopOne = new MemberInfo();
        public MemberInfo MyUnionTopOne = new MemberInfo();
    }
}
