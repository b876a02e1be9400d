/*
 * Holds the signed-in player's state as loaded from the server, plus helpers that derive live
 * values from it. Many properties store nothing here: their setters write to GameDataMng fields
 * and timers, and their getters read them back. Those values are therefore shared by every
 * UserInfo instance. Regenerating resources such as fight number, energy and attack number are
 * computed on read from three inputs: a stored count, the time it was last reset and a per-point
 * reply time. Each is capped by a base maximum plus the addend from the VIP record returned by
 * getVipInfo. MarkVauleChanged and CheckValueChanged form a change counter that callers poll, and
 * the notice methods move server notices into SysNoticeList, then trim and save them locally.
 */
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Value type of treasureScrap, one record per int key.
/// </summary>
public class treasureScrapInfo
{
    public int Amount;
    public int Ambush;
}
public class UserInfo
{
    public int AssetBundleVersion = 2;
    //客户端使用请谨慎；仅需在启动时更新资源时使用，升级成功后进行更新。
    #region data
    //与游戏逻辑共享的数据
    //@membervariable
    public string SessionId;
    public int ID;
    public string NickName;
    private int level;
    public int Exp;
    public int Intimacy;
    public int Prestige;
    public Dictionary<int, int> LineupTriggered;
    public Dictionary<int, int> userCardShred;//用户碎片信息
    //邀请码
    public string InviteCode;
    //邀请数量
    public int BindNum;
    public int IsBinding;
    public Dictionary<int, int> BindEffectiveNum;
    //活跃登陆次数
    public int ActivityLoginNum;
    //好友数量
    public int FriendNum;
    //boss组队的状态
    public int BossGroup;
    //限制插入聊天信息条数
    public int ChatFree;
    //分享邀请次数
    public int ShareNum;
    //新手
    public int TaskNovice;
    //初始发放奖励标记
    public int Jiangli;
    //秘诏
    public int Mizhao;
    //保护次数
    public BaoHuInfo BaoHuConfig;
    //是否分享过奖励
    public int IsShare;
    //boss进度
    public BossStageInfo UserBossMap;
    //是否是精英副本
    public int GoblinFlag;
    //西凉联赛上一次战斗实时战报score
    public CurrentFuBen CurrentFuBenData;
    //西凉联赛是否有首杀奖励未领取和连胜但没挑战自动刷jipan record
    public UserFuBen UserFuBenData;
    //西凉联赛判断是否来自首杀奖励和自动刷新黑点出题出题
    public RewardFubenData RewardFubenData;
    //boss天榜奖励
    public int BossDayAward;
    //boss赛季奖励
    public int BossSeasonAward;
    //当前VIP等级
    public int vipInfact;
    public int VipTry;
    //首次充值首次充值奖励二
    public int FirstBaiLiTen;
    public int FirstWanLiTen;
    //累计充值次数
    public int LeiJiCount;
    //首次特惠标志
    public int FirstRecharge;
    //首次体力购买标志
    public int FirstPump1;
    //首次军令购买标志
    public int FirstPump2;
    //首次资质卡抽取标志
    public int FirstPump3;

    ////////////////////////////////////功能开启////////////////////
    //新手引导当前进度
    public int NoviceRound;
    //PVP连胜
    public int PVPWin;
    //玩家信息
    public Dictionary<int, PVPUserInfo> PlayerInfo;
    //用户名望等级
    public int Military;
    //消息
    private int _MsgSystem;
    private int _MsgPlayer;
    private int _MsgGift;
    private int _MsgBattle;
    public StreakUpdateTime StreakAdd;
    //樊城记录连胜
    public int Pstreak;
    //邀请次数 使用服务器上的
    public int MsgInvite;
    //获取通知 累加
    public int ToastAdd;
    //用户已经合成的宝物
    public Dictionary<int, int> treasureComposed;
    //用户在中原征战的当前区域奖励物品id
    public Dictionary<int, int> areaReward;

    //战法战力值
    public int BP;
    public int BPNextUpdateTimer;
    /// <summary>
    /// Reads add the VIP TiaozhanMaxAddend to the stored base, but the setter stores the base
    /// alone. With an addend of 20, setting 100 and then reading gives 120.
    /// </summary>
    public int BPMax
    {
        get
        {
            var maxAddend = getVipInfo().TiaozhanMaxAddend;
            int aVal = GameDataMng.BPMax + maxAddend;
            return aVal;
        }
        set { GameDataMng.BPMax = value; }
    }

