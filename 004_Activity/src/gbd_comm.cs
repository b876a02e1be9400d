/*
 * Holds a fixed table of layered sprite layouts, each a GB_Goblin_Info built from an ordered array
 * of GB_CELL_INFO cells that carry a draw type, two Vector2 values, two Rects and one or more
 * GB_CELL_ANIM_FRAME entries naming a texture path and tint. All the layouts are public static
 * fields built by C# static initialization the first time gbd_comm is touched, and none are
 * readonly, so any caller can replace one. The public const CI_* ints after some layouts are
 * positions in that layout's cell array, so cell order and constants must change together:
 * inserting or reordering a cell shifts later positions while the constants keep their old values.
 */
using UnityEngine;


public class gbd_comm
{
	/// <summary>
	/// Eight-cell layout: a 165x200 portrait, five strips cut from comm/kuang_0, an icon and a
	/// tinted overlay. The five strips take consecutive source rows 0–28, 28–30, 30–41, 41–43 and
	/// 43–52 of the same texture, while their first Rects stack from y 105 down to -98, with the
	/// last at -104 to -95. The two 2-row sources are placed in 47- and 117-unit-tall areas. The
	/// overlay is the only cell with two frames: frame 0 is black at alpha 0.39215687, about 39%
	/// opacity, and frame 1 is white at alpha 0.
	/// </summary>
	public static GB_Goblin_Info lv_kuang_0 = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-82f,-100f,165f,200f),
			new Rect(0f,0f,165f,200f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "CardHead/xiahoudun4", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-88f,77f,176f,28f),
			new Rect(0f,0f,176f,28f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/kuang_0", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-88f,30f,176f,47f),
			new Rect(0f,28f,176f,2f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/kuang_0", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-88f,19f,176f,11f),
			new Rect(0f,30f,176f,11f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/kuang_0", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-88f,-98f,176f,117f),
			new Rect(0f,41f,176f,2f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/kuang_0", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-88f,-104f,176f,9f),
			new Rect(0f,43f,176f,9f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/kuang_0", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-82f,61f,40f,41f),
			new Rect(0f,0f,40f,41f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/ico_BuBing", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-87f,-103f,171f,206f),
			new Rect(1f,1f,2f,2f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/white", new Color(0f,0f,0f,0.39215687f) ),
				new GB_CELL_ANIM_FRAME( 1, "comm/white", new Color(1f,1f,1f,0f) ),
			}
		),
	} );

	/// <summary>
	/// Positions 0 to 7 in lv_kuang_0's cell array, in the order the cells are listed; blackEff at
	/// 7 names the two-frame overlay cell.
	/// </summary>
	public const int CI_lv_kuang_0_card = 0;
	public const int CI_lv_kuang_0_kuang0 = 1;
	public const int CI_lv_kuang_0_kuang1 = 2;
	public const int CI_lv_kuang_0_kuang2 = 3;
	public const int CI_lv_kuang_0_kuang3 = 4;
	public const int CI_lv_kuang_0_kuang4 = 5;
	public const int CI_lv_kuang_0_bingZhong = 6;
	public const int CI_lv_kuang_0_blackEff = 7;
	/// <summary>
	/// One 629x155 cell centred on the origin, drawn from a source region of the same size.
	/// </summary>
	public static GB_Goblin_Info TextBG1 = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-314f,-77f,629f,155f),
			new Rect(0f,0f,629f,155f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "ListSource/wujiangxiangxi", new Color(1f,1f,1f,1f) ),
			}
		),
	} );

	/// <summary>
	/// Same first six cells as lv_kuang_0, with the same portrait and the same five comm/kuang_0
	/// strips, but without the icon and overlay cells, so it has six cells instead of eight.
	/// </summary>
	public static GB_Goblin_Info lv_kuang_0_pur = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-82f,-100f,165f,200f),
			new Rect(0f,0f,165f,200f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "CardHead/xiahoudun4", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-88f,77f,176f,28f),
			new Rect(0f,0f,176f,28f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/kuang_0", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-88f,30f,176f,47f),
			new Rect(0f,28f,176f,2f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/kuang_0", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-88f,19f,176f,11f),
			new Rect(0f,30f,176f,11f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/kuang_0", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-88f,-98f,176f,117f),
			new Rect(0f,41f,176f,2f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/kuang_0", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-88f,-104f,176f,9f),
			new Rect(0f,43f,176f,9f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/kuang_0", new Color(1f,1f,1f,1f) ),
			}
		),
	} );

	/// <summary>
	/// Positions 0 to 5 in lv_kuang_0_pur; they match the first six lv_kuang_0 constants because
	/// the first six cells are the same.
	/// </summary>
	public const int CI_lv_kuang_0_pur_card = 0;
	public const int CI_lv_kuang_0_pur_kuang0 = 1;
	public const int CI_lv_kuang_0_pur_kuang1 = 2;
	public const int CI_lv_kuang_0_pur_kuang2 = 3;
	public const int CI_lv_kuang_0_pur_kuang3 = 4;
	public const int CI_lv_kuang_0_pur_kuang4 = 5;
	/// <summary>
	/// Two cells sharing one 14x19 texture region. The first spans x -68 to -54. The second sets x
	/// to 68 and width to -14, so x plus width is 54 and its span mirrors the first across x = 0.
	/// </summary>
	public static GB_Goblin_Info BtnNote = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-68f,-9f,14f,19f),
			new Rect(0f,0f,14f,19f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "CardGroupItem/btnNote", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(68f,-9f,-14f,19f),
			new Rect(0f,0f,14f,19f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "CardGroupItem/btnNote", new Color(1f,1f,1f,1f) ),
			}
		),
	} );

	/// <summary>
	/// Background of 44x81 spanning y -40 to 41, with a 26x26 cell at y -35 to -9, so the smaller
	/// cell sits in the lower half of the background.
	/// </summary>
	public static GB_Goblin_Info Zi = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-22f,-40f,44f,81f),
			new Rect(0f,0f,44f,81f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/CombinationN_1", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-13f,-35f,26f,26f),
			new Rect(0f,0f,26f,26f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/z_P_1", new Color(1f,1f,1f,1f) ),
			}
		),
	} );

	/// <summary>
	/// Positions in Zi: 0 for the background, 1 for the smaller overlaid cell.
	/// </summary>
	public const int CI_Zi_bg = 0;
	public const int CI_Zi_zi = 1;
	/// <summary>
	/// Single NineGrid cell over an 8x8 source. Unlike most layouts here, its first Rect starts at
	/// (0,0) rather than being centred on the origin.
	/// </summary>
	public static GB_Goblin_Info kuang = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.NineGrid, new Vector2(4f,4f), new Vector2(3f,3f),
			new Rect(0f,0f,8f,8f),
			new Rect(0f,0f,8f,8f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/bg_fang5", new Color(1f,1f,1f,1f) ),
			}
		),
	} );

	/// <summary>
	/// Two cells taking the same 1x4 source column and laying it 181 units wide, at x -312 to -131
	/// and 131 to 312. That leaves a 262-unit gap centred on x = 0. The left cell is 4 high and the
	/// right cell is 5.
	/// </summary>
	public static GB_Goblin_Info note = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-312f,-2f,181f,4f),
			new Rect(1f,0f,1f,4f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/note", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(131f,-2f,181f,5f),
			new Rect(1f,0f,1f,4f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/note", new Color(1f,1f,1f,1f) ),
			}
		),
	} );

	/// <summary>
	/// One centred copy of the note strip, spanning x -90 to 91 with the same 1x4 source column.
	/// </summary>
	public static GB_Goblin_Info oneNote = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-90f,-2f,181f,4f),
			new Rect(1f,0f,1f,4f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/note", new Color(1f,1f,1f,1f) ),
			}
		),
	} );

	/// <summary>
	/// Five stacked cells: a 117x118 source and a 128x128 portrait, both drawn at y -54 to 74, then
	/// a NineGrid frame at y -78 to 78, an icon and a full-frame fill. The 128 portrait sits
	/// against the frame's top, leaving 24 units of frame below it. The icon draws a 40x41 source
	/// at 30x30, at x -67, y 46 to 76. The fill stretches a 2x2 source region over the frame's full
	/// 136x156 at opaque white.
	/// </summary>
	public static GB_Goblin_Info Card128_B = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-64f,-54f,128f,128f),
			new Rect(0f,0f,117f,118f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "Card/Head/jianyin", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-64f,-54f,128f,128f),
			new Rect(0f,0f,128f,128f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "Card/Head/caoren4", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.NineGrid, new Vector2(0f,6f), new Vector2(0f,7f),
			new Rect(-68f,-78f,136f,156f),
			new Rect(0f,0f,136f,34f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "CommonBg/lv_kuang_128_b_4", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-67f,46f,30f,30f),
			new Rect(0f,0f,40f,41f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/ico_BuBing", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-68f,-78f,136f,156f),
			new Rect(1f,1f,2f,2f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/white", new Color(1f,1f,1f,1f) ),
			}
		),
	} );

	/// <summary>
	/// Positions 0 to 4 in Card128_B, in array order; blackEff names the fifth cell, the full-frame
	/// fill.
	/// </summary>
	public const int CI_Card128_B_bg = 0;
	public const int CI_Card128_B_card = 1;
	public const int CI_Card128_B_kuang = 2;
	public const int CI_Card128_B_bingZhong = 3;
	public const int CI_Card128_B_blackEff = 4;
	/// <summary>
	/// Same geometry as Card128_B's first four cells but without the fill cell. Both image layers
	/// draw 256x256 source regions into 128x128 areas, half size on each axis.
	/// </summary>
	public static GB_Goblin_Info Equip128_B = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-64f,-54f,128f,128f),
			new Rect(0f,0f,256f,256f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "EquipBG/type_1_2", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-64f,-54f,128f,128f),
			new Rect(0f,0f,256f,256f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "Equips/f303", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.NineGrid, new Vector2(0f,6f), new Vector2(0f,7f),
			new Rect(-68f,-78f,136f,156f),
			new Rect(0f,0f,136f,34f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "CommonBg/lv_kuang_128_b_4", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-67f,46f,30f,30f),
			new Rect(0f,0f,40f,41f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/ico_BuBing", new Color(1f,1f,1f,1f) ),
			}
		),
	} );

	/// <summary>
	/// Positions 0 to 3 in Equip128_B; there is no blackEff constant because the layout has only
	/// four cells.
	/// </summary>
	public const int CI_Equip128_B_bg = 0;
	public const int CI_Equip128_B_card = 1;
	public const int CI_Equip128_B_kuang = 2;
	public const int CI_Equip128_B_bingZhong = 3;
	/// <summary>
	/// One NineGrid cell laying a 139x106 source out 620 units wide at the same 106 height. The
	/// Vector2 pairs, (68,52) and (69,53), fall either side of the source's middle column.
	/// </summary>
	public static GB_Goblin_Info JiangliKuang = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.NineGrid, new Vector2(68f,52f), new Vector2(69f,53f),
			new Rect(-310f,-53f,620f,106f),
			new Rect(0f,0f,139f,106f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "JiangLi/kuang", new Color(1f,1f,1f,1f) ),
			}
		),
	} );

	/// <summary>
	/// A fill cell stretches a 1x1 source region to 124x116 at y -58 to 58. A NineGrid frame is
	/// laid over it at 126x118, reaching y 60. The frame is tinted to red 0.318, green 0.322 and
	/// blue 0.122 at full alpha.
	/// </summary>
	public static GB_Goblin_Info QianDaoItem = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-62f,-58f,124f,116f),
			new Rect(1f,1f,1f,1f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/bg_Fang4", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.NineGrid, new Vector2(3f,3f), new Vector2(4f,4f),
			new Rect(-63f,-58f,126f,118f),
			new Rect(0f,0f,8f,8f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/bg_Fang5", new Color(0.31764707f,0.32156864f,0.12156863f,1f) ),
			}
		),
	} );

	/// <summary>
	/// One NineGrid cell growing a 94x94 source to 550x192. Its pairs (46,46) and (47,47) straddle
	/// the source's midpoint at 47.
	/// </summary>
	public static GB_Goblin_Info DuiHuangKuang = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.NineGrid, new Vector2(46f,46f), new Vector2(47f,47f),
			new Rect(-275f,-96f,550f,192f),
			new Rect(0f,0f,94f,94f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "DuiHuan/kuang", new Color(1f,1f,1f,1f) ),
			}
		),
	} );

	/// <summary>
	/// One NineGrid cell widening a 78x124 source to 178 at the same height. The x values 38 and 39
	/// sit near the middle of the 78 width.
	/// </summary>
	public static GB_Goblin_Info ShouChongTip = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.NineGrid, new Vector2(38f,10f), new Vector2(39f,11f),
			new Rect(-89f,-62f,178f,124f),
			new Rect(0f,0f,78f,124f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/juanzhou", new Color(1f,1f,1f,1f) ),
			}
		),
	} );

	/// <summary>
	/// A 239x41 band centred on the origin, stretched from a 3x1 source region at x 2, in black at
	/// about 39% opacity.
	/// </summary>
	public static GB_Goblin_Info TextBackLeft = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-119f,-20f,239f,41f),
			new Rect(2f,2f,3f,1f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/bg_Fang", new Color(0f,0f,0f,0.39215687f) ),
			}
		),
	} );

	/// <summary>
	/// Same band and tint as TextBackLeft. The only difference is the source region, which starts
	/// at x 0 instead of 2.
	/// </summary>
	public static GB_Goblin_Info TextBackRight = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-119f,-20f,239f,41f),
			new Rect(0f,2f,3f,1f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/bg_Fang", new Color(0f,0f,0f,0.39215687f) ),
			}
		),
	} );

	/// <summary>
	/// One NineGrid cell widening a 39x39 source to 139x39. The pairs (18,18) and (19,19) straddle
	/// the source's centre at 19.5.
	/// </summary>
	public static GB_Goblin_Info LockLine = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.NineGrid, new Vector2(18f,18f), new Vector2(19f,19f),
			new Rect(-69f,-19f,139f,39f),
			new Rect(0f,0f,39f,39f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "locker/quan_0", new Color(1f,1f,1f,1f) ),
			}
		),
	} );

	/// <summary>
	/// Same band as the other TextBack layouts, but with a 5x1 source region at x 0 and a red tint
	/// at 40% alpha.
	/// </summary>
	public static GB_Goblin_Info TextBackCenter = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-119f,-20f,239f,41f),
			new Rect(0f,2f,5f,1f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/bg_Fang", new Color(1f,0f,0f,0.4f) ),
			}
		),
	} );

	/// <summary>
	/// Two 260x176 halves meeting at x = 0, at 0 to 260 and -260 to 0, so together they span x -260
	/// to 260 and y -88 to 88. The right half uses TextBackLeft's source region (x 2) and the left
	/// half uses TextBackRight's (x 0), both white at about 20% opacity. Both halves are Normal
	/// cells, yet the first passes (3,0) for both Vector2 values.
	/// </summary>
	public static GB_Goblin_Info JDAutoBg = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(3f,0f), new Vector2(3f,0f),
			new Rect(0f,-88f,260f,176f),
			new Rect(2f,2f,3f,1f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/bg_Fang", new Color(1f,1f,1f,0.19607843f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-260f,-88f,260f,176f),
			new Rect(0f,2f,3f,1f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/bg_Fang", new Color(1f,1f,1f,0.19607843f) ),
			}
		),
	} );

	/// <summary>
	/// NineGrid cell laying a 144x148 source out 620 wide at the same 148 height. Its y values are
	/// 0 and only the x pair (68, 69) is set.
	/// </summary>
	public static GB_Goblin_Info JiangliKuang2 = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.NineGrid, new Vector2(68f,0f), new Vector2(69f,0f),
			new Rect(-310f,-74f,620f,148f),
			new Rect(0f,0f,144f,148f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "JiangLi/jizihuodong/kuang", new Color(1f,1f,1f,1f) ),
			}
		),
	} );

	/// <summary>
	/// A 256x256 background region and a 128x128 item image are both drawn into the same centred
	/// 128x128 area. A NineGrid frame from a 69x52 source is drawn 140x140, reaching 6 units past
	/// the images on every side. The item image is a Normal cell but carries (35,34) for both
	/// Vector2 values.
	/// </summary>
	public static GB_Goblin_Info DaoJu = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-64f,-64f,128f,128f),
			new Rect(0f,0f,256f,256f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "EquipBG/type_1_1", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(35f,34f), new Vector2(35f,34f),
			new Rect(-64f,-64f,128f,128f),
			new Rect(0f,0f,128f,128f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "DaoJu/jitui", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.NineGrid, new Vector2(34f,33f), new Vector2(35f,34f),
			new Rect(-70f,-70f,140f,140f),
			new Rect(0f,0f,69f,52f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "CommonBg/lv_kuang_128_3", new Color(1f,1f,1f,1f) ),
			}
		),
	} );

	/// <summary>
	/// Positions 0 to 2 in DaoJu: background, item image and frame.
	/// </summary>
	public const int CI_DaoJu_bg = 0;
	public const int CI_DaoJu_card = 1;
	public const int CI_DaoJu_kuang = 2;
	/// <summary>
	/// Five cells: two shadow layers tinted opaque black, a 90x100 card background, a narrow red
	/// bar and a NineGrid frame. The second shadow spans y -79 to -48, below the card's bottom at
	/// -53. The bar is 6 wide at x 44 to 50 and y -60 to 45, drawn from a 4x4 source region.
	/// </summary>
	public static GB_Goblin_Info BattleCard = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-49f,-64f,104f,114f),
			new Rect(0f,0f,64f,64f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "BattlePage/card_bg", new Color(0f,0f,0f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-74f,-79f,150f,31f),
			new Rect(0f,0f,128f,31f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "BattlePage/card_touying", new Color(0f,0f,0f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-47f,-53f,90f,100f),
			new Rect(0f,0f,90f,100f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "Card/Bg/cs1", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(2f,2f), new Vector2(3f,3f),
			new Rect(44f,-60f,6f,105f),
			new Rect(0f,0f,4f,4f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/bg_fang4", new Color(1f,0f,0f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.NineGrid, new Vector2(20f,20f), new Vector2(21f,21f),
			new Rect(-47f,-63f,100f,110f),
			new Rect(0f,0f,70f,73f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "BattlePage/card/00b", new Color(1f,1f,1f,1f) ),
			}
		),
	} );

	/// <summary>
	/// Positions 0 to 4 in BattleCard; hp names the red bar cell at 3 and kuang names the NineGrid
	/// frame at 4.
	/// </summary>
	public const int CI_BattleCard_shadow = 0;
	public const int CI_BattleCard_shadow2 = 1;
	public const int CI_BattleCard_bg = 2;
	public const int CI_BattleCard_hp = 3;
	public const int CI_BattleCard_kuang = 4;
	/// <summary>
	/// A 128x128 icon drawn from a 125x120 source region, with a NineGrid frame drawn 140x140
	/// around it from a 69x52 source. The icon's first Vector2 is (24,21) even though its draw type
	/// is Normal.
	/// </summary>
	public static GB_Goblin_Info Talent = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(24f,21f), new Vector2(0f,0f),
			new Rect(-64f,-64f,128f,128f),
			new Rect(0f,0f,125f,120f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "TalentInfo/baojijiqiao", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.NineGrid, new Vector2(34f,33f), new Vector2(35f,34f),
			new Rect(-70f,-70f,140f,140f),
			new Rect(0f,0f,69f,52f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "CommonBg/lv_kuang_128_5", new Color(1f,1f,1f,1f) ),
			}
		),
	} );

	/// <summary>
	/// Positions in Talent: 0 for the icon, 1 for the frame.
	/// </summary>
	public const int CI_Talent_card = 0;
	public const int CI_Talent_kuang = 1;
	/// <summary>
	/// Same five-cell order as Card128_B, but centred on a square: images at -64 to 64, a 140x140
	/// frame and a 136x136 fill. The portrait layer and the fill are both white at alpha 0, so they
	/// start fully transparent until a caller changes their colour. The icon is drawn at x -65 to
	/// -35, y 34 to 64.
	/// </summary>
	public static GB_Goblin_Info CommonCard = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-64f,-64f,128f,128f),
			new Rect(0f,0f,117f,118f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "Card/Head/jianyin", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-64f,-64f,128f,128f),
			new Rect(0f,0f,128f,128f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "Card/Head/caimao", new Color(1f,1f,1f,0f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.NineGrid, new Vector2(34f,33f), new Vector2(35f,34f),
			new Rect(-70f,-70f,140f,140f),
			new Rect(0f,0f,69f,52f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "CommonBg/lv_kuang_128_3_u", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-65f,34f,30f,30f),
			new Rect(0f,0f,40f,41f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/ico_BuBing", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-68f,-68f,136f,136f),
			new Rect(1f,1f,2f,2f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/white", new Color(1f,1f,1f,0f) ),
			}
		),
	} );

	/// <summary>
	/// Positions 0 to 4 in CommonCard, spelt bingzhong and blackeffect here rather than bingZhong
	/// and blackEff as in Card128_B.
	/// </summary>
	public const int CI_CommonCard_bg = 0;
	public const int CI_CommonCard_card = 1;
	public const int CI_CommonCard_kuang = 2;
	public const int CI_CommonCard_bingzhong = 3;
	public const int CI_CommonCard_blackeffect = 4;
	/// <summary>
	/// Three layers stacked in the same 350x350 area centred on the origin. The first two come from
	/// 256x256 source regions and the third from a 317x317 region.
	/// </summary>
	public static GB_Goblin_Info CommonCard_B = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-175f,-175f,350f,350f),
			new Rect(0f,0f,256f,256f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "CardBG/nv1", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-175f,-175f,350f,350f),
			new Rect(0f,0f,256f,256f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "Cards/jiling4", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-175f,-175f,350f,350f),
			new Rect(0f,0f,317f,317f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "CommonBg/card_kuang_0", new Color(1f,1f,1f,1f) ),
			}
		),
	} );

	/// <summary>
	/// Positions 0 to 2 in CommonCard_B: background, image and frame.
	/// </summary>
	public const int CI_CommonCard_B_bg = 0;
	public const int CI_CommonCard_B_card = 1;
	public const int CI_CommonCard_B_kuang = 2;
	/// <summary>
	/// Same geometry, frame texture, icon and transparent fill as CommonCard, with different
	/// background and image textures. Here the second layer is opaque, unlike CommonCard, where it
	/// starts at alpha 0. Both image layers draw 256x256 source regions into 128x128 areas.
	/// </summary>
	public static GB_Goblin_Info CommonEquip = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-64f,-64f,128f,128f),
			new Rect(0f,0f,256f,256f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "EquipBG/type_1_0", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-64f,-64f,128f,128f),
			new Rect(0f,0f,256f,256f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "Equips/b401", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.NineGrid, new Vector2(34f,33f), new Vector2(35f,34f),
			new Rect(-70f,-70f,140f,140f),
			new Rect(0f,0f,69f,52f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "CommonBg/lv_kuang_128_3_u", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-65f,34f,30f,30f),
			new Rect(0f,0f,40f,41f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/ico_BuBing", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-68f,-68f,136f,136f),
			new Rect(1f,1f,2f,2f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/white", new Color(1f,1f,1f,0f) ),
			}
		),
	} );

	/// <summary>
	/// Positions 0 to 4 in CommonEquip; they match CommonCard's values because the cell order is
	/// the same.
	/// </summary>
	public const int CI_CommonEquip_bg = 0;
	public const int CI_CommonEquip_card = 1;
	public const int CI_CommonEquip_kuang = 2;
	public const int CI_CommonEquip_bingzhong = 3;
	public const int CI_CommonEquip_blackeffect = 4;
	/// <summary>
	/// A 128x128 image spanning y 0 to 128, so the origin lies on its bottom edge rather than its
	/// centre. An icon is drawn 27x27 from a 40x41 source at x 29 to 56, y 1 to 28.
	/// </summary>
	public static GB_Goblin_Info BattleCardItem = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-64f,0f,128f,128f),
			new Rect(0f,0f,128f,128f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "Card/Head/jianggan", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(29f,1f,27f,27f),
			new Rect(0f,0f,40f,41f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/ico_BuBing", new Color(1f,1f,1f,1f) ),
			}
		),
	} );

	/// <summary>
	/// Positions in BattleCardItem: 0 for the image, 1 for the icon, named arm here.
	/// </summary>
	public const int CI_BattleCardItem_card = 0;
	public const int CI_BattleCardItem_arm = 1;
	/// <summary>
	/// A 618x340 NineGrid frame spanning y -170 to 170, a 328x49 title strip at y 141 to 190 that
	/// reaches 20 units above the frame, and a 560x228 NineGrid text area at y -94 to 134. Unlike
	/// most NineGrid cells here, the frame's two pairs are far apart: (29,26) and (90,100) on a
	/// 120x128 source.
	/// </summary>
	public static GB_Goblin_Info MessageBox = new GB_Goblin_Info( 0f, new GB_CELL_INFO[] {
		new GB_CELL_INFO( GBE_DrawType.NineGrid, new Vector2(29f,26f), new Vector2(90f,100f),
			new Rect(-309f,-170f,618f,340f),
			new Rect(0f,0f,120f,128f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/guidekuang", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.Normal, new Vector2(0f,0f), new Vector2(0f,0f),
			new Rect(-164f,141f,328f,49f),
			new Rect(0f,0f,328f,49f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "comm/kuang_top", new Color(1f,1f,1f,1f) ),
			}
		),
		new GB_CELL_INFO( GBE_DrawType.NineGrid, new Vector2(8f,8f), new Vector2(31f,39f),
			new Rect(-280f,-94f,560f,228f),
			new Rect(0f,0f,39f,47f),
			new GB_CELL_ANIM_FRAME[] {
				new GB_CELL_ANIM_FRAME( 0, "CommonBg/EditBox", new Color(1f,1f,1f,1f) ),
			}
		),
	} );

	/// <summary>
	/// Positions 0 to 2 in MessageBox, in drawing-array order: frame, title strip, text area.
	/// </summary>
	public const int CI_MessageBox_Frame = 0;
	public const int CI_MessageBox_TitleBg = 1;
	public const int CI_MessageBox_TextBg = 2;
}
