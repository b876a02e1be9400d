using ProtoBuf;

/// <summary>
/// 战火燎原设置buff消耗资金
/// </summary>
[ProtoContract]
public class WarBuffInfo
{
	/// <summary>
	/// 消耗资金 fund
	/// </summary>
	[ProtoMember(1)]
	public int Cost;
	
	/// <summary>
	/// buff
	/// </summary>
	[ProtoMember(2)]
	public int BuffEffect;
	
	/// <summary>
	/// 最大 次数
	/// </summary>
	[ProtoMember(3)]
	public int MaxCount;
	
}
