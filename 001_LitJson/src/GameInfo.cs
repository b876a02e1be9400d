/*
 * Declares configuration records that the protobuf-net library can serialize, each a class with
 * public fields and no behaviour of its own. Each field's ProtoMember number is its identity in
 * the serialized bytes, while the C# field name and declaration order are not encoded. Records
 * nest into one another by holding other contract types, singly or as dictionary values, as
 * BossGameInfo and UnionConfig do. The only member with logic is CardOrgAttr.MaxLevel, which
 * adjusts the value it stores.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class LeiTaiTowerInfo
{
	/// <summary>
	/// Tag numbers must stay unique within the class, and a field must keep its number, or data
	/// already serialized with the old numbers will be read into the wrong field or dropped.
	/// </summary>
	[ProtoMember(1)]
	public int ID;
	[ProtoMember(2)]
	public int NeedWin;
	[ProtoMember(3)]
	public int XiaoHaoTiLi;
	[ProtoMember(4)]
	public int TuiJianZhanLi;
	[ProtoMember(5)]
	public string Name;
	[ProtoMember(6)]
	public Dictionary<int, int> Reward;
	[ProtoMember(7)]
	public int MaxFloor;
}

[ProtoContract]
public class EquipSkillInfo
{
	[ProtoMember(1)]
	public int ID;
	[ProtoMember(2)]
	public string Name;
	[ProtoMember(3)]
	public int LevelCap;
	[ProtoMember(4)]
	public int Effect;
	[ProtoMember(5)]
	public int EffectGrowth;
	[ProtoMember(6)]
	public int Pro;
	[ProtoMember(7)]
	public int ProGrowth;
	[ProtoMember(8)]
	public string Descr;
	[ProtoMember(9)]
	public int ZhengYing;
	[ProtoMember(10)]
	public int AddType;
}

/// <summary>
/// Still a ProtoContract, so existing data can be read into it, but any code that uses the type
/// gets a compiler warning from Obsolete.
/// </summary>
[Obsolete("不再使用，挪到UserInfo.Activity中去了"), ProtoContract]
public class activity
{
	[ProtoMember(1)]
	public int ID;
	[ProtoMember(2)]
	public string Name;
	[ProtoMember(3)]
	public string Descr;
	[ProtoMember(4)]
	public string Guide;
	[ProtoMember(5)]
	public Dictionary<int, string> Reward;

	[ProtoMember(6)]
	public Dictionary<int, int> CardID;

	[ProtoMember(7)]
	public int STime;
	[ProtoMember(8)]
	public int ETime;
}

[ProtoContract]
public class CardOrgAttr
{
	/// <summary>
	/// A const has no ProtoMember, so it is never serialized; per the Grade comment, code should
	/// read this constant rather than repeat the number 7.
	/// </summary>
	public const int MaxGrade = 7;
	
	[ProtoMember(1)]
	public int ID;
	[ProtoMember(2)]
	public string Name;
	[ProtoMember(3)]
	public string Image;
	[ProtoMember(4)]
	public int Grade;	//最大为7，不要写死
	/// <summary>
	/// Tag 5 is skipped here and 13 is skipped below; the gaps are harmless, but reusing those
	/// numbers for new fields could match older data that may have used them.
	/// </summary>
	[ProtoMember(6)]
	public int Price;				//募捐价格。金币
	[ProtoMember(7)]
	public int AttackLevel0;	// 攻击力基础值
	[ProtoMember(8)]
	public int AttackAll;	// 攻击力成长
	[ProtoMember(9)]
	public int DefenceLevel0;
	[ProtoMember(10)]
	public int DefenceAll;
	[ProtoMember(11)]
	public int HPLevel0;		//生命基础值
	[ProtoMember(12)]
	public int HPAll;
	/// <summary>
	/// New instances start as wei and with ArmsID 1 rather than the type's zero value, unless the
	/// data or the caller sets another value.
	/// </summary>
	[ProtoMember(14)]
	public ZhenYingType ZhengYing = ZhenYingType.wei;
	[ProtoMember(15)]
	public int IsSpecialCard;
	/// <summary>
	/// This backing field is what gets serialized; the MaxLevel property below has no ProtoMember
	/// and is not stored separately.
	/// </summary>
	[ProtoMember(16)]
	public int _MaxLevel;
	[ProtoMember(17)]
	public int StrengthenExpCoefficient;
	[ProtoMember(18)]
	public string Descr;
	[ProtoMember(19)]
	public int ArmsID = 1;
	[ProtoMember(20)]
	public int Soul;
	[ProtoMember(21)]
	public string ImageBg;
	[ProtoMember(22)]
	public int Face;
	[ProtoMember(23)]
	public string Sound;
	[ProtoMember(24)]
	public int LearnSkillNeedGold;
	[ProtoMember(25)]
	public int OrgSkill1;
	[ProtoMember(26)]
	public int CShred;
	[ProtoMember(27)]
	public int CShredMaxNum;
	[ProtoMember(28)]
	public int OrgSkill2;
	[ProtoMember(29)]
	public int Sex;				// 武将性别
	public int MaxLevel
	{
		get { return _MaxLevel; }
		// The setter stores one less than it is given, while the getter returns the stored value
		// as is; for example, assigning MaxLevel = 50 stores 49, and reading MaxLevel then gives
		// 49.
		set { _MaxLevel = value - 1; }
	}
}

[ProtoContract]
public class UserLevelExpMax_t
{
	[ProtoMember(1)]
	public int UserLevel;	// 等级
	[ProtoMember(2)]
	public int ExpMax;		// 指定等级下的经验限制
	[ProtoMember(3)]
	public int Gold;		// 玩家的金币
	[ProtoMember(4)]
	public int YuanBao;		// 玩家的软件货币
	[ProtoMember(5)]
	public int RewardID;	// 升级对应的奖励
}

[ProtoContract]
public class NoviceGift
{
	[ProtoMember(1)]
	public int Time;
	[ProtoMember(2)]
	public bagReward Reward;
}

[ProtoContract]
public class YuanCardRange
{
	[ProtoMember(1)]
	public int Type;
	[ProtoMember(2)]
	public Dictionary<int, int> Params;
}

[ProtoContract]
public class UnionPrayerInfo
{
	[ProtoMember(1)]
	public int ID;
	[ProtoMember(2)]
	public int Cost;
	[ProtoMember(3)]
	public int CostType;
	[ProtoMember(4)]
	public int PointGet;
	[ProtoMember(5)]
	public string Name;
	[ProtoMember(6)]
	public int VipLevel;
	[ProtoMember(7)]
	public int Medal;
}

[ProtoContract]
public class UnionConfig
{
	[ProtoMember(1)]
	public int LevelThreshold;      // 创建等级
	[ProtoMember(2)]
	public int YuanBaoCost;         // 创建需要
	[ProtoMember(3)]
	public int YinLiangCost;        // 创建需要
	[ProtoMember(4)]
	public Dictionary<int, int> ExpConfig;  // 升级经验
	[ProtoMember(5)]
	public Dictionary<int, int> NumConfig;  // 人数
	[ProtoMember(6)]
	public int LevelMax;
	[ProtoMember(7)]
	public Dictionary<int, int> PostSlot;
	[ProtoMember(11)]
	public int ReMissionCost;
	[ProtoMember(12)]
	public int ReMissionGet;
	[ProtoMember(13)]
	public Dictionary<int, UnionMissionInfo> MissionConfig;
	[ProtoMember(14)]
	public Dictionary<int, UnionBuffInfo> BuffConfig;
	/// <summary>
	/// Tags 200 and 201 are declared before 21, 31, 100 and 101; only the numbers matter for
	/// serialization, so declaration order can be rearranged freely but the numbers cannot.
	/// </summary>
	[ProtoMember(200)]
	public Dictionary<int, int> Card3;
	[ProtoMember(201)]
	public Dictionary<int, int> Card4;
	[ProtoMember(21)]
	public Dictionary<int, UnionPositionInfo> UnionPosition;
	[ProtoMember(31)]
	public UnionTempleInfo TempleConfig;
	[ProtoMember(100)]
	public int YuanBaoForBattle;
	[ProtoMember(101)]
	public WarConfig WarConfig;
}

[ProtoContract]
public class BossGameInfo
{
	[ProtoMember(11)]
	public Dictionary<int, OneItemInfo> Item;
	[ProtoMember(12)]
	public Dictionary<int, bagReward> PVPWinReward;
	[ProtoMember(15)]
	public Dictionary<int, bagReward> BagReward;
	[ProtoMember(63)]
	public OneBossSeason BossSeasonData;
	[ProtoMember(64)]
	public Dictionary<int, Dictionary<int, BossSeasionReward>> BossRankReward;
	[ProtoMember(65)]
	public Dictionary<int, Dictionary<int, BossSeasionReward>> BossIntergralReward;
	[ProtoMember(66)]
	public BossSeasionReward BossAssignRankReward;
	[ProtoMember(99)]
	public string Version;
	/// <summary>
	/// The only field in BossGameInfo that starts as an empty dictionary rather than null, so a new
	/// instance can be added to directly without creating it first.
	/// </summary>
	[ProtoMember(104)]
	public Dictionary<int, string> DownloadUrls = new Dictionary<int, string>();
	[ProtoMember(108)]
	public Dictionary<int, int> BossDayRankReward;
	[ProtoMember(309)]
	public Dictionary<int, ZhanYiTowerInfo> ZhanYiTower;
	[ProtoMember(310)]
	public Dictionary<int, LeiTaiTowerInfo> LeiTaiTower;
}

/*******************
 * Vip Info for Server
 * 
******************/
[ProtoContract]
public class VipInfo
{
	[ProtoMember(1)]
	public int Level;			// 对应的VIP等级
	[ProtoMember(2)]
	public int Class;			// 对应的VIP级别
	[ProtoMember(3)]
	public int Rmb;				// 达到VIP等级所需的充值
	[ProtoMember(4)]
	public int IsShowVIP;		// 判断是否显示VIP标签
	/// <summary>
	/// Stored as a float percentage, unlike the integer addends that follow.
	/// </summary>
	[ProtoMember(5)]
	public float HorseSpeed;	// 战区移动速度，百分比
	[ProtoMember(6)]
	public int TiliMaxAddend;
	[ProtoMember(7)]
	public int JunlingMaxAddend;
	[ProtoMember(8)]
	public int TaofaMaxAddend;
	[ProtoMember(9)]
	public int TiaozhanMaxAddend;
	[ProtoMember(10)]
	public int WujiangMaxAddend;
	[ProtoMember(11)]
	public int HaoyouMaxAddend;
	[ProtoMember(12)]
	public int TiliHuifuMaxAddend;
	[ProtoMember(13)]
	public int JunlingHuifuMaxAddend;
	[ProtoMember(14)]
	public int TaofaHuifuMaxAddend;
	[ProtoMember(15)]
	public int TiaozhanHuifuMaxAddend;
	[ProtoMember(16)]
	public float TiaozhanCdTimeAddend;
	[ProtoMember(17)]
	public int EnableYijianJingjiu;
	[ProtoMember(18)]
	public int YuanbaoForYijianJingjiu;
	[ProtoMember(19)]
	public int EnableDalaba;
	[ProtoMember(20)]
	public int EnableRuchiRuzui;
	[ProtoMember(21)]
	public int WujiangLanweiAddend;
	[ProtoMember(22)]
	public string Bonus;
	[ProtoMember(23)]
	public int UnionHudunAddend;
	[ProtoMember(24)]
	public bagReward UnionBattleAdd;
	[ProtoMember(25)]
	public int UnionBattleScoreAdd;
}

/*******************
 * 新手数据
 * 
******************/

[ProtoContract]
public class NoviceInfo
{
	[ProtoMember(1)]
	public Dictionary<int, NoviceReward> Reward;
	
	[ProtoMember(2)]
	public Dictionary<int, NoviceCondition> Novice;
}

[ProtoContract]
public class CardArmInfo
{
	[ProtoMember(1)]
	public CardArmType AID;
	/// <summary>
	/// Obsolete, yet it keeps ProtoMember(2), so tag 2 is still read and written; removing the
	/// member would leave tag 2 unmatched in older data.
	/// </summary>
	[ProtoMember(2), Obsolete("没有用")]
	public int Type;
	[ProtoMember(3)]
	public string Name;
	[ProtoMember(4)]
	public string Image;
}

[ProtoContract]
public class SkillUpgradedataInfo
{
	[ProtoMember(1)]
	public int Level;
	[ProtoMember(2)]
	public int Probably;
	[ProtoMember(3)]
	public int NeedGold;
	[ProtoMember(4)]
	public int NeedYuanBao;
}

[ProtoContract]
public class YanMoLimit
{
	[ProtoMember(1)]
	public int useMax;
	[ProtoMember(2)]
	public int addQL;
}
