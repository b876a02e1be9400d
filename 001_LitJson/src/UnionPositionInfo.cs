using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// 公会职位信息
/// </summary>
[ProtoContract]
public class UnionPositionInfo
{
    /// <summary>
    /// 职位名称
    /// </summary>
    [ProtoMember(1)]
    public string Name;
    /// <summary>
    /// 权限
    /// </summary>
    [ProtoMember(2)]
    public Dictionary<int,int> Permission;
    /// <summary>
    /// 解锁配置
    /// </summary>
    [ProtoMember(3)]
    public Dictionary<int,int> UnlockConfig;

    /// <summary>
    /// 公会buff
    /// </summary>
    [ProtoMember(4)]
    public string Effect1;
    /// <summary>
    /// effect1 影响值
    /// </summary>
    [ProtoMember(5)]
    public float Effect2;
}
