using ProtoBuf;
using System;

/// <summary>
/// 日期相加
/// </summary>
[ProtoContract]
public class BossRankButtonInfo {

	/// <summary>
	/// 日期几天相加
	/// </summary>
	[ProtoMember(1)]
	public int Season;

	/// <summary>
	/// Field 2 carries no description here; its meaning rests on whatever reads it.
	/// </summary>
	[ProtoMember(2)]
	public int Type;

	/// <summary>
	/// 时间
	/// </summary>
	[ProtoMember(3)]
	public int Time;
}
