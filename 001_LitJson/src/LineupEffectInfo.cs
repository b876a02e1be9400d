using System;
using ProtoBuf;
/// <summary>
/// 阵营效果
/// </summary>
[ProtoContract]
public class LineupEffectInfo
{
    /// <summary>
    /// ID
    /// </summary>
    [ProtoMember(1)]
    public int ID;
    /// <summary>
    /// 类型
    /// </summary>
    [ProtoMember(2)]
    public LineupEffectType Type;
    /// <summary>
    /// 站位
    /// </summary>
    [ProtoMember(3)]
    public SiteTyep Site;
    /// <summary>
    /// 数量
    /// </summary>
    [ProtoMember(4)]
    public int Num;
    /// <summary>
    /// 参数
    /// </summary>
    [ProtoMember(5)]
    public string Params;
    /// <summary>
    /// 目标对象
    /// </summary>
    [ProtoMember(6)]
    public TargetTyep Target;
    /// <summary>
    /// 攻击 %
    /// </summary>
    [ProtoMember(7)]
    public int ATN;
    /// <summary>
    /// 防御 %
    /// </summary>
    [ProtoMember(8)]
    public int DEF;
    /// <summary>
    /// 生命 %
    /// </summary>
    [ProtoMember(9)]
    public int AHP;
    /// <summary>
    /// 阵营效果描述
    /// </summary>
    [ProtoMember(10)]
    public string Descr;
    /// <summary>
    /// 阵营效果名称
    /// </summary>
    [ProtoMember(11)]
    public string Name;
}

/// <summary>
/// 阵营效果类型
/// </summary>
public enum LineupEffectType
{
    /// <summary>
    /// 兵种
    /// </summary>
    BingZhong = 1,
    /// <summary>
    /// 属性
    /// </summary>
    ShuXing = 2,
    /// <summary>
    /// 指定位置
    /// </summary>
    ID = 3,
    /// <summary>
    /// 全体
    /// </summary>
    ZhuJiang = 4,
}
/// <summary>
/// 站位类型
/// </summary>
public enum SiteTyep
{
    /// <summary>
    /// 全军
    /// </summary>
    QuanJun = 0,
    /// <summary>
    /// 前锋
    /// </summary>
    Qian = 1,
    /// <summary>
    /// 中军
    /// </summary>
    Zhong = 2,
    /// <summary>
    /// 后军
    /// </summary>
    Hou = 3,
}
/// <summary>
/// 目标类型
/// </summary>
public enum TargetTyep
{
    /// <summary>
    /// 全军
    /// </summary>
    QuanJun = 0,
}

/// <summary>
/// 阵营类型
/// </summary>
[ProtoContract]
public enum ZhenYingType
{
    /// <summary>
    /// Value 0 covers every faction; the other values each name one faction.
    /// </summary>
    All = 0,
    wei = 1,
    shu = 2,
    wu = 3,
    qun = 4,
}

/// <summary>
/// 兵法指定ID类型
/// </summary>
[System.Obsolete("没有用到")]
public enum BingFaZhiDingIDType
{
    /// <summary>
    /// This enum is marked obsolete, so any use of it raises a compiler warning.
    /// </summary>
    nv = 1,
    jian = 2,
    gong = 3,
    dao = 4,
    shu = 5,
    yue = 6,
}
