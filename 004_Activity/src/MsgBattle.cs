/// <summary>
/// Battle message record. Equality uses only Time and UserID, so list searches treat two entries
/// from the same user at the same time as one.
/// </summary>
public class MsgBattle
{
	public int Type;

	public int Novice;

	public string Name;

	public int CityID;

	public int Gold;

	public string Result;

	public int Ambush;

	public int Time;

	public int UserID;

	public string Content;

	public bool NotRevenge = true;

	public override bool Equals(object obj)
	{
		MsgBattle msgBattle = (MsgBattle)obj;
		if (msgBattle != null && msgBattle.Time == Time && msgBattle.UserID == UserID)
		{
			return true;
		}
		return false;
	}
}
