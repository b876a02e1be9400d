using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

/// <summary>
/// 保存一个武将本身的状态信息
/// </summary>
public class OneCardInfo
{
    /// <summary>
    /// 属性加成类型
    /// </summary>
    public enum AttributeType
    {
        Null,
        AttackType,
        DefenceType,
        HPType
    }

    /// <summary>
    /// 唯一ID号, 从服务器获得的值,服务器保证其在每个用户实例中的唯一性
    /// </summary>
    public int ID { get; set; }

    private int _orgCardId;
    public int OwnerUserID;
    public int Exp;	//经验
    public int ATN;	//攻击成长值
    public int DEF;	//防御成长值
    public int AHP;	//生命成长值
    public int ComN;	//突破等级
    public int UseStatus;  // 武将使用的状态
    public int SkillLevel1;  // 技能1等级
    public int SkillLevel2;  // 技能2等级
    public int Favorability;//好感度
    public int Flevel;//好感等级
    public int Locked;//是否被锁住
    private OneSkillInfo _skillInfo1;
    private OneSkillInfo _skillInfo2;
    private bool isLogged;
    private CardOrgAttr _orgAttr;
    private CardOrgAttr _baseCard;

    public static int NoCardID = 0;   // 对于一个Skill槽位,代表他不对应着一张实际的卡片

    public OneCardInfo()
    {
    }

    /// <summary>
    /// 复制另一个武将的状态信息
    /// </summary>
    /// <param name="cardInfo">要复制的武将</param>
    public OneCardInfo(OneCardInfo cardInfo)
    {
        ID = cardInfo.ID;
        OrgCardID = cardInfo.OrgCardID;
        OwnerUserID = cardInfo.OwnerUserID;
        Exp = cardInfo.Exp;
        ATN = cardInfo.ATN;
        DEF = cardInfo.DEF;
        AHP = cardInfo.AHP;
        ComN = cardInfo.ComN;
        UseStatus = cardInfo.UseStatus;
        SkillLevel1 = cardInfo.SkillLevel1;
        SkillLevel2 = cardInfo.SkillLevel2;
        // Equips on the new card always has three null slots, so this copies the first three slots
        // of the source card. The equipment objects themselves are shared, not cloned.
        for (int i = 0; i < Equips.Count; i++)
        {
            Equips[i] = cardInfo.Equips[i];
        }
    }

    // 服务器端返回的武将ID是一个字符串,格式如下 sequenceGroupID_configID
    // sequenceGroupID 已被废弃 目前永远为0,configID是对应GodCardOrigianl表中的ID

    /// <summary>
    /// 原始的武将ID号,该ID值的前3位对应着原始武将所处的阵营,在GameMng里定义了很多判断,都可以用一些函数来判断阵营
    /// </summary>
    public int OrgCardID
    {
        get
        {
            return _orgCardId;
        }
        set
        {
            _orgCardId = value;
            // Clears the cached OrgAttr so that the next read looks up the new ID. _baseCard and
            // the skill caches are not cleared and can still refer to the previous ID.
            _orgAttr = null;
        }
    }

    /// <summary>
    /// 武将装备的状态.
    /// </summary>
    private readonly List<OneEquipInfo> _equips = new List<OneEquipInfo>();

    /// <summary>
    /// 获取装备的状态
    /// </summary>
    public List<OneEquipInfo> Equips 
    {
        get
        {
            // Filled on first access with three null slots. Callers can index 0 to 2 without a
            // check, and a null slot means nothing is equipped there.
            if (_equips.Count == 0)
            {
                for (int i = 0; i < 3; i++)
                {
                    _equips.Add(null);
                }
            }
            return _equips;
        }
    }

    /// <summary>
    /// 武将的级别
    /// </summary>
    public int Level
    {
        get
        {
            // Every 100 Exp is one level. For example, Exp 250 gives level 2.
            return Exp / 100;
        }
    }

    /// <summary>
    /// 被动技能对象
    /// </summary>
    public OneSkillInfo SkillInfo1
    {
        get
        {
            if (_skillInfo1 == null)
            {
                // A failed lookup leaves the field null, so it is tried again on every read.
                // OrgSkill1 falls back to 0 when OrgAttr is missing.
                GameDataMng.GameInfo.CardSkill.TryGetValue(OrgSkill1, out _skillInfo1);
            }
            return _skillInfo1;
        }
    }

    /// <summary>
    /// 天赋技能对象
    /// </summary>
    public OneSkillInfo SkillInfo2
    {
        get
        {
            if (_skillInfo2 == null)
            {
                GameDataMng.GameInfo.CardSkill.TryGetValue(OrgSkill2, out _skillInfo2);
            }
            return _skillInfo2;
        }
    }

