using System.Collections.Generic;
using ProtoBuf;
/// <summary>
/// 战役魔王战信息
/// </summary>
[ProtoContract]
public class ZhanYiTowerInfo {
    /// <summary>
    /// 选择id
    /// </summary>
    [ProtoMember(1)]
    public int ID;
    /// <summary>
    /// 名称
    /// </summary>
    [ProtoMember(2)]
    public string Name;
    /// <summary>
    /// 提示
    /// </summary>
    [ProtoMember(3)]
    public string Tips;
    /// <summary>
    /// 推荐战力
    /// </summary>
    [ProtoMember(4)]
    public int TuiJianZhanLi;
    /// <summary>
    /// 消耗体力
    /// </summary>
    [ProtoMember(5)]
    public int XiaoHaoTiLi;
    /// <summary>
    /// 奖励
    /// </summary>
    [ProtoMember(6)]
    public Dictionary<int, int> Reward;

    /// <summary>
    /// 最大层数
    /// </summary>
    [ProtoMember(7)]
    public int MaxFloor;
}