    //服务器未知
    [Obsolete("不再使用")]
    public int EnergyLastUpdateTime;
    [Obsolete("不使用")]
    public int AttackNumLastUpdateTime;
    [Obsolete("不再使用")]
    public int Soul;    //银票
    public int WuHun;   //兵军
    public int Exploit;  //军功
    public Dictionary<int, int> Talents;    //军师府当前投资的军师 [slot = talent_id]
    public int Point;   //商誉
    public int Gold;    //铜钱
    public int YuanBao; //金币
    public int PumpingNum;//战报返回前端数据量
    public int RegisterTime;    //user register time
    public int LastLoginTime;   //user last login time
    public int LastActionTime;  //user last action time
    public int taskNum; //剩余次数
    [Obsolete("不再使用")]
    public int TSoul;   //服务器珍藏的银票
    #endregion

    #region ACTION

    /// <summary>
    /// Keyed by card ID. WeiWang looks up every ID in mainCards and each assigned ID in viceCards
    /// here, so those IDs must be present.
    /// </summary>
    public Dictionary<int, OneCardInfo> cards;
    public List<int> notUsingCards = new List<int>();
    public List<int> mainCards = new List<int>();
    public List<int> viceCards = new List<int>();

    /// <summary>
    /// 上阵武将
    /// </summary>
    public List<OneCardInfo> usedCards = new List<OneCardInfo>();//临时用

    public List<OneEquipInfo> groupEquips = new List<OneEquipInfo>();

    /// <summary>
    /// 玩家拥有的卡牌
    /// 里面既有正在上阵的也有不在上阵的，使用过的也有没使用过的
    /// </summary>
    public List<int> ownCards = new List<int>();

    //影响PVP等级的
    public List<int> Talent_JunShi = new List<int>();

    //影响资源获取的,与pvp无关
    public List<int> Talent_NeiZheng = new List<int>();

    public List<int> Talent_KeJi = new List<int>();

    //str
    public List<int> Talent_AddAttack = new List<int>();

    //def
    public List<int> Talent_AddDefense = new List<int>();

    //hp
    public List<int> Talent_AddLife = new List<int>();

    //战场加成所有属性
    public List<int> Talent_AddAll = new List<int>();

    //主公属性的加成
    public List<int> Talent_Own = new List<int>();

    public Dictionary<int, Dictionary<int, OneStageCrossingInfo>> crossingInfo = new Dictionary<int, Dictionary<int, OneStageCrossingInfo>>();

    public Dictionary<int, OneEquipInfo> userEquip = new Dictionary<int, OneEquipInfo>();

    public List<GongGaoMsg> SysNoticeList = new List<GongGaoMsg>();

    public Dictionary<int, OneStageCrossingInfo> userCrossing;
    public ToastUpdateTime Toast;
    public Dictionary<int, int> treasures;
    public Dictionary<int, treasureScrapInfo> treasureScrap;
    public Dictionary<int, int> userItem;
    public Dictionary<int, smallCityInfo> citys;
    public int ArenaRank;
    public int AddBPNum;
    public Dictionary<int, FriendInfo> friendsList;
    public Dictionary<int, FriendsInviteInfo> friendsWaitingList;
    public Dictionary<int, FriendDynamicInfo> @dynamic;
    public Dictionary<int, int> userHasBeenCards;
    public int BossDailyAddAttr;
    public Dictionary<int, int> userHasBeenEquips;
    public Dictionary<int, int> Guide;
    public Dictionary<int, int> illCompleted;
    public Dictionary<int, int> Formation;
    public int LoginTimes;
    public LoginAwardType LoginAward;
    public int LoginAllTimes;
    public int TaskDailyAward;
    public int ShouchongLibao;
    public int ToastNum;
    public int hasToast;
    public int NoviceCurrentPacks;
    public int Recharge;
    public int AFwin;
    public int ALoginAllTimes;
    public int ActiveNW;
    public int ActiveLW;

