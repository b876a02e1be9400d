/*
 * Writes a game configuration object graph as protobuf and reads it back, using reflection over
 * each type's [ProtoMember] tags. protobuf-net calls GetKeyImpl to turn a type into its number in
 * knownTypes, then calls Serialize or Deserialize with that number. Serialize walks the value
 * through WriteMembers and WriteField. Deserialize maps the number back to a type and fills it
 * through ReadMembers and ReadField, which recurse into nested messages, lists and dictionaries.
 * The tag-to-member map for each type is built on first use and kept in a static cache guarded by
 * a lock. The numbered _ methods give KeyValuePair and enum reads an object-in, object-out shape.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
// Disable warnings about obsolete members, unused members and members that
// hide other members.

#pragma warning disable 612, 672, 109, 114, 219, 3021
#pragma warning restore 169, 1591
#pragma warning disable 169

#region Designer generated code

public sealed partial class MyGameInfoSerializer : TypeModel {
    /// <summary>
    /// Type-to-key table with 116 entries numbered 0 to 115, matching the initial capacity.
    /// GetKeyImpl reads it in the type-to-key direction and Deserialize searches it in the
    /// key-to-type direction, so each number must stay unique.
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
    /// Each of these reads a boxed KeyValuePair or enum. A null value is replaced by the default
    /// instance: for a pair that is Key 0 and Value null, and for an enum it is the member whose
    /// value is 0. The default is then passed to the generic Read overloads below.
    /// </summary>
    internal static object _76(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, UnionBuffInfo>(), reader) : Read((KeyValuePair<int, UnionBuffInfo>)value, reader);
    internal static object _77(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, UnionPositionInfo>(), reader) : Read((KeyValuePair<int, UnionPositionInfo>)value, reader);
    internal static object _80(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, XiLianCost>(), reader) : Read((KeyValuePair<int, XiLianCost>)value, reader);
    internal static object _81(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, YanMoLimit>(), reader) : Read((KeyValuePair<int, YanMoLimit>)value, reader);
    internal static object _82(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, XiLianExpInfo>(), reader) : Read((KeyValuePair<int, XiLianExpInfo>)value, reader);
    internal static object _84(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, YunLiangCar>(), reader) : Read((KeyValuePair<int, YunLiangCar>)value, reader);
    internal static object _85(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, YunLiangRewardConfig>(), reader) : Read((KeyValuePair<int, YunLiangRewardConfig>)value, reader);
    internal static object _92(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new ZhenYingType(), reader) : Read((ZhenYingType)value, reader);
    internal static object _93(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new CardArmType(), reader) : Read((CardArmType)value, reader);
    internal static object _94(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, TalentOrgInfo>(), reader) : Read((KeyValuePair<int, TalentOrgInfo>)value, reader);
    internal static object _95(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new LineupEffectType(), reader) : Read((LineupEffectType)value, reader);
    internal static object _96(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new SiteTyep(), reader) : Read((SiteTyep)value, reader);
    internal static object _97(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new TargetTyep(), reader) : Read((TargetTyep)value, reader);
    internal static object _98(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, NoviceReward>(), reader) : Read((KeyValuePair<int, NoviceReward>)value, reader);
    internal static object _99(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, NoviceCondition>(), reader) : Read((KeyValuePair<int, NoviceCondition>)value, reader);
    internal static object _100(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, YuanCardRange>(), reader) : Read((KeyValuePair<int, YuanCardRange>)value, reader);
    internal static object _104(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(new KeyValuePair<int, UnionPrayerInfo>(), reader) : Read((KeyValuePair<int, UnionPrayerInfo>)value, reader);

    /// <summary>
    /// The readers and writers below work from the [ProtoMember] tags by reflection: a class or a
    /// KeyValuePair (Key is tag 1, Value tag 2) is a message, a dictionary or list is its items
    /// repeated under the member's tag, int, long, bool and enums are varints, float is fixed32,
    /// double fixed64 and string length-delimited. Every value that is not null is written, zeros
    /// included, so a table comes back as it went in.
    /// </summary>
    static object Read<K, V>(KeyValuePair<K, V> value, ProtoReader reader) => ReadMembers(typeof(KeyValuePair<K, V>), value, reader);
    /// <summary>
    /// An enum is read as one bare varint through ReadField, not as a message with tagged fields.
    /// </summary>
    static object Read<T>(T value, ProtoReader reader) where T : struct, Enum => ReadField(typeof(T), value, reader);

    /// <summary>
    /// Any type not listed in knownTypes gets -1.
    /// </summary>
    protected override int GetKeyImpl(Type key)
    {
        int number;
        return knownTypes.TryGetValue(key, out number) ? number : -1;
    }

    /// <summary>
    /// The key is not used. WriteMembers takes the layout from value.GetType(), so value must not
    /// be null.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoWriter dest)
    {
        WriteMembers(value, dest);
    }

    /// <summary>
    /// This is a linear scan over the table on every call. If the key matches no entry, nothing is
    /// read from source and value comes back unchanged.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoReader source)
    {
        foreach (KeyValuePair<Type, int> pair in knownTypes)
            if (pair.Value == key)
                return ReadMembers(pair.Key, value, source);
        return value;
    }

    /// <summary>
    /// Cache from type to its members ordered by tag. Entries are added once and never removed, and
    /// every access goes through the lock in Members.
    /// </summary>
    static readonly Dictionary<Type, SortedDictionary<int, MemberInfo>> members = new Dictionary<Type, SortedDictionary<int, MemberInfo>>();

    /// <summary>
    /// Builds the tag map on the first call for a type and returns the cached map on later calls.
    /// Type.GetMembers() with no flags returns only public members, so a tagged private field is
    /// ignored.
    /// </summary>
    static SortedDictionary<int, MemberInfo> Members(Type type)
    {
        lock (members)
        {
            SortedDictionary<int, MemberInfo> found;
            if (!members.TryGetValue(type, out found))
            {
                found = new SortedDictionary<int, MemberInfo>();
                // KeyValuePair carries no [ProtoMember] attributes, so it needs the fallback below
                // to get its two tags.
                bool pair = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(KeyValuePair<,>);
                foreach (MemberInfo m in type.GetMembers())
                {
                    ProtoMemberAttribute attr = (ProtoMemberAttribute)Attribute.GetCustomAttribute(m, typeof(ProtoMemberAttribute));
                    // If two members share a tag, the one enumerated later replaces the earlier
                    // one.
                    if (attr != null)
                        found[attr.Tag] = m;
                    else if (pair && (m.Name == "Key" || m.Name == "Value") && m is PropertyInfo)
                        found[m.Name == "Key" ? 1 : 2] = m;
                }
                // A type with no tagged members is still cached, as an empty map. It then writes
                // no fields, and reading it skips every field.
                members[type] = found;
            }
            return found;
        }
    }

    /// <summary>
    /// Both helpers assume every cached member is a field or a property, which is all that Members
    /// stores here.
    /// </summary>
    static Type TypeOf(MemberInfo m) => m is FieldInfo ? ((FieldInfo)m).FieldType : ((PropertyInfo)m).PropertyType;
    static object Get(MemberInfo m, object obj) => m is FieldInfo ? ((FieldInfo)m).GetValue(obj) : ((PropertyInfo)m).GetValue(obj, null);

    internal static void WriteMembers(object value, ProtoWriter writer)
    {
        // The SortedDictionary makes fields go out in ascending tag order. For example,
        // KeyValuePair<int, string>(5, "a") writes tag 1 as varint 5, then tag 2 as "a".
        foreach (KeyValuePair<int, MemberInfo> m in Members(value.GetType()))
            WriteField(m.Key, Get(m.Value, value), writer);
    }

    static void WriteField(int tag, object value, ProtoWriter writer)
    {
        // A null member or list item writes nothing, so a list holding a, null, b is read back as
        // a, b.
        if (value == null)
            return;
        // Strings must be tested before the IEnumerable branch, because a string is also an
        // IEnumerable of chars.
        if (value is string)
        {
            ProtoWriter.WriteFieldHeader(tag, WireType.String, writer);
            ProtoWriter.WriteString((string)value, writer);
        }
        else if (value is float)
        {
            ProtoWriter.WriteFieldHeader(tag, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle((float)value, writer);
        }
        else if (value is double)
        {
            ProtoWriter.WriteFieldHeader(tag, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble((double)value, writer);
        }
        else if (value is long || value is bool || value is int || value is Enum)
        {
            ProtoWriter.WriteFieldHeader(tag, WireType.Variant, writer);
            // Convert.ToInt64 turns true into 1 and an enum into its underlying number. A negative
            // int is sign-extended to a 64-bit varint, which ReadInt32 accepts on the way back.
            ProtoWriter.WriteInt64(Convert.ToInt64(value), writer);
        }
        else if (value is IEnumerable)
        {
            // Each item is written under the parent's tag, with no wrapper. A dictionary yields
            // KeyValuePair items, and those fall to the message branch as Key/Value sub-messages.
            foreach (object item in (IEnumerable)value)
                WriteField(tag, item, writer);
        }
        else
        {
            // Any other type is written as a length-delimited sub-message. StartSubItem and
            // EndSubItem must be called as a pair so the length prefix covers exactly the nested
            // fields.
            ProtoWriter.WriteFieldHeader(tag, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(value, writer);
            WriteMembers(value, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Reads the fields of one message into value (a new instance when null) and returns it; a
    /// KeyValuePair is read into its two parts and made at the end.
    /// </summary>
    internal static object ReadMembers(Type type, object value, ProtoReader reader)
    {
        // The target type needs a public parameterless constructor, unless it is a struct. For
        // KeyValuePair this gives Key default and Value null.
        if (value == null)
            value = Activator.CreateInstance(type);
        SortedDictionary<int, MemberInfo> fields = Members(type);
        bool pair = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(KeyValuePair<,>);
        // The pair parts start from the current Key and Value, so a tag missing from the stream
        // keeps its old part.
        object[] parts = pair ? new object[] { Get(fields[1], value), Get(fields[2], value) } : null;
        int field;
        // ReadFieldHeader returns 0 at the end of the current sub-item or stream, and that ends
        // the loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            MemberInfo m;
            // Tags with no matching member are skipped, so extra fields in the data do not stop
            // the read.
            if (!fields.TryGetValue(field, out m))
                reader.SkipField();
            else if (pair)
                parts[field - 1] = ReadField(TypeOf(m), parts[field - 1], reader);
            else if (m is FieldInfo)
                ((FieldInfo)m).SetValue(value, ReadField(TypeOf(m), Get(m, value), reader));
            else
                ((PropertyInfo)m).SetValue(value, ReadField(TypeOf(m), Get(m, value), reader), null);
        }
        // KeyValuePair has no setters, so it is built once from the collected parts through its
        // (key, value) constructor.
        return pair ? Activator.CreateInstance(type, parts) : value;
    }

    /// <summary>
    /// Reads one occurrence of a field: a scalar, a message merged into value, or one item added
    /// to the dictionary or list in value.
    /// </summary>
    static object ReadField(Type type, object value, ProtoReader reader)
    {
        // A scalar ignores the existing value. If its tag appears more than once, the last
        // occurrence wins.
        if (type == typeof(string)) return reader.ReadString();
        if (type == typeof(int)) return reader.ReadInt32();
        if (type == typeof(long)) return reader.ReadInt64();
        if (type == typeof(bool)) return reader.ReadBoolean();
        if (type == typeof(float)) return reader.ReadSingle();
        if (type == typeof(double)) return reader.ReadDouble();
        // The enum is read as an int, matching the varint that Convert.ToInt64 wrote for any value
        // in the int range.
        if (type.IsEnum) return Enum.ToObject(type, reader.ReadInt32());
        if (typeof(IDictionary).IsAssignableFrom(type))
        {
            // Each call adds one entry, so a dictionary of N entries is built over N passes of the
            // ReadMembers loop. The dictionary type must be generic so its key and value types can
            // be taken.
            IDictionary dict = (IDictionary)(value ?? Activator.CreateInstance(type));
            Type pairType = typeof(KeyValuePair<,>).MakeGenericType(type.GetGenericArguments());
            // With a null value, the entry is read as a sub-message through the message branch
            // below, and ReadMembers builds the pair from its Key and Value.
            object item = ReadField(pairType, null, reader);
            // The entry is set through the indexer, so a repeated key replaces the earlier value.
            // For example, entries (3, a) then (3, b) leave only 3 mapped to b.
            dict[pairType.GetProperty("Key").GetValue(item, null)] = pairType.GetProperty("Value").GetValue(item, null);
            return dict;
        }
        if (typeof(IList).IsAssignableFrom(type))
        {
            IList list = (IList)(value ?? Activator.CreateInstance(type));
            // The item type comes from the list's first generic argument, so the list type must be
            // generic. Each call reads one item from one occurrence of the tag and appends it.
            list.Add(ReadField(type.GetGenericArguments()[0], null, reader));
            return list;
        }
        // StartSubItem reads the length prefix and limits reading to the nested message.
        // ReadMembers then stops when its loop reaches the end of that message, and EndSubItem
        // restores the outer limit.
        SubItemToken token = ProtoReader.StartSubItem(reader);
        value = ReadMembers(type, value, reader);
        ProtoReader.EndSubItem(token, reader);
        return value;
    }
}

#pragma warning restore 169, 1591
#pragma warning restore 612, 672, 109, 114, 104
#endregion
