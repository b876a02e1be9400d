
/// <summary>
/// Eleven members numbered 0 to 10 in declared order, with KaPai as 0.
/// </summary>
public enum baoXiaoNeiRongType
{
    KaPai,
    HuFu,
    DaoJu,
    TongQian,
    YuanBao,
    WuJiangLan,
    VIP,
    ZhanGong,
    GongXian,
    Bomb,
    ZiZhong
}
