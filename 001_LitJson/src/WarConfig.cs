using ProtoBuf;
/// <summary>
/// 战火燎原表
/// </summary>
[ProtoContract]
public class WarConfig{
    /// <summary>
    /// 单个地块buff信息
    /// </summary>
    [ProtoMember(1)]
    public WarBuffInfo SingleBuff;

    /// <summary>
    /// 整个国家buff信息
    /// </summary>
    [ProtoMember(2)]
    public WarBuffInfo GroupBuff;

    /// <summary>
    /// 开始战斗时间 小时
    /// </summary>
    [ProtoMember(3)]
    public int StartTime;
    /// <summary>
    /// 结束战斗时间 小时
    /// </summary>
    [ProtoMember(4)]
    public int EndTime;

    /// <summary>
    /// 报名人数
    /// </summary>
    [ProtoMember(5)]
    public int ApplyNum;
    /// <summary>
    /// 开启等级
    /// </summary>
    [ProtoMember(6)]
    public int OpenLevel;
    /// <summary>
    /// 战火燎原 清除所有的冷却 的消费的公会资金
    /// </summary>
    [ProtoMember(7)]
    public int CoolingCost;
    /// <summary>
    /// 战火燎原守城并且购买了护盾的消费资金
    /// </summary>
    [ProtoMember(8)]
    public int HudunCost;
	
}
