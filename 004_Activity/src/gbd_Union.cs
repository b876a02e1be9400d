/*
 * Static drawing data for several layouts. Each GB_Goblin_Info is built once from GB_CELL_INFO
 * cells. Each cell gives a GBE_DrawType, two Vector2 values, two Rects and GB_CELL_ANIM_FRAME
 * entries, and each frame entry names a resource path and a Color. The int constants hold values
 * equal to cell positions in Buff, YunLiangShip and YunLiangShip2, so they match only while those
 * arrays keep their current order.
 */
using UnityEngine;

public class gbd_Union
{
	/// <summary>
	/// The CI_Buff values 0, 1 and 2 equal the indices of Buff's three cells: 0 is the cell whose
	/// frame color has alpha 0, and 1 and 2 are the two 320 by 273 cells.
	/// </summary>
	public const int CI_Buff_hardfix = 0;

	public const int CI_Buff_right = 1;

	public const int CI_Buff_left = 2;

	/// <summary>
	/// In YunLiangShip, index 1 is the Union/Transport/qi_1 cell and index 2 the
	/// Union/Transport/chuan3 cell, while index 0 holds the CommonBg/BlueBox_bg cell.
	/// </summary>
	public const int CI_YunLiangShip_flag = 1;

	public const int CI_YunLiangShip_ship = 2;

	/// <summary>
	/// YunLiangShip2 has no BlueBox_bg cell, so each value here is one lower than its YunLiangShip
	/// counterpart: 1 becomes 0 and 2 becomes 1.
	/// </summary>
	public const int CI_YunLiangShip2_flag = 0;

	public const int CI_YunLiangShip2_ship = 1;

	/// <summary>
	/// The Vector2 values (8, 6) and (62, 37) both lie within the second Rect's 72 by 47 size, and
	/// that Rect is narrower than the first Rect's 172 by 47.
	/// </summary>
	public static GB_Goblin_Info InputFrame = new GB_Goblin_Info(0f, new GB_CELL_INFO[1]
	{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(8f, 6f), new Vector2(62f, 37f), new Rect(-86f, -23f, 172f, 47f), new Rect(0f, 0f, 72f, 47f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "Union/input_frame", new Color(1f, 1f, 1f, 1f))
		})
	});

	public static GB_Goblin_Info ResultCell = new GB_Goblin_Info(0f, new GB_CELL_INFO[1]
	{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(5f, 6f), new Vector2(4f, 5f), new Rect(-95f, -50f, 190f, 100f), new Rect(0f, 0f, 9f, 10f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "Union/Battle/result_cell_red", new Color(1f, 1f, 1f, 1f))
		})
	});

	/// <summary>
	/// Cell 2 covers x from -320 to 0, and cell 1 starts at 320 with width -320, which gives the
	/// range 320 down to 0, the mirror of cell 2 about x = 0. Cell 0 is 122 high rather than 273.
	/// </summary>
	public static GB_Goblin_Info Buff = new GB_Goblin_Info(0f, new GB_CELL_INFO[3]
	{
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(0f, -136f, 320f, 122f), new Rect(0f, 0f, 320f, 122f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "Union/Battle/buff_bg", new Color(1f, 1f, 1f, 0f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(320f, -136f, -320f, 273f), new Rect(0f, 0f, 320f, 273f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "Union/Battle/buff_bg", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-320f, -136f, 320f, 273f), new Rect(0f, 0f, 320f, 273f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "Union/Battle/buff_bg", new Color(1f, 1f, 1f, 1f))
		})
	});

	/// <summary>
	/// Cell 0 uses the same comm/guidekuang resource and 120 by 128 second Rect as
	/// gbd_ZhaoMu.Kuang, but with different Vector2 values.
	/// </summary>
	public static GB_Goblin_Info YunLiangKuang = new GB_Goblin_Info(0f, new GB_CELL_INFO[3]
	{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(44f, 44f), new Vector2(66f, 66f), new Rect(-296f, -255f, 592f, 490f), new Rect(0f, 0f, 120f, 128f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/guidekuang", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-164f, 206f, 328f, 49f), new Rect(0f, 0f, 328f, 49f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/kuang_top", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(10f, 10f), new Vector2(20f, 30f), new Rect(-277f, -230f, 554f, 238f), new Rect(0f, 0f, 39f, 47f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBg/EditBox", new Color(1f, 1f, 1f, 1f))
		})
	});

	public static GB_Goblin_Info YunLiangShip = new GB_Goblin_Info(0f, new GB_CELL_INFO[3]
	{
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(30f, 30f), new Vector2(50f, 50f), new Rect(-64f, -64f, 128f, 128f), new Rect(0f, 0f, 70f, 71f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBg/BlueBox_bg", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-31f, -35f, 76f, 88f), new Rect(0f, 0f, 76f, 88f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "Union/Transport/qi_1", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-60f, -60f, 120f, 120f), new Rect(0f, 0f, 128f, 128f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "Union/Transport/chuan3", new Color(1f, 1f, 1f, 1f))
		})
	});

	/// <summary>
	/// These two cells repeat YunLiangShip cells 1 and 2 value for value as separately built
	/// objects, so a change to either cell has to be made in both arrays.
	/// </summary>
	public static GB_Goblin_Info YunLiangShip2 = new GB_Goblin_Info(0f, new GB_CELL_INFO[2]
	{
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-31f, -35f, 76f, 88f), new Rect(0f, 0f, 76f, 88f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "Union/Transport/qi_1", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-60f, -60f, 120f, 120f), new Rect(0f, 0f, 128f, 128f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "Union/Transport/chuan3", new Color(1f, 1f, 1f, 1f))
		})
	});

	public static GB_Goblin_Info EnemyCell = new GB_Goblin_Info(0f, new GB_CELL_INFO[1]
	{
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-103f, -25f, 206f, 50f), new Rect(0f, 0f, 206f, 50f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "Union/Transport/itemBg_0", new Color(1f, 1f, 1f, 1f))
		})
	});
}
