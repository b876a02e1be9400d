/// <summary>
/// Plain record of one stage's progress: completion, three find values, recovery state, a count and
/// boss defeat.
/// </summary>
public class OneStageCrossingInfo
{
	public int ID;

	public int MapInfoID;

	public int Complete;

	public int Find1;

	public int Find2;

	public int Find3;

	public int IsRecovery;

	public int Count;

	public int BossDefeated;
}
