using System.Collections.Generic;
using ProtoBuf;
/// <summary>
/// 洗练道具表
/// </summary>
[ProtoContract]
public class XiLianConfig {
    /// <summary>
    /// 洗练石类型
    /// </summary>
    [ProtoMember(1)]
    public Dictionary<int, XiLianCost> Cost;
    /// <summary>
    /// 什么等级减1属性 
    /// </summary>
    [ProtoMember(2)]
    public int LevelAddAttr;
    /// <summary>
    /// 洗练石种类显示的限制
    /// </summary>
    [ProtoMember(3)]
    public Dictionary<int, YanMoLimit> YanMoConfig;
    /// <summary>
    /// 武魂洗练石兑换
    /// </summary>
	[ProtoMember(4)]
	public Dictionary<int, XiLianExpInfo> ExpConfig;
}
