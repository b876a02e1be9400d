/// <summary>
/// FriendsInviteInfo.IsInvite as the server sends it: 0 (CAN_INVITE) while the player can still be invited, 1 once an
/// invitation is out; the invite button is enabled only for CAN_INVITE.
/// </summary>
public enum FriendsInviteType
{
    CAN_INVITE = 0
}
