/*
 * Deserialization shape of the arena page reply: opponents keyed by int, arena messages keyed by
 * int, and the BagRewardId used to look up the ranking-reward text.
 */
using System.Collections.Generic;

public class ArenaOpponentInfo
{
    public class UserInfo
    {
       
        public int ID;
        public string NickName;
        public int Level;
        public int AStreak;
        public int ArenaRank;
        public int MainCardID;
        public int Soul;
        public int Fstreak;
        public int Intergral;
        public int Vip;
    }

    public class ArenaMsg_m
    {
        public string Name;
        public string Result;
        public int Rank;
        public string Time;
        public int UID;
        public int Rank2;
    } 

    public Dictionary<int, UserInfo> PlayerInfo;
    public Dictionary<int, ArenaMsg_m> ArenaMsg;
    public int BagRewardId;
}