    public Dictionary<int, GongGaoMsg> SysNotice;
    public BossInfo bossData;
    public int TaskAchieve;
    public string ApiID;
    public string Email;
    public int Verification;
    public int TaofaHuifu;
    public int TiaozhanHuifu;
    public int PIntimacyNum;
    public int PYuanBao50Num;
    public int PYuanBao200Num;
    public int DailyRank;
    public int BossDailyScore;
    public int BossRank;//赛季BOSS排行
    public int BossIntergral;//BOSS总伤害
    public int AccRecharge;//累计总充值
    public int UseYuanBao; //消耗的元宝数
    public int Llogin;
    public int Price;
    public int Alogin;
    public int AddCardMaxCount; // new Add
    public Dictionary<int, MianFeiYuanBaoInfo> MianFeiYuanBaoConfig;
    public MeiRiQianDaoConfig MeiRiQianDaoConfig;
    public int DailyTaskFirstCompleted;
    public int UnionRewardFlag;
    public MiZhaoConfig MiZhaoConfig;
    public Dictionary<int, DanBiChongZhiConfig> DanBiChongZhiConfig;
    public Dictionary<int, LeiJiChongZhiConfig> LeiJiChongZhiConfig;
    public CaiShenData CaiShenConfig;
    public Dictionary<int, PendingOrder> PendingOrderList;
    public int IsBindFacebook;
    public int EnableRate;
    public int IsNeedRate;
    public int EnableYaoQing;
    public int EnableBangDingTiShi;
    public int IsBindSNS;
    public string SNSName;
    public int EnableTiliBuman;
    public int EnableJunlingBuman;
    public int EnableCDKey;
    public int EnableVIP;

    // 一些消息提示
    public ActivityInfo Activity;
    /// <summary>
    /// Change counter, bumped by MarkVauleChanged and compared by CheckValueChanged.
    /// </summary>
    private int _updateCnt = 0;

    public Dictionary<int, int> EquipScrap; //装备碎片

    public Dictionary<int, WordsSet_Card> WordsSet;
    public int MissingOrderHandled;
    public int IsRandom9Dot;
    #endregion action for marks\

    #region CHANGE VALUE MARK

    public int UpdateCnt
    {
        get { return this._updateCnt; }
    }

    /// <summary>
    /// 每次值改变时调用该函数
    /// </summary>
    public void MarkVauleChanged()
    {
        this._updateCnt++;
        // Once the counter reaches Int32.MaxValue it is set to Int32.MinValue, so the increment
        // never overflows and pollers still see a change.
        if (this._updateCnt == Int32.MaxValue)
        {
            this._updateCnt = Int32.MinValue;
        }
    }

    /// <summary>
    /// 检查Count值是否发生了变动
    /// </summary>
    /// <param name="oval"></param>
    /// <returns>如果发生变动返回TRUE，否则FALSE</returns>
    public bool CheckValueChanged(ref int oval)
    {
        // The caller keeps its last-seen count in oval. On a difference, oval is updated and true
        // is returned, so each change is reported once per caller; a wrapped counter still differs
        // from the stored value.
        if (oval != this._updateCnt)
        {
            oval = this._updateCnt;
            return true;
        }
        return false;
    }

    #endregion

    #region QUERY
    /// <summary>
    /// The stored level is zero-based: setting 4 makes this return 5. CurUsingCardCnt compares
    /// unlock thresholds with the returned value.
    /// </summary>
    public int Level
    {
        set { level = value; }
        get { return level + 1; }
    }

    /// <summary>
    /// Computed as the stored count plus the reply periods elapsed since the time held in
    /// GameDataMng.FightNumNextUpdateTimer, capped at FightNumMax. For example, a stored 3, 250
    /// seconds elapsed and a 100 second reply time give 3 + 2.5, truncated to 5. The setter stores
    /// only the base count.
    /// </summary>
    public int FightNum
    {
        set { GameDataMng.FightNum = value; }
        get
        {
            double ctime = GameDataMng.FightNum + ((DateTime.UtcNow - GameDataMng.FightNumNextUpdateTimer).TotalSeconds / GameInfoHelp.getOneFightNumReplyTime());
            return Math.Min((int)ctime, FightNumMax);
        }
    }

    /// <summary>
    /// Base from GameDataMng plus the VIP TaofaMaxAddend. Every FightNum read calls this, and
    /// through it getVipInfo.
    /// </summary>
    public int FightNumMax
    {
        get
        {
            var maxAddend = getVipInfo().TaofaMaxAddend;
            int aVal = GameDataMng.FightNumMax + maxAddend;
            return aVal;
        }
        set { GameDataMng.FightNumMax = value; }
    }

