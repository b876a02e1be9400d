/// <summary>
/// Plain record of a player shown for inviting, together with their invite state.
/// </summary>
public class FriendsInviteInfo
{
	public int UserID;

	public int MainCardID;

	public string NickName;

	public int Level;

	public int Soul;

	public FriendsInviteType IsInvite;

	public int Vip;
}
