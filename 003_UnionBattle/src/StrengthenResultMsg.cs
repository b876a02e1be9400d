/// <summary>
/// Carries a result, message type and main card's old and new experience.
/// </summary>
public class StrengthenResultMsg
{
    public string result;
    public string msgType;
    public int mainCardExp_old;
    public int mainCardExp_new;
}
