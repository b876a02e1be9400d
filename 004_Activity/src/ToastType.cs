/// <summary>
/// FriendInfo.Toast as the server sends it: whether the player has toasted this friend today, and
/// whether the friend has toasted the player (then the toast is a return toast).
/// </summary>
public enum ToastType
{
    HaoYou = 0,
    HaoYouYiJingJiu = 1,
    SuanBangDing = 2,
    SuanBangYiJingJiu = 3
}