    public int FightNumNextUpdateTimer
    {
        // Stores the moment the last point was gained. A value of 30 with a 100 second reply time
        // stores now minus 70 seconds, so the getter returns 100 - 70 % 100 = 30 seconds until the
        // next point.
        set { GameDataMng.FightNumNextUpdateTimer = DateTime.UtcNow.AddSeconds(value - GameInfoHelp.getOneFightNumReplyTime()); }
        get
        {
            // Returns -1 when the count is already at its maximum.
            if (this.FightNum < this.FightNumMax)
            {
                //将秒单位处理为整
                int aCnt = (int)GameInfoHelp.getOneFightNumReplyTime();
                // The reply time is truncated to whole seconds before the modulo, so the result is
                // the time left in the current period.
                return aCnt - ((int)(DateTime.UtcNow - GameDataMng.FightNumNextUpdateTimer).TotalSeconds) % aCnt;
            }
            return -1;
        }
    }

    /// <summary>
    /// Reads and writes the server clock in GameDataMng, truncating to whole seconds on read.
    /// </summary>
    public int CurrentTime
    {
        set { GameDataMng.ServerTimer.TotalSeconds = value; }
        get { return (int)GameDataMng.ServerTimer.TotalSeconds; }
    }
    #region vip
    /// <summary>
    /// While the trial countdown VipLessTime is above zero, the higher of the real and trial levels
    /// is used; otherwise only vipInfact. Every VIP addend obtained through getVipInfo follows this
    /// level.
    /// </summary>
    public int Vip
    {
        set { this.vipInfact = value; }
        get
        {
            if (VipLessTime > 0)
            {
                return Math.Max(vipInfact, VipTry);
            }
            return vipInfact;
        }
    }
    #region pvp
    public float remainTime
    {
        set { GameDataMng.PVPTime.Seconds = value; }
        get { return GameDataMng.PVPTime.Seconds; }
    }
    #endregion
    #region msg
    /// <summary>
    /// Only positive values are also copied to GameDataMng.MsgSysTemNew; zero or a negative value
    /// updates this field alone. MsgPlayer, MsgGift and MsgBattle follow the same rule with their
    /// own GameDataMng fields.
    /// </summary>
    public int MsgSystem
    {
        set
        {
            this._MsgSystem = value;
            if (value > 0)
            {
                GameDataMng.MsgSysTemNew = value;
            }
        }

        get
        {
            return this._MsgSystem;
        }
    }

    public int MsgPlayer
    {
        set
        {
            this._MsgPlayer = value;
            if (value > 0)
            {
                GameDataMng.MsgPlayerNew = value;
            }
        }

        get
        {
            return this._MsgPlayer;
        }
    }

    public int MsgGift
    {
        set
        {
            this._MsgGift = value;
            if (value > 0)
            {
                GameDataMng.MsgGiftNew1 = value;
            }
        }

        get
        {
            return this._MsgGift;
        }
    }

    public int MsgBattle
    {
        set
        {
            this._MsgBattle = value;
            if (value > 0)
            {
                GameDataMng.MsgBattleNew = value;
            }
        }

        get
        {
            return this._MsgBattle;
        }
    }
    #endregion

    /// <summary>
    /// Base card cap plus the VIP WujiangMaxAddend. The setter stores only the base.
    /// </summary>
    public int MaxCardNum
    {
        get
        {
            var maxAddend = getVipInfo().WujiangMaxAddend;
            int aVal = GameDataMng.MaxCardNum + maxAddend;
            return aVal;
        }
        set { GameDataMng.MaxCardNum = value; }
    }
    #endregion

    #region msg

