/// <summary>
/// Collects static layouts for cards, equipment pieces, search-page panels, progress bars and
/// frames. The integer constants equal the positions of particular cells inside some of these
/// arrays. Several layouts wrap their picture in the same eight-piece border of
/// TiaoZhan/hecheng_kuang textures, where paired pieces reuse one texture with a negated width or
/// height. SouYeWuJiang and SouYeItem are both 616-wide jifenBG nine-grid panels and differ only in
/// height, 239 against 230. bossJiFen lists an opaque tinted fill, then a black overlay at 50/255
/// set off-centre (x -133 to 140, y -105 to 91), then a 439×328 SkillBG nine-grid frame.
/// </summary>
public class gbd_TiaoZhan
{
    /// <summary>
    /// Cell 0 of wujiang is the Cards/guanyu4 picture over x -82 to 82 and y -87 to 88, read from a
    /// 182×182 second Rect starting at x 37. Cell 1 lays a black 90/255 panel over y -81 to -43,
    /// stretching a 1×1 second Rect at 2,2 to 164×38. Cells 2 to 9 form the border: 23-wide sides
    /// at x -98 and x 98, each 100 tall running up from y -1 or down from y 1, and 77-wide corners
    /// along y 74 to 99 and y -74 to -99. Inserting a cell ahead of the picture would move it off
    /// index 0.
    /// </summary>
    public const int CI_wujiang_Cards = 0;
    /// <summary>
    /// Cell 0 of wujiang_Head is the portrait over x -82 to 82 and y -87 to 87, read from a 128×128
    /// second Rect. wujiang_Head has no dark panel, so its border pieces sit at indexes 1 to 8
    /// rather than 2 to 9. Any index into wujiang above 0 therefore names a different cell here.
    /// </summary>
    public const int CI_wujiang_Head_Cards = 0;
    /// <summary>
    /// Cell 0 of EquipSuiPian is the EquipBG/type_1_0 base plate. The plate and the equipment
    /// picture at index 1 share the area x -82 to 82, y -87 to 87, and both read a 256×256 second
    /// Rect, so the picture lines up exactly with the plate. The eight border pieces follow at
    /// indexes 2 to 9 with the same coordinates as in wujiang.
    /// </summary>
    public const int CI_EquipSuiPian_background = 0;
    /// <summary>
    /// Cell 1 of EquipSuiPian is the Equips/w003 picture, listed right after the plate. Its value
    /// equals CI_bar_ball and CI_bar_L_ball, but each constant refers to a different layout, so it
    /// only has meaning against its own array.
    /// </summary>
    public const int CI_EquipSuiPian_Cards = 1;
    /// <summary>
    /// Cell 1 of bar is the qiu_03 ball, a 40×40 cell whose first Rect starts at x -83. That is 3
    /// pixels in from the left end of the 172×50 strip at index 0, which spans x -86 to 86. The
    /// ball spans y -21 to 19, inside the strip's y -25 to 25.
    /// </summary>
    public const int CI_bar_ball = 1;
    /// <summary>
    /// Cell 1 of bar_L is the qiu_01 ball, 40×40 starting at x -107 and y -21. That is 5 pixels in
    /// from the left end of the 224-wide bottom_L strip at index 0, which spans x -112 to 112.
    /// </summary>
    public const int CI_bar_L_ball = 1;

