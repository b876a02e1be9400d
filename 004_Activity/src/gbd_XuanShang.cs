/*
 * A single static layout, TitleBg: one NineGrid cell whose first Rect is 640 by 66 and whose
 * second Rect is 640 by 47.
 */
using UnityEngine;

public class gbd_XuanShang
{
	public static GB_Goblin_Info TitleBg = new GB_Goblin_Info(0f, new GB_CELL_INFO[1]
	{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(18f, 7f), new Vector2(44f, 38f), new Rect(-320f, -33f, 640f, 66f), new Rect(0f, 0f, 640f, 47f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBg/close_titleBg", new Color(1f, 1f, 1f, 1f))
		})
	});
}
