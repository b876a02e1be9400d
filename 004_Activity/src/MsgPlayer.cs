/// <summary>
/// Plain record of a player chat message: sender, name, VIP level, content and time.
/// </summary>
public class MsgPlayer
{
	public int SenderID;

	public string Name;

	public int Vip;

	public string Content;

	public int Time;
}
