/*
 * Holds a playback frame rate and the cells it draws, and lets callers retexture or retint one
 * cell's first animation frame.
 */
using UnityEngine;

public class GB_Goblin_Info  {

	public GB_Goblin_Info(float frameRate, params GB_CELL_INFO []cells )
	{
		this.FrameRate = frameRate;
		this.Cells = cells;
		
	}
	public GB_Goblin_Info(GB_Goblin_Info s)
	{
		this.FrameRate = s.FrameRate;
		int length = s.Cells.Length;
		this.Cells = new GB_CELL_INFO[length];
		for (int i=0; i < length ; i++)
		{
			this.Cells[i] = new GB_CELL_INFO(s.Cells[i]); 
		}
	}
	public float FrameRate;  
	public GB_CELL_INFO[] Cells; 
	
	public void SetCellTexture(string texture, int cellId = 0)
	{
		try
		{
			// Array elements of struct type are written in place, so this changes the stored
			// frame; an out-of-range cellId or empty frame array is logged, not thrown.
			this.Cells[cellId].AnimFrames[0].TexName = texture;	
		}
		catch( System.IndexOutOfRangeException)
		{ 
			MyDebug.LogError("texture : " + texture + " cellId : " + cellId);
		}
	}
    public void SetCellColor(Color col, int cellId = 0)
    {
        try
        {
            this.Cells[cellId].AnimFrames[0].Col = col;
        }
        catch (System.IndexOutOfRangeException)
        {
            MyDebug.LogError( "out of index :  cellId : " + cellId);
        }
    }
}
