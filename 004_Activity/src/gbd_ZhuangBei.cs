/*
 * One static NineGrid layout, bg_Node: 640 by 193 with a 640 by 7 second Rect, and both of its
 * Vector2 values have x 0.
 */
using UnityEngine;

public class gbd_ZhuangBei
{
	public static GB_Goblin_Info bg_Node = new GB_Goblin_Info(0f, new GB_CELL_INFO[1]
	{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(0f, 3f), new Vector2(0f, 4f), new Rect(-320f, -96f, 640f, 193f), new Rect(0f, 0f, 640f, 7f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "ZhuangBei/bg_node", new Color(1f, 1f, 1f, 1f))
		})
	});
}
