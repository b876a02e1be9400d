/// <summary>
/// Announcement message with a type, a text and an object value. The second constructor sets type
/// and text.
/// </summary>
public class GongGaoMsg
{
	public int Type;

	public string Text;

	public int Obj;

	public GongGaoMsg()
	{
	}

	public GongGaoMsg(int Type, string Text)
	{
		this.Type = Type;
		this.Text = Text;
	}
}