    /// <summary>
    /// 武将的原始属性
    /// </summary>
    public CardOrgAttr OrgAttr
    {
        get
        {
            try
            {
                // A failed lookup returns null without caching anything. isLogged keeps the error
                // to one log line per card instance.
                if (_orgAttr == null)
                {
                    _orgAttr = GameDataMng.GameInfo.CardAllInfo[OrgCardID];
                }
            }
            catch (KeyNotFoundException)
            {
                if (!isLogged)
                {
                    MyDebug.LogError(string.Format("Cannot find key {0}", OrgCardID));
                    isLogged = true;
                }
                return null;
            }
            return _orgAttr;
        }
    }

    /// <summary>
    /// 获得基本结构属性
    /// </summary>
    public CardOrgAttr BaseCard
    {
        get
        {
            if (_baseCard == null)
            {
                // Looks up the card's base form, found with getBaseID. A missing entry leaves the
                // field null and the lookup runs again on the next read.
                GameDataMng.GameInfo.CardAllInfo.TryGetValue(getBaseID(OrgCardID), out _baseCard);
            }
            return _baseCard;
        }
    }

    /// <summary>
    /// 武将的姓名
    /// </summary>
    /// <value>The name.</value>
    public string Name
    {
        get
        {
            if (OrgAttr == null)
                return string.Empty;

            // The first four ComN steps add no suffix. After that the name gets "+n": for example,
            // ComN 6 gives "Name+2".
            if (ComN <= 4)
            {
                return OrgAttr.Name;
            }
            else
            {
                return OrgAttr.Name + "+" + (ComN - 4);
            }
        }
    }

    /// <summary>
    /// 添加GodCardProgress
    /// </summary>
    public string NameAdd
    {
        get
        {
            if (OrgAttr == null)
                return string.Empty;
            if (ComN <= 4)
            {
                return OrgAttr.Name;
            }
            else
            {
                return OrgAttr.Name + "+" + (ComN - 4);
            }
        }

    }

    /// <summary>
    /// 武将的姓名
    /// </summary>
    /// <value>The name.</value>
    public string NameSX
    {
        get
        {
            if (OrgAttr == null)
                return string.Empty;
            string name;
            if (ComN <= 4)
            {
                name = OrgAttr.Name;
            }
            else
            {
                name = OrgAttr.Name + "+" + (ComN - 4);
            }
            // Cut to 9 characters with "..." added. For example, a 12-character name shows as its
            // first 9 characters followed by "...".
            if (name.Length > 9)
            {
                return name.Substring(0, 9) + "...";
            }
            else
            {
                return name;
            }
        }
    }

