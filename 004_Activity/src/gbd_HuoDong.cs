/// <summary>
/// Holds two static NineGrid layout sets: a translucent black RenWu/talkbg panel and a
/// HuoDong/blacklace frame, both fixed when the type initializes.
/// </summary>
public class gbd_HuoDong
{
    /// <summary>
    /// Uses the same talkbg texture, 55 by 57 area and vectors as gbd_JingJiu.txtbg, but is 455 by
    /// 90 and tinted black at about 50% alpha.
    /// </summary>
    public static GB_Goblin_Info talk_bg = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(30f, 24f),
                    new UnityEngine.Vector2(31f, 25f),
                    new UnityEngine.Rect(-227f, -45f, 455f, 90f),
                    new UnityEngine.Rect(0f, 0f, 55f, 57f),
                    new GB_CELL_ANIM_FRAME(0, "RenWu/talkbg", new UnityEngine.Color(0f, 0f, 0f, 0.5019608f))
                )
        );

    /// <summary>
    /// Its name refers to talk_bg, whose single cell is at position 0. BlackLace, the set that
    /// follows, also has one cell.
    /// </summary>
    public const int CI_talk_bg_bg = 0;
    /// <summary>
    /// A 120 by 128 area enlarged to 409 by 523, spanning -204..205 and -261..262.
    /// </summary>
    public static GB_Goblin_Info BlackLace = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(62f, 61f),
                    new UnityEngine.Vector2(63f, 62f),
                    new UnityEngine.Rect(-204f, -261f, 409f, 523f),
                    new UnityEngine.Rect(0f, 0f, 120f, 128f),
                    new GB_CELL_ANIM_FRAME(0, "HuoDong/blacklace", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );
}
