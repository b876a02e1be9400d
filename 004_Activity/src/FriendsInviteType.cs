/// <summary>
/// FriendsInviteInfo.IsInvite as the server sends it: 0 while the player can still be invited, 1 (CAN_INVITE, the name
/// the invite button's test reads) once an invitation is out; the button is enabled for any value but CAN_INVITE.
/// </summary>
public enum FriendsInviteType
{
    CAN_INVITE = 1
}
