/// <summary>
/// Talent ids of GameInfo.TalentDetail and UserInfo.Talents that the pages look up by name.
/// </summary>
public enum TALENT_ID
{
    /// <summary>Raises the share of silver taken when plundering.</summary>
    LUEDUO_RATE = 13,
}
