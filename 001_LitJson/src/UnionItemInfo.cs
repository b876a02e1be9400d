using ProtoBuf;

/// <summary>
/// 军团商店商品. Category picks the shop tab, Type the kind of goods that ItemID names; StartTime
/// and EndTime (unix seconds, both 0 for always) bound the sale.
/// </summary>
[ProtoContract]
public class UnionItemInfo
{
    [ProtoMember(1)]
    public int ID;
    [ProtoMember(2)]
    public int ItemID;
    [ProtoMember(3)]
    public int Type;
    [ProtoMember(4)]
    public int Category;
    [ProtoMember(5)]
    public string Descrip;
    [ProtoMember(6)]
    public int NeedUnionLevel;
    [ProtoMember(7)]
    public int NeedUnionScore;
    [ProtoMember(8)]
    public int PersonalScore;
    [ProtoMember(9)]
    public int PersonalMedal;
    [ProtoMember(10)]
    public int StartTime;
    [ProtoMember(11)]
    public int EndTime;
    [ProtoMember(12)]
    public int AutoUse;
    [ProtoMember(13)]
    public int Sort;
}
