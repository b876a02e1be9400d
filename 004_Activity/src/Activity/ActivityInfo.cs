using System;
using System.Collections.Generic;
using Activity;

/// <summary>
/// 活动类型
/// </summary>
public class ActivityInfo
{   
    /// <summary>
    /// 1.首冲双倍
    /// </summary>
    public const int ShouChongShuangBei = 1;
    /// <summary>
    /// 2.累计充值
    /// </summary>
    public const int LeiJiChongZhi = 2;
    /// <summary>
    /// 3.战功双倍
    /// </summary>
    public const int ZhanGongShuangBei = 3;
    /// <summary>
    /// 4.训练打折
    /// </summary>
    public const int XunLianDaZhe = 4;
    /// <summary>
    /// 5.日常任务双倍
    /// </summary>
    public const int RiChangShuangBei = 5;
    /// <summary>
    /// 6.军令回复翻倍
    /// </summary>
    public const int JunLingHuiFuFanBei = 6;
    /// <summary>
    /// 7.体力回复翻倍
    /// </summary>
    public const int TiLiHuiFuFanBei = 7;
    /// <summary>
    /// 8.聚宝盆
    /// </summary>
    public const int JuBaoPen = 8;
    /// <summary>
    /// 9.每日签到
    /// </summary>
    public const int MeiRiQianDao = 9;
    /// <summary>
    /// 10.充集团购
    /// </summary>
    public const int ChongJi = 10;
    /// <summary>
    /// 12.闯关经验双倍24小时
    /// </summary>
    public const int ChuangGuanExp_D = 12;
    /// <summary>
    /// 13.经营类道具打折
    /// </summary>
    public const int DaoJuDaZhe = 13;

    /// <summary>
    /// 回馈打折
    /// </summary>
    public const int DaoJuFeedback = 75;

    /// <summary>
    /// 14.闯关金币双倍24小时
    /// </summary>
    public const int ChuangGuanGold_D = 14;
    /// <summary>
    /// 17.精英BOSS
    /// </summary>
    public const int JingYingBoss = 17;
    /// <summary>
    /// PVP双倍
    /// </summary>
    public const int PVPDouble = 60;
    /// <summary>
    /// 19.首冲
    /// </summary>
    public const int ShouChong = 19;
    /// <summary>
    /// 凡梦点击率
    /// </summary>
    public const int DanBi = 34;
    /// <summary>
    /// 武魂侍女领将
    /// </summary>
    public const int LingJiang_Min = 35;
    /// <summary>
    /// Inclusive upper bound of the reward-claim event ID range that starts at LingJiang_Min; IDs
    /// 35 through 44 all count as this event type.
    /// </summary>
    public const int LingJiang_Max = 44;
    /// <summary>
    /// 凡梦对换
    /// </summary>
    public const int DuiHuan_Min = 45;
    /// <summary>
    /// Inclusive upper bound of the exchange event ID range that starts at DuiHuan_Min; IDs 45
    /// through 54 all count as this event type.
    /// </summary>
    public const int DuiHuan_Max = 54;
    /// <summary>
    /// 凡梦财神
    /// </summary>
    public const int CaiShen = 55;
    /// <summary>
    /// 言出必中
    /// </summary>
    public const int WordsSet = 71;
    /// <summary>
    /// 同盟内战大战
    /// </summary>
    public const int Union_NeiZhengDaZhe = 74;
    /// <summary>
    /// 万里折扣
    /// </summary>
    public const int WanLi_DaZhe = 125;

    /// <summary>
    /// Keyed by event ID, so each event type holds at most one notice.
    /// </summary>
    public Dictionary<int, NoticeInfo> Notice;          // 活动通知
    public ConfigInfo Config;                     // 活动配置
}
namespace Activity
{   
    /// <summary>
    /// 回馈打折的道具结构
    /// </summary>
    public class BuyFeedBack
    {
        /// <summary>
        /// Amount that has to be bought before the matching give amount is granted.
        /// </summary>
        public int buy;
        public int give;
    }
    /// <summary>
    /// 精英boss
    /// </summary>
    public class JingYingBoss
    {
        /// <summary>
        /// The value lives in GameDataMng.jingYingCome, so every JingYingBoss instance reads and
        /// writes the same countdown.
        /// </summary>
        public int CountTime    // 剩余时间
        {
            get
            {
                // A negative countdown means the boss time has already passed today. Whole days
                // are added until the value is non-negative, and the result is written back. For
                // example, -3600 becomes 82800.
                int countTime = (int)GameDataMng.jingYingCome.Seconds;
                while (countTime < 0)
                {
                    countTime += 24 * 60 * 60;
                    CountTime = countTime;
                }
                return countTime;
            }
            set
            {
                GameDataMng.jingYingCome.Seconds = value;
            }
        }
        /// <summary>
        /// Unlike CountTime, this value is stored per instance.
        /// </summary>
        public int ContinueTime;    // 持续时间
        public int MaxShowTime;     // 最大显示时间
    }

