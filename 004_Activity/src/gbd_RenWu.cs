/// <summary>
/// Builds one static layout, baoxiang, from two cells. The first is a NineGrid frame from
/// RenWu/baoxiangkuang over a centred 546×509 area (x -273 to 273, y -254 to 255), taken from a
/// 66×64 second Rect whose slice values 31,30 and 32,31 sit one pixel apart on each axis. The
/// second is a 546×12 Normal title strip at y -70 to -58 that shares the frame's left and right
/// edges.
/// </summary>
public class gbd_RenWu
{

    /// <summary>
    /// ------------------------------ 背景 ------------------------------
    /// </summary>
    public static GB_Goblin_Info baoxiang = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] { 
        //背景
        new GB_CELL_INFO(GBE_DrawType.NineGrid, new UnityEngine.Vector2(31.0f, 30.0f), new UnityEngine.Vector2(32.0f, 31.0f) //对应图片的切片大小
                        ,new UnityEngine.Rect(-273.0f, -254.0f, 546.0f, 509.0f), new UnityEngine.Rect(0.0f, 0.0f, 66.0f, 64.0f) //显示大小                      
                        , new GB_CELL_ANIM_FRAME[]{              
                            new GB_CELL_ANIM_FRAME(0, "RenWu/baoxiangkuang", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),            
                        } ),
        //上层标题背景
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-273.0f, -70.0f, 546.0f, 12.0f), new UnityEngine.Rect(0.0f, 0.0f, 633.0f, 12.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "GainCardInfo/MidBG_Treasure_Up", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
                        } )
        } );
}
