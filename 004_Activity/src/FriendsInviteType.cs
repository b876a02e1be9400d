/// <summary>
/// FriendsInviteInfo.IsInvite as the server sends it: 0 while the player can still be invited.
/// </summary>
public enum FriendsInviteType
{
    CAN_INVITE = 0
}
