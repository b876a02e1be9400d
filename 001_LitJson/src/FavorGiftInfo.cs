using ProtoBuf;

/// <summary>
/// 礼物信息
/// </summary>
[ProtoContract]
public class FavorGiftInfo
{
    /// <summary>
    /// 增加的好感度
    /// </summary>
    [ProtoMember(1)]
    public int addValue;
    /// <summary>
    /// 礼物品质
    /// </summary>
    [ProtoMember(2)]
    public int star;
}
