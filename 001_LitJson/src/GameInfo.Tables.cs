/*
 * Defines the protobuf-net contract for the game's static configuration tables. GameInfo is the
 * root object: it holds int-keyed dictionaries of records and scalar settings, and the smaller
 * classes below are the record types those dictionaries and nested objects contain. Fields are
 * identified on the wire by their ProtoMember tag numbers, not by name or declaration order.
 * Within a class each tag must be unique and must stay bound to the same field. GameInfo fields
 * without a tag are not part of that format, and UsingCardMax is the only member that computes a
 * value from the loaded data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
/// <summary>
/// 所有游戏静态数据文件
/// </summary>
[ProtoContract(UseProtoMembersOnly=true)]
public class GameInfo
{

          //一级字典：卡牌阶； 二级字典：卡牌ID；三级字典：卡牌等级 四级对象：具体关卡数据
          [ProtoMember(100)]
          public Dictionary<int, Dictionary<int, Dictionary<int, OneStageInfo>>> AllMapInfo = new Dictionary<int, Dictionary<int, Dictionary<int, OneStageInfo>>>();
          /// <summary>
          /// Tags here are not in declaration order: 100 sits above 1, and numbers run up to 609
          /// further down. Each number must keep its field, because renumbering makes existing
          /// serialized tables load into a different field or be skipped.
          /// </summary>
          [ProtoMember(1)]
          public Dictionary<int, UserLevelExpMax_t> UserLevelExpMax; //玩家升级所需要的经验值
          [ProtoMember(2)]
          public Dictionary<int, OneStageInfo> MapInfoList;    // 玩家自己的关卡表数据
          [ProtoMember(3)]
          public Dictionary<int, OneTreasureScrap> TreasureScrap;
          [ProtoMember(4)]
          public Dictionary<int, OneBoss> ZhaoHuanBoss;   //招唤BOSS表对应的数据
          [ProtoMember(5)]
          public Dictionary<int, OneSkillInfo> CardSkill; //技能数据表字典
          [ProtoMember(6)]
          public Dictionary<int, CardOrgAttr> CardAllInfo; //卡牌属性数据表字典
          [ProtoMember(8)]
          public Dictionary<int, BigCrossing> BigCrossing; //大关卡数据表字典
          [ProtoMember(9)]
          public Dictionary<int, OneAreaInfo> AreaInfo;  //异界区域数据表字典
          [ProtoMember(10)]
          public Dictionary<int, OneAreaCityInfo> AreaCityInfo;  //异界地图数据表字典
          /// <summary>
          /// Has no ProtoMember, and UseProtoMembersOnly stops protobuf-net from mapping it any
          /// other way, so it is neither written nor read with GameInfo. With no initializer it is
          /// null after deserialization unless other code assigns it.
          /// </summary>
          public Dictionary<int, OneItemInfo> Item;  //道具、碎片数据
          [ProtoMember(12)]
          public Dictionary<int, CardArmInfo> CardArm; //卡牌配装数据库
          [ProtoMember(13)]
          public Dictionary<int, PhotoInfo_m> Iiiustrations; //图鉴数据
          /// <summary>
          /// Like Item, this has no tag, so it is not carried by protobuf serialization and stays
          /// null until assigned elsewhere.
          /// </summary>
          public Dictionary<int, bagReward> BagReward; //奖励背包
          /// <summary>
          /// Starts as an empty dictionary, so a reader gets an empty table instead of null when
          /// the data has no entries for tag 104. Fields declared without an initializer are null
          /// in that case.
          /// </summary>
          [ProtoMember(104)]
          public Dictionary<int, string> DownloadUrls = new Dictionary<int, string>();//资源包下载地址
          [ProtoMember(105)]
          public Dictionary<int, int> JinengShengjiGailv = new Dictionary<int, int>();//技能升级概率表
          [ProtoMember(106)]
          public Dictionary<int, StreakBuffItem> StreakBuff;
          [ProtoMember(16)]
          public Dictionary<int, int> LearnSkill; // 学习突破
          [ProtoMember(17)]
          public Dictionary<int, TalentType> Talent; // 天赋列表
          [ProtoMember(18)]
          public Dictionary<int, TalentInfo_M> TalentDetail; // 天赋详细
          [ProtoMember(19)]
          public Dictionary<int, BattleAward> ArenaPrizePool; // 竞技场关卡奖励
          [ProtoMember(20)]
          public Dictionary<int, FightCityReward> Official;
          [ProtoMember(21)]
          public Dictionary<int, int> SkillUpgrade_item; //技能提升道具配表
          [ProtoMember(22)]
          public Dictionary<int, SkillUpgradedataInfo> SkillUpgrade_data; //技能提升概率
          [ProtoMember(23)]
          public Dictionary<int, ToastBuffItem> ToastBuff; //吐槽对应buff
          [ProtoMember(25)]
          public int EnergyReply; //体力恢复时间
          [ProtoMember(26)]
          public int BpReply; //BP恢复时间
          [ProtoMember(27)]
          public int AttackNumReply; //攻击次数恢复时间
          [ProtoMember(28)]
          public Dictionary<int, cTask> DailyTask; // 每日任务
          [ProtoMember(29)]
          public int TaskDailyYuanbao; //每日任务奖励元宝
          [ProtoMember(31)]
          public int TalentLindao; // 天赋开启引导
          [ProtoMember(32)]
          public int TalentFangHu; // 天赋开启防护
          [ProtoMember(36)]
          public int OpenFighting;
          [ProtoMember(200)]
          public Dictionary<int, NoviceInfo> TaskNovice;
          [ProtoMember(201)]
          public JingYingData Fuben; // 精英副本配置数据
          [ProtoMember(202)]
          public int PerfectCrossRecovery; //扫荡回复体力扣除
          [ProtoMember(203)]
          public int TaskMaxNum; // 任务数限制
          /// <summary>
          /// Still carries tag 204, so it remains part of the serialized contract. Obsolete only
          /// makes code that uses the field raise a compiler warning.
          /// </summary>
          [ProtoMember(204), Obsolete]
          public Dictionary<int, NoviceGift> NovicePacks; // 新手礼包
          [ProtoMember(205)]
          public Dictionary<int, string> NoticeTips; // 系统信息提示语
          [ProtoMember(206)]
          public int BossGroupLevel; // 解锁组队战功能等级
          /// <summary>
          /// The only float setting in GameInfo. Changing its type to int or double would change
          /// how tag 38 is encoded, and existing data would no longer match.
          /// </summary>
          [ProtoMember(38)]
          public float StrengthenGold; // 卡牌强化返还金币百分比
          [ProtoMember(39)]
          public int CombinationGold; // 卡牌进阶返还金币
          [ProtoMember(40)]
          public int PumpingIntimacy; // 卡牌友情奉献消耗羁绊值
          [ProtoMember(41)]
          public int PumpingYuanBao_50; // 招募消耗元宝
          [ProtoMember(42)]
          public int PumpingWuHun_50; // 招募消耗元宝
          [ProtoMember(43)]
          public int PumpingYuanBao_300; // 招募消耗元宝
          [ProtoMember(44)]
          public int PumpingWuHun_300; // 招募消耗元宝
          [ProtoMember(45)]
          public int PumpingTen; // 十连抽
          [ProtoMember(46)]
          public int PumpingShowFirstID; // 卡牌展示第一张
          [ProtoMember(47)]
          public int PumpingShowLastID; // 卡牌展示最后一张
          [ProtoMember(48)]
          public int ArenaLevel; // 竞技场解锁等级
          [ProtoMember(49)]
          public int ArenaYuanBao; // 竞技场重置消耗元宝
          [ProtoMember(50)]
          public int ComNMax; // 卡牌强化最大组合卡牌数量
          [ProtoMember(51)]
          public int ComSys; // 卡牌强化最大等级系数
          [ProtoMember(52)]
          public int ComLowSys; // 强化低阶卡系数
          [ProtoMember(53)]
          public int ComHighSys; // 强化高阶卡系数
          [ProtoMember(307)]
          public int FightNumReply; // 战场次数回复时间
          [ProtoMember(303)]
          public int TaofaHuifuMax;  //讨伐次数上限
          [ProtoMember(304)]
          public int TiaozhanHuifuMax; //挑战次数上限
          [ProtoMember(54)]
          public int AddSkillUpProTalentID; // 天赋：战场技能升阶成功概率
          [ProtoMember(55)]
          public int ReduceJunLingTimeTalentID; // 战场军令换算时间天赋
          [ProtoMember(56)]
          public int ReduceTiLiTimeTalentID; // 战场体力换算时间天赋
          [ProtoMember(57)]
          public int chanllengFriendInvite; //擂台战邀请好友复活次数
          [ProtoMember(58)]
          public int chanllengeAttactNumUsed; //擂台战需要消耗的攻击次数
          [ProtoMember(59)]
          public int TalentCaolian; // 卡联提升等级天赋
          [ProtoMember(60)]
          public int CoolingCost; // 清空冷却时间消耗元宝
          [ProtoMember(61)]
          public int ComposeAttrAdd; //觉醒属性加成基础系数
          [ProtoMember(62)]
          public int PumpingMaxNum;  //最大连抽数
          /// <summary>
          /// UsingCardMax counts the entries in this table; the int values stored in it do not
          /// affect that count.
          /// </summary>
          [ProtoMember(68)]
          public Dictionary<int, int> CardUnlock; // 上阵卡牌数量解锁表
          [ProtoMember(69)]
          public Dictionary<int, LineupEffectInfo> LineupEffect;
          /// <summary>
          /// Two-level lookup with no initializer. Both the outer table and any inner table can be
          /// missing, so each level needs its own null or TryGetValue check.
          /// </summary>
          [ProtoMember(70)]
          public Dictionary<int, Dictionary<int, int>> LineupEffectCard;
          [ProtoMember(71)]
          public int CardSkillMaxLevel;
          [ProtoMember(72)]
        public int Notice;  //公告开关(0-关闭，1-开启)
        [ProtoMember(73)]  
        public int OpenXunLianLevel;  //解锁训练室界面需要的等级
        /// <summary>
        /// Stored as a plain string; nothing in this class parses or compares it.
        /// </summary>
        [ProtoMember(99)]
          public string Version; //静态表版本

          /// <summary>
          /// Created empty up front, so reading the VIP table after deserialization never hits
          /// null, even when tag 107 is absent.
          /// </summary>
          [ProtoMember(107)]
          public Dictionary<int, VipInfo> VipInfoList = new Dictionary<int, VipInfo>(); //vip信息

          [ProtoMember(102)]
          public Dictionary<int, int> LiuHunDanShuLiang = new Dictionary<int, int>();//转数->六魂丹数

          /// <summary>
          /// Computed on every read and not serialized. It returns 1 when CardUnlock is null and
          /// otherwise CardUnlock.Count. For example, a table with 4 keys gives 4, while a non-null
          /// but empty dictionary gives 0, not 1.
          /// </summary>
          public int UsingCardMax { get { return CardUnlock == null ? 1 : CardUnlock.Count; } }

          /// <summary>
          /// This block, from BossAssignRankReward through LeiTaiTower, has no ProtoMember tags, so
          /// deserializing GameInfo leaves all seven fields null. BossSeasionReward is itself a
          /// proto contract, but these references to it are not carried.
          /// </summary>
          public BossSeasionReward BossAssignRankReward; //指定排名奖励
          public Dictionary<int, int> BossDayRankReward; //伤害日排名奖励
          public OneBossSeason BossSeasonData; //赛季信息
          /// <summary>
          /// Two nested levels of BossSeasionReward keyed by int. As with the fields around it,
          /// nothing fills this during deserialization.
          /// </summary>
          public Dictionary<int, Dictionary<int, BossSeasionReward>> BossRankReward;
          public Dictionary<int, Dictionary<int, BossSeasionReward>> BossIntergralReward;
          public Dictionary<int, ZhanYiTowerInfo> ZhanYiTower; //战意塔
          public Dictionary<int, LeiTaiTowerInfo> LeiTaiTower; //擂台塔

          [ProtoMember(207)]
          public Dictionary<int, int> EquipEffectType; //装备类型
          [ProtoMember(208)]
          public Dictionary<int, EquipOrgAttr> Equip;
          [ProtoMember(209)]
          public Dictionary<int, int> InentifyItemNum; // 鉴定消耗魂玉配置
          [ProtoMember(210)]
          public Dictionary<int, int> EquipUnlock;
          [ProtoMember(300)]
          public XunlianDazheInfo XunlianDazheInfo; //训练室打折消耗

          [ProtoMember(211)]
          public Dictionary<int, string> EquipFateEffect; // 装备缘分描述
          [ProtoMember(212)]
          public Dictionary<int, YuanCardCon> EquipFateCard; // 装备缘分对应卡描述
          /// <summary>
          /// Initialized empty, like the other tables given a value here, so it can be enumerated
          /// safely even when its tag is missing from the data.
          /// </summary>
          [ProtoMember(213)]
          public Dictionary<int, int> TujianShield = new Dictionary<int, int>();

          [ProtoMember(600)]
          public Dictionary<int, StageBossInfo> CrossNpc; //小飞鸡走天下
          [ProtoMember(214)]
          public Dictionary<int, ZhanChangBoss> BossRewardDrop; //战场boss掉落表
          [ProtoMember(215)]
          public Dictionary<int, int> BossIntergralRewardShow; //战场boss积分奖励列表

          [ProtoMember(216)]
          public Dictionary<int, JunXianInfo> MILITARYRANK; //军衔表
          [ProtoMember(217)]
          public Dictionary<int, bagReward> PVPWinReward; //竞技场奖励
          [ProtoMember(218)]
          public int MilitaryDivide; // 军衔分割

          [ProtoMember(219)]
          public Dictionary<int, Dictionary<int, int>> ZhaoMuShow; //招募表
          /// <summary>
          /// The only table in GameInfo keyed by string instead of int. Lookups use Dictionary's
          /// default string comparer, which is ordinal and case-sensitive.
          /// </summary>
          [ProtoMember(301)]
          public Dictionary<string, string> ZhaomuDesc = new Dictionary<string, string>(); //招募描述
          [ProtoMember(220)]
          public Dictionary<int, int> ZhaoMuGoodCards; //招募好牌显示表

          [ProtoMember(401)]
          public Dictionary<int, int> EquipSkillShengjiGailv = new Dictionary<int, int>(); //装备技能升级概率
          [ProtoMember(402)]
          public int OpenCity; //解锁江湖壹佰座城
          [ProtoMember(403)]
          public Dictionary<int, int> EquipScrapNum = new Dictionary<int, int>(); //装备打造碎片配置
          [ProtoMember(308)]
          public Dictionary<int, EquipSkillInfo> EquipSkill;

          [ProtoMember(404)]
          public Dictionary<int, int> JueXingNGrade = new Dictionary<int, int>(); //觉醒对应弹幕名称
          [ProtoMember(405)]
          public Dictionary<int, int> GodJuexingNLevel = new Dictionary<int, int>(); //神将对应弹幕名称
          /// <summary>
          /// Only the outer dictionary is created here. Inner dictionaries come from the data, so a
          /// key that is absent has no inner table at all.
          /// </summary>
          [ProtoMember(406)]
          public Dictionary<int, Dictionary<int, int>> GodCardJuexing = new Dictionary<int, Dictionary<int, int>>(); //神将觉醒材料
          /// <summary>
          /// A single nested object, not a table, created up front so it is non-null even when tag
          /// 407 is absent. Other nested objects such as UnionConfig, XiLianConfig and YunLiang
          /// have no initializer and start null.
          /// </summary>
          [ProtoMember(407)]
          public CardAnyOtherAttr CardOtherAttr = new CardAnyOtherAttr(); //卡牌额外属性
          [ProtoMember(400)]
          public int OpenChibizhizhan;
          [ProtoMember(500)]
          public Dictionary<int, UnionItemInfo> UnionItem = new Dictionary<int, UnionItemInfo>();
          [ProtoMember(222)]
          public UnionConfig UnionConfig; //军团信息
          [ProtoMember(223)]
          public Dictionary<int, int> addCardMaxConfig;
          [ProtoMember(224)]
          public int TimeOffset; //时区时间偏移；
          [ProtoMember(225)]
          public int TalkLevelLimit;
          [ProtoMember(226)]
          public int NeiZhengVipLimit;
          [ProtoMember(227)]
          public int ChuangGuanVipLimit;
          [ProtoMember(601)]
          public int CanChanllengNum;
          [ProtoMember(228)]
          public XiLianConfig XiLianConfig; //洗炼需要的系数
          [ProtoMember(229)]
          public Dictionary<int, MinorAttrInfo> MinorAttrNameConfig; //洗炼属性名字配置
          [ProtoMember(230)]
          public YunLiangConfig YunLiang; //运粮车配置
          [ProtoMember(602)]
          public Dictionary<int, int> vipCanAddNum = new Dictionary<int, int>(); //vip等级对应的可购买次数
          [ProtoMember(603)]
          public Dictionary<int, int> addNumNeedGold = new Dictionary<int, int>(); //第几次购买需要的元宝数
          [ProtoMember(231)]
          public Dictionary<int, bagReward> UnionRewardConfig; //军团奖励配置

          [ProtoMember(604)]
          public int DailyTaskUnlockLv; //日常解锁等级
          [ProtoMember(605)]
          public int RefineUnlockLv; //镔材分解解锁等级
          [ProtoMember(606)]
          public Dictionary<int, GeneralFavorConfig> SysFavorConfig; //羁绊配置表
          [ProtoMember(607)]
          public Dictionary<int, FavorGiftInfo> FavorGiftConfig; //礼物配置
          [ProtoMember(608)]
          public int FavorLevelLimit; //羁绊级别限制
          /// <summary>
          /// Uses the same bagReward record as PVPWinReward and UnionRewardConfig, so changing a
          /// tag in bagReward changes how every one of these tables is read.
          /// </summary>
          [ProtoMember(609)]
          public Dictionary<int,bagReward> VipRewardConfig; //vip奖励配置
}

/// <summary>
/// Record type of GameInfo.Official. Besides ID and Name, it holds two parallel sets of ATN, DEF
/// and AHP values, one prefixed Add and one prefixed Equip.
/// </summary>
[ProtoContract]
public class FightCityReward
{
          [ProtoMember(1)]
          public int ID;
          [ProtoMember(2)]
          public string Name;
          [ProtoMember(3)]
          public int AddATN;
          [ProtoMember(4)]
          public int AddDEF;
          [ProtoMember(5)]
          public int AddAHP;
          [ProtoMember(6)]
          public int EquipATN;
          [ProtoMember(7)]
          public int EquipDEF;
          [ProtoMember(8)]
          public int EquipAHP;
}

/// <summary>
/// Nested configuration held by GameInfo.YunLiang as a single object rather than a table. Its Car,
/// ZiZhongReward and StageReward dictionaries have no initializers and are null when the data omits
/// them.
/// </summary>
[ProtoContract]
public class YunLiangConfig
{
          [ProtoMember(1)]
          public int WuGuiBanYun;
          [ProtoMember(2)]
          public int YuanBaoComplete;
          [ProtoMember(3)]
          public Dictionary<int, YunLiangCar> Car;
          [ProtoMember(4)]
          public Dictionary<int, YunLiangRewardConfig> ZiZhongReward;
          [ProtoMember(5)]
          public int HuodongStartTime;
          [ProtoMember(6)]
          public int HuodongEndTime;
          [ProtoMember(7)]
          public int HuodongAddPecent;
          /// <summary>
          /// Two-level int table. An outer key can exist without any particular inner key, so both
          /// lookups need a presence check.
          /// </summary>
          [ProtoMember(8)]
          public Dictionary<int,Dictionary<int,int>> StageReward;
          [ProtoMember(9)]
          public int CoolingTime;
          [ProtoMember(10)]
          public int ClearCoolingYuanBao;
          [ProtoMember(11)]
          public int QdYuanBao;

}

/// <summary>
/// Record type of GameInfo.Equip. Attack, Defense, Hp and their All counterparts are doubles,
/// encoded as 64-bit values on the wire; the other numeric fields are ints.
/// </summary>
[ProtoContract]
public class EquipOrgAttr
{
          [ProtoMember(1)]
          public int ID;
          [ProtoMember(2)]
          public string Name;
          [ProtoMember(3)]
          public string Image;
          [ProtoMember(4)]
          public int Type;
          [ProtoMember(5)]
          public int Grade;
          [ProtoMember(6)]
          public int LevelCap;
          [ProtoMember(7)]
          public double Attack;
          [ProtoMember(8)]
          public double AttackAll;
          [ProtoMember(9)]
          public double Defense;
          [ProtoMember(10)]
          public double DefenseAll;
          [ProtoMember(11)]
          public double Hp;
          [ProtoMember(12)]
          public double HpAll;
          [ProtoMember(13)]
          public int Prestige;
          [ProtoMember(14)]
          public int SalePrice;
          [ProtoMember(15)]
          public string Descr;
          [ProtoMember(16)]
          public string FateRuleDesc;
          [ProtoMember(17)]
          public string FateEffectDesc;
          [ProtoMember(18)]
          public int Identify;
          /// <summary>
          /// Keyed by int with YuanCardRange records. It has no initializer, so equipment without
          /// this tag in the data has a null Fate.
          /// </summary>
          [ProtoMember(19)]
          public Dictionary<int, YuanCardRange> Fate;
          /// <summary>
          /// Obsolete but still tagged 20, so it is still serialized. Only compile-time uses are
          /// flagged.
          /// </summary>
          [ProtoMember(20),Obsolete]
          public int SkillID;
          /// <summary>
          /// MinorAttr1 and MinorAttr2 each pair with a value field and a growth field below,
          /// MinorAttrVal1 with MinorAttrValGrowth1 and so on. Potential and Flaw likewise pair
          /// with their Growth fields.
          /// </summary>
          [ProtoMember(21)]
          public int MinorAttr1;
          [ProtoMember(22)]
          public int MinorAttr2;
          [ProtoMember(23)]
          public int Potential;
          [ProtoMember(24)]
          public int PotentialGrowth;
          [ProtoMember(25)]
          public int Flaw;
          [ProtoMember(26)]
          public int FlawGrowth;
          [ProtoMember(27)]
          public int MinorAttrVal1;
          [ProtoMember(28)]
          public int MinorAttrValGrowth1;
          [ProtoMember(29)]
          public int MinorAttrVal2;
          [ProtoMember(30)]
          public int MinorAttrValGrowth2;
          [ProtoMember(31)]
          public string EquipDrop;
          [ProtoMember(32)]
          public int MaxXilianLevel;
}

/// <summary>
/// Record type used only by GameInfo's untagged boss reward fields. As a contract of its own, it
/// serializes Name, Rank, Intergral and a nested bagReward.
/// </summary>
[ProtoContract]
public class BossSeasionReward
{
          [ProtoMember(1)]
          public string Name;
          [ProtoMember(2)]
          public bagReward Reward;
          [ProtoMember(3)]
          public int Rank;
          [ProtoMember(4)]
          public int Intergral;
}

/// <summary>
/// Record type of GameInfo.Talent, a flat set of int and string settings with no nested objects or
/// collections.
/// </summary>
[ProtoContract]
public class TalentType
{
          [ProtoMember(1)]
          public int ID; // 配置ID
          [ProtoMember(2)]
          public int MType; // 科技树 数据类型
          [ProtoMember(3)]
          public int Type; // 科技树 类型 int ID_3
          [ProtoMember(4)]
          public int Propety; // 科技树 ID的ID_2
          [ProtoMember(5)]
          public string Name; // 科技树 名字
          [ProtoMember(6)]
          public string Image; // 科技树 图片
          [ProtoMember(7)]
          public string Descr; // 科技树 描述
          [ProtoMember(8)]
          public int MaxLevel; // 科技树 最大树
          [ProtoMember(9)]
          public int FType;       //功能类型
          [ProtoMember(10)]
          public int TabType; // 天赋标识标头类型
}

/// <summary>
/// 洗炼获得的经验范围
/// </summary>
[ProtoContract]
public class XiLianExpInfo
{
          [ProtoMember(1)]
          public int needExp; //需要的经验
          [ProtoMember(2)]
          public int getExp; //获得的经验
}

/// <summary>
/// Pairs a Gold amount with a YuanBao amount. A field absent from the data keeps the int default of
/// 0.
/// </summary>
[ProtoContract]
public class XiLianCost
{
          [ProtoMember(1)]
          public int Gold;
          [ProtoMember(2)]
          public int YuanBao;
}

/// <summary>
/// Record type for GameInfo.BigCrossing, where the field has the same name as this type. C# allows
/// this, and inside GameInfo the name in a value position refers to the field.
/// </summary>
[ProtoContract]
public class BigCrossing
{
          [ProtoMember(1)]
          public int ID; //ID
          [ProtoMember(2)]
          public string Name;
          [ProtoMember(3)]
          public string Descr;
          [ProtoMember(4)]
          public int UnlockLevel;
          [ProtoMember(5)]
          public int EquipID;
}

/// <summary>
/// Reward bundle shared by several GameInfo tables, BossSeasionReward and JingYingReward. Scalar
/// amounts missing from the data stay 0. Its five dictionaries (Item, Card, CShred, Equip,
/// EquipScrap) have no initializers, so code reading a reward must expect null for any of them.
/// </summary>
[ProtoContract]
public class bagReward
{
          [ProtoMember(1)]
          public string Name;
          [ProtoMember(2)]
          public int Type;
          [ProtoMember(3)]
          public int TypeId;
          [ProtoMember(4)]
          public int Gold;
          [ProtoMember(5)]
          public int YuanBao;
          [ProtoMember(6)]
          public int WuHun;
          [ProtoMember(7)]
          public int Intimacy;
          [ProtoMember(8)]
          public int Exploit;
          [ProtoMember(9)]
          public Dictionary<int, int> Item;
          [ProtoMember(10)]
          public Dictionary<int, int> Card;
          [ProtoMember(11)]
          public int Soul;
          [ProtoMember(12)]
          public int Exp;
          [ProtoMember(13)]
          public int EnergyMax;
          [ProtoMember(14)]
          public int AttackNumMax;
          [ProtoMember(15)]
          public int MaxCardNum; //最大卡牌数量
          [ProtoMember(16)]
          public Dictionary<int, int> CShred;
          [ProtoMember(17)]
          public Dictionary<int, int> Equip;
          [ProtoMember(18)]
          public int BossExploit;
          [ProtoMember(19)]
          public Dictionary<int, int> EquipScrap;
          [ProtoMember(20)]
          public int Vip;
          [ProtoMember(21)]
          public int GongXian;
          [ProtoMember(22)]
          public int Bomb;
          [ProtoMember(23)]
          public int ZiZhong;
          [ProtoMember(24)]
          public int UnionExp;
}

/// <summary>
/// Record type of GameInfo.CardSkill. Pro pairs with ProGrowth and Effect pairs with EffectGrowth,
/// all stored as ints.
/// </summary>
[ProtoContract]
public class OneSkillInfo
{
          [ProtoMember(1)]
          public int ID;
          [ProtoMember(2)]
          public string Name;
          [ProtoMember(3)]
          public int LevelCap;
          [ProtoMember(4)]
          public string Desc;
          [ProtoMember(5)]
          public int Type;
          [ProtoMember(6)]
          public int Effect;
          [ProtoMember(7)]
          public int Pro;
          [ProtoMember(8)]
          public int ProGrowth;
          [ProtoMember(9)]
          public int EffectGrowth;
}

/// <summary>
/// Pairs a Floor and a Rank with a nested bagReward. Reward is null when the data has no tag 4, so
/// check it before reading its fields.
/// </summary>
[ProtoContract]
public class JingYingReward
{
          [ProtoMember(1)]
          public string Name;
          [ProtoMember(2)]
          public int Floor;
          [ProtoMember(3)]
          public int Rank;
          [ProtoMember(4)]
          public bagReward Reward;
}
