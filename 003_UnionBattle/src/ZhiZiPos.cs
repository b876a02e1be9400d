/// <summary>
/// Sites of a boss card on the battle field (BattleCardInfo.Site); the boss seats are drawn larger.
/// </summary>
public enum ZhiZiPos
{
    Zuo_1 = 1,
    Zuo_2 = 2,
    Zuo_3 = 3,
}
