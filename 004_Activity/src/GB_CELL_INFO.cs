using UnityEngine;

public struct GB_CELL_INFO  {
	public GB_CELL_INFO(string texName):this(texName,new Rect()){}
	/// <summary>
	/// A UV rect of (-1,-1,0,0) is passed when none is given, distinct from the all-zero "unset"
	/// rect.
	/// </summary>
	public GB_CELL_INFO(string texName,Rect sizeRect):this(texName,sizeRect,new Rect(-1,-1,0,0)){}

	public GB_CELL_INFO(string texName, Rect sizeRect, Rect uvRect):
	this(GBE_DrawType.Normal, Vector2.zero, Vector2.zero, sizeRect, uvRect, new GB_CELL_ANIM_FRAME[]{new GB_CELL_ANIM_FRAME(texName)})
	{
	}
	/// <summary>
	/// Initializes a new instance of the <see cref="GB_CELL_INFO"/> struct.
	/// </summary>
	/// <param name="drawType">Draw type.</param>
	/// <param name="ng_TL">Image Rect of Nine Grid Top left.</param>
	/// <param name="ng_BR">Image Rect of Nine Grid Bottom right.</param>
	/// <param name="sizeRect">Rect x,y,with,height ( cell coords. x,x,width,height).</param>
	/// <param name="uvRect">UV Rect x,y,with,height.</param>
	/// <param name="anim">Animation Frames.</param>
	public GB_CELL_INFO(GBE_DrawType drawType
	                    ,Vector2 ng_TL, Vector2 ng_BR
	                    ,Rect sizeRect, Rect uvRect
	                    , params GB_CELL_ANIM_FRAME []anim)
	{
		this.DrawType = drawType;
		
		this.NG_TL = ng_TL;
		this.NG_BR = ng_BR;
		
		this.sizeRect = sizeRect;
		this.AnimFrames = anim;
		
		this.uvRect = uvRect;
		
		this.srcSizeRect = new Rect() ;
		this.srcUVRect = new Rect() ;
	}
	/// <summary>
	/// Initializes a new instance of the <see cref="GB_CELL_INFO"/> struct.
	/// </summary>
	/// <param name="s">Source.</param>
	public GB_CELL_INFO(GB_CELL_INFO s)
	{
		this.DrawType = s.DrawType; 
		this.NG_TL = s.NG_TL;
		this.NG_BR = s.NG_BR;
		this.sizeRect = s.SizeRect;
		this.uvRect = s.UVRect;
	
		
		// Deep copy of frames; throws if the source has a null AnimFrames array, for example on a
		// default-constructed cell.
		int length = s.AnimFrames.Length;
		this.AnimFrames = new GB_CELL_ANIM_FRAME[length];
		for(int i = 0 ; i < length ; i++)
		{
			this.AnimFrames[i] = new GB_CELL_ANIM_FRAME(s.AnimFrames[i]);
		}
		
		
		// Source rects are reset rather than copied, so the copy re-derives them from its own size
		// and UV rects on first read.
		this.srcSizeRect = new Rect();
		this.srcUVRect = new Rect();
	}
	
	public GBE_DrawType DrawType;
	public GB_CELL_ANIM_FRAME[] AnimFrames; // Animation Frames
	
	public  Vector2 NG_TL;
	public  Vector2 NG_BR;
	
	
	private Rect sizeRect;
	public Rect SizeRect
	{
		get{ return sizeRect;}
		set
		{
			sizeRect = value;
			// Setting through the property also overwrites the source rect; setSizeRect changes
			// only the current rect.
			SrcSizeRect = sizeRect;
		}
		
	}
	private Rect uvRect;
	public Rect UVRect
	{
		get { return uvRect;}
		set 
		{ 
			uvRect = value;
			SrcUVRect = uvRect;
		}
	}
	public Rect srcSizeRect;
	public Rect srcUVRect;
	public Rect SrcSizeRect{ 
		get{
			// An all-zero rect means unset, so the source falls back to the current SizeRect on
			// first read and keeps that value afterwards.
			if(new Rect() == srcSizeRect)
			{ 
				srcSizeRect = SizeRect; 
			}
			return srcSizeRect;
		}
		set{ 
			srcSizeRect = value;
		}	
	}
	
	public Rect SrcUVRect{
		get{
			if(new Rect() == srcUVRect)
			{
				srcUVRect = UVRect; 
			}
			return srcUVRect;
		}
		set{ 
			srcUVRect = value;
		}
	}
	
	public Rect SrcRect
	{
		get{
			// Only the first frame's texture id is used; with no frames an all-zero rect is
			// returned.
			if(AnimFrames != null  && AnimFrames.Length > 0)
			{
				int texId = AnimFrames[0].texId;
				return GoblinRes.Inst.GetTextureRectById(texId);
			}
			return new Rect();
		}
	}
	public void setSizeRect(Rect sizeRect)
	{
		this.sizeRect = sizeRect;
	}
	public void setUVRect(Rect uvRect)
	{
		this.uvRect = uvRect;
	}
}
