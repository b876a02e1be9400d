using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
// Disable warnings about obsolete members, unused members and members that
// hide other members.

#pragma warning disable 612, 672, 109, 114, 219, 3021
#pragma warning restore 169, 1591
#pragma warning disable 169

#region Designer generated code

public sealed partial class MyGameInfoSerializer : TypeModel {
    /// <summary>
    /// Maps each data type to its fixed number. The numbers are positions, 0 to 115 with no gaps,
    /// and the capacity of 116 equals the entry count, so adding a type means appending the next
    /// number and raising the capacity. Renumbering an existing entry changes which reader handles
    /// that type.
    /// </summary>
    private static readonly Dictionary<Type, int> knownTypes = new Dictionary<Type, int>(116) {
        {typeof(GameInfo), 0},
        {typeof(KeyValuePair<int, UserLevelExpMax_t>), 1},
        {typeof(KeyValuePair<int, OneStageInfo>), 2},
        {typeof(KeyValuePair<int, OneTreasureScrap>), 3},
        {typeof(KeyValuePair<int, OneBoss>), 4},
        {typeof(KeyValuePair<int, OneSkillInfo>), 5},
        {typeof(KeyValuePair<int, CardOrgAttr>), 6},
        {typeof(KeyValuePair<int, BigCrossing>), 7},
        {typeof(KeyValuePair<int, OneAreaInfo>), 8},
        {typeof(KeyValuePair<int, OneAreaCityInfo>), 9},
        {typeof(KeyValuePair<int, CardArmInfo>), 10},
        {typeof(KeyValuePair<int, PhotoInfo_m>), 11},
        {typeof(KeyValuePair<int, int>), 12},
        {typeof(KeyValuePair<int, TalentType>), 13},
        {typeof(KeyValuePair<int, TalentInfo_M>), 14},
        {typeof(KeyValuePair<int, BattleAward>), 15},
        {typeof(KeyValuePair<int, FightCityReward>), 16},
        {typeof(KeyValuePair<int, SkillUpgradedataInfo>), 17},
        {typeof(KeyValuePair<int, ToastBuffItem>), 18},
        {typeof(KeyValuePair<int, cTask>), 19},
        {typeof(KeyValuePair<int, LineupEffectInfo>), 20},
        {typeof(KeyValuePair<int, Dictionary<int, int>>), 21},
        {typeof(KeyValuePair<int, Dictionary<int, Dictionary<int, OneStageInfo>>>), 22},
        {typeof(KeyValuePair<int, string>), 23},
        {typeof(KeyValuePair<int, StreakBuffItem>), 24},
        {typeof(KeyValuePair<int, VipInfo>), 25},
        {typeof(KeyValuePair<int, NoviceInfo>), 26},
        {typeof(JingYingData), 27},
        {typeof(KeyValuePair<int, NoviceGift>), 28},
        {typeof(KeyValuePair<int, EquipOrgAttr>), 29},
        {typeof(KeyValuePair<int, YuanCardCon>), 30},
        {typeof(KeyValuePair<int, ZhanChangBoss>), 31},
        {typeof(KeyValuePair<int, JunXianInfo>), 32},
        {typeof(KeyValuePair<int, bagReward>), 33},
        {typeof(UnionConfig), 34},
        {typeof(XiLianConfig), 35},
        {typeof(KeyValuePair<int, MinorAttrInfo>), 36},
        {typeof(YunLiangConfig), 37},
        {typeof(XunlianDazheInfo), 38},
        {typeof(KeyValuePair<string, string>), 39},
        {typeof(KeyValuePair<int, EquipSkillInfo>), 40},
        {typeof(CardAnyOtherAttr), 41},
        {typeof(KeyValuePair<int, UnionItemInfo>), 42},
        {typeof(KeyValuePair<int, StageBossInfo>), 43},
        {typeof(KeyValuePair<int, GeneralFavorConfig>), 44},
        {typeof(KeyValuePair<int, FavorGiftInfo>), 45},
        {typeof(UserLevelExpMax_t), 46},
        {typeof(OneStageInfo), 47},
        {typeof(OneTreasureScrap), 48},
        {typeof(OneBoss), 49},
        {typeof(OneSkillInfo), 50},
        {typeof(CardOrgAttr), 51},
        {typeof(BigCrossing), 52},
        {typeof(OneAreaInfo), 53},
        {typeof(OneAreaCityInfo), 54},
        {typeof(CardArmInfo), 55},
        {typeof(PhotoInfo_m), 56},
        {typeof(TalentType), 57},
        {typeof(TalentInfo_M), 58},
        {typeof(BattleAward), 59},
        {typeof(FightCityReward), 60},
        {typeof(SkillUpgradedataInfo), 61},
        {typeof(ToastBuffItem), 62},
        {typeof(cTask), 63},
        {typeof(LineupEffectInfo), 64},
        {typeof(KeyValuePair<int, Dictionary<int, OneStageInfo>>), 65},
        {typeof(StreakBuffItem), 66},
        {typeof(VipInfo), 67},
        {typeof(NoviceInfo), 68},
        {typeof(NoviceGift), 69},
        {typeof(EquipOrgAttr), 70},
        {typeof(YuanCardCon), 71},
        {typeof(ZhanChangBoss), 72},
        {typeof(JunXianInfo), 73},
        {typeof(bagReward), 74},
        {typeof(KeyValuePair<int, UnionMissionInfo>), 75},
        {typeof(KeyValuePair<int, UnionBuffInfo>), 76},
        {typeof(KeyValuePair<int, UnionPositionInfo>), 77},
        {typeof(UnionTempleInfo), 78},
        {typeof(WarConfig), 79},
        {typeof(KeyValuePair<int, XiLianCost>), 80},
        {typeof(KeyValuePair<int, YanMoLimit>), 81},
        {typeof(KeyValuePair<int, XiLianExpInfo>), 82},
        {typeof(MinorAttrInfo), 83},
        {typeof(KeyValuePair<int, YunLiangCar>), 84},
        {typeof(KeyValuePair<int, YunLiangRewardConfig>), 85},
        {typeof(EquipSkillInfo), 86},
        {typeof(UnionItemInfo), 87},
        {typeof(StageBossInfo), 88},
        {typeof(GeneralFavorConfig), 89},
        {typeof(FavorGiftInfo), 90},
        {typeof(ZhanYiBoss), 91},
        {typeof(ZhenYingType), 92},
        {typeof(CardArmType), 93},
        {typeof(KeyValuePair<int, TalentOrgInfo>), 94},
        {typeof(LineupEffectType), 95},
        {typeof(SiteTyep), 96},
        {typeof(TargetTyep), 97},
        {typeof(KeyValuePair<int, NoviceReward>), 98},
        {typeof(KeyValuePair<int, NoviceCondition>), 99},
        {typeof(KeyValuePair<int, YuanCardRange>), 100},
        {typeof(UnionMissionInfo), 101},
        {typeof(UnionBuffInfo), 102},
        {typeof(UnionPositionInfo), 103},
        {typeof(KeyValuePair<int, UnionPrayerInfo>), 104},
        {typeof(WarBuffInfo), 105},
        {typeof(XiLianCost), 106},
        {typeof(YanMoLimit), 107},
        {typeof(XiLianExpInfo), 108},
        {typeof(YunLiangCar), 109},
        {typeof(YunLiangRewardConfig), 110},
        {typeof(TalentOrgInfo), 111},
        {typeof(NoviceReward), 112},
        {typeof(NoviceCondition), 113},
        {typeof(YuanCardRange), 114},
        {typeof(UnionPrayerInfo), 115},
    };

