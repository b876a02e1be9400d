using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// 异界区域: one area of the city map, its cities and the reward for taking it.
/// </summary>
[ProtoContract]
public class OneAreaInfo
{
    [ProtoMember(1)]
    public int ID;
    [ProtoMember(2)]
    public string Name;
    [ProtoMember(3)]
    public Dictionary<int, int> AreaCityID;    // 区域内的城市ID
    [ProtoMember(4)]
    public int RewardID;                        // BagReward的ID, 0为无奖励
    [ProtoMember(5)]
    public string Image;                        // 区域地图图片
}
