/*
 * Plain data holder for another player's profile, nested under result; it has only public fields
 * and no logic, so nothing here fills, checks or defaults them.
 */
using System.Collections.Generic;

public class LookPlayerInfoMsg
{
    /// <summary>
    /// SetOrgInfo_LiuYan in the message page reads NickName for its title and UserID as the request
    /// params from this object.
    /// </summary>
    public resultInfo result;

    public class resultInfo
    {
        public int UserID;
        public string NickName;
        public int Level;
        public int MainCardID;
        public int Rank;
        public int CardNum;
        public int CardNumMax;
        public int CardTrove;
        public int CardTroveMax;
        public int FriendNum;
        public int FriendNumMax;
        public int AreaNum;
        public int Intimacy;
        public int TreasureNum;
        public int ArenaWinNum;
        public int ArenaLoseNum;
        public int FightingWinNum;
        public int FightingLoseNum;
        public int Vip;
        public int Soul;
        public Dictionary<int, int> GroupCard;
        public int MilitaryRank;

        public string UnionName;
        public int UnionOfficial;
        public int AreaHighRank;
    }
}
