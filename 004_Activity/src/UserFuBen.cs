/// <summary>
/// Plain record of one stage: cost, troop counts for both sides, level, colour and bagReward.
/// </summary>
public class UserFuBen
{
	public int Complete;

	public int Event;

	public int ID;

	public string Name;

	public int Consume;

	public int Number;

	public int Arms;

	public int Color;

	public int Level;

	public int MyTroops;

	public int EnemyTroops;

	public int MyTotalTroops;

	public int EnemyTotalTroops;

	public bagReward BagReward;
}
