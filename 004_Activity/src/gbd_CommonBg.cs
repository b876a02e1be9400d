/// <summary>
/// Holds a fixed catalog of public static GB_Goblin_Info layout sets, each made of one or more
/// GB_CELL_INFO cells, and the runtime builds them all before first use. Every cell has a draw type
/// (Normal or NineGrid), two Vector2 values, two UnityEngine.Rect values and one GB_CELL_ANIM_FRAME
/// that names a texture path and a tint Color. Nothing here reads input. Other code reads these
/// fields, and the CI_ int constants beside some of them are all 0 and sit next to single-cell
/// sets. Every set passes 0f as its first argument and 0 as the frame's first argument. The fields
/// are static and not readonly, so assigning one replaces that layout for every reader in the
/// program.
/// </summary>
public class gbd_CommonBg
{
    /// <summary>
    /// Five cells. The first three are comm/bg_Fang strips tinted black at about 48% alpha, and
    /// their first rects meet end to end: -174..-96, -96..97 and 97..175. Together they form one
    /// band 349 wide and 30 high, roughly centered on the origin. Two huabian pieces follow. The
    /// fourth cell has width -64, so by Rect arithmetic its xMax is -110 + -64 = -174, which lands
    /// on the band's left edge. The fifth cell spans 111..175 and ends flush with the band's right
    /// edge.
    /// </summary>
    public static GB_Goblin_Info biaoti_bg = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(-174f, -16f, 78f, 30f),
                    new UnityEngine.Rect(0f, 1f, 1f, 1f),
                    new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0f, 0f, 0f, 0.47843137f))
                ),
                new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(-96f, -16f, 193f, 30f),
                    new UnityEngine.Rect(1f, 1f, 1f, 1f),
                    new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0f, 0f, 0f, 0.47843137f))
                ),
                new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(97f, -16f, 78f, 30f),
                    new UnityEngine.Rect(3f, 1f, 2f, 1f),
                    new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0f, 0f, 0f, 0.47843137f))
                ),
                new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(-110f, -17f, -64f, 34f),
                    new UnityEngine.Rect(0f, 0f, 64f, 34f),
                    new GB_CELL_ANIM_FRAME(0, "comm/huabian", new UnityEngine.Color(1f, 1f, 1f, 1f))
                ),
                new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(111f, -17f, 64f, 34f),
                    new UnityEngine.Rect(0f, 0f, 64f, 34f),
                    new GB_CELL_ANIM_FRAME(0, "comm/huabian", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// Equal to 0, the position of the only cell in chose_BG, which is declared directly after it.
    /// </summary>
    public const int CI_chose_BG_bg = 0;
    /// <summary>
    /// A single bg_Fang cell, 640 by 331, spanning -319..321 across and -165..166 up, tinted a
    /// muted green at about 56% alpha. Its second rect (2,3,1,4) is only 1 wide and 4 high.
    /// </summary>
    public static GB_Goblin_Info chose_BG = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(-319f, -165f, 640f, 331f),
                    new UnityEngine.Rect(2f, 3f, 1f, 4f),
                    new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0.39607844f, 0.5176471f, 0.38431373f, 0.5647059f))
                )
        );

    /// <summary>
    /// A single black bg_Fang panel at about 45% alpha, 602 by 218. It spans -301..301 and
    /// -109..109, so it sits exactly centered on the origin.
    /// </summary>
    public static GB_Goblin_Info txt_bg1 = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(-301f, -109f, 602f, 218f),
                    new UnityEngine.Rect(2f, 2f, 1f, 1f),
                    new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0f, 0f, 0f, 0.4509804f))
                )
        );

    /// <summary>
    /// Same five-cell shape and tint as biaoti_bg, but the middle strip is 140 wide instead of 193.
    /// The band therefore runs -148..-70..70..148, 296 wide in all. The huabian pieces move inward:
    /// x -73 with width -64 gives an xMax of -137, and the right piece spans 73..137. Both end 11
    /// units short of the band's ends, whereas in biaoti_bg they end flush with them.
    /// </summary>
    public static GB_Goblin_Info biaoti_bg2 = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(-148f, -16f, 78f, 30f),
                    new UnityEngine.Rect(0f, 1f, 1f, 1f),
                    new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0f, 0f, 0f, 0.47843137f))
                ),
                new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(-70f, -16f, 140f, 30f),
                    new UnityEngine.Rect(1f, 1f, 1f, 1f),
                    new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0f, 0f, 0f, 0.47843137f))
                ),
                new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(70f, -16f, 78f, 30f),
                    new UnityEngine.Rect(3f, 1f, 2f, 1f),
                    new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0f, 0f, 0f, 0.47843137f))
                ),
                new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(-73f, -17f, -64f, 34f),
                    new UnityEngine.Rect(0f, 0f, 64f, 34f),
                    new GB_CELL_ANIM_FRAME(0, "comm/huabian", new UnityEngine.Color(1f, 1f, 1f, 1f))
                ),
                new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(73f, -17f, 64f, 34f),
                    new UnityEngine.Rect(0f, 0f, 64f, 34f),
                    new GB_CELL_ANIM_FRAME(0, "comm/huabian", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// A NineGrid cell from CommonBg/tishi. The second rect is 250 by 95 and the first is 640 by
    /// 95, so only the width differs. Both vectors, (140,40) and (145,40), fall inside the 250 by
    /// 95 area.
    /// </summary>
    public static GB_Goblin_Info XiaoTiShi = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(140f, 40f),
                    new UnityEngine.Vector2(145f, 40f),
                    new UnityEngine.Rect(-320f, -47f, 640f, 95f),
                    new UnityEngine.Rect(0f, 0f, 250f, 95f),
                    new GB_CELL_ANIM_FRAME(0, "CommonBg/tishi", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// A 5 by 5 bg_Fang4 cell with white tint, spanning -2..3 on each axis. Its second rect is a
    /// single unit square at (2,2).
    /// </summary>
    public static GB_Goblin_Info singleColor = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(-2f, -2f, 5f, 5f),
                    new UnityEngine.Rect(2f, 2f, 1f, 1f),
                    new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang4", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// Two cells in one set. The first is a Normal blacklace2 cell, 627 by 400, spanning -315..312
    /// and -205..195. The second is a NineGrid gonggongkuang cell, 634 by 420, spanning -317..317
    /// and -210..210, so it extends 2 to 15 units past the first on each side. The NineGrid cell
    /// turns a 634 by 138 area into a 420-high one with the same width, and its vectors sit at y 71
    /// and y 70.
    /// </summary>
    public static GB_Goblin_Info gonggongkuang_3 = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.Normal,
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Vector2(0f, 0f),
                    new UnityEngine.Rect(-315f, -205f, 627f, 400f),
                    new UnityEngine.Rect(0f, 0f, 409f, 475f),
                    new GB_CELL_ANIM_FRAME(0, "HuoDong/blacklace2", new UnityEngine.Color(1f, 1f, 1f, 1f))
                ),
                new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(0f, 71f),
                    new UnityEngine.Vector2(0f, 70f),
                    new UnityEngine.Rect(-317f, -210f, 634f, 420f),
                    new UnityEngine.Rect(0f, 0f, 634f, 138f),
                    new GB_CELL_ANIM_FRAME(0, "CommonBg/gonggongkuang", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// Its name refers to EditBox, not to the set that follows. Its value 0 matches the position of
    /// the only cell in both HighLightBorder and EditBox.
    /// </summary>
    public const int CI_EditBox_Frame = 0;
    /// <summary>
    /// A NineGrid gaoliang cell tinted gold (1, 0.84, 0, 1). A 69 by 52 area becomes a 120 by 120
    /// square centered on the origin, and the vectors (34,30) and (35,31) lie one unit apart near
    /// the area's middle.
    /// </summary>
    public static GB_Goblin_Info HighLightBorder = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(34f, 30f),
                    new UnityEngine.Vector2(35f, 31f),
                    new UnityEngine.Rect(-60f, -60f, 120f, 120f),
                    new UnityEngine.Rect(0f, 0f, 69f, 52f),
                    new GB_CELL_ANIM_FRAME(0, "CommonBg/gaoliang", new UnityEngine.Color(1f, 0.84313726f, 0f, 1f))
                )
        );

    /// <summary>
    /// A NineGrid EditBox cell, 200 by 47, built from a 40 by 47 area, so only the width changes.
    /// It spans -100..100 and -23..24. UseItem and gbd_JiangLi.MysticalShopItem use the same
    /// texture with their own rects and vectors, so changing this field does not change those sets.
    /// </summary>
    public static GB_Goblin_Info EditBox = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(25f, 1f),
                    new UnityEngine.Vector2(20f, 1f),
                    new UnityEngine.Rect(-100f, -23f, 200f, 47f),
                    new UnityEngine.Rect(0f, 0f, 40f, 47f),
                    new GB_CELL_ANIM_FRAME(0, "CommonBg/EditBox", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// Equal to 0, the position of the only cell in MsgBoxTextBg.
    /// </summary>
    public const int CI_MsgBoxTextBg_Frame = 0;
    /// <summary>
    /// A 76 by 119 area widened to 200 while keeping the 119 height, spanning -100..100 and
    /// -59..60. The second vector's y is 100 and the first's is 15, both inside the 119 height.
    /// </summary>
    public static GB_Goblin_Info MsgBoxTextBg = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(35f, 15f),
                    new UnityEngine.Vector2(30f, 100f),
                    new UnityEngine.Rect(-100f, -59f, 200f, 119f),
                    new UnityEngine.Rect(0f, 0f, 76f, 119f),
                    new GB_CELL_ANIM_FRAME(0, "CommonBg/MsgBoxTextBg", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// Both rects are 168 by 81, spanning -84..84 and -40..41. This set matches WallBg_Green value
    /// for value except for the texture path, wallBg versus wallBg2.
    /// </summary>
    public static GB_Goblin_Info WallBg_Cyan = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(1f, 56f),
                    new UnityEngine.Vector2(1f, 23f),
                    new UnityEngine.Rect(-84f, -40f, 168f, 81f),
                    new UnityEngine.Rect(0f, 0f, 168f, 81f),
                    new GB_CELL_ANIM_FRAME(0, "CommonBg/wallBg", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// Differs from WallBg_Cyan only in the texture path, so a change to one of the two usually
    /// needs the same change in the other.
    /// </summary>
    public static GB_Goblin_Info WallBg_Green = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(1f, 56f),
                    new UnityEngine.Vector2(1f, 23f),
                    new UnityEngine.Rect(-84f, -40f, 168f, 81f),
                    new UnityEngine.Rect(0f, 0f, 168f, 81f),
                    new GB_CELL_ANIM_FRAME(0, "CommonBg/wallBg2", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// Equal to 0, the position of the only cell in TextBg_59x508.
    /// </summary>
    public const int CI_TextBg_59x508_Frame = 0;
    /// <summary>
    /// The size in the name matches the first rect, 59 by 508, which spans -30..29 and -252..256.
    /// The 59 by 37 area keeps its width and differs only in height, 37 versus 508.
    /// </summary>
    public static GB_Goblin_Info TextBg_59x508 = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(26f, 18f),
                    new UnityEngine.Vector2(37f, 20f),
                    new UnityEngine.Rect(-30f, -252f, 59f, 508f),
                    new UnityEngine.Rect(0f, 0f, 59f, 37f),
                    new GB_CELL_ANIM_FRAME(0, "CommonBg/bg_huodong", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// A comm/guidekuang cell, 580 by 45, spanning -289..291 and -22..23, built from a 120 by 128
    /// area. It is wider than the area but shorter than the area's 128 height. The vectors (46,22)
    /// and (77,106) lie within that area.
    /// </summary>
    public static GB_Goblin_Info GreenBg = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(46f, 22f),
                    new UnityEngine.Vector2(77f, 106f),
                    new UnityEngine.Rect(-289f, -22f, 580f, 45f),
                    new UnityEngine.Rect(0f, 0f, 120f, 128f),
                    new GB_CELL_ANIM_FRAME(0, "comm/guidekuang", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// Two NineGrid cells. The first is a MsgBoxBg panel, 558 by 350, spanning -279..279 and
    /// -175..175. The second is an EditBox strip, 490 by 100, running from y 1 to 101, inside the
    /// panel's upper half. This EditBox cell uses a 39 by 47 area with vectors (9,9) and (31,38),
    /// not the 40 by 47 area and vectors (25,1) and (20,1) of the EditBox field.
    /// </summary>
    public static GB_Goblin_Info UseItem = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(106f, 110f),
                    new UnityEngine.Vector2(456f, 140f),
                    new UnityEngine.Rect(-279f, -175f, 558f, 350f),
                    new UnityEngine.Rect(0f, 0f, 558f, 287f),
                    new GB_CELL_ANIM_FRAME(0, "CommonBg/MsgBoxBg", new UnityEngine.Color(1f, 1f, 1f, 1f))
                ),
                new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(9f, 9f),
                    new UnityEngine.Vector2(31f, 38f),
                    new UnityEngine.Rect(-245f, 1f, 490f, 100f),
                    new UnityEngine.Rect(0f, 0f, 39f, 47f),
                    new GB_CELL_ANIM_FRAME(0, "CommonBg/EditBox", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// Equal to 0, the position of the only cell in BlueBox.
    /// </summary>
    public const int CI_BlueBox_Bg = 0;
    /// <summary>
    /// Both rects are 70 by 71, spanning -35..35 and -35..36. Vector (17,17) sits 17 units in from
    /// one corner of that area, and (53,53) sits 17 across and 18 up from the opposite corner.
    /// </summary>
    public static GB_Goblin_Info BlueBox = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(17f, 17f),
                    new UnityEngine.Vector2(53f, 53f),
                    new UnityEngine.Rect(-35f, -35f, 70f, 71f),
                    new UnityEngine.Rect(0f, 0f, 70f, 71f),
                    new GB_CELL_ANIM_FRAME(0, "CommonBg/BlueBox_bg", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// Equal to 0, the position of the only cell in ItemBG_Cyan.
    /// </summary>
    public const int CI_ItemBG_Cyan_BG = 0;
    /// <summary>
    /// A 29 by 29 itemBg_cyan cell whose two rects are the same size, spanning -15..14 on each
    /// axis. It is identical to ItemBG_Grey except for the texture path.
    /// </summary>
    public static GB_Goblin_Info ItemBG_Cyan = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(3f, 4f),
                    new UnityEngine.Vector2(25f, 24f),
                    new UnityEngine.Rect(-15f, -15f, 29f, 29f),
                    new UnityEngine.Rect(0f, 0f, 29f, 29f),
                    new GB_CELL_ANIM_FRAME(0, "Favor/itemBg_cyan", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );

    /// <summary>
    /// Equal to 0, the position of the only cell in ItemBG_Grey.
    /// </summary>
    public const int CI_ItemBG_Grey_BG = 0;
    /// <summary>
    /// The grey counterpart of ItemBG_Cyan, with the same rects and vectors and only the texture
    /// path changed.
    /// </summary>
    public static GB_Goblin_Info ItemBG_Grey = new GB_Goblin_Info
        (
            0f,
            new GB_CELL_INFO
                (
                    GBE_DrawType.NineGrid,
                    new UnityEngine.Vector2(3f, 4f),
                    new UnityEngine.Vector2(25f, 24f),
                    new UnityEngine.Rect(-15f, -15f, 29f, 29f),
                    new UnityEngine.Rect(0f, 0f, 29f, 29f),
                    new GB_CELL_ANIM_FRAME(0, "Favor/itemBg_grey", new UnityEngine.Color(1f, 1f, 1f, 1f))
                )
        );
}
