/// <summary>
/// Ten members numbered implicitly from 0, so WanJiaZhanDou is the default.
/// </summary>
public enum FightFromType
{
    WanJiaZhanDou,
    WanJiaQieCuo,
    ChuangGuanBoss,
    ChuangGuanBossDemo1,
    ChuangGuanBossDemo2,
    BossWithoutResult,
    TiaoZhanBoss,
    PVP,
    UnionBattle,
    UnionTransQD
}