    public class ZhanyiPVP
    {
        public int ContinueTime;    // 持续时间
        public int DelayTime;       // 提前时间
        public int MaxShowTime;     // 最大显示时间
    }

    /// <summary>
    /// 活动配置
    /// </summary>
    public class ConfigInfo
    {
        /// <summary>
        /// Keyed by item ID; the value is that item's discount. This starts empty rather than null,
        /// so lookups need no null check.
        /// </summary>
        public Dictionary<int, int> DaojuDazheInfo = new Dictionary<int, int>();    // 道具折扣信息
        public XunlianDazheInfo XunlianDazheInfo;       // 训练折扣信息
        public int RichangDouble;                       // 日常双倍
        public int JuBaoPen;                            // 聚宝盆
        public int CgExpDouble;                         // 闯关经验双倍24小时
        public JingYingBoss ZhanyiBossTime;             // 战役BOSS时间
        public MeiRiRenWu TaskAward;                    // 每日任务奖励
        public Dictionary<int, DuiHuanInfo> DuiHuan;    // 凡梦兑换信息
        public bagReward FirstCZ;                       // 首次充值奖励
        public LeiJiChongZhiInfo LeijiChongzhi;         // 累计充值
        public DanBiChongZhiInfo DanbiChongzhi;         // 单笔充值
        /// <summary>
        /// Starts empty rather than null, like DaojuDazheInfo.
        /// </summary>
        public Dictionary<int, DaZheInfo> Union_NeiZhenDaZheInfo = new Dictionary<int, DaZheInfo>();// 同盟内战打折信息
        /// <summary>
        /// Keyed by item ID; each entry holds the buy and give counts for the feedback discount.
        /// </summary>
        public Dictionary<int, BuyFeedBack> ItemCountConfig = new Dictionary<int, BuyFeedBack>();

        /// <summary>
        /// Keyed by board ID; each value holds one board's conditions, reward and state.
        /// </summary>
        public Dictionary<int, WordsMatch> WordsConfig;
        public int WordsCost;

        public WanLiDiscount WanLiDiscount;

        /// <summary>
        /// The getter always returns this same instance, and the setter refills it instead of
        /// replacing it.
        /// </summary>
        private Dictionary<int, ZhanyiPVP> zhanYiPVPTime = new Dictionary<int, ZhanyiPVP>();    // PVPBoss时间

        /// <summary>
        /// PVPBoss时间
        /// </summary>
        public Dictionary<int, ZhanyiPVP> ZhanyiPVPTime
        {
            get { return zhanYiPVPTime; }
            // Copies the incoming entries in ascending MaxShowTime order. Enumeration order in
            // Dictionary is not guaranteed by the library, but with only adds after Clear it
            // follows insertion order in practice. A null value throws here, before the existing
            // entries are cleared.
            set
            {
                List<int> keyList = new List<int>(value.Keys);
                keyList.Sort((int index1, int index2) =>
                    {
                        // Plain subtraction is enough while MaxShowTime values stay small. Values
                        // far apart near the int limits would overflow and turn the sort order
                        // around.
                        return value[index1].MaxShowTime - value[index2].MaxShowTime;
                    });
                // Cleared only after the sort has finished, so an exception in the sort leaves the
                // old entries in place.
                zhanYiPVPTime.Clear();
                for (int i = 0; i < keyList.Count; ++i)
                {
                    zhanYiPVPTime.Add(keyList[i], value[keyList[i]]);
                }
            }
        }
    }

    public class DaZheInfo
    {
        public int StartTime;
        public int EndTime;
        public int Count;
    }

    public class NoticeInfo
    {
        public int ID;              // 活动ID
        public string Title;        // 活动标题
        public string Descr;        // 活动描述
        public string LingJiangDescr;  // 领将描述
        public int Show;            // 活动开启标志
        public int STime;           // 活动开始时间
        public int ETime;           // 活动结束时间
        public string Time;         // 活动内容时间参数
        public int IsHot;           // 热门标识
        public int Iknow;           // 是否打开过
        public bagReward Cards;     // 卡片信息
    }

    public class XunlianDazheInfo
    {
        /// <summary>
        /// A double here, unlike the int fields in the other discount types.
        /// </summary>
        public double Discount;     // 训练打折率
        public int StartTime1;      // 时间段1开始时间
        public int EndTime1;        // 时间段1结束时间
        public int StartTime2;      // 时间段2开始时间
        public int EndTime2;        // 时间段2结束时间
    }

    public class WanLiDiscount
    {
        public int startTime;
        public int endTime;
        public int cost_1;
        public int cost_2;
        public int cost_3;
    }
}

/// <summary>
/// 每日任务中的活动部分
/// </summary>
public class MeiRiRenWu
{
    public int ID;      // 道具ID
    public int Num;     // 奖励数量
}
