/// <summary>
/// One exchange entry: a count, a source bagReward and a result bagReward.
/// </summary>
public class DuiHuanConfig
{
	public int Num;

	public bagReward source;

	public bagReward reward;
}
