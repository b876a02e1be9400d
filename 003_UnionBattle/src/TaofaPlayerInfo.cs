/*
 * Plain data classes for a player-list reply: player records keyed by integer in PlayerInfo, plus
 * ShengLiMax and a reward.
 */
using System.Collections.Generic;

public class TaoFaPlayerInfo
{
    public int ID;
    public string NickName;
    public int Level;
    public float Soul;
    public int MainCardID;
    public int Fstreak;
    public int FriendCount;
    public int Intergral;
    public int Vip;
    public int Gold;
    public int Exp;
    public int DeBuff;
}

public class TaoFaPlayerList
{
    public Dictionary<int, TaoFaPlayerInfo> PlayerInfo;
    public int ShengLiMax;
    public bagReward Reward;
}