    /// <summary>
    /// 武将的品阶
    /// </summary>
    /// <value>The soul.</value>
    public int Soul
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            return OrgAttr.Soul;
        }
    }

    /// <summary>
    /// 性别(0男 1 女)
    /// </summary>
    /// <value>The sex.</value>
    public int Sex
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            return OrgAttr.Sex;
        }
    }

    /// <summary>
    /// 武将的头像路径
    /// </summary>
    /// <value>The image.</value>
    public string Image
    {
        get
        {
            // When there is no config entry, these getters fall back to placeholder defaults: an
            // empty name, 0, the Shu camp, arms ID 1, or the "wujiangjianying" and "bb1" images.
            if (OrgAttr == null)
                return "wujiangjianying";
            return OrgAttr.Image;
        }
    }

    /// <summary>
    /// 武将背景
    /// </summary>
    public string ImageBg
    {
        get
        {
            if (OrgAttr == null)
                return "bb1";
            return OrgAttr.ImageBg;
        }
    }
    /// <summary>
    /// 武将的初始星级
    /// </summary>
    /// <value>The grade.</value>
    public int Grade
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            return OrgAttr.Grade;
        }
    }

    /// <summary>
    /// 销毁对应的银币数量
    /// </summary>
    /// <value>The price.</value>
    public int Price
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            return OrgAttr.Price;
        }
    }

    /// <summary>
    /// 武将阵营
    /// </summary>
    /// <value>The zheng ying.</value>
    public ZhenYingType ZhengYing
    {
        get
        {
            if (OrgAttr == null)
                return ZhenYingType.shu;
            return OrgAttr.ZhengYing;
        }
    }

    /// <summary>
    /// 获取兵种ID的数值
    /// </summary>
    /// <value>The arms I.</value>
    public int ArmsID
    {
        get
        {
            if (OrgAttr == null)
                return 1;
            return OrgAttr.ArmsID;
        }
    }
    /// <summary>
    /// 是否为特殊红将
    /// </summary>
    /// <value>The is special card.</value>
    public int IsSpecialCard
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            return OrgAttr.IsSpecialCard;
        }
    }
    /// <summary>
    /// 获取最大的级别值
    /// </summary>
    /// <value>The max level.</value>
    public int MaxLevel
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            // Each ComN step above 4 raises the level cap by 5. For example, base 60 with ComN 6
            // gives 70.
            int nMaxLevel = OrgAttr._MaxLevel;
            if (ComN > 4)
            {
                nMaxLevel += (ComN - 4) * 5;
            }
            return nMaxLevel;
        }
    }
    /// <summary>
    /// 描述
    /// </summary>
    /// <value>The descr.</value>
    public string Descr
    {
        get
        {
            if (OrgAttr == null)
                return string.Empty;
            return OrgAttr.Descr;
        }
    }
    /// <summary>
    /// 武将的被动技能
    /// </summary>
    /// <value>The name of the CAR d_ pass skill.</value>
    public int OrgSkill1
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            return OrgAttr.OrgSkill1;
        }
    }

    /// <summary>
    /// 武将的天赋技能
    /// </summary>
    public int OrgSkill2
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            return OrgAttr.OrgSkill2;
        }
    }
    /// <summary>
    /// 攻击的成长值
    /// </summary>
    /// <value>The attack grow up.</value>
    public float AttackGrowUp
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            // Divides by this card's MaxLevel, which also includes the breakthrough bonus, as
            // Attack does.
            return ( OrgAttr.AttackAll - OrgAttr.AttackLevel0) / ((float) MaxLevel);
        }
    }

    /// <summary>
    /// 获得攻击值
    /// </summary>
    /// <value>The attack.</value>
    public int AddAttack
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            return Attack;
        }
    }

    /// <summary>
    /// Gets the attack.
    /// </summary>
    /// <value>The attack.</value>
    public int Attack
    {
        get
        {
            if (OrgAttr == null)
                return 0;

            int attack = OrgAttr.AttackLevel0;

            // Linear growth from the level-0 value to the full value over MaxLevel levels, with
            // the fraction cut toward zero. For example, 100 + (400 - 100) / 60 * 30 = 250, plus
            // ATN. If MaxLevel is 0, the division gives Infinity or NaN, and the cast to int does
            // not produce a defined stat.
            attack += (int) ((OrgAttr.AttackAll - OrgAttr.AttackLevel0) / (float)MaxLevel * Level);
            attack += ATN;
            return attack;
        }
    }

    /// <summary>
    /// Gets the attack level.
    /// </summary>
    /// <value>The attack level.</value>
    public int AttackLevel0
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            return OrgAttr.AttackLevel0 + ATN;
        }
    }

    /// <summary>
    /// Gets the attack and add.
    /// </summary>
    /// <value>The attack and add.</value>
    public int AttackAndAdd
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            return Attack ;
        }
    }

    /// <summary>
    /// Gets the attack all.
    /// </summary>
    /// <value>The attack all.</value>
    public int AttackAll
    {
        get
        {
            if (OrgAttr == null)
                return 0;

            // Goes through AttackGrowUp, which divides by this card's MaxLevel, then multiplies by
            // the same MaxLevel, so the two cancel out. ATN is not
            // added here.
            return (int)(AttackGrowUp * MaxLevel + OrgAttr.AttackLevel0);	
        }
    }

    /// <summary>
    ///  防御的成长值
    /// </summary>
    /// <value>The defence grow up.</value>
    public float DefenceGrowUp
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            return (OrgAttr.DefenceAll - OrgAttr.DefenceLevel0) / ((float)MaxLevel);
        }
    }

    /// <summary>
    /// 获得武将的防御值
    /// </summary>
    /// <value>The defence.</value>
    public int AddDefence
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            return Defence;
        }
    }
    /// <summary>
    /// Gets the defence level.
    /// </summary>
    /// <value>The defence level.</value>
    public int DefenceLevel0
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            return OrgAttr.DefenceLevel0 + DEF;
        }
    }

    /// <summary>
    /// Gets the defence.
    /// </summary>
    /// <value>The defence.</value>
    public int Defence
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            int defence = OrgAttr.DefenceLevel0;

            // Uses the same linear growth as Attack, with DEF added after the cast.
            defence += (int)((OrgAttr.DefenceAll - OrgAttr.DefenceLevel0)/((float)MaxLevel) * Level);
            defence += DEF;
            return defence;
        }
    }

    /// <summary>
    /// Gets the defence and add.
    /// </summary>
    /// <value>The defence and add.</value>
    public int DefenceAndAdd
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            return Defence;
        }
    }

    /// <summary>
    /// Gets the defence all.
    /// </summary>
    /// <value>The defence all.</value>
    public int DefenceAll
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            return (int)(DefenceGrowUp * MaxLevel + OrgAttr.DefenceLevel0);	
        }
    }

    /// <summary>
    /// HP的成长值.
    /// </summary>
    /// <value>The HP grow up.</value>
    public float HPGrowUp
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            return (OrgAttr.HPAll - OrgAttr.HPLevel0)/((float)MaxLevel);
        }
    }

    /// <summary>
    /// Gets the HP.
    /// </summary>
    /// <value>The HP.</value>
    public int AddHP
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            return HP;
        }
    }
    /// <summary>
    /// Gets the H pand add.
    /// </summary>
    /// <value>The H pand add.</value>
    public int HPAndAdd
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            return HP;
        }
    }
    /// <summary>
    /// Gets the HP level0.
    /// </summary>
    /// <value>The HP level0.</value>
    public int HpLevel0
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            return OrgAttr.HPLevel0 + AHP;
        }
    }

    /// <summary>
    /// Gets the HP.
    /// </summary>
    /// <value>The HP.</value>
    public int HP
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            int hp = OrgAttr.HPLevel0;
            // Uses the same linear growth as Attack, with AHP added after the cast.
            hp += (int)((OrgAttr.HPAll - OrgAttr.HPLevel0) / ((float)MaxLevel) * Level);
            hp += AHP;
            return hp;
        }
    }

    /// <summary>
    /// 获得HP总量
    /// </summary>
    public int HPAll
    {
        get
        {
            if (OrgAttr == null)
                return 0;
            return (int)(HPGrowUp * MaxLevel + OrgAttr.HPLevel0);	
        }
    }

    /// <summary>
    /// 武将是否被锁住
    /// </summary>
    public bool LockState
    {
        // Only the value 1 counts as locked. Any other value means the card is unlocked.
        get { return Locked == 1; }
    }

    /// <summary>
    /// 获得附加攻击力
    /// </summary>
    /// <returns>The add attack.</returns>
    public string GetAddAttack()
    {
        int addLevel = AddAttack;

        if (addLevel > 0)
        {
            return string.Empty;
        }
        return string.Empty;
    }

    private float OnAdd(int talentID)
    {
        float add = 0.0f;

        // ContainsKey is checked before each indexer read, so a talent the user never chose adds 0
        // instead of throwing.
        if (GameDataMng.UserInfo.Talents.ContainsKey(talentID) && GameDataMng.UserInfo.Talents[talentID] > 0)
        {
            // 玩家点了兵种天赋
            int level = GameDataMng.UserInfo.Talents[talentID];
            add = GameDataMng.GameInfo.TalentDetail[talentID].TalentInfo[level].Value;
        }

        // Cards in the main lineup also get talent 2's value added on top.
        if (GameDataMng.UserInfo.mainCards.Contains(ID))
        {
            // 这个武将是玩家出征武将，所以武将被统一强化天赋加成
            float extraAdd = 0.0f;
            if (GameDataMng.UserInfo.Talents.ContainsKey(2) && GameDataMng.UserInfo.Talents[2] > 0)
            {
                int level = GameDataMng.UserInfo.Talents[2];
                extraAdd = GameDataMng.GameInfo.TalentDetail[2].TalentInfo[level].Value;
            }
            add += extraAdd;
        }
        return add;
    }
    /// <summary>
    /// 获得附加的防御力
    /// </summary>
    /// <returns>The add defence.</returns>
    public string GetAddDefence()
    {
        int addLevel = AddDefence;
        if (addLevel > 0)
        {
            return string.Empty;
        }
        return string.Empty;
    }
    /// <summary>
    /// 获得附加的生命值
    /// </summary>
    /// <returns>The add HP.</returns>
    public string GetAddHP()
    {
        int addLevel = AddHP;
        if (addLevel > 0)
        {
            return string.Empty;
        }
        return string.Empty;
    }

    /// <summary>
    /// 确定武将的被动技能是否跟另外一张武将的被动技能相同
    /// </summary>
    /// <param name="cardInfo">Card info.</param>
    public bool IsSameSkill(OneCardInfo cardInfo)
    {
        if (cardInfo == null) 
        {
            return false;
        }
        return OrgSkill1 == cardInfo.OrgSkill1;
    }

    /// <summary>
    /// 用来从服务器传来的字符串解析相关信息.
    /// </summary>
    /// <returns>The from string.</returns>
    /// <param name="str">String.</param>
    public static object CreateFromString(string str)
    {
        return null;
    }

    /// <summary>
    /// 统计此卡片装备上的指定的minor type的类型与
    /// </summary>
    /// <returns>The minor attr.</returns>
    public int GetMinorAttr(int minorAttrType)
    {
        int n = 0;

        foreach (OneEquipInfo oneEquipInfo in Equips)
        {
            // Empty slots are skipped.
            if (oneEquipInfo == null)
                continue;
            // The else-if means one equipment piece adds at most one value, even if both of its
            // minor attributes match the requested type.
            if (oneEquipInfo.MinorAttr1 == minorAttrType)
            {
                n += oneEquipInfo.MinorAttrValue1;
            }
            else if (oneEquipInfo.MinorAttr2 == minorAttrType)
            {
                n += oneEquipInfo.MinorAttrValue2;
            }
        }
        return n;
    }

    // 得到本体的ID
    private int getBaseID(int orgID)
    {
        // Keeps the part above 1000 and reduces the last three digits modulo 200. For example,
        // 3450 becomes 3050, and 3125 stays 3125.
        int OrgID = orgID % 1000;
        return orgID / 1000 * 1000 + (OrgID - OrgID / 200 * 200);
    }

    public int GetBaseID()
    {
        return getBaseID(_orgCardId);
    }

    /// <summary>
    /// 根据ID确定两张卡片是否相同
    /// </summary>
    public override bool Equals(object obj)
    {
        // Equality depends only on ID. GetHashCode is not overridden here, so in hashed
        // collections two equal cards can still land in different buckets.
        return (obj is OneCardInfo) && ((OneCardInfo)obj).ID == this.ID;
    }

    /// <summary>
    /// 返回武将是否已经上阵
    /// </summary>
    public bool IsShangZhen()
    {
        // Discard is -1 and Own is 0, so only ZhuJiang and any higher status count as placed in
        // the lineup.
        return UseStatus >= (int)CardUseStatues.ZhuJiang;
    }

    /// <summary>
    /// 判定是否是素材武将
    /// </summary>
    public bool IsSuCaiCard()
    {
        // The range is exclusive at both ends, so only 5001 through 5019 count.
        return OrgCardID < 5020 && OrgCardID > 5000;
    }

    /// <summary>
    /// 是否已经突破到最高级
    /// </summary>
    /// <returns><c>true</c> if this instance is break through max level otherwise, <c>false</c>.</returns>
    public bool IsBreakThroughMax()
    {
        Dictionary<int, int> juexingDict;
        int MaxStep = 0;
        // Steps mapped to -1 are ignored. If there is no table for Grade - 1, MaxStep stays 0, and
        // any ComN above 0 counts as maxed.
        if (GameDataMng.GameInfo.GodCardJuexing.TryGetValue(Grade - 1, out juexingDict))
        {
            foreach (KeyValuePair<int, int> pair in juexingDict)
            {
                if (pair.Value != -1)
                {
                    if (pair.Key > MaxStep)
                        MaxStep = pair.Key;
                }
            }
        }
        return ComN > MaxStep;
    }

    /// <summary>
    /// 一键上阵计算属性
    /// </summary>
    /// <returns>返回指定属性类型的加成值</returns>
    /// <param name="type">属性类型</param>
    public int favorAttributeAdd(AttributeType type)
    {
        if (type == AttributeType.Null)
        {
            return 0;
        }
        int value = 0;

        foreach (KeyValuePair<int, GeneralFavorConfig> item in GameDataMng.GameInfo.SysFavorConfig)
        {
            GeneralFavorConfig favorConfig = item.Value;
            // The break assumes SysFavorConfig is enumerated in ascending ID order. Only the
            // levels up to Flevel add to the total.
            if (favorConfig.ID > this.Flevel)
            {
                break;
            }
            // The attribute type of each favor level is indexed by this card's ArmsID.
            if (favorConfig.type[this.ArmsID] != (int)type)
            {
                continue;
            }
            // The bonus is indexed by the grade of the card's base form, not by this card's own
            // grade.
            int grade = GameInfoHelp.GetOneCardInfo(this.GetBaseID()).Grade;
            value += favorConfig.value[grade];
        }

        return value;
    }

    /// <summary>
    /// 卡片的使用状态常量定义
    /// </summary>
    public enum CardUseStatues
    {
        Discard = -1,    // 已被吃
        Own = 0,              // 拥有
        ZhuJiang = 1          // 主将
    }
}
