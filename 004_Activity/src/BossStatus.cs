/// <summary>
/// BossInfo.bossStatus as the server sends it (0: no boss); BossInfo.getBossStatus reports an
/// unlocked boss whose time has run out as fail.
/// </summary>
public enum BossStatus
{
    UnLock = 1,
    fail = 2,
    TaoPao = 3
}
