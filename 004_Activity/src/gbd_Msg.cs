/// <summary>
/// Holds two static layouts built when the class is first used and shared by all readers. Each is a
/// GB_Goblin_Info made from 0.0f and an array of GB_CELL_INFO cells. Every cell pairs a draw type,
/// two slice vectors, two Rects and one animation frame naming a texture and a tint. bg_tip stacks
/// three Normal cells. The first is a black panel at 80/255 alpha over x -129 to 129 and y -15 to
/// 16. The other two are one-pixel BaiXian lines at y -15 and y 15, so they lie on the panel's top
/// and bottom edges.
/// </summary>
public class gbd_Msg
{

    /// <summary>
    /// ------------------------------ 背景 ------------------------------
    /// </summary>
    public static GB_Goblin_Info bg_tip = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] {
        //central panel
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-129.0f, -15.0f, 258.0f, 31.0f), new UnityEngine.Rect(0.0f, 2.0f, 4.0f, 1.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new UnityEngine.Color(0f/255f, 0f/255f, 0f/255f, 80.0f/255f)),
        } ),
        //up line
         new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-129.0f, -15.0f, 258.0f, 1.0f), new UnityEngine.Rect(0.0f, 1.0f, 639.0f, 2.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "CommonBtnUI/BaiXian", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } ),
        //down line
         new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-129.0f, 15.0f, 258.0f, 1.0f), new UnityEngine.Rect(0.0f, 0.0f, 639.0f, 2.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "CommonBtnUI/BaiXian", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
        } )
    } );

    /// <summary>
    /// One NineGrid cell over Msg/mail_bg. Its first Rect centres a 631×248 area (x -315 to 316, y
    /// -124 to 124). Its second Rect has the same 631×248 size, and both slice vectors, 245,54 and
    /// 576,156, lie inside those bounds.
    /// </summary>
    public static GB_Goblin_Info bg_Msg = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] {
        new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(245.0f, 54.0f), new UnityEngine.Vector2(576.0f, 156.0f) //对应图片的切片大小
                        , new UnityEngine.Rect(-315.0f, -124.0f, 631.0f, 248.0f), new UnityEngine.Rect(0.0f, 0.0f, 631.0f, 248.0f) //显示大小
                        , new GB_CELL_ANIM_FRAME[]{              
                            new GB_CELL_ANIM_FRAME(0, "Msg/mail_bg", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),            
                        } )
		  } );
}
