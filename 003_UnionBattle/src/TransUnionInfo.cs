using System.Collections.Generic;

/// <summary>
/// 服务器传来的TransUnion的信息结构体
/// </summary>
public class TransUnionInfo
{
    /// <summary>
    /// 联盟名字
    /// </summary>
    public string UnionName;

    /// <summary>
    /// 已经运走的车辆数
    /// </summary>
    public int LessCountYL;

    /// <summary>
    /// 已经被骚扰的车辆数
    /// </summary>
    public int LessCountQD;

    /// <summary>
    /// 已经被敌对骚扰的车辆数
    /// </summary>
    public int LessCountFC;

    /// <summary>
    /// van CD
    /// </summary>
    public int CoolingQD;

    /// <summary>
    /// 舞龟列表
    /// </summary>
    public Dictionary<int, WuGuiUserInfo> Wgyl;

    /// <summary>
    /// Keyed by an int; these are the entries that TransTool.Init(car, info, yPos) consumes.
    /// </summary>
    public Dictionary<int, TransUserInfo> CarInfo;
}