    /// <summary>
    /// ------------------------------ 物品框大小 ------------------------------
    /// </summary>
    public static GB_Goblin_Info wujiang = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] { 
        //对应卡牌
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-82.0f, -87.0f, 164.0f, 175.0f), new UnityEngine.Rect(37.0f, 0.0f, 182.0f, 182.0f)
                        , new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "Cards/guanyu4", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //中央控制面板
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-82.0f, -81.0f, 164.0f, 38.0f), new UnityEngine.Rect(2.0f, 2.0f, 1.0f, 1.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0f/255f, 0f/255f, 0f/255f, 90.0f/255f)),
        } ),
        //左边方框上
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-98.0f, -1.0f, 23.0f, 100.0f), new UnityEngine.Rect(0.0f, 0.0f, 23.0f, 100.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_0", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //(左上角)
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-76.0f, 74.0f, 77.0f, 25.0f), new UnityEngine.Rect(0.0f, 0.0f, 77.0f, 25.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_1", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //(右上角)
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(76.0f, 74.0f, -77.0f, 25.0f), new UnityEngine.Rect(0.0f, 0.0f, 77.0f, 25.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_1", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //右边方框上
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(98.0f, -1.0f, -23.0f, 100.0f), new UnityEngine.Rect(0.0f, 0.0f, 23.0f, 100.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_0", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //左边方框下
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-98.0f, 1.0f, 23.0f, -100.0f), new UnityEngine.Rect(0.0f, 0.0f, 23.0f, 100.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_0", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //右边方框下
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(98.0f, 1.0f, -23.0f, -100.0f), new UnityEngine.Rect(0.0f, 0.0f, 23.0f, 100.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_0", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //(左下角)
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-76.0f, -74.0f, 77.0f, -25.0f), new UnityEngine.Rect(0.0f, 0.0f, 77.0f, 25.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_1", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //(右下角)
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(76.0f, -74.0f, -77.0f, -25.0f), new UnityEngine.Rect(0.0f, 0.0f, 77.0f, 25.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_1", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        } );
    /// <summary>
    ///  搜索武将页面
    /// </summary>
    public static GB_Goblin_Info SouYeWuJiang = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] {
        //背景
        new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(10.0f, 10.0f), new UnityEngine.Vector2(11f, 11.0f) //对应图片的切片大小
                        , new UnityEngine.Rect(-616.0f/2.0f, -119.0f, 616.0f, 239.0f), new UnityEngine.Rect(0.0f, 0.0f, 21f, 21.0f), new GB_CELL_ANIM_FRAME[]{              
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/jifenBG", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),            
                        } ),				
 
    } );
    /// <summary>
    ///  搜索装备碎片页面
    /// </summary>
    public static GB_Goblin_Info SouYeItem = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] {
        //背景
        new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(10.0f, 10.0f), new UnityEngine.Vector2(11f, 11.0f) //对应图片的切片大小
                        , new UnityEngine.Rect(-616.0f/2.0f, -230.0f/2.0f, 616.0f, 230.0f), new UnityEngine.Rect(0.0f, 0.0f, 21f, 21.0f), new GB_CELL_ANIM_FRAME[]{              
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/jifenBG", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),            
                        } ),				
    } );
    /// <summary>
    /// ------------------------------ 物品框内容 ------------------------------
    /// </summary>
    public static GB_Goblin_Info bossJiFen = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] {
	    new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        ,new UnityEngine.Rect(-210.0f, -155.0f, 421.0f, 309.0f), new UnityEngine.Rect(2.0f, 2.0f, 1.0f, 1.0f) ,
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(126f/255.0f,112f/255.0f,80f/255.0f, 255f/255.0f)),
                        }),
	    new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        ,new UnityEngine.Rect(-133.0f, -105.0f, 273.0f, 196.0f), new UnityEngine.Rect(0.0f, 2.0f, 5.0f, 1.0f) ,
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0f/255.0f,0/255.0f,0/255.0f,50/255.0f)),
                        }),
	    new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(26.0f, 26.0f), new UnityEngine.Vector2(27.0f, 27.0f),new UnityEngine.Rect(-219.0f, -328.0f/2.0f,439.0f,328.0f), new UnityEngine.Rect(0.0f, 0.0f, 54.0f, 54.0f) ,new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "comm/SkillBG", new UnityEngine.Color(1f,1f,1f, 1.0f)),
                        }),
    } );
   
    /// <summary>
    /// Head-portrait version of the bordered card: the portrait first, then the eight hecheng_kuang
    /// pieces. Paired pieces share a texture and second Rect and differ only in sign. The top-right
    /// corner is Rect(76, 74, -77, 25), so its x runs from 76 back to -1 and meets the top-left
    /// corner's -76 to 1 at the centre. The lower sides start at y 1 with height -100 and reach y
    /// -99. The border's outer edges sit near x ±98 and y ±99, outside the portrait's x ±82 and y
    /// -87 to 87.
    /// </summary>
    public static GB_Goblin_Info wujiang_Head = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] {
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-82.0f, -87.0f, 164.0f, 174.0f), new UnityEngine.Rect(0.0f, 0.0f, 128.0f, 128.0f)
                        , new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "Card/Head/caoren4", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //左边方框上
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-98.0f, -1.0f, 23.0f, 100.0f), new UnityEngine.Rect(0.0f, 0.0f, 23.0f, 100.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_0", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //(左上角)
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-76.0f, 74.0f, 77.0f, 25.0f), new UnityEngine.Rect(0.0f, 0.0f, 77.0f, 25.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_1", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //(右上角)
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(76.0f, 74.0f, -77.0f, 25.0f), new UnityEngine.Rect(0.0f, 0.0f, 77.0f, 25.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_1", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //右边方框上
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(98.0f, -1.0f, -23.0f, 100.0f), new UnityEngine.Rect(0.0f, 0.0f, 23.0f, 100.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_0", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //左边方框下
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-98.0f, 1.0f, 23.0f, -100.0f), new UnityEngine.Rect(0.0f, 0.0f, 23.0f, 100.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_0", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //右边方框下
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(98.0f, 1.0f, -23.0f, -100.0f), new UnityEngine.Rect(0.0f, 0.0f, 23.0f, 100.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_0", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //(左下角)
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-76.0f, -74.0f, 77.0f, -25.0f), new UnityEngine.Rect(0.0f, 0.0f, 77.0f, 25.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_1", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //(右下角)
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(76.0f, -74.0f, -77.0f, -25.0f), new UnityEngine.Rect(0.0f, 0.0f, 77.0f, 25.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_1", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
    });
	
    /// <summary>
    ///  装备碎片
    /// </summary>
    public static GB_Goblin_Info EquipSuiPian = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] {
        //装备碎片底板
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-82.0f, -87.0f, 164.0f, 174.0f), new UnityEngine.Rect(0.0f, 0.0f, 256.0f, 256.0f)
                        , new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "EquipBG/type_1_0", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //装备图片
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-82.0f, -87.0f, 164.0f, 174.0f), new UnityEngine.Rect(0.0f, 0.0f, 256.0f, 256.0f)
                        , new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "Equips/w003", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //左边方框上
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-98.0f, -1.0f, 23.0f, 100.0f), new UnityEngine.Rect(0.0f, 0.0f, 23.0f, 100.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_0", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //(左上角)
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-76.0f, 74.0f, 77.0f, 25.0f), new UnityEngine.Rect(0.0f, 0.0f, 77.0f, 25.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_1", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //(右上角)
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(76.0f, 74.0f, -77.0f, 25.0f), new UnityEngine.Rect(0.0f, 0.0f, 77.0f, 25.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_1", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //右边方框上
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(98.0f, -1.0f, -23.0f, 100.0f), new UnityEngine.Rect(0.0f, 0.0f, 23.0f, 100.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_0", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //左边方框下
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-98.0f, 1.0f, 23.0f, -100.0f), new UnityEngine.Rect(0.0f, 0.0f, 23.0f, 100.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_0", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //右边方框下
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(98.0f, 1.0f, -23.0f, -100.0f), new UnityEngine.Rect(0.0f, 0.0f, 23.0f, 100.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_0", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //(左下角)
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-76.0f, -74.0f, 77.0f, -25.0f), new UnityEngine.Rect(0.0f, 0.0f, 77.0f, 25.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_1", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //(右下角)
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(76.0f, -74.0f, -77.0f, -25.0f), new UnityEngine.Rect(0.0f, 0.0f, 77.0f, 25.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/hecheng_kuang_1", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
    } );
	
    /// <summary>
    /// Two white-tinted Normal cells: a 172×50 MainPageInfo/bottom strip centred on the origin and
    /// the qiu_03 ball near its left end. Each second Rect starts at 0,0 and matches its cell's
    /// 172×50 or 40×40 size. The Rect values here are written as integers, which C# converts to
    /// float for the Rect constructor.
    /// </summary>
    public static GB_Goblin_Info bar = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] {
        new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        ,new UnityEngine.Rect(-86, -25, 172, 50), new UnityEngine.Rect(0, 0, 172, 50),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "MainPageInfo/bottom", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
                        }),
        new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        ,new UnityEngine.Rect(-83, -21, 40, 40), new UnityEngine.Rect(0, 0, 40, 40),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "MainPageInfo/qiu_03", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
                        }),       
    } );
    /// <summary>
    /// Wider form of bar with the bottom_L and qiu_01 textures. The strip grows from 172 to 224
    /// wide (x -112 to 112), and the ball moves from x -83 to -107 so it stays near the left end.
    /// The ball's y range of -21 to 19 and the strip height of 50 match bar.
    /// </summary>
    public static GB_Goblin_Info bar_L = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] {
        new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        ,new UnityEngine.Rect(-112, -25, 224, 50), new UnityEngine.Rect(0, 0, 224, 50),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "MainPageInfo/bottom_L", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
                        }),
        new GB_CELL_INFO(GBE_DrawType.Normal,new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        ,new UnityEngine.Rect(-107, -21, 40, 40), new UnityEngine.Rect(0, 0, 40, 40),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "MainPageInfo/qiu_01", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
                        }),
      
    } );


    /// <summary>
    /// One NineGrid cell over comm/guidekuang covering a centred 550×200 area (x -275 to 275, y
    /// -100 to 100), read from a 120×128 second Rect. The slice values 60 and 64 are exactly half
    /// of 120 and 128, and 59 and 63 sit one below them. Kuang_PVP, below, uses the same one-pixel
    /// spacing with 4,4 and 5,5 inside its 9×9 second Rect, stretched to a 196×196 area.
    /// </summary>
    public static GB_Goblin_Info GuideKuang = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] {
        new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(59.0f, 63.0f), new UnityEngine.Vector2(60f, 64.0f) //对应图片的切片大小
						,new UnityEngine.Rect(-275.0f, -100.0f, 550.0f, 200.0f), new UnityEngine.Rect(0.0f, 0.0f, 120f, 128.0f) ,new GB_CELL_ANIM_FRAME[]{              
                            new GB_CELL_ANIM_FRAME(0, "comm/guidekuang", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),            
                        }),    
		
    } );
	//pvp序列战报框
    public static GB_Goblin_Info Kuang_PVP = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] {
		 new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(4.0f, 4.0f), new UnityEngine.Vector2(5.0f, 5.0f) //对应图片的切片大小
						,new UnityEngine.Rect(-98.0f, -98.0f, 196.0f, 196.0f), new UnityEngine.Rect(0.0f, 0.0f, 9f, 9.0f) ,new GB_CELL_ANIM_FRAME[]{              
                            new GB_CELL_ANIM_FRAME(0, "TiaoZhan/PVP/kuang_bg", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),            
                        }),    
		
    } );
}
