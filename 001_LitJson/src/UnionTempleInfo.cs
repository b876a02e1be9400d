using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// 军团神殿配置: the prayer levels, keyed by level.
/// </summary>
[ProtoContract]
public class UnionTempleInfo
{
    [ProtoMember(1)]
    public Dictionary<int, UnionPrayerInfo> PrayerConfig;
}
