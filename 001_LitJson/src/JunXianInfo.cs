using ProtoBuf;
/// <summary>
/// 军衔信息
/// </summary>
[ProtoContract]
public class JunXianInfo
{
	/// <summary>
	/// ID
	/// </summary>
	[ProtoMember(1)]
	public int MID;
	
	/// <summary>
	/// 军衔名称
	/// </summary>
	[ProtoMember(2)]
	public string Name;
	
	/// <summary>
	/// 加多少
	/// </summary>
	[ProtoMember(3)]
	public int add;
	
	/// <summary>
	/// 需要的军功
	/// </summary>
	[ProtoMember(4)]
	public int NeedExploit;
	
}
