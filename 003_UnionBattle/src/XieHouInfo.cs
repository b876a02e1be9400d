/// <summary>
/// Plain field holder whose NickName, MainCardID and Intimacy XieHouPanel displays.
/// </summary>
public class XieHouInfo
{
    public int ID;
    public string NickName;
    public int Level;
    public int MainCardID;
    public int Intimacy;
    public int Tili;
}
