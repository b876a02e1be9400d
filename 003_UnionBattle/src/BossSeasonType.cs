
/// <summary>
/// Kind of the running season (OneBossSeason.BossSeasonType): 0 the boss season (赤壁), 1 the PVP
/// season, as MainPageMeths and ZhanYiPage read it.
/// </summary>
public enum BossSeasonType
{
	Boss = 0,
	PVP = 1,
}