    /// <summary>
    /// Each of these four message stores is created on first read with a count and a file name and
    /// kept in GameDataMng. Later reads, from this or any other UserInfo instance, get the same
    /// object.
    /// </summary>
    public MainPageMsg_MsgBattle MsgBattles
    {
        get
        {
            if (GameDataMng.MsgBattles == null)
            {
                GameDataMng.MsgBattles = new MainPageMsg_MsgBattle(10, "MsgBattles.txt");
            }
            return GameDataMng.MsgBattles;
        }
    }
    public MainPageMsg_MsgSystem MsgSystems
    {
        get
        {
            if (GameDataMng.MsgSystems == null)
            {
                GameDataMng.MsgSystems = new MainPageMsg_MsgSystem(20, "MsgSystems.txt");
            }
            return GameDataMng.MsgSystems;
        }
    }
    public MainPageMsg_MsgPlayer MsgPlayers
    {
        get
        {
            if (GameDataMng.MsgPlayers == null)
            {
                GameDataMng.MsgPlayers = new MainPageMsg_MsgPlayer(50, "MsgPlayers.txt");
            }
            return GameDataMng.MsgPlayers;
        }
    }
    public MainPageMsg_MsgGift MsgGifts
    {
        get
        {
            if (GameDataMng.MsgGifts == null)
            {
                GameDataMng.MsgGifts = new MainPageMsg_MsgGift(50, "MsgGifts.txt");
            }
            return GameDataMng.MsgGifts;
        }
    }
    #endregion

    #region 体力

    /// <summary>
    /// Works like FightNum, but a negative elapsed time, as when the stored timer is ahead of
    /// UtcNow, is treated as zero before dividing by the energy reply time.
    /// </summary>
    public int Energy
    {
        set { GameDataMng.Energy = value; }
        get
        {
            double ctime = (DateTime.UtcNow - GameDataMng.EnergyLastUpdateTimer).TotalSeconds;
            if (ctime < 0)
            {
                ctime = 0;
            }
            ctime = GameDataMng.Energy + ctime / GameInfoHelp.getOneEnergyReplyTime();
            return Math.Min((int)ctime, this.EnergyMax);
        }
    }

    /// <summary>
    /// Base energy cap plus the VIP TiliMaxAddend. The setter stores only the base.
    /// </summary>
    public int EnergyMax
    {
        get
        {
            var maxAddend = getVipInfo().TiliMaxAddend;
            int aVal = GameDataMng.EnergyMax + maxAddend;
            return aVal;
        }
        set { GameDataMng.EnergyMax = value; }
    }

    /// <summary>
    /// Mirrors FightNumNextUpdateTimer: the setter backdates the stored time by the reply time
    /// minus the given seconds, and the getter returns -1 at the cap.
    /// </summary>
    public int EnergyNextUpdateTimer
    {
        set { GameDataMng.EnergyLastUpdateTimer = DateTime.UtcNow.AddSeconds(value - GameInfoHelp.getOneEnergyReplyTime()); }
        get
        {
            if (this.Energy < this.EnergyMax)
            {
                //将秒单位处理为整
                int aCnt = (int)GameInfoHelp.getOneEnergyReplyTime();
                return aCnt - ((int)(DateTime.UtcNow - GameDataMng.EnergyLastUpdateTimer).TotalSeconds) % aCnt;
            }
            return -1;
        }
    }

    #endregion

    #region 攻击 军令

    /// <summary>
    /// Regenerates like FightNum, using AttackNumLastUpdateTimer and the attack reply time, capped
    /// at AttackNumMax, which includes the VIP JunlingMaxAddend.
    /// </summary>
    public int AttackNum
    {
        set { GameDataMng.AttackNum = value; }
        get
        {
            double ctime = GameDataMng.AttackNum + ((DateTime.UtcNow - GameDataMng.AttackNumLastUpdateTimer).TotalSeconds / GameInfoHelp.getOneAttackNumReplyTime());
            return Math.Min((int)ctime, this.AttackNumMax);
        }
    }

    public int AttackNumMax
    {
        get
        {
            var maxAddend = getVipInfo().JunlingMaxAddend;
            int aVal = GameDataMng.AttackNumMax + maxAddend;
            return aVal;
        }
        set { GameDataMng.AttackNumMax = value; }
    }

    public int AttackNumNextUpdateTimer
    {
        set { GameDataMng.AttackNumLastUpdateTimer = DateTime.UtcNow.AddSeconds(value - GameInfoHelp.getOneAttackNumReplyTime()); }
        get
        {
            if (this.AttackNum < this.AttackNumMax)
            {
                //将秒单位处理为整
                int aCnt = (int)GameInfoHelp.getOneAttackNumReplyTime();
                return aCnt - ((int)(DateTime.UtcNow - GameDataMng.AttackNumLastUpdateTimer).TotalSeconds) % aCnt;
            }
            return -1;
        }
    }
    #endregion

