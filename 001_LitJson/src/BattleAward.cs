/*
 * Battle reward record serialized with protobuf: ID, award type and value as fields 1 to 3.
 */
using ProtoBuf;

/// <summary>
/// 战役奖励
/// </summary>
[ProtoContract]
public class BattleAward
{
    [ProtoMember(1)]
    public int ID;

    [ProtoMember(2)]
    public int AwardType;

    [ProtoMember(3)]
    public int Value;
}
