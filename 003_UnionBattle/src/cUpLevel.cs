/// <summary>
/// Plain data holder with old and new values for three user counters.
/// </summary>
public class cUpLevel
{
	public int userOldEnergy;

	public int userNewEneygy;

	public int userOldColumn;

	public int userNewColumn;

	public int userOldMaxFriend;

	public int userNewMaxFriend;
}