    /// <summary>
    /// Like the other float timers below, this only wraps a shared GameDataMng countdown, reading
    /// and writing its Seconds.
    /// </summary>
    public float BattleTimer
    {
        set { GameDataMng.BattleTimer.Seconds = value; }
        get { return GameDataMng.BattleTimer.Seconds; }
    }

    public float LastReflashTimer
    {
        set { GameDataMng.LastReflashTimer.Seconds = value; }
        get { return GameDataMng.LastReflashTimer.Seconds; }
    }

    public float ArenaRewardTimer
    {
        set { GameDataMng.ArenaRewardTimer.Seconds = value; }
        get { return GameDataMng.ArenaRewardTimer.Seconds; }
    }

    /// <summary>
    /// 银票总数
    /// </summary>
    [Obsolete("不再使用")]
    public int SoulTotal
    {
        get { return this.Soul + this.TSoul; }
    }

    /// <summary>
    /// Sums Soul over all main cards, and over vice slots whose ID is not OneCardInfo.NoCardID,
    /// looking each ID up in cards.
    /// </summary>
    public int WeiWang
    {
        get
        {
            int aAll = 0;
            foreach (int tid in this.mainCards)
            {
                aAll += this.cards[tid].Soul;
            }
            foreach (int tid in this.viceCards)
            {
                if (OneCardInfo.NoCardID != tid)//未指派
                {
                    aAll += this.cards[tid].Soul;
                }
            }
            return aAll;
        }
    }

    #region 专属资质卡聚宝盆

    public float CardPumpTimer
    {
        set { GameDataMng.CardPumpTimer.Seconds = value; }
        get { return GameDataMng.CardPumpTimer.Seconds; }
    }



    #endregion

    #region 新手摇奖时间
    public float NoviceLessTimes
    {
        set { GameDataMng.noviceTime.Seconds = value; }
        get { return GameDataMng.noviceTime.Seconds; }
    }
    #endregion

    public float TodayCountdownTimer
    {
        set { GameDataMng.TodayCountdownTimer.Seconds = value; }
        get { return GameDataMng.TodayCountdownTimer.Seconds; }
    }

    #region vip
    /// <summary>
    /// Vip reads this countdown; any value above zero lets the trial level VipTry count.
    /// </summary>
    public float VipLessTime
    {
        set { GameDataMng.vipLessTime.Seconds = value; }
        get { return GameDataMng.vipLessTime.Seconds; }
    }
    #endregion

    #region 神将令

    public float PIntimacyCTime
    {
        set { GameDataMng.PIntimacyCTime.Seconds = value; }
        get { return GameDataMng.PIntimacyCTime.Seconds; }
    }

    public float PYuanBao50CTime
    {
        set { GameDataMng.PYuanBao50CTime.Seconds = value; }
        get { return GameDataMng.PYuanBao50CTime.Seconds; }
    }

    public float PYuanBao200CTime
    {
        set { GameDataMng.PYuanBao200CTime.Seconds = value; }
        get { return GameDataMng.PYuanBao200CTime.Seconds; }
    }

    #endregion

    /// <summary>
    /// 当前上阵武将数量
    /// 如果单独获取之前手动设定的数量，则访问GameDataMng.MaxCardNum
    /// VIP武将位置数量优先级最高
    /// 1.通过VIP获取
    /// 2.通过Level获取
    /// 3.默认为1
    /// </summary>
    public int CurUsingCardCnt
    {
        get
        {
            // Walks CardUnlock in enumeration order, taking each entry's Key while Level reaches
            // its Value and stopping at the first entry it does not, so entries must come with
            // ascending Values. With entries 1:1, 2:10, 3:20 and Level 15 this gives 2; the VIP
            // WujiangLanweiAddend then raises the result if it is larger.
            int aNum = 1;
            //优先级从高到低
            foreach (var aUnlock in GameDataMng.GameInfo.CardUnlock)
            {
                if (this.Level < aUnlock.Value) break;
                aNum = aUnlock.Key;
            }

            var vipInfo = getVipInfo();
            if (aNum < vipInfo.WujiangLanweiAddend)
                aNum = vipInfo.WujiangLanweiAddend;
            return aNum;
        }
    }


