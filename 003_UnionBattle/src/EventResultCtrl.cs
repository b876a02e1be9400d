/*
 * Plain data classes: an area event's city ID, and one player's event result fields such as level
 * and counts.
 */
using UnityEngine;

public class AreaEventResult
{
    public int CityID;
}

public class EventResultInfo
{
    public int ID;
    public string NickName;
    public int Level;
    public string head;
    /// <summary>
    /// 队长ID
    /// </summary>
    public int MainCardID;
    public int Intimacy;
    public int Number;
	public int goldSell;
}
