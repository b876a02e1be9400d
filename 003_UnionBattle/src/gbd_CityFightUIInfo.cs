/// <summary>
/// Frames of the city fight page (GongChengZhanPage): the occupation-bonus strip and the frame
/// around the area map, each one cell drawn centred on its object.
/// </summary>
public class gbd_CityFightUIInfo
{
    public static GB_Goblin_Info effect_kunag = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] {
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-300.0f, -45.0f, 600.0f, 90.0f), new UnityEngine.Rect(0.0f, 0.0f, 600.0f, 90.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "CityFightUIInfo/effect_kuang", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
                        } )
        } );

    public static GB_Goblin_Info map_kuang = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] {
        new GB_CELL_INFO(GBE_DrawType.Normal, new UnityEngine.Vector2(0.0f, 0.0f), new UnityEngine.Vector2(0.0f, 0.0f)
                        , new UnityEngine.Rect(-300.0f, -280.0f, 600.0f, 560.0f), new UnityEngine.Rect(0.0f, 0.0f, 600.0f, 560.0f),
                        new GB_CELL_ANIM_FRAME[]{
                            new GB_CELL_ANIM_FRAME(0, "CityFightUIInfo/map_kuang", new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f)),
                        } )
        } );
}