    #region 公告
    /// <summary>
    /// Moves every entry out of SysNotice into a new list in key enumeration order and empties the
    /// dictionary. It then replaces SysNoticeList, dropping what it held before; a null SysNotice
    /// leaves an empty list.
    /// </summary>
    public void GetSysNoticeList()
    {
        List<GongGaoMsg> aSysNoticeList = new List<GongGaoMsg>();
        if (this.SysNotice != null)
        {
            List<int> aSysKey = new List<int>(this.SysNotice.Keys);
            for (int i = 0; i < aSysKey.Count; i++)
            {
                aSysNoticeList.Add(this.SysNotice[aSysKey[i]]);
                this.SysNotice.Remove(aSysKey[i]);
            }
        }
        this.SysNoticeList = aSysNoticeList;
    }

    public void RemoveOneMsg(int cnt)
    {
        // An index past the last element is ignored and nothing is removed.
        if (cnt > SysNoticeList.Count - 1) return;

        SysNoticeList.Remove(SysNoticeList[cnt]);
    }

    /// <summary>
    /// 将公告信息储存在本地
    /// </summary>
    /// <param name="fileName"></param>
    void WriteSysToLocal(string fileName)
    {
        // Does nothing on a null or empty list. Walking from the end, it keeps the ten notices
        // with Type 1 nearest the end and removes older notices of that type from SysNoticeList.
        // The kept texts, last notice first, are saved as a JSON string array under fileName in
        // the current user's settings. Notices of other types are neither saved nor removed.
        if (this.SysNoticeList == null || this.SysNoticeList.Count == 0)
            return;
        int aMsgCnt = 0;
        int aMaxCnt = 10;
        List<string> aChatLog = new List<string>();
        for (int i = this.SysNoticeList.Count - 1; i >= 0; i--)
        {

            if (this.SysNoticeList[i].Type == 1)
            {
                aMsgCnt++;
                if (aMsgCnt > aMaxCnt)
                {
                    this.SysNoticeList.Remove(this.SysNoticeList[i]);
                    // Holds the count at the limit, so every further match of that type is also
                    // removed.
                    aMsgCnt--;
                }
                else
                {
                    aChatLog.Add(this.SysNoticeList[i].Text);
                }
            }

        }
        UserSetting.getCurUserSetting().setAttr(fileName, LitJson.JsonMapper.ToJson(aChatLog.ToArray()), string.Empty);

    }
    #endregion



    #region vipInfo
    /// <summary>
    /// With infact true, the real level vipInfact is used and any trial is ignored; otherwise Vip
    /// is used. The level must be a key of VipInfoList, which the assert checks before the lookup.
    /// </summary>
    public VipInfo getVipInfo(bool infact = false)
    {
        int vip = 0;
        if (infact)
        {
            vip = vipInfact;
        }
        else
        {
            vip = this.Vip;
        }
        MyDebug.Assert(GameDataMng.GameInfo.VipInfoList.ContainsKey(vip), "Assert error!");
        VipInfo a_vip = GameDataMng.GameInfo.VipInfoList[vip];

        return a_vip;
    }
    #endregion

    #region union
    UnionInfo union;
    /// <summary>
    /// Never returns null: a missing union is replaced by a new empty UnionInfo, which is kept for
    /// later reads.
    /// </summary>
    public UnionInfo Union
    {
        set
        {
            this.union = value;
        }
        get
        {
            if (this.union == null)
            {
                this.union = new UnionInfo();
            }
            return this.union;
        }
    }
    #endregion
    #region puma

    public int challengeLeft;
    public int haveChallengeNumber;
    public Dictionary<int, int> chapterList;
    #endregion

    public List<MissingOrder> MissingOrderList = new List<MissingOrder>();
    public Dictionary<int, MysticalShopGoodInfo> MysticalShopGoods;//废弃

    public int MysticalShopBuyCount;//废弃

    public float MysticalShopCtime
    {
        set { GameDataMng.MysticalShopCountdownTimer.Seconds = value; }
        get { return GameDataMng.MysticalShopCountdownTimer.Seconds; }
    }

    public string AccessToken;//用于验证360用户是否是合法登陆用户
    public string QihooNotifyUri;

    public int AntiAddiction;

    public string OppoNotifyUri;

    public int UnionOpenTime;

    public Dictionary<int, int> buyGiftLess;

    public Dictionary<int, UnionItemInfo> UnionShopLimit;

    public Dictionary<int, int> UnionShopLimit_can_buy;

    public int VipRewardFlag;//是否接受 VIPn级礼包   二进制 

    public Dictionary<int, int> UnionShop_level_num;//因后服没有返回而添加
    #endregion
}
