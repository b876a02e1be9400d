/// <summary>
/// UserInfo.LoginAward as the server sends it: 0 while today's sign-in award is not yet taken.
/// </summary>
public enum LoginAwardType
{
    None = 0
}
