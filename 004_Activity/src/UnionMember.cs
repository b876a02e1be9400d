/*
 * Holds one union member's data and answers what that member may do. Permission checks go through
 * CheckPosition: it turns the member's post level into a position record from the union config,
 * then looks for the action's PType value among that record's permissions. Position, PrayerInfo
 * and CardInfo are read from shared game config on first use and then cached. Setting PLevel or
 * PrayerLevel clears the matching cache, so the next read looks the value up again. CheckPrayCost
 * compares the cached prayer cost with the player's gold or YuanBao in GameDataMng.UserInfo.
 */
using System.Collections.Generic;

public class UnionMember : UnionPermission
{
    #region ENUM
    /// <summary>
    /// Action codes. CheckPosition matches these integer values against the values, not the keys,
    /// of a position's Permission dictionary.
    /// </summary>
    public enum PType
    {
        None = 0,

        Dismiss = 1,
        Promise = 2,
        SendMessage = 3,
        UpgradeUnion = 4,
        ReMission = 5,
        DeclareBattle = 6,
        AllocateAward = 7,
        Appoint = 8,
        Quit = 9,
        DissolveUnion = 10,
        Demise = 11
    }

    /// <summary>
    /// Post codes. CanOpenShield compares pLevel directly with Chief and Vice, so pLevel holds
    /// values on this scale.
    /// </summary>
    public enum PostType
    {
        None = 0,

        Chief = 1,
        Vice = 2,
        Adviser = 3,
        Captaincy = 4,

        Counselor = 5,
        General = 6,
        Guarder = 7,

        God = 8,
        Godness = 9,

        Normal = 20
    }
    #endregion

    #region DATA
    public int ID;
    public int UnionID;
    public string NickName;
    public int ArenaRank;
    public int OfflineTime;

    public Dictionary<int, UnionIdioMission> IdioMission;
    public int ReMissionTimes;
    private int prayerLevel;
    public int PrayerLeft;
    private int pLevel;
    //UserUnionInfo
    public int UnionScore;
    public int Soul;
    public int PeriodPoint;
    public int BuyPoint;
    public int MainCard;
    private OneCardInfo cardInfo;
    public int Level;
    public int Medal;
    public int BuyZiZhong;
    public int Vip;

    // cfg
    private UnionPositionInfo position;
    private UnionPrayerInfo prayerInfo;

    /// <summary>
    /// Setting this clears prayerInfo, so PrayerInfo re-reads the prayer config for the new level
    /// on its next access.
    /// </summary>
    public int PrayerLevel
    {
        get { return this.prayerLevel; }
        set
        {
            this.prayerLevel = value;
            this.prayerInfo = null;
        }
    }

    // CountdownTimer
    CountdownTimer quitCD = new CountdownTimer();

    /// <summary>
    /// Seconds left on the quit countdown, truncated to whole seconds on read.
    /// </summary>
    public int QuitCD
    {
        get { return (int) this.quitCD.Seconds; }
        set { this.quitCD.Seconds = value; }
    }

    /// <summary>
    /// Setting this clears the cached position, so Position and every permission check use the new
    /// post.
    /// </summary>
    public int PLevel
    {
        get { return this.pLevel; }
        set
        {
            this.pLevel = value;
            this.position = null;
        }
    }

    /// <summary>
    /// Looked up on first read. If the card ID is not found, the error is logged, null is returned
    /// and the lookup is tried again on the next read.
    /// </summary>
    public OneCardInfo CardInfo
    {
        get
        {
            try
            {
                if (this.cardInfo == null)
                {
                    this.cardInfo = GameInfoHelp.GetOneCardInfo(this.MainCard);
                }
            }
            catch (KeyNotFoundException)
            {
                MyDebug.LogError(string.Format("Cannot find card by ID {0}", this.MainCard));
            }

            return this.cardInfo;
        }
    }

    public UnionPositionInfo Position
    {
        get
        {
            if (this.position == null)
            {
                this.position = GetPosition(this.pLevel);
            }
            return this.position;
        }
    }

    /// <summary>
    /// Returns null instead of throwing when the config has no entry for pLevel, which makes every
    /// CheckPosition call return false.
    /// </summary>
    public static UnionPositionInfo GetPosition(int pLevel)
    {
        try
        {
            return GameDataMng.GameInfo.UnionConfig.UnionPosition[pLevel];
        }
        catch (KeyNotFoundException)
        {
            return null;
        }
    }

    /// <summary>
    /// Uses TryGetValue, so a missing level leaves the cache null and the lookup is repeated on
    /// each read.
    /// </summary>
    public UnionPrayerInfo PrayerInfo
    {
        get
        {
            if (this.prayerInfo == null)
            {
                GameDataMng.GameInfo.UnionConfig.TempleConfig.PrayerConfig.TryGetValue(this.prayerLevel, out this.prayerInfo);
            }
            return this.prayerInfo;
        }
    }

    #endregion

    #region ACTION

    /// <summary>
    /// Returns false when there is no prayer config for the current level. A CostType of 1 is
    /// checked against gold and any other value against YuanBao; in both cases the balance must be
    /// at least Cost.
    /// </summary>
    public bool CheckPrayCost()
    {
        if (this.PrayerInfo == null)
        {
            return false;
        }

        if (this.PrayerInfo.CostType == 1)//Gold
        {
            return GameDataMng.UserInfo.Gold >= this.PrayerInfo.Cost;
        }
        else
        {
            return GameDataMng.UserInfo.YuanBao >= this.PrayerInfo.Cost;
        }
    }

    #endregion

    #region QUERY

    public bool CanOpenShield()
    {
        return this.pLevel == (int)PostType.Chief || this.pLevel == (int)PostType.Vice;
    }

    /// <summary>
    /// Returns false when the post has no position record or no permission table, so an unknown
    /// post gets no rights.
    /// </summary>
    public bool CheckPosition(PType key)
    {
        if (this.Position == null || this.Position.Permission == null)
        {
            return false;
        }
        return this.Position.Permission.ContainsValue((int)key);
    }

    /// <summary>
    /// Each Can property is virtual and maps one PType to CheckPosition, so a subclass can override
    /// single rights.
    /// </summary>
    public virtual bool CanDismiss
    {
        get { return this.CheckPosition(PType.Dismiss); }
    }

    public virtual bool CanPromise
    {
        get { return this.CheckPosition(PType.Promise); }
    }

    public virtual bool CanSendMessage
    {
        get { return this.CheckPosition(PType.SendMessage); }
    }

    public virtual bool CanUpgradeUnion
    {
        get { return this.CheckPosition(PType.UpgradeUnion); }
    }

    public virtual bool CanReMission
    {
        get { return this.CheckPosition(PType.ReMission); }
    }

    public virtual bool CanDeclareBattle
    {
        get { return this.CheckPosition(PType.DeclareBattle); }
    }

    public virtual bool CanAllocateAward
    {
        get { return this.CheckPosition(PType.AllocateAward); }
    }

    public virtual bool CanAppoint
    {
        get { return this.CheckPosition(PType.Appoint); }
    }

    public virtual bool CanQuit
    {
        get { return this.CheckPosition(PType.Quit); }
    }

    public virtual bool CanDissolveUnion
    {
        get { return this.CheckPosition(PType.DissolveUnion); }
    }

    public virtual bool CanDemise
    {
        get { return this.CheckPosition(PType.Demise); }
    }
    #endregion
}
