/// <summary>
/// Plain record of a stage ID with its perfection total and troops consumed.
/// </summary>
public class CurrentFuBen
{
	public int Sid;

	public int PerfectionTotal;

	public int ConsumeTroops;
}
