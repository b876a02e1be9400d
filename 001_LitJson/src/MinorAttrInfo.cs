using ProtoBuf;
/// <summary>
/// 随机副属性信息
/// </summary>
[ProtoContract]
public class MinorAttrInfo
{
	/// <summary>
	/// 名称
	/// </summary>
	[ProtoMember(1)]
	public string Name;
	
	/// <summary>
	/// 类型编号
	/// </summary>
	[ProtoMember(2)]
	public int ID;
	
	/// <summary>
	/// 格式化后数值
	/// </summary>
	[ProtoMember(3)]
	public string Format;
	
	/// <summary>
	/// 权重
	/// </summary>
	[ProtoMember(4)]
	public int Rate;
}
