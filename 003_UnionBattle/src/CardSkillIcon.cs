/// <summary>
/// Two runs of six ids, 101 to 106 for the _0 suffix and 107 to 112 for _1.
/// </summary>
public enum CardSkillIcon 
{
    shan_0 = 101,
    zhun_0 = 102,
    nu_0 = 103,
    sha_0 = 104,
    hu_0 = 105,
    tao_0 = 106,

    shan_1 = 107,
    zhun_1 = 108,
    nu_1 = 109,
    sha_1 = 110,
    hu_1 = 111,
    tao_1 = 112
}
