/*
 * Protobuf contracts for the newcomer gift: a reward card whose attack, defense and HP are
 * strings, and a condition with a type and one int parameter.
 */
using System;
using ProtoBuf;

//新人礼数据
[ProtoContract]
public class NoviceReward
{
    [ProtoMember(1)]
    public int CardID;
    [ProtoMember(2)]
    public string Attack;
    [ProtoMember(3)]
    public string Defense;
    [ProtoMember(4)]
    public string HP;
    [ProtoMember(5)]
    public int ShowType;
}

[ProtoContract]
public class NoviceCondition
{
    [ProtoMember(1)]
    public string Name;
    [ProtoMember(2)]
    public int Type;
    [ProtoMember(3)]
    public int Params;
}
