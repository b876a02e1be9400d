/// <summary>
/// 攻击玩家信息
/// </summary>
public class WuGuiUserInfo
{
    /// <summary>
    /// 玩家ID
    /// </summary>
    public int UserID;

    /// <summary>
    /// 加时，单位为秒
    /// </summary>
    public int Time;

    /// <summary>
    /// 玩家名字
    /// </summary>
    public string Name;

    /// <summary>
    /// Equality uses only UserID, so the same player with another Time or Name counts as equal.
    /// </summary>
    public override bool Equals(object obj)
    {
        return obj is WuGuiUserInfo && ((WuGuiUserInfo)obj).UserID == UserID;
    }
}
