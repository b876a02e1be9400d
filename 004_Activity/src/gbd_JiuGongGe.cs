/// <summary>
/// Holds three static layout sets fixed when the type initializes: a tinted bg_Fang name strip and
/// two NineGrid frames built from ShouYe textures.
/// </summary>
public class gbd_JiuGongGe
{
    /// <summary>
    /// A bg_Fang strip, 132 by 21, spanning -66..66 and -10..11, tinted dark brown at about 35%
    /// alpha. Its second rect (0,2,5,1) is 5 wide and 1 high.
    /// </summary>
    public static GB_Goblin_Info PlayerNameBG = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(-66f, -10f, 132f, 21f),
                    new UnityEngine.Rect(0f, 2f, 5f, 1f),
                    new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0.14901961f, 0.11372549f, 0.06666667f, 0.34509805f))
                )
        );

    /// <summary>
    /// A kuang_0 area, 133 by 133, enlarged to 333 by 333. The rect spans -163..170 and -172..161,
    /// so its center is 3.5 units right of and 5.5 units below the origin.
    /// </summary>
    public static GB_Goblin_Info AccountKuang = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(67f, 67f),
                    new UnityEngine.Vector2(66f, 66f),
                    new UnityEngine.Rect(-163f, -172f, 333f, 333f),
                    new UnityEngine.Rect(0f, 0f, 133f, 133f),
                    new GB_CELL_ANIM_FRAME(0, "ShouYe/kuang_0", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// A kuang_1 area, 76 by 76, enlarged to 176 by 176 and centered on the origin, spanning
    /// -88..88 on both axes. The vectors are (30,30) and (40,40).
    /// </summary>
    public static GB_Goblin_Info TextBg = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(30f, 30f),
                    new UnityEngine.Vector2(40f, 40f),
                    new UnityEngine.Rect(-88f, -88f, 176f, 176f),
                    new UnityEngine.Rect(0f, 0f, 76f, 76f),
                    new GB_CELL_ANIM_FRAME(0, "ShouYe/kuang_1", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );
}