    /// <summary>
    /// Each _N reader serves the type registered under number N in knownTypes, so the suffix and
    /// that number must stay in step. A null value means nothing has been read yet, so reading
    /// starts from a default pair; otherwise the existing pair is passed in to be continued. Since
    /// KeyValuePair is a struct, the result is a new boxed value that the caller must keep rather
    /// than the object it passed in.
    /// </summary>
    internal static object _76(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, UnionBuffInfo>(), reader) : Read((KeyValuePair<int, UnionBuffInfo>)value, reader);
    internal static object _77(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, UnionPositionInfo>(), reader) : Read((KeyValuePair<int, UnionPositionInfo>)value, reader);
    internal static object _80(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, XiLianCost>(), reader) : Read((KeyValuePair<int, XiLianCost>)value, reader);
    internal static object _81(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, YanMoLimit>(), reader) : Read((KeyValuePair<int, YanMoLimit>)value, reader);
    internal static object _82(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, XiLianExpInfo>(), reader) : Read((KeyValuePair<int, XiLianExpInfo>)value, reader);
    internal static object _84(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, YunLiangCar>(), reader) : Read((KeyValuePair<int, YunLiangCar>)value, reader);
    internal static object _85(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, YunLiangRewardConfig>(), reader) : Read((KeyValuePair<int, YunLiangRewardConfig>)value, reader);
    /// <summary>
    /// Enum readers follow the same pattern. On null they start from the enum's default, which is
    /// the value 0, whether or not a member named for 0 exists. The Read overload then replaces it
    /// with the value found in the data.
    /// </summary>
    internal static object _92(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new ZhenYingType(), reader) : Read((ZhenYingType)value, reader);
    internal static object _93(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new CardArmType(), reader) : Read((CardArmType)value, reader);
    internal static object _94(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, TalentOrgInfo>(), reader) : Read((KeyValuePair<int, TalentOrgInfo>)value, reader);
    /// <summary>
    /// SiteTyep and TargetTyep are the registered type names, and the references must match them
    /// exactly, spelling included. Renaming only here would stop the code from compiling, and the
    /// type lookup keyed on these types would no longer line up.
    /// </summary>
    internal static object _95(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new LineupEffectType(), reader) : Read((LineupEffectType)value, reader);
    internal static object _96(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new SiteTyep(), reader) : Read((SiteTyep)value, reader);
    internal static object _97(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new TargetTyep(), reader) : Read((TargetTyep)value, reader);
    internal static object _98(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, NoviceReward>(), reader) : Read((KeyValuePair<int, NoviceReward>)value, reader);
    internal static object _99(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, NoviceCondition>(), reader) : Read((KeyValuePair<int, NoviceCondition>)value, reader);
    /// <summary>
    /// Numbers above 99 follow the same scheme. _100 reads the pair type registered as 100, and
    /// _104 reads the one registered as 104.
    /// </summary>
    internal static object _100(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, YuanCardRange>(), reader) : Read((KeyValuePair<int, YuanCardRange>)value, reader);
    internal static object _104(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, UnionPrayerInfo>(), reader) : Read((KeyValuePair<int, UnionPrayerInfo>)value, reader);
}

#pragma warning restore 169, 1591
#pragma warning restore 612, 672, 109, 114, 104
#endregion
