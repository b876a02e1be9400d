using UnityEngine;


/// <summary>
/// Value type: assigning a frame copies its fields, but TexName and Col changes through an array
/// element affect only that slot.
/// </summary>
public struct GB_CELL_ANIM_FRAME  {

	/// <summary>
	/// Frame id and texture id both start at -1; tint defaults to white.
	/// </summary>
	public GB_CELL_ANIM_FRAME(string texName):this(-1,texName,Color.white){}
	/// <summary>
	/// Initializes a new instance of the <see cref="GB_CELL_ANIM_FRAME"/> struct.
	/// </summary>
	/// <param name="frameId">Frame identifier.</param>
	/// <param name="texName">Tex name.</param>
	/// <param name="col">Col.</param>
	public GB_CELL_ANIM_FRAME(int frameId ,string texName, Color col)
	{
		this.FrameId = frameId;
		this.TexName = texName;
		// Texture id is never taken from the name here; it stays -1 until set elsewhere.
		this.texId = -1;
		this.Col = col;
	}
	public GB_CELL_ANIM_FRAME(GB_CELL_ANIM_FRAME s)
	{
		this.FrameId = s.FrameId;
		this.TexName = s.TexName;
		this.texId = s.texId;
		this.Col = s.Col;
	}


	public Color Col;
	public int FrameId;        // Anim Frame	
	public string TexName;     // Texture Name
	public int texId;          // Texture Id
	
}
