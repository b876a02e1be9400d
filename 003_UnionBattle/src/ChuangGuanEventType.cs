/// <summary>
/// Error is -1, so NoEvent is 0 and the default, and later members count upward from 1.
/// </summary>
public enum ChuangGuanEventType
{
    Error = -1,
    NoEvent,
    GoldEvent,
    YuanBaoEvent,
    CardEvent,
    TroveEvent,
    StrangerEvent,
    FriendEvent,
    AreaEvent,
    TongBaoXiangEvent,
    YinBaoXiangEvent,
    JinBaoXiangEvent,
    BossEvent,
    HongBaoEvent,
    EquipEvent,
    PVPEvent
}
