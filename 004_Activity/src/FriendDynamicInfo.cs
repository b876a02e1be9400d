/// <summary>
/// Plain record of one friend event: friend, name, type, parameter, time and VIP level.
/// </summary>
public class FriendDynamicInfo
{
	public int FriendID;

	public string Name;

	public string Type;

	public int Params;

	public int Time;

	public int Vip;
}
