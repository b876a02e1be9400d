/*
 * Two static layouts built from nearly the same cell list: UnionLevelUp repeats Kuang_BG cell for
 * cell but leaves out the DaoJu/YinLiang and DaoJu/YuanBao cells. Each cell is a GB_CELL_INFO with
 * a GBE_DrawType, two Vector2 values, two Rects and one GB_CELL_ANIM_FRAME giving a resource path
 * and a Color. Most shapes come in pairs placed symmetrically around x = 0. The shared values are
 * written out in both arrays instead of being referenced, so a layout change has to be made in
 * each.
 */
using UnityEngine;

/// <summary>
/// The class has no constructor or instance members, so both layouts are read through the class
/// name.
/// </summary>
public class gbd_UpGrade
{
	/// <summary>
	/// The 19 cells run in this order: 0 is the base bg_Fang and 1 the SkillBG NineGrid frame. 2 to
	/// 4 are kuang_2 strips at y -15, 219 and -293, and 5 and 6 are kuang_1 strips at x -216 and
	/// 210. 7 and 8 are tinted bg_Fang boxes, and 9 and 10 are 369 by 72 boxes at y -174 and -268.
	/// 11 and 12 are 377 by 80 UpgradeKuang frames that enclose those boxes. 13 and 14 are the 90
	/// by 90 YinLiang and YuanBao icons, 15 and 16 the BaiXian lines, and 17 and 18 the two long
	/// cells.
	/// </summary>
	public static GB_Goblin_Info Kuang_BG = new GB_Goblin_Info(0f, new GB_CELL_INFO[19]
	{
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-212f, -287f, 423f, 508f), new Rect(2f, 2f, 1f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new Color(0.49411765f, 0.4392157f, 0.3137255f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(26f, 26f), new Vector2(27f, 27f), new Rect(-218f, -295f, 437f, 522f), new Rect(0f, 0f, 54f, 54f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/SkillBG", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-210f, -15f, 421f, 6f), new Rect(1f, 0f, 12f, 6f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/kuang_2", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-190f, 219f, 380f, 6f), new Rect(0f, 0f, 14f, 6f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/kuang_2", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-190f, -293f, 380f, 6f), new Rect(0f, 0f, 14f, 6f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/kuang_2", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-216f, 45f, 7f, 180f), new Rect(0f, 0f, 7f, 6f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/kuang_1", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(210f, 45f, 7f, 180f), new Rect(0f, 0f, 7f, 6f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/kuang_1", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-148f, 12f, 303f, 135f), new Rect(0f, 2f, 5f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new Color(0f, 0f, 0f, 40f / 255f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-110f, -60f, 227f, 35f), new Rect(0f, 2f, 5f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new Color(0f, 0f, 0f, 10f / 51f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-185f, -174f, 369f, 72f), new Rect(2f, 2f, 1f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new Color(0f, 0f, 0f, 10f / 51f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-187f, -268f, 369f, 72f), new Rect(2f, 2f, 1f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new Color(0f, 0f, 0f, 10f / 51f))
		}),
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(6f, 6f), new Vector2(7f, 7f), new Rect(-189f, -178f, 377f, 80f), new Rect(0f, 0f, 14f, 14f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/UpgradeKuang", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(6f, 6f), new Vector2(7f, 7f), new Rect(-189f, -272f, 377f, 80f), new Rect(0f, 0f, 14f, 14f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/UpgradeKuang", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-165f, -180f, 90f, 90f), new Rect(0f, 0f, 135f, 135f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "DaoJu/YinLiang", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-165f, -275f, 90f, 90f), new Rect(0f, 0f, 135f, 135f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "DaoJu/YuanBao", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-132f, 101f, 251f, 1f), new Rect(0f, 0f, 639f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBtnUI/BaiXian", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-132f, 56f, 251f, 1f), new Rect(0f, 0f, 639f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBtnUI/BaiXian", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-277f, -283f, 159f, 578f), new Rect(0f, 0f, 159f, 578f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/long", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(278f, -283f, -159f, 578f), new Rect(0f, 0f, 159f, 578f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/long", new Color(1f, 1f, 1f, 1f))
		})
	});

	/// <summary>
	/// This layout matches Kuang_BG up to index 12. Without the two icon cells, the BaiXian lines
	/// move from 15 and 16 to 13 and 14, and the long cells move from 17 and 18 to 15 and 16, so an
	/// index names different cells in the two layouts. The base color values 0.49411765, 0.4392157
	/// and 0.3137255 equal 126, 112 and 80 divided by 255, and the tint alphas 40/255 and 10/51
	/// come to about 0.157 and 0.196. The long cells span -277 to -118 and 278 down to 119.
	/// </summary>
	public static GB_Goblin_Info UnionLevelUp = new GB_Goblin_Info(0f, new GB_CELL_INFO[17]
	{
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-212f, -287f, 423f, 508f), new Rect(2f, 2f, 1f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new Color(0.49411765f, 0.4392157f, 0.3137255f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(26f, 26f), new Vector2(27f, 27f), new Rect(-218f, -295f, 437f, 522f), new Rect(0f, 0f, 54f, 54f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/SkillBG", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-210f, -15f, 421f, 6f), new Rect(1f, 0f, 12f, 6f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/kuang_2", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-190f, 219f, 380f, 6f), new Rect(0f, 0f, 14f, 6f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/kuang_2", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-190f, -293f, 380f, 6f), new Rect(0f, 0f, 14f, 6f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/kuang_2", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-216f, 45f, 7f, 180f), new Rect(0f, 0f, 7f, 6f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/kuang_1", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(210f, 45f, 7f, 180f), new Rect(0f, 0f, 7f, 6f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/kuang_1", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-148f, 12f, 303f, 135f), new Rect(0f, 2f, 5f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new Color(0f, 0f, 0f, 40f / 255f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-110f, -60f, 227f, 35f), new Rect(0f, 2f, 5f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new Color(0f, 0f, 0f, 10f / 51f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-185f, -174f, 369f, 72f), new Rect(2f, 2f, 1f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new Color(0f, 0f, 0f, 10f / 51f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-187f, -268f, 369f, 72f), new Rect(2f, 2f, 1f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/bg_Fang", new Color(0f, 0f, 0f, 10f / 51f))
		}),
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(6f, 6f), new Vector2(7f, 7f), new Rect(-189f, -178f, 377f, 80f), new Rect(0f, 0f, 14f, 14f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/UpgradeKuang", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.NineGrid, new Vector2(6f, 6f), new Vector2(7f, 7f), new Rect(-189f, -272f, 377f, 80f), new Rect(0f, 0f, 14f, 14f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "comm/UpgradeKuang", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-132f, 101f, 251f, 1f), new Rect(0f, 0f, 639f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBtnUI/BaiXian", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-132f, 56f, 251f, 1f), new Rect(0f, 0f, 639f, 1f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "CommonBtnUI/BaiXian", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(-277f, -283f, 159f, 578f), new Rect(0f, 0f, 159f, 578f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/long", new Color(1f, 1f, 1f, 1f))
		}),
		new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0f, 0f), new Vector2(0f, 0f), new Rect(278f, -283f, -159f, 578f), new Rect(0f, 0f, 159f, 578f), new GB_CELL_ANIM_FRAME[1]
		{
			new GB_CELL_ANIM_FRAME(0, "UpGrade/long", new Color(1f, 1f, 1f, 1f))
		})
	});
}
