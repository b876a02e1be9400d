/// <summary>
/// Gift message record. The second constructor copies each of the seven fields from another
/// instance.
/// </summary>
public class MsgGift
{
	public int ID;

	public int Type;

	public string Name;

	public int Vip;

	public string Content;

	public int Params;

	public int Time;

	public MsgGift()
	{
	}

	public MsgGift(MsgGift msgGift)
	{
		ID = msgGift.ID;
		Type = msgGift.Type;
		Name = msgGift.Name;
		Vip = msgGift.Vip;
		Content = msgGift.Content;
		Params = msgGift.Params;
		Time = msgGift.Time;
	}
}
