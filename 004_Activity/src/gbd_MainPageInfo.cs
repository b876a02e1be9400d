/// <summary>
/// Holds one static NineGrid backing built from MainPageInfo/txtbg, fixed when the type
/// initializes.
/// </summary>
public class gbd_MainPageInfo
{
    /// <summary>
    /// A 30 by 29 area enlarged to 233 by 155, spanning -116..117 and -77..78. The vectors (14,14)
    /// and (15,16) lie near the area's center.
    /// </summary>
    public static GB_Goblin_Info txtbg = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(14f, 14f),
                    new UnityEngine.Vector2(15f, 16f),
                    new UnityEngine.Rect(-116f, -77f, 233f, 155f),
                    new UnityEngine.Rect(0f, 0f, 30f, 29f),
                    new GB_CELL_ANIM_FRAME(0, "MainPageInfo/txtbg", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );
}
