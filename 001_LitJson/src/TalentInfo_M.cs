using ProtoBuf;
using System.Collections.Generic;
/// <summary>
/// 天赋信息
/// </summary>
[ProtoContract]
public class TalentInfo_M
{
    /// <summary>
    /// 天赋Id : 天赋信息 Key:线路     value：天赋内容
    /// </summary>
    [ProtoMember(1)]
	public Dictionary<int, TalentOrgInfo> TalentInfo;
}
