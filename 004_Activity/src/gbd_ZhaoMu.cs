/*
 * Two static single-cell NineGrid layouts. TextBg is 437 by 94 with a 21 by 27 second Rect. Kuang
 * is 640 by 143 and uses the same comm/guidekuang resource and 120 by 128 second Rect as
 * gbd_Union.YunLiangKuang cell 0.
 */
using UnityEngine;

public class gbd_ZhaoMu
{
	public static GB_Goblin_Info TextBg = new GB_Goblin_Info(0f, new GB_CELL_INFO[1]
	{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(5f, 12f), new Vector2(11f, 13f), new Rect(-218f, -47f, 437f, 94f), new Rect(0f, 0f, 21f, 27f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "ZhaoMuUI/txt_bg", new Color(1f, 1f, 1f, 1f))
		})
	});

	public static GB_Goblin_Info Kuang = new GB_Goblin_Info(0f, new GB_CELL_INFO[1]
	{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(32f, 29f), new Vector2(79f, 91f), new Rect(-320f, -71f, 640f, 143f), new Rect(0f, 0f, 120f, 128f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/guidekuang", new Color(1f, 1f, 1f, 1f))
		})
	});
}
