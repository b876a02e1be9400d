/// <summary>
/// Cells of the card goblin (gbd_comm.CommonCard): background, head image, frame, arm icon and the
/// black cover.
/// </summary>
public enum CommonCard_Index
{
    Bg = gbd_comm.CI_CommonCard_bg,
    Bottom = gbd_comm.CI_CommonCard_card,
    Frame = gbd_comm.CI_CommonCard_kuang,
    Arm = gbd_comm.CI_CommonCard_bingzhong,
    XiaoHei = gbd_comm.CI_CommonCard_blackeffect,
}
