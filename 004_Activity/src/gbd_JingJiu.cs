/// <summary>
/// Holds one static NineGrid text backing built from the RenWu/talkbg texture, plus CI_txtbg_bg,
/// which equals the position of its only cell.
/// </summary>
public class gbd_JingJiu
{
    /// <summary>
    /// 441 by 58 with white tint, spanning -220..221. gbd_HuoDong.talk_bg uses the same area and
    /// vectors at a different size and tint.
    /// </summary>
    public static GB_Goblin_Info txtbg = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(30f, 24f),
                    new UnityEngine.Vector2(31f, 25f),
                    new UnityEngine.Rect(-220f, -29f, 441f, 58f),
                    new UnityEngine.Rect(0f, 0f, 55f, 57f),
                    new GB_CELL_ANIM_FRAME(0, "RenWu/talkbg", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    public const int CI_txtbg_bg = 0;
}
