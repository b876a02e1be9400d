/*
 * Builds preset nine-grid cell descriptions for common text backgrounds, each with one texture
 * frame and uvRect (-1,-1,0,0).
 */
using UnityEngine;

public class GBHelpler  {

	public static GB_CELL_INFO CreateCommCell(GBE_ComCellId id, Rect rect)
	{
		
		switch (id)
		{
		case GBE_ComCellId.Cell_TextBG1: 
			
			return new GB_CELL_INFO(GBE_DrawType.NineGrid,
				new Vector2(32,33),			
				new Vector2(33,34),
				rect,
				new Rect(-1,-1,0,0),
				new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME("txtbg")}
				);
		case GBE_ComCellId.Cell_TextBG2:
			return new GB_CELL_INFO(GBE_DrawType.NineGrid,
				new Vector2(16,16),			
				new Vector2(16,16),
				rect ,
				new Rect(-1,-1,0,0),
				new GB_CELL_ANIM_FRAME[]{ new GB_CELL_ANIM_FRAME("txtbg2")}
				);
		// An unknown id logs an error and returns a default struct, whose AnimFrames is null.
		default:
			Debug.LogError("illegal GBE_ComCellId!");
			return new GB_CELL_INFO();
		}
	}
	

	
}
