/// <summary>
/// Intimacy tiers, lowest first; UserInfoUtils.getIntimacyType picks RenShi to ShengSiZhiJiao, and
/// CHU_JIAN is a stranger. The name is also the tier's texture under CardGroupItem/.
/// </summary>
public enum IntimacyType
{
    CHU_JIAN = 0,
    RenShi,
    ShuXi,
    ZhiJi,
    JieBai,
    ShengSiZhiJiao
}
