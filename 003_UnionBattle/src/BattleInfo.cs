/*
 * Holds the whole outcome of one battle as plain data: the two sides' cards keyed by an int, the
 * two players, the rounds keyed by an int, and the reward and score fields. The methods answer
 * questions about that data. IsWin and getFightResultLog both decide the winner by comparing winID
 * with the attacking player's UserID. getBattleCardInfo and getFightUserInfo find a card by its ID
 * field, searching the attack side before the defense side.
 */
using UnityEngine;
using System.Collections.Generic;




public class BattleInfo
{
    /// <summary>
    /// Card lookups in this class scan the values and match on each card's ID field, not on the
    /// dictionary key.
    /// </summary>
    public Dictionary<int, BattleCardInfo> attackCards;
    public Dictionary<int, BattleCardInfo> defenseCards;
    public BattleUserInfo attackPlayer;
    public BattleUserInfo defensePlayer;
    public int hongBao;
    public Dictionary<int, BattleRoundInfo> round;
    public Dictionary<int, int> SkillTigger;
    /// <summary>
    /// Compared only with attackPlayer.UserID, so any value other than the attacker's ID, including
    /// 0, is read as a defender win.
    /// </summary>
    public int winID;
    public int HarmSorce;
    public int TimeSorce;
    public int HarmSorceIntergral;
    public int TimeSorceIntergral;
    public int Ambush;
    public Reward reward;
    public bagReward StreakReward;
    public bagReward MultipleReward;
    public int PvPIntergral;
    public int GetMilitary;
    public int intergral;
    public int killIntergral;
    public int IntergralReward;
    public bagReward RewardMsg;
    public int PrizeID;



    public int maxRound;
    public int harm;
    public int VictoryPoint;
    public int GongXian;
    public int ZiZhong;
    public string msgType;

    public class BattleUserInfo
    {
        public int UserID;
        public string NickName;
        public int Level;
        public int MBuff;

    }

    //玩家奖励信息 
    public class Reward
    {
        /// <summary>
        /// 增加碎片
        /// </summary>
        public int AddTreasureScrap;
        /// <summary>
        /// 是否增加碎片
        /// </summary>
        public bool TreasureScrap;
        /// <summary>
        /// 增加平局
        /// </summary>
        public int AddCity;
        /// <summary>
        /// 是否增加了平局
        /// </summary>
        public bool City;
        /// <summary>
        /// 增加金钱
        /// </summary>
        public int AddGold;
        /// <summary>
        /// 是否增加了金钱
        /// </summary>
        public bool Gold;
        /// <summary>
        /// 增加经验
        /// </summary>
        public int AddExp;
        /// <summary>
        /// 是否经验
        /// </summary>
        public bool Exp;

        /// <summary>
        /// 增加战功
        /// </summary>
        public int AddExploit;
        /// <summary>
        /// 是否最大战功
        /// </summary>
        public bool Exploit;

        /// <summary>
        /// 增加声望
        /// </summary>
        public int AddPrestige;
        /// <summary>
        /// 是否增加声望
        /// </summary>
        public bool Prestige;

        /// <summary>
        /// 增加精力
        /// </summary>
        public int AddEnergy;

        /// <summary>
        /// 增加最大连胜次数
        /// </summary>
        public int LastStreakNum;
        /// <summary>
        /// 是否增加最大连胜次数
        /// </summary>
        public bool AddLastStreakNum;
    }

    /// <summary>
    /// Needs attackPlayer to be set. For example, with winID 1001 and an attacker UserID of 1001
    /// this returns true, and any other winID gives false.
    /// </summary>
    public bool IsWin()
    {
        return winID == attackPlayer.UserID;
    }

    /// <summary>
    /// Searches attack cards first and returns the first card whose ID matches. If the same ID also
    /// appears on the defense side, the attacker's card wins. Returns null when no card on either
    /// side has the ID.
    /// </summary>
    public BattleCardInfo getBattleCardInfo(int cardID)
    {
        foreach (KeyValuePair<int, BattleCardInfo> pairAttackCards in attackCards)
        {
            if (pairAttackCards.Value.ID == cardID)
            {
                return pairAttackCards.Value;
            }
        }

        foreach (KeyValuePair<int, BattleCardInfo> pairDefenseCards in defenseCards)
        {
            if (pairDefenseCards.Value.ID == cardID)
            {
                return pairDefenseCards.Value;
            }
        }
        return null;
    }

    /// <summary>
    /// Only the attack side is checked. Any other ID falls through to defensePlayer, including an
    /// ID that matches no card at all.
    /// </summary>
    public BattleUserInfo getFightUserInfo(int cardID)
    {
        foreach (KeyValuePair<int, BattleCardInfo> pairAttackCards in attackCards)
        {
            if (pairAttackCards.Value.ID == cardID)
            {
                return attackPlayer;
            }
        }

        return defensePlayer;
    }

    /// <summary>
    /// Builds the localized finish text, then the winner's nickname, then the win text. The winner
    /// is chosen by the same winID test as IsWin.
    /// </summary>
    public string getFightResultLog()
    {
        string log = MLString.FIGHT_FINISHED;
        log += (winID == attackPlayer.UserID) ? attackPlayer.NickName : defensePlayer.NickName;
        log += MLString.FIGHT_WIN;
        return log;
    }



}
