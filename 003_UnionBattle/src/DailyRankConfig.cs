/*
 * Protobuf-serialized record of four required integer fields, tagged 1 to 4 and written as
 * two's-complement varints: a reward ID, a rank, a type and a military value.
 */
using System;
using ProtoBuf;

[Serializable, ProtoContract(Name = @"DailyRankConfig")]
public class DailyRankConfig
{
    [ProtoMember(1, IsRequired = true, Name = @"rewardID", DataFormat = DataFormat.TwosComplement)]
    public int RewardID;

    [ProtoMember(2, IsRequired = true, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
    public int Rank;

    [ProtoMember(3, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
    public int Type;

    [ProtoMember(4, IsRequired = true, Name = @"military", DataFormat = DataFormat.TwosComplement)]
    public int Military;
}
