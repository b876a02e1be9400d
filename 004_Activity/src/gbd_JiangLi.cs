/// <summary>
/// Holds static layout sets: a two-cell caishen_body figure, NineGrid frames and text backings, and
/// a two-cell list row. The CI_MysticalShopItem constants at the end name that row's cells by
/// position. Every tint in this file is white.
/// </summary>
public class gbd_JiangLi
{
    /// <summary>
    /// Both cells draw caishen_body with the same 320 by 464 second rect. The first rect spans x
    /// -320..0. The second has x 320 and width -320, so its xMax is 0 and it covers 0..320 with x
    /// and xMax swapped. Together the two cells make a figure 640 wide, spanning -232..232
    /// vertically.
    /// </summary>
    public static GB_Goblin_Info YaoJiangJi = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(-320f, -232f, 320f, 464f),
                    new UnityEngine.Rect(0f, 0f, 320f, 464f),
                    new GB_CELL_ANIM_FRAME(0, "JiangLi/caishen_body", new UnityEngine.Color(1f, 1f, 1f, 1f))
                ),
                new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(320f, -232f, -320f, 464f),
                    new UnityEngine.Rect(0f, 0f, 320f, 464f),
                    new GB_CELL_ANIM_FRAME(0, "JiangLi/caishen_body", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// A caishen_kuang cell widened from 127 to 227 at its 134 height, spanning -113..114 and
    /// -67..67. The vectors (60,66) and (61,67) lie one unit apart near the center of the 127 by
    /// 134 area.
    /// </summary>
    public static GB_Goblin_Info Kuang = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(60f, 66f),
                    new UnityEngine.Vector2(61f, 67f),
                    new UnityEngine.Rect(-113f, -67f, 227f, 134f),
                    new UnityEngine.Rect(0f, 0f, 127f, 134f),
                    new GB_CELL_ANIM_FRAME(0, "JiangLi/caishen_kuang", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// A comm/txtbg area, 63 by 143, widened to 631 at the same height, spanning -315..316 and
    /// -71..72.
    /// </summary>
    public static GB_Goblin_Info jiangli_txtbg = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(34f, 114f),
                    new UnityEngine.Vector2(29f, 29f),
                    new UnityEngine.Rect(-315f, -71f, 631f, 143f),
                    new UnityEngine.Rect(0f, 0f, 63f, 143f),
                    new GB_CELL_ANIM_FRAME(0, "comm/txtbg", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// A 63 by 648 area widened to 640 at the same 648 height, spanning -320..320 and -324..324.
    /// The first vector's y of 648 equals that height and the second vector's y is 0, so both y
    /// values sit on the area's edges.
    /// </summary>
    public static GB_Goblin_Info jizi = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(33f, 648f),
                    new UnityEngine.Vector2(30f, 0f),
                    new UnityEngine.Rect(-320f, -324f, 640f, 648f),
                    new UnityEngine.Rect(0f, 0f, 63f, 648f),
                    new GB_CELL_ANIM_FRAME(0, "jiangli/jizihuodong/bg", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// Two cells. The first is a Normal liebiao_small row, 629 by 177 with both rects the same
    /// size, spanning -314..315 and -88..89. The second is a NineGrid EditBox strip, 260 by 60,
    /// over x -150..110 and y -30..30, so it sits slightly left of the row's center.
    /// </summary>
    public static GB_Goblin_Info MysticalShopItem = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(-314f, -88f, 629f, 177f),
                    new UnityEngine.Rect(0f, 0f, 629f, 177f),
                    new GB_CELL_ANIM_FRAME(0, "ListSource/liebiao_small", new UnityEngine.Color(1f, 1f, 1f, 1f))
                ),
                new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(8f, 8f),
                    new UnityEngine.Vector2(31f, 39f),
                    new UnityEngine.Rect(-150f, -30f, 260f, 60f),
                    new UnityEngine.Rect(0f, 0f, 39f, 47f),
                    new GB_CELL_ANIM_FRAME(0, "CommonBg/EditBox", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// These two values follow the cell order of MysticalShopItem: 0 is the liebiao_small row and 1
    /// is the EditBox strip. The names stay accurate only while that order is unchanged.
    /// </summary>
    public const int CI_MysticalShopItem_bg = 0;
    public const int CI_MysticalShopItem_txtbg = 1;
}
