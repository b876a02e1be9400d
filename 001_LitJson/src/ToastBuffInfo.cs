using System;
using ProtoBuf;

/// <summary>
/// 时空之刃信息
/// </summary>
[ProtoContract]
public class ToastBuffItem 
{
    /// <summary>
    /// ID
    /// </summary>
    [ProtoMember(1)]
    public int ID;

	/// <summary>
	/// 加成名称(策用)
	/// </summary>
	[ProtoMember(2)]
	public string Name;

    /// <summary>
    /// 加成属性
    ///攻击:1
    ///防御:2
    ///生命:3
    /// </summary>
    [ProtoMember(3)]
    public int Attr;

    /// <summary>
    /// 出现概率
    /// </summary>
    [ProtoMember(4)]
    public int Toast;

    /// <summary>
    /// 加成类型
    /// </summary>
    [ProtoMember(5)]
    public int Type;

    /// <summary>
    /// 持续回合数
    /// </summary>
    [ProtoMember(6)]
    public int Time;
}

/// <summary>
/// 加成属性的类型
/// </summary>
[ProtoContract]
public enum ToastBuffType
{
	/// <summary>
	/// 攻击
	/// </summary>
	ATTACK = 1,

	/// <summary>
	/// 防御
	/// </summary>
	DEF = 2,

	/// <summary>
	/// 生命
	/// </summary>
	LIFE = 3,
}
