/// <summary>
/// Holds three static layout sets, all with white tint: a two-cell title, a row of four text-glyph
/// images and a two-strip divider. The data is fixed when the type initializes and is only read by
/// other code. The CI_HuoDe_txt constants are 0 to 3, one per cell of HuoDe in declaration order.
/// </summary>
public class gbd_GainCardInfo
{
    /// <summary>
    /// Two cells. The first is a NineGrid comm/TopTextBG backing whose 461 by 47 area becomes 121
    /// high at the same 461 width, spanning -230..231 and -60..61. The second is a Normal
    /// Title_GainCard_2 image, 551 by 94 with both rects the same size, spanning -275..276 and
    /// -61..33. It is about 45 units wider than the backing on each side.
    /// </summary>
    public static GB_Goblin_Info Title_GainCard = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(0f, 33f),
                    new UnityEngine.Vector2(0f, 34f),
                    new UnityEngine.Rect(-230f, -60f, 461f, 121f),
                    new UnityEngine.Rect(0f, 0f, 461f, 47f),
                    new GB_CELL_ANIM_FRAME(0, "comm/TopTextBG", new UnityEngine.Color(1f, 1f, 1f, 1f))
                ),
                new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(-275f, -61f, 551f, 94f),
                    new UnityEngine.Rect(0f, 0f, 551f, 94f),
                    new GB_CELL_ANIM_FRAME(0, "GainCardInfo/Title_GainCard_2", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// Values 0 to 3 line up with the four cells of HuoDe, in order: txt_huo, txt_de, txt_wu and
    /// txt_jiang.
    /// </summary>
    public const int CI_HuoDe_txt_0 = 0;
    public const int CI_HuoDe_txt_1 = 1;
    public const int CI_HuoDe_txt_2 = 2;
    public const int CI_HuoDe_txt_3 = 3;
    /// <summary>
    /// Four glyph cells, each 78 by 87 with both rects the same size, with x starting at -148, -73,
    /// -1 and 71. The steps between them are 75, 72 and 72, shorter than the 78 width, so
    /// neighbours overlap by 3, 6 and 6 units. The whole row spans -148..149.
    /// </summary>
    public static GB_Goblin_Info HuoDe = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(-148f, -43f, 78f, 87f),
                    new UnityEngine.Rect(0f, 0f, 78f, 87f),
                    new GB_CELL_ANIM_FRAME(0, "GainCardInfo/txt_huo", new UnityEngine.Color(1f, 1f, 1f, 1f))
                ),
                new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(-73f, -43f, 78f, 87f),
                    new UnityEngine.Rect(0f, 0f, 78f, 87f),
                    new GB_CELL_ANIM_FRAME(0, "GainCardInfo/txt_de", new UnityEngine.Color(1f, 1f, 1f, 1f))
                ),
                new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(-1f, -43f, 78f, 87f),
                    new UnityEngine.Rect(0f, 0f, 78f, 87f),
                    new GB_CELL_ANIM_FRAME(0, "GainCardInfo/txt_wu", new UnityEngine.Color(1f, 1f, 1f, 1f))
                ),
                new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(71f, -43f, 78f, 87f),
                    new UnityEngine.Rect(0f, 0f, 78f, 87f),
                    new GB_CELL_ANIM_FRAME(0, "GainCardInfo/txt_jiang", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// Two strips from the same texture, both 634 wide. The first cell's second rect covers y 0..12
    /// and its first rect sits at y 49..61. The second cell's second rect covers y 15..22 and its
    /// first rect sits at y -101..-94.
    /// </summary>
    public static GB_Goblin_Info MidBG_Treasure = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(-318f, 49f, 634f, 12f),
                    new UnityEngine.Rect(0f, 0f, 634f, 12f),
                    new GB_CELL_ANIM_FRAME(0, "GainCardInfo/MidBG_Treasure", new UnityEngine.Color(1f, 1f, 1f, 1f))
                ),
                new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(-317f, -101f, 634f, 7f),
                    new UnityEngine.Rect(0f, 15f, 634f, 7f),
                    new GB_CELL_ANIM_FRAME(0, "GainCardInfo/MidBG_Treasure", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );
}
