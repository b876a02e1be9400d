/// <summary>
/// Defines three nine-grid pop-up backgrounds. All three draw CommonBg/tankuang with a white tint
/// and the same 147×104 second Rect, and they differ only in slice values and in the centred area
/// they cover. bg_small covers 547×242 (x -273 to 274, y -121 to 121) with slice values 60,30 and
/// 80,40. bg and bg_big share the slice values 80,30 and 67,24. bg_big reuses bg_small's 547 width
/// but is 459 tall, running from y -229 to 230.
/// </summary>
public class gbd_PopWin
{

    /// <summary>
    /// ------------------------------ 背景 ------------------------------
    /// </summary>
    public static GB_Goblin_Info bg_small = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] { 
        new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(60.0f, 30.0f), new UnityEngine.Vector2(80.0f, 40.0f) //对应图片的切片大小
                        , new UnityEngine.Rect(-273.0f, -121.0f, 547.0f, 242.0f), new UnityEngine.Rect(0.0f, 0.0f, 147.0f, 104.0f) //显示大小
                        , new GB_CELL_ANIM_FRAME[]{              
                            new GB_CELL_ANIM_FRAME(0, "CommonBg/tankuang", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),            
                        } )       
        } );

    /// <summary>
    /// Its first Rect spans x -300 to 301 and y -162 to 162, the widest of the three. Each field
    /// constructs its own GB_Goblin_Info, so resizing one leaves the other two unchanged.
    /// </summary>
    public static GB_Goblin_Info bg = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] { 
        new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(80.0f, 30.0f), new UnityEngine.Vector2(67.0f, 24.0f) //对应图片的切片大小
                        , new UnityEngine.Rect(-300.0f, -162.0f, 601.0f, 324.0f), new UnityEngine.Rect(0.0f, 0.0f, 147.0f, 104.0f) //显示大小
                        , new GB_CELL_ANIM_FRAME[]{              
                            new GB_CELL_ANIM_FRAME(0, "CommonBg/tankuang", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),            
                        } )       
        } );
	//显示的效果和bg一样，只是用来做弹出信息的背景，因为大小不一样所以分开
	public static GB_Goblin_Info bg_big = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] { 
        new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(80.0f, 30.0f), new UnityEngine.Vector2(67.0f, 24.0f) //对应图片的切片大小
                        , new UnityEngine.Rect(-273.0f, -229.0f, 547.0f, 459.0f), new UnityEngine.Rect(0.0f, 0.0f, 147.0f, 104.0f) //显示大小
                        , new GB_CELL_ANIM_FRAME[]{              
                            new GB_CELL_ANIM_FRAME(0, "CommonBg/tankuang", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),            
                        } )       
        } );
}
