/*
 * Protobuf-net contracts for boss data: per-boss stats and rewards, one season's settings with
 * nested card and drop tables, and the boss entries of a stage hall. Field numbers, not names or
 * declaration order, identify members on the wire, and OneBoss leaves tags 6 and 7 unused. Only
 * OneBoss carries logic, turning its Level into a star count.
 */
using System.Collections.Generic;
using ProtoBuf;

// 凶兽相关数据
[ProtoContract]
public class OneBoss
{
    [ProtoMember(1)]
    public int TID;                                // 凶兽配置ID
    [ProtoMember(2)]
    public string TName;                           // 凶兽名字
    [ProtoMember(3)]
    public string TImage;                          // 凶兽头像
    [ProtoMember(4)]
    public int CombatPower;                        // 凶兽战力
    [ProtoMember(5)]
    public int UnlockLevel;                        // 凶兽解锁玩家等级
    [ProtoMember(8)]
    public int Intergral;                          // 造成伤害获得积分
    [ProtoMember(9)]
    public int KillIntergral;                      // 击杀凶兽获得积分
    [ProtoMember(10)]
    public int MainCardID;                         // 凶兽的主怪
    [ProtoMember(11)]
    public int Level;                              // 凶兽当前分阶
    [ProtoMember(12)]
    public int HPAll;                              //总血
    [ProtoMember(13)]
    public bagReward Reward;                       //凶兽配置表中的 "累杀X次掉落的道具" 字段


    /// <summary>
    /// Integer division adds a star every 20 levels: Level 0 to 19 gives 1, Level 20 gives 2, Level
    /// 45 gives 3; because C# truncates toward zero, Level -19 still gives 1.
    /// </summary>
    public int getStarNum()
    {
        return Level / 20 + 1;

    }
}



/// <summary>
/// 一个赛季的凶兽信息
/// </summary>
[ProtoContract]
public class OneBossSeason
{
    [ProtoMember(1)]
    public int Season;                            //赛季的数目 从0开始
    [ProtoMember(2)]
    public string Name;                           //名字
    [ProtoMember(3)]
    public int CardID;                            //对先下的卡牌每日免费的随机一次幸运符
    [ProtoMember(4)]
    public string Title;                          //标题
    [ProtoMember(5)]
    public string Descr;                          //描述
    [ProtoMember(6)]
    public string Dates;                       //赛季比赛开始时间
    [ProtoMember(7)]
    public BossRankButtonInfo Rank1;              //排行榜 中的 第一个按钮
    [ProtoMember(8)]
    public BossRankButtonInfo Rank2;               //第二个按钮
    [ProtoMember(9)]
    public Dictionary<int, Dictionary<int, float>> AdditionCard;  //通关凶兽以后额外奖励累计的卡牌 也是个表格  stage ->>> CardID->>Count
    /// <summary>
    /// The outer key is a string, so a boss ID has to be turned into text to find its drop table,
    /// unlike the int-keyed AdditionCard.
    /// </summary>
    [ProtoMember(10)]
    public Dictionary<string, Dictionary<int, int>> DropCard;  //击杀转世凶兽额外赠送的道具 tid - CardID - Count
    [ProtoMember(11)]
    public string MapImage;  //赛季使用的地图图像

    [ProtoMember(12)]
    public int StartTime;

    [ProtoMember(13)]
    public int EndTime;

    [ProtoMember(14)]
    public int NextStartTime;
	/// <summary>
	/// A new member must take a tag not used before, such as 16, so that data serialized earlier
	/// still maps onto the right fields.
	/// </summary>
	[ProtoMember(15)]
	public int BossSeasonType;
}
/// <summary>
/// 新图腾大厅中的凶兽结构我体
/// </summary>
[ProtoContract]
public class StageBossInfo
{
	[ProtoMember(1)]
	public int ID;
	[ProtoMember(2)]
	public int npcId;
	[ProtoMember(3)]
	public int rewardId;
	[ProtoMember(4)]
	public int crossId;
	[ProtoMember(5)]
	public int attacted;
	[ProtoMember(6)]
	public string descript;
	[ProtoMember(7)]
	public int minExp;
	[ProtoMember(8)]
	public int maxExp;
	[ProtoMember(9)]
	public int challengeNum;
}
