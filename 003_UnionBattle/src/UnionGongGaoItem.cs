/// <summary>
/// Plain data record with a user ID, title, content and integer time.
/// </summary>
class UnionGongGaoItem 
{
    public int UserID;
    public string Title;
    public string Content;
    public int Time;
}
