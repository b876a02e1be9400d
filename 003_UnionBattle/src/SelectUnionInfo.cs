/// <summary>
/// 选择联盟信息
/// </summary>
public class SelectUnionInfo
{
    /// <summary>
    /// 联盟Id
    /// </summary>
    public int ID;

    /// <summary>
    /// 联盟的敌对状态
    /// </summary>
    public int FuChou;

    /// <summary>
    /// 联盟的名字
    /// </summary>
    public string Name;

    /// <summary>
    /// 搬运车数量
    /// </summary>
    public int Num;
}
