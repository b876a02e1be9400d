/// <summary>
/// Plain record of a system message: type, content and time.
/// </summary>
public class MsgSystem
{
	public int Type;

	public string Content;

	public int Time;
}
