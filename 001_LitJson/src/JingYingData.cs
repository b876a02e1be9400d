using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// 精英信息
/// </summary>
[ProtoContract]
public class JingYingData
{
	/// <summary>
	/// 精英名称
	/// </summary>
	[ProtoMember(2)]
	public string Name;

	/// <summary>
	/// 体力图标
	/// </summary>
	[ProtoMember(4)]
	public string Image;

	/// <summary>
	/// 精英描述
	/// </summary>
	[ProtoMember(5)]
	public string Descr;

	/// <summary>
	/// 奖励数据 
    /// 键值1：  铜钱奖励系数1.X
    ///     2：  经验奖励系数1.X (刷出特效 1.X:X 代表多少倍)
    ///     3：  暴击多倍奖励系数(刷出特效)
    ///     4：  中军奖励丢失几率(刷出特效)
    ///     5：  中军奖励系数1.X
    ///     6：  军令战功奖励系数1.X
	/// </summary>
	[ProtoMember(6)]
	public Dictionary<int, int> Reward;

	/// <summary>
	/// 次数
	/// </summary>
	[ProtoMember(7)]
	public int Count;

    /// <summary>
    /// 需要登录等级
    /// </summary>
    [ProtoMember(8)]
    public int NeedLevel;

    /// <summary>
    /// 通关的最大楼层
    /// </summary>
    [ProtoMember(9)]
    public int MaxFloor;
}
